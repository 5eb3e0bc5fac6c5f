/*
 * Builds order-detail types on OrderDetailCommonBase. The base is abstract with a protected
 * constructor, so only ShortDto, Model and Flat can be instantiated. These add no members and only
 * chain to base().
 */
using System.ComponentModel.DataAnnotations;
using Zennovik.Core.Domain;
using Zennovik.Core.Domain.Entities.SaleManagement;

namespace SaleManagement.Domain.Entities
{
    public abstract class OrderDetailBase : OrderDetailCommonBase
    {
        protected OrderDetailBase() : base()
        {
        }
    }

    public class OrderDetailShortDto : OrderDetailBase
    {
        public OrderDetailShortDto() : base()
        {
        }
    }

    public class OrderDetailModel : OrderDetailBase
    {
        public OrderDetailModel() : base()
        {
        }
    }

    public class OrderDetailFlat : OrderDetailBase
    {
        public OrderDetailFlat() : base()
        {
        }
    }
}
