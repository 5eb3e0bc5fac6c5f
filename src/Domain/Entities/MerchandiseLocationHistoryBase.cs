/*
 * Builds merchandise location history types directly on MainSubCategoryBaseEntity instead of a
 * per-entity common base. The abstract base pins the consent key. Five subclasses, including a
 * Backup variant, inherit it without adding members, so all share one shape and one consent
 * behavior.
 */
using System.ComponentModel.DataAnnotations;
using Zennovik.Core.Domain.Entities;
using Zennovik.Core.Domain;
using Zennovik.Core.Domain.Entities.SaleManagement;
using System.ComponentModel.DataAnnotations.Schema;
using Zennovik.Core.Domain.Entities.BucketManager;
using Zennovik.Core.Domain.Entities.JobManagement;

namespace SaleManagement.Domain.Entities
{
    //MerchandiseLocationHistory
    public abstract class MerchandiseLocationHistoryBase : MainSubCategoryBaseEntity
    {
        /// <summary>
        /// The getter returns the inherited value and the setter body is empty. Any assignment to
        /// ConsentKey on these types is therefore silently discarded, and reads keep returning
        /// base.ConsentKey.
        /// </summary>
        [ConsentKey(Zennovik.Core.Common.Enums.ConsentKey.ActorManagementWriteLevel17)]
        public override int ConsentKey { get => base.ConsentKey; set { } }
        protected MerchandiseLocationHistoryBase() : base()
        {
        }
    }

    public class MerchandiseLocationHistory : MerchandiseLocationHistoryBase
    {
        public MerchandiseLocationHistory() : base()
        {
        }
    }

    public class MerchandiseLocationHistoryBackup : MerchandiseLocationHistoryBase
    {
        public MerchandiseLocationHistoryBackup() : base()
        {
        }
    }

    public class MerchandiseLocationHistoryShortDto : MerchandiseLocationHistoryBase
    {
        public MerchandiseLocationHistoryShortDto() : base()
        {
        }
    }

    public class MerchandiseLocationHistoryModel : MerchandiseLocationHistoryBase
    {
        public MerchandiseLocationHistoryModel() : base()
        {
        }
    }

    public class MerchandiseLocationHistoryFlat : MerchandiseLocationHistoryBase
    {
        public MerchandiseLocationHistoryFlat() : base()
        {
        }
    }
}
