namespace TopEmailMarketing_DEMO
{
    /// <summary>
    /// The envelope the licence records travel in: str holds the encoded JSON.
    /// </summary>
    public class License_mahoa
    {
        public string str { get; set; }
    }
}
