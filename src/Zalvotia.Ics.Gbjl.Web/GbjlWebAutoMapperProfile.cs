/*
 * Registers the one-way AutoMapper maps between the Gbjl application DTOs and the Razor page view
 * models. Most entities get three maps. A fetched DTO fills the edit view model, a posted create
 * view model becomes a create DTO, and a posted edit view model becomes an update DTO. Team and
 * member type break this pattern with shared view models or shared DTOs. GbjlWebModule adds this
 * profile with validation turned on, so any destination member left unmapped is reported when the
 * mapper configuration is checked.
 */
using AutoMapper;
using Zalvotia.Ics.Gbjl.Infos.Dtos;
using Zalvotia.Ics.Gbjl.Records.Dtos;
using Zalvotia.Ics.Gbjl.Web.Pages.Gbjl.Infos.GbjlDepartment.ViewModels;
using Zalvotia.Ics.Gbjl.Web.Pages.Gbjl.Infos.GbjlJob.ViewModels;
using Zalvotia.Ics.Gbjl.Web.Pages.Gbjl.Infos.GbjlMember.ViewModels;
using Zalvotia.Ics.Gbjl.Web.Pages.Gbjl.Infos.GbjlMemberType.ViewModels;
using Zalvotia.Ics.Gbjl.Web.Pages.Gbjl.Infos.GbjlPoint.ViewModels;
using Zalvotia.Ics.Gbjl.Web.Pages.Gbjl.Infos.GbjlPointMember.ViewModels;
using Zalvotia.Ics.Gbjl.Web.Pages.Gbjl.Infos.GbjlProject.ViewModels;
using Zalvotia.Ics.Gbjl.Web.Pages.Gbjl.Infos.GbjlRoad.ViewModels;
using Zalvotia.Ics.Gbjl.Web.Pages.Gbjl.Infos.GbjlSection.ViewModels;
using Zalvotia.Ics.Gbjl.Web.Pages.Gbjl.Infos.GbjlSectionUser.ViewModels;
using Zalvotia.Ics.Gbjl.Web.Pages.Gbjl.Infos.GbjlTeam.ViewModels;
using Zalvotia.Ics.Gbjl.Web.Pages.Gbjl.Infos.GbjlTunnel.ViewModels;
using Zalvotia.Ics.Gbjl.Web.Pages.Gbjl.Records.GbjlDailyRecord.ViewModels;

namespace Zalvotia.Ics.Gbjl.Web;

public class GbjlWebAutoMapperProfile : Profile
{
    public GbjlWebAutoMapperProfile()
    {
        CreateMap<GbjlMemberDto, EditGbjlMemberViewModel>();
        CreateMap<CreateGbjlMemberViewModel, CreateGbjlMemberDto>();
        CreateMap<EditGbjlMemberViewModel, UpdateGbjlMemberDto>();
        CreateMap<GbjlDailyRecordDto, EditGbjlDailyRecordViewModel>();
        CreateMap<CreateGbjlDailyRecordViewModel, CreateGbjlDailyRecordDto>();
        CreateMap<EditGbjlDailyRecordViewModel, UpdateGbjlDailyRecordDto>();
        CreateMap<GbjlProjectDto, EditGbjlProjectViewModel>();
        CreateMap<CreateGbjlProjectViewModel, CreateGbjlProjectDto>();
        CreateMap<EditGbjlProjectViewModel, UpdateGbjlProjectDto>();
        CreateMap<GbjlSectionDto, EditGbjlSectionViewModel>();
        CreateMap<CreateGbjlSectionViewModel, CreateGbjlSectionDto>();
        CreateMap<EditGbjlSectionViewModel, UpdateGbjlSectionDto>();
        CreateMap<GbjlDepartmentDto, EditGbjlDepartmentViewModel>();
        CreateMap<CreateGbjlDepartmentViewModel, CreateGbjlDepartmentDto>();
        CreateMap<EditGbjlDepartmentViewModel, UpdateGbjlDepartmentDto>();
        CreateMap<GbjlJobDto, EditGbjlJobViewModel>();
        CreateMap<CreateGbjlJobViewModel, CreateGbjlJobDto>();
        CreateMap<EditGbjlJobViewModel, UpdateGbjlJobDto>();
        // The road edit view model has a SectionName that is not a plain DTO property. It is read
        // from the nested SectionInfo. The null-conditional and coalesce give an empty string when
        // SectionInfo or its Name is null, so a road without a loaded section still maps.
        CreateMap<GbjlRoadDto, EditGbjlRoadViewModel>()
            .ForMember(destination => destination.SectionName,
                opts => opts.MapFrom((s, d) => s.SectionInfo?.Name ?? ""));
        CreateMap<CreateGbjlRoadViewModel, CreateGbjlRoadDto>();
        CreateMap<EditGbjlRoadViewModel, UpdateGbjlRoadDto>();
        CreateMap<GbjlTunnelDto, EditGbjlTunnelViewModel>();
        CreateMap<CreateGbjlTunnelViewModel, CreateGbjlTunnelDto>();
        CreateMap<EditGbjlTunnelViewModel, UpdateGbjlTunnelDto>();
        // The team DTO can prefill the create form as well as the edit form.
        CreateMap<GbjlTeamDto, CreateGbjlTeamViewModel>();
        CreateMap<GbjlTeamDto, EditGbjlTeamViewModel>();
        // Both team form view models post into one shared CreateUpdate DTO. A new field on either
        // view model must also exist on that DTO or be ignored.
        CreateMap<CreateGbjlTeamViewModel, CreateUpdateGbjlTeamDto>();
        CreateMap<EditGbjlTeamViewModel, CreateUpdateGbjlTeamDto>();
        // Member type uses one view model for both create and edit, in both directions.
        CreateMap<GbjlMemberTypeDto, CreateEditGbjlMemberTypeViewModel>();
        CreateMap<CreateEditGbjlMemberTypeViewModel, CreateUpdateGbjlMemberTypeDto>();
        CreateMap<GbjlPointDto, EditGbjlPointViewModel>();
        CreateMap<CreateGbjlPointViewModel, CreateGbjlPointDto>();
        CreateMap<EditGbjlPointViewModel, UpdateGbjlPointDto>();
        CreateMap<GbjlPointMemberDto, EditGbjlPointMemberViewModel>();
        CreateMap<CreateGbjlPointMemberViewModel, CreateGbjlPointMemberDto>();
        CreateMap<EditGbjlPointMemberViewModel, UpdateGbjlPointMemberDto>();
        CreateMap<GbjlSectionUserDto, EditGbjlSectionUserViewModel>();
        CreateMap<CreateGbjlSectionUserViewModel, CreateGbjlSectionUserDto>();
        CreateMap<EditGbjlSectionUserViewModel, UpdateGbjlSectionUserDto>();
    }
}
