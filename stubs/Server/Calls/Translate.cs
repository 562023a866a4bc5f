/*
 * Stand-in for the business server's translation. Translation itself is not rebuilt here: the
 * "translated" file is the source with its text unchanged, and so is the translated text. A PDF
 * asked for as WORD comes back as a Word document of its text (as PdfToWordAsync makes it); other
 * files keep their format. A PDF with SplitPages is split into parts of that many pages, each part
 * coming back as well. The files are named after the source and the target language. Each file
 * translated is recorded in the user's file library (AddFileLib, Files.cs).
 */
using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Server
{
    public partial class StubServer
    {
        [Call]
        object MergeTranslateFileAsync(Request request)
        {
            var userName = (string)SessionOf(request)["UserName"];
            var source = Files(request)[0];
            var name = (string)request.Args["files"][0]["name"];
            var ext = Path.GetExtension(name).ToLowerInvariant();
            var toWord = ext == ".pdf" && request.Arg<string>("tgtFileTypeForPdfOrImage") == "WORD";
            var stem = Path.GetFileNameWithoutExtension(name) + "_" + request.Arg<string>("tgtLanguageType");
            var outExt = toWord ? ".docx" : Path.GetExtension(name);
            Func<byte[], string> translate = data => toWord ? PdfToWord(data) : Convert.ToBase64String(data);

            var parts = new List<object>();
            var splitPages = request.Arg<int?>("splitPages") ?? 0;
            if (ext == ".pdf" && splitPages > 0)
            {
                var pages = OpenPdf(source, null, PdfDocumentOpenMode.Import).Pages.Cast<PdfPage>().ToList();
                if (pages.Count > splitPages)
                {
                    for (var begin = 0; begin < pages.Count; begin += splitPages)
                    {
                        var part = Convert.FromBase64String(SavePdf(pages.Skip(begin).Take(splitPages)));
                        parts.Add(new { Name = $"{stem}({parts.Count + 1}){outExt}", Data = translate(part) });
                    }
                }
            }
            AddFileLib(userName, name, source, request.Arg<string>("srcLanguageType"), request.Arg<string>("tgtLanguageType"), null);
            return new { Target = new { Name = stem + outExt, Data = translate(source) }, Parts = parts };
        }

        [Call]
        string TranslateTextAsync(Request request)
        {
            SessionOf(request);
            return request.Arg<string>("srcText");
        }
    }
}
