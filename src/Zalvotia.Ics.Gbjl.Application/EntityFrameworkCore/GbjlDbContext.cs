/*
 * EF Core context of the module, with one DbSet for each of its sixteen entities, from projects
 * through the four record tables. Each set property calls Set<T>() when read instead of holding a
 * field. The host resolves this context in a scope and calls EnsureCreated on it during startup.
 */
using Microsoft.EntityFrameworkCore;
using Zalvotia.Ics.Gbjl.Infos;
using Zalvotia.Ics.Gbjl.Records;

namespace Zalvotia.Ics.Gbjl.EntityFrameworkCore;

public class GbjlDbContext : DbContext
{
    public DbSet<GbjlProject> Projects => Set<GbjlProject>();
    public DbSet<GbjlSection> Sections => Set<GbjlSection>();
    public DbSet<GbjlDepartment> Departments => Set<GbjlDepartment>();
    public DbSet<GbjlJob> Jobs => Set<GbjlJob>();
    public DbSet<GbjlMemberType> MemberTypes => Set<GbjlMemberType>();
    public DbSet<GbjlTeam> Teams => Set<GbjlTeam>();
    public DbSet<GbjlMember> Members => Set<GbjlMember>();
    public DbSet<GbjlRoad> Roads => Set<GbjlRoad>();
    public DbSet<GbjlTunnel> Tunnels => Set<GbjlTunnel>();
    public DbSet<GbjlPoint> Points => Set<GbjlPoint>();
    public DbSet<GbjlPointMember> PointMembers => Set<GbjlPointMember>();
    public DbSet<GbjlSectionUser> SectionUsers => Set<GbjlSectionUser>();
    public DbSet<GbjlDailyRecord> DailyRecords => Set<GbjlDailyRecord>();
    public DbSet<GbjlFenceAlarmRecord> FenceAlarmRecords => Set<GbjlFenceAlarmRecord>();
    public DbSet<GbjlMessageRecord> MessageRecords => Set<GbjlMessageRecord>();
    public DbSet<GbjlPointMemberDailyRecord> PointMemberDailyRecords => Set<GbjlPointMemberDailyRecord>();

    /// <summary>
    /// Options such as provider and connection come only through this constructor; the class
    /// overrides neither OnConfiguring nor OnModelCreating.
    /// </summary>
    public GbjlDbContext(DbContextOptions<GbjlDbContext> options) : base(options)
    {
    }

}
