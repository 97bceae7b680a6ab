namespace LINQtoCSV
{
    /// <summary>
    /// A row of CSV fields accessed by position through DataRowItem entries.
    /// </summary>
    public interface IDataRow
    {
        void Clear();

        void Add(DataRowItem item);

        // this operator returns a reference to the DataRowItem
        DataRowItem this[int index] { get; set; }

        int Count { get; }
    }
}
