/*
 * The translation of the files dropped on or chosen for the floating ball (the TranslateCircle's
 * view model; the login view model holds it). Loaded translates the prepared files one after the
 * other through the server into the output folder of the settings (the source's own folder when
 * "IsSourceFileLocation" is set; a file of the files translation window, the folder chosen for it),
 * records each as a local event (and in the file's TargetPath), and tells the ball how it goes
 * by messages: the status, the percent, a split file's parts, a batch's files, and at the end the
 * translated file and its type. CancelTranslate (and RestartToStopTranslate) stop it, the files not
 * reached ending Canceled; a file's CancelCommand stops that file; a translation from the files
 * translation window (OutSide) is reported to that window too (FilesTranslate_*).
 */
using Client.Common;
using Client.Common.Base;
using Client.Common.ViewModel;
using Client.Controls.Base;
using Client.EntityModels.Enums;
using Client.Modules.Components.Enums;
using Client.Modules.Components.Models;
using Client.Service.StaticService;
using Client.Service.WcfService;
using Core.ClientService.Client;
using Core.Model;
using Prism.Events;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using TranslateMode = Core.Model.TranslateMode;

namespace Client.Modules.LoginV2.ViewModels
{
    public class TranslateViewModel : TranslateCircleViewModel
    {
        private readonly LocalClientService LocalClientService = new LocalClientService();
        private CancellationTokenSource cancel;
        private readonly List<SubscriptionToken> cancelSubscriptions = new List<SubscriptionToken>();

        public FromTranslateType FromTranslateType { get; set; }

        /// <summary>The files to translate, with their options.</summary>
        public List<TranslateModel> PreparedTranslateModels { get; set; }

        /// <summary>Translates the prepared files.</summary>
        public async Task Loaded()
        {
            var models = PreparedTranslateModels;
            PreparedTranslateModels = null;
            if (models == null || !models.Any())
            {
                return;
            }
            var batch = models.Count > 1;
            CacheService.Current.IsBatchTranslate = batch;
            cancel = new CancellationTokenSource();
            foreach (var key in new[] { "CancelTranslate", "RestartToStopTranslate" })
            {
                cancelSubscriptions.Add(EventAggregatorHelper.EventAggregator.GetEvent<MessageEvent>().Subscribe(key, arg => cancel.Cancel(), true));
            }
            IsTranslating = true;
            MessageBase.NotifyObject(MessageConst.UpdateTranslateStatus, (true, "Start"));
            if (batch)
            {
                MessageBase.NotifyObject(MessageConst.BeginBatchFiles, models.Select(X => X.SourcePath).ToArray());
            }
            NotifyFiles("StartFiles", null);

            string translated = null;
            for (var i = 0; i < models.Count; i++)
            {
                if (cancel.IsCancellationRequested)
                {
                    if (batch) MessageBase.NotifyObject(MessageConst.UpdateBatchFiles, (i, LocalClientService.Canceled));
                    models[i].Status = TranslateStatus.Canceled;
                    continue;
                }
                NotifyFiles("StartFilesModelInMulti", models[i]);
                translated = await TranslateAsync(models[i], i, batch) ?? translated;
                NotifyFiles("SingleComplete", models[i]);
            }

            cancelSubscriptions.ForEach(X => X.Dispose());
            cancelSubscriptions.Clear();
            IsTranslating = false;
            if (batch)
            {
                MessageBase.Notify(MessageConst.BatchTranslateEnd);
            }
            CacheService.Current.IsBatchTranslate = false;
            NotifyFiles("AllComplete", null);
            if (translated != null)
            {
                MessageBase.NotifyObject(MessageConst.UpdateTranslateFileName, translated);
                MessageBase.NotifyObject("UpdateFileType", GetFileType(Path.GetExtension(translated)));
                MessageBase.Notify(MessageConst.PlaySound);
            }
            MessageBase.NotifyObject(MessageConst.UpdateTranslateStatus, (false, translated != null ? "End" : cancel.IsCancellationRequested ? LocalClientService.Canceled : LocalClientService.Failed));
            MessageBase.NotifyObject(MessageConst.UpdateTranslateFileType, translated != null);
        }

        /// <summary>Translates one file; its path, or null when it failed or was cancelled.</summary>
        private async Task<string> TranslateAsync(TranslateModel model, int index, bool batch)
        {
            bool.TryParse(LocalClientService.GetDicStrsTableData("IsSourceFileLocation"), out var isSourceFileLocation);
            // the files window names its modes ExactMode...: its converter gives the server's ("None" for no mode, which goes as Normal)
            var filesMode = NameOr(Client.Modules.Components.ViewModels.FilesTranslateViewModel.TranslateModeStringConverter2(model.TranslateMode ?? string.Empty), TranslateMode.None);
            var param = new TranslateParam
            {
                MessageId = Guid.NewGuid(),
                IsDetectSrcLanguage = model.IsDetectSource,
                SrcFullPath = model.SourcePath,
                TgtDir = model.TranslateDir ?? (isSourceFileLocation ? Path.GetDirectoryName(model.SourcePath) : model.TargetPath ?? LocalClientService.GetDicStrsTableData("TranslatePath")),
                TgtFileTypeForPdfOrImage = NameOr(model.OutputType.ToString(), TgtFileTypeForPdfOrImage.Auto),
                SrcLanguageType = model.SourceLang.ToEnum<LanguageType>(),
                TgtLanguageType = model.TargetLang.ToEnum<LanguageType>(),
                BilingualType = model.DoubleLangType.ToEnum<EBilingualType>(),
                RunMode = RunMode.Normal,
                TranslateMode = NameOr(model.TranslateMode, filesMode == TranslateMode.None ? TranslateMode.Normal : filesMode),
                SplitPages = model.SplitPages,
                IsEnabledTerm = CacheService.Current.IsEnabledTerm,
                SecretLevel = NameOr(model.SecretLevel, Core.Model.SecretLevel.None),
            };
            var record = LocalClientService.RecordLocalEvent(LocalClientService.Translate, model.SourcePath);
            if (batch) MessageBase.NotifyObject(MessageConst.UpdateBatchFiles, (index, "Ing"));
            SplitCount = 1;
            SplitIndex = 0;

            Func<StepInfo<CS_MergeTranslateStep>, Task> cb = step =>
            {
                var percent = (double.IsNaN(step.Percent) ? 0 : step.Percent).ToString("F0");
                MessageBase.NotifyObject(MessageConst.UpdateTranslatePercent, percent);
                if (batch) MessageBase.NotifyObject(MessageConst.UpdateLocalTranslatePercent, (record, percent));
                NotifyFiles("CS_MergeTranslateStep", step);
                return Task.CompletedTask;
            };
            Func<int, Task> splitCount = count =>
            {
                SplitCount = count;
                NotifyFiles("SplitCount", count);
                return Task.CompletedTask;
            };
            Func<string, Task> splitFileTranslated = file =>
            {
                SplitIndex++;
                MessageBase.NotifyObject(MessageConst.ShowSplitTranslated, file);
                NotifyFiles("SplitFileTranslated", file);
                return Task.CompletedTask;
            };

            var canceled = false;
            var row = CancellationTokenSource.CreateLinkedTokenSource(cancel.Token);
            model.CancelCommand = new RelayCommand<TranslateModel>(_ => row.Cancel());
            var target = await this.ExecuteRequestHandleAsync(ClientManager.MergeTranslateFileAsync(param, cb, splitCount, splitFileTranslated, row.Token), nameof(ClientManager.MergeTranslateFileAsync), exception =>
            {
                if (exception is OperationCanceledException)
                {
                    canceled = true;
                    LocalClientService.CancelOrFailedLocalEvent(LocalClientService.Canceled, LocalClientService.Translate);
                    NotifyFiles(LocalClientService.Canceled, model.SourcePath);
                }
                else
                {
                    LocalClientService.CancelOrFailedLocalEvent(LocalClientService.Failed, LocalClientService.Translate, exception);
                    NotifyFiles(LocalClientService.Failed, model.SourcePath);
                    MessageBase.Tips(exception.ExceptionMessage());
                }
            });
            if (!string.IsNullOrEmpty(target))
            {
                LocalClientService.SuccessedLocalEvent(target, model.SourcePath, LocalClientService.Translate);
                model.TargetPath = target;
                NotifyFiles(LocalClientService.Successed, model.SourcePath);
            }
            if (batch)
            {
                MessageBase.NotifyObject(MessageConst.UpdateBatchFiles, (index, target != null ? LocalClientService.Successed : canceled ? LocalClientService.Canceled : LocalClientService.Failed));
            }
            return target;
        }

        /// <summary>Tells the files translation window how its files go, when they came from it.</summary>
        private void NotifyFiles(string name, object arg)
        {
            if (FromTranslateType == FromTranslateType.OutSide)
            {
                MessageBase.NotifyObject("FilesTranslate_" + name, arg);
            }
        }

        private static T NameOr<T>(string name, T other) where T : struct
        {
            return Enum.TryParse(name, out T value) ? value : other;
        }

        /// <summary>The kind of a file by its extension, as the files translation window reads it.</summary>
        public EntityModels.Enums.TransFileType GetFileType(string fileType)
        {
            return Client.Modules.Components.ViewModels.FilesTranslateViewModel.GetFileType(fileType ?? string.Empty);
        }
    }
}
