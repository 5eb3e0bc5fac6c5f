// Stand-ins for the sibling modules' enums (client and product management), which live in other
// repositories. No member is named by this module.
namespace ClientManagement.Clients
{
    public enum ClientChannel
    {
    }
}

namespace ProductManagement.Products
{
    public enum ProductPackageType
    {
    }

    public enum ProductLevel
    {
    }
}
