/*
 * Defines a visit plan record whose properties are mapped by attributes to table columns, and
 * every property is also marked for the search index. The internal constructor, reached through
 * VisitPlanManager, fills tenant, user, organization and date through the fluent setters and sets
 * IsDeleted to false. The public parameterless constructor leaves every property at its default.
 * Business properties have private setters and change only through Set methods that return the
 * same instance for chaining; within this class, Id is assigned only by the internal constructor.
 * Audit fields have public setters and can also be written as groups through SetCreationInfo and
 * SetModificationInfo.
 */
using AgentHub.Shared.TSCommonUtils.Attributes;
using AgentHub.Shared.TSCommonUtils.Attributes.Search;
using AgentHub.Shared.TSCommonUtils.Models;
using JetBrains.Annotations;
using System;


namespace SaleManagement.VisitPlans
{
    [TSTable("VisitPlans")]
    [SearchIndexTable("VisitPlans_index")]
    public class VisitPlan 
    {
        #region 实体属性

        /// <summary>
        /// Id and TenantId together form the primary key, each declared with the String key type
        /// even though the properties are Guid and Guid?.
        /// </summary>
        [TSPrimaryKey("Id", PrimaryKeyType = TSPrimaryKeyType.String)]
        [SearchIndexSchema]
        public Guid Id { get; private set; }

        [TSPrimaryKey("TenantId", PrimaryKeyType = TSPrimaryKeyType.String)]
        [SearchIndexSchema]
        public Guid? TenantId { get; private set; }

        [TSColumn("UserId", ColumnType = TSColumnType.String)]
        [SearchIndexSchema]
        public Guid? UserId { get; private set; }

        [TSColumn("UserName", ColumnType = TSColumnType.String)]
        [SearchIndexSchema]
        public string UserName { get; private set; }

        [TSColumn("OrganizationCode", ColumnType = TSColumnType.String)]
        [SearchIndexSchema]
        public string OrganizationCode { get; private set; }

        /// <summary>
        /// Declared as an Integer column although the property is DateTime?, so converting the
        /// value is left to the mapping layer; the audit times below follow the same pattern.
        /// </summary>
        [TSColumn("Date", ColumnType = TSColumnType.Integer)]
        [SearchIndexSchema]
        public DateTime? Date { get; private set; }
        #endregion

        #region 插入信息、更新信息、删除信息

        /// <summary>
        /// Audit and deletion fields have public setters, so code outside the class can stamp them
        /// directly; no method in this class sets the deleter fields.
        /// </summary>
        [TSColumn("CreatorId", ColumnType = TSColumnType.String)]
        [SearchIndexSchema]
        public Guid? CreatorId { get; set; }

        [TSColumn("CreatorName", ColumnType = TSColumnType.String)]
        [SearchIndexSchema]
        public string CreatorName { get; set; }

        [TSColumn("CreationTime", ColumnType = TSColumnType.Integer)]
        [SearchIndexSchema]
        public DateTime? CreationTime { get; set; }

        [TSColumn("LastModifierId", ColumnType = TSColumnType.String)]
        [SearchIndexSchema]
        public Guid? LastModifierId { get; set; }

        [TSColumn("LastModifierName", ColumnType = TSColumnType.String)]
        [SearchIndexSchema]
        public string LastModifierName { get; set; }

        [TSColumn("LastModificationTime", ColumnType = TSColumnType.Integer)]
        [SearchIndexSchema]
        public DateTime? LastModificationTime { get; set; }

        /// <summary>
        /// New plans from the internal constructor get false, while the parameterless constructor
        /// leaves it null, so code reading it must treat null separately from false.
        /// </summary>
        [TSColumn("IsDeleted", ColumnType = TSColumnType.Boolean)]
        [SearchIndexSchema]
        public bool? IsDeleted { get; set; }

        [TSColumn("DeleterId", ColumnType = TSColumnType.String)]
        [SearchIndexSchema]
        public Guid? DeleterId { get; set; }

        [TSColumn("DeleterName", ColumnType = TSColumnType.String)]
        [SearchIndexSchema]
        public string DeleterName { get; set; }

        [TSColumn("DeletionTime", ColumnType = TSColumnType.Integer)]
        [SearchIndexSchema]
        public DateTime? DeletionTime { get; set; }

        #endregion

        /// <summary>
        /// Leaves every property at its default, including an empty Id and a null IsDeleted.
        /// </summary>
        public VisitPlan()
        {

        }

        /// <summary>
        /// Internal, so outside this assembly a plan with a generated Id is created through
        /// VisitPlanManager.CreateAsync.
        /// </summary>
        internal VisitPlan(
            Guid id,
            Guid? tenantId,
            Guid? userId,
            string userName,
            string organizationCode,
            DateTime? date)
        {
            Id = id;
            SetTenantId(tenantId);
            SetUserId(userId);
            SetUserName(userName);
            SetOrganizationCode(organizationCode);
            SetDate(date);
            IsDeleted = false;
        }


        /// <summary>
        /// Each setter assigns without validation, accepts null and returns this, so calls chain:
        /// plan.SetUserId(u).SetDate(d) updates both fields on the same object.
        /// </summary>
        public VisitPlan SetTenantId(Guid? tenantId)
        {
            TenantId = tenantId;
            return this;
        }

        public VisitPlan SetUserId(Guid? userId)
        {
            UserId = userId;
            return this;
        }

        public VisitPlan SetUserName(string userName)
        {
            UserName = userName;
            return this;
        }

        public VisitPlan SetOrganizationCode(string organizationCode)
        {
            OrganizationCode = organizationCode;
            return this;
        }

        public VisitPlan SetDate(DateTime? date)
        {
            Date = date;
            return this;
        }

        /// <summary>
        /// Writes the three creation fields together and leaves the modification fields untouched;
        /// null arguments overwrite any earlier values.
        /// </summary>
        public VisitPlan SetCreationInfo(DateTime? creationTime, Guid? creatorId, string creatorName)
        {
            CreationTime = creationTime;
            CreatorId = creatorId;
            CreatorName = creatorName;
            return this;
        }

        /// <summary>
        /// Writes only the last-modification fields, leaving the creation info as it was.
        /// </summary>
        public VisitPlan SetModificationInfo(DateTime? modificationTime, Guid? modifierId, string modifierName)
        {
            LastModificationTime = modificationTime;
            LastModifierId = modifierId;
            LastModifierName = modifierName;
            return this;
        }
    }
}
