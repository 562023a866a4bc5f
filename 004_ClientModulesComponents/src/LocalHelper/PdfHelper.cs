/*
 * Renders pages of PDF files to JPEG with Aspose.Pdf at 150 dpi and quality 100, then scales them
 * to fixed-width thumbnails returned as byte arrays, temp file paths or WPF BitmapImages. Public
 * entry points either open the document from a path and password or take an already opened
 * Aspose.Pdf.Document. They pass it to private rendering helpers that produce one in-memory stream
 * or temp JPEG file per page, and hand those to the GetImageThumbnails family, which resizes them
 * with System.Drawing. Public path-based overloads dispose the documents they open, while
 * overloads taking a Document leave it with the caller.
 */
using Aspose.Pdf.Devices;
using Core.Model;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Media.Imaging;

namespace Client.Modules.Components.LocalHelper
{
    public class PdfHelper
    {
        /// <summary>
        /// 获取指定PDF的页数
        /// </summary>
        /// <param name="fileName">指定要获取页数的Pdf文件路径</param>
        /// <param name="password">PDF密码</param>
        /// <returns></returns>
        public static int GetPdfPagesCount(string fileName, string password=null)
        {
            // A document that fails to open comes back null, so the count is 0 for a missing file
            // or a wrong password as well as for an empty document; using on a null reference is
            // allowed and disposes nothing.
            using (var pdfDocument = OpenPdfWithPassword(fileName, password))
                return pdfDocument?.Pages.Count ?? 0;
        }

        /// <summary>
        /// 根据密码获取PdfDocument
        /// </summary>
        /// <param name="pdfPath"></param>
        /// <param name="password"></param>
        /// <param name="isthorwexception"></param>
        /// <returns></returns>
        public static Aspose.Pdf.Document OpenPdfWithPassword(string pdfPath, string password, bool isthorwexception = false)
        {
            // Any exception from the Aspose constructor, such as a wrong password or an unreadable
            // file, becomes a null result unless isthorwexception is true, in which case it is
            // thrown to the caller, so callers must check for null.
            try
            {
                return new Aspose.Pdf.Document(pdfPath, password);
            }
            catch (Exception ex)
            {
                if (isthorwexception)
                {
                    throw ex;
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// 获取Pdf首页文档缩略图
        /// </summary>
        /// <param name="pdfPath">pdf路径</param>
        /// <param name="password">密码</param>
        /// <returns></returns>
        public static byte[] GetPdfFirstPageThumbnail(string pdfPath, string password = "")
        {
            // Asks for page 1 only, so the result is that page's thumbnail bytes, or null when the
            // document has no pages; unlike GetPdfPagesCount, failures opening the file surface as
            // exceptions, because the path overload of GetNumbersOfPdfPagesToMemoryStream opens
            // the document without OpenPdfWithPassword.
            return GetPdfPageThumbnails(pdfPath, new List<int>() { 1 }, password).FirstOrDefault();
        }


        /// <summary>
        /// Opens the file through OpenPdfWithPassword and returns page 1 as a frozen 300-pixel-wide
        /// BitmapImage, or null when the file cannot be opened or has no page 1; the using
        /// statement covers the whole if block, so the document is disposed after rendering.
        /// </summary>
        public static BitmapImage GetPdfFirstPageThumbnailImage(string pdfPath, string password = "")
        {
            using (var pdfDocument = OpenPdfWithPassword(pdfPath, password))
            if (pdfDocument != null)
            {
                var memoryStreams = GetNumbersOfPdfPagesToMemoryStream(pdfDocument, new List<int>() { 1 });

                if (memoryStreams != null)
                {
                    return GetBitmapImageThumbnails(memoryStreams).FirstOrDefault();
                }
            }

            return null;
        }

        /// <summary>
        /// Same as the path overload but renders from a document the caller already opened and
        /// still owns; it is not disposed here, and pdfDocument must not be null.
        /// </summary>
        public static BitmapImage GetPdfFirstPageThumbnailImage(Aspose.Pdf.Document pdfDocument)
        {
                var memoryStreams = GetNumbersOfPdfPagesToMemoryStream(pdfDocument, new List<int>() { 1 });
                if (memoryStreams != null)
                {
                    return GetBitmapImageThumbnails(memoryStreams).FirstOrDefault();
                }
            return null;
        }

        /// <summary>
        /// 获取所有页面的缩略图
        /// </summary>
        /// <param name="pdfPath"></param>
        /// <param name="password"></param>
        public static List<BitmapImage> GetPdfAllPageThumbnailToBitmapImage(string pdfPath, string password = "",Action<int,int> ToBitmapComplete = null)
        {
            // Returns null when the file fails to open or has no pages; otherwise every page is
            // converted and ToBitmapComplete, if given, is called after each one.
            using (var pdfDocument = OpenPdfWithPassword(pdfPath, password))
            if (pdfDocument != null && pdfDocument.Pages != null && pdfDocument.Pages.Count>0)
            {
                return GetAllOfPdfPagesToBitmapImage(pdfDocument, ToBitmapComplete);
            }

            return null;
        }


        /// <summary>
        /// 根据页码列表获取Pdf缩略图列表
        /// </summary>
        /// <param name="pdfPath"></param>
        /// <param name="pageNumList"></param>
        /// <param name="password"></param>
        /// <returns></returns>
        public static List<byte[]> GetPdfPageThumbnails(string pdfPath, List<int> pageNumList, string password)
        {
            // GetNumbersOfPdfPagesToMemoryStream returns null when none of the requested page
            // numbers exist, which becomes an empty list here; a partial match throws instead.
            var pdfmemoryStreams = GetNumbersOfPdfPagesToMemoryStream(pdfPath, pageNumList, password);
            return pdfmemoryStreams == null ? new List<byte[]>() : GetImageThumbnails(pdfmemoryStreams);
        }

        /// <summary>
        /// 根据页码列表获取Pdf缩略图列表
        /// </summary>
        /// <param name="pdfPath"></param>
        /// <param name="pageNumList"></param>
        /// <param name="password"></param>
        /// <returns></returns>
        public static List<string> GetPdfPageThumbnailsPathList(string pdfPath, List<int> pageNumList, string password)
        {
            // Renders the requested pages to full-size temp JPEG files, then writes a scaled copy
            // of each to another temp file; the full-size files are deleted in the finally block
            // whether or not thumbnailing succeeds, so only the thumbnail paths survive and the
            // caller must delete them.
            var pdfmemoryStreams = Pdf2JpgFile(pdfPath, pageNumList, password);
            try
            {
                // If Pdf2JpgFile returned null for an invalid password, GetImageThumbnailsFile
                // returns null too, and the ?. in the finally block skips cleanup.
                return GetImageThumbnailsFile(pdfmemoryStreams);
            }
            finally
            {
                pdfmemoryStreams?.ForEach(p => { if (File.Exists(p)) File.Delete(p); });
            }
        }

        /// <summary>
        /// 根据页码列表获取Pdf缩略图列表
        /// </summary>
        /// <param name="pdfDocument"></param>
        /// <param name="pageNumList"></param>
        /// <returns></returns>
        public static List<string> GetPdfPageThumbnailsPathList(Aspose.Pdf.Document pdfDocument, List<int> pageNumList)
        {
            // The document stays open and owned by the caller; the numbers index pdfDocument.Pages
            // directly, so each must be a valid 1-based page number.
            var pdfmemoryStreams = Pdf2JpgFile(pdfDocument, pageNumList);
            return GetImageThumbnailsFile(pdfmemoryStreams);
        }

        /// <summary>
        /// 获取PDF文档指定页的缩略,根据页数列表获取内存图像流列表
        /// </summary>
        /// <param name="pdfPath"></param>
        /// <param name="pageNumList"></param>
        /// <param name="password"></param>
        /// <returns></returns>
        private static List<MemoryStream> GetNumbersOfPdfPagesToMemoryStream(string pdfPath, List<int> pageNumList, string password)
        {
            try
            {
                // The using block disposes the document once the page streams have been produced.
                using (Aspose.Pdf.Document pdfDocument = new Aspose.Pdf.Document(pdfPath, password))
                    return GetNumbersOfPdfPagesToMemoryStream(pdfDocument, pageNumList);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 获取PDF文档指定页的缩略,根据页数列表获取内存图像流列表
        /// </summary>
        /// <param name="pdfDocument"></param>
        /// <param name="pageNumList"></param>
        /// <returns></returns>
        private static List<MemoryStream> GetNumbersOfPdfPagesToMemoryStream(Aspose.Pdf.Document pdfDocument, List<int> pageNumList)
        {
            try
            {
                // Pages are chosen in document order by matching Page.Number against the list, so
                // the output follows document order rather than list order: for {3, 1} on a
                // five-page file the streams are page 1, then page 3.
                var pages = pdfDocument.Pages.Cast<Aspose.Pdf.Page>().Where(p => pageNumList.Contains(p.Number)).ToList();
                // No matching page at all yields null rather than an empty list, which callers
                // treat as nothing to show.
                if (pages.Any())
                {
                    // Each requested number must match a distinct page; duplicates or out-of-range
                    // numbers make the counts differ and throw below, e.g. {1, 1} matches one page
                    // against two entries, as does {1, 9} on a five-page file.
                    if (pages.Count == pageNumList.Count)
                    {
                        List<MemoryStream> streams = pages.Select(page =>
                        {
                            // Each page is rendered at 150 dpi with JPEG quality 100 into its own
                            // stream, which is returned open; GetImageThumbnails and
                            // GetSingleBitmapImage close it after use.
                            var imgStream = new MemoryStream();
                            var resolution = new Resolution(150);
                            JpegDevice jpeg = new JpegDevice(resolution, 100);
                            jpeg.Process(page, imgStream);
                            return imgStream;
                        }).ToList();

                        return streams;
                    }
                    else
                    {
                        throw new Exception("Document Pages is not match the numerlist！");
                    }
                }
                return null;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Opens a document from a path and renders every page to an in-memory JPEG stream through
        /// GetAllOfPdfPagesToMemoryStream.
        /// </summary>
        private static List<MemoryStream> GetAllOfPdfPagesWithToStream(string fileName, string password = null)
        {
            try
            {
                Aspose.Pdf.Document pdfDocument = new Aspose.Pdf.Document(fileName, password);
                return GetAllOfPdfPagesToMemoryStream(pdfDocument);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        private static List<MemoryStream> GetAllOfPdfPagesToMemoryStream(Aspose.Pdf.Document pdfDocument)
        {
            try
            {
                var streams = new List<MemoryStream>();

                // Unlike the numbered variant, all pages are rendered in document order, and a
                // document with no pages gives an empty list, not null.
                streams = pdfDocument.Pages.Cast<Aspose.Pdf.Page>().Select(page =>
                {
                    var imgStream = new MemoryStream();
                    var resolution = new Resolution(150);
                    JpegDevice jpeg = new JpegDevice(resolution, 100);
                    jpeg.Process(page, imgStream);
                    return imgStream;
                }).ToList();
                return streams;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        private static List<BitmapImage> GetAllOfPdfPagesToBitmapImage(Aspose.Pdf.Document pdfDocument, Action<int,int> ToBitmapComplete)
        {
            try
            {
                var bitmaps = new List<BitmapImage>();

                var totalCount = pdfDocument.Pages.Count;

                var pages = pdfDocument.Pages.Cast<Aspose.Pdf.Page>().ToList();

                bitmaps = pages.Select(page =>
                {
                    var imgStream = new MemoryStream();
                    var resolution = new Resolution(150);
                    JpegDevice jpeg = new JpegDevice(resolution, 100);
                    jpeg.Process(page, imgStream);
                    // GetSingleBitmapImage scales the page to 300 pixels wide, freezes the result
                    // and closes imgStream, so no page stream outlives this lambda.
                    var bitmapimage = GetSingleBitmapImage(imgStream);
                    // The index comes from IndexOf on the page list, so it is zero-based: a
                    // three-page document reports (0, 3), (1, 3), (2, 3).
                    var index = pages.IndexOf(page);

                    // The callback runs synchronously on the calling thread while ToList
                    // enumerates, before the next page is rendered.
                    ToBitmapComplete?.Invoke(index, totalCount);

                    return bitmapimage;
                }).ToList();
                return bitmaps;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        private static List<string> Pdf2JpgFile(string pdfPath, List<int> pageNumList, string password)
        {
            try
            {
                var pathlist = new List<string>();
                // The using statement has no braces, so it governs the whole for loop and the
                // document is disposed after the last page is written.
                using (Aspose.Pdf.Document pdfDocument = new Aspose.Pdf.Document(pdfPath, password))

                for (int i = 0; i < pageNumList.Count; i++)
                {
                    try
                    {
                        // GetTempFileName creates an empty temp file and returns its path;
                        // JpegDevice then writes the rendered page into it, so each entry in
                        // pathlist is a file the caller must delete.
                        var tempName = System.IO.Path.GetTempFileName();
                        var resolution = new Resolution(150);
                        JpegDevice jpegDev = new JpegDevice(resolution, 100);
                        // Pages are indexed by the listed numbers, so the output keeps the list's
                        // order and duplicates, e.g. {3, 1, 3} yields three files for pages 3, 1
                        // and 3, unlike GetNumbersOfPdfPagesToMemoryStream.
                        jpegDev.Process(pdfDocument.Pages[pageNumList[i]], tempName);
                        pathlist.Add(tempName);
                    }
                    catch (Aspose.Pdf.Exceptions.InvalidPasswordException ex)
                    {
                        // An invalid password raised while rendering one page is logged and its
                        // message takes that page's slot, so the list still has one entry per
                        // requested page and later pages are still tried.
                        Lib.Log.Log.Error(ex.Message, ex);
                        pathlist.Add(ex.Message);
                    }
                }

                return pathlist;
            }
            catch (Aspose.Pdf.Exceptions.InvalidPasswordException ex)
            {
                // An invalid password raised while opening the document yields null, which
                // GetImageThumbnailsFile turns into a null result.
                Lib.Log.Log.Error(ex.Message, ex);
                return null;
            }
            catch (Exception e)
            {
                // Any other failure is logged and surfaced as PdfOperateException.
                Lib.Log.Log.Error(e.Message, e);
                throw new PdfOperateException();
            }
        }


        /// <summary>
        /// Same rendering as the path overload, against a document the caller keeps open and owns;
        /// the same per-page and whole-call password handling applies.
        /// </summary>
        private static List<string> Pdf2JpgFile(Aspose.Pdf.Document pdfDocument, List<int> pageNumList)
        {
            try
            {
                var pathlist = new List<string>();

                for (int i = 0; i < pageNumList.Count; i++)
                {
                    try
                    {
                        var tempName = System.IO.Path.GetTempFileName();
                        var resolution = new Resolution(150);
                        JpegDevice jpegDev = new JpegDevice(resolution, 100);
                        jpegDev.Process(pdfDocument.Pages[pageNumList[i]], tempName);
                        pathlist.Add(tempName);
                    }
                    catch (Aspose.Pdf.Exceptions.InvalidPasswordException ex)
                    {
                        Lib.Log.Log.Error(ex.Message, ex);
                        pathlist.Add(ex.Message);
                    }
                }

                return pathlist;
            }
            catch (Aspose.Pdf.Exceptions.InvalidPasswordException ex)
            {
                Lib.Log.Log.Error(ex.Message, ex);
                return null;
            }
            catch (Exception e)
            {
                Lib.Log.Log.Error(e.Message, e);
                throw new PdfOperateException();
            }
        }

        /// <summary>
        /// 图片列表转换成缩略图列表
        /// </summary>
        /// <param name="imageList"></param>
        /// <param name="width"></param>
        /// <returns></returns>
        public static List<byte[]> GetImageThumbnails(string[] imageList, int width = 300)
        {
            var thumbList = new List<byte[]>();
            int sourceX = 0, sourceY = 0;
            foreach (var path in imageList)
            {
                // Image.FromFile keeps the file locked until sourceImage is disposed in the
                // finally block.
                var sourceImage = Image.FromFile(path);

                int destWidth = width;
                // Height scales by the same ratio as width with integer division truncating: a
                // 1240 x 1754 page at width 300 gives 1754 * 300 / 1240 = 424 pixels.
                int destHeight = (sourceImage.Height * destWidth / sourceImage.Width);

                Image destImage = new Bitmap(destWidth, destHeight);
                Graphics graphics = Graphics.FromImage(destImage);
                graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.High;
                graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                // Drawing the whole source rectangle into the full destination bitmap with
                // high-quality interpolation is the actual resize step.
                graphics.DrawImage(sourceImage,
                                   new Rectangle(0, 0, destWidth, destHeight),
                                   new Rectangle(sourceX, sourceY, sourceImage.Width, sourceImage.Height),
                                   GraphicsUnit.Pixel);

                try
                {
                    using (var memoryStream = new MemoryStream())
                    {
                        // Re-encodes the thumbnail as JPEG and copies the bytes out, so the
                        // returned arrays do not depend on the disposed stream.
                        destImage.Save(memoryStream, ImageFormat.Jpeg);
                        thumbList.Add(memoryStream.ToArray());
                    }
                }
                catch (Exception)
                {
                    throw;
                }
                finally
                {
                    sourceImage.Dispose();
                    destImage.Dispose();
                    graphics.Dispose();
                }
            }

            return thumbList;
        }

        /// <summary>
        /// 图片文件列表转换成缩略图文件列表
        /// </summary>
        /// <param name="imageFileList"></param>
        /// <param name="width"></param>
        /// <returns></returns>
        public static List<string> GetImageThumbnailsFile(List<string> imageFileList, int width = 300)
        {
            // A null or empty list returns null rather than an empty list; this also covers
            // Pdf2JpgFile's null result for an invalid password.
            if (imageFileList == null || !imageFileList.Any())
            {
                return null;
            }

            var thumbList = new List<string>();
            int sourceX = 0, sourceY = 0;
            foreach (var path in imageFileList)
            {
                var sourceImage = Image.FromFile(path);

                int destWidth = width;
                int destHeight = (sourceImage.Height * destWidth / sourceImage.Width);

                Image destImage = new Bitmap(destWidth, destHeight);
                Graphics graphics = Graphics.FromImage(destImage);
                graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.High;
                graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                graphics.DrawImage(sourceImage,
                                   new Rectangle(0, 0, destWidth, destHeight),
                                   new Rectangle(sourceX, sourceY, sourceImage.Width, sourceImage.Height),
                                   GraphicsUnit.Pixel);

                try
                {
                    // Each thumbnail goes to a fresh temp file; the caller owns the returned
                    // paths, and the source files are left in place.
                    var tempPath = System.IO.Path.GetTempFileName();
                    destImage.Save(tempPath, ImageFormat.Jpeg);
                    thumbList.Add(tempPath);
                }
                finally
                {
                    sourceImage.Dispose();
                    destImage.Dispose();
                    graphics.Dispose();
                }
            }

            return thumbList;
        }

        /// <summary>
        /// 内存流图像列表转换成缩略图
        /// </summary>
        /// <param name="imageStreamList"></param>
        /// <param name="width"></param>
        /// <returns></returns>
        public static List<byte[]> GetImageThumbnails(List<MemoryStream> imageStreamList, int width = 300)
        {
            var thumbList = new List<byte[]>();
            int sourceX = 0, sourceY = 0;

            foreach (var imgStream in imageStreamList)
            {
                // Each stream must hold a complete encoded image, such as the JPEG streams from
                // GetNumbersOfPdfPagesToMemoryStream.
                var sourceImage = Image.FromStream(imgStream);

                int destWidth = width;
                int destHeight = (sourceImage.Height * destWidth / sourceImage.Width);

                Image destImage = new Bitmap(destWidth, destHeight);
                Graphics graphics = Graphics.FromImage(destImage);
                graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.High;
                graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                graphics.DrawImage(sourceImage,
                                   new Rectangle(0, 0, destWidth, destHeight),
                                   new Rectangle(sourceX, sourceY, sourceImage.Width, sourceImage.Height),
                                   GraphicsUnit.Pixel);

                try
                {
                    using (var memoryStream = new MemoryStream())
                    {
                        destImage.Save(memoryStream, ImageFormat.Jpeg);
                        thumbList.Add(memoryStream.ToArray());
                    }
                    // Input streams are closed once their thumbnail is encoded, so the caller's
                    // list holds closed streams afterward and must not reuse them.
                    imgStream.Close();
                    imgStream.Dispose();
                }
                catch (Exception)
                {
                    throw;
                }
                finally
                {
                    sourceImage.Dispose();
                    destImage.Dispose();
                    graphics.Dispose();
                }
            }

            return thumbList;
        }

        /// <summary>
        /// 内存流图像列表转换成缩略图
        /// </summary>
        /// <param name="imageStreamList"></param>
        /// <param name="width"></param>
        /// <returns></returns>
        public static List<BitmapImage> GetBitmapImageThumbnails(List<MemoryStream> imageStreamList, int width = 300)
        {
            var thumbList = new List<BitmapImage>();

            foreach (var imgStream in imageStreamList)
            {
                // GetSingleBitmapImage consumes and closes each stream; the list itself is left
                // holding the closed streams.
                var singlebitmapImage = GetSingleBitmapImage(imgStream, width);
                thumbList.Add(singlebitmapImage);
            }
            return thumbList;
        }

        /// <summary>
        /// Scales one encoded image stream to width pixels wide, keeping aspect ratio with integer
        /// division, and returns a frozen BitmapImage built from a JPEG copy of the result;
        /// imgStream is closed on success.
        /// </summary>
        public static BitmapImage GetSingleBitmapImage(MemoryStream imgStream, int width = 300)
        {
            int sourceX = 0, sourceY = 0;
            var sourceImage = Image.FromStream(imgStream);

            int destWidth = width;
            int destHeight = (sourceImage.Height * destWidth / sourceImage.Width);

            Image destImage = new Bitmap(destWidth, destHeight);
            Graphics graphics = Graphics.FromImage(destImage);
            graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.High;
            graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            graphics.DrawImage(sourceImage,
                               new Rectangle(0, 0, destWidth, destHeight),
                               new Rectangle(sourceX, sourceY, sourceImage.Width, sourceImage.Height),
                               GraphicsUnit.Pixel);
            BitmapImage thumbbmi = new BitmapImage();
            try
            {
                using (var memoryStream = new MemoryStream())
                {
                    destImage.Save(memoryStream, ImageFormat.Jpeg);

                    thumbbmi.BeginInit();
                    // The BitmapImage reads from a separate copy of the bytes because the using
                    // block disposes memoryStream right after; the copy stays as its source.
                    thumbbmi.StreamSource = new MemoryStream(memoryStream.ToArray());
                    thumbbmi.EndInit();
                    // Freezing makes the image read-only and usable from threads other than the
                    // one that built it.
                    thumbbmi.Freeze();
                }
                imgStream.Close();
                imgStream.Dispose();
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                sourceImage.Dispose();
                destImage.Dispose();
                graphics.Dispose();
            }
            return thumbbmi;
        }


        /// <summary>
        /// 图片列表转换成缩略图
        /// </summary>
        /// <param name="imageList"></param>
        /// <param name="width"></param>
        /// <returns></returns>
        public static List<BitmapImage> GetBitmapImageThumbnails(List<string> imageList, int width = 300)
        {
            var thumbList = new List<BitmapImage>();
            int sourceX = 0, sourceY = 0;
            foreach (var path in imageList)
            {
                var sourceImage = Image.FromFile(path);

                int destWidth = width;
                int destHeight = (sourceImage.Height * destWidth / sourceImage.Width);

                Image destImage = new Bitmap(destWidth, destHeight);
                Graphics graphics = Graphics.FromImage(destImage);
                graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.High;
                graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                graphics.DrawImage(sourceImage,
                                   new Rectangle(0, 0, destWidth, destHeight),
                                   new Rectangle(sourceX, sourceY, sourceImage.Width, sourceImage.Height),
                                   GraphicsUnit.Pixel);

                try
                {
                    using (var memoryStream = new MemoryStream())
                    {
                        destImage.Save(memoryStream, ImageFormat.Jpeg);

                        // These images are not frozen, so unlike GetSingleBitmapImage they can be
                        // used only on the thread that created them.
                        BitmapImage thumbbmi = new BitmapImage();
                        thumbbmi.BeginInit();
                        thumbbmi.StreamSource = new MemoryStream(memoryStream.ToArray());
                        thumbbmi.EndInit();
                        thumbList.Add(thumbbmi);
                    }
                }
                catch (Exception)
                {
                    throw;
                }
                finally
                {
                    sourceImage.Dispose();
                    destImage.Dispose();
                    graphics.Dispose();
                }
            }

            return thumbList;
        }

        public static BitmapImage ByteArrayToBitmapImage(byte[] array)
        {
            using (var ms = new System.IO.MemoryStream(array))
            {
                var image = new BitmapImage();
                image.BeginInit();
                // OnLoad makes EndInit read the whole stream into the image, so disposing ms at
                // the end of the using block does not affect it.
                image.CacheOption = BitmapCacheOption.OnLoad;
                image.StreamSource = ms;
                image.EndInit();
                image.Freeze();
                return image;
            }
        }

    }
}
