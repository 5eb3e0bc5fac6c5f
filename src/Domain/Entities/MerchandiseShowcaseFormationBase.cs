/*
 * Builds showcase-formation types on MerchandiseShowcaseFormationCommonBase. The abstract base
 * exposes only a protected constructor, so callers must create one of its three subclasses:
 * ShortDto, Model or Flat. Each subclass declares no members and only chains to base(), so all
 * carry the inherited shape unchanged.
 */
using System.ComponentModel.DataAnnotations;
using Zennovik.Core.Domain;
using Zennovik.Core.Domain.Entities.SaleManagement;

namespace SaleManagement.Domain.Entities
{
    public abstract class MerchandiseShowcaseFormationBase : MerchandiseShowcaseFormationCommonBase
    {
        protected MerchandiseShowcaseFormationBase() : base()
        {
        }
    }

    public class MerchandiseShowcaseFormationShortDto : MerchandiseShowcaseFormationBase
    {
        public MerchandiseShowcaseFormationShortDto() : base()
        {
        }
    }

    public class MerchandiseShowcaseFormationModel : MerchandiseShowcaseFormationBase
    {
        public MerchandiseShowcaseFormationModel() : base()
        {
        }
    }

    public class MerchandiseShowcaseFormationFlat : MerchandiseShowcaseFormationBase
    {
        public MerchandiseShowcaseFormationFlat() : base()
        {
        }
    }
}
