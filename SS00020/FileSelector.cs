/*
 * Lets the user pick a file path by typing it into a text box or by browsing with an open or save
 * dialog. Every route ends in updateFilePath: the FilePath setter, the dialog's OK result and the
 * text box losing focus. updateFilePath stores the path and raises FilePathChanged with the old
 * and new paths when they differ. Null and empty paths count as the same, while any other
 * difference, including letter case, counts as a change. Filters, DefaultExt and IsSaving are read
 * each time the dialog opens, and ReadOnly locks both inner controls.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;

using CalvaVik.SetupSystem.SS00001;
using CalvaVik.SetupSystem.SS00001.Extensions;

namespace CalvaVik.SetupSystem.SS00020
{
    /// <summary>
    /// ファイル選択コントロールを表すクラスを定義する。
    /// </summary>
    public class FileSelector : UserControl
    {
        //=====================================================================

        /// <summary>
        /// ファイル選択コントロールを初期化する。
        /// </summary>
        public FileSelector()
        {
            this.InitializeComponent();
        }

        //=====================================================================

        /// <summary>
        /// ファイルパスが変更された
        /// </summary>
        public event EventHandler<FilePathChangedArgs> FilePathChanged;
        /// <summary>
        /// ファイルパス変更イベントのイベント引数を定義する。
        /// </summary>
        public class FilePathChangedArgs : EventArgs
        {
            /// <summary>
            /// 変更前のパスを取得する。
            /// </summary>
            public string OldPath { get { return this.mOldPath; } }

            /// <summary>
            /// 変更後のパスを取得する。
            /// </summary>
            public string NewPath { get { return this.mNewPath; } }

            // 変更前のパス
            private string mOldPath;
            // 変更後のパス
            private string mNewPath;

            /// <summary>
            /// ファイルパス変更イベント引数を初期化する。
            /// </summary>
            /// <param name="oldPath">変更前のパス</param>
            /// <param name="newPath">変更後のパス</param>
            internal FilePathChangedArgs(string oldPath, string newPath)
            {
                this.mOldPath = oldPath;
                this.mNewPath = newPath;
            }
        }


        #region プロパティ

        /// <summary>
        /// 選択ファイルパスを取得または設定する。
        /// </summary>
        [Category("FileSelector")]
        [Description("選択ファイルパスの取得または設定を行う。")]
        [DefaultValue(null)]
        public string FilePath
        {
            get
            {
                return this.mFilePath;
            }

            set
            {
                // The text box is updated first, so it already shows the path when FilePathChanged
                // handlers run; setting the property in code raises the event just as user input
                // does.
                this.dFilePathText.Text = value;
                this.updateFilePath(value);
            }
        }
        // 選択ファイルパス
        private string mFilePath;


        /// <summary>
        /// ファイル選択のフィルタコレクションを取得する。
        /// このコレクションにフィルタ拡張子と表示名を登録することで、
        /// ファイル選択ダイアログのフィルタを設定することができる。
        /// </summary>
        [Category("FileSelector")]
        [Description("ファイル選択のフィルタコレクションを取得する。このコレクションにフィルタ拡張子と表示名を登録することで、ファイル選択ダイアログのフィルタを設定することができる。")]
        [Browsable(false)]
        public IDictionary<string, string> Filters
        {
            get
            {
                // Returns the live dictionary, so entries callers add are handed to
                // CommonUtil.MakeFileFilter the next time the dialog opens.
                return this.mFilters;
            }
        }
        // フィルタコレクション
        private Dictionary<string, string> mFilters = new Dictionary<string, string>();


        /// <summary>
        /// 既定のファイル名の拡張子を取得または設定する。
        /// </summary>
        [Category("FileSelector")]
        [Description("既定のファイル名の拡張子を取得または設定する。")]
        [DefaultValue(null)]
        public string DefaultExt
        {
            get
            {
                return this.mDefaultExt;
            }

            set
            {
                // Passed to the dialog, which with AddExtension on appends it to names typed
                // without an extension.
                this.mDefaultExt = value;
            }
        }
        // 既定のファイル名の拡張子
        private string mDefaultExt;


        /// <summary>
        /// ファイル選択が保存用であるかを取得または設定する。
        /// </summary>
        [Category("FileSelector")]
        [Description("ファイル選択が保存用であるかを取得または設定する。")]
        [DefaultValue(false)]
        public bool IsSaving
        {
            // Chooses a SaveFileDialog instead of an OpenFileDialog and turns off the check that
            // the file already exists.
            get;
            set;
        }


        /// <summary>
        /// コントロールが読み取り専用であるかを取得または設定する。
        /// </summary>
        [Category("FileSelector")]
        [Description("コントロールが読み取り専用であるかを取得または設定する。")]
        [DefaultValue(false)]
        public bool ReadOnly
        {
            get
            {
                return this.mReadOnly;
            }

            set
            {
                this.mReadOnly = value;
                // Changes only the inner controls; the stored path and FilePathChanged are not
                // affected.
                this.setControlsReadOnly(value);
            }
        }
        // コントロールが読み取り専用であるか
        private bool mReadOnly;

        #endregion

        #region 継承メンバ

        protected override void OnLoad(System.EventArgs e)
        {
            base.OnLoad(e);

            // Subscribed on load, so typed text is committed when focus leaves the text box.
            this.dFilePathText.Leave += dFilePathText_Leave; 
        }

        #endregion

        #region イベント ハンドラ

        private void dReferenceButton_Click(object sender, EventArgs e)
        {
            FileDialog fileDialog;
            if (this.IsSaving)
            {
                fileDialog = new SaveFileDialog();
            }
            else
            {
                fileDialog = new OpenFileDialog();
            }

            // The using block disposes whichever dialog was created once it closes.
            using (fileDialog)
            {
                fileDialog.CheckFileExists = (this.IsSaving == false);
                fileDialog.CheckPathExists = true;
                fileDialog.DefaultExt = this.mDefaultExt;
                fileDialog.RestoreDirectory = true;
                fileDialog.AddExtension = true;
                fileDialog.CheckFileExists = (this.IsSaving == false);
                fileDialog.DereferenceLinks = true;
                fileDialog.ValidateNames = true;

                // Opens in the folder of the current file. A typed path with invalid characters
                // leaves the initial folder unset.
                if (false == string.IsNullOrEmpty(this.mFilePath))
                {
                    try
                    {
                        fileDialog.InitialDirectory = System.IO.Path.GetDirectoryName(this.mFilePath);
                    }
                    catch (ArgumentException)
                    {
                    }
                }
                // With no filters registered, the dialog keeps its default filter; otherwise the
                // first entry is preselected, since FilterIndex counts from 1.
                if (0 < mFilters.Count)
                {
                    fileDialog.Filter = CommonUtil.MakeFileFilter(this.mFilters);
                    fileDialog.FilterIndex = 1;
                }

                DialogResult result = fileDialog.ShowDialog(this);
                if (result == DialogResult.OK)
                {
                    // The text box and the stored path both take the chosen name; Cancel leaves
                    // both unchanged.
                    this.dFilePathText.Text = fileDialog.FileName;
                    this.updateFilePath(fileDialog.FileName);
                }
            }
        }

        private void dFilePathText_Leave(object sender, EventArgs e)
        {
            // Runs on every loss of focus, but the event fires only when the text differs from the
            // stored path.
            this.updateFilePath(this.dFilePathText.Text);
        }

        #endregion

        #region 内部
        
        /// <summary>
        /// 選択ファイルパスを更新する。
        /// 選択ファイルパスに変更があればイベントも通知する。
        /// </summary>
        /// <param name="newPath">更新後の選択ファイルパス</param>
        private void updateFilePath(string newPath)
        {
            // The new path is stored before the event, so handlers reading FilePath already see
            // it.
            string oldPath = this.mFilePath;
            this.mFilePath = newPath;

            if (null != this.FilePathChanged && this.isPathChanged(oldPath, newPath))
            {
                this.FilePathChanged(this, new FilePathChangedArgs(oldPath, newPath));
            }
        }

        /// <summary>
        /// パスが変更されたか
        /// </summary>
        /// <param name="oldPath">変更前のパス</param>
        /// <param name="newPath">変更後のパス</param>
        private bool isPathChanged(string oldPath, string newPath)
        {
            // Null and empty both mean no path, so switching between them raises nothing.
            if (String.IsNullOrEmpty(oldPath) && String.IsNullOrEmpty(newPath))
            {
                return false;
            }

            // The comparison is ordinal, so "a.txt" and "A.txt" count as different paths.
            return String.Equals(oldPath, newPath, StringComparison.Ordinal) == false;
        }

        /// <summary>
        /// コントロールが読み取り専用であるマークを有効 (TRUE )または無効 (FALSE ) にする。
        /// </summary>
        /// <param name="readOnly">読み取り専用マーク</param>
        private void setControlsReadOnly(bool readOnly)
        {
            this.dFilePathText.ReadOnly = readOnly;
            // While read-only, the browse button is disabled and the text box can still be
            // selected but not edited.
            this.dReferenceButton.Enabled = (readOnly == false);
        }

        #endregion

        #region デザイナ

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TextBox dFilePathText;
        private System.Windows.Forms.Button dReferenceButton;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout, text and sizes of both controls come from the resource file; only the button's
        /// Click handler is wired here, and the Leave handler is wired in OnLoad.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FileSelector));
            this.dFilePathText = new System.Windows.Forms.TextBox();
            this.dReferenceButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // dFilePathText
            // 
            resources.ApplyResources(this.dFilePathText, "dFilePathText");
            this.dFilePathText.Name = "dFilePathText";
            // 
            // dReferenceButton
            // 
            resources.ApplyResources(this.dReferenceButton, "dReferenceButton");
            this.dReferenceButton.Name = "dReferenceButton";
            this.dReferenceButton.UseVisualStyleBackColor = true;
            this.dReferenceButton.Click += new System.EventHandler(this.dReferenceButton_Click);
            // 
            // FileSelector
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dReferenceButton);
            this.Controls.Add(this.dFilePathText);
            this.Name = "FileSelector";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

    }
}
