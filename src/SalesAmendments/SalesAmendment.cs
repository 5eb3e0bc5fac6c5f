/*
 * The header of an amendment to a sales order, identified by the order code and carrying a status,
 * reason, remark, optional application date and its item list. The constructor routes each value
 * through fluent setters that return the instance for chaining. A static extension class keeps a
 * list of related task codes as one JSON string in the entity's ABP extra properties, so it needs
 * no column of its own.
 */
using System;
using System.Collections.Generic;
using Volo.Abp.Domain.Entities.Auditing;
using Volo.Abp.MultiTenancy;
using SaleManagement.SalesAmendmentItems;
using Newtonsoft.Json;
using Volo.Abp.Data;

namespace SaleManagement.SalesAmendments
{
    public class SalesAmendment : FullAuditedAggregateRoot<Guid>, IMultiTenant
    {
        public Guid? TenantId { get; private set; }

        public string SalesOrderCode { get; private set; }

        /// <summary>
        /// The constructor never sets ApplicationDate, so it stays null until SetApplicationDate is
        /// called.
        /// </summary>
        public DateTime? ApplicationDate { get; private set; }

        public SalesAmendmentStatus AmendmentStatus { get; private set; }

        public string AmendmentReason { get; private set; }

        public string Remark { get; private set; }

        /// <summary>
        /// The constructors never initialize this list, so it is null until it is loaded or
        /// assigned.
        /// </summary>
        public virtual List<SalesAmendmentItem> SalesAmendmentItems { get; set; }

        internal SalesAmendment() { }

        public SalesAmendment(
            Guid id,
            Guid? tenantId,
            string salesOrderCode,
            SalesAmendmentStatus amendmentStatus,
            string amendmentReason,
            string remark
        )
        {
            Id = id;
            SetTenantId(tenantId);
            SetSalesOrderCode(salesOrderCode);
            SetAmendmentStatus(amendmentStatus);
            SetAmendmentReason(amendmentReason);
            SetRemark(remark);
        }
        public SalesAmendment SetTenantId(Guid? tenantId)
        {
            this.TenantId = tenantId;
            return this;
        }

        public SalesAmendment SetSalesOrderCode(string salesOrderCode)
        {
            this.SalesOrderCode = salesOrderCode;
            return this;
        }

        public SalesAmendment SetApplicationDate(DateTime? applicationDate)
        {
            this.ApplicationDate = applicationDate;
            return this;
        }

        public SalesAmendment SetAmendmentStatus(SalesAmendmentStatus amendmentStatus)
        {
            this.AmendmentStatus = amendmentStatus;
            return this;
        }

        public SalesAmendment SetAmendmentReason(string amendmentReason)
        {
            this.AmendmentReason = amendmentReason;
            return this;
        }

        public SalesAmendment SetRemark(string remark)
        {
            this.Remark = remark;
            return this;
        }
    }

    public static class SalesAmendmentExtensions
        {
            /// <summary>
            /// The key under which the JSON text is stored in the extra-properties dictionary.
            /// </summary>
            public const string RelatedTaskCodesPropertyName = "RelatedTaskCodes";

            public static void SetRelatedTaskCodes(this SalesAmendment salesAmendment, List<string> relatedTaskCodes)
            {
                // Replaces any earlier value. A null list is serialized to the JSON text "null",
                // which reads back as null rather than as an empty list.
                salesAmendment.SetProperty(RelatedTaskCodesPropertyName, JsonConvert.SerializeObject(relatedTaskCodes));
            }

            public static List<string> GetRelatedTaskCodes(this SalesAmendment salesAmendment)
            {
                var relatedTaskCodes = salesAmendment.GetProperty<string>(RelatedTaskCodesPropertyName);
                // An entity that never had codes stored gets a new empty list instead of null.
                if (relatedTaskCodes == null)
                {
                    return new List<string>();
                }
                // A stored value of ["T1","T2"] comes back as a new two-element list, so changing
                // it does not change the entity until SetRelatedTaskCodes is called again.
                return JsonConvert.DeserializeObject<List<string>>(relatedTaskCodes);
            }
        }
    }
