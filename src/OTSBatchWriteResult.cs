namespace SaleManagement
{
    /// <summary>
    /// The outcome of a batch write to the table store.
    /// </summary>
    public class OTSBatchWriteResult<T>
    {
    }
}
