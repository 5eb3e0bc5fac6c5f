/*
 * Defines the intention order entity and maps it onto a table-store row and a search index through
 * attributes. The internal constructor fills the client and product fields and starts the order
 * unaudited, unfinished and not deleted. After that, chainable setters change single fields.
 * AddConsumeHistory appends usage records to a list that it creates on first use. Creation and
 * modification info are set through their own methods, and the audit-style properties also keep
 * public setters.
 */
using AgentHub.Shared.TSCommonUtils.Attributes;
using AgentHub.Shared.TSCommonUtils.Attributes.Search;
using AgentHub.Shared.TSCommonUtils.Models;
using Aliyun.OTS.DataModel.Search;
using System;
using System.Collections.Generic;

namespace SaleManagement.SalesIntentionOrders
{
    /// <summary>
    /// 意向订货单
    /// </summary>
    [TSTable("SalesIntentionOrders")]
    [SearchIndexTable("SalesIntentionOrders_index")]
    public class SalesIntentionOrder : ITSEntity
    {
        /// <summary>
        /// TenantId and Code are both primary-key columns, so a row is found by the pair; the same
        /// code under two tenants gives two separate rows.
        /// </summary>
        [TSPrimaryKey("TenantId", PrimaryKeyType = TSPrimaryKeyType.PrimaryKey)]
        [SearchIndexSchema]
        public Guid? TenantId { get; private set; }

        [TSPrimaryKey("Code", PrimaryKeyType = TSPrimaryKeyType.PrimaryKey)]
        [SearchIndexSchema]
        public string Code { get; private set; }

        [TSColumn("ClientId", ColumnType = TSColumnType.String)]
        [SearchIndexSchema]
        public Guid? ClientId { get; private set; }

        [TSColumn("ClientName", ColumnType = TSColumnType.String)]
        [SearchIndexSchema]
        public string ClientName { get; private set; }

        [TSColumn("ClientCode", ColumnType = TSColumnType.String)]
        [SearchIndexSchema]
        public string ClientCode { get; private set; }

        [TSColumn("IsAudited", ColumnType = TSColumnType.Boolean)]
        [SearchIndexSchema]
        public bool? IsAudited { get; private set; }

        [TSColumn("IsFinished", ColumnType = TSColumnType.Boolean)]
        [SearchIndexSchema]
        public bool? IsFinished { get; private set; }

        /// <summary>
        /// The whole item list sits in one Text-typed column rather than in child rows, and it is
        /// also marked for the search index.
        /// </summary>
        [TSColumn("ProductList", ColumnType = TSColumnType.Text)]
        [SearchIndexSchema]
        public List<SalesIntentionOrderItem> ProductList { get; private set; }

        /// <summary>
        /// Unlike the other columns this one has no SearchIndexSchema attribute, so consume
        /// histories are stored but not given a search index entry.
        /// </summary>
        [TSColumn("ConsumeHistories", ColumnType = TSColumnType.Text)]
        public List<SalesIntentionOrderConsumeHistory> ConsumeHistories { get; private set; }

        /// <summary>
        /// From here on the creator, modifier and deleter fields have public setters, unlike the
        /// business fields above, which only change through the Set methods.
        /// </summary>
        [TSColumn("CreatorId", ColumnType = TSColumnType.String)]
        [SearchIndexSchema]
        public Guid? CreatorId { get; set; }

        [TSColumn("CreatorName", ColumnType = TSColumnType.String)]
        [SearchIndexSchema]
        public string CreatorName { get; set; }

        [TSColumn("CreationTime", ColumnType = TSColumnType.Date)]
        [SearchIndexSchema]
        public DateTime? CreationTime { get; set; }
        
        [TSColumn("LastModifierId", ColumnType = TSColumnType.String)]
        [SearchIndexSchema]
        public Guid? LastModifierId { get; set; }

        [TSColumn("LastModifierName", ColumnType = TSColumnType.String)]
        [SearchIndexSchema]
        public string LastModifierName { get; set; }

        [TSColumn("LastModificationTime", ColumnType = TSColumnType.Date)]
        [SearchIndexSchema]
        public DateTime? LastModificationTime { get; set; }

        [TSColumn("IsDeleted", ColumnType = TSColumnType.Boolean)]
        [SearchIndexSchema]
        public bool? IsDeleted { get; set; }

        [TSColumn("DeleterId", ColumnType = TSColumnType.String)]
        [SearchIndexSchema]
        public Guid? DeleterId { get; set; }

        [TSColumn("DeleterName", ColumnType = TSColumnType.String)]
        [SearchIndexSchema]
        public string DeleterName { get; set; }

        [TSColumn("DeletionTime", ColumnType = TSColumnType.Date)]
        [SearchIndexSchema]
        public DateTime? DeletionTime { get; set; }

        /// <summary>
        /// Leaves every property at its default, including null flags and a null ConsumeHistories,
        /// which AddConsumeHistory has to allow for.
        /// </summary>
        public SalesIntentionOrder()
        {

        }
        /// <summary>
        /// Being internal, this constructor is reached from within the assembly, such as through
        /// SalesIntentionOrderManager.CreateAsync, which supplies a generated code.
        /// </summary>
        internal SalesIntentionOrder(
            Guid? tenantId,
            string code,
            Guid? clientId,
            string clientName,
            string clientCode,
            List<SalesIntentionOrderItem> productList
            )
        {
            SetTenantId(tenantId);
            SetCode(code);
            SetClientId(clientId);
            SetClientName(clientName);
            SetClientCode(clientCode);
            SetProductList(productList);
            // The Set calls above do not touch these flags, so they are set here; otherwise a new
            // order would hold null rather than false for audited, finished and deleted.
            IsAudited = false;
            IsFinished = false;
            IsDeleted = false;
        }

        /// <summary>
        /// Each setter assigns without validation and returns the same instance, so calls can be
        /// chained, for example order.SetIsAudited(true).SetIsFinished(false).
        /// </summary>
        public SalesIntentionOrder SetTenantId(Guid? tenantId)
        {
            TenantId = tenantId;
            return this;
        }

        public SalesIntentionOrder SetCode(string code)
        {
            Code = code;
            return this;
        }

        public SalesIntentionOrder SetClientId(Guid? clientId)
        {
            ClientId = clientId;
            return this;
        }

        public SalesIntentionOrder SetClientName(string clientName)
        {
            ClientName = clientName;
            return this;
        }

        public SalesIntentionOrder SetClientCode(string clientCode)
        {
            ClientCode = clientCode;
            return this;
        }

        public SalesIntentionOrder SetIsAudited(bool? isAudited)
        {
            IsAudited = isAudited;
            return this;
        }

        public SalesIntentionOrder SetIsFinished(bool? isFinished)
        {
            IsFinished = isFinished;
            return this;
        }

        public SalesIntentionOrder SetProductList(List<SalesIntentionOrderItem> productList)
        {
            ProductList = productList;
            return this;
        }

        /// <summary>
        /// The list is created lazily because neither constructor initializes it. Entries are
        /// appended in call order, and neither duplicates nor null entries are rejected.
        /// </summary>
        public SalesIntentionOrder AddConsumeHistory(SalesIntentionOrderConsumeHistory salesIntentionOrderConsumeHistory)
        {
            if(ConsumeHistories == null)
            {
                ConsumeHistories = new List<SalesIntentionOrderConsumeHistory>();
            }
            ConsumeHistories.Add(salesIntentionOrderConsumeHistory);
            return this;
        }

        /// <summary>
        /// The three creation fields are assigned together, and a null argument overwrites any
        /// earlier value.
        /// </summary>
        public SalesIntentionOrder SetCreationInfo(
            DateTime? creationTime,
            Guid? creatorId,
            string creatorName
        )
        {
            CreationTime = creationTime;
            CreatorId = creatorId;
            CreatorName = creatorName;
            return this;
        }

        /// <summary>
        /// The modification fields are replaced as a group, and none of the creation fields are
        /// touched.
        /// </summary>
        public SalesIntentionOrder SetModificationInfo(
            DateTime? modificationTime,
            Guid? modifierId,
            string modifierName
        )
        {
            LastModificationTime = modificationTime;
            LastModifierId = modifierId;
            LastModifierName = modifierName;
            return this;
        }


        
    }
}
