/*
 * The palette in use and the background image's opacity; the instance lives in the application's
 * resources under the key "paletteManager".
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace Client.Controls.Themes
{
    public class PaletteManager : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>Whether the connection to the server is lost.</summary>
        public static bool IsDisConnected { get; set; }

        private Pallette _Pallette = new Pallette();
        public Pallette Pallette
        {
            get { return _Pallette; }
            set { _Pallette = value; RaisePropertyChanged(); }
        }

        private double _ImageOpacity = 1.0;
        public double ImageOpacity
        {
            get { return _ImageOpacity; }
            set { _ImageOpacity = value; RaisePropertyChanged(); }
        }

        private bool _IsImage;
        /// <summary>Whether the user's background image shows.</summary>
        public bool IsImage
        {
            get { return _IsImage; }
            set { _IsImage = value; RaisePropertyChanged(); }
        }

        void RaisePropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
