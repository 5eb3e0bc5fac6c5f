namespace SaleManagement
{
    /// <summary>
    /// The outcome of a batch read from the table store.
    /// </summary>
    public class OTSBatchReadResult<T>
    {
    }
}
