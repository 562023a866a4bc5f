/*
 * Stand-in for Aspose.PDF's JpegDevice: writes a JPEG picture of a page. No served renderer loads
 * here (PdfPig.Rendering.Skia needs native Skia), so the picture is a blank white page of the
 * page's size at the resolution.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;

namespace Aspose.Pdf.Devices
{
    public class JpegDevice
    {
        readonly Resolution resolution;
        readonly int quality;

        public JpegDevice(Resolution resolution, int quality)
        {
            this.resolution = resolution;
            this.quality = quality;
        }

        public void Process(Page page, Stream output)
        {
            var width = Math.Max(1, (int)(page.Width * resolution.Value / 72));
            var height = Math.Max(1, (int)(page.Height * resolution.Value / 72));
            using (var bitmap = new Bitmap(width, height))
            {
                using (var graphics = Graphics.FromImage(bitmap))
                    graphics.Clear(Color.White);
                var codec = ImageCodecInfo.GetImageEncoders().First(c => c.FormatID == ImageFormat.Jpeg.Guid);
                var parameters = new EncoderParameters(1);
                parameters.Param[0] = new EncoderParameter(Encoder.Quality, (long)quality);
                bitmap.Save(output, codec, parameters);
            }
            output.Position = 0;
        }

        public void Process(Page page, string outputFile)
        {
            using (var stream = File.Create(outputFile))
                Process(page, stream);
        }
    }
}
