/*
 * The colours of the current palette, by name. A palette file or a .telbezo colour file sets them
 * by these names; the views bind to them.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Media;

namespace Client.Controls.Themes
{
    public class Pallette : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        void RaisePropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        private Color _ESBlurColor;
        public Color ESBlurColor
        {
            get { return _ESBlurColor; }
            set { _ESBlurColor = value; RaisePropertyChanged(); }
        }

        private Color _ESCloseColor;
        public Color ESCloseColor
        {
            get { return _ESCloseColor; }
            set { _ESCloseColor = value; RaisePropertyChanged(); }
        }

        private Color _ESMFDarkBack;
        public Color ESMFDarkBack
        {
            get { return _ESMFDarkBack; }
            set { _ESMFDarkBack = value; RaisePropertyChanged(); }
        }

        private Color _ESMFDarkText;
        public Color ESMFDarkText
        {
            get { return _ESMFDarkText; }
            set { _ESMFDarkText = value; RaisePropertyChanged(); }
        }

        private Color _ESMFDarkTitle;
        public Color ESMFDarkTitle
        {
            get { return _ESMFDarkTitle; }
            set { _ESMFDarkTitle = value; RaisePropertyChanged(); }
        }

        private Color _ESMFDoubleNo;
        public Color ESMFDoubleNo
        {
            get { return _ESMFDoubleNo; }
            set { _ESMFDoubleNo = value; RaisePropertyChanged(); }
        }

        private Color _ESMFMenuBack;
        public Color ESMFMenuBack
        {
            get { return _ESMFMenuBack; }
            set { _ESMFMenuBack = value; RaisePropertyChanged(); }
        }

        private Color _ESMFSelectedBack;
        public Color ESMFSelectedBack
        {
            get { return _ESMFSelectedBack; }
            set { _ESMFSelectedBack = value; RaisePropertyChanged(); }
        }

        private Color _ESMFText;
        public Color ESMFText
        {
            get { return _ESMFText; }
            set { _ESMFText = value; RaisePropertyChanged(); }
        }

        private Color _ESMainColor;
        public Color ESMainColor
        {
            get { return _ESMainColor; }
            set { _ESMainColor = value; RaisePropertyChanged(); }
        }

        private Color _ESMaskText;
        public Color ESMaskText
        {
            get { return _ESMaskText; }
            set { _ESMaskText = value; RaisePropertyChanged(); }
        }

        private Color _ESMenuForground;
        public Color ESMenuForground
        {
            get { return _ESMenuForground; }
            set { _ESMenuForground = value; RaisePropertyChanged(); }
        }

        private Color _ESMenuOverBack;
        public Color ESMenuOverBack
        {
            get { return _ESMenuOverBack; }
            set { _ESMenuOverBack = value; RaisePropertyChanged(); }
        }

        private Color _ESSqureMenuEage;
        public Color ESSqureMenuEage
        {
            get { return _ESSqureMenuEage; }
            set { _ESSqureMenuEage = value; RaisePropertyChanged(); }
        }

        private Color _ESText;
        public Color ESText
        {
            get { return _ESText; }
            set { _ESText = value; RaisePropertyChanged(); }
        }

        private Color _ESWhiteText;
        public Color ESWhiteText
        {
            get { return _ESWhiteText; }
            set { _ESWhiteText = value; RaisePropertyChanged(); }
        }

        private Color _ESWindowEnsureBack;
        public Color ESWindowEnsureBack
        {
            get { return _ESWindowEnsureBack; }
            set { _ESWindowEnsureBack = value; RaisePropertyChanged(); }
        }

        private Color _ESWindowHeaderBack;
        public Color ESWindowHeaderBack
        {
            get { return _ESWindowHeaderBack; }
            set { _ESWindowHeaderBack = value; RaisePropertyChanged(); }
        }

        private Color _ESWindowNormalBack;
        public Color ESWindowNormalBack
        {
            get { return _ESWindowNormalBack; }
            set { _ESWindowNormalBack = value; RaisePropertyChanged(); }
        }
    }
}
