/*
 * Records one joint inventory checking result: the tenant, client and user (each with id and
 * name), the type and unit checked, the count, the checking time and a comment. It is a
 * tenant-scoped, fully audited aggregate root whose properties have private setters and change
 * through fluent Set methods that return the same instance. The constructor routes every value
 * except Id through these setters, so their rules also apply at creation, most notably that a null
 * count is stored as 0.
 */
using System;
using Volo.Abp.Domain.Entities.Auditing;
using Volo.Abp.MultiTenancy;

namespace SaleManagement.JointInventoryCheckingResults
{
    public class JointInventoryCheckingResult : FullAuditedAggregateRoot<Guid>, IMultiTenant
    {
        public JointInventoryCheckingResult()
        {
        }

        public JointInventoryCheckingResult(
            Guid id, Guid? tenantId,
            string tenantName,
            Guid? clientID,
            string clientName,
            Guid? userId,
            string userName, string type, decimal? count, string unit,
            DateTime? sCreationTime,
            string comment)
        {
            Id = id;
            SetTenantId(tenantId);
            SetTenantName(tenantName);
            SetClientId(clientID);
            SetClientName(clientName);
            SetUserId(userId);
            SetUserName(userName);
            SetType(type);
            SetCount(count);
            SetUnit(unit);
            // The constructor argument sCreationTime ends up in CheckingTime, not in the audit
            // CreationTime inherited from the base class.
            SetDatetime(sCreationTime);
            SetComment(comment);
        }


        public Guid? TenantId { get; private set; }
        public string TenantName { get; private set; }

        public Guid? ClientID { get; private set; }
        public string ClientName { get; private set; }

        public Guid? UserId { get; private set; }
        public string UserName { get; private set; }

        public string Type { get; private set; }
        public decimal? Count { get; private set; }
        public string Unit { get; private set; }
        public DateTime? CheckingTime { get; private set; }
        public string Comment { get; private set; }

        public JointInventoryCheckingResult SetTenantId(Guid? tenantId)
        {
            TenantId = tenantId;

            return this;
        }

        public JointInventoryCheckingResult SetTenantName(string tenantName)
        {
            TenantName = tenantName;

            return this;
        }

        public JointInventoryCheckingResult SetClientId(Guid? clientId)
        {
            ClientID = clientId;

            return this;
        }

        public JointInventoryCheckingResult SetClientName(string clientName)
        {
            ClientName = clientName;

            return this;
        }

        public JointInventoryCheckingResult SetUserId(Guid? userId)
        {
            UserId = userId;

            return this;
        }

        public JointInventoryCheckingResult SetUserName(string userName)
        {
            UserName = userName;

            return this;
        }

        public JointInventoryCheckingResult SetType(string type)
        {
            Type = type;

            return this;
        }

        public JointInventoryCheckingResult SetCount(decimal? count)
        {
            // A null count becomes 0 instead of staying null, so after this method runs Count
            // always holds a value; for example, SetCount(null) gives Count = 0 and SetCount(2.5m)
            // gives Count = 2.5.
            if (count == null)
            {
                decimal c = 0;
                Count = c;
            }
            else
            {
                Count = count.Value;
            }

            return this;
        }

        public JointInventoryCheckingResult SetUnit(string unit)
        {
            Unit = unit;

            return this;
        }

        public JointInventoryCheckingResult SetDatetime(DateTime? sCretionTime)
        {
            // Despite the parameter name, the value stored is the checking time; null is stored as
            // null, with no fallback to the current time.
            CheckingTime = sCretionTime;

            return this;
        }

        public JointInventoryCheckingResult SetComment(string comment)
        {
            Comment = comment;

            return this;
        }
    }
}
