/*
 * Writes document statistics to an .xlsx workbook with ClosedXML. ExportXlsx lays each
 * ExportListModel out as a titled table with a totals row, stacks the tables down one worksheet,
 * paints listed rows red, reports progress per group, and can embed a picture of a WPF element
 * below the last table. CreateFileTables returns the last row it used, which ExportXlsx passes
 * back as the next start row. SaveToPng renders the element on the WPF dispatcher before adding it
 * as a PNG picture. The file name carries a summary of the groups and the current date.
 */
using ClosedXML.Excel;
using ClosedXML.Excel.Drawings;
using Core.ClientService.DataContract;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Data;
using Lib.Base;


namespace Client.Modules.Components.LocalHelper
{
    public class FileAnalysisHelper
    {
        /// <summary>
        /// One table in the export: Header becomes its merged title, Items its rows, and
        /// UnUsedIndexs the row offsets, counted from the table's header row, to paint red.
        /// </summary>
        public class ExportListModel
        {
            public string Header { get; set; }
            public List<DetailModel> Items { get; set; }
            public List<int> UnUsedIndexs { get; set; }
        }
        static void SetMergeTitile(IXLRange rngTitle, string titile)
        {
            rngTitle.Merge();
            rngTitle.Style.Font.SetBold().Font.SetFontSize(15).Alignment.SetHorizontal(XLAlignmentHorizontalValues.Center);
            rngTitle.Value = titile;
        }
        /// <summary>
        /// PercentAction receives the percentage done and the group index after each table.
        /// RenderElement is embedded only when it is a FrameworkElement. Returns the path actually
        /// written, which differs from the dated default when that file already exists.
        /// </summary>
        public async static Task<string> ExportXlsx(string FolderPath, List<ExportListModel> Items, Enums.FileGroupType FileGroupType, Action<double, int> PercentAction, object RenderElement)
        {
            string fileNameDetail = string.Empty;
            // Builds the name suffix. Folder gives the group count, SourceTarget and FileType list
            // each header prefixed by its row count, and any other type leaves the suffix empty.
            switch (FileGroupType)
            {
                case Enums.FileGroupType.Folder:
                    fileNameDetail = string.Format("(共{0}个文件夹)", Items.Count);
                    break;
                case Enums.FileGroupType.SourceTarget:
                    var sources = Items.Select(X => X.Header).ToArray();
                    var contents = sources.Select(X => GetHeaderInfo(Items, X)).ToList();
                    fileNameDetail = "(" + string.Join(",", contents) + ")";
                    break;
                case Enums.FileGroupType.FileType:
                    sources = Items.Select(X => X.Header).ToArray();
                    contents = sources.Select(X => GetHeaderInfo(Items, X)).ToList();
                    fileNameDetail = "(" + string.Join(",", contents) + ")";
                    break;
                default:
                    break;
            }
            FrameworkElement chart = null;
            if (RenderElement is FrameworkElement cha3)
            {
                chart = cha3;
            }
            // The workbook is built on a thread-pool thread; only the chart rendering goes back to
            // the UI dispatcher, inside SaveToPng.
            var fileName = await Task.Run(() =>
             {
                 var _fileName = Path.Combine(FolderPath, string.Format("文档统计{0}_{1:yyyyMMdd}.xlsx", fileNameDetail, DateTime.Now));
                 using (XLWorkbook wb = new XLWorkbook(XLEventTracking.Disabled))
                 {
                     var wm = "文档统计(" + DateTime.Now.ToString("yyyyMMddHHmmss") + ")";
                     var ws = wb.Worksheets.Add(wm);
                     int startRowsIndex = 0;
                     // Header row of the table being written. It starts at 2 because the first
                     // title sits in row 1 and that table's header in row 2.
                     int tmpstartindex = 2;
                     for (int i = 0; i < Items.Count; i++)
                     {
                         var _sourceLists = Items[i].Items;
                         var _title = Items[i].Header;
                         List<int> _unUsedIndexs = Items[i].UnUsedIndexs;
                         // Each table starts one row below the previous totals row. Example: with
                         // 3 rows in the first group, the title is in row 1, the header in 2, data
                         // in 3 to 5 and totals in 6, so 6 is returned and the next title goes in
                         // row 7.
                         startRowsIndex = CreateFileTables(ws, _sourceLists, startRowsIndex + 1, _title);
                         // Progress after this group; for example, the second of four groups gives
                         // 50.
                         double res = (100.00 * (double)(i + 1)) / (double)Items.Count;
                         // Row tmpstartindex + index is coloured, so index 1 is the first data row
                         // and 0 would be the header row. Example: header in row 2 and
                         // UnUsedIndexs [2] paints row 4.
                         _unUsedIndexs.ForEach(index =>
                         {
                             ws.Row(tmpstartindex + index).Style.Fill.BackgroundColor = XLColor.Red;
                             ws.Row(tmpstartindex + index).Style.Font.FontColor = XLColor.White;
                         });
                         // Next table's header row: its title is at startRowsIndex + 1 and its
                         // header one below.
                         tmpstartindex = startRowsIndex + 2;
                         PercentAction?.Invoke(res, i);
                     }
                     if (chart != null)
                     {
                         // The chart goes in column 1 on the row just below the last totals row,
                         // or in row 1 when Items is empty.
                         SaveToPng(chart, ws, startRowsIndex + 1, 1);
                     }
                     // Columns are auto-fitted first; then columns 2, 3 and 11 are fixed at width
                     // 50 with wrapping, so long text wraps instead of widening them.
                     ws.Columns().AdjustToContents();
                     ws.Column(2).Width = 50;
                     ws.Column(2).Style.Alignment.WrapText = true;
                     ws.Column(3).Width = 50;
                     ws.Column(3).Style.Alignment.WrapText = true;
                     ws.Column(11).Width = 50;
                     ws.Column(11).Style.Alignment.WrapText = true;
                     // The name holds only the date, so a second export on the same day would hit
                     // an existing file; GetNotExistFilePath supplies another path in that case.
                     if (File.Exists(_fileName))
                     {
                         _fileName = _fileName.GetNotExistFilePath(null);
                     }
                     wb.SaveAs(_fileName ?? "");
                     return _fileName;
                 }
             });
            return fileName;
        }

        /// <summary>
        /// Prefixes the header with the row count of the group whose header matches it
        /// case-insensitively. For example, 3 rows under pdf gives 3pdf, and 0 rows gives pdf
        /// alone. Single throws InvalidOperationException if two headers differ only in case.
        /// </summary>
        private static string GetHeaderInfo(List<ExportListModel> Items, string header)
        {
            int count = Items.Any(X => X.Header.ToLower() == header.ToLower()) ? Items.Single(X => X.Header.ToLower() == header.ToLower()).Items.Count : 0;
            string _title = count == 0 ? string.Empty : count.ToString();
            return $"{_title}{header}";
        }
        /// <summary>
        /// Writes a merged title across columns 1 to 11 at startRow, the rows as a table whose
        /// header sits one row below, and a yellow totals row under the last data row. Returns that
        /// totals row number, which equals startRow + Count + 2.
        /// </summary>
        public static int CreateFileTables(IXLWorksheet ws, List<DetailModel> sourceLists, int startRow, string title)
        {
            void CreateTotalCell(IXLCell _cell, string content)
            {
                _cell.AsRange().Style.Font.SetFontSize(14).Border.SetInsideBorder(XLBorderStyleValues.Thin).Border.SetOutsideBorder(XLBorderStyleValues.Thin).Font.SetBold().Font.SetFontColor(XLColor.Black).Fill.SetBackgroundColor(XLColor.Yellow).Alignment.SetHorizontal(XLAlignmentHorizontalValues.Center);
                _cell.Value = content;
            }
            var rngTitle = ws.Range(startRow, 1, startRow, 11);
            SetMergeTitile(rngTitle, title);
            startRow = startRow + 1;
            // InsertTable writes a header row from DetailModel's properties at this row, so data
            // starts one row lower, which the next increment accounts for.
            var rng = ws.Cell(startRow, 1).InsertTable(sourceLists);
            rng.Theme = XLTableTheme.None;
            rng.Style.Fill.BackgroundColor = XLColor.White;
            rng.Style.Font.FontColor = XLColor.Black;
            rng.Style.Border.TopBorder = XLBorderStyleValues.Thin;
            rng.Style.Border.InsideBorder = XLBorderStyleValues.Thin;
            rng.Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            rng.Style.Font.FontSize = 14;
            startRow = startRow + 1;
            #region 设置合计行
            var cellindex = 1;
            // Totals row: the label in column 1, the file count in column 2, and the sums of 页数,
            // 文件字符数 and 文件字数 in columns 5 to 7. Aggregate has no seed, so an empty sourceLists
            // throws InvalidOperationException here.
            var cell = ws.Cell(sourceLists.Count + startRow, cellindex);
            CreateTotalCell(cell, "合计");
            cellindex = 2;
            cell = ws.Cell(sourceLists.Count + startRow, cellindex);
            CreateTotalCell(cell, "文件总数：" + sourceLists.Count);
            cellindex = 5;
            cell = ws.Cell(sourceLists.Count + startRow, cellindex);
            CreateTotalCell(cell, sourceLists.Select(X => X.页数).Aggregate((long X, long Y) => { return X + Y; }).ToString());
            cellindex = 6;
            cell = ws.Cell(sourceLists.Count + startRow, cellindex);
            CreateTotalCell(cell, sourceLists.Select(X => X.文件字符数).Aggregate((long X, long Y) => { return X + Y; }).ToString());
            cellindex = 7;
            cell = ws.Cell(sourceLists.Count + startRow, cellindex);
            CreateTotalCell(cell, sourceLists.Select(X => X.文件字数).Aggregate((long X, long Y) => { return X + Y; }).ToString());
            var indexes = new int[] { 1, 2, 5, 6, 7 };
            // Columns 3, 4 and 8 to 11 get the same border and fill without text, so the yellow
            // band spans all 11 title columns.
            var lastIndex = Enumerable.Range(1, 11).Except(indexes).ToArray();
            lastIndex.ToList().ForEach(index =>
            {
                cell = ws.Cell(sourceLists.Count + startRow, index);
                cell.AsRange().Style.Font.SetFontSize(14).Border.SetInsideBorder(XLBorderStyleValues.Thin).Border.SetOutsideBorder(XLBorderStyleValues.Thin).Fill.SetBackgroundColor(XLColor.Yellow);
            });
            #endregion
            return sourceLists.Count + startRow;
        }


        /// <summary>
        /// Rendering goes through Application.Current.Dispatcher.Invoke because a WPF visual can
        /// only be used on the thread that owns it, and ExportXlsx calls this from a worker thread.
        /// Returns null when encoding failed, in which case nothing is placed.
        /// </summary>
        public static IXLPicture SaveToPng(FrameworkElement visual, IXLWorksheet ws, int startCellRow, int startCellCol)
        {
            IXLPicture image = null;
            Application.Current.Dispatcher.Invoke(() =>
            {
                var encoder = new PngBitmapEncoder();
                image = EncodeVisualToXLPicture(visual, encoder, ws);
                if (image != null)
                {
                    image.MoveTo(ws.Cell(startCellRow, startCellCol));
                }
            });
            return image;
        }
        /// <summary>
        /// frameWorkElement 转成XLPicture
        /// </summary>
        /// <param name="visual">FrameworkElement</param>
        /// <param name="encoder">BitmapEncoder</param>
        /// <returns></returns>
        private static IXLPicture EncodeVisualToXLPicture(FrameworkElement visual, BitmapEncoder encoder, IXLWorksheet worksheet)
        {
            try
            {
                IXLPicture xlPicture = null;
                // The size is ActualWidth and ActualHeight truncated to int, at 96 DPI. An element
                // not yet laid out has size 0, RenderTargetBitmap then throws, and the catch turns
                // that into null.
                var bitmap = new RenderTargetBitmap((int)visual.ActualWidth, (int)visual.ActualHeight, 96, 96, PixelFormats.Pbgra32);
                bitmap.Render(visual);
                var frame = BitmapFrame.Create(bitmap);
                encoder.Frames.Add(frame);
                BitmapImage bitmapImage = new BitmapImage();
                using (var stream = new System.IO.MemoryStream())
                {
                    encoder.Save(stream);
                    xlPicture = worksheet.AddPicture(stream);
                }
                return xlPicture;
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
