/*
 * Activity is a stored sales activity record. The TS attributes map it to the Activities table,
 * and the properties that also carry SearchIndexSchema are declared for the Activities_index
 * search index. The core fields have private setters and change only through the chaining Set
 * methods, while the creator, modifier and deleter fields have public setters. The internal
 * constructor, which ActivityManager.CreateAsync calls after its name check, fills the fields
 * through those same Set methods and marks the record as not deleted. The public parameterless
 * constructor leaves everything at its default.
 */
using AgentHub.Shared.TSCommonUtils.Attributes;
using AgentHub.Shared.TSCommonUtils.Attributes.Search;
using AgentHub.Shared.TSCommonUtils.Models;
using System;
using System.Collections.Generic;

namespace SaleManagement.Activities
{
    /// <summary>
    /// Every property carries TSColumn or TSPrimaryKey for the Activities table, and only those
    /// also marked SearchIndexSchema are declared for Activities_index.
    /// </summary>
    [TSTable("Activities")]
    [SearchIndexTable("Activities_index")]
    public class Activity
    {
        /// <summary>
        /// id
        /// </summary>
        [TSPrimaryKey("Id", PrimaryKeyType = TSPrimaryKeyType.AutoIncrement)]
        [SearchIndexSchema()]
        public Guid Id { get; private set; }

        /// <summary>
        /// 租户Id
        /// </summary>
        [TSPrimaryKey("TenantId", PrimaryKeyType = TSPrimaryKeyType.AutoIncrement)]
        [SearchIndexSchema()]
        public Guid? TenantId { get; private set; }

        /// <summary>
        /// 名称
        /// </summary>
        [TSColumn("Name", ColumnType = TSColumnType.String)]
        [SearchIndexSchema()]
        public string Name { get; private set; }

        /// <summary>
        /// Start and end dates are both optional, and neither SetStartDate nor SetEndDate compares
        /// them, so an end date before the start date is accepted.
        /// </summary>
        [TSColumn("StartDate", ColumnType = TSColumnType.Datetime)]
        [SearchIndexSchema()]
        public DateTime? StartDate { get; private set; }

        [TSColumn("EndDate", ColumnType = TSColumnType.Datetime)]
        [SearchIndexSchema()]
        public DateTime? EndDate { get; private set; }

        [TSColumn("Remark", ColumnType = TSColumnType.String)]
        [SearchIndexSchema()]
        public string Remark { get; private set; }

        /// <summary>
        /// The column is nullable, but the constructor and SetIsOrder take a plain bool, so they
        /// always store true or false. Null stays only when neither has run, as after the
        /// parameterless constructor.
        /// </summary>
        [TSColumn("IsOrder", ColumnType = TSColumnType.Boolean)]
        [SearchIndexSchema()]
        public bool? IsOrder { get; private set; }

        /// <summary>
        /// Express is stored as an object column but has no SearchIndexSchema, so it is not
        /// declared for the search index.
        /// </summary>
        [TSColumn("Express", ColumnType = TSColumnType.Object)]
        public ActivityExpress Express { get; private set; }

        /// <summary>
        /// SetClientId stores the list reference it is given, including null or an empty list, so
        /// later changes to that list show up here.
        /// </summary>
        [TSColumn("ClientIds", ColumnType = TSColumnType.Array)]
        [SearchIndexSchema()]
        public List<Guid> ClientIds { get; private set; }

        /// <summary>
        /// 活动状态
        /// </summary>
        [TSColumn("Status", ColumnType = TSColumnType.Integer)]
        [SearchIndexSchema()]
        public ActivityStatus? Status { get; private set; }

        /// <summary>
        /// 审核时间
        /// </summary>
        [TSColumn("AuditTime", ColumnType = TSColumnType.Datetime)]
        public DateTime? AuditTime { get; private set; }

        /// <summary>
        /// 审核人
        /// </summary>
        [TSColumn("AuditorId", ColumnType = TSColumnType.String)]
        public Guid? AuditorId { get; private set; }
        /// <summary>
        /// Like AuditTime and AuditorId, the auditor name has no SearchIndexSchema, so none of the
        /// audit fields are declared for the search index.
        /// </summary>
        [TSColumn("AuditorName", ColumnType = TSColumnType.String)]
        public string AuditorName { get; private set; }


        /// <summary>
        /// (Abp任务)创建人id
        /// </summary>
        [TSColumn("CreatorId", ColumnType = TSColumnType.String)]
        [SearchIndexSchema()]
        public Guid? CreatorId { get; set; }
        /// <summary>
        /// (Abp任务)创建人名
        /// </summary>
        [TSColumn("CreatorName", ColumnType = TSColumnType.String)]
        [SearchIndexSchema()]
        public string CreatorName { get; set; }
        /// <summary>
        /// (Abp任务)创建时间
        /// </summary>
        [TSColumn("CreationTime", ColumnType = TSColumnType.Datetime)]
        [SearchIndexSchema()]
        public DateTime CreationTime { get; set; }
        /// <summary>
        /// (Abp任务)更改人id
        /// </summary>
        [TSColumn("LastModifierId", ColumnType = TSColumnType.String)]
        [SearchIndexSchema()]
        public Guid? LastModifierId { get; set; }
        /// <summary>
        /// (Abp任务)更改人名
        /// </summary>
        [TSColumn("LastModifierName", ColumnType = TSColumnType.String)]
        [SearchIndexSchema()]
        public string LastModifierName { get; set; }
        /// <summary>
        /// (Abp任务)更改时间
        /// </summary>
        [TSColumn("LastModificationTime", ColumnType = TSColumnType.Datetime)]
        [SearchIndexSchema()]
        public DateTime? LastModificationTime { get; set; }
        /// <summary>
        /// (Abp任务)是否删除
        /// </summary>
        [TSColumn("IsDeleted", ColumnType = TSColumnType.Boolean)]
        [SearchIndexSchema()]
        public bool? IsDeleted { get; set; }
        /// <summary>
        /// (Abp任务)删除人id
        /// </summary>
        [TSColumn("DeleterId", ColumnType = TSColumnType.String)]
        [SearchIndexSchema()]
        public Guid? DeleterId { get; set; }
        /// <summary>
        /// (Abp任务)删除人名
        /// </summary>
        [TSColumn("DeleterName", ColumnType = TSColumnType.String)]
        [SearchIndexSchema()]
        public string DeleterName { get; set; }
        /// <summary>
        /// (Abp任务)删除时间
        /// </summary>
        [TSColumn("DeletionTime", ColumnType = TSColumnType.Datetime)]
        [SearchIndexSchema()]
        public DateTime? DeletionTime { get; set; }

        /// <summary>
        /// Leaves every property at its default: Id is Guid.Empty, CreationTime is
        /// DateTime.MinValue, and IsDeleted and IsOrder are null.
        /// </summary>
        public Activity()
        {

        }
        /// <summary>
        /// Builds a new record through the Set methods, so construction and later edits go through
        /// the same assignments. Name uniqueness is not checked here; ActivityManager.CreateAsync
        /// checks it before calling this.
        /// </summary>
        internal Activity(Guid id, Guid? tenantId, string name, DateTime? startDate, DateTime? endDate, string remark, bool isOrder, ActivityExpress express, List<Guid> clientIds, ActivityStatus? status, Guid? auditorId, string auditorName)
        {
            Id = id;
            TenantId = tenantId;
            SetName(name);
            SetStartDate(startDate);
            SetEndDate(endDate);
            SetRemark(remark);
            SetIsOrder(isOrder);
            SetExpress(express);
            SetClientId(clientIds);
            SetStatus(status);
            // Audit time starts as null while the auditor id and name are recorded at creation. A
            // later SetAuditInfo call can fill in the time.
            SetAuditInfo(null, auditorId, auditorName);
            // Sets IsDeleted to false instead of leaving it null as the parameterless constructor
            // does. Creation info is not set here, so CreationTime stays at DateTime.MinValue
            // until SetCreationInfo is called.
            IsDeleted = false;
        }

        /// <summary>
        /// Each Set method assigns its value without validation and returns this, so calls can be
        /// chained, e.g. activity.SetName(n).SetStatus(s).
        /// </summary>
        public Activity SetId(Guid id)
        {
            Id = id;
            return this;
        }
        public Activity SetTenantId(Guid? tenantId)
        {
            TenantId = tenantId;
            return this;
        }
        public Activity SetName(string name)
        {
            Name = name;

            return this;
        }
        public Activity SetStartDate(DateTime? startDate)
        {
            StartDate = startDate;
            return this;
        }
        public Activity SetEndDate(DateTime? endDate)
        {
            EndDate = endDate;
            return this;
        }
        public Activity SetRemark(string remark)
        {
            Remark = remark;
            return this;
        }
        public Activity SetIsOrder(bool isOrder)
        {
            IsOrder = isOrder;
            return this;
        }
        public Activity SetExpress(ActivityExpress express)
        {
            Express = express;
            return this;
        }
        public Activity SetClientId(List<Guid> clientIds)
        {
            ClientIds = clientIds;
            return this;
        }

        public Activity SetStatus(ActivityStatus? status)
        {
            Status = status;
            return this;
        }
        /// <summary>
        /// Creation, modification and audit info are each set as a group of time, id and name, so
        /// the three stay in step.
        /// </summary>
        public Activity SetCreationInfo(DateTime creationTime, Guid? creatorId, string creatorName)
        {
            CreationTime = creationTime;
            CreatorId = creatorId;
            CreatorName = creatorName;
            return this;
        }

        public Activity SetModificationInfo(DateTime? modificationTime, Guid? modifierId, string modifierName)
        {
            LastModificationTime = modificationTime;
            LastModifierId = modifierId;
            LastModifierName = modifierName;
            return this;
        }
        /// <summary>
        /// Passing null for all three arguments clears the audit record.
        /// </summary>
        public Activity SetAuditInfo(DateTime? auditTime, Guid? auditorId, string auditorName)
        {
            AuditTime = auditTime;
            AuditorId = auditorId;
            AuditorName = auditorName;
            return this;
        }
    }
}
