/*
 * Stand-in for the business server: the Word jobs and the word count, done for real with the Open
 * XML SDK (and PdfPig for the text of PDFs). Combining puts each later document in as an altChunk
 * after a page break; splitting cuts the body at its page and section breaks.
 */
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

namespace Server
{
    public partial class StubServer
    {
        [Call]
        string CombineWordAsync(Request request)
        {
            var files = Files(request);
            using (var stream = new MemoryStream())
            {
                stream.Write(files[0], 0, files[0].Length);
                using (var word = WordprocessingDocument.Open(stream, true))
                {
                    var main = word.MainDocumentPart;
                    var body = main.Document.Body;
                    foreach (var data in files.Skip(1))
                    {
                        var chunk = main.AddAlternativeFormatImportPart(AlternativeFormatImportPartType.WordprocessingML);
                        using (var part = new MemoryStream(data))
                            chunk.FeedData(part);
                        Add(body, new Paragraph(new Run(new Break { Type = BreakValues.Page })));
                        Add(body, new AltChunk { Id = main.GetIdOfPart(chunk) });
                    }
                    main.Document.Save();
                }
                return Convert.ToBase64String(stream.ToArray());
            }
        }

        [Call]
        List<string> SplitWordAsync(Request request)
        {
            var data = Files(request)[0];
            List<int> ids;
            using (var word = WordprocessingDocument.Open(new MemoryStream(data), false))
                ids = Parts(word.MainDocumentPart.Document.Body).Distinct().ToList();
            return ids.Select(index =>
            {
                using (var stream = new MemoryStream())
                {
                    stream.Write(data, 0, data.Length);
                    using (var word = WordprocessingDocument.Open(stream, true))
                    {
                        var body = word.MainDocumentPart.Document.Body;
                        var elements = body.ChildElements.Where(e => !(e is SectionProperties)).ToList();
                        var parts = Parts(body).ToList();
                        for (var i = 0; i < elements.Count; i++)
                            if (parts[i] != index)
                                elements[i].Remove();
                        word.MainDocumentPart.Document.Save();
                    }
                    return Convert.ToBase64String(stream.ToArray());
                }
            }).ToList();
        }

        [Call]
        object StatisticsWordAsync(Request request)
        {
            var data = Files(request)[0];
            var (text, pages) = ReadText(data, (request.Arg<string>("sourceExt") ?? "").ToLowerInvariant());
            var (cn, other) = CountWords(text);
            return new
            {
                Pages = pages,
                CharsCountWithoutSpace = (long)text.Count(c => !char.IsWhiteSpace(c)),
                WordsCountCN = cn,
                WordsCountEN = other,
                WordsCountInAll = cn + other,
                Language = cn == 0 && other == 0 ? "Undefined" : cn >= other ? "zs" : "en",
            };
        }

        /// <summary>The Chinese characters (each a word) and the other words of a text.</summary>
        static (long cn, long other) CountWords(string text)
        {
            return (Regex.Matches(text, @"[\u3400-\u9fff\uf900-\ufaff]").Count,
                Regex.Matches(text, @"[\p{L}\p{N}-[\u3400-\u9fff\uf900-\ufaff]]+").Count);
        }

        static long Words(string text)
        {
            var (cn, other) = CountWords(text ?? "");
            return cn + other;
        }

        /// <summary>The text of a file and its pages (sheets, slides).</summary>
        static (string text, int pages) ReadText(byte[] data, string ext)
        {
            switch (ext)
            {
                case ".pdf":
                    using (var pdf = UglyToad.PdfPig.PdfDocument.Open(data))
                        return (string.Join("\n", pdf.GetPages().Select(p => string.Join(" ", p.GetWords().Select(w => w.Text)))), pdf.NumberOfPages);
                case ".docx":
                    using (var word = WordprocessingDocument.Open(new MemoryStream(data), false))
                    {
                        var body = word.MainDocumentPart.Document.Body;
                        var pages = int.TryParse(word.ExtendedFilePropertiesPart?.Properties?.Pages?.Text, out var p) ? p
                            : 1 + body.Descendants<Break>().Count(b => b.Type != null && b.Type.Value == BreakValues.Page);
                        return (string.Join("\n", body.Descendants<Paragraph>().Select(x => x.InnerText)), pages);
                    }
                case ".xlsx":
                    using (var excel = SpreadsheetDocument.Open(new MemoryStream(data), false))
                    {
                        var texts = excel.WorkbookPart.WorksheetParts.SelectMany(w => w.Worksheet.Descendants<DocumentFormat.OpenXml.Spreadsheet.Cell>())
                            .Select(c => c.DataType != null && c.DataType.Value == DocumentFormat.OpenXml.Spreadsheet.CellValues.SharedString
                                ? excel.WorkbookPart.SharedStringTablePart.SharedStringTable.ElementAt(int.Parse(c.CellValue.Text)).InnerText
                                : c.InnerText);
                        return (string.Join("\n", texts), excel.WorkbookPart.WorksheetParts.Count());
                    }
                case ".pptx":
                    using (var ppt = PresentationDocument.Open(new MemoryStream(data), false))
                    {
                        var slides = ppt.PresentationPart.SlideParts.ToList();
                        return (string.Join("\n", slides.SelectMany(s => s.Slide.Descendants<DocumentFormat.OpenXml.Drawing.Text>()).Select(t => t.Text)), slides.Count);
                    }
                case ".txt":
                    return (System.Text.Encoding.UTF8.GetString(data), 1);
            }
            throw new ServerFault("PdfOperateException", "Can't count the words of " + ext + " files.");
        }

        /// <summary>The part (0, 1 ...) of each body element but the last section's properties: a page or section break ends a part.</summary>
        static IEnumerable<int> Parts(Body body)
        {
            var part = 0;
            foreach (var element in body.ChildElements.Where(e => !(e is SectionProperties)))
            {
                var pageBreak = element.Descendants<Break>().Any(b => b.Type != null && b.Type.Value == BreakValues.Page);
                if (pageBreak && element.InnerText.Length == 0)
                {
                    yield return part++;
                    continue;
                }
                if (pageBreak)
                    part++;
                yield return part;
                if (element.Descendants<SectionProperties>().Any())
                    part++;
            }
        }

        /// <summary>Adds the element at the end of the body, before its section properties.</summary>
        static void Add(Body body, OpenXmlElement element)
        {
            var section = body.GetFirstChild<SectionProperties>();
            if (section != null)
                body.InsertBefore(element, section);
            else
                body.Append(element);
        }
    }
}
