/*
 * Builds seller-discount types on SellerDiscountCommonBase: a concrete, publicly constructible
 * base and three subclasses, ShortDto, Model and Flat. None adds members, and each constructor
 * only chains to base().
 */
using System.ComponentModel.DataAnnotations;
using Zennovik.Core.Domain;
using Zennovik.Core.Domain.Entities.SaleManagement;

namespace SaleManagement.Domain.Entities
{
    public class SellerDiscountBase : SellerDiscountCommonBase
    {
        public SellerDiscountBase() : base()
        {
        }
    }

    public class SellerDiscountShortDto : SellerDiscountBase
    {
        public SellerDiscountShortDto() : base()
        {
        }
    }

    public class SellerDiscountModel : SellerDiscountBase
    {
        public SellerDiscountModel() : base()
        {
        }
    }

    public class SellerDiscountFlat : SellerDiscountBase
    {
        public SellerDiscountFlat() : base()
        {
        }
    }
}
