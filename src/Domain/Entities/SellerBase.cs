/*
 * Builds seller types on SellerCommonBase. The abstract base with its protected constructor can
 * only be created as ShortDto, Model or Flat, which add no members.
 */
using System.ComponentModel.DataAnnotations;
using Zennovik.Core.Domain;
using Zennovik.Core.Domain.Entities.SaleManagement;

namespace SaleManagement.Domain.Entities
{
    public abstract class SellerBase : SellerCommonBase
    {
        protected SellerBase() : base()
        {
        }
    }

    public class SellerShortDto : SellerBase
    {
        public SellerShortDto() : base()
        {
        }
    }

    public class SellerModel : SellerBase
    {
        public SellerModel() : base()
        {
        }
    }

    public class SellerFlat : SellerBase
    {
        public SellerFlat() : base()
        {
        }
    }
}
