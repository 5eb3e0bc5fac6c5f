/*
 * Holds one expense-type setting row: its tenant, name, organization, approval flags, accounting
 * subject, audit template, exemption quota and applicable users, plus creator, modifier and
 * deletion audit fields. The class attributes name the "ExpenseTypes" table and the
 * "ExpenseTypes_index" search index. Every property carries a column attribute, and every one
 * except ExemptionQuota is also marked with SearchIndexSchema. Business fields have private
 * setters and are changed through fluent Set methods, each of which assigns one value and returns
 * the same instance so calls can be chained. The internal constructor, which
 * ExpenseTypeManager.CreateAsync calls, fills the business fields and marks the row as not
 * deleted; creation and modification stamps are written afterwards through SetCreationInfo and
 * SetModificationInfo.
 */
using System;
using AgentHub.Shared.TSCommonUtils.Attributes;
using AgentHub.Shared.TSCommonUtils.Attributes.Search;
using AgentHub.Shared.TSCommonUtils.Models;

namespace SaleManagement.ExpenseTypes
{
    /// <summary>
    /// 设置_费用类型
    /// </summary>
    [TSTable("ExpenseTypes")]
    [SearchIndexTable("ExpenseTypes_index")]
    public class ExpenseType
    {
        /// <summary>
        /// 主键Id
        /// </summary>
       [TSPrimaryKey("Id", PrimaryKeyType = TSPrimaryKeyType.String)]
       //属性搜索
       [SearchIndexSchema]
        public Guid Id { get; private set; }
        
        /// <summary>
        /// 租户Id
        /// </summary>
       [TSPrimaryKey("TenantId", PrimaryKeyType = TSPrimaryKeyType.String)]
       //属性搜索
       [SearchIndexSchema]
        public Guid? TenantId { get; private set; }
        
        /// <summary>
        /// 名称
        /// </summary>
       [TSColumn("Name", ColumnType = TSColumnType.String)]
       //属性搜索
       [SearchIndexSchema]
        public string Name { get; private set; }
        
        /// <summary>
        /// 组织编码
        /// </summary>
       [TSColumn("OrganizationCode", ColumnType = TSColumnType.String)]
       //属性搜索
       [SearchIndexSchema]
        public string OrganizationCode { get; private set; }
        
        /// <summary>
        /// 组织名称
        /// </summary>
       [TSColumn("OrganizationName", ColumnType = TSColumnType.String)]
       //属性搜索
       [SearchIndexSchema]
        public string OrganizationName { get; private set; }
        
        /// <summary>
        /// 客户业主审核
        /// </summary>
       [TSColumn("AllowClientOwnerApprove", ColumnType = TSColumnType.Bool)]
       //属性搜索
       [SearchIndexSchema]
        public bool? AllowClientOwnerApprove { get; private set; }
        
        /// <summary>
        /// 门店业主创建差异经济项
        /// </summary>
       [TSColumn("CreatedForDifferenceItem", ColumnType = TSColumnType.Bool)]
       //属性搜索
       [SearchIndexSchema]
        public bool? CreatedForDifferenceItem { get; private set; }
        
        /// <summary>
        /// 会计科目Id
        /// </summary>
       [TSColumn("AccountingSubjectId", ColumnType = TSColumnType.String)]
       //属性搜索
       [SearchIndexSchema]
        public Guid? AccountingSubjectId { get; private set; }
        
        /// <summary>
        /// 会计科目
        /// </summary>
       [TSColumn("AccountingSubjectName", ColumnType = TSColumnType.String)]
       //属性搜索
       [SearchIndexSchema]
        public string AccountingSubjectName { get; private set; }
        
        /// <summary>
        /// 审核模板Id
        /// </summary>
       [TSColumn("AuditTemplateId", ColumnType = TSColumnType.String)]
       //属性搜索
       [SearchIndexSchema]
        public Guid? AuditTemplateId { get; private set; }
        
        /// <summary>
        /// 审核模板
        /// </summary>
       [TSColumn("AuditTemplateName", ColumnType = TSColumnType.String)]
       //属性搜索
       [SearchIndexSchema]
        public string AuditTemplateName { get; private set; }
        
        /// <summary>
        /// 报销免票据金额
        /// </summary>
       [TSColumn("ExemptionQuota", ColumnType = TSColumnType.Float)]
        public decimal? ExemptionQuota { get; private set; }
        
        /// <summary>
        /// 适用人群
        /// </summary>
       [TSColumn("ApplicableUser", ColumnType = TSColumnType.Int)]
       //属性搜索
       [SearchIndexSchema]
        public ApplicableUserType? ApplicableUser { get; private set; }
        
        /// <summary>
        /// 创建人id
        /// </summary>
       [TSColumn("CreatorId", ColumnType = TSColumnType.String)]
       //属性搜索
       [SearchIndexSchema]
        public Guid? CreatorId { get; set; }
        
        /// <summary>
        /// 创建人名称
        /// </summary>
       [TSColumn("CreatorName", ColumnType = TSColumnType.String)]
       //属性搜索
       [SearchIndexSchema]
        public string CreatorName { get; set; }
        
        /// <summary>
        /// 创建时间
        /// </summary>
       [TSColumn("CreationTime", ColumnType = TSColumnType.Int)]
       //属性搜索
       [SearchIndexSchema]
        public DateTime CreationTime { get; set; }
        
        /// <summary>
        /// 最后修改人id
        /// </summary>
       [TSColumn("LastModifierId", ColumnType = TSColumnType.String)]
       //属性搜索
       [SearchIndexSchema]
        public Guid? LastModifierId { get; set; }
        
        /// <summary>
        /// 最后修改人名称
        /// </summary>
       [TSColumn("LastModifierName", ColumnType = TSColumnType.String)]
       //属性搜索
       [SearchIndexSchema]
        public string LastModifierName { get; set; }
        
        /// <summary>
        /// 最后修改时间
        /// </summary>
       [TSColumn("LastModificationTime", ColumnType = TSColumnType.Int)]
       //属性搜索
       [SearchIndexSchema]
        public DateTime? LastModificationTime { get; set; }
        
        /// <summary>
        /// 已删除
        /// </summary>
       [TSColumn("IsDeleted", ColumnType = TSColumnType.Bool)]
       //属性搜索
       [SearchIndexSchema]
        public bool? IsDeleted { get; set; }
        
        /// <summary>
        /// 删除人Id
        /// </summary>
       [TSColumn("DeleterId", ColumnType = TSColumnType.String)]
       //属性搜索
       [SearchIndexSchema]
        public Guid? DeleterId { get; set; }
        
        /// <summary>
        /// 删除人名称
        /// </summary>
       [TSColumn("DeleterName", ColumnType = TSColumnType.String)]
       //属性搜索
       [SearchIndexSchema]
        public string DeleterName { get; set; }
        
        /// <summary>
        /// 删除时间
        /// </summary>
       [TSColumn("DeletionTime", ColumnType = TSColumnType.Int)]
       //属性搜索
       [SearchIndexSchema]
        public DateTime? DeletionTime { get; set; }
        /// <summary>
        /// Leaves every property at its default: Id is Guid.Empty, nullable fields are null and
        /// CreationTime is DateTime.MinValue. IsDeleted stays null here, not false as in the
        /// internal constructor, so a row built this way needs its values filled through the Set
        /// methods or the public audit setters.
        /// </summary>
        public ExpenseType()
        {
        }

        /// <summary>
        /// Internal, so only code in the same assembly can call it. The Id is supplied by the
        /// caller (ExpenseTypeManager passes a fresh GuidGenerator value), and no argument is
        /// checked, so null names or quotas are stored as given.
        /// </summary>
        internal ExpenseType(
            Guid id, 
            Guid? tenantId, 
            string name, 
            string organizationCode, 
            string organizationName, 
            bool? allowClientOwnerApprove, 
            bool? createdForDifferenceItem, 
            Guid? accountingSubjectId, 
            string accountingSubjectName, 
            Guid? auditTemplateId, 
            string auditTemplateName, 
            decimal? exemptionQuota, 
            ApplicableUserType? applicableUser
        ) {
            // Routing each value through its Set method keeps construction and later edits on the
            // same assignment path; each call touches a single property, so their order does not
            // matter.
            SetId(id);
            SetTenantId(tenantId);
            SetName(name);
            SetOrganizationCode(organizationCode);
            SetOrganizationName(organizationName);
            SetAllowClientOwnerApprove(allowClientOwnerApprove);
            SetCreatedForDifferenceItem(createdForDifferenceItem);
            SetAccountingSubjectId(accountingSubjectId);
            SetAccountingSubjectName(accountingSubjectName);
            SetAuditTemplateId(auditTemplateId);
            SetAuditTemplateName(auditTemplateName);
            SetExemptionQuota(exemptionQuota);
            SetApplicableUser(applicableUser);
            // Set explicitly so a newly created row starts as not deleted; the deleter fields stay
            // null and the creation stamp stays at its default until SetCreationInfo is called.
            IsDeleted = false;
        }
        
        /// <summary>
        /// 主键Id
        /// </summary>
        public ExpenseType SetId(Guid id)
        {
            // Id is one of the two properties marked as primary key, together with TenantId, and
            // this public method lets it be reassigned after construction.
            Id = id;
            return this;
        }
        
        /// <summary>
        /// TenantId is the second primary-key property; null is accepted and stored as is.
        /// </summary>
        public ExpenseType SetTenantId(Guid? tenantId)
        {
            TenantId = tenantId;
            return this;
        }
        
        public ExpenseType SetName(string name)
        {
            Name = name;
            return this;
        }
        
        public ExpenseType SetOrganizationCode(string organizationCode)
        {
            OrganizationCode = organizationCode;
            return this;
        }
        
        public ExpenseType SetOrganizationName(string organizationName)
        {
            OrganizationName = organizationName;
            return this;
        }
        
        /// <summary>
        /// Three-state flag: because the property is bool?, null is kept distinct from false, and
        /// the same holds for CreatedForDifferenceItem.
        /// </summary>
        public ExpenseType SetAllowClientOwnerApprove(bool? allowClientOwnerApprove)
        {
            AllowClientOwnerApprove = allowClientOwnerApprove;
            return this;
        }
        
        public ExpenseType SetCreatedForDifferenceItem(bool? createdForDifferenceItem)
        {
            CreatedForDifferenceItem = createdForDifferenceItem;
            return this;
        }
        
        /// <summary>
        /// Only the id is stored here; AccountingSubjectName is set separately, so the two stay in
        /// step only if both setters are called together.
        /// </summary>
        public ExpenseType SetAccountingSubjectId(Guid? accountingSubjectId)
        {
            AccountingSubjectId = accountingSubjectId;
            return this;
        }
        
        public ExpenseType SetAccountingSubjectName(string accountingSubjectName)
        {
            AccountingSubjectName = accountingSubjectName;
            return this;
        }
        
        /// <summary>
        /// As with the accounting subject, the template id and its name from SetAuditTemplateName
        /// are independent fields, and neither setter touches the other.
        /// </summary>
        public ExpenseType SetAuditTemplateId(Guid? auditTemplateId)
        {
            AuditTemplateId = auditTemplateId;
            return this;
        }
        
        public ExpenseType SetAuditTemplateName(string auditTemplateName)
        {
            AuditTemplateName = auditTemplateName;
            return this;
        }
        
        /// <summary>
        /// No range check: zero, negative or null quotas are all stored, and null stays null rather
        /// than being turned into 0.
        /// </summary>
        public ExpenseType SetExemptionQuota(decimal? exemptionQuota)
        {
            ExemptionQuota = exemptionQuota;
            return this;
        }
        
        /// <summary>
        /// Any value of the nullable enum, including null, is stored unchanged.
        /// </summary>
        public ExpenseType SetApplicableUser(ApplicableUserType? applicableUser)
        {
            ApplicableUser = applicableUser;
            return this;
        }

        /// <summary>
        /// Writes the three creator fields together in one chained call. The constructor never
        /// calls this, so a new row keeps CreationTime at DateTime.MinValue until it is called.
        /// </summary>
        public ExpenseType SetCreationInfo(DateTime creationTime, Guid? creatorId, string creatorName)
        {
            CreationTime = creationTime;
            CreatorId = creatorId;
            CreatorName = creatorName;

            return this;
        }

        /// <summary>
        /// Writes the last-modifier stamp as a unit, and passing nulls clears all three. Unlike the
        /// creation time, the modification time is nullable, so a row that was never modified can
        /// keep LastModificationTime null.
        /// </summary>
        public ExpenseType SetModificationInfo(DateTime? modificationTime, Guid? modifierId, string modifierName)
        {
            LastModificationTime = modificationTime;
            LastModifierId = modifierId;
            LastModifierName = modifierName;

            return this;
        }
    }
}
