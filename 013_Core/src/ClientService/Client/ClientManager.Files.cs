/*
 * The calls on the user's file library and memories that carry files: a file library translated
 * again into a file (with the segments as they were edited), the address of a file library's
 * translation to edit, and the pairs of an Excel file put in a memory library.
 */
using ClosedXML.Excel;
using Core.ClientService.Model;
using Core.Model;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace Core.ClientService.Client
{
    public static partial class ClientManager
    {
        /// <summary>The file library's file translated (its segments as they stand) into tgtDir; cb hears the steps.</summary>
        public static async Task<string> TranslateFileByFileLibId(ulong fileLibId, string tgtDir, EBilingualType bilingualType, RunMode runMode, TranslateMode translateMode,
            Func<StepInfo<CS_TranslateStep>, Task> cb, CancellationToken token)
        {
            await TranslateStepAsync(cb, CS_TranslateStep.TranslateStart, 0);
            var file = await Connection.CallAsync(nameof(TranslateFileByFileLibId), new { fileLibId, bilingualType = bilingualType.ToString(), runMode = runMode.ToString(), translateMode = translateMode.ToString() }, token);
            await TranslateStepAsync(cb, CS_TranslateStep.EncodeCompletion, 100);
            var path = Write(tgtDir, (string)file["name"], (string)file["data"]);
            await TranslateStepAsync(cb, CS_TranslateStep.Completion, 100);
            return path;
        }

        /// <summary>The address at which the file library's translation is edited.</summary>
        public static Task<string> CreateTranslatedEditUrlAsync(ulong fileLibId, string fileName, LanguageType? languageType)
        {
            return Connection.CallAsync<string>(nameof(CreateTranslatedEditUrlAsync), new { fileLibId, fileName, languageType = languageType?.ToString() });
        }

        /// <summary>The address at which the file library's translation is edited in the outside product.</summary>
        public static Task<string> CreateThirdPartyTranslatedEditUrlAsync(ProductType productType, ulong fileLibId, LanguageType? languageType)
        {
            return Connection.CallAsync<string>(nameof(CreateThirdPartyTranslatedEditUrlAsync), new { productType = productType.ToString(), fileLibId, languageType = languageType?.ToString() });
        }

        /// <summary>
        /// The pairs of the first sheet of an Excel file put in the memory library: its first row
        /// names the languages of its two columns (culture names such as en-US, zh-CN), each
        /// following row is a source and its target.
        /// </summary>
        public static Task ImportMemoryLibAsync(ulong memoryLibId, string srcFullPath)
        {
            LanguageType srcLanguageType, tgtLanguageType;
            var items = new List<MemoryItemForAdd>();
            using (var workbook = new XLWorkbook(srcFullPath))
            {
                var sheet = workbook.Worksheet(1);
                srcLanguageType = ToLanguageType(sheet.Cell(1, 1).GetString());
                tgtLanguageType = ToLanguageType(sheet.Cell(1, 2).GetString());
                foreach (var row in sheet.RowsUsed().Where(r => r.RowNumber() > 1))
                {
                    var src = row.Cell(1).GetString().Trim();
                    var tgt = row.Cell(2).GetString().Trim();
                    if (src.Length > 0 && tgt.Length > 0)
                        items.Add(new MemoryItemForAdd { SrcContent = src, TgtContent = tgt });
                }
            }
            return Connection.CallAsync(nameof(ImportMemoryLibAsync), new { memoryLibId, srcLanguageType = srcLanguageType.ToString(), tgtLanguageType = tgtLanguageType.ToString(), items });
        }

        /// <summary>The language of a culture name (zh-CN, zh-TW, en-US...) or of a flag code.</summary>
        static LanguageType ToLanguageType(string name)
        {
            var parts = name.Trim().Split('-', '_');
            var code = parts[0].ToLowerInvariant();
            if (code == "zh")
                code = parts.Skip(1).Any(p => new[] { "tw", "hk", "mo", "hant" }.Contains(p.ToLowerInvariant())) ? "zt" : "zs";
            if (code.Length == 0 || !Enum.TryParse(code, out LanguageType type) || !Enum.IsDefined(typeof(LanguageType), type))
                throw new InvalidDataException($"Not a language: {name}");
            return type;
        }

        static Task TranslateStepAsync(Func<StepInfo<CS_TranslateStep>, Task> cb, CS_TranslateStep name, double percent)
        {
            return cb?.Invoke(new StepInfo<CS_TranslateStep> { Name = name, Percent = percent }) ?? Task.CompletedTask;
        }
    }
}
