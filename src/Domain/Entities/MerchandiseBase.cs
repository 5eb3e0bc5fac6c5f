/*
 * Builds merchandise types on MerchandiseCommonBase. The abstract base has a protected
 * constructor, so only ShortDto, Model and Flat can be created; each adds no members and only
 * chains to base().
 */
using System.ComponentModel.DataAnnotations;
using Zennovik.Core.Domain;
using Zennovik.Core.Domain.Entities.SaleManagement;

namespace SaleManagement.Domain.Entities
{
    public abstract class MerchandiseBase : MerchandiseCommonBase
    {
        protected MerchandiseBase() : base()
        {
        }
    }

    public class MerchandiseShortDto : MerchandiseBase
    {
        public MerchandiseShortDto() : base()
        {
        }
    }

    public class MerchandiseModel : MerchandiseBase
    {
        public MerchandiseModel() : base()
        {
        }
    }

    public class MerchandiseFlat : MerchandiseBase
    {
        public MerchandiseFlat() : base()
        {
        }
    }
}
