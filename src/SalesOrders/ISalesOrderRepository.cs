/*
 * Declares the async storage contract for sales orders. Single orders are addressed by a nullable
 * tenant id plus a string order code, never by a Guid key. Writes come in three kinds:
 * whole-entity updates, updates limited to named columns, and narrow setters for one field, each
 * in a single and a batch form. Reads are a lookup by code, a batch lookup by codes, and a family
 * of searches that share one long list of optional filters. The searches differ in paging, in
 * whether a long comes back beside the list, and in a few parameter names. Only some setters take
 * the modifier's id, name and time, so callers pass audit values just where a signature asks for
 * them.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
namespace SaleManagement.SalesOrders
{
    public interface ISalesOrderRepository
    {
        /// <summary>
        /// Inserts one order and reports nothing back, unlike InsertManyAsync, which returns
        /// counts.
        /// </summary>
        Task InsertAsync(SalesOrder salesOrder);

        /// <summary>
        /// Accepts any IEnumerable, so a lazy sequence is enumerated inside the implementation;
        /// materialize it first if the caller needs it again afterwards. The result is a named
        /// tuple, so read it through DataCount and BatchCount rather than Item1 and Item2.
        /// </summary>
        Task<(int DataCount, int BatchCount)> InsertManyAsync(IEnumerable<SalesOrder> salesOrders);

        /// <summary>
        /// Identifies the order by tenant and code and takes the deleter's id, name and deletion
        /// time as arguments instead of reading a clock or a current user. deleterId is nullable
        /// while deleterName is a plain string. HardDeleteManyAsync, by contrast, takes whole
        /// orders and no deleter data.
        /// </summary>
        Task DeleteAsync(Guid? tenantId, string code, Guid? deleterId, string deleterName, DateTime deletionTime);

        /// <summary>
        /// ignoreNullColumns defaults to true, so every caller that leaves it out gets the true
        /// behaviour. A caller that wants the other behaviour must pass false explicitly.
        /// </summary>
        Task UpdateAsync(SalesOrder salesOrder, bool ignoreNullColumns = true);

        /// <summary>
        /// Adds an optional list of column names to the UpdateAsync contract, with the list
        /// defaulting to null. The names are plain strings, so the compiler does not check them
        /// against SalesOrder members, and renaming a property will not flag callers that still
        /// pass the old name.
        /// </summary>
        Task UpdateByColumnsAsync(SalesOrder salesOrder, List<string> columns = null, bool ignoreNullColumns = true);

        /// <summary>
        /// Sets one flag on the order found by tenant and code. It takes no modifier id, name or
        /// time, unlike UpdateRemarkAsync and UpdateClientOrderCodeAsync.
        /// </summary>
        Task UpdateIsInExceptionAsync(Guid? tenantId, string code, bool isInException);

        /// <summary>
        /// Returns a SalesOrderBatchWriteResult for the whole batch. UpdateManyByColumnsAsync, by
        /// contrast, returns nothing and takes a List instead of an IEnumerable.
        /// </summary>
        Task<SalesOrderBatchWriteResult> UpdateManyAsync(IEnumerable<SalesOrder> salesOrders);

        /// <summary>
        /// Batch form of UpdateByColumnsAsync with the same defaults: columns is null and
        /// ignoreNullColumns is true. One columns list and one flag apply to every order in the
        /// list, and no per-order outcome comes back.
        /// </summary>
        Task UpdateManyByColumnsAsync(List<SalesOrder> salesOrders, List<string> columns = null, bool ignoreNullColumns = true);

        /// <summary>
        /// Looks up one order by tenant and code. properties is an optional list of property names
        /// as strings, defaulting to null. filterDeleted defaults to true, so a caller that wants
        /// rows this filter would exclude must pass false.
        /// </summary>
        Task<SalesOrder> GetAsync(
             Guid? tenantId,
             string code,
             List<string> properties = null,
             bool filterDeleted = true);

        /// <summary>
        /// Batch lookup by codes within one tenant. The result comes wrapped in
        /// SalesOrderBatchReadResult rather than as a bare list, so callers unpack it through that
        /// type.
        /// </summary>
        Task<SalesOrderBatchReadResult> GetManyAsync(Guid? tenantId, List<string> codes);

        /// <summary>
        /// Takes the order objects themselves rather than tenant and codes. A caller holding only
        /// codes needs the loaded orders first, for example from SearchAllByCodesAsync. No deleter
        /// id, name or time is passed, unlike DeleteAsync.
        /// </summary>
        Task HardDeleteManyAsync(List<SalesOrder> salesOrders);

        /// <summary>
        /// Paged search. Every filter defaults to null, so a caller passes only what it needs, and
        /// should pass it by name. Many neighbours share a type (warehouseId, ownerId and clientId
        /// are all Guid?), so a positional slip still compiles. Many filters come as a single value
        /// and a list (code and codes, lineId and lineIds), some with an exclude list (lineIds and
        /// excludeLineIds, statuses and excludeStatuses). skipCount and maxResultCount default to 0
        /// and 10. The tuple carries a long in Item1 and the orders in Item2.
        /// </summary>
        Task<Tuple<long, List<SalesOrder>>> SearchAsync(
            Guid? tenantId,
            string code = null,
            List<string> codes = null,
            string sourceOrderCode = null,
            Guid? warehouseId = null,
            List<Guid> warehouseIds = null,
            Guid? ownerId = null,
            List<Guid> ownerIds = null,
            Guid? clientId = null,
            List<Guid> clientIds = null,
            string clientName = null,
            string clientCode = null,
            Guid? chain = null,
            Guid? parentId = null,
            Guid? lineId = null,
            string lineName = null,
            List<Guid> lineIds = null,
            List<Guid> excludeLineIds = null,
            DateTime? deliveryDate = null,
            DateTime? sDeliveryDate = null,
            DateTime? eDeliveryDate = null,
            string deliveryAddress = null,
            string deliveryLocation = null,
            string deliveryContact = null,
            string deliveryContactPhone = null,
            bool? hasReceivableBalance = null,
            bool? hasAccountStatementBalance = null,
            int? sReceivableDays = null,
            int? eReceivableDays = null,
            int? sEntryNumber = null,
            int? eEntryNumber = null,
            int? sAmount = null,
            int? eAmount = null,
            bool? isSelfPickUp = null,
            bool? isUrgent = null,
            Guid? salesProductId = null,
            List<Guid> salesProductIds = null,
            string salesProductName = null,
            Guid? salesWarehouseId = null,
            string salesWarehouseName = null,
            bool? salesProductIsFree = null,
            string selectionProductName = null,
            string checkProductName = null,
            string deliveryProductName = null,
            string state = null,
            Guid? creatorId = null,
            List<Guid> creatorIds = null,
            string organizationCode = null,
            List<string> organizationCodes = null,
            Guid? costPriceLogId = null,
            List<Guid> costPriceLogIds = null,
            List<SOStatus> statuses = null,
            List<SOStatus> excludeStatuses = null,
            List<Guid> printerIds = null,
            List<Guid> excludePrinterIds = null,
            long? printCount = null,
            long? sPrintCount = null,
            long? ePrintCount = null,
            DateTime? sFirstPrintTime = null,
            DateTime? eFirstPrintTime = null,
            DateTime? sCreationTime = null,
            DateTime? eCreationTime = null,
            bool? addDataFilter = null,
            HashSet<Guid> grantClients = null,
            HashSet<Guid> grantUsers = null,
            HashSet<string> leadOrgs = null,
            HashSet<string> childOrgs = null,
            bool? isInit = null,
            Guid? auditorId = null,
            Guid? lastModifierId = null,
            bool? hasInboundDifference = null,
            bool? isDifferenceHandled = null,
            string differenceHandleCode = null,
            decimal? inboundDifferenceAmount = null,
            bool? isEmployeeDuty = null,
            Guid? employeeId = null,
            List<RejectionStatus> rejectionStatuses = null,
            string returnTaskCode = null,
            bool? isBindReturnTask = null,
            string subStatus = null,
            List<string> subStatuses = null,
            Guid? brandId = null,
            List<Guid> brandIds = null,
            List<Guid> rejectionInbounderIds = null,
            string keyword = null,
            string sorting = null,
            bool? isFree = null,
            bool? isAmended = null,
            string dispatchOrderCode = null,
            bool? isDispatched = null,
            DateTime? sOutboundTime = null,
            DateTime? eOutboundTime = null,
            DateTime? sDeliveryCompleteDateTime = null,
            DateTime? eDeliveryCompleteDateTime = null,
            DateTime? sRejectionInboundTime = null,
            DateTime? eRejectionInboundTime = null,
            DateTime? sConfirmTime = null,
            DateTime? eConfirmTime = null,
            List<string> productCategoryNames = null,
            List<Guid> excludeclientIds = null,
            List<Guid> rejectionProductIds = null,
            Guid? expenseTypeId = null,
            bool? visitToOrder = null,
            int? skipCount = 0,
            int? maxResultCount = 10,
            List<string> properties = null);

        /// <summary>
        /// Takes the same filters in the same order as SearchAsync, including dispatchOrderCode and
        /// isDispatched, but has no skipCount or maxResultCount. It still returns the long and the
        /// list as a Tuple. Its optional properties list stays last, as in SearchAsync.
        /// </summary>
        Task<Tuple<long, List<SalesOrder>>> SearchAllAsync(
             Guid? tenantId,
             string code = null,
             List<string> codes = null,
             string sourceOrderCode = null,
             Guid? warehouseId = null,
             List<Guid> warehouseIds = null,
             Guid? ownerId = null,
             List<Guid> ownerIds = null,
             Guid? clientId = null,
             List<Guid> clientIds = null,
             string clientName = null,
             string clientCode = null,
             Guid? chain = null,
             Guid? parentId = null,
             Guid? lineId = null,
             string lineName = null,
             List<Guid> lineIds = null,
             List<Guid> excludeLineIds = null,
             DateTime? deliveryDate = null,
             DateTime? sDeliveryDate = null,
             DateTime? eDeliveryDate = null,
             string deliveryAddress = null,
             string deliveryLocation = null,
             string deliveryContact = null,
             string deliveryContactPhone = null,
             bool? hasReceivableBalance = null,
             bool? hasAccountStatementBalance = null,
             int? sReceivableDays = null,
             int? eReceivableDays = null,
             int? sEntryNumber = null,
             int? eEntryNumber = null,
             int? sAmount = null,
             int? eAmount = null,
             bool? isSelfPickUp = null,
             bool? isUrgent = null,
             Guid? salesProductId = null,
             List<Guid> salesProductIds = null,
             string salesProductName = null,
             Guid? salesWarehouseId = null,
             string salesWarehouseName = null,
             bool? salesProductIsFree = null,
             string selectionProductName = null,
             string checkProductName = null,
             string deliveryProductName = null,
             string state = null,
             Guid? creatorId = null,
             List<Guid> creatorIds = null,
             string organizationCode = null,
             List<string> organizationCodes = null,
             Guid? costPriceLogId = null,
             List<Guid> costPriceLogIds = null,
             List<SOStatus> statuses = null,
             List<SOStatus> excludeStatuses = null,
             List<Guid> printerIds = null,
             List<Guid> excludePrinterIds = null,
             long? printCount = null,
             long? sPrintCount = null,
             long? ePrintCount = null,
             DateTime? sFirstPrintTime = null,
             DateTime? eFirstPrintTime = null,
             DateTime? sCreationTime = null,
             DateTime? eCreationTime = null,
             bool? addDataFilter = null,
             HashSet<Guid> grantClients = null,
             HashSet<Guid> grantUsers = null,
             HashSet<string> leadOrgs = null,
             HashSet<string> childOrgs = null,
             bool? isInit = null,
             Guid? auditorId = null,
             Guid? lastModifierId = null,
             bool? hasInboundDifference = null,
             bool? isDifferenceHandled = null,
             string differenceHandleCode = null,
             decimal? inboundDifferenceAmount = null,
             bool? isEmployeeDuty = null,
             Guid? employeeId = null,
             List<RejectionStatus> rejectionStatuses = null,
             string returnTaskCode = null,
             bool? isBindReturnTask = null,
             string subStatus = null,
             List<string> subStatuses = null,
             Guid? brandId = null,
             List<Guid> brandIds = null,
             List<Guid> rejectionInbounderIds = null,
             string keyword = null,
             string sorting = null,
             bool? isFree = null,
             bool? isAmended = null,
             string dispatchOrderCode = null,
             bool? isDispatched = null,
             DateTime? sOutboundTime = null,
             DateTime? eOutboundTime = null,
             DateTime? sDeliveryCompleteDateTime = null,
             DateTime? eDeliveryCompleteDateTime = null,
             DateTime? sRejectionInboundTime = null,
             DateTime? eRejectionInboundTime = null,
             DateTime? sConfirmTime = null,
             DateTime? eConfirmTime = null,
             List<string> productCategoryNames = null,
             List<Guid> excludeclientIds = null,
             List<Guid> rejectionProductIds = null,
             Guid? expenseTypeId = null,
             bool? visitToOrder = null,
             List<string> properties = null);

        /// <summary>
        /// Signature and return type match SearchAllAsync except that dispatchOrderCode and
        /// isDispatched are absent. A call moved here from SearchAllAsync that names either
        /// argument will not compile, and a positional call will shift every later argument.
        /// </summary>
        Task<Tuple<long, List<SalesOrder>>> ParallelSearchAllAsync(
             Guid? tenantId,
             string code = null,
             List<string> codes = null,
             string sourceOrderCode = null,
             Guid? warehouseId = null,
             List<Guid> warehouseIds = null,
             Guid? ownerId = null,
             List<Guid> ownerIds = null,
             Guid? clientId = null,
             List<Guid> clientIds = null,
             string clientName = null,
             string clientCode = null,
             Guid? chain = null,
             Guid? parentId = null,
             Guid? lineId = null,
             string lineName = null,
             List<Guid> lineIds = null,
             List<Guid> excludeLineIds = null,
             DateTime? deliveryDate = null,
             DateTime? sDeliveryDate = null,
             DateTime? eDeliveryDate = null,
             string deliveryAddress = null,
             string deliveryLocation = null,
             string deliveryContact = null,
             string deliveryContactPhone = null,
             bool? hasReceivableBalance = null,
             bool? hasAccountStatementBalance = null,
             int? sReceivableDays = null,
             int? eReceivableDays = null,
             int? sEntryNumber = null,
             int? eEntryNumber = null,
             int? sAmount = null,
             int? eAmount = null,
             bool? isSelfPickUp = null,
             bool? isUrgent = null,
             Guid? salesProductId = null,
             List<Guid> salesProductIds = null,
             string salesProductName = null,
             Guid? salesWarehouseId = null,
             string salesWarehouseName = null,
             bool? salesProductIsFree = null,
             string selectionProductName = null,
             string checkProductName = null,
             string deliveryProductName = null,
             string state = null,
             Guid? creatorId = null,
             List<Guid> creatorIds = null,
             string organizationCode = null,
             List<string> organizationCodes = null,
             Guid? costPriceLogId = null,
             List<Guid> costPriceLogIds = null,
             List<SOStatus> statuses = null,
             List<SOStatus> excludeStatuses = null,
             List<Guid> printerIds = null,
             List<Guid> excludePrinterIds = null,
             long? printCount = null,
             long? sPrintCount = null,
             long? ePrintCount = null,
             DateTime? sFirstPrintTime = null,
             DateTime? eFirstPrintTime = null,
             DateTime? sCreationTime = null,
             DateTime? eCreationTime = null,
             bool? addDataFilter = null,
             HashSet<Guid> grantClients = null,
             HashSet<Guid> grantUsers = null,
             HashSet<string> leadOrgs = null,
             HashSet<string> childOrgs = null,
             bool? isInit = null,
             Guid? auditorId = null,
             Guid? lastModifierId = null,
             bool? hasInboundDifference = null,
             bool? isDifferenceHandled = null,
             string differenceHandleCode = null,
             decimal? inboundDifferenceAmount = null,
             bool? isEmployeeDuty = null,
             Guid? employeeId = null,
             List<RejectionStatus> rejectionStatuses = null,
             string returnTaskCode = null,
             bool? isBindReturnTask = null,
             string subStatus = null,
             List<string> subStatuses = null,
             Guid? brandId = null,
             List<Guid> brandIds = null,
             List<Guid> rejectionInbounderIds = null,
             string keyword = null,
             string sorting = null,
             bool? isFree = null,
             bool? isAmended = null,
             DateTime? sOutboundTime = null,
             DateTime? eOutboundTime = null,
             DateTime? sDeliveryCompleteDateTime = null,
             DateTime? eDeliveryCompleteDateTime = null,
             DateTime? sRejectionInboundTime = null,
             DateTime? eRejectionInboundTime = null,
             DateTime? sConfirmTime = null,
             DateTime? eConfirmTime = null,
             List<string> productCategoryNames = null,
             List<Guid> excludeclientIds = null,
             List<Guid> rejectionProductIds = null,
             Guid? expenseTypeId = null,
             bool? visitToOrder = null,
             List<string> properties = null);

        /// <summary>
        /// Narrow query with three arguments and no defaults, each nullable, returning a bare list
        /// with no long. The date parameter is spelled deliveryData, so a named-argument call must
        /// use that spelling.
        /// </summary>
        Task<List<SalesOrder>> SearchAllByDeliveryDateAsync(
            Guid? tenantId,
            Guid? lineId,
            DateTime? deliveryData);

        /// <summary>
        /// Returns a plain list of orders for one tenant and a list of codes. GetManyAsync takes
        /// the same inputs but wraps its result in SalesOrderBatchReadResult.
        /// </summary>
        Task<List<SalesOrder>> SearchAllByCodesAsync(
            Guid? tenantId,
            List<string> codes);

        /// <summary>
        /// Applies one delivery date to every code in the list. The caller supplies the
        /// modification time, modifier id and modifier name, and the same three values go with all
        /// listed codes in this one call.
        /// </summary>
        Task UpdateDeliveryDateAsync(
            Guid? tenantId,
            List<string> codes,
            DateTime deliveryDate,
            DateTime lastModificationTime,
            Guid? lastModifierId,
            string lastModifierName);

        /// <summary>
        /// Takes whole SalesOrder objects rather than codes and a new name. Unlike most setters
        /// here, it has no tenantId parameter.
        /// </summary>
        Task UpdateClientNameAsync(List<SalesOrder> salesOrders);

        /// <summary>
        /// Single-order form: the order code comes first and the return task code second. Both are
        /// strings, so swapping them still compiles.
        /// </summary>
        Task UpdateReturnTaskCodeAsync(Guid? tenantId, string salesOrderCode, string returnTaskCode);

        /// <summary>
        /// Each pair carries its own value, unlike BatchUpdateSubStatusAsync and
        /// BatchUpdateDispatchOrderCodeAsync, which apply one value to all codes. The tuple
        /// elements are unnamed (string, string), so the signature does not say which one is the
        /// order code. UpdateReturnTaskCodeAsync takes salesOrderCode before returnTaskCode.
        /// </summary>
        Task BatchUpdateReturnTaskCodeAsync(Guid? tenantId, List<(string, string)> tuples);

        /// <summary>
        /// Returns Tuple&lt;List&lt;SalesOrder&gt;&gt;, a one-element tuple with no long, so the
        /// list is read from Item1. There is no paging and no dispatchOrderCode or isDispatched
        /// filter. The first-print filters are named sFirstPrinterTime and eFirstPrinterTime, not
        /// sFirstPrintTime and eFirstPrintTime as in SearchAsync, SearchAllAsync and
        /// ParallelSearchAllAsync, so named arguments copied from those calls must be renamed.
        /// </summary>
        Task<Tuple<List<SalesOrder>>> SearchAllByExportAsync(
             Guid? tenantId,
             string code = null,
             List<string> codes = null,
             string sourceOrderCode = null,
             Guid? warehouseId = null,
             List<Guid> warehouseIds = null,
             Guid? ownerId = null,
             List<Guid> ownerIds = null,
             Guid? clientId = null,
             List<Guid> clientIds = null,
             string clientName = null,
             string clientCode = null,
             Guid? chain = null,
             Guid? parentId = null,
             Guid? lineId = null,
             string lineName = null,
             List<Guid> lineIds = null,
             List<Guid> excludeLineIds = null,
             DateTime? deliveryDate = null,
             DateTime? sDeliveryDate = null,
             DateTime? eDeliveryDate = null,
             string deliveryAddress = null,
             string deliveryLocation = null,
             string deliveryContact = null,
             string deliveryContactPhone = null,
             bool? hasReceivableBalance = null,
             bool? hasAccountStatementBalance = null,
             int? sReceivableDays = null,
             int? eReceivableDays = null,
             int? sEntryNumber = null,
             int? eEntryNumber = null,
             int? sAmount = null,
             int? eAmount = null,
             bool? isSelfPickUp = null,
             bool? isUrgent = null,
             Guid? salesProductId = null,
             List<Guid> salesProductIds = null,
             string salesProductName = null,
             Guid? salesWarehouseId = null,
             string salesWarehouseName = null,
             bool? salesProductIsFree = null,
             string selectionProductName = null,
             string checkProductName = null,
             string deliveryProductName = null,
             string state = null,
             Guid? creatorId = null,
             List<Guid> creatorIds = null,
             string organizationCode = null,
             List<string> organizationCodes = null,
             Guid? costPriceLogId = null,
             List<Guid> costPriceLogIds = null,
             List<SOStatus> statuses = null,
             List<SOStatus> excludeStatuses = null,
             List<Guid> printerIds = null,
             List<Guid> excludePrinterIds = null,
             long? printCount = null,
             long? sPrintCount = null,
             long? ePrintCount = null,
             DateTime? sFirstPrinterTime = null,
             DateTime? eFirstPrinterTime = null,
             DateTime? sCreationTime = null,
             DateTime? eCreationTime = null,
             bool? addDataFilter = null,
             HashSet<Guid> grantClients = null,
             HashSet<Guid> grantUsers = null,
             HashSet<string> leadOrgs = null,
             HashSet<string> childOrgs = null,
             bool? isInit = null,
             Guid? auditorId = null,
             Guid? lastModifierId = null,
             bool? hasInboundDifference = null,
             bool? isDifferenceHandled = null,
             string differenceHandleCode = null,
             decimal? inboundDifferenceAmount = null,
             bool? isEmployeeDuty = null,
             Guid? employeeId = null,
             List<RejectionStatus> rejectionStatuses = null,
             string returnTaskCode = null,
             bool? isBindReturnTask = null,
             string subStatus = null,
             List<string> subStatuses = null,
             Guid? brandId = null,
             List<Guid> brandIds = null,
             List<Guid> rejectionInbounderIds = null,
             string keyword = null,
             string sorting = null,
             bool? isFree = null,
             bool? isAmended = null,
             DateTime? sOutboundTime = null,
             DateTime? eOutboundTime = null,
             DateTime? sDeliveryCompleteDateTime = null,
             DateTime? eDeliveryCompleteDateTime = null,
             DateTime? sRejectionInboundTime = null,
             DateTime? eRejectionInboundTime = null,
             DateTime? sConfirmTime = null,
             DateTime? eConfirmTime = null,
             List<string> productCategoryNames = null,
             List<Guid> excludeclientIds = null,
             List<Guid> rejectionProductIds = null,
             Guid? expenseTypeId = null,
             bool? visitToOrder = null,
             List<string> properties = null);

        /// <summary>
        /// Sets the sub-status of one order by tenant and code and takes no modifier id, name or
        /// time.
        /// </summary>
        Task UpdateSubStatusAsync(Guid? tenantId, string code, string subStatus);

        /// <summary>
        /// Applies one subStatus value to every code in the list, also without modifier fields.
        /// </summary>
        Task BatchUpdateSubStatusAsync(Guid? tenantId, List<string> codes, string subStatus);

        /// <summary>
        /// Unlike the sub-status setters, it takes the modification time, modifier id and modifier
        /// name from the caller.
        /// </summary>
        Task UpdateRemarkAsync(Guid? tenantId, string code, string remark, DateTime lastModificationTime, Guid? lastModifierId, string lastModifierName);

        /// <summary>
        /// Same parameter shape as UpdateRemarkAsync, so the two differ only by which method is
        /// called, and a remark sent to the wrong one still compiles.
        /// </summary>
        Task UpdateRejectionRemarkAsync(Guid? tenantId, string code, string remark, DateTime lastModificationTime, Guid? lastModifierId, string lastModifierName);

        /// <summary>
        /// Parameter list and return type are the same as SearchAllByExportAsync. That includes the
        /// sFirstPrinterTime and eFirstPrinterTime names, the one-element Tuple result, and the
        /// absence of paging and dispatch filters, so a call moves between the two without argument
        /// changes.
        /// </summary>
        Task<Tuple<List<SalesOrder>>> SearchByllParaelAsync(
             Guid? tenantId,
             string code = null,
             List<string> codes = null,
             string sourceOrderCode = null,
             Guid? warehouseId = null,
             List<Guid> warehouseIds = null,
             Guid? ownerId = null,
             List<Guid> ownerIds = null,
             Guid? clientId = null,
             List<Guid> clientIds = null,
             string clientName = null,
             string clientCode = null,
             Guid? chain = null,
             Guid? parentId = null,
             Guid? lineId = null,
             string lineName = null,
             List<Guid> lineIds = null,
             List<Guid> excludeLineIds = null,
             DateTime? deliveryDate = null,
             DateTime? sDeliveryDate = null,
             DateTime? eDeliveryDate = null,
             string deliveryAddress = null,
             string deliveryLocation = null,
             string deliveryContact = null,
             string deliveryContactPhone = null,
             bool? hasReceivableBalance = null,
             bool? hasAccountStatementBalance = null,
             int? sReceivableDays = null,
             int? eReceivableDays = null,
             int? sEntryNumber = null,
             int? eEntryNumber = null,
             int? sAmount = null,
             int? eAmount = null,
             bool? isSelfPickUp = null,
             bool? isUrgent = null,
             Guid? salesProductId = null,
             List<Guid> salesProductIds = null,
             string salesProductName = null,
             Guid? salesWarehouseId = null,
             string salesWarehouseName = null,
             bool? salesProductIsFree = null,
             string selectionProductName = null,
             string checkProductName = null,
             string deliveryProductName = null,
             string state = null,
             Guid? creatorId = null,
             List<Guid> creatorIds = null,
             string organizationCode = null,
             List<string> organizationCodes = null,
             Guid? costPriceLogId = null,
             List<Guid> costPriceLogIds = null,
             List<SOStatus> statuses = null,
             List<SOStatus> excludeStatuses = null,
             List<Guid> printerIds = null,
             List<Guid> excludePrinterIds = null,
             long? printCount = null,
             long? sPrintCount = null,
             long? ePrintCount = null,
             DateTime? sFirstPrinterTime = null,
             DateTime? eFirstPrinterTime = null,
             DateTime? sCreationTime = null,
             DateTime? eCreationTime = null,
             bool? addDataFilter = null,
             HashSet<Guid> grantClients = null,
             HashSet<Guid> grantUsers = null,
             HashSet<string> leadOrgs = null,
             HashSet<string> childOrgs = null,
             bool? isInit = null,
             Guid? auditorId = null,
             Guid? lastModifierId = null,
             bool? hasInboundDifference = null,
             bool? isDifferenceHandled = null,
             string differenceHandleCode = null,
             decimal? inboundDifferenceAmount = null,
             bool? isEmployeeDuty = null,
             Guid? employeeId = null,
             List<RejectionStatus> rejectionStatuses = null,
             string returnTaskCode = null,
             bool? isBindReturnTask = null,
             string subStatus = null,
             List<string> subStatuses = null,
             Guid? brandId = null,
             List<Guid> brandIds = null,
             List<Guid> rejectionInbounderIds = null,
             string keyword = null,
             string sorting = null,
             bool? isFree = null,
             bool? isAmended = null,
             DateTime? sOutboundTime = null,
             DateTime? eOutboundTime = null,
             DateTime? sDeliveryCompleteDateTime = null,
             DateTime? eDeliveryCompleteDateTime = null,
             DateTime? sRejectionInboundTime = null,
             DateTime? eRejectionInboundTime = null,
             DateTime? sConfirmTime = null,
             DateTime? eConfirmTime = null,
             List<string> productCategoryNames = null,
             List<Guid> excludeclientIds = null,
             List<Guid> rejectionProductIds = null,
             Guid? expenseTypeId = null,
             bool? visitToOrder = null,
             List<string> properties = null);

        /// <summary>
        /// Assigns one dispatchOrderCode to every listed code, with no modifier fields. Among the
        /// searches, only SearchAsync and SearchAllAsync accept dispatchOrderCode and isDispatched
        /// as filters.
        /// </summary>
        Task BatchUpdateDispatchOrderCodeAsync(Guid? tenantId, List<string> codes, string dispatchOrderCode);

        /// <summary>
        /// Single-order setter that, like UpdateRemarkAsync, takes the modification time, modifier
        /// id and modifier name from the caller.
        /// </summary>
        Task UpdateClientOrderCodeAsync(Guid? tenantId, string code, string clientOrderCode, DateTime lastModificationTime, Guid? lastModifierId, string lastModifierName);
    }
}
