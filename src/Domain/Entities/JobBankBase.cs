/*
 * Builds job-bank types on JobBankCommonBase: one base class and five subclasses. None adds
 * members, so all six share the inherited shape.
 */
using System.ComponentModel.DataAnnotations;
using Zennovik.Core.Domain;
using Zennovik.Core.Domain.Entities.JobManagement;

namespace SaleManagement.Domain.Entities
{
    /// <summary>
    /// Non-abstract with a public constructor, so it can be instantiated itself. Construction is
    /// left entirely to the common base.
    /// </summary>
    public class JobBankBase : JobBankCommonBase
    {
        public JobBankBase() : base()
        {
        }
    }

    public class JobBank : JobBankBase
    {
        public JobBank() : base()
        {
        }
    }

    public class JobBankDto : JobBankBase
    {
        public JobBankDto() : base()
        {
        }
    }

    public class JobBankShortDto : JobBankBase
    {
        public JobBankShortDto() : base()
        {
        }
    }

    public class JobBankModel : JobBankBase
    {
        public JobBankModel() : base()
        {
        }
    }

    public class JobBankFlat : JobBankBase
    {
        public JobBankFlat() : base()
        {
        }
    }
}
