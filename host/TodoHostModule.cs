using Volo.Abp.Modularity;

namespace IxvoLio.Abp.Todo
{
    [DependsOn(typeof(TodoApplicationContractsModule))]
    public class TodoHostModule : AbpModule
    {
        public override void ConfigureServices(ServiceConfigurationContext context)
        {
            context.Services.AddControllers();
            context.Services.AddHttpContextAccessor();
            // Registered as the base DbContext, since that is the type the services resolve.
            context.Services.AddDbContext<DbContext, TodoDbContext>(o => o.UseSqlite(context.Services.GetConfiguration().GetConnectionString("Default")));
        }
    }

    public class TodoDbContext(DbContextOptions<TodoDbContext> options) : DbContext(options)
    {
        /// <summary>
        /// These sets put the three entity types into the model.
        /// </summary>
        public DbSet<Instance> Instances => Set<Instance>();
        public DbSet<ToTask> ToTasks => Set<ToTask>();
        public DbSet<ToRead> ToReads => Set<ToRead>();
    }
}
