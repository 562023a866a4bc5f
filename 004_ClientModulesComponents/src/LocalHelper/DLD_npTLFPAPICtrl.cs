using System.Runtime.InteropServices;

namespace Client.Modules.Components.LocalHelper
{
    /// <summary>
    /// The fingerprint popup control of the fingerprint server's client (npTLFPAPICtrl.dll): it
    /// reads the finger and gives the 1:1 check data. Each call returns 0 when it succeeds.
    /// </summary>
    public class DLD_npTLFPAPICtrl
    {
        /// <summary>How the control shows: 1, a popup that checks one user.</summary>
        [DllImport("npTLFPAPICtrl.dll", CharSet = CharSet.Ansi)]
        public static extern int SetCtrlTypeEx(int ctrlType);

        /// <summary>Hands the control the fingerprint server's data.</summary>
        [DllImport("npTLFPAPICtrl.dll", CharSet = CharSet.Ansi)]
        public static extern int SetAgentInfoEx(string agentInfo);

        /// <summary>Shows the popup that reads the finger (on the UI thread).</summary>
        [DllImport("npTLFPAPICtrl.dll", CharSet = CharSet.Ansi)]
        public static extern int ShowPopupWindowEx();

        /// <summary>The length of the check data read.</summary>
        [DllImport("npTLFPAPICtrl.dll", CharSet = CharSet.Ansi)]
        public static extern int GetVerDatalenEx();

        /// <summary>Copies the check data read into data.</summary>
        [DllImport("npTLFPAPICtrl.dll", CharSet = CharSet.Ansi)]
        public static extern int GetVerDataEx(byte[] data, int length);
    }
}
