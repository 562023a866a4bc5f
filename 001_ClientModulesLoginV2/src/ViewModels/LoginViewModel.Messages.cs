/*
 * Wires the login view model to the application's message bus. InitEventAggs registers one handler
 * per message constant with MessageReceiver. Each handler sets a bound property, forwards to a
 * method of this view model, or finds menu entries by their Tag string and updates them. The
 * handlers share view-model state: Menus, FlagLists, CurrentBatchFiles, the cached user in Cacher,
 * and the islogining flag used by the fingerprint login path. Fingerprint login, batch-file
 * progress and menu checkmarks carry the real logic, while most other handlers delegate in one
 * line. InitEventAggs has to run before these messages are sent, or nothing here receives them.
 */
using Client.Common.Base;
using Client.Common.ViewModel;
using Client.Controls.Base;
using Client.EntityModels.Login;
using Client.MapModels;
using Client.Modules.Components.ViewModels;
using Client.Service;
using Client.Service.LocalService;
using Client.Service.WcfService;
using Core.ClientService.Client;
using Core.ClientService.DataContract;
using Core.Model;
using System;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Interop;
using Client.Modules.Components.LocalHelper;
using Microsoft.Practices.Unity;
using Client.Service.StaticService;
using System.Windows.Controls;
using Core.ClientService;
using System.Collections.ObjectModel;
using System.Windows.Media.Animation;
using Lib.Log;
using System.Windows.Controls.Primitives;
using System.Windows.Interactivity;
using Client.Common;

namespace Client.Modules.LoginV2.ViewModels
{
    /// <summary>
    /// LoginViewModel
    /// </summary>
    public partial class LoginViewModel : ViewModelBase
    {
        #region 注册消息事件

        /// <summary>
        /// 初始化事件聚合器
        /// </summary>
        private void InitEventAggs()
        {
            #region Finger

            // The argument is cast straight to FingerStatus, so any other payload type throws
            // inside the handler.
            MessageReceiver.MessageReceive(this, MessageConst.UpdateFingerStatus, (arg) =>
            {
                FingerStatus = (FingerStatus)arg;
            });

            // Acts only when fingerprint login is selected. The islogining flag keeps a second
            // message from starting another login while one is still awaiting the server.
            MessageReceiver.MessageReceive(this, MessageConst.LoginByFingerAsync, async (arg) =>
            {
                if (!IsFigureLogin) return;

                var user = UserInfo;
                // A missing user name aborts with a visible message. A login already in flight
                // aborts silently.
                if (islogining || string.IsNullOrEmpty(user.UserName))
                {
                    if (string.IsNullOrEmpty(user.UserName))
                    {
                        RequestViewHelper.Info(Client.Controls.Base.LangHelper.Language.StringError_UserNameIsNullException);
                    }
                    return;
                }
                // A copy of UserInfo is cached before the request, so later edits to UserInfo do
                // not change Cacher.User.
                Cacher.User = CloneExtessions.Clone(UserInfo);
                // Only the part before the first hyphen is sent as the language, e.g. "zh-CN"
                // becomes "zh" and "en" stays "en".
                var lang = HandleUILang(user).Split('-').First();
                // An anonymous object is used so that its generated ToString gives a readable
                // name=value log line for the request.
                var request = new { userName = user.UserName, LoginApp = LoginApp.Client, DomainType = (DomainType?)Cacher.DomainType.ToEnum<DomainType>(), twoLetterISOLanguageName = lang };
                LogRequest(nameof(ClientManager.LoginByFingerAsync), request.ToString());
                islogining = true;
                IsLoginFailed = false;
                // The start tick for the cost-time log. Elapsed milliseconds are divided by 1000,
                // e.g. 2500 ticks is logged as 2.5.
                int timeticks = Environment.TickCount;
                ToBubbles();
                // If the request fails, the callback clears islogining and calls LoginFailed. The
                // check below relies on that flag to tell failure from success.
                var loginret = await this.ExecuteRequestAsync(ClientManager.LoginByFingerAsync(request.userName, null, request.LoginApp, request.DomainType, request.twoLetterISOLanguageName), nameof(ClientManager.LoginByFingerAsync), () =>
                {
                    islogining = false;
                    LoginFailed();
                });
                // islogining is false here only when the failure callback above ran, so the user
                // gets the fingerprint-failed message and nothing else happens.
                if (!islogining)
                {
                    RequestViewHelper.Info(Client.Controls.Base.LangHelper.Language.StringView_FingerLoginFailed);
                    return;
                }
                LogResult($"LoginByFingerAsync -> Cost Time :{((Environment.TickCount - timeticks) / 1000d).ToString()}");
                // HandleOFFWH may reject the server result. In that case the login is treated as
                // failed and EndLogin is never reached.
                if (!(await HandleOFFWH(loginret)))
                {
                    LoginFailed(); return;
                }
                await EndLogin(user, loginret);
                // The fingerprint device is released only after EndLogin completes. Every early
                // return above leaves it open.
                FingerHelper.Figure.DisposedDevice();
            });

            #endregion Finger

            #region 询问是否升级

            // This and the following registrations hand the message payload straight to a named
            // method of this view model, with no extra logic here.
            MessageReceiver.MessageReceive(this, MessageConst.ShowMessageInfo, ShowMessageInfoAction);
            #endregion

            #region 确认是否升级

            MessageReceiver.MessageReceive(this, MessageConst.ShowEnsureMessageInfo, ShowEnsureMessageInfo);

            #endregion 确认是否升级

            #region 提交反馈内容

            MessageReceiver.MessageReceive(this, MessageConst.ConfirmMessageInfo, ConfirmMessageInfoAction);
            #endregion

            #region 短消息提示

            MessageReceiver.MessageReceive(this, MessageConst.ShowTipsInfo, ShowTipsInfoAction);

            #endregion

            #region 更改动画

            MessageReceiver.MessageReceive(this, MessageConst.SetEnableAni, SetEnableAniAction);
            #endregion

            #region 更改主题

            MessageReceiver.MessageReceive(this, MessageConst.SetTheme, SetThemeAction);
            #endregion

            #region 更改主题色

            MessageReceiver.MessageReceive(this, MessageConst.SetThemeColor, SetThemeColorAction);

            #endregion

            #region 设置本地事件替代Main界面同样方法

            MessageReceiver.MessageReceive(this, MessageConst.ShowLocalEvents, ShowLocalEvents);
            #endregion

            #region 文件翻译状态更新

            MessageReceiver.MessageReceive(this, MessageConst.UpdateTranslateStatus, UpdateTranslateStatusAction);
            #endregion

            #region 文件翻译状态类型更新

            MessageReceiver.MessageReceive(this, MessageConst.UpdateTranslateFileType, UpdateTranslateFileTypeAction);

            #endregion

            #region 文件翻译状态百分比更新

            MessageReceiver.MessageReceive(this, MessageConst.UpdateTranslatePercent, UpdateTranslatePercentAction);

            #endregion 文件翻译状态百分比更新

            #region 文件翻译状态文件名更新

            MessageReceiver.MessageReceive(this, MessageConst.UpdateTranslateFileName, UpdateTranslateFileNameAction);
            #endregion

            #region 更新国旗

            MessageReceiver.MessageReceive(this, MessageConst.UpdateFlags, UpdateFlagsAction);
            #endregion

            #region 已是最新版本提示

            // Only shows the localized latest-version notice; the payload is ignored.
            MessageReceiver.MessageReceive(this, MessageConst.NoUpdateToMenu, arg =>
            {
                RequestViewHelper.Info(Client.Controls.Base.LangHelper.Language.StringMsg_IsLastedVersion);
            });

            #endregion

            #region 关闭万能录入

            MessageReceiver.MessageReceive(this, MessageConst.CloseFirstMemory, CloseFirstMemoryAction);
            #endregion

            #region 转向登录失败

            MessageReceiver.MessageReceive(this, MessageConst.ToFailedLogin, ToFailedLoginAction);
            #endregion

            #region 客户端断线重连 退出客户端

            // A client-manager disconnect runs CanExitAction; the payload is ignored.
            MessageReceiver.MessageReceive(this, MessageConst.ClientManager_DisConnected, Arg =>
            {
                CanExitAction();
            });
            #endregion

            #region 切换显示界面语言

            // The payload is the new language code, saved for the lowercased user name before the
            // context and notify menus are rebuilt and the flags refreshed. The two notifications
            // let other views switch their language afterwards.
            MessageReceiver.MessageReceive(this, MessageConst.UpdateLangMenus, async Arg =>
            {
                SetUILang(Cacher.User.UserName.ToLower(), Arg.ToString());
                await InitContextMenu(false, true);
                await SetNotifyMenus(true, false, true);
                UpdateFlagsAction(null);
                MessageBase.Notify(nameof(MessageConst.UpdateLangMenusMF), "");
                MessageBase.Notify(nameof(MessageConst.UpdateUILangFromTest), "");
            });

            #endregion

            #region 更新个人设置

            // The payload is passed unchanged to UpdateUserCfg.
            MessageReceiver.MessageReceive(this, MessageConst.UpdateUserConfigrations, Arg =>
            {
                UpdateUserCfg(Arg);
            });
            #endregion

            #region 切换单双语言同步菜单

            // Reads the current user's saved configuration and lets LocalClientService update the
            // matching menu entries. The first finder looks up a top-level menu by Tag, the second
            // searches the child items of menus that have any.
            MessageReceiver.MessageReceive(this, MessageConst.UpdateMenuDoubleLang, Arg =>
            {
                UserConfigurationVModel vmodel = LocalClientService.GetUserConfiguration((Y, K) => { return Y.ToLower() == Cacher.User.UserName.ToLower(); });
                LocalClientService.UpdateMenuDoubleLang(vmodel,
                     str => Menus.FirstOrDefault(T => T.Tag.ToString() == str),
                     str => Menus.Where(X => X.Items != null && X.Items.Count != 0).SelectMany(X => X.Items).ToList().Where(T => T.Tag.ToString() == str).FirstOrDefault());
            });

            #endregion 切换单双语言同步菜单

            #region 修改翻译模式

            // Uses the same configuration lookup and the same two menu finders as the
            // double-language handler, but applies the translate-mode settings.
            MessageReceiver.MessageReceive(this, MessageConst.UpdateMenuTranslateMode, Arg =>
            {
                UserConfigurationVModel vmodel = LocalClientService.GetUserConfiguration((Y, K) => { return Y.ToLower() == Cacher.User.UserName.ToLower(); });
                LocalClientService.UpdateMenuTranslateMode(vmodel,
                     str => Menus.FirstOrDefault(T => T.Tag.ToString() == str),
                     str => Menus.Where(X => X.Items != null && X.Items.Count != 0).SelectMany(X => X.Items).ToList().Where(T => T.Tag.ToString() == str).FirstOrDefault());
            });

            #endregion 修改翻译模式

            #region 更新用户图片透明度

            // Rebuilds the context and notify menus so the new transparency is picked up; the
            // payload is ignored.
            MessageReceiver.MessageReceive(this, MessageConst.UpdateUserImageTransparent, async Arg =>
            {
                await InitContextMenu(false, false);
                await SetNotifyMenus(true, false, false);
            });

            #endregion 更新用户图片透明度

            #region 通知服务器已经连接

            // The payload's text has to be "True" or "False" (case-insensitive), because
            // bool.Parse throws on anything else.
            MessageReceiver.MessageReceive(this, MessageConst.ClientServerFinished, Arg =>
            {
                IsClientConnecting = bool.Parse(Arg.ToString());
            });

            #endregion 通知服务器已经连接

            #region 通知服务器更新完毕

            // Parsed the same way as the connection flag above, so a non-boolean payload throws.
            MessageReceiver.MessageReceive(this, MessageConst.UpdateServerFinished, Arg =>
            {
                IsUpdateConnecting = bool.Parse(Arg.ToString());
            });

            #endregion 通知服务器更新完毕

            #region 通知客户端掉线

            MessageReceiver.MessageReceive(this, MessageConst.NetDisConnected, Arg =>
            {
                ChangeDisConnected(Arg);
            });

            #endregion 通知客户端掉线

            #region 客户端重新连接

            // Marks the view model as reconnected before rerunning aat, so aat sees the flag.
            MessageReceiver.MessageReceive(this, MessageConst.LoginAction, async Arg =>
            {
                ReConnected = true;
                await aat();
            });

            #endregion 客户端重新连接

            #region 切换源语言

            MessageReceiver.MessageReceive(this, MessageConst.ChangeSourceLang, Arg =>
             {
                 // FirstOrDefault yields null when no flag has this language code, and the command
                 // is then executed with null.
                 var flagInfo = FlagLists.FirstOrDefault(f => f.LangCode == Arg.ToString());
                 ChangeLeftLangCommand.Execute(flagInfo);
             });
            #endregion

            #region 播放声音

            MessageReceiver.MessageReceive(this, MessageConst.PlaySound, Arg =>
            {
                LocalClientService.PlaySound();
            });
            #endregion

            #region 显示分割翻译文件名

            // Stores the file name before raising the flag that shows it.
            MessageReceiver.MessageReceive(this, MessageConst.ShowSplitTranslated, Arg =>
            {
                SplitTranslatedFileName = Arg.ToString();
                ShowSplitTranslatedInfo = true;
            });

            #endregion

            #region 更新打开数据文件夹路径菜单

            MessageReceiver.MessageReceive(this, MessageConst.UpdateOpenPath, Arg =>
            {
                // Hands over a snapshot list of the menus, not the observable collection itself.
                LocalClientService.UpdateOpenPath(Menus.ToList());
            });

            #endregion

            #region 设备更换重启

            MessageReceiver.MessageReceive(this, MessageConst.HandleRestart, Arg =>
            {
                HandleRestart();
            });
            #endregion

            #region 更改语言包状态

            MessageReceiver.MessageReceive(this, MessageConst.SetLangComplete, Arg =>
            {
                // Only a SetLangViewModel payload is handled. A null RetFlags keeps the current
                // FlagLists, and HandleLRFlag runs in both cases.
                if (Arg is SetLangViewModel setLangModel)
                {
                    FlagLists = setLangModel.RetFlags == null ? FlagLists : new ObservableCollection<FlagInfoVModel>(setLangModel.RetFlags);
                    HandleLRFlag();
                }
            });

            #endregion

            #region 个人设置弹窗

            // Both settings messages run their command with a null parameter.
            MessageReceiver.MessageReceive(this, MessageConst.ShowSettingCommand, Arg =>
            {
                ShowSettingCommand.Execute(null);
            });
            MessageReceiver.MessageReceive(this, MessageConst.ShowModifyPassCommand, Arg =>
            {
                ShowModifyPassCommand.Execute(null);
            });

            #endregion 个人设置弹窗

            #region 批量选择文件启动

            MessageReceiver.MessageReceive(this, MessageConst.BeginBatchFiles, Arg =>
            {
                // Progress resets for every start message. A payload that is not a string array
                // still resets it but leaves CurrentBatchFiles unchanged.
                BatchPercent = 0; BatchIndex = 1;
                if (Arg is string[] files)
                {
                    // Each path becomes an entry with status "Init" and a 1-based position. A path
                    // listed twice gets the index of its first occurrence both times.
                    this.CurrentBatchFiles = new ObservableCollection<LocalTransModel>(files.Select(x => new LocalTransModel
                    {
                        Name = System.IO.Path.GetFileName(x),
                        Source = x,
                        EventType = "Init",
                        Index = files.ToList().IndexOf(x) + 1
                    }));
                }
            });
            #endregion

            #region 更新批量文件状态

            MessageReceiver.MessageReceive(this, MessageConst.UpdateBatchFiles, Arg =>
            {
                // Status updates are ignored unless a batch translation is running.
                if (Cacher.IsBatchTranslate)
                {
                    // The payload is a (zero-based index, status) tuple. For example (2, status)
                    // with 5 files sets BatchIndex to 3 and BatchPercent to 60, and updates the
                    // third entry.
                    var info = ((int, string))Arg;
                    BatchIndex = info.Item1 + 1;
                    BatchPercent = (((double)BatchIndex / CurrentBatchFiles.Count) * 100);
                    var file = CurrentBatchFiles.Skip(BatchIndex - 1).First();
                    file.EventType = info.Item2;
                    // A failed file's bar drops back to zero while its status shows the failure.
                    if (info.Item2 == "Failed")
                    {
                        file.Percent = 0;
                    }
                }
            });

            #endregion

            #region 更新批量文件翻译进度

            MessageReceiver.MessageReceive(this, MessageConst.UpdateLocalTranslatePercent, Arg =>
            {
                if (Cacher.IsBatchTranslate)
                {
                    // The payload pairs a local event with percent text. The event's Info JSON
                    // carries the source path used to find the batch entry, and First throws if no
                    // entry has that path.
                    var para = ((LocalEventModel, string))Arg;
                    var file = CurrentBatchFiles.First(X => X.Source == JsonHelper.DeserializeAnonymousType(para.Item1.Info, new { Type = "", Source = "" }).Source);
                    // double.Parse follows the current culture, so the percent text has to use its
                    // decimal separator.
                    file.Percent = double.Parse(para.Item2);
                    file.EventType = "Ing";
                }
            });
            #endregion

            #region 批量翻译结束

            MessageReceiver.MessageReceive(this, MessageConst.BatchTranslateEnd, Arg =>
            {
                IsSplit = false;
            });

            #endregion

            #region 翻译模式切换

            MessageReceiver.MessageReceive(this, MessageConst.ChangeTranslateMode, Arg =>
             {
                 // Looks for the translatemode menu and runs the command of the child whose Tag
                 // equals the payload, passing that child as the parameter.
                 if (Menus.Any(x => x.Tag.ToString() == "translatemode"))
                 {
                     var translatemode = Menus.First(x => x.Tag.ToString() == "translatemode");
                     var temp = translatemode.Items.FirstOrDefault(x => x.Tag.ToString() == Arg.ToString());
                     temp.ActionCommand.Execute(temp);
                 }
             });
            #endregion

            #region 初始化悬浮框界面显示文件名
            MessageReceiver.MessageReceive(this, MessageConst.InitNotifyName, Arg =>
             {
                 InitNotifyName();
             });

            #endregion

            #region 附加翻译内容菜单更新

            MessageReceiver.MessageReceive(this, MessageConst.AddtionalTranslateTypeMenuUpdate, Arg =>
             {
                 // Searches top-level and child menus together. Single throws if any of the three
                 // tags is missing or appears more than once.
                 var allmenus = Menus.Concat(Menus.SelectMany(X => X.Items)).ToList();
                 MenuInfoVModel offscandst = allmenus.Single(X => X.Tag.ToString() == "offscandst");
                 MenuInfoVModel opensc = allmenus.Single(X => X.Tag.ToString() == "opensc");
                 MenuInfoVModel openst = allmenus.Single(X => X.Tag.ToString() == "openst");

                 // Both stored values have to be boolean text for the bool.Parse calls below.
                 string open_sc = LocalClientService.GetDicStrsTableData("EnabledScreenWord");
                 string open_st = LocalClientService.GetDicStrsTableData("EnabledDragGetWord");

                 bool screen = bool.Parse(open_sc); bool seltext = bool.Parse(open_st);

                 // The three entries stay mutually consistent. For example, screen true and
                 // seltext false checks only opensc; offscandst is checked only when both are
                 // false.
                 offscandst.IsChecked = !screen && !seltext;
                 opensc.IsChecked = screen;
                 openst.IsChecked = seltext;

             });

            #endregion

            #region 切换主题色

            MessageReceiver.MessageReceive(this, MessageConst.UpdateColorFromProChanged, arg =>
             {
                 // Reapplies the theme styles for the lowercased current user name.
                 InitThemeStyles(Cacher.User.UserName.ToLower());
             });

            #endregion

            #region 用户被锁定

            MessageReceiver.MessageReceive(this, MessageConst.TELBEZOLocked, Arg =>
             {
                 // Each lock message appends another line to NotifyName, so repeated messages
                 // stack.
                 NotifyName += "\r\n" + Controls.Base.LangHelper.Language.StringError_UserNameLockedException;
             });

            #endregion
        }

        #endregion 注册消息事件
    }
}
