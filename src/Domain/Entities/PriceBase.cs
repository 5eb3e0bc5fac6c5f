/*
 * Builds price types on PriceCommonBase: a base class and five subclasses, none adding members.
 * All six share the inherited shape.
 */
using System.ComponentModel.DataAnnotations;
using Zennovik.Core.Domain;
using Zennovik.Core.Domain.Entities.PriceManagement;

namespace SaleManagement.Domain.Entities
{
    /// <summary>
    /// Concrete and publicly constructible, so it can be used directly. Its constructor only chains
    /// to the common base.
    /// </summary>
    public class PriceBase : PriceCommonBase
    {
        public PriceBase() : base()
        {
        }
    }

    public class Price : PriceBase
    {
        public Price() : base()
        {
        }
    }

    public class PriceDto : PriceBase
    {
        public PriceDto() : base()
        {
        }
    }

    public class PriceShortDto : PriceBase
    {
        public PriceShortDto() : base()
        {
        }
    }

    public class PriceModel : PriceBase
    {
        public PriceModel() : base()
        {
        }
    }

    public class PriceFlat : PriceBase
    {
        public PriceFlat() : base()
        {
        }
    }
}
