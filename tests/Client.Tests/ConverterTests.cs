/*
 * Exercises the client's PDF split, rotate and extract calls through ClientManager connected to
 * the fixture's server, and the Excel count-table helper. xUnit makes a new instance for each
 * test, so each test gets its own temp folder, which Dispose deletes, and its own list of reported
 * steps. MakePdf writes a five-page PDF whose page widths encode the page numbers, and PageNumbers
 * reads them back, so a test can tell which source pages landed in an output file. Step is passed
 * as the progress callback and records each step's name, so the order of steps can be checked.
 */
using ClosedXML.Excel;
using Client.Modules.Components.LocalHelper;
using Core.ClientService.Client;
using Core.Model;
using Core.Model.PdfConvert;
using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Xunit;

namespace Client.Tests
{
    public class ConverterTests : IClassFixture<ServerFixture>, IDisposable
    {
        readonly ServerFixture server;
        /// <summary>
        /// The GUID, without dashes, keeps folders of different instances and runs apart.
        /// </summary>
        readonly string dir = Path.Combine(Path.GetTempPath(), "ConverterTests" + Guid.NewGuid().ToString("N"));
        readonly List<CS_PdfConvertStep> steps = new List<CS_PdfConvertStep>();

        public ConverterTests(ServerFixture server)
        {
            this.server = server;
            Directory.CreateDirectory(dir);
        }

        public void Dispose()
        {
            // Recursive, so the PDFs and subfolders the calls wrote go too.
            Directory.Delete(dir, true);
        }

        /// <summary>A PDF of five pages, page n being 100 + n points wide, so each page can be told by its width.</summary>
        string MakePdf()
        {
            var document = new PdfDocument();
            for (var n = 1; n <= 5; n++)
                document.AddPage().Width = PdfSharp.Drawing.XUnit.FromPoint(100 + n);
            var path = Path.Combine(dir, "book.pdf");
            // The name book.pdf matters: split writes into the "book" folder, rotate makes
            // book(1).pdf, and extract names its output book.pdf.
            document.Save(path);
            return path;
        }

        static List<int> PageNumbers(string path)
        {
            // Import mode is enough to read page sizes; a page 103 points wide gives 103 - 100 =
            // 3.
            return PdfReader.Open(path, PdfDocumentOpenMode.Import).Pages.Cast<PdfPage>().Select(p => (int)p.Width.Point - 100).ToList();
        }

        Task Step(StepInfo<CS_PdfConvertStep> step)
        {
            // Only the step's name is kept, in the order the client reports it.
            steps.Add(step.Child.Name);
            return Task.CompletedTask;
        }

        async Task ConnectAsync()
        {
            // The local folder is this test's own folder, so nothing is shared with other tests.
            ClientManager.Init("127.0.0.1", new List<string>(), server.Port, dir);
            await ClientManager.ConnectAsync();
        }

        [Fact]
        public async Task SplitWritesNumberedPartsEndingAtTheGivenPages()
        {
            await ConnectAsync();
            var tgtDir = Path.Combine(dir, "book");

            // Each number is the last page of a part: 2, 4 and 5 give pages 1-2, 3-4 and 5, in
            // files numbered from 1.
            await ClientManager.SplitPdfAsync(MakePdf(), tgtDir, new List<int> { 2, 4, 5 }, Step, CancellationToken.None);

            Assert.Equal(new[] { 1, 2 }, PageNumbers(Path.Combine(tgtDir, "1.pdf")));
            Assert.Equal(new[] { 3, 4 }, PageNumbers(Path.Combine(tgtDir, "2.pdf")));
            Assert.Equal(new[] { 5 }, PageNumbers(Path.Combine(tgtDir, "3.pdf")));
            // The first reported step must be start; SplitFinished may come anywhere after it.
            Assert.Equal(CS_PdfConvertStep.start, steps.First());
            Assert.Contains(CS_PdfConvertStep.SplitFinished, steps);
        }

        [Fact]
        public async Task RotateTurnsThePagesAskedBesideTheSource()
        {
            await ConnectAsync();
            var source = MakePdf();

            // Page numbers are 1-based: page 1 turns by 90 degrees and page 3 by 270.
            var path = await ClientManager.PdfRotateAsync(source, dir, new List<PdfPageRotate>
            {
                new PdfPageRotate { PageNum = 1, RotateDegree = 90 },
                new PdfPageRotate { PageNum = 3, RotateDegree = 270 },
            }, Step, CancellationToken.None);

            // the source stays; the rotated copy takes the next free name
            Assert.Equal(Path.Combine(dir, "book(1).pdf"), path);
            var pages = PdfReader.Open(path, PdfDocumentOpenMode.Import).Pages.Cast<PdfPage>().ToList();
            // Only the pages asked for turn, and each takes the degrees given.
            Assert.Equal(new[] { 90, 0, 270, 0, 0 }, pages.Select(p => p.Rotate));
            // The source file is left unrotated.
            Assert.Equal(new[] { 0, 0, 0, 0, 0 }, PdfReader.Open(source, PdfDocumentOpenMode.Import).Pages.Cast<PdfPage>().Select(p => p.Rotate));
            Assert.Contains(CS_PdfConvertStep.GenerateFile, steps);
        }

        // PdfExtractViewModel, which turns the ticked pages into the range text, can't be made here:
        // its pages (PdfPageModel) hold a BitmapImage, a WPF type that Mono lacks. Its Convert sends
        // the ticked page numbers, as this test does.
        [Fact]
        public async Task ExtractWritesTheTickedPagesInANewPdf()
        {
            await ConnectAsync();

            // The "out" folder does not exist beforehand; the extracted file goes inside it under
            // the source's name.
            var path = await ClientManager.ExtractPdfPagesAsync(MakePdf(), Path.Combine(dir, "out"), new List<int> { 2, 3, 5 }, Step, CancellationToken.None);

            Assert.Equal(Path.Combine(dir, "out", "book.pdf"), path);
            Assert.Equal(new[] { 2, 3, 5 }, PageNumbers(path));
            // The last reported step must be end.
            Assert.Equal(CS_PdfConvertStep.end, steps.Last());
        }

        // ExportXlsx can't run here (it holds the chart as a FrameworkElement, a WPF type that Mono
        // lacks); this is its work: a table with its totals per group, each group after the last.
        [Fact]
        public void ExportTablesCarryTheRowsAndTotalsOfEachGroup()
        {
            // Every row is a .docx; only the numbers differ between groups.
            DetailModel Row(int number, string name, long pages, long chars, long words) =>
                new DetailModel { 序号 = number, 文件名 = name, 页数 = pages, 文件字符数 = chars, 文件字数 = words, 文件类型 = ".docx" };
            var path = Path.Combine(dir, "count.xlsx");
            using (var workbook = new XLWorkbook(XLEventTracking.Disabled))
            {
                var sheet = workbook.Worksheets.Add("count");
                // CreateFileTables returns the last row it filled, 5 here, so the next group
                // starts at end + 1.
                var end = FileAnalysisHelper.CreateFileTables(sheet, new List<DetailModel> { Row(1, "a.docx", 2, 100, 80), Row(2, "b.docx", 3, 50, 40) }, 1, "原文");
                FileAnalysisHelper.CreateFileTables(sheet, new List<DetailModel> { Row(1, "c.docx", 1, 7, 5) }, end + 1, "译文");
                workbook.SaveAs(path);
            }

            // Reopens the saved file, so the checks see what was written to disk rather than the
            // workbook in memory.
            using (var workbook = new XLWorkbook(path))
            {
                var sheet = workbook.Worksheet(1);
                // group 1: title row 1, header row 2, rows 3-4, totals row 5; group 2 from row 6
                Assert.Equal("原文", sheet.Cell(1, 1).GetString());
                Assert.Equal(new[] { "序号", "文件名", "文件名中文译名", "语种", "页数", "文件字符数", "文件字数" }, Enumerable.Range(1, 7).Select(c => sheet.Cell(2, c).GetString()));
                Assert.Equal("b.docx", sheet.Cell(4, 2).GetString());
                // Totals of group 1: pages 2 + 3 = 5, characters 100 + 50 = 150, words 80 + 40 =
                // 120, with the file count in column 2; columns 3 and 4 are not checked.
                Assert.Equal(new[] { "合计", "文件总数：2", "5", "150", "120" }, new[] { 1, 2, 5, 6, 7 }.Select(c => sheet.Cell(5, c).GetString()));
                Assert.Equal("译文", sheet.Cell(6, 1).GetString());
                Assert.Equal("c.docx", sheet.Cell(8, 2).GetString());
                // Group 2 has a single row, so its totals equal that row: 1 page, 7 characters, 5
                // words.
                Assert.Equal(new[] { "合计", "文件总数：1", "1", "7", "5" }, new[] { 1, 2, 5, 6, 7 }.Select(c => sheet.Cell(9, c).GetString()));
            }
        }
    }
}
