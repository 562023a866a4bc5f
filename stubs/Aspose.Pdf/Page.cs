/*
 * Stand-in for Aspose.PDF's Page: its number (from 1) and its size in points.
 */
namespace Aspose.Pdf
{
    public class Page
    {
        internal Page(int number, double width, double height)
        {
            Number = number;
            Width = width;
            Height = height;
        }

        public int Number { get; }

        internal double Width { get; }

        internal double Height { get; }
    }
}
