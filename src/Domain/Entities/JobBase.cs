/*
 * Builds job types on JobCommonBase: a concrete base and three subclasses, ShortDto, Model and
 * Flat. They add no members, and each constructor only chains to base().
 */
using System.ComponentModel.DataAnnotations;
using Zennovik.Core.Domain;
using Zennovik.Core.Domain.Entities.JobManagement;

namespace SaleManagement.Domain.Entities
{
    public class JobBase : JobCommonBase
    {
        public JobBase() : base()
        {
        }
    }

    public class JobShortDto : JobBase
    {
        public JobShortDto() : base()
        {
        }
    }

    public class JobModel : JobBase
    {
        public JobModel() : base()
        {
        }
    }

    public class JobFlat : JobBase
    {
        public JobFlat() : base()
        {
        }
    }
}
