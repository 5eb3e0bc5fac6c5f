/*
 * Builds new ExpenseType objects for the domain layer. CreateAsync takes every business field
 * except the id, draws a fresh id from the GuidGenerator inherited from DomainService, and hands
 * all values to the internal ExpenseType constructor.
 */
using System;
using System.Threading.Tasks;
using Volo.Abp.Domain.Repositories;
using Volo.Abp.Domain.Services;

namespace SaleManagement.ExpenseTypes
{
    public class ExpenseTypeManager : DomainService
    {
        public async Task<ExpenseType> CreateAsync(
            Guid? tenantId,
            string name, 
            string organizationCode, 
            string organizationName, 
            bool? allowClientOwnerApprove, 
            bool? createdForDifferenceItem, 
            Guid? accountingSubjectId, 
            string accountingSubjectName, 
            Guid? auditTemplateId, 
            string auditTemplateName, 
            decimal? exemptionQuota, 
            ApplicableUserType? applicableUser
        ) {
            // Nothing is awaited or saved here: the new object is returned for the caller to
            // persist, and the async signature only wraps synchronous construction.
            return new ExpenseType(
                GuidGenerator.Create(),
                tenantId, 
                name, 
                organizationCode,
                organizationName,
                allowClientOwnerApprove,
                createdForDifferenceItem,
                accountingSubjectId,
                accountingSubjectName,
                auditTemplateId, 
                auditTemplateName,
                exemptionQuota,
                applicableUser
            );
        }
    }
}
