/*
 * Builds price-regulator types on PriceRegulatorCommonBase: a base class and five subclasses. None
 * has members of its own, so each keeps the inherited shape and is told apart only by type.
 */
using System.ComponentModel.DataAnnotations;
using Zennovik.Core.Domain;
using Zennovik.Core.Domain.Entities.PriceManagement;

namespace SaleManagement.Domain.Entities
{
    /// <summary>
    /// Public and non-abstract, so it can be instantiated itself. Its constructor does nothing
    /// beyond calling the common base constructor.
    /// </summary>
    public class PriceRegulatorBase : PriceRegulatorCommonBase
    {
        public PriceRegulatorBase() : base()
        {
        }
    }

    public class PriceRegulator : PriceRegulatorBase
    {
        public PriceRegulator() : base()
        {
        }
    }

    public class PriceRegulatorDto : PriceRegulatorBase
    {
        public PriceRegulatorDto() : base()
        {
        }
    }

    public class PriceRegulatorShortDto : PriceRegulatorBase
    {
        public PriceRegulatorShortDto() : base()
        {
        }
    }

    public class PriceRegulatorModel : PriceRegulatorBase
    {
        public PriceRegulatorModel() : base()
        {
        }
    }

    public class PriceRegulatorFlat : PriceRegulatorBase
    {
        public PriceRegulatorFlat() : base()
        {
        }
    }
}
