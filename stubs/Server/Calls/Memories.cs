/*
 * Stand-in for the business server: the users' translation memory libraries, kept in
 * memorylibs.json, and their sentence pairs, kept in memoryitems.json. A user has one library a
 * subject domain (domains.json), named after the domain, whose id is the domain's. Languages are
 * kept by their names (the client's LanguageType), times in UTC.
 */
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Server
{
    public partial class StubServer
    {
        /// <summary>Held while the memories or the file libraries are read and written back.</summary>
        readonly object libraries = new object();

        [Call]
        JArray GetMemoryLibsAsync(Request request)
        {
            var userName = (string)SessionOf(request)["UserName"];
            var items = UserRows("memoryitems.json", userName).ToList();
            return new JArray(UserRows("memorylibs.json", userName).Select(l => new JObject
            {
                ["Id"] = l["Id"],
                ["Name"] = l["Name"],
                ["Directions"] = new JArray(items.Where(i => (ulong)i["MemoryLibId"] == (ulong)l["Id"])
                    .GroupBy(i => new { Src = (string)i["SrcLanguageType"], Tgt = (string)i["TgtLanguageType"] })
                    .Select(g => new JObject { ["SrcLanguageType"] = g.Key.Src, ["TgtLanguageType"] = g.Key.Tgt, ["Count"] = g.Count() })),
            }));
        }

        [Call]
        JObject AddMemoryLibAsync(Request request)
        {
            var userName = (string)SessionOf(request)["UserName"];
            var domainId = request.Arg<ulong>("domainId");
            var domain = Load("domains.json", new JArray()).SelectTokens("$..[?(@.Id)]").FirstOrDefault(d => (ulong)d["Id"] == domainId);
            if (domain == null)
                throw new ServerFault("DomainDoNotExistException", "No such domain.");
            lock (libraries)
            {
                var libs = Load("memorylibs.json", new JArray());
                var lib = libs.FirstOrDefault(l => IsUsers(l, userName) && (ulong)l["Id"] == domainId);
                if (lib == null)
                {
                    lib = new JObject { ["Id"] = domainId, ["Name"] = domain["Content"], ["UserName"] = userName, ["DomainId"] = domainId };
                    libs.Add(lib);
                    Save("memorylibs.json", libs);
                }
                return new JObject { ["Id"] = lib["Id"], ["Name"] = lib["Name"] };
            }
        }

        [Call]
        JObject GetMemoryItemsAsync(Request request)
        {
            var userName = (string)SessionOf(request)["UserName"];
            var libId = request.Arg<ulong>("memoryLibId");
            var text = request.Arg<string>("searchText");
            var src = request.Arg<string>("srcLanguageType");
            var tgt = request.Arg<string>("tgtLanguageType");
            var from = request.Arg<DateTime?>("dateFrom")?.ToUniversalTime();
            var to = request.Arg<DateTime?>("dateTo")?.ToUniversalTime();
            var items = UserRows("memoryitems.json", userName).Where(i => (ulong)i["MemoryLibId"] == libId
                && (string.IsNullOrEmpty(text) || Holds(i["SrcContent"], text) || Holds(i["TgtContent"], text))
                && (src == null || (string)i["SrcLanguageType"] == src)
                && (tgt == null || (string)i["TgtLanguageType"] == tgt)
                && (from == null || Time(i) >= from) && (to == null || Time(i) <= to));
            var asc = request.Arg<bool?>("isCreateTimeAsc");
            var ordered = asc == true ? items.OrderBy(Time) : items.OrderByDescending(Time);
            return Page(ordered.Select(i => new JObject
            {
                ["Id"] = i["Id"], ["SrcContent"] = i["SrcContent"], ["TgtContent"] = i["TgtContent"],
                ["SrcLanguageType"] = i["SrcLanguageType"], ["TgtLanguageType"] = i["TgtLanguageType"], ["CreateTime"] = i["CreateTime"],
            }).ToList(), request.Arg<int>("pageIndex"), request.Arg<int>("pageSize"));
        }

        [Call]
        void UpdateMemoryItemAsync(Request request)
        {
            var userName = (string)SessionOf(request)["UserName"];
            var id = request.Arg<ulong>("memoryItemId");
            ChangeRows("memoryitems.json", rows =>
            {
                var item = rows.FirstOrDefault(i => IsUsers(i, userName) && (ulong)i["Id"] == id)
                    ?? throw new ServerFault("MemoryItemDoNotExistException", "No such memory item.");
                item["SrcContent"] = request.Arg<string>("srcContent");
                item["TgtContent"] = request.Arg<string>("tgtContent");
            });
        }

        [Call]
        void DeleteMemoryItemsAsync(Request request)
        {
            var userName = (string)SessionOf(request)["UserName"];
            var ids = request.Arg<List<ulong>>("memoryItemIds");
            ChangeRows("memoryitems.json", rows =>
            {
                foreach (var item in rows.Where(i => IsUsers(i, userName) && ids.Contains((ulong)i["Id"])).ToList())
                    item.Remove();
            });
        }

        [Call]
        void AddOrUpdateMemoryItemAsync(Request request)
        {
            var userName = (string)SessionOf(request)["UserName"];
            AddOrUpdateMemoryItems(userName, MemoryLib(userName, request.Arg<ulong>("memoryLibId")), request.Arg<string>("srcLanguageType"), request.Arg<string>("tgtLanguageType"),
                new[] { (request.Arg<string>("srcContent"), request.Arg<string>("tgtContent")) });
        }

        /// <summary>The pairs of an Excel file that the client read, in the languages of its first row.</summary>
        [Call]
        void ImportMemoryLibAsync(Request request)
        {
            var userName = (string)SessionOf(request)["UserName"];
            AddOrUpdateMemoryItems(userName, MemoryLib(userName, request.Arg<ulong>("memoryLibId")), request.Arg<string>("srcLanguageType"), request.Arg<string>("tgtLanguageType"),
                request.Args["items"].Select(i => ((string)i["SrcContent"], (string)i["TgtContent"])));
        }

        [Call]
        JObject GetRemainWordsAsync(Request request)
        {
            var user = FindUser(Load("users.json", new JArray()), (string)SessionOf(request)["UserName"]);
            return new JObject { ["RemainWords"] = user["RemainWords"] ?? 0, ["DateDue"] = user["DateDue"] };
        }

        /// <summary>
        /// Puts the pairs in the user's library: a pair whose source and languages are there
        /// already gets the new target, the others are added.
        /// </summary>
        void AddOrUpdateMemoryItems(string userName, JToken lib, string src, string tgt, IEnumerable<(string src, string tgt)> pairs)
        {
            ChangeRows("memoryitems.json", rows =>
            {
                foreach (var pair in pairs)
                {
                    var item = rows.FirstOrDefault(i => IsUsers(i, userName) && (ulong)i["MemoryLibId"] == (ulong)lib["Id"]
                        && (string)i["SrcLanguageType"] == src && (string)i["TgtLanguageType"] == tgt && (string)i["SrcContent"] == pair.src);
                    if (item != null)
                    {
                        item["TgtContent"] = pair.tgt;
                        continue;
                    }
                    rows.Add(new JObject
                    {
                        ["Id"] = NextId(rows), ["UserName"] = userName, ["MemoryLibId"] = lib["Id"],
                        ["SrcLanguageType"] = src, ["TgtLanguageType"] = tgt, ["SrcContent"] = pair.src, ["TgtContent"] = pair.tgt,
                        ["CreateTime"] = DateTime.UtcNow,
                    });
                }
            });
        }

        JToken MemoryLib(string userName, ulong id)
        {
            return UserRows("memorylibs.json", userName).FirstOrDefault(l => (ulong)l["Id"] == id)
                ?? throw new ServerFault("MemoryLibDoNotExistException", "No such memory library.");
        }

        IEnumerable<JToken> UserRows(string file, string userName)
        {
            return Load(file, new JArray()).Where(r => IsUsers(r, userName));
        }

        /// <summary>Reads the rows of the file, changes them and writes them back, none else changing them meanwhile.</summary>
        void ChangeRows(string file, Action<JArray> change)
        {
            lock (libraries)
            {
                var rows = Load(file, new JArray());
                change(rows);
                Save(file, rows);
            }
        }

        static bool IsUsers(JToken row, string userName) => string.Equals((string)row["UserName"], userName, StringComparison.OrdinalIgnoreCase);

        static bool Holds(JToken text, string part) => ((string)text ?? "").IndexOf(part, StringComparison.OrdinalIgnoreCase) >= 0;

        static DateTime Time(JToken row) => ((DateTime)row["CreateTime"]).ToUniversalTime();

        static ulong NextId(IEnumerable<JToken> rows) => rows.Select(r => (ulong)r["Id"]).DefaultIfEmpty(0UL).Max() + 1;

        /// <summary>The page (from 0) of the rows and the count of all.</summary>
        static JObject Page(IList<JObject> rows, int pageIndex, int pageSize)
        {
            return new JObject { ["Result"] = new JArray(rows.Skip(pageIndex * pageSize).Take(pageSize)), ["TotalCount"] = rows.Count };
        }
    }
}
