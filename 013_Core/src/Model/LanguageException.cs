using System;

namespace Core.Model
{
    /// <summary>A failure in the UI texts of a language.</summary>
    public class LanguageException : Exception
    {
    }
}
