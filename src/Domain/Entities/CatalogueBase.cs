/*
 * Builds catalogue types on CatalogueCommonBase: a base class and three subclasses, ShortDto,
 * Model and Flat. None adds members, so each keeps the inherited shape, and every constructor just
 * chains to base().
 */
using System.ComponentModel.DataAnnotations;
using Zennovik.Core.Domain;
using Zennovik.Core.Domain.Entities.CatalogueManagement;

namespace SaleManagement.Domain.Entities
{
    public class CatalogueBase : CatalogueCommonBase
    {
        public CatalogueBase() : base()
        {
        }
    }

    public class CatalogueShortDto : CatalogueBase
    {
        public CatalogueShortDto() : base()
        {
        }
    }

    public class CatalogueModel : CatalogueBase
    {
        public CatalogueModel() : base()
        {
        }
    }

    public class CatalogueFlat : CatalogueBase
    {
        public CatalogueFlat() : base()
        {
        }
    }
}
