namespace Client.Modules.Components.LocalHelper
{
    /// <summary>A choice of files and folders: the names chosen in SelectPath; InitialDirectory is where the next choice starts.</summary>
    public class OpenFileDialogEx
    {
        public static string InitialDirectory { get; set; }

        public string[] FileNames { get; set; }

        public string SelectPath { get; set; }
    }
}
