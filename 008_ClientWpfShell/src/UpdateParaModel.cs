/*
 * Carries the version and connection settings that UpdateViewModel hands to the update client when
 * it asks whether an update is needed.
 */
using System;

namespace Client.Wpf.Shell
{
    public class UpdateParaModel
    {
        public Version Version { get; set; }

        public string ExcutePath { get; set; }
        public string UpdateServer { get; set; }
        public string DomainType { get; set; }
        public string TmpPath { get; set; }
        public int UpdatePort { get; set; }
    }
}
