/*
 * Stand-in for Aspose.PDF's Resolution: dots per inch of a page's picture.
 */
namespace Aspose.Pdf.Devices
{
    public class Resolution
    {
        public Resolution(int value)
        {
            Value = value;
        }

        public int Value { get; }
    }
}
