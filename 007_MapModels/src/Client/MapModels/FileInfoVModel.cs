using Client.Base.ModelBase;
using Core.ClientService.Model;
using Prism.Mvvm;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading;
using System.Windows.Input;

namespace Client.MapModels
{
    /// <summary>
    /// 导出文件实体模型
    /// </summary>
    public class FileInfoVModel : ModelBase
    {
        public FileInfoVModel()
        {
        }

        /// <summary>A file library as the server sends it; its tags are the memories its segments went into.</summary>
        public FileInfoVModel(FileLib file)
        {
            ID = file.Id;
            Name = file.Name;
            ItemSource = file.SrcLanguageType.ToString();
            ItemTarget = file.TgtLanguageType.ToString();
            JoinTime = file.CreateTime.LocalDateTime.ToString("yyyy-MM-dd HH:mm:ss");
            ItemCount = file.WordCount;
            FileType = file.FileType.ToString();
            SecretLevel = file.SecretLevel.ToString();
            Tags = new ObservableCollection<MemoryModel>((file.MemoryLibs ?? Enumerable.Empty<MemoryLib>()).Select(m => new MemoryModel { Id = m.Id, Name = m.Name }));
        }

        /// <summary>The tags shown with the file.</summary>
        public ObservableCollection<MemoryModel> Tags { get; set; } = new ObservableCollection<MemoryModel>();

        #region 公共属性

        /// <summary>
        /// The display texts below are set apart from ItemSource and ItemTarget. Changing the raw
        /// text never refreshes them.
        /// </summary>
        private string _ItemTips;

        /// <summary>
        /// 显示
        /// </summary>
        public string ItemTips
        {
            get { return _ItemTips; }
            set { this.SetProperty(ref this._ItemTips, value); }
        }

        private string _ItemSourceTips;

        /// <summary>
        /// 显示原文
        /// </summary>
        public string ItemSourceTips
        {
            get { return _ItemSourceTips; }
            set { this.SetProperty(ref this._ItemSourceTips, value); }
        }

        private string _ItemTargetTips;

        /// <summary>
        /// 显示翻译
        /// </summary>
        public string ItemTargetTips
        {
            get { return _ItemTargetTips; }
            set { this.SetProperty(ref this._ItemTargetTips, value); }
        }

        #endregion 公共属性

        /// <summary>
        /// ulong here, while the menu view model uses int for ID. Values copied between them need
        /// an explicit conversion.
        /// </summary>
        private ulong _ID;

        /// <summary>
        /// 唯一标识。主键
        /// </summary>
        public ulong ID
        {
            get { return _ID; }
            set { this.SetProperty(ref this._ID, value); }
        }

        private string _Name;

        /// <summary>
        /// 产品名称
        /// </summary>
        public string Name
        {
            get { return _Name; }
            set { this.SetProperty(ref this._Name, value); }
        }

        private string _ItemSource;

        /// <summary>
        /// 原文
        /// </summary>
        public string ItemSource
        {
            get { return _ItemSource; }
            set { this.SetProperty(ref this._ItemSource, value); }
        }

        private string _ItemTarget;

        /// <summary>
        /// 译文
        /// </summary>
        public string ItemTarget
        {
            get { return _ItemTarget; }
            set { this.SetProperty(ref this._ItemTarget, value); }
        }

        /// <summary>
        /// Kept as text; nothing here parses or formats it as a date.
        /// </summary>
        private string _JoinTime;

        /// <summary>
        /// 添加时间
        /// </summary>
        public string JoinTime
        {
            get { return _JoinTime; }
            set { this.SetProperty(ref this._JoinTime, value); }
        }

        /// <summary>
        /// Stored exactly as assigned; nothing here counts the words in ItemSource or ItemTarget.
        /// </summary>
        private int _ItemCount;

        /// <summary>
        /// 单词数量
        /// </summary>
        public int ItemCount
        {
            get { return _ItemCount; }
            set { this.SetProperty(ref this._ItemCount, value); }
        }

        /// <summary>
        /// Also text, so whatever is assigned is shown as-is, with no numeric checks.
        /// </summary>
        private string _Cost;

        /// <summary>
        /// 耗费
        /// </summary>
        public string Cost
        {
            get { return _Cost; }
            set { this.SetProperty(ref this._Cost, value); }
        }

        /// <summary>
        /// IsChecked and IsSelected are separate flags that can differ.
        /// </summary>
        private bool _IsChecked;

        public bool IsChecked
        {
            get { return _IsChecked; }
            set { this.SetProperty(ref this._IsChecked, value); }
        }

        private ICommand _ActionCommand;

        public ICommand ActionCommand
        {
            get { return _ActionCommand; }
            set { this.SetProperty(ref this._ActionCommand, value); }
        }

        private string _FileType;

        /// <summary>
        /// 文件类型
        /// </summary>
        public string FileType
        {
            get { return _FileType; }
            set { this.SetProperty(ref this._FileType, value); }
        }

        private string _FileTypeComplete;

        /// <summary>
        /// 完整文件类型
        /// </summary>
        public string FileTypeComplete
        {
            get { return _FileTypeComplete; }
            set { this.SetProperty(ref this._FileTypeComplete, value); }
        }

        private bool _IsSelected;

        public bool IsSelected
        {
            get { return _IsSelected; }
            set { this.SetProperty(ref this._IsSelected, value); }
        }

        /// <summary>
        /// No clamping here. A value outside 0 to 100, or outside whatever scale the view expects,
        /// reaches the binding unchanged.
        /// </summary>
        private double _ExportPercent;

        /// <summary>
        /// 导出百分比
        /// </summary>
        public double ExportPercent
        {
            get { return _ExportPercent; }
            set { this.SetProperty(ref this._ExportPercent, value); }
        }

        /// <summary>
        /// IsExporting and the failed, cancelled and succeeded flags are independent booleans.
        /// Nothing here clears the others when one is set, so the code that sets them must keep
        /// them consistent.
        /// </summary>
        private bool _IsExporting;

        /// <summary>
        /// 是否正在导出
        /// </summary>
        public bool IsExporting
        {
            get { return _IsExporting; }
            set { this.SetProperty(ref this._IsExporting, value); }
        }

        private bool _IsFailedExport;

        /// <summary>
        /// 是否导出失败
        /// </summary>
        public bool IsFailedExport
        {
            get { return _IsFailedExport; }
            // Raises PropertyChanged on every assignment, even an unchanged value. The string
            // literal must match the property name exactly, or bound views stop updating after a
            // rename.
            set { _IsFailedExport = value; RaisePropertyChanged("IsFailedExport"); }
        }

        private bool _IsCanceledExport;

        /// <summary>
        /// 是否取消导出
        /// </summary>
        public bool IsCanceledExport
        {
            get { return _IsCanceledExport; }
            set { _IsCanceledExport = value; RaisePropertyChanged("IsCanceledExport"); }
        }

        private bool _IsSuccessedExport;

        /// <summary>
        /// 是否导出成功
        /// </summary>
        public bool IsSuccessedExport
        {
            get { return _IsSuccessedExport; }
            set { _IsSuccessedExport = value; RaisePropertyChanged("IsSuccessedExport"); }
        }

        /// <summary>
        /// Only stored. Nothing in this class invokes it, and it may be null until assigned.
        /// </summary>
        private Action _CancelAction;

        /// <summary>
        /// 取消动作
        /// </summary>
        public Action CancelAction
        {
            get { return _CancelAction; }
            set { _CancelAction = value; RaisePropertyChanged("CancelAction"); }
        }

        /// <summary>
        /// The model only holds the source; it never creates, cancels or disposes one. Assigning a
        /// new source doesn't cancel the previous one.
        /// </summary>
        private CancellationTokenSource _CancellationTokenSource;

        /// <summary>
        /// 取消进度
        /// </summary>
        public CancellationTokenSource CancellationTokenSource
        {
            get { return _CancellationTokenSource; }
            set { _CancellationTokenSource = value; RaisePropertyChanged("CancellationTokenSource"); }
        }

        /// <summary>
        /// Independent of FileType, FileTypeComplete and Name, so these must be kept in agreement
        /// by whoever fills them.
        /// </summary>
        private string _FileNameComplete;

        /// <summary>
        /// 完整文件名称
        /// </summary>
        public string FileNameComplete
        {
            get { return _FileNameComplete; }
            set { this.SetProperty(ref this._FileNameComplete, value); }
        }

        /// <summary>
        /// Stored as assigned; nothing here keeps the numbers unique or consecutive.
        /// </summary>
        int _Index;

        /// <summary>
        /// 序号
        /// </summary>
        public int Index
        {
            get { return _Index; }
            set { this.SetProperty(ref this._Index, value); }
        }

        #region SecretLevel


        /// <summary>
        /// Plain text with no validation or fixed set of values here.
        /// </summary>
        private string _SecretLevel;

        /// <summary>
        /// 涉密级别
        /// </summary>
        public string SecretLevel
        {
            get { return _SecretLevel; }
            set { this.SetProperty(ref this._SecretLevel, value); }
        }

        #endregion SecretLevel
    }
}
