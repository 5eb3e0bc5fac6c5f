/*
 * A line item of a sales amendment, recording a product, its unit, count and batch, and linked to
 * its parent through SalesAmendmentId. It is a multi-tenant, fully audited aggregate root. Every
 * property has a private setter, so values change only through the fluent Set methods, each of
 * which returns the same instance for chaining. None of them validate, so null names or negative
 * counts are stored as given.
 */
using System;
using Volo.Abp.Domain.Entities.Auditing;
using Volo.Abp.MultiTenancy;
using SaleManagement.SalesAmendments;

namespace SaleManagement.SalesAmendmentItems
{
    public class SalesAmendmentItem : FullAuditedAggregateRoot<Guid>, IMultiTenant
    {
        public Guid? TenantId { get; private set; }

        public Guid ProductId { get; private set; }

        public string ProductName { get; private set; }

        public string Unit { get; private set; }

        public decimal Count { get; private set; }

        public string Batch { get; private set; }

        public Guid SalesAmendmentId { get; private set; }

        /// <summary>
        /// The navigation property and SalesAmendmentId are set separately. Assigning one does not
        /// update the other.
        /// </summary>
        public virtual SalesAmendment SalesAmendment { get; set; }

        /// <summary>
        /// Leaves every property at its default (Guid.Empty, null, 0). It is internal, so code
        /// outside the assembly builds items through the full constructor.
        /// </summary>
        internal SalesAmendmentItem() { }

        public SalesAmendmentItem(
            Guid id,
            Guid? tenantId,
            Guid productId,
            string productName,
            string unit,
            decimal count,
            string batch,
            Guid salesAmendmentId
        )
        {
            // The caller supplies Id, and SalesAmendmentItemManager takes it from GuidGenerator.
            Id = id;
            SetTenantId(tenantId);
            SetProductId(productId);
            SetProductName(productName);
            SetUnit(unit);
            // Any decimal is accepted, including zero or a negative amount.
            SetCount(count);
            SetBatch(batch);
            SetSalesAmendmentId(salesAmendmentId);
        }
        public SalesAmendmentItem SetTenantId(Guid? tenantId)
        {
            this.TenantId = tenantId;
            return this;
        }

        public SalesAmendmentItem SetProductId(Guid productId)
        {
            this.ProductId = productId;
            return this;
        }

        public SalesAmendmentItem SetProductName(string productName)
        {
            this.ProductName = productName;
            return this;
        }

        public SalesAmendmentItem SetUnit(string unit)
        {
            this.Unit = unit;
            return this;
        }

        public SalesAmendmentItem SetCount(decimal count)
        {
            this.Count = count;
            return this;
        }

        public SalesAmendmentItem SetBatch(string batch)
        {
            this.Batch = batch;
            return this;
        }

        public SalesAmendmentItem SetSalesAmendmentId(Guid salesAmendmentId)
        {
            this.SalesAmendmentId = salesAmendmentId;
            return this;
        }
    }
}
