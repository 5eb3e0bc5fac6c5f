using System;

namespace SaleManagement.SalesExpenseOrders;

/// <summary>
/// One expense line, stored inside the order's JSON column. Amount is summed into the order's
/// TotalAmount.
/// </summary>
public class SalesExpenseOrderItem
{
    /// <summary>
    /// 来源code
    /// 外部情况下可以理解成工单code
    /// 非外部情况下用于跳转至对应的实际来源
    /// </summary>
    public string SourceCode { get; set; }

    /// <summary>
    /// 费用类型Id
    /// </summary>
    public Guid ExpenseTypeId { get; set; }

    /// <summary>
    /// 费用类型名称
    /// </summary>
    public string ExpenseTypeName { get; set; }

    /// <summary>
    /// 金额
    /// </summary>
    public decimal Amount { get; set; }
}
