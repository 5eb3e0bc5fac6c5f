/*
 * Builds object-calendar-booking types on ObjectCalendarBookingCommonBase: one base class and five
 * subclasses. None declares members, so each carries exactly the inherited data and differs only
 * by type name.
 */
using System.ComponentModel.DataAnnotations;
using Zennovik.Core.Domain;
using Zennovik.Core.Domain.Entities.DiaryManagement;

namespace SaleManagement.Domain.Entities
{
    /// <summary>
    /// Non-abstract with a public constructor, so the base can be instantiated alongside its
    /// subclasses. Its constructor only forwards to the common base, which alone sets up state for
    /// all six types.
    /// </summary>
    public class ObjectCalendarBookingBase : ObjectCalendarBookingCommonBase
    {
        public ObjectCalendarBookingBase() : base()
        {
        }
    }

    public class ObjectCalendarBooking : ObjectCalendarBookingBase
    {
        public ObjectCalendarBooking() : base()
        {
        }
    }

    public class ObjectCalendarBookingDto : ObjectCalendarBookingBase
    {
        public ObjectCalendarBookingDto() : base()
        {
        }
    }

    public class ObjectCalendarBookingShortDto : ObjectCalendarBookingBase
    {
        public ObjectCalendarBookingShortDto() : base()
        {
        }
    }

    public class ObjectCalendarBookingModel : ObjectCalendarBookingBase
    {
        public ObjectCalendarBookingModel() : base()
        {
        }
    }

    public class ObjectCalendarBookingFlat : ObjectCalendarBookingBase
    {
        public ObjectCalendarBookingFlat() : base()
        {
        }
    }
}
