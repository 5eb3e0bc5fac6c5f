/*
 * Builds quotation types on QuotationCommonBase: a concrete base and three subclasses, ShortDto,
 * Model and Flat. They add no members, so all four share the inherited shape.
 */
using System.ComponentModel.DataAnnotations;
using Zennovik.Core.Domain;
using Zennovik.Core.Domain.Entities.LeadManagement;

namespace SaleManagement.Domain.Entities
{
    public class QuotationBase : QuotationCommonBase
    {
        public QuotationBase() : base()
        {
        }
    }

    public class QuotationShortDto : QuotationBase
    {
        public QuotationShortDto() : base()
        {
        }
    }

    public class QuotationModel : QuotationBase
    {
        public QuotationModel() : base()
        {
        }
    }

    public class QuotationFlat : QuotationBase
    {
        public QuotationFlat() : base()
        {
        }
    }
}
