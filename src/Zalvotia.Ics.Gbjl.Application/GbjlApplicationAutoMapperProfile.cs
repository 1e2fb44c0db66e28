/*
 * AutoMapper maps of the module: each entity to its read DTO, for ProjectTo queries, and each
 * create or update input to its entity, for Map in the base service. Most maps match by name
 * alone; two add explicit members. Member type and team share one input map, tunnels have only a
 * create map, and fence alarm, message and point-member daily records have only read maps.
 */
using AutoMapper;
using Zalvotia.Ics.Gbjl.Infos;
using Zalvotia.Ics.Gbjl.Infos.Dtos;
using Zalvotia.Ics.Gbjl.Records;
using Zalvotia.Ics.Gbjl.Records.Dtos;

namespace Zalvotia.Ics.Gbjl;

/// <summary>
/// Entities to DTOs (name fields flattened from the related rows, e.g. ProjectName from
/// Project.Name) and create and update DTOs onto entities.
/// </summary>
public class GbjlApplicationAutoMapperProfile : Profile
{
    public GbjlApplicationAutoMapperProfile()
    {
        CreateMap<GbjlProject, GbjlProjectDto>();
        // Create maps leave Id unset; InsertAsync assigns it after mapping.
        CreateMap<CreateGbjlProjectDto, GbjlProject>();
        CreateMap<UpdateGbjlProjectDto, GbjlProject>();
        CreateMap<GbjlSection, GbjlSectionDto>();
        CreateMap<CreateGbjlSectionDto, GbjlSection>();
        CreateMap<UpdateGbjlSectionDto, GbjlSection>();
        CreateMap<GbjlDepartment, GbjlDepartmentDto>();
        CreateMap<CreateGbjlDepartmentDto, GbjlDepartment>();
        CreateMap<UpdateGbjlDepartmentDto, GbjlDepartment>();
        CreateMap<GbjlJob, GbjlJobDto>();
        CreateMap<CreateGbjlJobDto, GbjlJob>();
        CreateMap<UpdateGbjlJobDto, GbjlJob>();
        CreateMap<GbjlMemberType, GbjlMemberTypeDto>();
        CreateMap<CreateUpdateGbjlMemberTypeDto, GbjlMemberType>();
        CreateMap<GbjlTeam, GbjlTeamDto>();
        CreateMap<CreateUpdateGbjlTeamDto, GbjlTeam>();
        CreateMap<GbjlMember, GbjlMemberDto>();
        CreateMap<CreateGbjlMemberDto, GbjlMember>();
        CreateMap<UpdateGbjlMemberDto, GbjlMember>();
        // SectionInfo does not match Section by name, so the source is named here; ProjectTo then
        // projects the section through its own map into a nested DTO.
        CreateMap<GbjlRoad, GbjlRoadDto>()
            .ForMember(d => d.SectionInfo, o => o.MapFrom(s => s.Section));
        CreateMap<CreateGbjlRoadDto, GbjlRoad>();
        CreateMap<UpdateGbjlRoadDto, GbjlRoad>();
        CreateMap<GbjlTunnel, GbjlTunnelDto>();
        CreateMap<CreateGbjlTunnelDto, GbjlTunnel>();
        CreateMap<GbjlPoint, GbjlPointDto>();
        CreateMap<CreateGbjlPointDto, GbjlPoint>();
        CreateMap<UpdateGbjlPointDto, GbjlPoint>();
        CreateMap<GbjlPointMember, GbjlPointMemberDto>();
        CreateMap<CreateGbjlPointMemberDto, GbjlPointMember>();
        CreateMap<UpdateGbjlPointMemberDto, GbjlPointMember>();
        CreateMap<GbjlSectionUser, GbjlSectionUserDto>();
        CreateMap<CreateGbjlSectionUserDto, GbjlSectionUser>();
        CreateMap<UpdateGbjlSectionUserDto, GbjlSectionUser>();
        CreateMap<GbjlDailyRecord, GbjlDailyRecordDto>();
        CreateMap<CreateGbjlDailyRecordDto, GbjlDailyRecord>();
        CreateMap<UpdateGbjlDailyRecordDto, GbjlDailyRecord>();
        CreateMap<GbjlFenceAlarmRecord, GbjlFenceAlarmRecordDto>();
        CreateMap<GbjlMessageRecord, GbjlMessageRecordDto>();
        // The names lie past the point, road and section; the ! marks only silence nullable
        // warnings and add no runtime check.
        CreateMap<GbjlPointMemberDailyRecord, GbjlPointMemberDailyRecordDto>()
            .ForMember(d => d.ProjectName, o => o.MapFrom(s => s.Point!.Road!.Section!.Project!.Name))
            .ForMember(d => d.SectionName, o => o.MapFrom(s => s.Point!.Road!.Section!.Name));
    }
}
