/*
 * Keeps a per-domain key-value store in a versioned .dbl file under the user's local application
 * data. SetString builds that file's path and stores it in the static DataBase field, and the
 * table methods without a path argument open that file later. Each call opens a fresh engine with
 * STSdb.FromFile and disposes it when its using block ends. Write methods call Commit before
 * returning, and read methods copy results into lists before the engine is disposed. Most methods
 * take the shared objlock, and the ByNewDB methods work on a file path the caller passes in, such
 * as the one GetOldDbs returns.
 */
using Lib.Base;
using Lib.Log;

using Microsoft.VisualBasic.Devices;

using STSdb4.Database;

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;

namespace Client.Base.STSHelper
{
    public class STSHelper
    {
        /// <summary>
        /// Holds only the file name built by SetString: for example DomainPathUnique "Dom" and
        /// Version "3" give "Dom3.dbl".
        /// </summary>
        public static string VersionString { get; set; } = null;
        /// <summary>
        /// One static lock shared by every method that uses it, so within this process only one of
        /// those calls has an engine open at a time.
        /// </summary>
        static object objlock = new object();
        /// <summary>
        /// Full path of the active database file. It stays empty until SetString runs, and every
        /// table method without a path argument opens whatever this field holds.
        /// </summary>
        public static string DataBase = String.Empty;
        public STSHelper()
        {

        }
        /// <summary>
        /// Must run before any method that reads DataBase. With Version "3" and DomainPathUnique
        /// "Dom", DataBase becomes "&lt;LocalAppData&gt;\Dom\LocalDB\Dom3.dbl".
        /// </summary>
        public static void SetString(string Version, string DomainPathUnique)
        {

            VersionString = DomainPathUnique + Version +".dbl";
            DataBase = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), DomainPathUnique+"\\LocalDB\\" + VersionString);
            // The folder is built separately from the file path so it can be created ahead of
            // time; only the folder is created here.
            DirectoryInfo dirInfo = new DirectoryInfo(Path.Combine(Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData), DomainPathUnique + "\\LocalDB"));
            //判断文件夹是不是存在
            if (!Directory.Exists(dirInfo.FullName))
            {
                // CreateDirectory also creates a missing parent, so both the domain folder and
                // LocalDB appear in one call.
                Directory.CreateDirectory(dirInfo.FullName);

            }

        }
        /// <summary>
        /// Looks in the same LocalDB folder that SetString uses and returns the full path of a .dbl
        /// file whose name starts with DomainPathUnique. Version plays no part in the match, so the
        /// current version's file also counts, and "Dom" also matches a file such as "Dom2x.dbl".
        /// </summary>
        public static string GetOldDbs(string Version, string DomainPathUnique)
        {
            var dbName = DomainPathUnique + Version + ".dbl";
            // This local variable hides the static DataBase field and holds the folder path, not a
            // file path.
            var DataBase = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), DomainPathUnique + "\\LocalDB");


            if (Directory.Exists(DataBase))
            {
                // Only the top folder is searched, so files in subfolders are never returned.
                var fileinfos = new DirectoryInfo(DataBase).GetFiles("*.dbl", SearchOption.TopDirectoryOnly);

                if (fileinfos.Any())
                {
                    var list = fileinfos.Where(X => X.Name.StartsWith(DomainPathUnique)).Select(Y => Y.FullName).ToList();

                    // A path is returned only when exactly one file matches; with no matches or
                    // with several, control falls through to the final null.
                    if (list.Any() && list.Count == 1)
                    {
                        if (list.Count > 1)
                        {
                            //如果当前目录匹配了两个以上就说明残留
                            Computer my = new Computer();

                            my.FileSystem.DeleteFile("", Microsoft.VisualBasic.FileIO.UIOption.OnlyErrorDialogs, Microsoft.VisualBasic.FileIO.RecycleOption.DeletePermanently);

                        }
                        else
                        {
                            // The count is exactly one here, so Single returns that one path.
                            return list.Single();

                        }

                    }
                }
            }
            return null;
        }
        /// <summary>
        /// Writes to the file named by the DataBase parameter instead of the static field. The
        /// indexer inserts the key or overwrites it, then Commit persists the change. The method
        /// returns true whenever it completes, and exceptions propagate to the caller.
        /// </summary>
        public static bool SetRowByNewDB<TKey, TRecord>(string DataBase, string TableName, TKey key, TRecord record)
        {
            lock (objlock)
            {
                using (IStorageEngine engine = STSdb.FromFile(DataBase, false))
                {
                    var xTable = engine.OpenXTable<TKey, TRecord>(TableName);
                    xTable[key] = record;
                    engine.Commit();
                    return true;
                }
            }
        }
        /// <summary>
        /// Opens the given file and returns the value of every row in the table's key order, copied
        /// into a new list.
        /// </summary>
        public static IEnumerable<TRecord> FindAllRecordsByNewDB<TKey, TRecord>(string DataBase, string tableName, Func<TKey, TRecord, bool> predicate = null)
        {
            lock (objlock)
            {
                using (IStorageEngine engine = STSdb.FromFile(DataBase, false))
                {
                    var t = new List<TRecord>();
                    var table = engine.OpenXTable<TKey, TRecord>(tableName);
                    // The table is copied with ToList before the loop, so the returned list stays
                    // usable after the using block disposes the engine.
                    foreach (var item in table.ToList())
                    {
                        t.Add(item.Value);
                    }
                    return t;
                }
            }
        }
        /// <summary>
        /// Removes one key from the table in the given file and commits. This method does not take
        /// objlock.
        /// </summary>
        public static bool DeleteRowByNewDB<TKey, TRecord>(string DataBase, string tableName, TKey item)
        {
            using (IStorageEngine engine = STSdb.FromFile(DataBase, false))
            {
                var table = engine.OpenXTable<TKey, TRecord>(tableName);

                table.Delete(item);
                engine.Commit();
                return true;
            }
        }
        /// <summary>
        /// Enumerates the tables held by the engine for DataBase and returns their names.
        /// </summary>
        public static List<string> GetTableNames()
        {
            using (IStorageEngine engine = STSdb.FromFile(DataBase, false))
            {
                return engine.Select(T => T.Name).ToList();
            }
        }
        /// <summary>
        /// 调用一定要小心
        /// </summary>
        /// <typeparam name="TKey"></typeparam>
        /// <typeparam name="TRecord"></typeparam>
        /// <param name="tableName"></param>
        /// <param name="predicate"></param>
        /// <returns></returns>
        public static bool DeleteRows<TKey, TRecord>(string tableName, Func<TKey, TRecord, bool> predicate = null)
        {
            // Works in two passes. It first collects the keys of matching rows from a copy of the
            // table, then deletes those keys, so the table is never changed while it is being
            // enumerated. A given predicate is called for every row, a null one matches every
            // row, and one Commit covers all the deletions.
            lock (objlock)
            {
                using (IStorageEngine engine = STSdb.FromFile(DataBase, false))
                {
                    var list = new List<TRecord>();
                    var xtable = engine.OpenXTable<TKey, TRecord>(tableName);
                    var xlist = new List<TKey>();

                    foreach (var item in xtable.ToList())
                    {
                        if (predicate == null || predicate(item.Key, item.Value))
                        {
                            xlist.Add(item.Key);
                        }
                    }
                    foreach (var item in xlist)
                    {
                        xtable.Delete(item);
                    }
                    engine.Commit();
                    return true;
                }
            }
        }


        /// <summary>
        /// Lists the .pinfo files in "&lt;LocalAppData&gt;\&lt;DomainPathUnique&gt;\LocalPinfo" as
        /// tuples of (full path, name without extension). For example "...\LocalPinfo\abc.pinfo"
        /// gives (that path, "abc"). It returns null when the folder is missing and an empty array
        /// when the folder has no such files.
        /// </summary>
        public static (string DBPath, string Name)[] GetProcessDBNames(string DomainPathUnique)
        {

            DirectoryInfo dirInfo = new DirectoryInfo(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), DomainPathUnique + "\\LocalPinfo"));
            //判断文件夹是不是存在
            if (Directory.Exists(dirInfo.FullName))
            {
                var dir = new DirectoryInfo(dirInfo.FullName);
                // The extension is compared with ==, which is case-sensitive, so a file ending in
                // ".PINFO" is not listed.
                return dir.GetFiles().Where(F => F.Extension == ".pinfo").Select(T => (T.FullName, Path.GetFileNameWithoutExtension(T.Name))).ToArray();

            }
            return null;
        }

        /// <summary>
        /// Deletes the whole LocalDB folder for the domain, including every version's file, through
        /// FileHelper and sends its log messages to Log.Info. Wait blocks until the delete
        /// finishes, so any exception it raises arrives wrapped in an AggregateException.
        /// </summary>
        public static void ClearSTSDB(string domainType)
        {
            var dataBase = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), domainType + "\\LocalDB");

            FileHelper.DeleteDirectoryAsync(dataBase, true, (s, e) => { Log.Info(s, e); }, false).Wait();
            // The empty folder is recreated so that a later SetString and FromFile find their
            // directory in place.
            if (!Directory.Exists(dataBase))
            {
                Directory.CreateDirectory(dataBase);
            }
        }

        /// <summary>
        /// The instance has no state of its own because every field is static. Instance is only the
        /// way to reach the instance method CreateTable.
        /// </summary>
        private static STSHelper instance = null;

        public static STSHelper Instance
        {
            get
            {
                // The instance is created lazily on first access, and this check takes no lock.
                if (instance == null)
                {
                    instance = new STSHelper();

                }
                return instance;
            }

        }
        /// <summary>
        /// If the table already exists it is returned without a commit. Otherwise OpenXTable makes
        /// it and Commit persists the new table before it is returned.
        /// </summary>
        public ITable<TKey, TRecord> CreateTable<TKey, TRecord>(string tableName)
        {
            lock (objlock)
            {
                using (IStorageEngine engine = STSdb.FromFile(DataBase, false))
                {
                    if (engine.Exists(tableName))
                    {
                        return engine.OpenXTable<TKey, TRecord>(tableName);
                    }


                    var table = engine.OpenXTable<TKey, TRecord>(tableName);
                    engine.Commit();
                    return table;
                }
            }
        }
        /// <summary>
        /// Empties every row of the named table in DataBase and returns true.
        /// </summary>
        public static bool Clear<TKey, TRecord>(string TableName)
        {
            lock (objlock)
            {
                using (IStorageEngine engine = STSdb.FromFile(DataBase, false))
                {
                    engine.OpenXTable<TKey, TRecord>(TableName).Clear();
                    engine.Commit();
                    return true;
                }
            }
        }
        /// <summary>
        /// Removes the named table from DataBase and commits. The method returns true whenever no
        /// exception is thrown.
        /// </summary>
        public static bool DeleteTable(string tableName)
        {
            lock (objlock)
            {
                using (IStorageEngine engine = STSdb.FromFile(DataBase, false))
                {
                    engine.Delete(tableName);
                    engine.Commit();
                    return true;
                }
            }
        }

        /// <summary>
        /// Counts the rows matching the predicate, or every row when the predicate is null. LINQ
        /// Count returns an int, which is widened to long here.
        /// </summary>
        public static long GetCount<TKey, TRecord>(string tableName, Func<TKey, TRecord, bool> predicate = null)
        {
            lock (objlock)
            {
                using (IStorageEngine engine = STSdb.FromFile(DataBase, false))
                {
                    var xtable = engine.OpenXTable<TKey, TRecord>(tableName);
                    return xtable.Where(T => predicate == null || predicate(T.Key, T.Value)).Count();

                }
            }

        }

        /// <summary>
        /// Works the same as GetCount but returns the int count directly.
        /// </summary>
        public static int GetCountShort<TKey, TRecord>(string tableName, Func<TKey, TRecord, bool> predicate = null)
        {
            lock (objlock)
            {
                using (IStorageEngine engine = STSdb.FromFile(DataBase, false))
                {
                    var xtable = engine.OpenXTable<TKey, TRecord>(tableName);
                    return xtable.Where(T => predicate == null || predicate(T.Key, T.Value)).Count();

                }
            }

        }
        /// <summary>
        /// Writes every pair through the indexer and commits once. If the input repeats a key, the
        /// later value wins: [(1,a),(1,b)] leaves b. The result is the table's total row count
        /// after the write, not the number of items added. For example, 5 existing rows plus 3
        /// items with one existing key gives 7.
        /// </summary>
        public static long AddKeyValuesMutil<TKey, TRecord>(string tableName, IEnumerable<KeyValuePair<TKey, TRecord>> Items)
        {

            lock (objlock)
            {
                using (IStorageEngine engine = STSdb.FromFile(DataBase, false))
                {
                    var table = engine.OpenXTable<TKey, TRecord>(tableName);
                    Items.ToList().ForEach(item => { table[item.Key] = item.Value; });
                    engine.Commit();

                    return table.Count();
                }
            }
        }

        /// <summary>
        /// Deletes any existing row for the key and then sets the value, so the net effect is an
        /// upsert. Returns the table's row count after the commit.
        /// </summary>
        public static long AddKeyValue<TKey, TRecord>(string tableName, KeyValuePair<TKey, TRecord> item)

        {

            lock (objlock)
            {
                using (IStorageEngine engine = STSdb.FromFile(DataBase, false))
                {
                    var table = engine.OpenXTable<TKey, TRecord>(tableName);
                    if (table.Exists(item.Key))
                    {
                        table.Delete(item.Key);
                    }
                    table[item.Key] = item.Value;
                    engine.Commit();
                    return table.Count();

                }
            }
        }
        /// <summary>
        /// Copies each matching row into a new KeyValuePair list, and returns every row when the
        /// predicate is null.
        /// </summary>
        public static IEnumerable<KeyValuePair<TKey, TRecord>> FindAllKeyValues<TKey, TRecord>(string tableName, Func<TKey, TRecord, bool> predicate = null)
        {
            lock (objlock)
            {
                using (IStorageEngine engine = STSdb.FromFile(DataBase, false))
                {
                    return engine.OpenXTable<TKey, TRecord>(tableName).Where(Y => predicate == null || predicate(Y.Key, Y.Value)).Select(t => new KeyValuePair<TKey, TRecord>(t.Key, t.Value)).ToList();
                }
            }
        }

        /// <summary>
        /// Upserts one pair through the indexer, commits, and returns the table's total row count.
        /// </summary>
        public static long AddRow<TKey, TRecord>(string tableName, KeyValuePair<TKey, TRecord> item)
        {

            lock (objlock)
            {
                using (IStorageEngine engine = STSdb.FromFile(DataBase, false))
                {
                    ITable<TKey, TRecord> table = engine.OpenXTable<TKey, TRecord>(tableName);
                    table[item.Key] = item.Value;
                    engine.Commit();
                    return table.Count();

                }
            }
        }

        /// <summary>
        /// Calls Replace for each item through Parallel.ForEach and commits once. The result is
        /// Items.Count(), the number of items supplied, not the number of rows changed. Items is
        /// enumerated twice, so a lazily generated sequence is produced twice.
        /// </summary>
        public static long UpdateRows<TKey, TRecord>(string tableName, IEnumerable<KeyValuePair<TKey, TRecord>> Items)
        {
            lock (objlock)
            {
                using (IStorageEngine engine = STSdb.FromFile(DataBase, false))
                {
                    ITable<TKey, TRecord> table = engine.OpenXTable<TKey, TRecord>(tableName);
                    Parallel.ForEach(Items, item => { table.Replace(item.Key, item.Value); });
                    engine.Commit();
                    return Items.Count();

                }
            }
        }

        /// <summary>
        /// Removes any existing row for the key, writes the record with Replace, then commits.
        /// Returns true on completion.
        /// </summary>
        public static bool SetRow<TKey, TRecord>(string TableName, TKey key, TRecord record)

        {
            lock (objlock)
            {
                using (IStorageEngine engine = STSdb.FromFile(DataBase, false))
                {
                    var xTable = engine.OpenXTable<TKey, TRecord>(TableName);
                    if (xTable.Exists(key))
                    {
                        xTable.Delete(key);
                    }
                    xTable.Replace(key, record);
                    engine.Commit();
                    return true;
                }
            }
        }
        /// <summary>
        /// Works like SetRow: if the key exists it is deleted before Replace writes the new record.
        /// </summary>
        public static bool AddRow<TKey, TRecord>(string tableName, TKey key, TRecord item)

        {
            lock (objlock)
            {
                using (IStorageEngine engine = STSdb.FromFile(DataBase, false))
                {


                    var xTable = engine.OpenXTable<TKey, TRecord>(tableName);
                    //去重
                    if (xTable.Exists(key))
                    {
                        xTable.Delete(key);
                    }
                    xTable.Replace(key, item);
                    engine.Commit();
                    return true;

                }
            }

        }

        /// <summary>
        /// Stores the whole array as one value under one key. The table is opened with TRecord[] as
        /// its record type, so readers must use that same type, for example FindRecord&lt;TKey,
        /// TRecord[]&gt;.
        /// </summary>
        public static bool SetRows<TKey, TRecord>(string TableName, TKey key, TRecord[] records)

        {
            lock (objlock)
            {
                using (IStorageEngine engine = STSdb.FromFile(DataBase, false))
                {
                    var xTable = engine.OpenXTable<TKey, TRecord[]>(TableName);

                    xTable[key] = records;
                    engine.Commit();
                    return true;
                }
            }
        }
        /// <summary>
        /// Overwrites the row for item.Key by deleting it when it is present, then calling Replace
        /// and committing.
        /// </summary>
        public static bool UpdateRow<TKey, TRecord>(string tableName, KeyValuePair<TKey, TRecord> item)

        {
            lock (objlock)
            {
                using (IStorageEngine engine = STSdb.FromFile(DataBase, false))
                {
                    var xTable = engine.OpenXTable<TKey, TRecord>(tableName);
                    if (xTable.Exists(item.Key))
                    {
                        xTable.Delete(item.Key);
                    }
                    xTable.Replace(item.Key, item.Value);
                    engine.Commit();
                    return true;
                }
            }
        }
        /// <summary>
        /// Does the same as the KeyValuePair overload, with the key and record passed separately.
        /// </summary>
        public static bool UpdateRow<TKey, TRecord>(string tableName, TKey key, TRecord item)

        {
            lock (objlock)
            {
                using (IStorageEngine engine = STSdb.FromFile(DataBase, false))
                {
                    var xTable = engine.OpenXTable<TKey, TRecord>(tableName);
                    if (xTable.Exists(key))
                    {
                        xTable.Delete(key);
                    }
                    xTable.Replace(key, item);
                    engine.Commit();
                    return true;
                }
            }
        }



        /// <summary>
        /// Because an existing key is deleted first, InsertOrIgnore always inserts here, and the
        /// stored value ends up as item.Value even when the key already existed.
        /// </summary>
        public static bool InsertOrAddRow<TKey, TRecord>(string tableName, KeyValuePair<TKey, TRecord> item)

        {
            lock (objlock)
            {
                using (IStorageEngine engine = STSdb.FromFile(DataBase, false))
                {
                    var xTable = engine.OpenXTable<TKey, TRecord>(tableName);
                    if (xTable.Exists(item.Key))
                    {
                        xTable.Delete(item.Key);
                    }
                    xTable.InsertOrIgnore(item.Key, item.Value);
                    engine.Commit();
                    return true;
                }
            }



        }


        /// <summary>
        /// Loads the whole table into a List and then filters it with List.FindAll. A null
        /// predicate returns every row.
        /// </summary>
        public static IEnumerable<KeyValuePair<TKey, TRecord>> FindAll<TKey, TRecord>(string tableName, Func<TKey, TRecord, bool> predicate = null)
        {
            lock (objlock)
            {
                using (IStorageEngine engine = STSdb.FromFile(DataBase, false))
                {
                    return engine.OpenXTable<TKey, TRecord>(tableName).ToList().FindAll(T => predicate == null || predicate(T.Key, T.Value));
                }
            }
        }
        /// <summary>
        /// Logs the current DataBase path before taking the lock, so the log line appears even
        /// while the call is waiting for another operation.
        /// </summary>
        public static IEnumerable<TRecord> FindAllRecords<TKey, TRecord>(string tableName, Func<TKey, TRecord, bool> predicate = null)

        {
            Log.Info("FindAllRecords->" + DataBase);
            lock (objlock)
            {
                using (IStorageEngine engine = STSdb.FromFile(DataBase, false))
                {
                    return engine.OpenXTable<TKey, TRecord>(tableName).Where(Y => predicate == null || predicate(Y.Key, Y.Value)).Select(t => t.Value).ToList();
                }
            }
        }

        /// <summary>
        /// Sorts the whole table in descending order by keySelector before filtering. keySelector
        /// is called for every row, including rows the predicate later drops, so it has to be
        /// supplied.
        /// </summary>
        public static IEnumerable<TRecord> FindAllRecordsDesc<TKey, TRecord, Order>(string tableName, Func<TKey, TRecord, bool> predicate = null, Func<TRecord, Order> keySelector = null)

        {
            lock (objlock)
            {
                using (IStorageEngine engine = STSdb.FromFile(DataBase, false))
                {
                    return engine.OpenXTable<TKey, TRecord>(tableName).OrderByDescending(T => keySelector(T.Value)).Where(Y => predicate == null || predicate(Y.Key, Y.Value)).Select(t => t.Value).ToList();
                }
            }
        }

        /// <summary>
        /// Returns the values of the rows matching the predicate in the table's key order. A null
        /// predicate returns every value.
        /// </summary>
        public static IEnumerable<TRecord> FindRecords<TKey, TRecord>(string tableName, Func<TKey, TRecord, bool> predicate = null)

        {
            lock (objlock)
            {
                using (IStorageEngine engine = STSdb.FromFile(DataBase, false))
                {
                    return engine.OpenXTable<TKey, TRecord>(tableName).Where(Y => predicate == null || predicate(Y.Key, Y.Value)).Select(t => t.Value).ToList();
                }
            }
        }

        /// <summary>
        /// pageIndex counts from zero: pageIndex 2 with pageSize 10 skips 20 rows and returns rows
        /// 21 to 30 of the filtered sequence. Without keySelector the rows keep the table's key
        /// order; with it they are sorted ascending by that key.
        /// </summary>
        public static IEnumerable<TRecord> FindRecordsPage<TKey, TRecord, Order>(string tableName, int pageIndex, int pageSize, Func<TKey, TRecord, bool> predicate = null, Func<TRecord, Order> keySelector = null)
        {
            lock (objlock)
            {
                using (IStorageEngine engine = STSdb.FromFile(DataBase, false))
                {
                    var table = engine.OpenXTable<TKey, TRecord>(tableName);
                    if (keySelector == null)
                    {
                        return table.Where(Y => predicate == null || predicate(Y.Key, Y.Value)).Skip(pageIndex * pageSize).Take(pageSize).Select(t => t.Value).ToList();

                    }
                    else
                    {
                        return table.OrderBy(T => keySelector(T.Value)).Where(Y => predicate == null || predicate(Y.Key, Y.Value)).Skip(pageIndex * pageSize).Take(pageSize).Select(t => t.Value).ToList();

                    }
                }
            }
        }
        /// <summary>
        /// Pages the same way as FindRecordsPage with zero-based pageIndex, but always sorts in
        /// descending order by keySelector, which is called on every row.
        /// </summary>
        public static IEnumerable<TRecord> FindRecordsPageDesc<TKey, TRecord, Order>(string tableName, int pageIndex, int pageSize, Func<TKey, TRecord, bool> predicate = null, Func<TRecord, Order> keySelector = null)
        {
            lock (objlock)
            {
                using (IStorageEngine engine = STSdb.FromFile(DataBase, false))
                {
                     
                        return engine.OpenXTable<TKey, TRecord>(tableName).OrderByDescending(T => keySelector(T.Value)).Where(Y => predicate == null || predicate(Y.Key, Y.Value)).Skip(pageIndex * pageSize).Take(pageSize).Select(t => t.Value).ToList();
 
                }
            }
        }
        /// <summary>
        /// pageIndex counts from one here, unlike the other paging methods. Page 1 skips 0 rows,
        /// and page 3 with pageSize 10 skips 20.
        /// </summary>
        public static IEnumerable<TRecord> FindRecordsPageOrderBy<TKey, TRecord, TOrderBy>(string tableName, int pageIndex, int pageSize, Func<TKey, TRecord, bool> predicate, Func<TRecord, TOrderBy> OrderBy)
        {
            lock (objlock)
            {
                using (IStorageEngine engine = STSdb.FromFile(DataBase, false))
                {
                    var list = new List<TRecord>();
                    var table = engine.OpenXTable<TKey, TRecord>(tableName);
                    // Only rows matching the predicate are kept, and those rows are sorted by
                    // OrderBy before paging.
                    foreach (var item in table.Where(T => predicate(T.Key, T.Value)).OrderBy(T => OrderBy(T.Value)).Skip((pageIndex - 1) * pageSize).Take(pageSize).ToList())
                    {
                        list.Add(item.Value);
                    }
                    return list;
                }
            }
        }
        /// <summary>
        /// Returns the value of the first matching row in key order, or default(TRecord) when
        /// nothing matches. All matching values are copied into a list before the first one is
        /// taken.
        /// </summary>
        public static TRecord FindRecord<TKey, TRecord>(string tableName, Func<TKey, TRecord, bool> predicate = null)
        {
            lock (objlock)
            {
                using (IStorageEngine engine = STSdb.FromFile(DataBase, false))
                {

                    return engine.OpenXTable<TKey, TRecord>(tableName).Where(Y => predicate == null || predicate(Y.Key, Y.Value)).Select(t => t.Value).ToList().FirstOrDefault();
                }
            }
        }

        /// <summary>
        /// Returns the keys of the matching rows in key order, or every key when the predicate is
        /// null.
        /// </summary>
        public static IEnumerable<TKey> FindKeys<TKey, TRecord>(string tableName, Func<TKey, TRecord, bool> predicate = null)

        {
            lock (objlock)
            {
                using (IStorageEngine engine = STSdb.FromFile(DataBase, false))
                {
                    return engine.OpenXTable<TKey, TRecord>(tableName).Where(Y => predicate == null || predicate(Y.Key, Y.Value)).Select(t => t.Key).ToList();
                }
            }
        }
        /// <summary>
        /// Returns the first matching key, or default(TKey) when nothing matches. For an int key
        /// that default is 0, which looks the same as a real key 0.
        /// </summary>
        public static TKey FindKey<TKey, TRecord>(string tableName, Func<TKey, TRecord, bool> predicate = null)
        {
            lock (objlock)
            {
                using (IStorageEngine engine = STSdb.FromFile(DataBase, false))
                {
                    var list = engine.OpenXTable<TKey, TRecord>(tableName).Where(Y => predicate == null || predicate(Y.Key, Y.Value)).Select(t => t.Key).ToList();
                    if (list.Any())
                    {
                        return list.FirstOrDefault();
                    }
                    return default(TKey);
                }
            }
        }
        /// <summary>
        /// Opens the given file with true as the second FromFile argument, unlike the other
        /// methods. When no row matches, FirstOrDefault yields a default KeyValuePair, so the
        /// result is default(TRecord).
        /// </summary>
        public static TRecord FindRecordByNewDB<TKey, TRecord>(string _DataBase, string tableName, Func<TKey, TRecord, bool> predicate = null)
        {
            lock (objlock)
            {
                using (IStorageEngine engine = STSdb.FromFile(_DataBase, true))
                {
                    var list = new List<TRecord>();
                    var record = engine.OpenXTable<TKey, TRecord>(tableName).ToList().Where(T => predicate == null || predicate(T.Key, T.Value)).FirstOrDefault();
                    return record.Value;
                }
            }
        }
        /// <summary>
        /// Deletes one key from DataBase and commits, under objlock.
        /// </summary>
        public static bool DeleteRow<TKey, TRecord>(string tableName, TKey item)

        {
            lock (objlock)
            {
                using (IStorageEngine engine = STSdb.FromFile(DataBase, false))
                {
                    var table = engine.OpenXTable<TKey, TRecord>(tableName);

                    table.Delete(item);
                    engine.Commit();
                    return true;

                }
            }
        }

        /// <summary>
        /// Removes the keys between item1 and item2 in one range delete on the table, then commits.
        /// </summary>
        public static bool DeleteRowRange<TKey, TRecord>(string tableName, TKey item1, TKey item2)
        {
            using (IStorageEngine engine = STSdb.FromFile(DataBase, false))
            {
                var table = engine.OpenXTable<TKey, TRecord>(tableName);

                table.Delete(item1, item2);
                engine.Commit();
                return true;
            }
        }

        /// <summary>
        /// Deletes each key through Parallel.ForEach, then commits all the deletions with one
        /// Commit.
        /// </summary>
        public static bool DeleteRows<TKey, TRecord>(string tableName, IEnumerable<TKey> Keys)
        {
            using (IStorageEngine engine = STSdb.FromFile(DataBase, false))
            {
                ITable<TKey, TRecord> table = engine.OpenXTable<TKey, TRecord>(tableName);
                Parallel.ForEach(Keys, item => { table.Delete(item); });
                engine.Commit();
                return true;
            }
        }

        /// <summary>
        /// Performs the same range delete as DeleteRowRange, from fromitem to toitem, then commits.
        /// </summary>
        public static bool DeleteRowsRange<TKey, TRecord>(string tableName, TKey fromitem, TKey toitem)
        {
            using (IStorageEngine engine = STSdb.FromFile(DataBase, false))
            {
                var table = engine.OpenXTable<TKey, TRecord>(tableName);
                table.Delete(fromitem, toitem);
                engine.Commit();
                return true;
            }
        }

        /// <summary>
        /// pageIndex counts from zero. The table is sorted ascending by keySelector, which is
        /// called on every row, before filtering, skipping and taking the page.
        /// </summary>
        public static IEnumerable<TRecord> FindRecordsPageAsc<TKey, TRecord, Order>(string tableName, int pageIndex, int pageSize, Func<TKey, TRecord, bool> predicate = null, Func<TRecord, Order> keySelector = null)
        {

            lock (objlock)
            {
                using (IStorageEngine engine = STSdb.FromFile(DataBase, false))
                {
                    return engine.OpenXTable<TKey, TRecord>(tableName).OrderBy(T => keySelector(T.Value)).Where(Y => predicate == null || predicate(Y.Key, Y.Value)).Skip(pageIndex * pageSize).Take(pageSize).Select(t => t.Value).ToList();
                }
            }
        }

        /// <summary>
        /// Writes every pair through the indexer and commits once. Returns the table's total row
        /// count after the write.
        /// </summary>
        public static long AddRows<TKey, TRecord>(string tableName, IEnumerable<KeyValuePair<TKey, TRecord>> Items)
        {

            lock (objlock)
            {
                using (IStorageEngine engine = STSdb.FromFile(DataBase, false))
                {
                    var table = engine.OpenXTable<TKey, TRecord>(tableName);
                    Items.ToList().ForEach(item => { table[item.Key] = item.Value; });
                    engine.Commit();

                    return table.Count();
                }
            }
        }
    }
}
