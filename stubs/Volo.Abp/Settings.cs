// Stand-in for Volo.Abp.Settings and Volo.Abp.SettingManagement, which no registry here serves.
// Definition providers are registered by ABP's conventions; the setting manager reads them and
// keeps the values per tenant in memory.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using Microsoft.Extensions.DependencyInjection;
using System.Threading.Tasks;
using Volo.Abp.DependencyInjection;
using Volo.Abp.Modularity;
using Volo.Abp.MultiTenancy;
using Volo.Abp.Settings;

namespace Volo.Abp.Settings
{
    public class SettingDefinition
    {
        public string Name { get; }

        public string DefaultValue { get; }

        public bool IsVisibleToClients { get; }

        public SettingDefinition(string name, string defaultValue = null, bool isVisibleToClients = false)
        {
            Name = name;
            DefaultValue = defaultValue;
            IsVisibleToClients = isVisibleToClients;
        }
    }

    public interface ISettingDefinitionContext
    {
        void Add(params SettingDefinition[] definitions);
    }

    public interface ISettingDefinitionProvider
    {
        void Define(ISettingDefinitionContext context);
    }

    /// <summary>
    /// A subclass is exposed as ISettingDefinitionProvider by ABP's conventions, since its name
    /// ends with SettingDefinitionProvider.
    /// </summary>
    public abstract class SettingDefinitionProvider : ISettingDefinitionProvider, ITransientDependency
    {
        public abstract void Define(ISettingDefinitionContext context);
    }
}

namespace Volo.Abp.SettingManagement
{
    public interface ISettingManager
    {
        /// <summary>
        /// Unless forceToSet, a value equal to the default removes the tenant's own value.
        /// </summary>
        Task SetForCurrentTenantAsync(string name, string value, bool forceToSet = false);

        /// <summary>
        /// The current tenant's value, else the definition's default.
        /// </summary>
        Task<string> GetOrNullForCurrentTenantAsync(string name);
    }

    [DisableConventionalRegistration]
    public class SettingManager : ISettingManager, ISettingDefinitionContext
    {
        private readonly Dictionary<string, SettingDefinition> _definitions = new();
        private readonly ConcurrentDictionary<(Guid?, string), string> _values = new();
        private readonly ICurrentTenant _currentTenant;

        public SettingManager(IEnumerable<ISettingDefinitionProvider> providers, ICurrentTenant currentTenant)
        {
            _currentTenant = currentTenant;
            foreach (var provider in providers)
            {
                provider.Define(this);
            }
        }

        public void Add(params SettingDefinition[] definitions)
        {
            foreach (var definition in definitions)
            {
                _definitions[definition.Name] = definition;
            }
        }

        public Task SetForCurrentTenantAsync(string name, string value, bool forceToSet = false)
        {
            var definition = GetDefinition(name);
            var key = (_currentTenant.Id, name);
            if (!forceToSet && value == definition.DefaultValue)
            {
                _values.TryRemove(key, out _);
            }
            else
            {
                _values[key] = value;
            }
            return Task.CompletedTask;
        }

        public Task<string> GetOrNullForCurrentTenantAsync(string name)
        {
            var definition = GetDefinition(name);
            return Task.FromResult(_values.TryGetValue((_currentTenant.Id, name), out var value) ? value : definition.DefaultValue);
        }

        private SettingDefinition GetDefinition(string name)
        {
            return _definitions.TryGetValue(name, out var definition)
                ? definition
                : throw new AbpException("Undefined setting: " + name);
        }
    }

    /// <summary>
    /// The host's setting store: a host depends on this module to hand in ISettingManager.
    /// </summary>
    public class AbpSettingManagementDomainModule : AbpModule
    {
        public override void ConfigureServices(ServiceConfigurationContext context)
        {
            context.Services.AddSingleton<ISettingManager, SettingManager>();
        }
    }
}
