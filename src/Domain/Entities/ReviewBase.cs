/*
 * Builds review types on ReviewCommonBase: a base class and five subclasses without members of
 * their own. Every one keeps the inherited shape unchanged.
 */
using System.ComponentModel.DataAnnotations;
using Zennovik.Core.Domain;
using Zennovik.Core.Domain.Entities.TrustManagement;

namespace SaleManagement.Domain.Entities
{
    /// <summary>
    /// Concrete with a public constructor, so it can be created directly. Construction is left
    /// entirely to the common base.
    /// </summary>
    public class ReviewBase : ReviewCommonBase
    {
        public ReviewBase() : base()
        {
        }
    }

    public class Review : ReviewBase
    {
        public Review() : base()
        {
        }
    }

    public class ReviewDto : ReviewBase
    {
        public ReviewDto() : base()
        {
        }
    }

    public class ReviewShortDto : ReviewBase
    {
        public ReviewShortDto() : base()
        {
        }
    }

    public class ReviewModel : ReviewBase
    {
        public ReviewModel() : base()
        {
        }
    }

    public class ReviewFlat : ReviewBase
    {
        public ReviewFlat() : base()
        {
        }
    }
}
