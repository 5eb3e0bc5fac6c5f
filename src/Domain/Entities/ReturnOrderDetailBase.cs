/*
 * Builds return-order-detail types on ReturnOrderDetailCommonBase. The abstract base exposes only
 * a protected constructor, so instances exist only as ShortDto, Model or Flat. None adds members,
 * and each constructor simply chains to base().
 */
using System.ComponentModel.DataAnnotations;
using Zennovik.Core.Domain;
using Zennovik.Core.Domain.Entities.SaleManagement;

namespace SaleManagement.Domain.Entities
{
    public abstract class ReturnOrderDetailBase : ReturnOrderDetailCommonBase
    {
        protected ReturnOrderDetailBase() : base()
        {
        }
    }

    public class ReturnOrderDetailShortDto : ReturnOrderDetailBase
    {
        public ReturnOrderDetailShortDto() : base()
        {
        }
    }

    public class ReturnOrderDetailModel : ReturnOrderDetailBase
    {
        public ReturnOrderDetailModel() : base()
        {
        }
    }

    public class ReturnOrderDetailFlat : ReturnOrderDetailBase
    {
        public ReturnOrderDetailFlat() : base()
        {
        }
    }
}
