/*
 * The server's translation of files and of text. The file goes as base64 in the JSON; the server
 * answers the translated file and, when it was split (SplitPages), the translated parts, which are
 * written into TgtDir under a free name, each part reported by splitFileTranslated as it lands.
 * Cancelling the token stops the call, and the files are written only while it is not cancelled.
 */
using Core.Model;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace Core.ClientService.Client
{
    public static partial class ClientManager
    {
        /// <summary>
        /// Translates a file into param.TgtDir and returns the translated file's path. cb hears the
        /// steps (start, SplitFile, CS_TranslateStep for each part with its own step within, MergeFile,
        /// end), splitCount the number of parts (1 when not split).
        /// </summary>
        public static async Task<string> MergeTranslateFileAsync(TranslateParam param, Func<StepInfo<CS_MergeTranslateStep>, Task> cb, Func<int, Task> splitCount, Func<string, Task> splitFileTranslated, CancellationToken token)
        {
            token.ThrowIfCancellationRequested();
            await MergeStepAsync(cb, CS_MergeTranslateStep.start, 0);
            var args = new
            {
                messageId = param.MessageId,
                isDetectSrcLanguage = param.IsDetectSrcLanguage,
                srcLanguageType = param.SrcLanguageType.ToString(),
                tgtLanguageType = param.TgtLanguageType.ToString(),
                tgtFileTypeForPdfOrImage = param.TgtFileTypeForPdfOrImage.ToString(),
                bilingualType = param.BilingualType.ToString(),
                translateMode = param.TranslateMode.ToString(),
                splitPages = param.SplitPages,
                isEnabledTerm = param.IsEnabledTerm,
                secretLevel = param.SecretLevel.ToString(),
            };
            var result = await Connection.CallAsync<TranslatedFiles>(nameof(MergeTranslateFileAsync), Files(new[] { param.SrcFullPath }, args), token);
            token.ThrowIfCancellationRequested();
            await MergeStepAsync(cb, CS_MergeTranslateStep.SplitFile, 0);
            var count = Math.Max(1, result.Parts.Count);
            await (splitCount?.Invoke(count) ?? Task.CompletedTask);
            for (var i = 0; i < result.Parts.Count; i++)
            {
                token.ThrowIfCancellationRequested();
                var part = Write(param.TgtDir, result.Parts[i].Name, result.Parts[i].Data);
                await MergeStepAsync(cb, CS_MergeTranslateStep.CS_TranslateStep, (i + 1) * 100.0 / count, new StepInfo<CS_TranslateStep> { Name = CS_TranslateStep.GenerateFile, Percent = 100 });
                await (splitFileTranslated?.Invoke(part) ?? Task.CompletedTask);
            }
            token.ThrowIfCancellationRequested();
            var target = Write(param.TgtDir, result.Target.Name, result.Target.Data);
            if (result.Parts.Count == 0)
                await MergeStepAsync(cb, CS_MergeTranslateStep.CS_TranslateStep, 100, new StepInfo<CS_TranslateStep> { Name = CS_TranslateStep.GenerateFile, Percent = 100 });
            await MergeStepAsync(cb, CS_MergeTranslateStep.MergeFile, 100);
            await MergeStepAsync(cb, CS_MergeTranslateStep.end, 100);
            return target;
        }

        /// <summary>The text translated from one language into the other.</summary>
        public static Task<string> TranslateTextAsync(string srcText, LanguageType srcLanguageType, LanguageType tgtLanguageType, CancellationToken token = default(CancellationToken))
        {
            return Connection.CallAsync<string>(nameof(TranslateTextAsync), new { srcText, srcLanguageType = srcLanguageType.ToString(), tgtLanguageType = tgtLanguageType.ToString() }, token);
        }

        /// <summary>A step of the file translation; a part's translation carries its own step within (StepInfo.Child).</summary>
        static Task MergeStepAsync(Func<StepInfo<CS_MergeTranslateStep>, Task> cb, CS_MergeTranslateStep name, double percent, StepInfo<CS_TranslateStep> translate = null)
        {
            var child = new StepInfo<CS_MergeTranslateStep> { Name = name, Percent = percent };
            ((StepInfo)child).Child = translate;
            return cb?.Invoke(new StepInfo<CS_MergeTranslateStep> { Name = name, Percent = percent, Child = child }) ?? Task.CompletedTask;
        }

        class TranslatedFile
        {
            public string Name { get; set; }
            public string Data { get; set; }
        }

        class TranslatedFiles
        {
            public TranslatedFile Target { get; set; }
            public List<TranslatedFile> Parts { get; set; } = new List<TranslatedFile>();
        }
    }
}
