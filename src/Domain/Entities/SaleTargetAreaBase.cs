/*
 * Builds sale-target-area types on SaleTargetAreaCommonBase. The base is abstract and its
 * constructor protected, so only ShortDto, Model and Flat can be instantiated. They add no members
 * and only chain to base().
 */
using System.ComponentModel.DataAnnotations;
using Zennovik.Core.Domain;
using Zennovik.Core.Domain.Entities.SaleManagement;

namespace SaleManagement.Domain.Entities
{
    public abstract class SaleTargetAreaBase : SaleTargetAreaCommonBase
    {
        protected SaleTargetAreaBase() : base()
        {
        }
    }

    public class SaleTargetAreaShortDto : SaleTargetAreaBase
    {
        public SaleTargetAreaShortDto() : base()
        {
        }
    }

    public class SaleTargetAreaModel : SaleTargetAreaBase
    {
        public SaleTargetAreaModel() : base()
        {
        }
    }

    public class SaleTargetAreaFlat : SaleTargetAreaBase
    {
        public SaleTargetAreaFlat() : base()
        {
        }
    }
}
