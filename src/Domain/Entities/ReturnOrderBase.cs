/*
 * Builds return-order types on ReturnOrderCommonBase. The base is abstract with a protected
 * constructor, so only ShortDto, Model and Flat can be created. Each adds no members and just
 * chains to base().
 */
using System.ComponentModel.DataAnnotations;
using Zennovik.Core.Domain;
using Zennovik.Core.Domain.Entities.SaleManagement;

namespace SaleManagement.Domain.Entities
{
    public abstract class ReturnOrderBase : ReturnOrderCommonBase
    {
        protected ReturnOrderBase() : base()
        {
        }
    }

    public class ReturnOrderShortDto : ReturnOrderBase
    {
        public ReturnOrderShortDto() : base()
        {
        }
    }

    public class ReturnOrderModel : ReturnOrderBase
    {
        public ReturnOrderModel() : base()
        {
        }
    }

    public class ReturnOrderFlat : ReturnOrderBase
    {
        public ReturnOrderFlat() : base()
        {
        }
    }
}
