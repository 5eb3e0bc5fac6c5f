/*
 * Builds geo-local types on GeoLocalCommonBase: a base class and five subclasses that add no
 * members. Every one therefore keeps the inherited shape unchanged.
 */
using System.ComponentModel.DataAnnotations;
using Zennovik.Core.Domain;
using Zennovik.Core.Domain.Entities.WorldAtlas;

namespace SaleManagement.Domain.Entities
{
    /// <summary>
    /// Concrete, so it can be created directly. Its constructor only chains to the common base
    /// constructor.
    /// </summary>
    public class GeoLocalBase : GeoLocalCommonBase
    {
        public GeoLocalBase() : base()
        {
        }
    }

    public class GeoLocal : GeoLocalBase
    {
        public GeoLocal() : base()
        {
        }
    }

    public class GeoLocalDto : GeoLocalBase
    {
        public GeoLocalDto() : base()
        {
        }
    }

    public class GeoLocalShortDto : GeoLocalBase
    {
        public GeoLocalShortDto() : base()
        {
        }
    }

    public class GeoLocalModel : GeoLocalBase
    {
        public GeoLocalModel() : base()
        {
        }
    }

    public class GeoLocalFlat : GeoLocalBase
    {
        public GeoLocalFlat() : base()
        {
        }
    }
}
