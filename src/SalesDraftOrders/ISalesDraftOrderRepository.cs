/*
 * Declares storage for sales draft orders, addressed by a string code and a nullable tenant id.
 * Single and batch forms exist for insert, delete, get and update, and both update methods take an
 * optional column list and an ignoreNullColumns flag. Two searches share the same 22 parameters,
 * with only SearchAsync adding skipCount and maxResultCount. One narrower method takes a new list
 * of related sales order codes for a single draft.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace SaleManagement.SalesDraftOrders
{
    public interface ISalesDraftOrderRepository 
    {
        Task InsertAsync(SalesDraftOrder salesDraftOrder);
        Task InsertManyAsync(List<SalesDraftOrder> salesDraftOrders);
        /// <summary>
        /// deletionTime is nullable here, unlike in the return order repository, so a caller may
        /// pass null.
        /// </summary>
        Task DeleteAsync(string code, Guid? tenantId, Guid? deleterId, string deleterName, DateTime? deletionTime);
        Task DeleteManyAsync(List<string> codes, Guid? tenantId, Guid? deleterId, string deleterName, DateTime? deletionTime);
        Task<SalesDraftOrder> GetAsync(string code, Guid? tenantId);
        /// <summary>
        /// codes precedes tenantId, the reverse of the return order GetManyAsync.
        /// </summary>
        Task<List<SalesDraftOrder>> GetManyAsync(List<string> codes, Guid? tenantId);
        /// <summary>
        /// Unlike the return order repository, the single update here takes the column list itself
        /// and returns only a Task.
        /// </summary>
        Task UpdateAsync(SalesDraftOrder salesDraftOrder, List<string> columns = null, bool ignoreNullColumns = true);
        Task UpdateManyAsync(List<SalesDraftOrder> salesDraftOrders, List<string> columns = null,bool ignoreNullColumns = true);

        /// <summary>
        /// excludeSourceOrder defaults to false rather than null, and a call that omits paging
        /// passes skipCount 0 and maxResultCount 10.
        /// </summary>
        Task<Tuple<long, List<SalesDraftOrder>>> SearchAsync(
            Guid? tenantId,
            string code = null,
            List<Guid> lineIds = null,
            Guid? clientId = null,
            string clientName = null,
            Guid? productId = null,
            string productName = null,
            Guid? warehouseId = null,
            string warehouseName = null,
            bool? excludeSourceOrder = false,
            string organizationCode = null,
            List<string> organizationCodes = null,
            string keyword = null,
            DateTime? sCreationTime = null,
            DateTime? eCreationTime = null,
            Guid? creatorId = null,
            bool? addDataFilter = null,
            HashSet<Guid> grantClients = null,
            HashSet<Guid> grantUsers = null,
            HashSet<string> leadOrgs = null,
            HashSet<string> childOrgs = null,
            string sorting = null,
            int? skipCount = 0,
            int? maxResultCount = 10);

        /// <summary>
        /// Same parameters as SearchAsync without the two paging values.
        /// </summary>
        Task<Tuple<long, List<SalesDraftOrder>>> SearchAllAsync(
            Guid? tenantId,
            string code = null,
            List<Guid> lineIds = null,
            Guid? clientId = null,
            string clientName = null,
            Guid? productId = null,
            string productName = null,
            Guid? warehouseId = null,
            string warehouseName = null,
            bool? excludeSourceOrder = false,
            string organizationCode = null,
            List<string> organizationCodes = null,
            string keyword = null,
            DateTime? sCreationTime = null,
            DateTime? eCreationTime = null,
            Guid? creatorId = null,
            bool? addDataFilter = null,
            HashSet<Guid> grantClients = null,
            HashSet<Guid> grantUsers = null,
            HashSet<string> leadOrgs = null,
            HashSet<string> childOrgs = null,
            string sorting = null);

        Task UpdateRelatedSalesOrderCodesAsync(string code, Guid? tenantId, List<string> relatedSalesOrderCodes);
    }
}
