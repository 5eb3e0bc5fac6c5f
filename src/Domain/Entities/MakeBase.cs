/*
 * Builds make types on MakeCommonBase: a concrete base and three subclasses, ShortDto, Model and
 * Flat. None adds members, and each constructor only chains to base().
 */
using System.ComponentModel.DataAnnotations;
using Zennovik.Core.Domain;
using Zennovik.Core.Domain.Entities.CatalogueManagement;

namespace SaleManagement.Domain.Entities
{
    public class MakeBase : MakeCommonBase
    {
        public MakeBase() : base()
        {
        }
    }

    public class MakeShortDto : MakeBase
    {
        public MakeShortDto() : base()
        {
        }
    }

    public class MakeModel : MakeBase
    {
        public MakeModel() : base()
        {
        }
    }

    public class MakeFlat : MakeBase
    {
        public MakeFlat() : base()
        {
        }
    }
}
