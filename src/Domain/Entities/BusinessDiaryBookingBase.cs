/*
 * Builds diary-booking types on BusinessDiaryBookingCommonBase: one base class plus five
 * subclasses. None adds members, so every one exposes the inherited shape unchanged and is told
 * apart only by its type.
 */
using System.ComponentModel.DataAnnotations;
using Zennovik.Core.Domain;
using Zennovik.Core.Domain.Entities.DiaryManagement;

namespace SaleManagement.Domain.Entities
{
    /// <summary>
    /// Non-abstract with a public constructor, so it can be instantiated itself. All construction
    /// logic comes from the common base through the base() chain, and any change there reaches all
    /// six types.
    /// </summary>
    public class BusinessDiaryBookingBase : BusinessDiaryBookingCommonBase
    {
        public BusinessDiaryBookingBase() : base()
        {
        }
    }

    public class BusinessDiaryBooking : BusinessDiaryBookingBase
    {
        public BusinessDiaryBooking() : base()
        {
        }
    }

    public class BusinessDiaryBookingDto : BusinessDiaryBookingBase
    {
        public BusinessDiaryBookingDto() : base()
        {
        }
    }

    public class BusinessDiaryBookingShortDto : BusinessDiaryBookingBase
    {
        public BusinessDiaryBookingShortDto() : base()
        {
        }
    }

    public class BusinessDiaryBookingModel : BusinessDiaryBookingBase
    {
        public BusinessDiaryBookingModel() : base()
        {
        }
    }

    public class BusinessDiaryBookingFlat : BusinessDiaryBookingBase
    {
        public BusinessDiaryBookingFlat() : base()
        {
        }
    }
}
