/*
 * Builds customer types on CustomerCommonBase: a concrete base and three subclasses, ShortDto,
 * Model and Flat. They add no members, and each constructor only chains to base(), so all four
 * share one shape.
 */
using System.ComponentModel.DataAnnotations;
using Zennovik.Core.Domain;
using Zennovik.Core.Domain.Entities.ClientManagement;

namespace SaleManagement.Domain.Entities
{
    public class CustomerBase : CustomerCommonBase
    {
        public CustomerBase() : base()
        {
        }
    }

    public class CustomerShortDto : CustomerBase
    {
        public CustomerShortDto() : base()
        {
        }
    }

    public class CustomerModel : CustomerBase
    {
        public CustomerModel() : base()
        {
        }
    }

    public class CustomerFlat : CustomerBase
    {
        public CustomerFlat() : base()
        {
        }
    }
}
