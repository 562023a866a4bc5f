using System;

namespace Core.Model
{
    /// <summary>A PDF can't be read or worked on (damaged, or a wrong password).</summary>
    public class PdfOperateException : Exception
    {
        public PdfOperateException()
        {
        }

        public PdfOperateException(string message) : base(message)
        {
        }
    }
}
