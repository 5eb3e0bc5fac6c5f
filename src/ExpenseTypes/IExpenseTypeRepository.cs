/*
 * IExpenseTypeRepository declares storage for ExpenseType records: insert, delete with deleter
 * details, get and update. It also offers a filtered search in paged and unpaged forms that share
 * one list of filters and defaults.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace SaleManagement.ExpenseTypes
{
    public interface IExpenseTypeRepository
    {
        Task InsertAsync(ExpenseType expenseType);
        Task DeleteAsync(Guid id, Guid? tenantId, Guid? deleterId, string deleterName, DateTime deletionTime);
        /// <summary>
        /// filterDeleted is true unless the caller passes false explicitly.
        /// </summary>
        Task<ExpenseType> GetAsync(Guid id, Guid? tenantId, bool filterDeleted = true);
        Task<ExpenseType> UpdateAsync(ExpenseType expenseType);
        /// <summary>
        /// Returns the total count together with one page, e.g. skipCount 0 and maxResultCount 10
        /// give the first ten. default(bool?) and default(Guid?) are null, the same as the plain
        /// null defaults. isDeleted alone defaults to false rather than null, so omitting it still
        /// passes a filter value.
        /// </summary>
        Task<Tuple<long, List<ExpenseType>>> SearchAsync(
           Guid? tenantId,
           string name = null,
           List<string> names = null,
           List<Guid> ids = null,
           string organizationCode = null,
           string organizationName = null,
           bool? allowClientOwnerApprove = null,
           bool? createdForDifferenceItem = default(bool?),
           Guid? accountingSubjectId = default(Guid?),
           string accountingSubjectName = null,
           Guid? auditTemplateId = default(Guid?),
           string auditTemplateName = null,
           ApplicableUserType? applicableUser = default(ApplicableUserType?),
           DateTime? sCreationTime = null,
           DateTime? eCreationTime = null,
           string keyword = null,
           string sorting = null,
           bool? isDeleted = false,
           int? skipCount = 0,
           int? maxResultCount = 10
           );
        /// <summary>
        /// Uses the same filters and defaults as SearchAsync, including isDeleted as false, but
        /// takes no paging arguments.
        /// </summary>
        Task<Tuple<long, List<ExpenseType>>> SearchAllAsync(
          Guid? tenantId,
          string name = null,
          List<string> names = null,
          List<Guid> ids = null,
          string organizationCode = null,
          string organizationName = null,
          bool? allowClientOwnerApprove = null,
          bool? createdForDifferenceItem = default(bool?),
          Guid? accountingSubjectId = default(Guid?),
          string accountingSubjectName = null,
          Guid? auditTemplateId = default(Guid?),
          string auditTemplateName = null,
          ApplicableUserType? applicableUser = default(ApplicableUserType?),
          DateTime? sCreationTime = null,
          DateTime? eCreationTime = null,
          string keyword = null,
          string sorting = null,
          bool? isDeleted = false
          );
    }
}
