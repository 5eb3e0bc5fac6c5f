/*
 * Defines a visit task record holding client details, arrival and departure data, status, remarks
 * and photos, plus audit and deletion fields, all mapped by attributes to table columns and most
 * of them to search index fields. The internal constructor, reached through VisitTaskManager,
 * passes each argument through its fluent setter and sets IsDeleted to false, while the public
 * parameterless constructor leaves everything at its default. Business properties have private
 * setters and change only through Set methods that return the same instance, so updates can be
 * chained. ArriveAddress, LeaveAddress, IsVisitAdd and VisitOutPhoto are not constructor
 * parameters and get values only when their setters are called after creation.
 */
using AgentHub.Shared.TSCommonUtils.Attributes;
using AgentHub.Shared.TSCommonUtils.Attributes.Search;
using AgentHub.Shared.TSCommonUtils.Models;
using ClientManagement.Clients;
using System;
using System.ComponentModel.DataAnnotations;

namespace SaleManagement.VisitTasks
{
    [TSTable("VisitTasks")]
    [SearchIndexTable("VisitTasks_index")]
    public class VisitTask
    {
        #region 实体属性

        /// <summary>
        /// Id and TenantId together form the primary key, both declared with the String key type
        /// though they are Guid and Guid?; TenantId can be null.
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

        /// <summary>
        /// Stored as an Integer column while typed DateTime?; the conversion is left to the mapping
        /// layer, as it is for every other time field here.
        /// </summary>
        [TSColumn("Date", ColumnType = TSColumnType.Integer)]
        [SearchIndexSchema]
        public DateTime? Date { get; private set; }

        [TSColumn("OrganizationCode", ColumnType = TSColumnType.String)]
        [SearchIndexSchema]
        public string OrganizationCode { get; private set; }

        /// <summary>
        /// The client fields from here to Channel are plain values set by the constructor or later
        /// by setters; nothing in this class reloads them or checks them against ClientId.
        /// </summary>
        [TSColumn("ClientId", ColumnType = TSColumnType.String)]
        [SearchIndexSchema]
        public Guid? ClientId { get; private set; }

        [TSColumn("ClientName", ColumnType = TSColumnType.String)]
        [SearchIndexSchema]
        public string ClientName { get; private set; }

        [TSColumn("Category", ColumnType = TSColumnType.String)]
        [SearchIndexSchema]
        public string Category { get; private set; }

        [TSColumn("Code", ColumnType = TSColumnType.String)]
        [SearchIndexSchema]
        public string Code { get; private set; }

        /// <summary>
        /// Stored in the table but, unlike most fields, not marked for the search index; Avatar,
        /// TaskType, both remarks, IsVisitAdd and both photos are the same.
        /// </summary>
        [TSColumn("Address", ColumnType = TSColumnType.String)]
        public string Address { get; private set; }

        [TSColumn("StoreLocation", ColumnType = TSColumnType.String)]
        [SearchIndexSchema]
        public string StoreLocation { get; private set; }

        [TSColumn("Avatar", ColumnType = TSColumnType.String)]
        public string Avatar { get; private set; }

        [TSColumn("LastSalesRecordTime", ColumnType = TSColumnType.Integer)]
        [SearchIndexSchema]
        public DateTime? LastSalesRecordTime { get; private set; }

        /// <summary>
        /// ClientChannel comes from the client management namespace and is stored in an Integer
        /// column.
        /// </summary>
        [TSColumn("Channel", ColumnType = TSColumnType.Integer)]
        [SearchIndexSchema]
        public ClientChannel? Channel { get; private set; }

        /// <summary>
        /// A free string rather than an enum, so any value is accepted.
        /// </summary>
        [TSColumn("TaskType", ColumnType = TSColumnType.String)]
        public string TaskType { get; private set; }
        #endregion

        #region 任务字段

        /// <summary>
        /// For both arrival and leaving, the constructor takes the time and the location, but the
        /// addresses come only from SetArriveAddress and SetLeaveAddress.
        /// </summary>
        [TSColumn("ArriveTime", ColumnType = TSColumnType.Integer)]
        [SearchIndexSchema]
        public DateTime? ArriveTime { get; private set; }

        [TSColumn("ArriveLocation", ColumnType = TSColumnType.String)]
        [SearchIndexSchema]
        public string ArriveLocation { get; private set; }

        /// <summary>
        /// Not a constructor parameter, so it stays null until SetArriveAddress is called.
        /// </summary>
        [TSColumn("ArriveAddress", ColumnType = TSColumnType.String)]
        [SearchIndexSchema]
        public string ArriveAddress { get; private set; }

        [TSColumn("LeaveTime", ColumnType = TSColumnType.Integer)]
        [SearchIndexSchema]
        public DateTime? LeaveTime { get; private set; }

        [TSColumn("LeaveLocation", ColumnType = TSColumnType.String)]
        [SearchIndexSchema]
        public string LeaveLocation { get; private set; }

        /// <summary>
        /// Not a constructor parameter, so it stays null until SetLeaveAddress is called.
        /// </summary>
        [TSColumn("LeaveAddress", ColumnType = TSColumnType.String)]
        [SearchIndexSchema]
        public string LeaveAddress { get; private set; }

        /// <summary>
        /// Holds a Guid of the same kind as VisitPlan.Id; nothing in this class checks that such a
        /// plan exists, and null is allowed.
        /// </summary>
        [TSColumn("VisitPlanId", ColumnType = TSColumnType.String)]
        [SearchIndexSchema]
        public Guid? VisitPlanId { get; private set; }

        [TSColumn("Remark", ColumnType = TSColumnType.String)]
        public string Remark { get; private set; }

        [TSColumn("SignOutRemark", ColumnType = TSColumnType.String)]
        public string SignOutRemark { get; private set; }

        /// <summary>
        /// VisitTaskStatus is stored in an Integer column, and the constructor may pass null.
        /// </summary>
        [TSColumn("Status", ColumnType = TSColumnType.Integer)]
        [SearchIndexSchema]
        public VisitTaskStatus? Status { get; private set; }

        /// <summary>
        /// Left null by both constructors; only SetIsVisitAdd gives it a value.
        /// </summary>
        [TSColumn("IsVisitAdd", ColumnType = TSColumnType.Boolean)]
        public bool? IsVisitAdd { get; private set; }

        [TSColumn("VisitPhoto", ColumnType = TSColumnType.String)]
        public string VisitPhoto { get; private set; }

        /// <summary>
        /// Not passed to the constructor, unlike VisitPhoto; it is filled later through
        /// SetVisitOutPhoto.
        /// </summary>
        [TSColumn("VisitOutPhoto", ColumnType = TSColumnType.String)]
        public string VisitOutPhoto { get; private set; }

        #endregion

        #region 插入信息、更新信息、删除信息

        /// <summary>
        /// Audit fields have public setters, so they can be written directly or in groups via
        /// SetCreationInfo and SetModificationInfo; no method here fills the deleter fields.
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
        /// New tasks from the internal constructor start at false; the parameterless constructor
        /// leaves it null, which readers must handle separately from false.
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
        /// Leaves every property at its default: an empty Id, a null IsDeleted and null for all
        /// other fields.
        /// </summary>
        public VisitTask()
        {

        }

        /// <summary>
        /// Internal, so outside this assembly VisitTaskManager.CreateAsync supplies a generated Id
        /// and calls it. Parameters are positional and many share a type, so arguments passed in
        /// the wrong order still compile.
        /// </summary>
        internal VisitTask(
            Guid id,
            Guid? tenantId,
            Guid? userId,
            string userName,
            DateTime? date,
            string organizationCode,
            Guid? clientId,
            string clientName,
            string category,
            string code,
            string address,
            string storeLocation,
            string avatar,
            DateTime? lastSalesRecordTime,
            ClientChannel? channel,
            string taskType,
            DateTime? arriveTime,
            string arriveLocation,
            DateTime? leaveTime,
            string leaveLocation,
            Guid? visitPlanId,
            string remark,
            string signOutRemark,
            VisitTaskStatus? status,
            string visitPhoto)
        {
            // Every argument goes through its public setter, so construction and later updates
            // assign fields the same way.
            SetId(id);
            SetTenantId(tenantId);
            SetUserId(userId);
            SetUserName(userName);
            SetDate(date);
            SetOrganizaitonCode(organizationCode);
            SetClientId(clientId);
            SetClientName(clientName);
            SetCategory(category);
            SetCode(code);
            SetAddress(address);
            SetStoreLocation(storeLocation);
            SetAvatar(avatar);
            SetLastSalesRecordTime(lastSalesRecordTime);
            SetChannel(channel);
            SetTaskType(taskType);
            SetArriveTime(arriveTime);
            SetArriveLocation(arriveLocation);
            SetLeaveTime(leaveTime);
            SetLeaveLocation(leaveLocation);
            SetVisitPlanId(visitPlanId);
            SetRemark(remark);
            SetSignOutRemark(signOutRemark);
            SetStatus(status);
            // Set between the status and the photo; the order is free because every setter writes
            // only its own field.
            IsDeleted = false;
            SetVisitPhoto(visitPhoto);
        }

        
        /// <summary>
        /// Public, so unlike VisitPlan's Id, this key can be changed after creation, which changes
        /// one half of the composite primary key.
        /// </summary>
        public VisitTask SetId(Guid id)
        {
            Id = id;
            return this;
        }

        /// <summary>
        /// Like every setter below, this assigns without validation, accepts null and returns this;
        /// for example, task.SetArriveTime(t).SetArriveLocation(l) records both values on one
        /// object.
        /// </summary>
        public VisitTask SetTenantId(Guid? tenantId)
        {
            TenantId = tenantId;
            return this;
        }

        public VisitTask SetUserId(Guid? userId)
        {
            UserId = userId;
            return this;
        }

        public VisitTask SetUserName(string userName)
        {
            UserName = userName;
            return this;
        }

        public VisitTask SetDate(DateTime? date)
        {
            Date = date;
            return this;
        }

        public VisitTask SetOrganizaitonCode(string organizationCode)
        {
            OrganizationCode = organizationCode;
            return this;
        }

        public VisitTask SetClientId(Guid? clientId)
        {
            ClientId = clientId;
            return this;
        }

        public VisitTask SetClientName(string clientName)
        {
            ClientName = clientName;
            return this;
        }

        public VisitTask SetCategory(string category)
        {
            Category = category;
            return this;
        }

        public VisitTask SetCode(string code)
        {
            Code = code;
            return this;
        }

        public VisitTask SetAddress(string address)
        {
            Address = address;
            return this;
        }

        public VisitTask SetStoreLocation(string storeLocation)
        {
            StoreLocation = storeLocation;
            return this;
        }

        public VisitTask SetAvatar(string avatar)
        {
            Avatar = avatar;
            return this;
        }

        public VisitTask SetLastSalesRecordTime(DateTime? lastSalesRecordTime)
        {
            LastSalesRecordTime = lastSalesRecordTime;
            return this;
        }

        public VisitTask SetChannel(ClientChannel? channel)
        {
            Channel = channel;
            return this;
        }

        public VisitTask SetTaskType(string taskType)
        {
            TaskType = taskType;
            return this;
        }

        public VisitTask SetArriveTime(DateTime? arriveTime)
        {
            ArriveTime = arriveTime;
            return this;
        }

        public VisitTask SetArriveLocation(string arriveLocation)
        {
            ArriveLocation = arriveLocation;
            return this;
        }

        public VisitTask SetArriveAddress(string arriveAddress)
        {
            ArriveAddress = arriveAddress;
            return this;
        }

        public VisitTask SetLeaveTime(DateTime? leaveTime)
        {
            LeaveTime = leaveTime;
            return this;
        }

        public VisitTask SetLeaveLocation(string leaveLocation)
        {
            LeaveLocation = leaveLocation;
            return this;
        }

        public VisitTask SetLeaveAddress(string leaveAddress)
        {
            LeaveAddress = leaveAddress;
            return this;
        }

        public VisitTask SetVisitPlanId(Guid? visitPlanId)
        {
            VisitPlanId = visitPlanId;
            return this;
        }

        public VisitTask SetRemark(string remark)
        {
            Remark = remark;
            return this;
        }

        public VisitTask SetSignOutRemark(string signOutRemark)
        {
            SignOutRemark = signOutRemark;
            return this;
        }

        /// <summary>
        /// Any status value or null is accepted; nothing here orders the transitions, so callers
        /// decide which changes are allowed.
        /// </summary>
        public VisitTask SetStatus(VisitTaskStatus? status)
        {
            Status = status;
            return this;
        }
        
        public VisitTask SetIsVisitAdd(bool? isVisitAdd)
        {
            IsVisitAdd = isVisitAdd;
            return this;
        }
        
        public VisitTask SetVisitPhoto(string visitPhoto)
        {
            VisitPhoto = visitPhoto;
            return this;
        }

        public VisitTask SetVisitOutPhoto(string visitOutPhoto)
        {
            VisitOutPhoto = visitOutPhoto;
            return this;
        }

        /// <summary>
        /// Takes a non-nullable DateTime, unlike VisitPlan's version, so this call cannot clear
        /// CreationTime; the value converts implicitly to the DateTime? property.
        /// </summary>
        public VisitTask SetCreationInfo(DateTime creationTime, Guid? creatorId, string creatorName)
        {
            CreationTime = creationTime;
            CreatorId = creatorId;
            CreatorName = creatorName;
            return this;
        }

        /// <summary>
        /// Writes only the last-modification fields; the nullable arguments overwrite earlier
        /// values, so passing null clears them.
        /// </summary>
        public VisitTask SetModificationInfo(DateTime? modificationTime, Guid? modifierId, string modifierName)
        {
            LastModificationTime = modificationTime;
            LastModifierId = modifierId;
            LastModifierName = modifierName;
            return this;
        }
        
    }
}
