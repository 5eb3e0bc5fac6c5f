/*
 * Builds merchandise showcase types on MerchandiseShowcaseCommonBase. The abstract base has a
 * protected constructor, so only ShortDto, Model and Flat can be instantiated. None of these three
 * adds members, and each constructor only chains to base().
 */
using System.ComponentModel.DataAnnotations;
using Zennovik.Core.Domain;
using Zennovik.Core.Domain.Entities.SaleManagement;

namespace SaleManagement.Domain.Entities
{
    public abstract class MerchandiseShowcaseBase : MerchandiseShowcaseCommonBase
    {
        protected MerchandiseShowcaseBase() : base()
        {
        }
    }

    public class MerchandiseShowcaseShortDto : MerchandiseShowcaseBase
    {
        public MerchandiseShowcaseShortDto() : base()
        {
        }
    }

    public class MerchandiseShowcaseModel : MerchandiseShowcaseBase
    {
        public MerchandiseShowcaseModel() : base()
        {
        }
    }

    public class MerchandiseShowcaseFlat : MerchandiseShowcaseBase
    {
        public MerchandiseShowcaseFlat() : base()
        {
        }
    }
}
