/*
 * Builds job-slot types on JobSlotCommonBase: a base class and five subclasses with no members of
 * their own. All six keep the inherited shape.
 */
using System.ComponentModel.DataAnnotations;
using Zennovik.Core.Domain;
using Zennovik.Core.Domain.Entities.DiaryManagement;

namespace SaleManagement.Domain.Entities
{
    /// <summary>
    /// Public and concrete, so it can be created directly. Its constructor only forwards to the
    /// common base.
    /// </summary>
    public class JobSlotBase : JobSlotCommonBase
    {
        public JobSlotBase() : base()
        {
        }
    }

    public class JobSlot : JobSlotBase
    {
        public JobSlot() : base()
        {
        }
    }

    public class JobSlotDto : JobSlotBase
    {
        public JobSlotDto() : base()
        {
        }
    }

    public class JobSlotShortDto : JobSlotBase
    {
        public JobSlotShortDto() : base()
        {
        }
    }

    public class JobSlotModel : JobSlotBase
    {
        public JobSlotModel() : base()
        {
        }
    }

    public class JobSlotFlat : JobSlotBase
    {
        public JobSlotFlat() : base()
        {
        }
    }
}
