// Stand-in for the common part of the maker's shared library AgentHub.Shared, which no registry
// serves: document numbering through Redis, the China Standard Time helper and the audit contracts.
using System;
using System.Threading.Tasks;
using StackExchange.Redis;

namespace AgentHub.Shared.Common
{
    public enum AgentHubBusinessType
    {
        SO = 1,
        OS = 2,
        SalesOrderCode = 3,
        出库管理_销退单 = 4,
        SalesExpensePlan = 5,
        SalesExpenseApplicationOrder = 6,
        SALES_EXPENSE_ORDER = 7
    }

    public static class CodeHelper
    {
        /// <summary>
        /// Draws the next number of the tenant's sequence for the business type from Redis (INCR),
        /// and formats it after the business type's number, e.g. 01-00000042.
        /// </summary>
        public static async Task<string> GenerateCode(IConnectionMultiplexer connectionMultiplexer, Guid? tenantId, AgentHubBusinessType businessType)
        {
            var key = $"CodeHelper:{tenantId?.ToString("N") ?? "host"}:{businessType:D}";
            var number = await connectionMultiplexer.GetDatabase().StringIncrementAsync(key);
            return $"{(int)businessType:D2}-{number:D8}";
        }
    }
}

namespace AgentHub.Shared.Common.Helpers
{
    public static class DateTimeHelper
    {
        /// <summary>
        /// China Standard Time is UTC+8 all year round.
        /// </summary>
        public static DateTime GetCSTDateTimeFromUtc(DateTime utcDateTime)
        {
            return DateTime.SpecifyKind(utcDateTime.AddHours(8), DateTimeKind.Unspecified);
        }
    }
}

namespace AgentHub.Shared.Auditing.Contracts
{
    /// <summary>
    /// Marks a document that carries copies of its client's fields.
    /// </summary>
    public interface IHasClientInfo
    {
    }

    /// <summary>
    /// Marks a document that keeps its own creation, modification and deletion fields.
    /// </summary>
    public interface IAHFullAuditedObject<TEntity>
    {
    }

    public class MapIdentityUserBaseDto
    {
    }
}
