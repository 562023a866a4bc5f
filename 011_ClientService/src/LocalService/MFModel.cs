/*
 * A bindable row. The index, odd flag, texts, info, check box and the edit, display and modify
 * flags of each side go through SetProperty and raise change notification, so the list redraws
 * when they change. The flags, names, time and ids are plain auto-properties that raise nothing,
 * so a change to them after the row is bound does not reach the view.
 */
using Client.Base.ModelBase;

namespace Client.Service.LocalService
{
    /// <summary>
    /// A row of the memories-and-files window: a sentence pair of a memory (with its languages and
    /// time) or a segment of a file library (Info: what translated it). Target2 is the target as
    /// the find-and-replace shows it before the row is saved.
    /// </summary>
    public class MFModel : ModelBase
    {
        public ulong Id { get; set; }

        private int _Index;
        public int Index
        {
            get { return _Index; }
            set { SetProperty(ref _Index, value); }
        }

        private bool _IsOdd;
        public bool IsOdd
        {
            get { return _IsOdd; }
            set { SetProperty(ref _IsOdd, value); }
        }

        private string _Source;
        public string Source
        {
            get { return _Source; }
            set { SetProperty(ref _Source, value); }
        }

        private string _Target;
        public string Target
        {
            get { return _Target; }
            set { SetProperty(ref _Target, value); }
        }

        /// <summary>
        /// Kept apart from Target, and nothing here copies one into the other, so the code that
        /// saves the row has to move Target2 into Target itself.
        /// </summary>
        private string _Target2;
        public string Target2
        {
            get { return _Target2; }
            set { SetProperty(ref _Target2, value); }
        }

        public string SourceFlag { get; set; }

        public string TargetFlag { get; set; }

        public string LeftName { get; set; }

        public string RightName { get; set; }

        public string Time { get; set; }

        private string _Info;
        public string Info
        {
            get { return _Info; }
            set { SetProperty(ref _Info, value); }
        }

        private bool _IsChecked;
        public bool IsChecked
        {
            get { return _IsChecked; }
            set { SetProperty(ref _IsChecked, value); }
        }

        private bool _IsLeftShowEdit;
        public bool IsLeftShowEdit
        {
            get { return _IsLeftShowEdit; }
            set { SetProperty(ref _IsLeftShowEdit, value); }
        }

        /// <summary>
        /// Starts true while IsLeftShowEdit starts false, so a new row shows its left side for
        /// display. Nothing keeps the two flags opposite, so switching one does not switch the
        /// other.
        /// </summary>
        private bool _IsLeftShowDisplay = true;
        public bool IsLeftShowDisplay
        {
            get { return _IsLeftShowDisplay; }
            set { SetProperty(ref _IsLeftShowDisplay, value); }
        }

        private bool _IsLeftModify;
        public bool IsLeftModify
        {
            get { return _IsLeftModify; }
            set { SetProperty(ref _IsLeftModify, value); }
        }

        private bool _IsRightShowEdit;
        public bool IsRightShowEdit
        {
            get { return _IsRightShowEdit; }
            set { SetProperty(ref _IsRightShowEdit, value); }
        }

        /// <summary>
        /// The right side starts the same way as the left.
        /// </summary>
        private bool _IsRightShowDisplay = true;
        public bool IsRightShowDisplay
        {
            get { return _IsRightShowDisplay; }
            set { SetProperty(ref _IsRightShowDisplay, value); }
        }

        private bool _IsRightModify;
        public bool IsRightModify
        {
            get { return _IsRightModify; }
            set { SetProperty(ref _IsRightModify, value); }
        }

        /// <summary>
        /// The three ids are 0 until set, as is Id.
        /// </summary>
        public ulong UseFileId { get; set; }

        public ulong MFId { get; set; }

        public ulong MastFileId { get; set; }
    }
}
