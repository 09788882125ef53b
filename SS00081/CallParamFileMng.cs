/*
 * Hides which parameter-file format is in use by holding one manager for the old local format and
 * one for the current format, and sending each call to one of them based on the isOldTypeFile
 * flag. Open sets that flag from the file extension through FileTypeCheck and then forwards to the
 * chosen manager. Close, GetFileLineCount, LoadFileInfo, LoadParameter, Dispose and the routed
 * properties all follow the same flag, so Open has to come first for them to reach the right
 * manager. Old files are only read here: a write-mode Open and Save both return early for them.
 * Properties the old format lacks give null, 0 or DateTime.MinValue.
 */
using System;
using System.IO;
using System.Windows.Forms;
using CalvaVik.SetupSystem.SS00000;
using CalvaVik.SetupSystem.SS00001;
using CalvaVik.SetupSystem.SS00030;

namespace CalvaVik.SetupSystem.SS00081
{
    /// <summary>
    /// 呼び出し側でファイルの種類を意識しなくても、読み込み・書き込みが
    /// でできるようにするクラス
    /// </summary>
    public class CallParamFileMng
    {
        /// <summary>
        /// Both managers are created together with this object, but after each Open only the one
        /// matching the file type is used.
        /// </summary>
        private OldTypeParameterFileMngr oldParamFileMngr = new OldTypeParameterFileMngr();
        private ParameterFileManager ap1ParamFileMngr = new ParameterFileManager();
        /// <summary>
        /// Set only by FileTypeCheck in Open; until Open is called, every member acts on the
        /// current-format manager.
        /// </summary>
        private bool isOldTypeFile = false;

        #region public property
        /// <summary>
        /// Reads the path from whichever manager the last Open selected, or from the current-format
        /// manager if Open has not been called.
        /// </summary>
        public string FilePath
        {
            get
            {
                if (isOldTypeFile) { return this.oldParamFileMngr.FilePath; }
                else { return this.ap1ParamFileMngr.FilePath; } 
            }
        }
        public string Axis
        {
            get
            {
                // The old format has no axis, so this returns null. The setter always writes to
                // the current-format manager, so with an old file the set value is not read back.
                if (isOldTypeFile) { return null; }
                else { return this.ap1ParamFileMngr.Axis; } 
            }
            set { this.ap1ParamFileMngr.Axis = value; }
        }
        public string Name
        {
            get
            {
                // Works like Axis: an old file gives null, and the setter always writes to the
                // current-format manager.
                if (isOldTypeFile) { return null; }
                else { return this.ap1ParamFileMngr.Name; }
            }
            set { this.ap1ParamFileMngr.Name = value; }
        }
        public DateTime Date
        {
            get
            {
                // The old format has no date; MinValue stands for "none".
                if (isOldTypeFile) { return DateTime.MinValue; }
                else { return this.ap1ParamFileMngr.Date; }
            }
            set { this.ap1ParamFileMngr.Date = value; }
        }
        /// <summary>
        /// Both formats carry this value, so the getter and the setter both follow the flag.
        /// </summary>
        public string AmpID
        {
            get
            {
                if (isOldTypeFile) { return this.oldParamFileMngr.AmpID; }
                else { return this.ap1ParamFileMngr.AmpID; }
            }
            set
            {
                if (isOldTypeFile) { this.oldParamFileMngr.AmpID = value; }
                else { this.ap1ParamFileMngr.AmpID = value; }
            }
        }
        public string AmpType
        {
            get
            {
                if (isOldTypeFile) { return this.oldParamFileMngr.AmpType; }
                else { return this.ap1ParamFileMngr.AmpType; }
            }
            set
            {
                if (isOldTypeFile) { this.oldParamFileMngr.AmpType = value; }
                else { this.ap1ParamFileMngr.AmpType = value; }
            }
        }
        public string MotorType
        {
            get
            {
                if (isOldTypeFile) { return null; }
                else { return this.ap1ParamFileMngr.MotorType; }
            }
            set { this.ap1ParamFileMngr.MotorType = value; }
        }
        public string SoftVersion
        {
            get
            {
                if (isOldTypeFile) { return null; }
                else { return this.ap1ParamFileMngr.SoftVersion; }
            }
            set { this.ap1ParamFileMngr.SoftVersion = value; }
        }
        /// <summary>
        /// Both formats carry this value too, so reads and writes go to the selected manager.
        /// </summary>
        public string ModuleVersion
        {
            get
            {
                if (isOldTypeFile){ return this.oldParamFileMngr.ModuleVersion;}
                else { return this.ap1ParamFileMngr.ModuleVersion; }
            }
            set
            {
                if (isOldTypeFile) { this.oldParamFileMngr.ModuleVersion = value; }
                else { this.ap1ParamFileMngr.ModuleVersion = value; }
            }
        }
        public string SetupVersion
        {
            get
            {
                if (isOldTypeFile) { return this.oldParamFileMngr.SetupVersion; }
                else { return this.ap1ParamFileMngr.SetupVersion; }
            }
            set
            {
                if (isOldTypeFile) { this.oldParamFileMngr.SetupVersion = value; }
                else { this.ap1ParamFileMngr.SetupVersion = value; }
            }
        }
        public string DatabaseVersion
        {
            get
            {
                if (isOldTypeFile) { return null; }
                else { return this.ap1ParamFileMngr.DatabaseVersion; }
            }
            set { this.ap1ParamFileMngr.DatabaseVersion = value; }
        }
        public byte VariableDecimal1Point
        {
            get
            {
                // Old-format files carry no variable decimal settings, so 0 is returned.
                if (isOldTypeFile) { return (byte)0; }
                else { return this.ap1ParamFileMngr.VariableDecimal1Point; }
            }
            set { this.ap1ParamFileMngr.VariableDecimal1Point = value; }
        }
        public string VariableDecimal1Unit
        {
            get
            {
                if (isOldTypeFile) { return null; }
                else { return this.ap1ParamFileMngr.VariableDecimal1Unit; }
            }
            set { this.ap1ParamFileMngr.VariableDecimal1Unit = value; }
        }
        /// <summary>
        /// Works like VariableDecimal1Point: an old file gives 0, and the setter always writes to
        /// the current-format manager.
        /// </summary>
        public byte VariableDecimal2Point
        {
            get
            {
                if (isOldTypeFile) { return (byte)0; }
                else { return this.ap1ParamFileMngr.VariableDecimal2Point; }
            }
            set { this.ap1ParamFileMngr.VariableDecimal2Point = value; }
        }
        public string VariableDecimal2Unit
        {
            get
            {
                if (isOldTypeFile) { return null; }
                else { return this.ap1ParamFileMngr.VariableDecimal2Unit; }
            }
            set { this.ap1ParamFileMngr.VariableDecimal2Unit = value; }
        }
        #endregion

        #region public method
        /// <summary>
        /// ファイルを開く
        /// </summary>
        /// <param name="path"></param>
        public void Open(string path,bool isRead)
        {
            // The file type must be known before branching, and it stays fixed until the next
            // Open.
            FileTypeCheck(path);
            
            // In the write-mode case the flag is already true when this returns, so later calls
            // such as Close and Dispose still go to the old manager even though its Open was never
            // called.
            if( isOldTypeFile )
            {
                // ファイルを開くモードが書き込みモードの場合は何もしない
                if (!isRead) { return; }
                // The old manager's Open takes only the path, because it is only opened for
                // reading.
                this.oldParamFileMngr.Open(path);
            }
            else
            {
                // The current-format manager gets the mode flag and handles both reading and
                // writing.
                this.ap1ParamFileMngr.Open(path, isRead);
            }
        }

        /// <summary>
        /// ファイルを閉じる
        /// </summary>
        public void Close()
        {
            // Closes only the manager chosen by the last Open; the other manager is left alone.
            if (isOldTypeFile) { this.oldParamFileMngr.Close(); }
            else { this.ap1ParamFileMngr.Close(); }
        }

        /// <summary>
        /// 行数を取得する
        /// </summary>
        /// <returns></returns>
        public int GetFileLineCount()
        {
            // The line count comes entirely from the selected manager, which counts in its own
            // format.
            if (isOldTypeFile){ return this.oldParamFileMngr.GetFileLineCount();}
            else{ return this.ap1ParamFileMngr.GetFileLineCount(); }
        }

        /// <summary>
        /// ファイル情報を読み込む
        /// </summary>
        public int LoadFileInfo()
        {
            // The zero start value is always replaced, since one of the two branches runs every
            // time.
            int totalLineNum = 0;
            
            if (isOldTypeFile)
            {
                totalLineNum = this.oldParamFileMngr.LoadFileInfo();
            }
            else
            {
                totalLineNum = this.ap1ParamFileMngr.LoadFileInfo();
            }

            return totalLineNum;
        }

        /// <summary>
        /// パラメータを読み込む
        /// </summary>
        /// <param name="bar"></param>
        /// <param name="barvalue"></param>
        /// <param name="ds"></param>
        /// <param name="line"></param>
        public void LoadParameter(FrmProcessBar bar, int barvalue, DSParameter ds, int line)
        {
            // The progress bar, its step value, the dataset and the line count go to the selected
            // manager unchanged, so that manager fills ds and moves the bar.
            if (this.isOldTypeFile) { this.oldParamFileMngr.LoadParameter(bar, barvalue, ds, line); }
            else { this.ap1ParamFileMngr.LoadParameter(bar, barvalue, ds, line); }
        }

        /// <summary>
        /// AP1型ファイル形式でファイルに保存する
        /// </summary>
        public void Save( FrmProcessBar bar, int barupcount, DSParameter ds, string axis )
        {
            // Writing only happens in the current format, so for an old-type file this returns
            // without saving.
            if( isOldTypeFile ){ return; }

            // The axis argument is passed in directly and is separate from the Axis property set
            // on this wrapper.
            this.ap1ParamFileMngr.Save(bar, barupcount, ds, axis);
        }

        /// <summary>
        /// Disposes only the selected manager. The class does not implement IDisposable, so callers
        /// must call this themselves rather than rely on a using block.
        /// </summary>
        public void Dispose()
        {
            if (this.isOldTypeFile){this.oldParamFileMngr.Dispose();}
            else { this.ap1ParamFileMngr.Dispose(); }
        }

        /// <summary>
        /// ファイル拡張子より、ファイルの種類を取得する。
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns></returns>
        private void FileTypeCheck(string filePath)
        {
            // Substring(1) removes the leading dot. A path with no extension gives an empty
            // string, and Substring(1) then throws.
            string ext = Path.GetExtension(filePath).Substring(1);
            // This is a plain string equality check, so it is case-sensitive: an extension that
            // differs only in letter case counts as the current format.
            if (ext == SystemConstant.FILE_EXT[(int)SystemConstant.FILE_KBN.RS1Parameter])
            {
                // Returning here keeps the false assignment below from running.
                this.isOldTypeFile = true;
                return;
            }

            // Any extension other than the old local one counts as the current format.
            this.isOldTypeFile = false;
        }
        #endregion


    }
}
