using System;
using System.Linq;

namespace Zalvotia.Ics.Gbjl.Infos;

public static class GbjlMemberQueryExtensions
{
    /// <summary>
    /// The members of the project, section, department and job, whose name contains name; each
    /// field applies only when it is set. Member lists, records and reports filter through this.
    /// </summary>
    public static IQueryable<GbjlMember> WhereFields(this IQueryable<GbjlMember> query, Guid? projectId,
        Guid? sectionId, Guid? departmentId, Guid? jobId, string name)
    {
        if (projectId != null)
        {
            query = query.Where(x => x.ProjectId == projectId);
        }
        if (sectionId != null)
        {
            query = query.Where(x => x.SectionId == sectionId);
        }
        if (departmentId != null)
        {
            query = query.Where(x => x.DepartmentId == departmentId);
        }
        if (jobId != null)
        {
            query = query.Where(x => x.JobId == jobId);
        }
        if (!string.IsNullOrEmpty(name))
        {
            query = query.Where(x => x.Name.Contains(name));
        }
        return query;
    }
}
