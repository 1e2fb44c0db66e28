// Stand-in for Volo.Abp.AutoMapper, which no registry here serves: one AutoMapper 14 mapper built
// from the profiles that modules add, behind IObjectMapper.
using AutoMapper;
using Microsoft.Extensions.DependencyInjection.Extensions;
using Microsoft.Extensions.Options;
using Volo.Abp;
using Volo.Abp.AutoMapper;
using Volo.Abp.Modularity;
using Volo.Abp.ObjectMapping;

namespace Volo.Abp.AutoMapper
{
    public class AbpAutoMapperOptions
    {
        public List<Action<IMapperConfigurationExpression>> Configurators { get; } = new();

        /// <summary>
        /// Profiles whose maps are asserted valid when the mapper is built.
        /// </summary>
        public HashSet<Type> ValidatingProfiles { get; } = new();

        public void AddMaps<TModule>(bool validate = false)
        {
            var assembly = typeof(TModule).Assembly;
            Configurators.Add(c => c.AddMaps(assembly));
            if (validate)
            {
                foreach (var profile in assembly.GetTypes().Where(t => typeof(Profile).IsAssignableFrom(t) && !t.IsAbstract))
                {
                    ValidatingProfiles.Add(profile);
                }
            }
        }
    }

    public class AbpAutoMapperModule : AbpModule
    {
        public override void ConfigureServices(ServiceConfigurationContext context)
        {
            context.Services.AddSingleton<IMapper>(sp =>
            {
                var options = sp.GetRequiredService<IOptions<AbpAutoMapperOptions>>().Value;
                var configuration = new MapperConfiguration(c =>
                {
                    foreach (var configurator in options.Configurators)
                    {
                        configurator(c);
                    }
                });
                if (options.ValidatingProfiles.Count > 0)
                {
                    new MapperConfiguration(c =>
                    {
                        foreach (var profile in options.ValidatingProfiles)
                        {
                            c.AddProfile(profile);
                        }
                    }).AssertConfigurationIsValid();
                }
                return configuration.CreateMapper();
            });
        }

        /// <summary>
        /// Builds the mapper at start, so an invalid validated profile stops the host.
        /// </summary>
        public override void OnApplicationInitialization(ApplicationInitializationContext context)
        {
            context.ServiceProvider.GetRequiredService<IMapper>();
        }
    }

    public class AutoMapperObjectMapper : IObjectMapper
    {
        private readonly IMapper _mapper;

        public AutoMapperObjectMapper(IMapper mapper)
        {
            _mapper = mapper;
        }

        public TDestination Map<TSource, TDestination>(TSource source) => _mapper.Map<TSource, TDestination>(source);
    }
}

namespace Microsoft.Extensions.DependencyInjection
{
    public static class AbpAutoMapperServiceCollectionExtensions
    {
        /// <summary>
        /// TContext is ignored in this stub, which only tries to add one plain IObjectMapper over
        /// the shared mapper; ABP instead registers a mapping provider for that context.
        /// </summary>
        public static IServiceCollection AddAutoMapperObjectMapper<TContext>(this IServiceCollection services)
        {
            services.TryAddTransient<IObjectMapper, AutoMapperObjectMapper>();
            return services;
        }
    }
}
