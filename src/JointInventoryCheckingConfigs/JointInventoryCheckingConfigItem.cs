/*
 * Stores one joint inventory checking configuration entry, a type with its unit and an optional
 * comment, as a tenant-scoped aggregate root that inherits full auditing and soft-delete fields
 * from ABP's FullAuditedAggregateRoot. Its properties have public setters, so the fluent Set
 * methods offer chaining but are not the only way to change values.
 */
using System;
using Volo.Abp.Domain.Entities.Auditing;
using Volo.Abp.MultiTenancy;

namespace SaleManagement.JointInventoryCheckingConfigs
{
    public class JointInventoryCheckingConfigItem :
        FullAuditedAggregateRoot<Guid>, IMultiTenant
    {
        public JointInventoryCheckingConfigItem()
        {
        }

        /// <summary>
        /// Comment defaults to null when omitted, and the id is supplied by the caller rather than
        /// generated here.
        /// </summary>
        public JointInventoryCheckingConfigItem(
            Guid id, Guid? tenantId, string type, string unit,string comment = null)
        {
            Id = id;
            TenantId = tenantId;
            Type = type;
            Unit = unit;
            Comment = comment;
        }

        public Guid? TenantId { get; set; }
        public string Type { get; set; }
        public string Unit { get; set; }
        public string Comment { get; set; }

        public JointInventoryCheckingConfigItem SetTenantId(Guid? tenantId)
        {
            TenantId = tenantId;
            return this;
        }

        public JointInventoryCheckingConfigItem SetType(string type)
        {
            Type = type;
            return this;
        }

        public JointInventoryCheckingConfigItem SetUnit(string unit)
        {
            Unit = unit;
            return this;
        }

        public JointInventoryCheckingConfigItem SetComment(string comment)
        {
            Comment = comment;
            return this;
        }
    }
}
