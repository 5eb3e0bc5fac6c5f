/*
 * Builds profession types on ProfessionCommonBase: a base class and five subclasses that declare
 * no members. All six therefore carry the same inherited data.
 */
using System.ComponentModel.DataAnnotations;
using Zennovik.Core.Domain;
using Zennovik.Core.Domain.Entities.ProfessionManagement;

namespace SaleManagement.Domain.Entities
{
    /// <summary>
    /// Non-abstract with a public constructor, so this base can be created directly. All
    /// initialisation comes from the common base through base().
    /// </summary>
    public class ProfessionBase : ProfessionCommonBase
    {
        public ProfessionBase() : base()
        {
        }
    }

    public class Profession : ProfessionBase
    {
        public Profession() : base()
        {
        }
    }

    public class ProfessionDto : ProfessionBase
    {
        public ProfessionDto() : base()
        {
        }
    }

    public class ProfessionShortDto : ProfessionBase
    {
        public ProfessionShortDto() : base()
        {
        }
    }

    public class ProfessionModel : ProfessionBase
    {
        public ProfessionModel() : base()
        {
        }
    }

    public class ProfessionFlat : ProfessionBase
    {
        public ProfessionFlat() : base()
        {
        }
    }
}
