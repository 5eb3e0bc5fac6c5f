/*
 * Builds merchandise display types on MerchandiseDisplayCommonBase. The base is abstract and its
 * constructor protected, so instances exist only as ShortDto, Model or Flat. These three add no
 * members and only call base().
 */
using System.ComponentModel.DataAnnotations;
using Zennovik.Core.Domain;
using Zennovik.Core.Domain.Entities.SaleManagement;

namespace SaleManagement.Domain.Entities
{
    public abstract class MerchandiseDisplayBase : MerchandiseDisplayCommonBase
    {
        protected MerchandiseDisplayBase() : base()
        {
        }
    }

    public class MerchandiseDisplayShortDto : MerchandiseDisplayBase
    {
        public MerchandiseDisplayShortDto() : base()
        {
        }
    }

    public class MerchandiseDisplayModel : MerchandiseDisplayBase
    {
        public MerchandiseDisplayModel() : base()
        {
        }
    }

    public class MerchandiseDisplayFlat : MerchandiseDisplayBase
    {
        public MerchandiseDisplayFlat() : base()
        {
        }
    }
}
