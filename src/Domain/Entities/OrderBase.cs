/*
 * Builds order types on OrderCommonBase and maps the IEmployeeBase creator and modifier IDs onto
 * it. The abstract OrderBase implements the interface explicitly, and Order re-implements it
 * identically. Both forward each of the four nullable Guid properties to the inherited property of
 * the same name, so the interface and class views share one value. ShortDto, Model and Flat add
 * nothing.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Zennovik.Core.Domain;
using Zennovik.Core.Domain.Entities.SaleManagement;

namespace SaleManagement.Domain.Entities
{
    public abstract class OrderBase : OrderCommonBase, IEmployeeBase
    {
        protected OrderBase() : base()
        {
        }

        #region ISignoffBase
        /// <summary>
        /// These are explicit implementations, visible only through an IEmployeeBase reference.
        /// Here base means OrderCommonBase, so each accessor reaches the inherited property rather
        /// than recursing.
        /// </summary>
        Guid? IEmployeeBase.CreatedByEmployeeId
        {
            get { return base.CreatedByEmployeeId; }
            set { base.CreatedByEmployeeId = value; }
        }
        Guid? IEmployeeBase.CreatedByEmployerId
        {
            get { return base.CreatedByEmployerId; }
            set { base.CreatedByEmployerId = value; }
        }
        Guid? IEmployeeBase.ModifiedByEmployeeId
        {
            get { return base.ModifiedByEmployeeId; }
            set { base.ModifiedByEmployeeId = value; }
        }
        Guid? IEmployeeBase.ModifiedByEmployerId
        {
            get { return base.ModifiedByEmployerId; }
            set { base.ModifiedByEmployerId = value; }
        }
        #endregion
    }

    /// <summary>
    /// Re-listing IEmployeeBase makes these explicit members replace OrderBase's for Order
    /// instances. Order has no declared constructor, so the default one calls the protected
    /// OrderBase constructor.
    /// </summary>
    public class Order : OrderBase, IEmployeeBase
    {
        #region ISignoffBase
        Guid? IEmployeeBase.CreatedByEmployeeId
        {
            get { return base.CreatedByEmployeeId; }
            set { base.CreatedByEmployeeId = value; }
        }
        Guid? IEmployeeBase.CreatedByEmployerId
        {
            get { return base.CreatedByEmployerId; }
            set { base.CreatedByEmployerId = value; }
        }
        Guid? IEmployeeBase.ModifiedByEmployeeId
        {
            get { return base.ModifiedByEmployeeId; }
            set { base.ModifiedByEmployeeId = value; }
        }
        Guid? IEmployeeBase.ModifiedByEmployerId
        {
            get { return base.ModifiedByEmployerId; }
            set { base.ModifiedByEmployerId = value; }
        }
        #endregion
    }

    public class OrderShortDto : OrderBase
    {
        public OrderShortDto() : base()
        {
        }
    }

    public class OrderModel : OrderBase
    {
        public OrderModel() : base()
        {
        }
    }

    public class OrderFlat : OrderBase
    {
        public OrderFlat() : base()
        {
        }
    }
}
