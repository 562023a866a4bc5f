/*
 * Holds one PDF page for display: the source file, a thumbnail bitmap, the page's position and a
 * rotation angle. Every property except PagesCount raises a change notification through
 * RaisePropertyChanged from ConvertModel.
 */
using System.Windows;
using System.Windows.Media.Imaging;

namespace Client.Modules.Components.Models
{
    public class PdfPageModel : ConvertModel
    {
        private string _srcPdfPath;

        private BitmapImage _pageThumbnail;
        private int _pageIndex;
        private double _rotateAngle;

        /// <summary>
        /// This is a plain auto-property with no change notification, so bindings don't see later
        /// updates to it.
        /// </summary>
        public int PagesCount { get; set; }

        public string SrcPdfPath
        {
            get { return _srcPdfPath; }
            set
            {
                _srcPdfPath = value;
                // The string literal must match the property name for bindings to update, and the
                // notification fires on every assignment, even when the value is unchanged.
                RaisePropertyChanged("SrcPdfPath");
            }
        }

        public BitmapImage PageThumbnail
        {
            get { return _pageThumbnail; }
            set { _pageThumbnail = value; RaisePropertyChanged("PageThumbnail"); }
        }

        public int PageIndex
        {
            get { return _pageIndex; }
            set
            {
                _pageIndex = value;
                RaisePropertyChanged("PageIndex");
            }
        }

        public double RotateAngle
        {
            get { return _rotateAngle; }
            set
            {
                _rotateAngle = value;
                RaisePropertyChanged("RotateAngle");
            }
        }
    }
}
