/*
 * ActivityItem is a plain, fully mutable copy of an Activity's fields, with public setters and no
 * mapping attributes. It leaves out ClientIds and the audit fields. Its IsDeleted is a
 * non-nullable bool, so a null IsDeleted on an Activity has no direct counterpart here.
 */
using System;

namespace SaleManagement.Activities
{
    public class ActivityItem
    {
        public Guid Id { get; set; }
        public Guid? TenantId { get; set; }

        public string Name { get; set; }
        public DateTime? StartDate { get; set; }
        public DateTime? EndDate { get; set; }
        public string Remark { get; set; }
        public bool? IsOrder { get; set; }
        public ActivityExpress Express { get; set; }
        public ActivityStatus? Status { get; set; }
        public Guid? CreatorId { get; set; }
        public string CreatorName { get; set; }
        public DateTime CreationTime { get; set; }
        public Guid? LastModifierId { get; set; }
        public string LastModifierName { get; set; }
        public DateTime? LastModificationTime { get; set; }
        public bool IsDeleted { get; set; }
        public Guid? DeleterId { get; set; }
        public string DeleterName { get; set; }
        public DateTime? DeletionTime { get; set; }

        public ActivityItem()
        {

        }
    }
}
