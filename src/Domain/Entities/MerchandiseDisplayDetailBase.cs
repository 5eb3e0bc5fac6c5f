/*
 * Builds merchandise-display-detail types on MerchandiseDisplayDetailCommonBase. The abstract base
 * cannot be created directly because its constructor is protected. Only its three subclasses,
 * ShortDto, Model and Flat, can be created; they add no members and each just chains to base().
 */
using System.ComponentModel.DataAnnotations;
using Zennovik.Core.Domain;
using Zennovik.Core.Domain.Entities.SaleManagement;

namespace SaleManagement.Domain.Entities
{
    public abstract class MerchandiseDisplayDetailBase : MerchandiseDisplayDetailCommonBase
    {
        protected MerchandiseDisplayDetailBase() : base()
        {
        }
    }

    public class MerchandiseDisplayDetailShortDto : MerchandiseDisplayDetailBase
    {
        public MerchandiseDisplayDetailShortDto() : base()
        {
        }
    }

    public class MerchandiseDisplayDetailModel : MerchandiseDisplayDetailBase
    {
        public MerchandiseDisplayDetailModel() : base()
        {
        }
    }

    public class MerchandiseDisplayDetailFlat : MerchandiseDisplayDetailBase
    {
        public MerchandiseDisplayDetailFlat() : base()
        {
        }
    }
}
