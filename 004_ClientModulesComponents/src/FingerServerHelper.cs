/*
 * Runs a four-step fingerprint 1:1 verification against a web service through native calls. First
 * wsGetAgentInfo fetches server information, then wsGetRetData pulls its SvrInf value, then
 * GetDataFromVerify feeds that into the fingerprint control and reads back the verify message, and
 * finally wsFPVerify sends that message to the server. GetAgentInfoAsync and GetAgentInfoSync run
 * the same steps, the first inside Task.Run. Both report through Successed, Failed with a
 * FingerStatus, or Exception, and stop at the first failed step. Server settings come from
 * App.config through the FingerConfig property, the user name is set beforehand with
 * SetFingerUserName, and the soap handle in m_wsThread is shared by the calls on one instance.
 */
using Core.ClientService.DataContract;
using System;
using System.Text;
using System.Runtime.InteropServices;
using Core.ClientService.Client;
using System.Data;
using System.Threading.Tasks;
using Prism.Events;
using Client.Modules.Components.LocalHelper;
using FingerConfig = Client.Modules.Components.ServerUserModel;
using Log = Lib.Log;

namespace Client.Modules.Components

{
    public class FingerServerHelper
    {
        public bool m_bConnectWeb = false;
        #region 参数
        private const String TestAgentInfo = "54696D53746D3A20313534313338343231350D0A506B744E616D3A2061726174656B0D0A506B7 45665723A20352E302E302E300D0A4670416C67436F643A20300D0A4670456E635479703A20313 20D0A49646E526C74436F643A203230310D0A496D674F547970653A204173796E630D0A5361766 5547970653A204E4F0D0A496D67506174683A20433A45585046500D0A496D67547970653A2042 4D500D0A5265674665614E756D3A2031340D0A52656746656153636F3A203135300D0A5672694 665614E756D3A2031340D0A546F6B656E3A2066666666666666666666666666666666666666666 66666666666666666666666";

        #endregion

        /// <summary>
        /// Holds the soap handle m_soap that InitWebService points at the server URL and that
        /// wsGetAgentInfo and wsFPVerify are then called with, so the URL set there applies to the
        /// later calls on this instance.
        /// </summary>
        public TrustLinkWSClientThread m_wsThread = new TrustLinkWSClientThread();

        /// <summary>
        /// Stores the name that both verification methods send to wsGetAgentInfo as "UsrNam: " plus
        /// the name; call it before starting a verification.
        /// </summary>
        public void SetFingerUserName(string userName)
        {
            FingerUserName = userName;
        }
        /// <summary>
        /// Returns true only when wsSetServerInfo returns 0. A null ServerUser throws
        /// NullReferenceException at ServerUser.Url, which inside the verification methods reaches
        /// their catch and the Exception callback.
        /// </summary>
        public bool InitWebService(FingerConfig ServerUser)
        {
            string sUrl = ServerUser.Url;

            int iRet = DLD_XDesign.wsSetServerInfo(m_wsThread.m_soap, sUrl, "");

            if (iRet != 0)
            {
                return false;
            }
            else
            {
                return true;
            }

        }
        /// <summary>The fingerprint server named by App.config (FingerServerUrl and its credentials), or null when none is.</summary>
        public FingerConfig FingerConfig { get; set; } = ReadFingerConfig();

        /// <summary>
        /// Reads FingerServerUrl, FingerAppId, FingerAuthenId and FingerAuthenPwd from AppSettings.
        /// A missing or empty URL yields null for the whole config, while other missing keys only
        /// leave their fields null. Port and ThirdUserId are not read and keep their defaults. It
        /// runs when an instance is created, through the property initializer.
        /// </summary>
        static FingerConfig ReadFingerConfig()
        {
            var settings = System.Configuration.ConfigurationManager.AppSettings;
            if (string.IsNullOrEmpty(settings["FingerServerUrl"]))
                return null;
            return new FingerConfig { Url = settings["FingerServerUrl"], AppId = settings["FingerAppId"], AuthenId = settings["FingerAuthenId"], AuthenPwd = settings["FingerAuthenPwd"] };
        }
        /// <summary>
        /// Runs the whole sequence on a thread-pool thread via Task.Run, so the callbacks fire on
        /// that thread and not the caller's. The returned task completes after the sequence has
        /// ended, and exceptions from the steps go to Exception instead of faulting the task.
        /// </summary>
        public async Task GetAgentInfoAsync(Action Successed, Action<FingerStatus> Failed, Action<Exception> Exception)
        {
            await Task.Run(() =>
           {
               try
               {
                   #region 客户端调用服务端webservice获取1：1报文
                   // Read once, so every step uses the same config object even if the property is
                   // reassigned while this runs.
                   FingerConfig cfg = FingerConfig;
                   InitWebService(cfg);
                   // Groups the request values; the log line below writes only AppId, AuthenId and
                   // the user message, leaving the password out.
                   var getAgentInfoModel = new { m_wsThread.m_soap, cfg.AppId, cfg.AuthenId, cfg.AuthenPwd, lstrUsrMsg = "UsrNam: " + FingerUserName };
                   Int32 piRetLen = 0;
                   // Zero-filled 4096-byte buffer that wsGetRetData writes the SvrInf value into.
                   byte[] retData = new byte[4096];

                   //web 调用
                   Log.Log.Info("1，wsGetAgentInfo Start -> 调用wsGetAgentInfo，获取服务器信息初始化客户端：" + new { getAgentInfoModel.AppId, getAgentInfoModel.AuthenId, getAgentInfoModel.lstrUsrMsg }.ToString());
                   IntPtr retPtr = IntPtr.Zero;
                   try
                   {
                       retPtr = DLD_XDesign.wsGetAgentInfo(m_wsThread.m_soap, getAgentInfoModel.AppId, getAgentInfoModel.AuthenId, getAgentInfoModel.AuthenPwd, getAgentInfoModel.lstrUsrMsg, ref piRetLen);
                   }
                   catch
                   {
                       throw;

                   }

                   // 获取到服务器信息      
                   string AgentInfo = Marshal.PtrToStringAnsi(retPtr);
                   var wsGetRetData = new { piRetLen, AgentInfo };
                   // A nonzero piRetLen after wsGetAgentInfo counts as failure; the reply text is
                   // logged alongside it either way.
                   if (piRetLen != 0)
                   {
                       Log.Log.Info("1，wsGetAgentInfo End -> Failed ->" + wsGetRetData.ToString());
                       Failed?.Invoke(FingerStatus.GetAgentInfoFailed);
                       return;
                   }
                   else
                   {
                       Log.Log.Info("1，wsGetAgentInfo End -> OK ->" + wsGetRetData.ToString());
                   }
                   Log.Log.Info("2，wsGetRetData Start ->从服务器返回的信息中取标签“SvrInf”的值 :" + AgentInfo);
                   DLD_XDesign.wsGetRetData(AgentInfo, "SvrInf", retData);
                   // Success is judged from the buffer: Encoding.Default decodes all 4096 bytes
                   // and TrimEnd drops the zero padding, so a buffer left untouched becomes an
                   // empty string and reports GetRetDataFailed.
                   AgentInfo = System.Text.Encoding.Default.GetString(retData).TrimEnd('\0');
                   if (string.IsNullOrEmpty(AgentInfo))
                   {
                       Log.Log.Info("2，wsGetRetData End -> Failed ->" + AgentInfo);
                       Failed?.Invoke(FingerStatus.GetRetDataFailed);
                       return;

                   }
                   else
                   {
                       Log.Log.Info("2，wsGetRetData End -> OK ->" + AgentInfo);
                   }
                   #endregion

                   #region 客户端获取1：1报文
                   Log.Log.Info("3，GetDataFromVerify Start ->将从webservice获取到得用户信息传入指纹控件中,获取1:1比对报文 :" + AgentInfo);
                   bool verifyFailReported = false;
                   // GetDataFromVerify reports its own specific failures, and these wrappers
                   // record that a report was sent. The generic GetDataFromVerifyFailed is then
                   // raised only when nothing was reported yet. Example: GetVerDatalenEx returning
                   // 0 makes it return empty without a report, so GetDataFromVerifyFailed is sent;
                   // SetAgentInfoEx failing sends SetAgentInfoExFailed once and nothing more.
                   string verifyData = GetDataFromVerify(AgentInfo, status => { verifyFailReported = true; Failed?.Invoke(status); }, ex => { verifyFailReported = true; Exception?.Invoke(ex); });
                   if (string.IsNullOrEmpty(verifyData))
                   {
                       Log.Log.Info("3，GetDataFromVerify End -> Failed ->" + verifyData);
                       if (!verifyFailReported)
                           Failed?.Invoke(FingerStatus.GetDataFromVerifyFailed);
                       return;
                   }
                   else
                   {
                       Log.Log.Info("3，GetDataFromVerify End -> OK -> length " + verifyData.Length);
                   }
                   #endregion
                   #region 客户端调用webservice进行数据验证
                   // piRetLen is copied into the anonymous object here, holding 0 since step one
                   // passed, and is only used for the log line; wsFPVerify writes its result into
                   // the local piRetLen.
                   var checkModel = new { test_soap = m_wsThread.m_soap, strAppId = getAgentInfoModel.AppId, strAuthenID = getAgentInfoModel.AuthenId, strAuthenPwd = getAgentInfoModel.AuthenPwd, strFingerData = verifyData, strExtInfo = string.Empty, piRetLen };
                   Log.Log.Info("4，wsFPVerify Start-> 发送1:1报文: " + new { checkModel.strAppId, checkModel.strAuthenID, strFingerDataLength = checkModel.strFingerData.Length, checkModel.strExtInfo, checkModel.piRetLen }.ToString());
                   // As with wsGetAgentInfo, piRetLen 0 afterwards means the server accepted the
                   // message and leads to Successed; any other value leads to FPVerifyFailed.
                   retPtr = DLD_XDesign.wsFPVerify(checkModel.test_soap, checkModel.strAppId, checkModel.strAuthenID, checkModel.strAuthenPwd, checkModel.strFingerData, checkModel.strExtInfo, ref piRetLen);
                   AgentInfo = Marshal.PtrToStringAnsi(retPtr);
                   var fpVerfiyResult = new { piRetLen, AgentInfo };
                   if (piRetLen == 0)
                   {
                       Log.Log.Info("4，wsFPVerify End -> OK ->" + fpVerfiyResult.ToString());
                       Successed?.Invoke();
                   }
                   else
                   {
                       Log.Log.Info("4，wsFPVerify End -> Failed ->" + fpVerfiyResult.ToString());
                       Failed?.Invoke(FingerStatus.FPVerifyFailed);
                   }
                   #endregion
               }
               catch (Exception ex)
               {
                   // Any exception from the steps ends here, including the NullReferenceException
                   // raised when FingerConfig is null, and also one thrown by a Successed or
                   // Failed callback.
                   Exception?.Invoke(ex);
               }
           });
        }
        /// <summary>
        /// Same four steps, logs and callback rules as GetAgentInfoAsync, but run on the calling
        /// thread, which blocks for the whole web and device sequence.
        /// </summary>
        public void GetAgentInfoSync(Action Successed, Action<FingerStatus> Failed, Action<Exception> Exception)
        {
            try
            {
                #region 客户端调用服务端webservice获取1：1报文
                FingerConfig cfg = FingerConfig;
                InitWebService(cfg);
                var getAgentInfoModel = new { m_wsThread.m_soap, cfg.AppId, cfg.AuthenId, cfg.AuthenPwd, lstrUsrMsg = "UsrNam: " + FingerUserName };
                Int32 piRetLen = 0;
                byte[] retData = new byte[4096];

                //web 调用
                Log.Log.Info("1，wsGetAgentInfo Start -> 调用wsGetAgentInfo，获取服务器信息初始化客户端：" + new { getAgentInfoModel.AppId, getAgentInfoModel.AuthenId, getAgentInfoModel.lstrUsrMsg }.ToString());
                // An exception from the native call goes straight to the outer catch, with the
                // same result as the async version's rethrow.
                IntPtr retPtr = DLD_XDesign.wsGetAgentInfo(m_wsThread.m_soap, getAgentInfoModel.AppId, getAgentInfoModel.AuthenId, getAgentInfoModel.AuthenPwd, getAgentInfoModel.lstrUsrMsg, ref piRetLen);

                // 获取的服务器信息      
                string AgentInfo = Marshal.PtrToStringAnsi(retPtr);
                var wsGetRetData = new { piRetLen, AgentInfo };
                if (piRetLen != 0)
                {
                    Log.Log.Info("1，wsGetAgentInfo End -> Failed ->" + wsGetRetData.ToString());
                    Failed?.Invoke(FingerStatus.GetAgentInfoFailed);
                    return;
                }
                Log.Log.Info("1，wsGetAgentInfo End -> OK ->" + wsGetRetData.ToString());
                Log.Log.Info("2，wsGetRetData Start ->从服务器返回的信息中取标签“SvrInf”的值 :" + AgentInfo);
                DLD_XDesign.wsGetRetData(AgentInfo, "SvrInf", retData);
                AgentInfo = System.Text.Encoding.Default.GetString(retData).TrimEnd('\0');
                if (string.IsNullOrEmpty(AgentInfo))
                {
                    Log.Log.Info("2，wsGetRetData End -> Failed ->" + AgentInfo);
                    Failed?.Invoke(FingerStatus.GetRetDataFailed);
                    return;

                }
                else
                {
                    Log.Log.Info("2，wsGetRetData End -> OK ->" + AgentInfo);
                }

                #endregion

                #region 客户端获取1：1报文
                Log.Log.Info("3，GetDataFromVerify Start ->将从webservice获取到得用户信息传入指纹控件中,获取1:1比对报文 :" + AgentInfo);
                bool verifyFailReported = false;
                // Same single-report guard as in GetAgentInfoAsync: the generic status is sent
                // only if GetDataFromVerify reported nothing itself.
                string verifyData = GetDataFromVerify(AgentInfo, status => { verifyFailReported = true; Failed?.Invoke(status); }, ex => { verifyFailReported = true; Exception?.Invoke(ex); });
                if (string.IsNullOrEmpty(verifyData))
                {
                    Log.Log.Info("3，GetDataFromVerify End -> Failed ->" + verifyData);
                    if (!verifyFailReported)
                        Failed?.Invoke(FingerStatus.GetDataFromVerifyFailed);
                    return;
                }
                Log.Log.Info("3，GetDataFromVerify End -> OK -> length " + verifyData.Length);
                #endregion
                #region 客户端调用webservice进行数据验证
                var checkModel = new { test_soap = m_wsThread.m_soap, strAppId = getAgentInfoModel.AppId, strAuthenID = getAgentInfoModel.AuthenId, strAuthenPwd = getAgentInfoModel.AuthenPwd, strFingerData = verifyData, strExtInfo = string.Empty, piRetLen };
                Log.Log.Info("4，wsFPVerify Start-> 发送1:1报文: " + new { checkModel.strAppId, checkModel.strAuthenID, strFingerDataLength = checkModel.strFingerData.Length, checkModel.strExtInfo, checkModel.piRetLen }.ToString());
                // piRetLen 0 after this call is the only path to Successed.
                retPtr = DLD_XDesign.wsFPVerify(checkModel.test_soap, checkModel.strAppId, checkModel.strAuthenID, checkModel.strAuthenPwd, checkModel.strFingerData, checkModel.strExtInfo, ref piRetLen);
                AgentInfo = Marshal.PtrToStringAnsi(retPtr);
                var fpVerfiyResult = new { piRetLen, AgentInfo };
                if (piRetLen == 0)
                {
                    Log.Log.Info("4，wsFPVerify End -> OK ->" + fpVerfiyResult.ToString());

                    Successed?.Invoke();
                }
                else
                {
                    Log.Log.Info("4，wsFPVerify End -> Failed ->" + fpVerfiyResult.ToString());
                    Failed?.Invoke(FingerStatus.FPVerifyFailed);
                }
                #endregion
            }
            catch (Exception ex)
            {
                Exception?.Invoke(ex);
            }
        }

        /// <summary>
        /// Set only through SetFingerUserName; while null, the user message sent is just "UsrNam:
        /// ".
        /// </summary>
        private string FingerUserName
        {
            get;
            set;
        }
        internal Boolean? IsConnectAuthServer { get; set; }

        /// <summary>
        /// Drives the native fingerprint control in a fixed order: SetCtrlTypeEx(1), then
        /// SetAgentInfoEx with the SvrInf text, then ShowPopupWindowEx, GetVerDatalenEx and
        /// GetVerDataEx. It returns the verify message, or an empty string if any step fails.
        /// Nonzero codes from the first, second, third and fifth steps invoke Failed with a
        /// matching status; a length of 0 or less is only logged.
        /// </summary>
        public string GetDataFromVerify(string AgentInfo, Action<FingerStatus> Failed, Action<Exception> Exception)
        {
            String strVerData = "";
            int liRet = 0;
            try
            {

                Log.Log.Info("3.1 SetCtrlTypeEx Start->1.设置显示控件的模式，必须调用。1-弹出式比对");
                liRet = DLD_npTLFPAPICtrl.SetCtrlTypeEx(1);//1.设置显示控件的模式，必须调用。1-弹出式比对
                if (liRet != 0)
                {
                    Log.Log.Info("3.1 SetCtrlTypeEx End -> Failed ->" + liRet);
                    Failed?.Invoke(FingerStatus.SetCtrlTypeExFailed);
                    return strVerData;
                }
                else
                {
                    Log.Log.Info("3.1 SetCtrlTypeEx End -> OK ->" + liRet);
                }
                Log.Log.Info("3.2 SetAgentInfoEx Start->2.初始化指纹控件，必须调用：" + AgentInfo);
                // An earlier failure returns before this, so the control is only initialised after
                // the display mode has been set.
                liRet = DLD_npTLFPAPICtrl.SetAgentInfoEx(AgentInfo);
                if (liRet != 0)
                {
                    Log.Log.Info("3.2 SetAgentInfoEx End-> Failed ->" + liRet);
                    Failed?.Invoke(FingerStatus.SetAgentInfoExFailed);
                    return strVerData;
                }
                Log.Log.Info("3.2 SetAgentInfoEx End-> OK ->" + liRet);

                // liRet is assigned inside the delegate and read by the check below, so that check
                // relies on the delegate having finished before RunWithUIDispatcher returns. The
                // status change to ValidateFingerStart happens in the same delegate, just before
                // the popup.
                this.RunWithUIDispatcher(() =>
                {
                    Log.Log.Info("3.3 ShowPopupWindowEx Start ->3.弹出指纹控件 需要主线程弹出：No para");
                    FingerHelper.Figure.ChangeStatus(FingerStatus.ValidateFingerStart);
                    liRet = DLD_npTLFPAPICtrl.ShowPopupWindowEx();//3.弹出指纹控件 需要主线程弹出：
                });
                if (liRet != 0)
                {
                    Log.Log.Info("3.3 ShowPopupWindowEx End -> Failed ->" + liRet);
                    Failed?.Invoke(FingerStatus.ShowPopupWindowExFailed);
                    return strVerData;
                }
                else
                {
                    Log.Log.Info("3.3 ShowPopupWindowEx End-> OK ->" + liRet);
                }
                Log.Log.Info("3.4 GetVerDatalenEx Start ->4.获取用户1:1报文的长度 ：No para");
                int liRetLength = DLD_npTLFPAPICtrl.GetVerDatalenEx();//4.获取用户1:1报文的长度 ：
                if (liRetLength > 0)
                {
                    Log.Log.Info("3.4 GetVerDatalenEx End -> OK ->" + liRetLength);
                    // One byte beyond the reported length, while GetVerDataEx is told only
                    // liRetLength, so the last byte stays zero and TrimEnd('\0') strips it.
                    // Example: length 600 gives a 601-byte buffer.
                    byte[] bs = new byte[liRetLength + 1];
                    Array.Clear(bs, 0, bs.Length);
                    Log.Log.Info("3.5 GetVerDataEx Start -> 5.获取用户1:1报文: liRetLength->" + liRetLength);
                    liRet = DLD_npTLFPAPICtrl.GetVerDataEx(bs, liRetLength);//5.获取用户1:1报文;
                    if (liRet != 0)
                    {
                        Log.Log.Info("3.5 GetVerDataEx End-> Failed ->" + liRet);
                        Failed?.Invoke(FingerStatus.GetVerDataExFailed);
                    }
                    else
                    {
                        strVerData = System.Text.Encoding.Default.GetString(bs).TrimEnd('\0');
                        Log.Log.Info("3.5 GetVerDataEx End-> OK -> length " + strVerData.Length);
                        FingerHelper.Figure.ChangeStatus(FingerStatus.GetRetDataSuccessed);
                    }
                }
                else
                {
                    // No Failed call here; the empty return lets the caller send
                    // GetDataFromVerifyFailed.
                    Log.Log.Info("3.4 GetVerDatalenEx End ->Failed ->" + liRetLength);
                }
            }
            catch (Exception ex)
            {
                // After an exception the method still returns strVerData, which is empty unless
                // the failure came after the message was decoded.
                Exception.Invoke(ex);
            }
            Log.Log.Info("GetDataFromVerify -> ret length ：" + strVerData.Length);
            return strVerData;//获取的是verify 报文
        }
        /// <summary>
        /// Shared instance whose FingerConfig is read from App.config when this static is first
        /// initialised; later config changes need an assignment to FingerConfig or a new instance.
        /// </summary>
        public static FingerServerHelper FingerServer { get; set; } = new FingerServerHelper();
    }
}
