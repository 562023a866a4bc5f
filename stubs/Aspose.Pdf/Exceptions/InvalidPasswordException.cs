/*
 * Stand-in for Aspose.PDF's InvalidPasswordException: the PDF needs another password.
 */
using System;

namespace Aspose.Pdf.Exceptions
{
    public class InvalidPasswordException : Exception
    {
        public InvalidPasswordException(string message) : base(message)
        {
        }
    }
}
