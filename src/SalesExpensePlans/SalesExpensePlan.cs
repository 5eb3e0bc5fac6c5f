/*
 * Holds one sales expense plan as a stored row. Each property carries attributes naming its column
 * and column type, and most also carry a search index marker. Business properties have private
 * setters and change only through the chained Set methods in the second partial part. The status
 * value drives the Can predicates that gate updating, auditing, starting an audit and completing.
 * Two Set methods also append entries to StatusHistories. Client details are filled separately
 * through SetClientInfo, and the audit fields through SetCreationInfo, SetModificationInfo or
 * their public setters.
 */
using AgentHub.Shared.Auditing.Contracts;
using AgentHub.Shared.TSCommonUtils.Attributes;
using AgentHub.Shared.TSCommonUtils.Attributes.Search;
using AgentHub.Shared.TSCommonUtils.Models;
using SaleManagement.SalesExpenseApplicationOrders;
using System;
using System.Collections.Generic;

namespace SaleManagement.SalesExpensePlans
{
    [TSTable("SalesExpensePlans")]
    [SearchIndexTable("SalesExpensePlans_index")]
    public partial class SalesExpensePlan : IAHFullAuditedObject<SalesExpensePlan>, IHasClientInfo
    {
        /// <summary>
        /// TenantId and Code are both marked as primary-key columns, so a stored plan is addressed
        /// by the tenant together with its code; CreateAsync in the manager fills Code with a
        /// generated value.
        /// </summary>
        [TSPrimaryKey("TenantId", PrimaryKeyType = TSPrimaryKeyType.PrimaryKey)]
        [SearchIndexSchema]
        public Guid? TenantId { get; private set; }

        [TSPrimaryKey("Code", PrimaryKeyType = TSPrimaryKeyType.PrimaryKey)]
        [SearchIndexSchema]
        public string Code { get; private set; }

        [TSColumn("Name", ColumnType = TSColumnType.String)]
        [SearchIndexSchema]
        public string Name { get; private set; }

        /// <summary>
        /// 计划金额
        /// </summary>
        [TSColumn("TotalAmount", ColumnType = TSColumnType.Decimal)]
        [SearchIndexSchema]
        public decimal? TotalAmount { get; private set; }

        /// <summary>
        /// 预计执行期数
        /// </summary>
        [TSColumn("EstimatedPeriods", ColumnType = TSColumnType.Integer)]
        public int? EstimatedPeriods { get; private set; }

        /// <summary>
        /// 起始月份
        /// </summary>
        [TSColumn("StartPeriod", ColumnType = TSColumnType.String)]
        [SearchIndexSchema]
        public string StartPeriod { get; private set; }

        /// <summary>
        /// 最近月份
        /// </summary>
        [TSColumn("RecentExecutionPeriod", ColumnType = TSColumnType.String)]
        [SearchIndexSchema]
        public string RecentExecutionPeriod { get; private set; }

        /// <summary>
        /// 完成月份
        /// </summary>
        [TSColumn("CompletePeriod", ColumnType = TSColumnType.String)]
        [SearchIndexSchema]
        public string CompletePeriod { get; private set; }

        /// <summary>
        /// 费用类型Id
        /// </summary>
        [TSColumn("ExpenseTypeId", ColumnType = TSColumnType.String)]
        [SearchIndexSchema]
        public Guid? ExpenseTypeId { get; private set; }

        /// <summary>
        /// 费用类型名称
        /// </summary>
        [TSColumn("ExpenseTypeName", ColumnType = TSColumnType.String)]
        [SearchIndexSchema]
        public string ExpenseTypeName { get; private set; }

        /// <summary>
        /// 是否为差异项目创建
        /// </summary>
        [TSColumn("CreatedForDifferenceItem", ColumnType = TSColumnType.Boolean)]
        [SearchIndexSchema]
        public bool? CreatedForDifferenceItem { get; private set; }

        /// <summary>
        ///  核销方式
        /// </summary>
        [TSColumn("WriteOffMethod", ColumnType = TSColumnType.Integer)]
        [SearchIndexSchema]
        public PlanWriteOffMethod? WriteOffMethod { get; private set; }

        /// <summary>
        ///  规划类型
        /// </summary>
        [TSColumn("PlanType", ColumnType = TSColumnType.Integer)]
        [SearchIndexSchema]
        public PlanType? PlanType { get; private set; }

        /// <summary>
        ///  费用方案状态
        /// </summary>
        [TSColumn("Status", ColumnType = TSColumnType.Integer)]
        [SearchIndexSchema]
        public  SalesExpensePlanStatus? Status { get; private set; }

        /// <summary>
        /// Stored as one complex column holding the whole list. It stays null after construction
        /// until SetStatusWithHistory or SetStatusWithHistoryWithRemark creates it on first use, or
        /// SetStatusHistories replaces it wholesale.
        /// </summary>
        [TSColumn("StatusHistories", ColumnType = TSColumnType.Complex)]
        public List<SalesExpensePlanStatusHistory> StatusHistories { get; private set; }

        /// <summary>
        /// 审批模板Id
        /// </summary>
        [TSColumn("AuditTemplateId", ColumnType = TSColumnType.String)]
        public Guid? AuditTemplateId { get; private set; }

        /// <summary>
        ///  备注
        /// </summary>
        [TSColumn("Remark", ColumnType = TSColumnType.String)]
        [SearchIndexSchema]
        public string Remark { get; private set; }

        /// <summary>
        /// 差异项目 是补充项目  这里保存项目信息
        /// </summary>
        [TSColumn("ExpenseApplicationSupplementaryItem", ColumnType = TSColumnType.Object)]
        public ExpenseApplicationSupplementaryItem ExpenseApplicationSupplementaryItem { get; private set; }

        /// <summary>
        /// The client fields from here to OrganizationId are not set by the constructor and stay
        /// null until SetClientInfo or the single client setters run. Guid properties here, as
        /// elsewhere in the class, are declared with a String column type.
        /// </summary>
        [TSColumn("ClientId", ColumnType = TSColumnType.String)]
        [SearchIndexSchema]
        public Guid? ClientId { get; private set; }

        [TSColumn("ClientName", ColumnType = TSColumnType.String)]
        [SearchIndexSchema]
        public string ClientName { get; private set; }

        [TSColumn("ClientCode", ColumnType = TSColumnType.String)]
        [SearchIndexSchema]
        public string ClientCode { get; private set; }

        [TSColumn("Chain", ColumnType = TSColumnType.String)]
        [SearchIndexSchema]
        public Guid? Chain { get; private set; }

        [TSColumn("ParentId", ColumnType = TSColumnType.String)]
        [SearchIndexSchema]
        public Guid? ParentId { get; private set; }

        [TSColumn("OwnerId", ColumnType = TSColumnType.String)]
        [SearchIndexSchema]
        public Guid? OwnerId { get; private set; }

        [TSColumn("OwnerName", ColumnType = TSColumnType.String)]
        [SearchIndexSchema]
        public string OwnerName { get; private set; }

        [TSColumn("Province", ColumnType = TSColumnType.String)]
        [SearchIndexSchema]
        public string Province { get; private set; }

        [TSColumn("City", ColumnType = TSColumnType.String)]
        [SearchIndexSchema]
        public string City { get; private set; }

        [TSColumn("District", ColumnType = TSColumnType.String)]
        [SearchIndexSchema]
        public string District { get; private set; }

        [TSColumn("Street", ColumnType = TSColumnType.String)]
        [SearchIndexSchema]
        public string Street { get; private set; }

        [TSColumn("AdCode", ColumnType = TSColumnType.String)]
        [SearchIndexSchema]
        public string AdCode { get; private set; }

        [TSColumn("Area", ColumnType = TSColumnType.String)]
        [SearchIndexSchema]
        public string Area { get; private set; }

        /// <summary>
        /// The only list declared to the search index with an explicit type: an array of LONG
        /// values, so each visit number is indexed as a separate integer while the column itself is
        /// stored as JSON.
        /// </summary>
        [TSColumn("Visits", ColumnType = TSColumnType.Json)]
        [SearchIndexSchema(Aliyun.OTS.DataModel.Search.FieldType.LONG, IsArray = true)]
        public List<int> Visits { get; private set; }

        [TSColumn("OrganizationCode", ColumnType = TSColumnType.String)]
        [SearchIndexSchema]
        public string OrganizationCode { get; private set; }

        [TSColumn("OrganizationId", ColumnType = TSColumnType.String)]
        [SearchIndexSchema]
        public Guid? OrganizationId { get; private set; }

        /// <summary>
        /// The audit fields below have public setters, unlike the business fields above, so they
        /// can be written directly as well as through SetCreationInfo and SetModificationInfo;
        /// DateTime values are declared with an Integer column type.
        /// </summary>
        [TSColumn("CreationTime", ColumnType = TSColumnType.Integer)]
        [SearchIndexSchema]
        public DateTime? CreationTime { get; set; }

        [TSColumn("CreatorId", ColumnType = TSColumnType.String)]
        [SearchIndexSchema]
        public Guid? CreatorId { get; set; }

        [TSColumn("CreatorName", ColumnType = TSColumnType.String)]
        [SearchIndexSchema]
        public string CreatorName { get; set; }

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
        /// Nullable: the public constructor sets it to false, while the parameterless constructor
        /// leaves it null, so a comparison with false does not match such instances until it is
        /// set.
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

        /// <summary>
        /// Leaves every property at its default, so all nullable values and strings are null,
        /// including IsDeleted and StatusHistories; being internal, only this assembly can build an
        /// empty plan this way.
        /// </summary>
        internal SalesExpensePlan()
        {
        }
        /// <summary>
        /// Routes each business field through its Set method in parameter order. Client info, the
        /// supplementary item, status history and creation or modification data are not among the
        /// parameters and must be set afterwards.
        /// </summary>
        public SalesExpensePlan(
        Guid? tenantId,
        string code,
        string name,
        decimal? totalAmount,
        int? estimatedPeriods,
        string startPeriod,
        string recentExecutionPeriod,
        string completePeriod,
        Guid? expenseTypeId,
        string expenseTypeName,
        bool? createdForDifferenceItem,
        PlanWriteOffMethod? writeOffMethod,
        PlanType? planType,
        Guid? auditTemplateId,
        SalesExpensePlanStatus? status,
        string remark)
        {
            SetTenantId(tenantId);
            SetCode(code);
            SetName(name);
            SetTotalAmount(totalAmount);
            SetEstimatedPeriods(estimatedPeriods);
            SetStartPeriod(startPeriod);
            SetRecentExecutionPeriod(recentExecutionPeriod);
            SetCompletePeriod(completePeriod);
            SetExpenseTypeId(expenseTypeId);
            SetExpenseTypeName(expenseTypeName);
            SetCreatedForDifferenceItem(createdForDifferenceItem);
            SetWriteOffMethod(writeOffMethod);
            SetPlanType(planType);
            SetAuditTemplateId(auditTemplateId);
            // Sets the status without adding a history entry, so a new plan starts with
            // StatusHistories null even when a status is given; SetStatusWithHistory records an
            // entry.
            SetStatus(status);
            SetRemark(remark);
            // Marks the plan as not deleted, while DeleterId, DeleterName and DeletionTime remain
            // null.
            IsDeleted = false;
        }
    }

    #region Expand
    public partial class SalesExpensePlan
    {
        /// <summary>
        /// Every Set method in this part assigns its argument as is, with no validation or null
        /// check, and returns this so calls can be chained, for example
        /// plan.SetName(n).SetRemark(r).
        /// </summary>
        public SalesExpensePlan SetTenantId(Guid? tenantId)
        {
            TenantId = tenantId;
            return this;
        }
        public SalesExpensePlan SetCode(string code)
        {
            Code = code;
            return this;
        }
        public SalesExpensePlan SetName(string name)
        {
            Name = name; 
            return this;
        }
        public SalesExpensePlan SetTotalAmount(decimal? totalAmount)
        {
            TotalAmount = totalAmount;
            return this;
        }
        public SalesExpensePlan SetEstimatedPeriods(int? estimatedPeriods)
        {
            EstimatedPeriods = estimatedPeriods;
            return this;
        }
        public SalesExpensePlan SetStartPeriod(string startPeriod)
        {
            StartPeriod = startPeriod;
            return this;
        }
        public SalesExpensePlan SetRecentExecutionPeriod(string recentExecutionPeriod)
        {
            RecentExecutionPeriod = recentExecutionPeriod;
            return this;
        }
        public SalesExpensePlan SetCompletePeriod(string completePeriod)
        {
            CompletePeriod = completePeriod;
            return this;
        }
        public SalesExpensePlan SetExpenseTypeId(Guid? expenseTypeId)
        {
            ExpenseTypeId = expenseTypeId;
            return this;
        }
        public SalesExpensePlan SetExpenseTypeName(string expenseTypeName)
        {
            ExpenseTypeName = expenseTypeName;
            return this;
        }
        public SalesExpensePlan SetCreatedForDifferenceItem(bool? createdForDifferenceItem)
        {
            CreatedForDifferenceItem = createdForDifferenceItem;
            return this;
        }

        public SalesExpensePlan SetWriteOffMethod(PlanWriteOffMethod? writeOffMethod)
        {
            WriteOffMethod = writeOffMethod;
            return this;
        }

        public SalesExpensePlan SetPlanType(PlanType? planType)
        {
            this.PlanType = planType;
            return this;
        }

        public SalesExpensePlan SetAuditTemplateId(Guid? auditTemplateId)
        {
            AuditTemplateId = auditTemplateId;
            return this;
        }

        public SalesExpensePlan SetStatus(SalesExpensePlanStatus? status)
        {
            Status = status;
            return this;
        }
        
        /// <summary>
        /// Stores the caller's list reference, so later changes the caller makes to that list show
        /// up in the plan; passing null clears the history until the next status-with-history call
        /// recreates it.
        /// </summary>
        public SalesExpensePlan SetStatusHistories(List<SalesExpensePlanStatusHistory> statusHistories)
        {
            StatusHistories = statusHistories;
            return this;
        }
        #region 下面是关于客户的信息
        public SalesExpensePlan SetClientId(Guid? clientId)
        {
            ClientId = clientId;
            return this;
        }

        public SalesExpensePlan SetClientName(string clientName)
        {
            ClientName = clientName;
            return this;
        }

        public SalesExpensePlan SetClientCode(string clientCode)
        {
            ClientCode = clientCode;
            return this;
        }

        public SalesExpensePlan SetChain(Guid? chain)
        {
            Chain = chain;
            return this;
        }

        public SalesExpensePlan SetParentId(Guid? parentId)
        {
            ParentId = parentId;
            return this;
        }

        public SalesExpensePlan SetOwnerId(Guid? ownerId)
        {
            OwnerId = ownerId;
            return this;
        }

        public SalesExpensePlan SetOwnerName(string ownerName)
        {
            OwnerName = ownerName;
            return this;
        }

        public SalesExpensePlan SetProvince(string province)
        {
            Province = province;
            return this;
        }

        public SalesExpensePlan SetCity(string city)
        {
            City = city;
            return this;
        }

        public SalesExpensePlan SetDistrict(string district)
        {
            District = district;
            return this;
        }

        public SalesExpensePlan SetStreet(string street)
        {
            Street = street;
            return this;
        }

        public SalesExpensePlan SetAdCode(string adCode)
        {
            AdCode = adCode;
            return this;
        }

        public SalesExpensePlan SetArea(string area)
        {
            Area = area;
            return this;
        }

        public SalesExpensePlan SetVisits(List<int> visits)
        {
            Visits = visits;
            return this;
        }

        public SalesExpensePlan SetOrganizationCode(string organizationCode)
        {
            OrganizationCode = organizationCode;
            return this;
        }

        public SalesExpensePlan SetOrganizationId(Guid? organizationId)
        {
            OrganizationId = organizationId;
            return this;
        }
        /// <summary>
        /// Overwrites all sixteen client fields in one call by delegating to the single setters.
        /// Any argument passed as null clears that field, so changing only some fields needs the
        /// individual setters instead.
        /// </summary>
        public SalesExpensePlan SetClientInfo(
            Guid? clientId,
            string clientName,
            string clientCode,
            Guid? chain,
            Guid? parentId,
            Guid? ownerId,
            string ownerName,
            string province,
            string city,
            string district,
            string street,
            string adCode,
            string area,
            List<int> visits,
            string organizationCode,
            Guid? organizationId)
        {
            SetClientId(clientId);
            SetClientName(clientName);
            SetClientCode(clientCode);
            SetChain(chain);
            SetParentId(parentId);
            SetOwnerId(ownerId);
            SetOwnerName(ownerName);
            SetProvince(province);
            SetCity(city);
            SetDistrict(district);
            SetStreet(street);
            SetAdCode(adCode);
            SetArea(area);
            // The list reference itself is kept, not a copy.
            SetVisits(visits);
            SetOrganizationCode(organizationCode);
            SetOrganizationId(organizationId);
            return this;
        }
        #endregion

        public SalesExpensePlan SetRemark(string remark)
        {
            Remark = remark;
            return this;
        }

        public SalesExpensePlan SetExpenseApplicationSupplementaryItem(ExpenseApplicationSupplementaryItem expenseApplicationSupplementaryItem)
        {
            ExpenseApplicationSupplementaryItem = expenseApplicationSupplementaryItem;
            return this;
        }

        /// <summary>
        /// Sets the three creation audit fields together from whatever the caller passes, nulls
        /// included; nothing here derives the time or user.
        /// </summary>
        public SalesExpensePlan SetCreationInfo(
        Guid? creatorId,
        string creatorName,
        DateTime? creationTime)
        {
            CreatorId = creatorId;
            CreatorName = creatorName;
            CreationTime = creationTime;
            return this;
        }
        /// <summary>
        /// Overwrites the three modification fields together, nulls included; no other Set method
        /// updates them automatically.
        /// </summary>
        public SalesExpensePlan SetModificationInfo(
        Guid? lastModifierId,
        string lastModifierName,
        DateTime? lastModificationTime)
        {
            LastModifierId = lastModifierId;
            LastModifierName = lastModifierName;
            LastModificationTime = lastModificationTime;
            return this;
        }

        /// <summary>
        /// Changes the status and appends a matching history entry in one step. Example: a plan in
        /// New with one entry, called with Rejected, ends with Status Rejected and two entries, the
        /// last holding Rejected, userId and dateTime. Earlier entries are never removed here, and
        /// because the status parameter is not nullable this path cannot record a null status. No
        /// Can check runs first, so callers must enforce allowed transitions.
        /// </summary>
        public SalesExpensePlan SetStatusWithHistory(SalesExpensePlanStatus status, DateTime? dateTime, Guid? userId)
        {
            Status = status;

            // Both constructors leave the list null, so it is created here; without this the Add
            // below would throw NullReferenceException.
            if (StatusHistories == null)
            {
                StatusHistories = new List<SalesExpensePlanStatusHistory>();
            }

            // Each entry stores the new status, not the old one, so the previous status is read
            // from the entry before it.
            StatusHistories.Add(new SalesExpensePlanStatusHistory()
            {
                Status = status,
                CreatedBy = userId,
                CreatedAt = dateTime
            });
            return this;
        }

        /// <summary>
        /// Works like SetStatusWithHistory, but the remark goes onto the new history entry only;
        /// the plan's own Remark property is left unchanged.
        /// </summary>
        public SalesExpensePlan SetStatusWithHistoryWithRemark(SalesExpensePlanStatus status, DateTime? dateTime, Guid? userId, string remark)
        {
            Status = status;

            if (StatusHistories == null)
            {
                StatusHistories = new List<SalesExpensePlanStatusHistory>();
            }

            StatusHistories.Add(new SalesExpensePlanStatusHistory()
            {
                Status = status,
                CreatedBy = userId,
                CreatedAt = dateTime,
                Remark = remark,
            });
            return this;
        }

        /// <summary>
        /// True only for New or Rejected, so an audit can be started on a fresh plan or restarted
        /// after a rejection; any other status gives false. These predicates only read state and
        /// are not enforced by the Set methods.
        /// </summary>
        public bool CanInitiateAuditProcess()
        {
            // A missing status disallows every action these predicates check.
            if (Status == null)
            {
                return false;
            }

            return Status == SalesExpensePlanStatus.Rejected || Status == SalesExpensePlanStatus.New;
        }
        
        /// <summary>
        /// Uses the same rule as CanInitiateAuditProcess: edits pass only in New or Rejected, so a
        /// plan under audit or in execution fails this check.
        /// </summary>
        public bool CanUpdate()
        {
            if (Status == null)
            {
                return false;
            }

            return Status == SalesExpensePlanStatus.Rejected || Status == SalesExpensePlanStatus.New;
        }
        
        /// <summary>
        /// True for InInitiating or InExecution; New, Rejected, AuditTrialInitiated and any other
        /// status give false.
        /// </summary>
        public bool CanComplete()
        {
            if (Status == null)
            {
                return false;
            }

            return Status == SalesExpensePlanStatus.InInitiating || Status == SalesExpensePlanStatus.InExecution;
        }
        
        /// <summary>
        /// True only while the status is AuditTrialInitiated.
        /// </summary>
        public bool CanAudit()
        {
            if (Status == null)
            {
                return false;
            }

            return Status == SalesExpensePlanStatus.AuditTrialInitiated;
        }
    }
    #endregion
}
