/*
 * Creates visit tasks by forwarding each argument, in order, to the internal VisitTask constructor
 * together with a fresh Id from the inherited GuidGenerator. The entity is returned without being
 * saved, and since nothing is awaited, the task completes synchronously.
 */
using System;
using System.Threading.Tasks;
using Volo.Abp.Domain.Services;

namespace SaleManagement.VisitTasks
{
    public class VisitTaskManager : DomainService
    {
        /// <summary>
        /// Parameter order mirrors the constructor; date comes before organizationCode here, the
        /// reverse of VisitPlanManager.CreateAsync.
        /// </summary>
        public async Task<VisitTask> CreateAsync(Guid? tenantId, 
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
            ClientManagement.Clients.ClientChannel? channel,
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
            // ArriveAddress, LeaveAddress, IsVisitAdd and VisitOutPhoto have no parameter here, so
            // callers set them on the returned task.
            return new VisitTask(GuidGenerator.Create(), 
                tenantId, 
                userId, 
                userName, 
                date, 
                organizationCode, 
                clientId,
                clientName,
                category,
                code,
                address,
                storeLocation,
                avatar,
                lastSalesRecordTime,
                channel,
                taskType,
                arriveTime,
                arriveLocation,
                leaveTime,
                leaveLocation,
                visitPlanId,
                remark,
                signOutRemark,
                status,
                visitPhoto);
        }
    }
}
