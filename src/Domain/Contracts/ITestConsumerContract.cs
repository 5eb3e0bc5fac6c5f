/*
 * Declares a contract with one read-only string Id, marked with a client-management read consent.
 */
using Zennovik.Core.Domain;

namespace SaleManagement.Domain.Contracts
{
    public interface ITestConsumerContract
    {
        [Consent(Zennovik.Core.Common.Enums.Consent.ClientManagementReadLevel.ClientManagementReadLevel1)]
        public string Id { get; }
    }
}
