/*
 * Builds showcase-detail types on MerchandiseShowcaseDetailCommonBase. The base is abstract with a
 * protected constructor, so it cannot be created on its own. ShortDto, Model and Flat are the only
 * instantiable forms; they add no members and each simply chains to base().
 */
using System.ComponentModel.DataAnnotations;
using Zennovik.Core.Domain;
using Zennovik.Core.Domain.Entities.SaleManagement;

namespace SaleManagement.Domain.Entities
{
    public abstract class MerchandiseShowcaseDetailBase : MerchandiseShowcaseDetailCommonBase
    {
        protected MerchandiseShowcaseDetailBase() : base()
        {
        }
    }

    public class MerchandiseShowcaseDetailShortDto : MerchandiseShowcaseDetailBase
    {
        public MerchandiseShowcaseDetailShortDto() : base()
        {
        }
    }

    public class MerchandiseShowcaseDetailModel : MerchandiseShowcaseDetailBase
    {
        public MerchandiseShowcaseDetailModel() : base()
        {
        }
    }

    public class MerchandiseShowcaseDetailFlat : MerchandiseShowcaseDetailBase
    {
        public MerchandiseShowcaseDetailFlat() : base()
        {
        }
    }
}
