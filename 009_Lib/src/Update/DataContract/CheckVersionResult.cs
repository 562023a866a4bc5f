/*
 * The base library's answer to a version check: whether the asked version needs an update, and
 * the newest version that the update server holds.
 */
using System;

namespace Lib.Update.DataContract
{
    public class CheckVersionResult
    {
        public bool NeedUpdate { get; set; }

        public Version NewVersion { get; set; }
    }
}
