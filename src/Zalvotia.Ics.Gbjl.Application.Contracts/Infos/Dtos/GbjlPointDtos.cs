/*
 * Point DTOs for a point on a road, holding K and L values, coordinates, a distance, a state, and
 * a position type with its value. Create sets the road and the position type. Update carries
 * neither, so both stay as created, while PositionValue can still change.
 */
using System;
using Volo.Abp.Application.Dtos;
using Zalvotia.Ics.Gbjl.Enums;

namespace Zalvotia.Ics.Gbjl.Infos.Dtos;

public class GbjlPointDto : EntityDto<Guid>
{
    public Guid RoadId { get; set; }
    public string RoadName { get; set; }
    public string Name { get; set; }
    public string Description { get; set; }
    /// <summary>
    /// These doubles bind as 0 when left out, and an update then writes that 0 over the stored
    /// value.
    /// </summary>
    public double K { get; set; }
    public double L { get; set; }
    public double Lat { get; set; }
    public double Lng { get; set; }
    public double Distance { get; set; }
    public GbjlPointState State { get; set; }
    public GbjlPointPositionType PositionType { get; set; }
    public string PositionValue { get; set; }
}

public class CreateGbjlPointDto
{
    /// <summary>
    /// RoadId is not nullable, so an omitted one arrives as Guid.Empty.
    /// </summary>
    public Guid RoadId { get; set; }
    public string Name { get; set; }
    public string Description { get; set; }
    public double K { get; set; }
    public double L { get; set; }
    public double Lat { get; set; }
    public double Lng { get; set; }
    public double Distance { get; set; }
    public GbjlPointState State { get; set; }
    public GbjlPointPositionType PositionType { get; set; }
    public string PositionValue { get; set; }
}

/// <summary>
/// RoadName comes back from the read-only field of the edit form; the road is not changed.
/// </summary>
public class UpdateGbjlPointDto
{
    public string RoadName { get; set; }
    public string Name { get; set; }
    public string Description { get; set; }
    public double K { get; set; }
    public double L { get; set; }
    public double Lat { get; set; }
    public double Lng { get; set; }
    public double Distance { get; set; }
    public GbjlPointState State { get; set; }
    public string PositionValue { get; set; }
}
