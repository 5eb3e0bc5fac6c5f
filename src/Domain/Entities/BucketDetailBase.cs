/*
 * Builds bucket-detail types on BucketDetailCommonBase: one base class and five subclasses. None
 * of them adds members, so each carries the inherited shape unchanged and differs only by type.
 */
using System.ComponentModel.DataAnnotations;
using Zennovik.Core.Domain;
using Zennovik.Core.Domain.Entities.BucketManager;

namespace SaleManagement.Domain.Entities
{
    /// <summary>
    /// Public and non-abstract, so this base can be created directly too. Its constructor only
    /// chains to the common base, so all setup comes from there.
    /// </summary>
    public class BucketDetailBase : BucketDetailCommonBase
    {
        public BucketDetailBase() : base()
        {
        }
    }

    public class BucketDetail : BucketDetailBase
    {
        public BucketDetail() : base()
        {
        }
    }

    public class BucketDetailDto : BucketDetailBase
    {
        public BucketDetailDto() : base()
        {
        }
    }

    public class BucketDetailShortDto : BucketDetailBase
    {
        public BucketDetailShortDto() : base()
        {
        }
    }

    public class BucketDetailModel : BucketDetailBase
    {
        public BucketDetailModel() : base()
        {
        }
    }

    public class BucketDetailFlat : BucketDetailBase
    {
        public BucketDetailFlat() : base()
        {
        }
    }
}
