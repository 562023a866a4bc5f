/*
 * Where and for what an update is asked: the update server, its port, the tag and the version.
 */
using System;

namespace Update.Entry.Base
{
    public interface IUpdatePara
    {
        Version Version { get; set; }

        string Server { get; set; }

        string Tag { get; set; }

        int Port { get; set; }
    }
}
