/*
 * Builds calendar-slot-detail types on CalendarSlotDetailCommonBase: a base class and five
 * subclasses with no members of their own. All six therefore share the inherited data and
 * validation shape exactly.
 */
using System.ComponentModel.DataAnnotations;
using Zennovik.Core.Domain;
using Zennovik.Core.Domain.Entities.DiaryManagement;

namespace SaleManagement.Domain.Entities
{
    /// <summary>
    /// Concrete rather than abstract, so it can be created on its own. Its constructor does nothing
    /// but call the common base constructor, which every subclass reaches through this one.
    /// </summary>
    public class CalendarSlotDetailBase : CalendarSlotDetailCommonBase
    {
        public CalendarSlotDetailBase() : base()
        {
        }
    }

    public class CalendarSlotDetail : CalendarSlotDetailBase
    {
        public CalendarSlotDetail() : base()
        {
        }
    }

    public class CalendarSlotDetailDto : CalendarSlotDetailBase
    {
        public CalendarSlotDetailDto() : base()
        {
        }
    }

    public class CalendarSlotDetailShortDto : CalendarSlotDetailBase
    {
        public CalendarSlotDetailShortDto() : base()
        {
        }
    }

    public class CalendarSlotDetailModel : CalendarSlotDetailBase
    {
        public CalendarSlotDetailModel() : base()
        {
        }
    }

    public class CalendarSlotDetailFlat : CalendarSlotDetailBase
    {
        public CalendarSlotDetailFlat() : base()
        {
        }
    }
}
