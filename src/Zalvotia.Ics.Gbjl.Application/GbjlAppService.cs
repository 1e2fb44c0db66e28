/*
 * Shared CRUD steps for services over one entity type. Reads use AutoMapper's ProjectTo, so the
 * maps become part of the query and related names come from joins, not from loaded entities.
 * Writes map the input onto an entity, save, then read the row back through the same projection.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using AutoMapper;
using Microsoft.EntityFrameworkCore;
using Volo.Abp.Application.Dtos;
using Volo.Abp.DependencyInjection;
using Volo.Abp.Guids;
using Zalvotia.Ics.Gbjl.EntityFrameworkCore;
using Zalvotia.Ics.Gbjl.Infos;

namespace Zalvotia.Ics.Gbjl;

/// <summary>
/// Base of the module's services over one entity: reads are projections of entity queries onto the
/// DTO, writes map the input onto the entity.
/// </summary>
public abstract class GbjlAppService<TEntity> : ITransientDependency
    where TEntity : GbjlEntity
{
    protected GbjlDbContext DbContext { get; }
    protected IMapper Mapper { get; }
    protected IGuidGenerator GuidGenerator { get; }

    protected GbjlAppService(GbjlDbContext dbContext, IMapper mapper, IGuidGenerator guidGenerator)
    {
        DbContext = dbContext;
        Mapper = mapper;
        GuidGenerator = guidGenerator;
    }

    protected IQueryable<TEntity> Entities => DbContext.Set<TEntity>();

    /// <summary>
    /// FirstAsync throws when no row has the id, so this never returns null.
    /// </summary>
    protected Task<TDto> GetDtoAsync<TDto>(Guid id) =>
        Mapper.ProjectTo<TDto>(Entities.Where(e => e.Id == id)).FirstAsync();

    protected async Task<ListResultDto<TDto>> ListAsync<TDto>(IQueryable<TEntity> query) =>
        new(await Mapper.ProjectTo<TDto>(query).ToListAsync());

    protected async Task<TDto> InsertAsync<TDto>(object input)
    {
        // The input's runtime type selects the map; the Id is assigned after mapping and replaces
        // any mapped value.
        var entity = (TEntity)Mapper.Map(input, input.GetType(), typeof(TEntity));
        entity.Id = GuidGenerator.Create();
        DbContext.Add(entity);
        await DbContext.SaveChangesAsync();
        return await GetDtoAsync<TDto>(entity.Id);
    }

    protected async Task<TDto> UpdateEntityAsync<TDto>(Guid id, object input)
    {
        // The entity is tracked, so mapping into it marks the changed columns for the save; a
        // missing id throws before any write.
        var entity = await DbContext.Set<TEntity>().FirstAsync(e => e.Id == id);
        Mapper.Map(input, entity, input.GetType(), typeof(TEntity));
        await DbContext.SaveChangesAsync();
        return await GetDtoAsync<TDto>(id);
    }
}
