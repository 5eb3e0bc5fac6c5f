/*
 * Builds invoice types on InvoiceCommonBase and maps the IEmployeeBase creator and modifier IDs
 * onto it. The abstract InvoiceBase implements the interface explicitly, and Invoice re-implements
 * it the same way. Both forward each of the four nullable Guid properties to the matching
 * inherited property, so the interface view and the class view read and write one value. ShortDto,
 * Model and Flat add nothing.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Zennovik.Core.Domain;
using Zennovik.Core.Domain.Entities.SaleManagement;

namespace SaleManagement.Domain.Entities
{
    public abstract class InvoiceBase : InvoiceCommonBase, IEmployeeBase
    {
        protected InvoiceBase() : base()
        {
        }

        #region ISignoffBase
        /// <summary>
        /// These are explicit implementations, reachable only through an IEmployeeBase reference.
        /// Here base resolves to the InvoiceCommonBase property, not back to this member.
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
    /// Because Invoice lists IEmployeeBase again, its explicit members replace InvoiceBase's for
    /// Invoice instances. Invoice declares no constructor, so its default constructor calls the
    /// protected InvoiceBase one.
    /// </summary>
    public class Invoice : InvoiceBase, IEmployeeBase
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

    public class InvoiceShortDto : InvoiceBase
    {
        public InvoiceShortDto() : base()
        {
        }
    }

    public class InvoiceModel : InvoiceBase
    {
        public InvoiceModel() : base()
        {
        }
    }

    public class InvoiceFlat : InvoiceBase
    {
        public InvoiceFlat() : base()
        {
        }
    }
}
