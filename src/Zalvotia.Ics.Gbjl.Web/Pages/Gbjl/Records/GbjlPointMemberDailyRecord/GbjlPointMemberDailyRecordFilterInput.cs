/*
 * Declares a filter input type with no properties, so it carries no filter values.
 */
using Microsoft.AspNetCore.Mvc;

namespace Zalvotia.Ics.Gbjl.Web.Pages.Gbjl.Records.GbjlPointMemberDailyRecord
{
    public class GbjlPointMemberDailyRecordFilterInput
    {
        public GbjlPointMemberDailyRecordFilterInput() { }
    }
}
