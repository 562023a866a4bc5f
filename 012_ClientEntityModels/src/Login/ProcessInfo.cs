namespace Client.EntityModels.Login
{
    /// <summary>A running process of the program and its domain.</summary>
    public class ProcessInfo
    {
        public int ID { get; set; }
        public string DominType { get; set; }
        public string ExtendInfo { get; set; }
    }
}
