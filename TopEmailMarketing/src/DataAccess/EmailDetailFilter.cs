namespace DataAccess.Filters
{
    /// <summary>
    /// Empty Sender or Receiver means no condition on it. FromDate and ToDate are Unix seconds;
    /// PageIndex starts at 1.
    /// </summary>
    public class EmailDetailFilter
    {
        public string MachineId { get; set; }
        public string Sender { get; set; }
        public string Receiver { get; set; }
        public long FromDate { get; set; }
        public long ToDate { get; set; }
        public int PageIndex { get; set; }
        public int PageSize { get; set; }
    }
}
