/*
 * The local store in the forms that the start and LocalClientService call: Client.Base's STSHelper
 * (the same static store), with the store opened by edition and product, the record of the version
 * that the store was made for, the per-process databases (.pinfo files) and rows of plain strings.
 */
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace Client.Common.Base
{
    public class STSHelper : Client.Base.STSHelper.STSHelper
    {
        const string VersionTable = "STSVersionInfo";
        static string VersionKey;
        static string Version;

        /// <summary>
        /// Opens the store of the version under domainPathUnique, as the two-argument form does; the
        /// product and domain type name the version record of NeedClearSTSDB and SetVersionInfo.
        /// </summary>
        public static void SetString(string version, string domainType, string domainPathUnique, string product)
        {
            SetString(version, domainPathUnique);
            VersionKey = product + "_" + domainType;
            Version = version;
        }

        /// <summary>True until SetVersionInfo has recorded this version in the store: the first start of a version.</summary>
        public static bool NeedClearSTSDB()
        {
            return FindRecord<string, string>(VersionTable, (Y, K) => Y == VersionKey) != Version;
        }

        public static void SetVersionInfo()
        {
            SetRow(VersionTable, VersionKey, Version);
        }

        /// <summary>
        /// The database of one process: &lt;LocalAppData&gt;\&lt;domainPathUnique&gt;\LocalPinfo\&lt;MD5 of name&gt;.pinfo,
        /// where GetProcessDBNames lists it; the folder is created.
        /// </summary>
        public static string SetNewString(string name, string domainType, string domainPathUnique)
        {
            var dir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), domainPathUnique + "\\LocalPinfo");
            Directory.CreateDirectory(dir);
            using (var md5 = MD5.Create())
                return Path.Combine(dir, string.Concat(md5.ComputeHash(Encoding.UTF8.GetBytes(name)).Select(B => B.ToString("x2"))) + ".pinfo");
        }

        public static void DeleteDomainDB(string path)
        {
            if (File.Exists(path))
                File.Delete(path);
        }

        /// <summary>The first string row of the table that matches, or null.</summary>
        public static string FindRecord(string tableName, Func<string, string, bool> predicate)
        {
            return FindRecord<string, string>(tableName, predicate);
        }
    }
}
