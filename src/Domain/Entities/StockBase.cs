/*
 * Derives a concrete StockBase from StockCommonBase. It adds nothing beyond a constructor that
 * chains to base().
 */
using System.ComponentModel.DataAnnotations;
using Zennovik.Core.Domain;
using Zennovik.Core.Domain.Entities.StockManagement;

namespace SaleManagement.Domain.Entities
{
    public class StockBase : StockCommonBase
    {
        public StockBase() : base()
        {
        }
    }
}
