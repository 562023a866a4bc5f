/*
 * Stand-in for the business server's translation. Translation itself is not rebuilt here: the
 * "translated" file is the source with its text unchanged, and so is the translated text. A PDF
 * asked for as WORD comes back as a Word document of its text (as PdfToWordAsync makes it); other
 * files keep their format. A PDF with SplitPages is split into parts of that many pages, each part
 * coming back as well. The files are named after the source and the target language. Each file
 * translated is recorded in the user's file library with its secret level (AddFileLib, Files.cs).
 * A translation is charged to the user's account: after its DateDue it is refused
 * (DueDateIsExpiredException), and its words are taken from RemainWords, a request with more words
 * than are left being refused (WordsIsNotEnoughException); a user without these has no words.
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
            Charge(request, WordsOf(source, ext));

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
            AddFileLib(userName, name, source, request.Arg<string>("srcLanguageType"), request.Arg<string>("tgtLanguageType"), request.Arg<string>("secretLevel"));
            return new { Target = new { Name = stem + outExt, Data = translate(source) }, Parts = parts };
        }

        [Call]
        string TranslateTextAsync(Request request)
        {
            var text = request.Arg<string>("srcText");
            Charge(request, Words(text));
            return text;
        }

        /// <summary>The words of a file, where its text can be read (else none).</summary>
        static long WordsOf(byte[] data, string ext)
        {
            try
            {
                return Words(ReadText(data, ext).text);
            }
            catch (ServerFault)
            {
                return 0;
            }
        }

        /// <summary>Takes the words from the session user's account, or refuses when its term ended or the words are too few.</summary>
        void Charge(Request request, long words)
        {
            UpdateUser(request, user =>
            {
                var due = (DateTime?)user["DateDue"];
                if (due == null || due.Value.Date < DateTime.Today)
                    throw new ServerFault("DueDateIsExpiredException", "The account's term has ended.", new { DueDate = due });
                var remain = (long?)user["RemainWords"] ?? 0;
                if (words > remain)
                    throw new ServerFault("WordsIsNotEnoughException", "The account has too few words left.", new { CheckWords = words, RemainWords = remain });
                user["RemainWords"] = remain - words;
            });
        }
    }
}
