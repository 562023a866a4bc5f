namespace Client.Base.Base
{
    /// <summary>The error of a failed translation, as kept with its local event.</summary>
    public class ErrorCodeModel
    {
        public TranslateErrorCode TranslateErrorCode { get; set; }
        public string Tag { get; set; }
        public string Info { get; set; }
    }
}
