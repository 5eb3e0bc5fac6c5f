/*
 * Declares the storage contract for sale return orders, which callers address by a string code
 * together with a nullable tenant id rather than by an entity key. Inserts, reads and updates come
 * in single and batch forms. Narrower methods take a list of codes or orders and are named for one
 * field each: account statement code, return task code, remark, delivery date, client name and
 * dispatch order code. Reads go through direct lookups by code or through two searches that share
 * one long filter list, of which only SearchAsync takes paging values.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace SaleManagement.SaleReturnOrders
{
    /// <summary>
    /// Extends no ABP repository base, so every data operation a caller can reach through this
    /// contract is declared here.
    /// </summary>
    public interface ISaleReturnOrderRepository 
    {
        Task InsertAsync(SaleReturnOrder saleReturnOrder);
        /// <summary>
        /// The result is an unnamed tuple, so callers read it as Item1 and Item2 and must learn
        /// from the implementation what each int holds.
        /// </summary>
        Task<(int,int)> InsertManyAsync(IEnumerable<SaleReturnOrder> saleReturnOrders);
        /// <summary>
        /// The deleter id, name and time are passed in by the caller, and deletionTime is a
        /// non-nullable DateTime here, while the draft and expense repositories take DateTime?.
        /// </summary>
        Task DeleteAsync(string code, Guid? tenantId, Guid? deleterId, string deleterName, DateTime deletionTime);
        /// <summary>
        /// Defaults on an interface member are bound at the call site from the static type, so a
        /// call through this interface passes filterDeleted true even if an implementation declares
        /// a different default.
        /// </summary>
        Task<SaleReturnOrder> GetAsync(string code, Guid? tenantId, bool filterDeleted = true);
        /// <summary>
        /// tenantId comes before codes here, the reverse of the draft repository's
        /// GetManyAsync(codes, tenantId).
        /// </summary>
        Task<List<SaleReturnOrder>> GetManyAsync(Guid? tenantId, List<string> codes, bool filterDeleted = true);
        /// <summary>
        /// This update returns a SaleReturnOrder, while UpdateByColumnsAsync below returns only a
        /// Task.
        /// </summary>
        Task<SaleReturnOrder> UpdateAsync(SaleReturnOrder saleReturnOrder,bool ignoreNullColumns = true);
        Task UpdateClientOrderCodeAsync(Guid? tenantId, string code, string clientOrderCode, DateTime lastModificationTime, Guid? lastModifierId, string lastModifierName);
        Task UpdateManyAsync(List<SaleReturnOrder> saleReturnOrders);
        Task UpdateByColumnsAsync(SaleReturnOrder saleReturnOrder, List<string> columns = null,bool ignoreNullColumns = true);
        /// <summary>
        /// Batch form of UpdateByColumnsAsync with the same defaults; UpdateManyAsync above takes
        /// neither a column list nor ignoreNullColumns.
        /// </summary>
        Task UpdateManyByColumnsAsync(List<SaleReturnOrder> saleReturnOrders, List<string> columns = null,bool ignoreNullColumns = true);

        /// <summary>
        /// All 81 parameters after tenantId are optional, so pass them by name: a positional
        /// argument binds by place and would land on another filter if the list changed. Named
        /// arguments are case-sensitive, so excludeclientIds must be spelled exactly so. isDeleted
        /// defaults to false rather than null, and a call that omits paging passes skipCount 0 and
        /// maxResultCount 10. The long comes back in Item1 and the list in Item2.
        /// </summary>
        Task<Tuple<long, List<SaleReturnOrder>>> SearchAsync(
            Guid? tenantId,
            string code = null,
            List<string> codes = null,
            Guid? clientId = null,
            List<Guid> clientIds = null,
            List<Guid> excludeclientIds = null,
            string clientName = null,
            string clientCode = null,
            Guid? chain = null,
            Guid? parentId = null,
            string paymentType = null,
            List<Guid> saleWarehouseIds = null,
            Guid? warehouseId = null,
            List<Guid> warehouseIds = null,
            string warehouseName = null,
            Guid? lineId = null,
            string lineName = null,
            List<Guid> lineIds = null,
            DateTime? deliveryDate = null,
            string deliveryAddress = null,
            string deliveryLocation = null,
            string deliveryContact = null,
            string deliveryContactPhone = null,
            SaleReturnOrderStatus? status = null,
            List<SaleReturnOrderStatus> statuses = null,
            List<SaleReturnOrderStatus> excludeStatuses = null,
            string state = null,
            bool? isEmpty = null,
            bool? isAudited = null,
            string accountStatementCode = null,
            bool? isBindedAccountStatement = null,
            string returnTaskCode = null,
            bool? isBindedReturnTask = null,
            bool? hasInboundDifference = null,
            decimal? inboundDifferenceAmount = null,
            bool? isDifferenceHandled = null,
            string differenceHandleCode = null,
            bool? isEmployeeDuty = null,
            Guid? employeeId = null,
            Guid? takerId = null,
            Guid? ownerId = null,
            string ownerName = null,
            Guid? creatorId = null,
            List<Guid> creatorIds = null,
            List<Guid> excludeCreatorIds = null,
            string organizationCode = null,
            List<string> organizationCodes = null,
            Guid? costPriceLogId = null,
            List<Guid> costPriceLogIds = null,
            long? printCount = null,
            List<SaleReturnOrderWriteOffMethod> writeOffMethods = null,
            bool? addDataFilter = null,
            HashSet<Guid> grantClients = null,
            HashSet<Guid> grantUsers = null,
            HashSet<string> leadOrgs = null,
            HashSet<string> childOrgs = null,
            string dispatchOrderCode = null,
            bool? isDispatched = null,
            long? sPrintCount = null,
            long? ePrintCount = null,
            DateTime? sCreationTime = null,
            DateTime? eCreationTime = null,
            DateTime? sAuditTime = null,
            DateTime? eAuditTime = null,
            DateTime? sInboundTime = null,
            DateTime? eInboundTime = null,
            DateTime? sDeliveryDate = null,
            DateTime? eDeliveryDate = null,
            DateTime? sFirstPrintTime = null,
            DateTime? eFirstPrintTime = null,
            Guid? brandId = null,
            List<Guid> brandIds = null,
            DifferenceType? differenceType = null,
            Guid? expenseTypeId = null,
            decimal? sAmount = null,
            decimal? eAmount = null,
            string keyword = null,
            string sorting = null,
            bool? isDeleted = false,
            int? skipCount = 0,
            int? maxResultCount = 10,
            List<string> properties = null);

        /// <summary>
        /// Same 80 parameters as SearchAsync without skipCount and maxResultCount; a filter added
        /// to one list has to be added to the other by hand for both to accept the same arguments.
        /// </summary>
        Task<Tuple<long, List<SaleReturnOrder>>> SearchAllAsync(
            Guid? tenantId,
            string code = null,
            List<string> codes = null,
            Guid? clientId = null,
            List<Guid> clientIds = null,
            List<Guid> excludeclientIds = null,
            string clientName = null,
            string clientCode = null,
            Guid? chain = null,
            Guid? parentId = null,
            string paymentType = null,
            List<Guid> saleWarehouseIds = null,
            Guid? warehouseId = null,
            List<Guid> warehouseIds = null,
            string warehouseName = null,
            Guid? lineId = null,
            string lineName = null,
            List<Guid> lineIds = null,
            DateTime? deliveryDate = null,
            string deliveryAddress = null,
            string deliveryLocation = null,
            string deliveryContact = null,
            string deliveryContactPhone = null,
            SaleReturnOrderStatus? status = null,
            List<SaleReturnOrderStatus> statuses = null,
            List<SaleReturnOrderStatus> excludeStatuses = null,
            string state = null,
            bool? isEmpty = null,
            bool? isAudited = null,
            string accountStatementCode = null,
            bool? isBindedAccountStatement = null,
            string returnTaskCode = null,
            bool? isBindedReturnTask = null,
            bool? hasInboundDifference = null,
            decimal? inboundDifferenceAmount = null,
            bool? isDifferenceHandled = null,
            string differenceHandleCode = null,
            bool? isEmployeeDuty = null,
            Guid? employeeId = null,
            Guid? takerId = null,
            Guid? ownerId = null,
            string ownerName = null,
            Guid? creatorId = null,
            List<Guid> creatorIds = null,
            List<Guid> excludeCreatorIds = null,
            string organizationCode = null,
            List<string> organizationCodes = null,
            Guid? costPriceLogId = null,
            List<Guid> costPriceLogIds = null,
            long? printCount = null,
            List<SaleReturnOrderWriteOffMethod> writeOffMethods = null,
            bool? addDataFilter = null,
            HashSet<Guid> grantClients = null,
            HashSet<Guid> grantUsers = null,
            HashSet<string> leadOrgs = null,
            HashSet<string> childOrgs = null,
            string dispatchOrderCode = null,
            bool? isDispatched = null,
            long? sPrintCount = null,
            long? ePrintCount = null,
            DateTime? sCreationTime = null,
            DateTime? eCreationTime = null,
            DateTime? sAuditTime = null,
            DateTime? eAuditTime = null,
            DateTime? sInboundTime = null,
            DateTime? eInboundTime = null,
            DateTime? sDeliveryDate = null,
            DateTime? eDeliveryDate = null,
            DateTime? sFirstPrintTime = null,
            DateTime? eFirstPrintTime = null,
            Guid? brandId = null,
            List<Guid> brandIds = null,
            DifferenceType? differenceType = null,
            Guid? expenseTypeId = null,
            decimal? sAmount = null,
            decimal? eAmount = null,
            string keyword = null,
            string sorting = null,
            bool? isDeleted = false,
            List<string> properties = null);

        /// <summary>
        /// Takes only the tenant and a nullable delivery date and returns a plain list, not the
        /// tuple of the search methods.
        /// </summary>
        Task<List<SaleReturnOrder>> SearchAllByDeliveryDateAsync(Guid? tenantId, DateTime? deliveryDate);
        /// <summary>
        /// Takes one accountStatementCode for the whole list of codes, with codes placed before
        /// tenantId.
        /// </summary>
        Task UpdateManyAccountStatementCodeAsync(List<string> codes, Guid? tenantId, string accountStatementCode);
        Task UnbindAccountStatementCodeAsync(List<SaleReturnOrder> saleReturnOrders);
        Task UpdateReturnTaskCodeAsync(List<string> codes, Guid? tenantId, string returnTaskCode);
        /// <summary>
        /// Like UpdateClientOrderCodeAsync, the modifier time, id and name are supplied by the
        /// caller.
        /// </summary>
        Task UpdateRemarkAsync(List<string> codes, Guid? tenantId, string remark, DateTime lastModificationTime, Guid? lastModifierId, string lastModifierName);
        /// <summary>
        /// Here tenantId precedes codes, the reverse of the three methods above, and deliveryDate
        /// is non-nullable.
        /// </summary>
        Task UpdateDeliveryDateAsync(Guid? tenantId, List<string> codes, DateTime deliveryDate);
        Task UpdateClientNameAsync(List<SaleReturnOrder> saleReturnOrders);
        Task BatchUpdateDispatchOrderCodeAsync(Guid? tenantId, List<string> codes, string dispatchOrderCode);

    }
}
