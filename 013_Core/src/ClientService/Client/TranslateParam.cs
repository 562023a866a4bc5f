using Core.Model;
using System;

namespace Core.ClientService.Client
{
    /// <summary>A file translation as the server is asked for it.</summary>
    public class TranslateParam
    {
        public Guid MessageId { get; set; }
        public bool IsDetectSrcLanguage { get; set; }
        public string SrcFullPath { get; set; }
        /// <summary>The folder the translated file (and a split file's translated parts) is written to.</summary>
        public string TgtDir { get; set; }
        public TgtFileTypeForPdfOrImage TgtFileTypeForPdfOrImage { get; set; }
        public LanguageType SrcLanguageType { get; set; }
        public LanguageType TgtLanguageType { get; set; }
        public EBilingualType BilingualType { get; set; }
        /// <summary>The translation engine; null: the server's.</summary>
        public string EngineType { get; set; }
        public RunMode RunMode { get; set; }
        public TranslateMode TranslateMode { get; set; }
        /// <summary>Pages a part: the file is split and its parts translated one by one (null: whole).</summary>
        public int? SplitPages { get; set; }
        /// <summary>Pages translated before (null: none).</summary>
        public int? PreviousPages { get; set; }
        public bool IsEnabledTerm { get; set; }
        /// <summary>The file's secret level, which the file library keeps with it.</summary>
        public SecretLevel SecretLevel { get; set; }
    }
}
