/*
 * Builds formation boilerplate types on FormationBoilerplateCommonBase: a base class and five
 * subclasses. None declares its own members, so each one holds exactly what the common base
 * defines and differs only by type name.
 */
using System.ComponentModel.DataAnnotations;
using Zennovik.Core.Domain;
using Zennovik.Core.Domain.Entities.ProductionManagement;

namespace SaleManagement.Domain.Entities
{
    /// <summary>
    /// Public and non-abstract, so this base can be instantiated as well as its subclasses. The
    /// constructor only forwards to the common base, so any default values come from there and
    /// reach all six types through this chain.
    /// </summary>
    public class FormationBoilerplateBase : FormationBoilerplateCommonBase
    {
        public FormationBoilerplateBase() : base()
        {
        }
    }

    public class FormationBoilerplate : FormationBoilerplateBase
    {
        public FormationBoilerplate() : base()
        {
        }
    }

    public class FormationBoilerplateDto : FormationBoilerplateBase
    {
        public FormationBoilerplateDto() : base()
        {
        }
    }

    public class FormationBoilerplateShortDto : FormationBoilerplateBase
    {
        public FormationBoilerplateShortDto() : base()
        {
        }
    }

    public class FormationBoilerplateModel : FormationBoilerplateBase
    {
        public FormationBoilerplateModel() : base()
        {
        }
    }

    public class FormationBoilerplateFlat : FormationBoilerplateBase
    {
        public FormationBoilerplateFlat() : base()
        {
        }
    }
}
