// Stand-in for Volo.Abp.Ddd.Domain, which no registry here serves: the DDD module, the domain
// service base class and the entity base classes, with only the members this module uses.
using System;
using Volo.Abp.Data;
using Volo.Abp.DependencyInjection;
using Volo.Abp.Guids;
using Volo.Abp.Modularity;

namespace Volo.Abp.Domain
{
    public class AbpDddDomainModule : AbpModule
    {
    }
}

namespace Volo.Abp.Domain.Services
{
    /// <summary>
    /// Registered as transient by ABP's conventions. There is no property injection without
    /// Autofac, so the Guid generator is a plain default.
    /// </summary>
    public abstract class DomainService : ITransientDependency
    {
        protected IGuidGenerator GuidGenerator { get; } = SimpleGuidGenerator.Instance;
    }
}

namespace Volo.Abp.Domain.Entities
{
    public abstract class Entity<TKey>
    {
        public virtual TKey Id { get; protected set; }
    }
}

namespace Volo.Abp.Domain.Entities.Auditing
{
    public abstract class FullAuditedAggregateRoot<TKey> : Entity<TKey>, IHasExtraProperties
    {
        public virtual ExtraPropertyDictionary ExtraProperties { get; protected set; } = new();
    }
}

namespace Volo.Abp.Domain.Repositories
{
    /// <summary>
    /// A port: the host hands in the implementation.
    /// </summary>
    public interface IRepository<TEntity, TKey>
    {
    }
}
