/*
 * Stand-in for the business server: the PDF jobs, done for real. Split, combine, rotate, extract,
 * encrypt and decrypt with PDFsharp; a PDF's text into a Word document with PdfPig and the Open
 * XML SDK; Office files to PDF with LibreOffice (soffice) and PDFs to picture-only PDFs with
 * Ghostscript (gs), both Debian's, where this machine has them. Files come and go as base64.
 */
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using UglyToad.PdfPig.DocumentLayoutAnalysis.TextExtractor;

namespace Server
{
    public partial class StubServer
    {
        [Call]
        List<string> SplitPdfAsync(Request request)
        {
            var source = OpenPdf(Files(request)[0], null, PdfDocumentOpenMode.Import);
            var begin = 0;
            var parts = new List<string>();
            foreach (var end in request.Arg<List<int>>("endPages"))
            {
                parts.Add(SavePdf(source.Pages.Cast<PdfPage>().Skip(begin).Take(end - begin)));
                begin = end;
            }
            return parts;
        }

        [Call]
        string CombinePdfAsync(Request request)
        {
            return SavePdf(Files(request).SelectMany(data => OpenPdf(data, null, PdfDocumentOpenMode.Import).Pages.Cast<PdfPage>()));
        }

        [Call]
        string ExtractPdfPagesAsync(Request request)
        {
            var source = OpenPdf(Files(request)[0], null, PdfDocumentOpenMode.Import);
            return SavePdf(request.Arg<List<int>>("pageIndexes").Select(page => source.Pages[page - 1]));
        }

        [Call]
        string PdfRotateAsync(Request request)
        {
            var document = OpenPdf(Files(request)[0], null, PdfDocumentOpenMode.Modify);
            foreach (var rotate in request.Args["rotates"])
            {
                var page = document.Pages[(int)rotate["PageNum"] - 1];
                page.Rotate = (page.Rotate + (int)rotate["RotateDegree"]) % 360;
            }
            return Base64(document);
        }

        [Call]
        string EncryptPdfAsync(Request request)
        {
            var document = OpenPdf(Files(request)[0], null, PdfDocumentOpenMode.Modify);
            var openPwd = request.Arg<string>("openPwd");
            var editPwd = request.Arg<string>("editPwd");
            if (string.IsNullOrEmpty(openPwd) && string.IsNullOrEmpty(editPwd))
                throw new ServerFault("PdfOperateException", "No password given.");
            if (!string.IsNullOrEmpty(openPwd))
                document.SecuritySettings.UserPassword = openPwd;
            document.SecuritySettings.OwnerPassword = string.IsNullOrEmpty(editPwd) ? openPwd : editPwd;
            return Base64(document);
        }

        [Call]
        string DecryptPdfAsync(Request request)
        {
            // the pages, read with the password, into a new document without one
            return SavePdf(OpenPdf(Files(request)[0], request.Arg<string>("password"), PdfDocumentOpenMode.Import).Pages.Cast<PdfPage>());
        }

        [Call]
        string PdfToWordAsync(Request request) => PdfToWord(Files(request)[0]);

        static string PdfToWord(byte[] data)
        {
            using (var pdf = UglyToad.PdfPig.PdfDocument.Open(data))
            using (var stream = new MemoryStream())
            {
                using (var word = WordprocessingDocument.Create(stream, WordprocessingDocumentType.Document))
                {
                    var body = new Body();
                    foreach (var page in pdf.GetPages())
                    {
                        if (page.Number > 1)
                            body.Append(new Paragraph(new Run(new Break { Type = BreakValues.Page })));
                        foreach (var line in ContentOrderTextExtractor.GetText(page).Split('\n'))
                            body.Append(new Paragraph(new Run(new Text(line.TrimEnd('\r')) { Space = SpaceProcessingModeValues.Preserve })));
                    }
                    word.AddMainDocumentPart().Document = new Document(body);
                }
                return Convert.ToBase64String(stream.ToArray());
            }
        }

        [Call]
        string ToPdfAsync(Request request)
        {
            return RunTool(request, "soffice", (input, outDir) => $"--headless --convert-to pdf --outdir \"{outDir}\" \"{input}\"",
                (input, outDir) => Path.Combine(outDir, Path.GetFileNameWithoutExtension(input) + ".pdf"));
        }

        [Call]
        string PdfToImagePdfAsync(Request request)
        {
            return RunTool(request, "gs", (input, outDir) => $"-q -dNOPAUSE -dBATCH -sDEVICE=pdfimage24 -r150 -sOutputFile=\"{Path.Combine(outDir, "out.pdf")}\" \"{input}\"",
                (input, outDir) => Path.Combine(outDir, "out.pdf"));
        }

        /// <summary>The data of the call's files, in their order.</summary>
        static List<byte[]> Files(Request request)
        {
            return request.Args["files"].Select(file => Convert.FromBase64String((string)file["data"])).ToList();
        }

        static PdfDocument OpenPdf(byte[] data, string password, PdfDocumentOpenMode mode)
        {
            try
            {
                return password == null ? PdfReader.Open(new MemoryStream(data), mode) : PdfReader.Open(new MemoryStream(data), password, mode);
            }
            catch (Exception ex)
            {
                throw new ServerFault("PdfOperateException", ex.Message);
            }
        }

        static string SavePdf(IEnumerable<PdfPage> pages)
        {
            var document = new PdfDocument();
            foreach (var page in pages)
                document.AddPage(page);
            return Base64(document);
        }

        static string Base64(PdfDocument document)
        {
            using (var stream = new MemoryStream())
            {
                document.Save(stream, false);
                return Convert.ToBase64String(stream.ToArray());
            }
        }

        /// <summary>Runs a program of this machine on the call's file in a folder of its own and sends back its output file.</summary>
        static string RunTool(Request request, string program, Func<string, string, string> arguments, Func<string, string, string> output)
        {
            var dir = Path.Combine(Path.GetTempPath(), "StubServer" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            try
            {
                var input = Path.Combine(dir, Path.GetFileName((string)request.Args["files"][0]["name"]));
                File.WriteAllBytes(input, Files(request)[0]);
                var outDir = Path.Combine(dir, "out");
                Directory.CreateDirectory(outDir);
                try
                {
                    using (var process = Process.Start(new ProcessStartInfo(program, arguments(input, outDir)) { UseShellExecute = false }))
                        process.WaitForExit();
                }
                catch (Exception ex)
                {
                    throw new ServerFault("PdfOperateException", $"{program}: {ex.Message}");
                }
                var result = output(input, outDir);
                if (!File.Exists(result))
                    throw new ServerFault("PdfOperateException", $"{program} made no file of {Path.GetFileName(input)}");
                return Convert.ToBase64String(File.ReadAllBytes(result));
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }
    }
}
