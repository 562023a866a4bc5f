/*
 * Stand-in for the business server: the users' file libraries, kept in filelibs.json, each with
 * its source file (files/<id>/ in the data folder) and its segments (the paragraphs of a Word
 * document, the lines of a text file or of a PDF's pages), which the translation of the file
 * records (AddFileLib). Translation itself is not rebuilt: a segment's translation is its source
 * until the user edits it. The file a library is exported as is its source with each segment
 * put back as it was translated (Word and text files; other files as they came).
 */
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using UglyToad.PdfPig.DocumentLayoutAnalysis.TextExtractor;

namespace Server
{
    public partial class StubServer
    {
        /// <summary>
        /// Records a translated file in the user's file library and returns its id: its name, its
        /// languages and secret level (names of the client's LanguageType and SecretLevel; null:
        /// none), and its segments.
        /// </summary>
        public ulong AddFileLib(string userName, string fileName, byte[] data, string srcLanguageType, string tgtLanguageType, string secretLevel)
        {
            var segments = Segments(fileName, data);
            ulong id = 0;
            ChangeRows("filelibs.json", rows =>
            {
                id = NextId(rows);
                var itemId = rows.SelectMany(r => r["Items"]).Select(i => (ulong)i["Id"]).DefaultIfEmpty(0UL).Max();
                rows.Add(new JObject
                {
                    ["Id"] = id, ["UserName"] = userName, ["Name"] = fileName, ["FileType"] = FileTypeOf(fileName),
                    ["SrcLanguageType"] = srcLanguageType, ["TgtLanguageType"] = tgtLanguageType, ["SecretLevel"] = secretLevel ?? "None",
                    ["CreateTime"] = DateTime.UtcNow, ["WordCount"] = segments.Sum(s => s.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).Length),
                    ["MemoryLibIds"] = new JArray(),
                    ["Items"] = new JArray(segments.Select(s => new JObject { ["Id"] = ++itemId, ["SrcContent"] = s, ["TgtContent"] = s, ["EngineType"] = "Machine" })),
                });
                var dir = Path.Combine(DataDir, "files", id.ToString());
                Directory.CreateDirectory(dir);
                File.WriteAllBytes(Path.Combine(dir, fileName), data);
            });
            return id;
        }

        [Call]
        JObject GetFileLibsAsync(Request request)
        {
            var userName = (string)SessionOf(request)["UserName"];
            var param = request.Args["param"];
            var filter = param["FilterParam"] as JObject;
            var name = (string)filter?["Name"];
            var types = (filter?["FileTypes"] as JArray)?.Select(t => (string)t).ToList();
            var levels = (filter?["SecretLevels"] as JArray)?.Select(t => (string)t).ToList();
            var libs = UserRows("filelibs.json", userName).Where(l => (string.IsNullOrEmpty(name) || Holds(l["Name"], name))
                && (types == null || types.Count == 0 || types.Contains((string)l["FileType"], StringComparer.OrdinalIgnoreCase))
                && (levels == null || levels.Count == 0 || levels.Contains((string)l["SecretLevel"])));
            var order = param["OrderParam"] as JObject;
            var keys = new (string field, Func<JToken, object> key)[]
            {
                ("IsCreateTimeAsc", l => Time(l)),
                ("IsFileNameAsc", l => (string)l["Name"]),
                ("IsMemoryCountAsc", l => l["MemoryLibIds"].Count()),
                ("IsSrcLanguageAsc", l => (string)l["SrcLanguageType"]),
                ("IsSecretLevelAsc", l => (string)l["SecretLevel"]),
            };
            var by = keys.FirstOrDefault(k => order?[k.field]?.Type == JTokenType.Boolean);
            var ordered = by.field == null ? libs.OrderByDescending(Time)
                : (bool)order[by.field] ? libs.OrderBy(by.key) : libs.OrderByDescending(by.key);
            var memoryLibs = UserRows("memorylibs.json", userName).ToList();
            return Page(ordered.Select(l => new JObject
            {
                ["Id"] = l["Id"], ["Name"] = l["Name"], ["FileType"] = l["FileType"], ["SrcLanguageType"] = l["SrcLanguageType"], ["TgtLanguageType"] = l["TgtLanguageType"],
                ["SecretLevel"] = l["SecretLevel"], ["CreateTime"] = l["CreateTime"], ["WordCount"] = l["WordCount"],
                ["MemoryLibs"] = new JArray(memoryLibs.Where(m => l["MemoryLibIds"].Any(i => (ulong)i == (ulong)m["Id"])).Select(m => new JObject { ["Id"] = m["Id"], ["Name"] = m["Name"] })),
            }).ToList(), (int)param["PageIndex"], (int)param["PageSize"]);
        }

        [Call]
        JToken GetFileItemsAsync(Request request)
        {
            return FileLib((string)SessionOf(request)["UserName"], request.Arg<ulong>("fileLibId"))["Items"];
        }

        /// <summary>New translations of segments, by their ids; what translated them is now the user.</summary>
        [Call]
        void UpdateFileItemsAsync(Request request)
        {
            var userName = (string)SessionOf(request)["UserName"];
            var items = request.Args["items"].ToDictionary(i => (ulong)i["Id"], i => (string)i["TgtContent"]);
            ChangeRows("filelibs.json", rows =>
            {
                foreach (var item in rows.Where(l => IsUsers(l, userName)).SelectMany(l => l["Items"]).Where(i => items.ContainsKey((ulong)i["Id"])))
                {
                    item["TgtContent"] = items[(ulong)item["Id"]];
                    item["EngineType"] = "UserMemoryLib";
                }
            });
        }

        [Call]
        void DeleteFileLibsAsync(Request request)
        {
            var userName = (string)SessionOf(request)["UserName"];
            var ids = request.Arg<List<ulong>>("fileLibIds");
            ChangeRows("filelibs.json", rows =>
            {
                foreach (var lib in rows.Where(l => IsUsers(l, userName) && ids.Contains((ulong)l["Id"])).ToList())
                {
                    lib.Remove();
                    var dir = Path.Combine(DataDir, "files", (string)lib["Id"]);
                    if (Directory.Exists(dir))
                        Directory.Delete(dir, true);
                }
            });
        }

        /// <summary>The pairs of segments of a file library put in a memory library, in the file's languages; the memory becomes a tag of the file.</summary>
        [Call]
        void AddOrUpdateMemoryItemsAsync(Request request)
        {
            var userName = (string)SessionOf(request)["UserName"];
            var lib = MemoryLib(userName, request.Arg<ulong>("memoryLibId"));
            var fileLibId = request.Arg<ulong>("fileLibId");
            var file = FileLib(userName, fileLibId);
            AddOrUpdateMemoryItems(userName, lib, (string)file["SrcLanguageType"], (string)file["TgtLanguageType"],
                request.Args["items"].Select(i => ((string)i["SrcContent"], (string)i["TgtContent"])));
            ChangeRows("filelibs.json", rows =>
            {
                var ids = (JArray)rows.First(l => (ulong)l["Id"] == fileLibId)["MemoryLibIds"];
                if (!ids.Any(i => (ulong)i == (ulong)lib["Id"]))
                    ids.Add(lib["Id"]);
            });
        }

        /// <summary>The file library's file with its segments as translated: its name (the target language added) and data.</summary>
        [Call]
        JObject TranslateFileByFileLibId(Request request)
        {
            var (name, data) = TranslatedFile((string)SessionOf(request)["UserName"], request.Arg<ulong>("fileLibId"));
            return new JObject { ["name"] = name, ["data"] = Convert.ToBase64String(data) };
        }

        /// <summary>
        /// The address of the file library's translated file to edit: the file written in the data
        /// folder (edit/<id>/), as a file address, which opens it in the program for its type.
        /// </summary>
        [Call]
        string CreateTranslatedEditUrlAsync(Request request)
        {
            return EditUrl((string)SessionOf(request)["UserName"], request.Arg<ulong>("fileLibId"));
        }

        [Call]
        string CreateThirdPartyTranslatedEditUrlAsync(Request request)
        {
            return EditUrl((string)SessionOf(request)["UserName"], request.Arg<ulong>("fileLibId"));
        }

        string EditUrl(string userName, ulong fileLibId)
        {
            var (name, data) = TranslatedFile(userName, fileLibId);
            var dir = Path.Combine(DataDir, "edit", fileLibId.ToString());
            Directory.CreateDirectory(dir);
            var path = Path.Combine(dir, name);
            File.WriteAllBytes(path, data);
            return new Uri(Path.GetFullPath(path)).AbsoluteUri;
        }

        JToken FileLib(string userName, ulong id)
        {
            return UserRows("filelibs.json", userName).FirstOrDefault(l => (ulong)l["Id"] == id)
                ?? throw new ServerFault("FileLibDoNotExistException", "No such file library.");
        }

        (string name, byte[] data) TranslatedFile(string userName, ulong id)
        {
            var lib = FileLib(userName, id);
            var fileName = (string)lib["Name"];
            var data = File.ReadAllBytes(Path.Combine(DataDir, "files", id.ToString(), fileName));
            var targets = new Queue<string>(lib["Items"].Select(i => (string)i["TgtContent"]));
            switch (Path.GetExtension(fileName).ToLowerInvariant())
            {
                case ".txt":
                    var lines = Encoding.UTF8.GetString(data).Split('\n').Select(line => line.Trim().Length > 0 && targets.Count > 0 ? targets.Dequeue() : line);
                    data = Encoding.UTF8.GetBytes(string.Join("\n", lines));
                    break;
                case ".docx":
                    using (var stream = new MemoryStream())
                    {
                        stream.Write(data, 0, data.Length);
                        using (var word = WordprocessingDocument.Open(stream, true))
                        {
                            foreach (var paragraph in word.MainDocumentPart.Document.Body.Descendants<Paragraph>().Where(p => p.InnerText.Trim().Length > 0 && targets.Count > 0))
                            {
                                var texts = paragraph.Descendants<Text>().ToList();
                                texts[0].Text = targets.Dequeue();
                                texts[0].Space = DocumentFormat.OpenXml.SpaceProcessingModeValues.Preserve;
                                texts.Skip(1).ToList().ForEach(t => t.Remove());
                            }
                        }
                        data = stream.ToArray();
                    }
                    break;
            }
            return (Path.GetFileNameWithoutExtension(fileName) + "_" + lib["TgtLanguageType"] + Path.GetExtension(fileName), data);
        }

        /// <summary>The texts of the file that are translated one by one.</summary>
        static List<string> Segments(string fileName, byte[] data)
        {
            IEnumerable<string> texts;
            switch (Path.GetExtension(fileName).ToLowerInvariant())
            {
                case ".txt":
                    texts = Encoding.UTF8.GetString(data).Split('\n');
                    break;
                case ".docx":
                    using (var word = WordprocessingDocument.Open(new MemoryStream(data), false))
                        texts = word.MainDocumentPart.Document.Body.Descendants<Paragraph>().Select(p => p.InnerText).ToList();
                    break;
                case ".pdf":
                    using (var pdf = UglyToad.PdfPig.PdfDocument.Open(data))
                        texts = pdf.GetPages().SelectMany(p => ContentOrderTextExtractor.GetText(p).Split('\n')).ToList();
                    break;
                default:
                    texts = Enumerable.Empty<string>();
                    break;
            }
            return texts.Select(t => t.Trim()).Where(t => t.Length > 0).ToList();
        }

        /// <summary>The kind of the file, a name of the client's FileType.</summary>
        static string FileTypeOf(string fileName)
        {
            switch (Path.GetExtension(fileName).ToLowerInvariant())
            {
                case ".doc":
                case ".docx":
                    return "Word";
                case ".pdf":
                    return "PDF";
                case ".xls":
                case ".xlsx":
                    return "Excel";
                case ".ppt":
                case ".pptx":
                    return "PPT";
                case ".txt":
                    return "Text";
                case ".odt":
                    return "Open_Office";
                case ".htm":
                case ".html":
                    return "Html";
                default:
                    return "Image";
            }
        }
    }
}
