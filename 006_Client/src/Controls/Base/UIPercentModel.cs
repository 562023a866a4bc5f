namespace Client.Controls.Base
{
    /// <summary>The percent the translating ball shows.</summary>
    public class UIPercentModel : UIModel
    {
        public string Percent { get; set; }
    }
}
