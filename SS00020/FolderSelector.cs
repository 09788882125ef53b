/*
 * A WinForms user control that holds one folder path, entered by typing into a text box or by
 * picking from a folder browser dialog. Three routes feed updateFolderPath: the FolderPath setter,
 * the text box losing focus, and an OK result from the dialog. Each route stores the new path and
 * raises FolderPathChanged with the old and new values, but only when isPathChanged finds that
 * they differ.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace CalvaVik.SetupSystem.SS00020
{
    /// <summary>
    /// フォルダパスを選択するControl
    /// </summary>
    public partial class FolderSelector : UserControl
    {
        #region EventHandler

        /// <summary>
        /// フォルダパス変更時に通知されるイベントのイベントデータクラス。
        /// </summary>
        public class FolderPathChangedArgs : EventArgs
        {
            private string mOldPath;
            private string mNewPath;

            /// <summary>
            /// 変更前のパスの取得を行う。
            /// </summary>
            public string OldPath
            {
                get { return mOldPath; }
            }
            /// <summary>
            /// 変更後のパスの取得を行う。
            /// </summary>
            public string NewPath
            {
                get { return mNewPath; }
            }
            internal FolderPathChangedArgs(string oldPath, string newPath)
            {
                mOldPath = oldPath;
                mNewPath = newPath;
            }
        }

        /// <summary>
        /// Backing delegate for FolderPathChanged. The add and remove accessors are marked
        /// Synchronized, so they lock on the control instance while changing it.
        /// </summary>
        private EventHandler<FolderPathChangedArgs> mFolderPathChanged;
        /// <summary>
        /// フォルダパス変更時に通知されるイベント。
        /// </summary>
        public event EventHandler<FolderPathChangedArgs> FolderPathChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { mFolderPathChanged += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { mFolderPathChanged -= value; }
        }
        #endregion

        /// <summary>
        /// Last path that was committed. While the user is still typing, this can differ from the
        /// text box until focus leaves it.
        /// </summary>
        private string mFolderPath;

        /// <summary>
        /// FolderSelector のインスタンスを生成する。
        /// </summary>
        public FolderSelector()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 選択フォルダパスの取得または設定を行う。
        /// </summary>
        [DefaultValue(null)]
        [Description("選択フォルダパスの取得または設定を行う。")]
        [Category("FolderSelector")]
        public string FolderPath
        {
            get { return mFolderPath; }
            set
            {
                // Sets the text box before committing, so the display matches the value any event
                // handler receives.
                dFolderPathText.Text = value;
                updateFolderPath(value);
            }
        }

        // <summary>
        // コントロールの初期化を行う。
        // </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Handlers are attached here, not in the constructor, so typing and the button act
            // only after the control has loaded.
            dFolderPathText.Leave += dFolderPathText_Leave;
            dReferenceButton.Click += dReferenceButton_Click;
        }

        /// <summary>
        /// Referenceボタンクリック時
        /// </summary>
        private void dReferenceButton_Click(object sender, EventArgs e)
        {
            using (FolderBrowserDialog dialog = new FolderBrowserDialog())
            {
                dialog.Description = Properties.Resources.FolderSelector_DialogDescription;
                dialog.RootFolder = System.Environment.SpecialFolder.Desktop;
                // The dialog is seeded with the current path only when one exists.
                if (!String.IsNullOrEmpty(FolderPath))
                {
                    dialog.SelectedPath = FolderPath;
                }
                dialog.ShowNewFolderButton = true;

                DialogResult result = dialog.ShowDialog(this);
                // Cancelling leaves both the text box and the stored path unchanged.
                if (result == DialogResult.OK)
                {
                    dFolderPathText.Text = dialog.SelectedPath;
                    updateFolderPath(dialog.SelectedPath);
                }
            }
        }

        /// <summary>
        /// FolderPathTextBox からフォーカスが外れた時
        /// </summary>
        private void dFolderPathText_Leave(object sender, EventArgs e)
        {
            updateFolderPath(dFolderPathText.Text);
        }

        /// <summary>
        /// フォルダパスの状態を更新し、変更があった場合はイベント通知を行う。
        /// </summary>
        /// <param name="newPath">新しいパスの情報</param>
        private void updateFolderPath(String newPath)
        {
            String oldPath = mFolderPath;
            // The field is updated before the event fires, so handlers that read FolderPath
            // already see the new value.
            mFolderPath = newPath;            

            // With no subscribers, no event args object is created.
            if(mFolderPathChanged != null &&
                isPathChanged(oldPath, newPath))
            {
                mFolderPathChanged(this, new FolderPathChangedArgs(oldPath, newPath));
            }
        }
        /// <summary>
        /// 現在のパスと指定したパスを比較して、違ったかどうかを
        /// 比較する。大文字小文字の違いも検出する。
        /// </summary>
        /// <param name="oldPath">古い文字列</param>
        /// <param name="newPath">新しい文字列</param>
        /// <returns>違ったかの情報</returns>
        private Boolean isPathChanged(String oldPath, String newPath)
        {
            // Null and empty count as equal. Setting null, then empty, raises no event.
            if (String.IsNullOrEmpty(oldPath) && String.IsNullOrEmpty(newPath)) {
                return false;
            }
            // The comparison is ordinal and case-sensitive. For example, "C:\Temp" followed by
            // "c:\temp" counts as a change and raises the event.
            return !String.Equals(oldPath, newPath, StringComparison.Ordinal);
        }
	}
}
