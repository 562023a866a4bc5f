/*
 * The server's PDF, Office and Word jobs and the word count. Files travel as base64 in the JSON
 * both ways; the results are written into the target folder (a free name beside files already
 * there) and cb hears the steps: start, GenerateFile once the output is written, then the end
 * steps.
 */
using Core.ClientService.DataContract;
using Core.Model;
using Core.Model.PdfConvert;
using Lib.Base;
using Newtonsoft.Json.Linq;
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
        /// <summary>An Office file (Word, Excel, PowerPoint) to PDF: tgtDir/name.pdf.</summary>
        public static Task<string> ToPdfAsync(string srcFullPath, string tgtDir, Func<StepInfo<CS_PdfConvertStep>, Task> cb, CancellationToken token)
        {
            return PdfJobAsync(nameof(ToPdfAsync), new[] { srcFullPath }, tgtDir, ".pdf", null, cb, token);
        }

        /// <summary>Splits after each of the end pages (numbered from 1): tgtDir/1.pdf .. n.pdf.</summary>
        public static async Task<List<string>> SplitPdfAsync(string srcFullPath, string tgtDir, List<int> endPages, Func<StepInfo<CS_PdfConvertStep>, Task> cb, CancellationToken token)
        {
            await StepAsync(cb, CS_PdfConvertStep.start, 0);
            var parts = await Connection.CallAsync<List<string>>(nameof(SplitPdfAsync), Files(new[] { srcFullPath }, new { endPages }), token);
            var paths = parts.Select((data, i) => Write(tgtDir, (i + 1) + ".pdf", data)).ToList();
            await StepAsync(cb, CS_PdfConvertStep.GenerateFile, 100);
            await StepAsync(cb, CS_PdfConvertStep.SplitFinished, 100);
            await EndAsync(cb);
            return paths;
        }

        /// <summary>The pages turned by their degrees: tgtDir/name.pdf.</summary>
        public static Task<string> PdfRotateAsync(string srcFullPath, string tgtDir, List<PdfPageRotate> rotates, Func<StepInfo<CS_PdfConvertStep>, Task> cb, CancellationToken token)
        {
            return PdfJobAsync(nameof(PdfRotateAsync), new[] { srcFullPath }, tgtDir, ".pdf", new { rotates }, cb, token);
        }

        /// <summary>The pages (numbered from 1) as a new PDF: tgtDir/name.pdf.</summary>
        public static Task<string> ExtractPdfPagesAsync(string srcFullPath, string tgtDir, List<int> pageIndexes, Func<StepInfo<CS_PdfConvertStep>, Task> cb, CancellationToken token)
        {
            return PdfJobAsync(nameof(ExtractPdfPagesAsync), new[] { srcFullPath }, tgtDir, ".pdf", new { pageIndexes }, cb, token);
        }

        /// <summary>The PDFs one after the other in one PDF, named after the first: tgtDir/name.pdf.</summary>
        public static Task<string> CombinePdfAsync(List<string> srcFullPaths, string tgtDir, Func<StepInfo<CS_PdfConvertStep>, Task> cb, CancellationToken token)
        {
            return PdfJobAsync(nameof(CombinePdfAsync), srcFullPaths, tgtDir, ".pdf", null, cb, token);
        }

        /// <summary>A PDF's text as a Word document: tgtDir/name.docx.</summary>
        public static Task<string> PdfToWordAsync(string srcFullPath, string tgtDir, Func<StepInfo<CS_PdfConvertStep>, Task> cb, CancellationToken token)
        {
            return PdfJobAsync(nameof(PdfToWordAsync), new[] { srcFullPath }, tgtDir, ".docx", null, cb, token);
        }

        /// <summary>A PDF whose pages are pictures only, so its text can't be edited: tgtDir/name.pdf.</summary>
        public static Task<string> PdfToImagePdfAsync(string srcFullPath, string tgtDir, Func<StepInfo<CS_PdfConvertStep>, Task> cb, CancellationToken token)
        {
            return PdfJobAsync(nameof(PdfToImagePdfAsync), new[] { srcFullPath }, tgtDir, ".pdf", null, cb, token);
        }

        /// <summary>The PDF with a password to open it and one to edit it: tgtDir/name.pdf.</summary>
        public static Task<string> EncryptPdfAsync(string srcFullPath, string tgtDir, string openPwd, string editPwd, Func<StepInfo<CS_PdfConvertStep>, Task> cb, CancellationToken token)
        {
            return PdfJobAsync(nameof(EncryptPdfAsync), new[] { srcFullPath }, tgtDir, ".pdf", new { openPwd, editPwd }, cb, token);
        }

        /// <summary>The PDF, opened with its password, saved without one: tgtDir/name.pdf.</summary>
        public static Task<string> DecryptPdfAsync(string srcFullPath, string tgtDir, string password, Func<StepInfo<CS_PdfConvertStep>, Task> cb, CancellationToken token)
        {
            return PdfJobAsync(nameof(DecryptPdfAsync), new[] { srcFullPath }, tgtDir, ".pdf", new { password }, cb, token);
        }

        /// <summary>The Word documents one after the other, named after the first: tgtDir/name.docx.</summary>
        public static Task<string> CombineWordAsync(List<string> srcFullPaths, string tgtDir, Func<StepInfo<CS_PdfConvertStep>, Task> cb, CancellationToken token)
        {
            return PdfJobAsync(nameof(CombineWordAsync), srcFullPaths, tgtDir, ".docx", null, cb, token);
        }

        /// <summary>A Word document cut at its page and section breaks: tgtDir/name(1).docx .. name(n).docx.</summary>
        public static async Task<List<string>> SplitWordAsync(string srcFullPath, string tgtDir, Func<StepInfo<CS_PdfConvertStep>, Task> cb, CancellationToken token)
        {
            await StepAsync(cb, CS_PdfConvertStep.start, 0);
            var parts = await Connection.CallAsync<List<string>>(nameof(SplitWordAsync), Files(new[] { srcFullPath }, null), token);
            var name = Path.GetFileNameWithoutExtension(srcFullPath);
            var paths = parts.Select((data, i) => Write(tgtDir, $"{name}({i + 1}).docx", data)).ToList();
            await StepAsync(cb, CS_PdfConvertStep.GenerateFile, 100);
            await StepAsync(cb, CS_PdfConvertStep.SplitFinished, 100);
            await EndAsync(cb);
            return paths;
        }

        /// <summary>Counts a file's pages, characters and words; progress hears 0 and 100.</summary>
        public static async Task<WordStatisticsOutputDto> StatisticsWordAsync(WordStatisticsInputDto inputDto, string filePath, Func<double, Task> progress, CancellationToken token)
        {
            await (progress?.Invoke(0) ?? Task.CompletedTask);
            var result = await Connection.CallAsync<WordStatisticsOutputDto>(nameof(StatisticsWordAsync), Files(new[] { filePath }, new { sourceExt = inputDto.SourceExt }), token);
            await (progress?.Invoke(100) ?? Task.CompletedTask);
            return result;
        }

        static async Task<string> PdfJobAsync(string call, IList<string> srcFullPaths, string tgtDir, string ext, object args, Func<StepInfo<CS_PdfConvertStep>, Task> cb, CancellationToken token)
        {
            await StepAsync(cb, CS_PdfConvertStep.start, 0);
            var data = await Connection.CallAsync<string>(call, Files(srcFullPaths, args), token);
            var path = Write(tgtDir, Path.GetFileNameWithoutExtension(srcFullPaths[0]) + ext, data);
            await StepAsync(cb, CS_PdfConvertStep.GenerateFile, 100);
            await EndAsync(cb);
            return path;
        }

        /// <summary>The call's arguments with the files as names and base64 data.</summary>
        static JObject Files(IEnumerable<string> paths, object args)
        {
            var result = args == null ? new JObject() : JObject.FromObject(args);
            result["files"] = JArray.FromObject(paths.Select(p => new { name = Path.GetFileName(p), data = Convert.ToBase64String(File.ReadAllBytes(p)) }));
            return result;
        }

        static string Write(string tgtDir, string fileName, string data)
        {
            Directory.CreateDirectory(tgtDir);
            var path = Path.Combine(tgtDir, fileName).GetNotExistFilePath();
            File.WriteAllBytes(path, Convert.FromBase64String(data));
            return path;
        }

        static async Task EndAsync(Func<StepInfo<CS_PdfConvertStep>, Task> cb)
        {
            await StepAsync(cb, CS_PdfConvertStep.Success, 100);
            await StepAsync(cb, CS_PdfConvertStep.end, 100);
        }

        static Task StepAsync(Func<StepInfo<CS_PdfConvertStep>, Task> cb, CS_PdfConvertStep name, double percent)
        {
            var step = new StepInfo<CS_PdfConvertStep> { Name = name, Percent = percent };
            step.Child = new StepInfo<CS_PdfConvertStep> { Name = name, Percent = percent };
            return cb?.Invoke(step) ?? Task.CompletedTask;
        }
    }
}
