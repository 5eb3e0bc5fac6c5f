/*
 * Declares storage for sales expense application orders, addressed by a nullable tenant id
 * followed by a string code. Batch reads and writes return OTSBatchReadResult and
 * OTSBatchWriteResult wrappers instead of lists or tuples, while single-row writes return only a
 * Task. Two searches share one long filter list covering amounts, write-off method, order type,
 * usage periods, audit and print values, with only SearchAsync taking paging. Narrower methods
 * take whole orders for a hard delete and a client name update, and a list of codes for the
 * confirmed flag.
 */
using SaleManagement;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace SaleManagement.SalesExpenseApplicationOrders
{
    /// <summary>
    /// Extends no ABP repository base, so only the members declared here are available through it.
    /// </summary>
    public interface ISalesExpenseApplicationOrderRepository 
    {
        /// <summary>
        /// tenantId comes before code, the reverse of the return order DeleteAsync; because string
        /// and Guid? do not convert to each other, swapped arguments fail to compile unless both
        /// are null literals.
        /// </summary>
        Task DeleteAsync(Guid? tenantId, string code, Guid? deleterId, string deleterName, DateTime? deletionTime);
        Task<SalesExpenseApplicationOrder> GetAsync(Guid? tenantId, string code, bool filterDeleted = true);
        /// <summary>
        /// Returns an OTSBatchReadResult rather than a List, so callers take the orders out of that
        /// wrapper.
        /// </summary>
        Task<OTSBatchReadResult<SalesExpenseApplicationOrder>> GetManyAsync(Guid? tenantId, List<string> codes);
        Task InsertAsync(SalesExpenseApplicationOrder salesExpenseApplicationOrder);
        /// <summary>
        /// InsertManyAsync and UpdateManyAsync both return an OTSBatchWriteResult instead of the
        /// pair of ints the return order repository gives.
        /// </summary>
        Task<OTSBatchWriteResult<SalesExpenseApplicationOrder>> InsertManyAsync(IEnumerable<SalesExpenseApplicationOrder> salesExpenseApplicationOrders);
        /// <summary>
        /// ignoreNullColumns defaults to true here and in both column-list updates below.
        /// </summary>
        Task UpdateAsync(SalesExpenseApplicationOrder salesExpenseApplicationOrder,bool ignoreNullColumns = true);
        Task<OTSBatchWriteResult<SalesExpenseApplicationOrder>> UpdateManyAsync(IEnumerable<SalesExpenseApplicationOrder> salesExpenseApplicationOrders,bool ignoreNullColumns = true);
        Task UpdateByColumnsAsync(SalesExpenseApplicationOrder salesExpenseApplicationOrder, List<string> columns = null,bool ignoreNullColumns = true);
        Task UpdateManyByColumnsAsync(List<SalesExpenseApplicationOrder> salesExpenseApplicationOrders, List<string> columns = null,bool ignoreNullColumns = true);

        /// <summary>
        /// Named arguments are case-sensitive, so SAuditTime, EAuditTime, CanAuditorId,
        /// IsSupplementPrice, PrinterIds and PrintCount must be written with their leading capital,
        /// while the other filters start lower case; writing sAuditTime would not compile. Status
        /// filtering takes only the statuses and excludeStatuses lists, and there is no isDeleted
        /// filter, unlike the return order search. A call that omits paging passes skipCount 0 and
        /// maxResultCount 10.
        /// </summary>
        Task<Tuple<long, List<SalesExpenseApplicationOrder>>> SearchAsync(
            Guid? tenantId,
            List<string> codes = null,
            string name = null,
            decimal? totalAmount = null,
            bool? hasWriteOffBalance = null,
            bool? isPositiveBalance = null,
            decimal? sTotalAmount = null,
            decimal? eTotalAmount = null,
            string accountingPeriod = null,
            Guid? expenseTypeId = null,
            string expenseTypeName = null,
            bool? createdForDifferenceItem = null,
            ApplicationWriteOffMethod? writeOffMethod = null,
            List<ApplicationWriteOffMethod> writeOffMethods = null,
            ApplicationOrderType? orderType = null,
            List<ApplicationOrderType> orderTypes = null,
            string sourceCode = null,
            List<string> sourceCodes = null,
            string salesExpensePlanCode = null,
            string advancePayCode = null,
            ApplicableUserType? applicableUser = null,
            List<SalesExpenseApplicationOrderStatus> statuses = null,
            List<SalesExpenseApplicationOrderStatus> excludeStatuses = null,
            Guid? clientId = null,
            List<Guid> clientIds = null,
            string clientName = null,
            string clientCode = null,
            Guid? chain = null,
            Guid? parentId = null,
            string organizationCode = null,
            bool? isConfirmed = null,
            DateTime? sStartUsageTime = null,
            DateTime? eStartUsageTime = null,
            DateTime? sEndUsageTime = null,
            DateTime? eEndUsageTime = null,
            Guid? creatorId = null,
            Guid? auditorId = null,
            bool? addDataFilter = null,
            HashSet<Guid> grantClients = null,
            HashSet<Guid> grantUsers = null,
            HashSet<string> leadOrgs = null,
            HashSet<string> childOrgs = null,
            DateTime? sCreationTime = null,
            DateTime? eCreationTime = null,
            DateTime? SAuditTime = null,
            DateTime? EAuditTime = null,
            DateTime? sWriteOffBalanceTime = null,
            DateTime? eWriteOffBalanceTime = null,
            Guid? CanAuditorId = null,
            bool? IsSupplementPrice = null,
            List<Guid> PrinterIds = null,
            long? PrintCount = null,
            string keyword = null,
            string sorting = null,
            int? skipCount = 0,
            int? maxResultCount = 10,
            List<string> properties = null);

        /// <summary>
        /// Takes the same 55 parameters as SearchAsync without skipCount and maxResultCount; a
        /// filter added to one list has to be added to the other by hand.
        /// </summary>
        Task<Tuple<long, List<SalesExpenseApplicationOrder>>> SearchAllAsync(
            Guid? tenantId,
            List<string> codes = null,
            string name = null,
            decimal? totalAmount = null,
            bool? hasWriteOffBalance = null,
            bool? isPositiveBalance = null,
            decimal? sTotalAmount = null,
            decimal? eTotalAmount = null,
            string accountingPeriod = null,
            Guid? expenseTypeId = null,
            string expenseTypeName = null,
            bool? createdForDifferenceItem = null,
            ApplicationWriteOffMethod? writeOffMethod = null,
            List<ApplicationWriteOffMethod> writeOffMethods = null,
            ApplicationOrderType? orderType = null,
            List<ApplicationOrderType> orderTypes = null,
            string sourceCode = null,
            List<string> sourceCodes = null,
            string salesExpensePlanCode = null,
            string advancePayCode = null,
            ApplicableUserType? applicableUser = null,
            List<SalesExpenseApplicationOrderStatus> statuses = null,
            List<SalesExpenseApplicationOrderStatus> excludeStatuses = null,
            Guid? clientId = null,
            List<Guid> clientIds = null,
            string clientName = null,
            string clientCode = null,
            Guid? chain = null,
            Guid? parentId = null,
            string organizationCode = null,
            bool? isConfirmed = null,
            DateTime? sStartUsageTime = null,
            DateTime? eStartUsageTime = null,
            DateTime? sEndUsageTime = null,
            DateTime? eEndUsageTime = null,
            Guid? creatorId = null,
            Guid? auditorId = null,
            bool? addDataFilter = null,
            HashSet<Guid> grantClients = null,
            HashSet<Guid> grantUsers = null,
            HashSet<string> leadOrgs = null,
            HashSet<string> childOrgs = null,
            DateTime? sCreationTime = null,
            DateTime? eCreationTime = null,
            DateTime? SAuditTime = null,
            DateTime? EAuditTime = null,
            DateTime? sWriteOffBalanceTime = null,
            DateTime? eWriteOffBalanceTime = null,
            Guid? CanAuditorId = null,
            bool? IsSupplementPrice = null,
            List<Guid> PrinterIds = null,
            long? PrintCount = null,
            string keyword = null,
            string sorting = null,
            List<string> properties = null);

        /// <summary>
        /// Takes whole orders, whereas DeleteAsync takes a single code with the deleter's id, name
        /// and time.
        /// </summary>
        Task HardDeleteManyAsync(List<SalesExpenseApplicationOrder> salesExpenseApplicationOrders);
        Task UpdateClientNameAsync(List<SalesExpenseApplicationOrder> salesExpenseApplicationOrders);
        /// <summary>
        /// Takes one isConfirmed value for the whole list of codes, with modifier time, id and name
        /// supplied by the caller and tenantId first.
        /// </summary>
        Task BatchUpdateIsConfirmedAsync(Guid? tenantId, List<string> codes, bool isConfirmed, DateTime lastModificationTime, Guid? lastModifierId, string lastModifierName);
    }
}
