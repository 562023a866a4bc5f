/*
 * Stand-in for Aspose.PDF's Document (a paid library): opens a PDF, with its password if it has
 * one, through PdfPig and lists its pages (number and size). A wrong or missing password throws
 * InvalidPasswordException.
 */
using System;
using System.Linq;
using UglyToad.PdfPig;
using UglyToad.PdfPig.Exceptions;

namespace Aspose.Pdf
{
    public class Document : IDisposable
    {
        public Document(string fileName, string password)
        {
            try
            {
                using (var document = PdfDocument.Open(fileName, new ParsingOptions { Password = password ?? string.Empty }))
                    Pages = new PageCollection(document.GetPages().Select(p => new Page(p.Number, p.Width, p.Height)).ToList());
            }
            catch (PdfDocumentEncryptedException ex)
            {
                throw new Exceptions.InvalidPasswordException(ex.Message);
            }
        }

        public PageCollection Pages { get; }

        public void Dispose()
        {
        }
    }
}
