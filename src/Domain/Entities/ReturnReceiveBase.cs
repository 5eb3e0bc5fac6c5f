/*
 * Builds return-receive types on ReturnReceiveCommonBase. The abstract base has a protected
 * constructor, so only its three subclasses, ShortDto, Model and Flat, can be instantiated; they
 * add no members.
 */
using System.ComponentModel.DataAnnotations;
using Zennovik.Core.Domain;
using Zennovik.Core.Domain.Entities.SaleManagement;

namespace SaleManagement.Domain.Entities
{
    public abstract class ReturnReceiveBase : ReturnReceiveCommonBase
    {
        protected ReturnReceiveBase() : base()
        {
        }
    }

    public class ReturnReceiveShortDto : ReturnReceiveBase
    {
        public ReturnReceiveShortDto() : base()
        {
        }
    }

    public class ReturnReceiveModel : ReturnReceiveBase
    {
        public ReturnReceiveModel() : base()
        {
        }
    }

    public class ReturnReceiveFlat : ReturnReceiveBase
    {
        public ReturnReceiveFlat() : base()
        {
        }
    }
}
