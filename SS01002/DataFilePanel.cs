/*
 * Lets the user drop a data file made by this suite onto the panel and opens it in the matching
 * data window. A static table maps each lower-cased extension to the data file kinds sharing it,
 * with the identifier text each kind writes at its start. On drag enter and again on drop,
 * getAcceptableFile resolves shortcuts through the WScript.Shell COM object, looks up the
 * extension, reads the file's leading header and picks the kind whose identifier matches, with an
 * old-format point data check as a fallback. Only the first dropped file that passes is used, and
 * FunctionManager.Exec_DataWindow receives its kind and path.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CalvaVik.SetupSystem.SS00000;
using CalvaVik.SetupSystem.SS00070;
using CalvaVik.SetupSystem.SS00082;
using CalvaVik.SetupSystem.SS10000;

namespace CalvaVik.SetupSystem.SS01002
{
    /// <summary>
    /// 他のアプリケーションで作成したデータファイル用の
    /// パネルコントロール。
    /// １つのファイルパスをDrag&Dropで受け取ります。
    /// </summary>
    [ToolboxItem(false)]
    public class DataFilePanel : AxisPanelBase
    {
        /// <summary>
        /// Immutable pairing of one data file kind with the header text expected at the start of
        /// such a file and the modifier-key rule under which that kind may be offered.
        /// </summary>
        private class AcceptFileInfo
        {
            public AcceptFileInfo(SS00500.FunctionManager.DataFileType fileType, string fileHeader,
                                  Keys modifierKeys)
            {
                Type = fileType;
                Header = fileHeader;
                KeyWith = modifierKeys;
            }

            public SS00500.FunctionManager.DataFileType Type
            {
                get;
                private set;
            }

            public string Header
            {
                get;
                private set;
            }

            /// <summary>
            /// Either holds a bit from Keys.KeyCode, in which case getAcceptableFile offers the
            /// kind whatever modifiers are held, or a modifier combination that must equal
            /// ModifierKeys exactly.
            /// </summary>
            public Keys KeyWith
            {
                get;
                private set;
            }
        }

        /// <summary>
        /// Keyed by lower-case extension with its leading dot. Rows sharing an extension keep table
        /// order, and the first matching row wins: one row per data file kind that Exec_DataWindow
        /// opens. Two extensions
        /// differing only in case would end up with the same key and make ToDictionary throw in the
        /// type initializer.
        /// </summary>
        private static readonly Dictionary<string, AcceptFileInfo[]> SupportedFileInfo =
            (new[]
             {
                new {FuncType = SS00500.FunctionManager.DataFileType.Parameter,
                     FileType = SystemConstant.FILE_KBN.Parameter,
                     KeyWith = Keys.KeyCode },
                new {FuncType = SS00500.FunctionManager.DataFileType.MeasurementTrace,
                     FileType = SystemConstant.FILE_KBN.OperationTraceBinary,
                     KeyWith = Keys.KeyCode },
                new {FuncType = SS00500.FunctionManager.DataFileType.MeasurementScroll,
                     FileType = SystemConstant.FILE_KBN.OperationScroll,
                     KeyWith = Keys.KeyCode },
                new {FuncType = SS00500.FunctionManager.DataFileType.SystemAnalysis,
                     FileType = SystemConstant.FILE_KBN.SystemAnalysisBinary,
                     KeyWith = Keys.KeyCode },
                new {FuncType = SS00500.FunctionManager.DataFileType.DFT,
                     FileType = SystemConstant.FILE_KBN.DFT,
                     KeyWith = Keys.KeyCode },
                new {FuncType = SS00500.FunctionManager.DataFileType.DriveRecorder,
                     FileType = SystemConstant.FILE_KBN.DriveRecorderBinary,
                     KeyWith = Keys.KeyCode },
                new {FuncType = SS00500.FunctionManager.DataFileType.ParameterCompareResult,
                     FileType = SystemConstant.FILE_KBN.ParameterCompareResult,
                     KeyWith = Keys.KeyCode },
                new {FuncType = SS00500.FunctionManager.DataFileType.SnapShot,
                     FileType = SystemConstant.FILE_KBN.SnapShot,
                     KeyWith = Keys.KeyCode },
                new {FuncType = SS00500.FunctionManager.DataFileType.PointData,
                     FileType = SystemConstant.FILE_KBN.PointData,
                     KeyWith = Keys.KeyCode },
              })
              // データ形式（monitor.dat等だと同じ拡張子で異なるデータを区別できない）
              // 拡張子を、実際にファイルストリームから読めるヘッダー文字列に置き換え。
                .Select(fileInfo => new
                         {
                             FileExt = "." + SystemConstant.GetDataFileExtension(fileInfo.FileType),
                             AcceptInfo = new AcceptFileInfo
                                        (fileInfo.FuncType,
                                        SystemConstant.GetDataFileIdentifier(fileInfo.FileType),
                                        fileInfo.KeyWith)
                         })
                .GroupBy(extFileInfo => extFileInfo.FileExt)
                .ToDictionary(
                    keySelector: extGroup => extGroup.Key.ToLowerInvariant(),
                    elementSelector: extGroup => extGroup.Select(
                            extFileInfo => extFileInfo.AcceptInfo
                        ).ToArray()
                );

        /// <summary>
        /// Designer container, disposed in Dispose only when disposing is true.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.PictureBox dDropHereImage;
        private System.Windows.Forms.Label label1;

        /// <summary>
        /// Initializes a new instance of the <see cref="DataFilePanel"/> class.
        /// </summary>
        public DataFilePanel()
        {
            InitializeComponent();
            // WinForms raises OnDragEnter and OnDragDrop only for controls with AllowDrop set;
            // without this the panel ignores drops.
            AllowDrop = true;
        }

        /// <summary>
        /// 再描画
        /// </summary>
        public override bool RefreshItems()
        {
            // The panel shows only static content, so there is nothing to reload and success is
            // reported at once.
            return true;
        }

        /// <summary>
        /// ドラッグアンドドロップを処理
        /// </summary>
        /// <param name="drgevent"></param>
        protected override void OnDragEnter(DragEventArgs drgevent)
        {
            base.OnDragEnter(drgevent);

            AcceptFileInfo fileInfo;
            // The check opens and reads the dropped file each time the cursor enters, so a locked
            // file or one with an unknown header is refused before release; the out value is not
            // needed here.
            string outFilePath = getAcceptableFile(drgevent, out fileInfo);
            drgevent.Effect = (outFilePath != null ? DragDropEffects.Copy : DragDropEffects.None);
        }

        protected override void OnDragDrop(DragEventArgs drgevent)
        {
            // The file is checked again rather than reusing the drag-enter result, since it could
            // have changed or vanished while the drag was in progress.
            base.OnDragDrop(drgevent);

            AcceptFileInfo fileInfo;
            string outFilePath = getAcceptableFile(drgevent, out fileInfo);
            if (outFilePath != null)
            {
                // fileInfo is non-null whenever the path is, because every accepting branch sets
                // it before storing the path.
                FunctionManager.Exec_DataWindow(fileInfo.Type, outFilePath, null);
            }
        }

        /// <summary>
        /// Returns the first dropped path whose extension is in SupportedFileInfo and whose
        /// contents identify a known kind, or null when the data carries no file list or nothing
        /// qualifies. For each path, a .lnk shortcut is replaced by its target when that resolves,
        /// candidate rows are filtered by modifier keys, the header is read and compared, and the
        /// point data check is tried last. Callers should test the returned path: fileInfo can be
        /// left pointing at the point data row after a failed fallback while the result is null.
        /// </summary>
        private string getAcceptableFile(DragEventArgs e, out AcceptFileInfo fileInfo)
        {
            fileInfo = null;

            // Non-file drags such as plain text yield null here and are refused at once.
            string[] filePaths = e.Data.GetData(DataFormats.FileDrop, false) as string[];
            if (filePaths == null)
            {
                return null;
            }

            // Text headers are decoded with the application-wide encoding, so identifiers must be
            // written in that encoding to compare equal.
            var encoding = ApplicationSettingsManager.Instance.ApplicationEncoding;

            string dropFilePath = null;

            foreach (var filePath in filePaths)
            {
                var currFilePath = filePath;

                // Shortcutからファイルパスを取得
                string sExt = (Path.GetExtension(currFilePath) ?? String.Empty).ToLowerInvariant();
                // Path.GetExtension gives an empty string for a name without a dot, which matches
                // no table key; lower-casing lets "DATA.CSV" look up ".csv" among the lower-cased
                // keys.
                if (sExt == ".lnk")
                {
                    string sLinkTargetPath = getShortcutkTarget(currFilePath);
                    // When the target cannot be resolved, the .lnk path itself goes on to the
                    // table lookup with its own extension.
                    if (!String.IsNullOrEmpty(sLinkTargetPath))
                    {
                        currFilePath = sLinkTargetPath;
                        // The extension is taken from the target, so a shortcut to a .bin file is
                        // checked as a .bin file.
                        sExt = (Path.GetExtension(currFilePath) ?? String.Empty).ToLowerInvariant();
                    }
                }
                // サポートされている拡張子であることを確認
                AcceptFileInfo[] supportedInfo;
                if (SupportedFileInfo.TryGetValue(sExt, out supportedInfo))
                {
                    var targetModKeys = ModifierKeys;
                    // A row survives when its KeyWith has any Keys.KeyCode bit, or when it equals
                    // the currently held modifiers exactly; a row whose KeyWith were Keys.Control
                    // would survive only while Ctrl alone is held, not Ctrl+Shift. The result may
                    // be empty, in which case no header and no point data row can match.
                    supportedInfo = supportedInfo.Where(info => (info.KeyWith & Keys.KeyCode) != 0 || info.KeyWith == targetModKeys)
                                                 .ToArray();

                    // 拡張子だけでは狭くしたところでファイルの中身から
                    //  読める形式かどうか調べること(CalvaVikStudio上で作ったデータ以外を受け取らないため)。
                    string headerLine = null;
                    try
                    {
                        // .bin files carry their kind in a binary header, read through
                        // BinaryFileManager instead of as a text line.
                        if (sExt == ".bin")
                        {
                            using (var binFile = new BinaryFileManager())
                            {
                                binFile.Open(currFilePath);
                                headerLine = binFile.ReadBinaryDataKind();
                                binFile.Close();
                            }
                        }
                        else
                        {
                            using (var sr = new StreamReader(currFilePath, encoding))
                            {
                                // Only the first line is read; for an empty file ReadLine returns
                                // null, the Split or Trim below throws, and the catch leaves
                                // headerLine null so the file is skipped.
                                headerLine = sr.ReadLine();
                            }

                            if (sExt == ".csv")
                            {
                                var fields = headerLine.Split(',');
                                // For a CSV only the first field is compared, so a first line of "
                                // ABC , 1, 2" yields "ABC".
                                headerLine = fields[0].Trim();
                            }
                            else
                            {
                                headerLine = headerLine.Trim();
                            }
                        }
                    }
                    catch
                    {
                        // ファイルの先頭を読んで、
                        // read中にcloseされたりするかもしれないから
                        // 例外発生時は全て無視。
                    }

                    // An empty or unreadable header rejects the file without trying the point data
                    // fallback.
                    if (!String.IsNullOrEmpty(headerLine))
                    {
                        // Comparison is exact and case-sensitive; when several rows share an
                        // extension, the first in table order whose identifier equals the header
                        // wins.
                        fileInfo = supportedInfo.FirstOrDefault(acceptFileInfo => acceptFileInfo.Header == headerLine);

                        if (fileInfo != null)
                        {
                            dropFilePath = currFilePath;
                            break;
                        }
                        else
                        {
                            try
                            {
                                // A file with no matching header is still accepted when the
                                // PointData row survived for this extension and the file
                                // passes the old-format check.
                                fileInfo = supportedInfo.FirstOrDefault(
                                    acceptFileInfo => acceptFileInfo.Type == SS00500.FunctionManager.DataFileType.PointData);
                                // Without a surviving point data row for this extension, the next
                                // dropped path is tried.
                                if (fileInfo == null)
                                {
                                    continue;
                                }
                                {
                                    bool isSupportedPointData = false;
                                    using (var pointFileMgr = new PointDataFileManager())
                                    {
                                        // An exception from this check is swallowed by the
                                        // surrounding catch and leaves the file refused.
                                        isSupportedPointData = pointFileMgr.IsOldFormatPointDataFile(currFilePath);
                                    }

                                    if (isSupportedPointData)
                                    {
                                        dropFilePath = currFilePath;
                                        break;
                                    }
                                }
                            }
                            catch
                            {
                            }
                        }
                    }
                }
            }

            // Null when no dropped path qualified.
            return dropFilePath;
        }

        /// <summary>
        /// Resolves a shortcut's target path by late-bound COM calls on WScript.Shell, so no
        /// interop assembly is referenced. Returns null when the ProgID is not registered, an
        /// object cannot be created, TargetPath is not a string, or any call throws.
        /// </summary>
        private string getShortcutkTarget(string linkPath)
        {
            string retPath = null;

            Object host = null;
            Object shortcut = null;

            try
            {
                Type shellType = Type.GetTypeFromProgID("WScript.Shell");
                if (shellType == null)
                {
                    return null;
                }
                host = Activator.CreateInstance(shellType);
                if (host == null)
                {
                    return null;
                }

                //result type :IWshRuntimeLibrary.IWshShortcut
                shortcut = shellType.InvokeMember("CreateShortcut",
                                          System.Reflection.BindingFlags.InvokeMethod,
                                          null,
                                          host,
                                          new object[] { linkPath });
                if (shortcut == null)
                {
                    return null;
                }

                Type shortcutType = shortcut.GetType();

                var targetObj = shortcutType.InvokeMember("TargetPath",
                                          System.Reflection.BindingFlags.GetProperty,
                                          null,
                                          shortcut,
                                          null);
                retPath = targetObj as string;
            }
            catch
            {
            }
            finally
            {
                // ラッパが使われている場合は参照カウンタを解放する
                if (shortcut != null)
                {
                    // The finally block also runs on the early returns above, so objects created
                    // before a failed step are still released.
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(shortcut);
                    shortcut = null;
                }
                if (host != null)
                {
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(host);
                    host = null;
                }
            }

            return retPath;
        }

        /// <summary>
        /// Releases the unmanaged resources used by the <see cref="DataFilePanel"/> class and its original members
        /// and optionally releases the managed resources.
        /// </summary>
        /// <param name="disposing">Flag indicating whether to release the managed resources as well. </param>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only on an explicit Dispose call, not from a finalizer,
            // before the base class releases its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: applies localized resources to the axis labels inherited from
        /// AxisPanelBase and adds the drop-here picture and its caption. SetChildIndex with 0 moves
        /// a control to the front, and label1, moved last, ends up above the picture.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DataFilePanel));
            this.dDropHereImage = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dDropHereImage)).BeginInit();
            this.SuspendLayout();
            // 
            // dLabelSelectedAxis
            // 
            this.dLabelSelectedAxis.AccessibleDescription = null;
            this.dLabelSelectedAxis.AccessibleName = null;
            resources.ApplyResources(this.dLabelSelectedAxis, "dLabelSelectedAxis");
            this.dLabelSelectedAxis.Font = null;
            // 
            // dLabelModelName
            // 
            this.dLabelModelName.AccessibleDescription = null;
            this.dLabelModelName.AccessibleName = null;
            resources.ApplyResources(this.dLabelModelName, "dLabelModelName");
            this.dLabelModelName.Font = null;
            // 
            // dLabelAxisNo
            // 
            this.dLabelAxisNo.AccessibleDescription = null;
            this.dLabelAxisNo.AccessibleName = null;
            resources.ApplyResources(this.dLabelAxisNo, "dLabelAxisNo");
            this.dLabelAxisNo.Font = null;
            // 
            // dLabelAmpModel
            // 
            this.dLabelAmpModel.AccessibleDescription = null;
            this.dLabelAmpModel.AccessibleName = null;
            resources.ApplyResources(this.dLabelAmpModel, "dLabelAmpModel");
            this.dLabelAmpModel.Font = null;
            // 
            // dLabelModelBorder
            // 
            this.dLabelModelBorder.AccessibleDescription = null;
            this.dLabelModelBorder.AccessibleName = null;
            resources.ApplyResources(this.dLabelModelBorder, "dLabelModelBorder");
            this.dLabelModelBorder.Font = null;
            // 
            // dLabelMotorModel
            // 
            this.dLabelMotorModel.AccessibleDescription = null;
            this.dLabelMotorModel.AccessibleName = null;
            resources.ApplyResources(this.dLabelMotorModel, "dLabelMotorModel");
            this.dLabelMotorModel.Font = null;
            // 
            // dDropHereImage
            // 
            this.dDropHereImage.AccessibleDescription = null;
            this.dDropHereImage.AccessibleName = null;
            resources.ApplyResources(this.dDropHereImage, "dDropHereImage");
            this.dDropHereImage.BackgroundImage = null;
            this.dDropHereImage.Font = null;
            this.dDropHereImage.Image = Properties.Resources.DropHere;
            this.dDropHereImage.ImageLocation = null;
            this.dDropHereImage.Name = "dDropHereImage";
            this.dDropHereImage.TabStop = false;
            // 
            // label1
            // 
            this.label1.AccessibleDescription = null;
            this.label1.AccessibleName = null;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Font = null;
            this.label1.Name = "label1";
            // 
            // DataFilePanel
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.BackColor = System.Drawing.SystemColors.Control;
            this.BackgroundImage = null;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dDropHereImage);
            this.Font = null;
            this.Name = "DataFilePanel";
            this.TitleIconImage = Properties.Resources.PanelIcon_DataFile;
            this.Controls.SetChildIndex(this.dDropHereImage, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dDropHereImage)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
