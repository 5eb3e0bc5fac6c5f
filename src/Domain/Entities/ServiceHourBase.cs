/*
 * Builds service-hour types on ServiceHourCommonBase: a base class and five subclasses. None
 * declares members, so each exposes the inherited shape unchanged and differs only by type.
 */
using System.ComponentModel.DataAnnotations;
using Zennovik.Core.Domain;
using Zennovik.Core.Domain.Entities.DiaryManagement;

namespace SaleManagement.Domain.Entities
{
    /// <summary>
    /// Public and non-abstract, so this base can be created directly. Its constructor only forwards
    /// to the common base constructor.
    /// </summary>
    public class ServiceHourBase : ServiceHourCommonBase
    {
        public ServiceHourBase() : base()
        {
        }
    }

    public class ServiceHour : ServiceHourBase
    {
        public ServiceHour() : base()
        {
        }
    }

    public class ServiceHourDto : ServiceHourBase
    {
        public ServiceHourDto() : base()
        {
        }
    }

    public class ServiceHourShortDto : ServiceHourBase
    {
        public ServiceHourShortDto() : base()
        {
        }
    }

    public class ServiceHourModel : ServiceHourBase
    {
        public ServiceHourModel() : base()
        {
        }
    }

    public class ServiceHourFlat : ServiceHourBase
    {
        public ServiceHourFlat() : base()
        {
        }
    }
}
