/*
 * Builds promotion types on PromotionCommonBase: a concrete base and three subclasses, ShortDto,
 * Model and Flat. None adds members, and each constructor only chains to base().
 */
using System.ComponentModel.DataAnnotations;
using Zennovik.Core.Domain;
using Zennovik.Core.Domain.Entities.PriceManagement;

namespace SaleManagement.Domain.Entities
{
    public class PromotionBase : PromotionCommonBase
    {
        public PromotionBase() : base()
        {
        }
    }

    public class PromotionShortDto : PromotionBase
    {
        public PromotionShortDto() : base()
        {
        }
    }

    public class PromotionModel : PromotionBase
    {
        public PromotionModel() : base()
        {
        }
    }

    public class PromotionFlat : PromotionBase
    {
        public PromotionFlat() : base()
        {
        }
    }
}
