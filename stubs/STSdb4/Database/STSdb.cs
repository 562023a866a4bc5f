/*
 * Stand-in for STSdb4 (not served by any registry): STSdb.FromFile opens a storage engine over one
 * file that holds every table as JSON. Only the members that the client calls exist.
 */
namespace STSdb4.Database
{
    public static class STSdb
    {
        /// <summary>Opens the engine over the file, creating the file on the first Commit.</summary>
        public static IStorageEngine FromFile(string fileName, bool useCompression)
        {
            return new StorageEngine(fileName);
        }
    }
}
