/*
 * Builds offer types on OfferCommonBase: a concrete base and three subclasses, ShortDto, Model and
 * Flat. They add no members, and every constructor only chains to base().
 */
using System.ComponentModel.DataAnnotations;
using Zennovik.Core.Domain;
using Zennovik.Core.Domain.Entities.PriceManagement;

namespace SaleManagement.Domain.Entities
{
    public class OfferBase : OfferCommonBase
    {
        public OfferBase() : base()
        {
        }
    }

    public class OfferShortDto : OfferBase
    {
        public OfferShortDto() : base()
        {
        }
    }

    public class OfferModel : OfferBase
    {
        public OfferModel() : base()
        {
        }
    }

    public class OfferFlat : OfferBase
    {
        public OfferFlat() : base()
        {
        }
    }
}
