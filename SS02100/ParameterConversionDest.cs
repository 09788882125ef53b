/*
 * Lets the user choose where converted parameters go: a connected servo axis (online) or a
 * parameter data file (offline). It then shows that target's amp type and enables a motor selector
 * for it. initParameterConversionDest must be called after ProjectManager, and optionally Axis,
 * are set. It fills both combo boxes, only then wires the change handlers, and applies the initial
 * choice. Every later change of type, axis or file first runs clrSelectedConvertDst to reset the
 * shared state, then reloads it for the new choice. The shared state is parameterSource, mAxis,
 * selectedFilePath, dataFileAmpInfo and destAmpType. Dragging one file with the accepted extension
 * onto the control puts its path into the offline file selector.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using CalvaVik.SetupSystem.SS00000;
using CalvaVik.SetupSystem.SS00001;
using CalvaVik.SetupSystem.SS00020;
using CalvaVik.SetupSystem.SS00070;
using CalvaVik.SetupSystem.SS00080;
using CalvaVik.SetupSystem.SS00081;
using CalvaVik.SetupSystem.SS00090;
using CalvaVik.SetupSystem.SS00091;
using CalvaVik.SetupSystem.SS00095;
using CalvaVik.SetupSystem.SS00100;
using CalvaVik.SetupSystem.SS00510;
using CalvaVik.SetupSystem.SS02100.UIParts;
using SysConst = CalvaVik.SetupSystem.SS00000.SystemConstant;

namespace CalvaVik.SetupSystem.SS02100
{
    public partial class ParameterConversionDest : UserControl
    {
        /// <summary>
        /// 変換先軸の切替え対象フォーマット
        /// </summary>
        private readonly string mAxisNoFormat;

        /// <summary>
        /// Format that joins the formatted axis number with the axis name; getAxisDispName uses it
        /// only when the axis has a name.
        /// </summary>
        private readonly string mAxisLabelFormat;

        /// <summary>
        /// Source of the axis list; if it is still null when initParameterConversionDest runs, the
        /// online choice is not offered.
        /// </summary>
        private ProjectManager projectManager;

        /// <summary>
        /// Destination axis in online mode; clrSelectedConvertDst sets it back to null.
        /// </summary>
        private AxisManager mAxis;

        public ParameterConversionDest()
        {
            this.InitializeComponent();

            this.mAxisNoFormat = ApplicationResourceManager.GetString("SS00000_001");
            this.mAxisLabelFormat = ApplicationResourceManager.GetString("SS00000_004");

            // D&Dを許可する
            this.AllowDrop = true;
        }

        #region privte member variable

        /// <summary>
        /// Starts as FILE; initParameterConversionDest overwrites it through DestSelectedType and
        /// then with the combo's actual selection.
        /// </summary>
        private FrmSS00101.OPEN_KBN parameterSource = FrmSS00101.OPEN_KBN.FILE;
        
        /// <summary>
        /// Set by loadParamInfoFromDataFile before the file is opened; it keeps that path even when
        /// the amp lookup fails, and is emptied only by clrSelectedConvertDst.
        /// </summary>
        private string selectedFilePath = String.Empty;

        /// <summary>
        /// Amp tables read from the data file; null until a file has been read, after a failed
        /// read, or when the file's amp ID matches no TBL_010 row.
        /// </summary>
        private DSAmpInfo dataFileAmpInfo;

        private string destAmpType;

        #endregion

        /// <summary>
        /// パラメーター類似機能の初期化
        /// </summary>
        public void initParameterConversionDest()
        {
            bool listIsNotEmpty = false;

            // AMP is only requested here; if no connected axis is listed, the AMP entry is absent,
            // SelectedValue finds no match, and the fallback below picks index 0 (FILE).
            this.DestSelectedType = this.Axis != null ? FrmSS00101.OPEN_KBN.AMP : FrmSS00101.OPEN_KBN.FILE;

            this.AmpType = this.Axis != null ? this.Axis.AmpModel : String.Empty;

            // The combo is filled before its SelectedIndexChanged handler is attached, so this
            // initial selection does not trigger the clear-and-reload handler.
            listIsNotEmpty = createAxisList();
            var srcList = new List<KeyValuePair<string, FrmSS00101.OPEN_KBN>>();
            srcList.Add(new KeyValuePair<string, FrmSS00101.OPEN_KBN>(Properties.Resources.ParameterSelect_Source_DataFile, FrmSS00101.OPEN_KBN.FILE));
            // 接続中の軸がない場合は「接続中のサーボアンプ」の選択肢を表示しない
            if (listIsNotEmpty)
            {
                srcList.Add(new KeyValuePair<string, FrmSS00101.OPEN_KBN>(Properties.Resources.ParameterSelect_Source_Axis, FrmSS00101.OPEN_KBN.AMP));
            }

            // The display and value members name the Key and Value of each pair, so the combo
            // shows the resource text and yields the OPEN_KBN value.
            this.dTargetTypeSelector.DisplayMember = CommonUtil.GetPropertyName(() => srcList[0].Key);
            this.dTargetTypeSelector.ValueMember = CommonUtil.GetPropertyName(() => (object)srcList[0].Value);
            this.dTargetTypeSelector.DataSource = srcList;
            this.dTargetTypeSelector.SelectedValue = this.parameterSource;
            // 以下が無いと、SelectedItem == null となる。
            if (this.dTargetTypeSelector.SelectedIndex < 0)
            {
                this.dTargetTypeSelector.SelectedIndex = 0;
            }
            // Syncs the field with what was actually selected; for example, AMP requested with no
            // connected axis ends as FILE.
            this.parameterSource = (FrmSS00101.OPEN_KBN)this.dTargetTypeSelector.SelectedValue;
            // Handlers are attached only now, so filling the combos above does not run
            // clrSelectedConvertDst.
            this.dTargetTypeSelector.SelectedIndexChanged += this.dTargetTypeSelector_SelectedIndexChanged;
            this.dOnAxisSelector.SelectedIndexChanged += this.dOnAxisSelector_SelectedIndexChanged;
            this.dOffFIleSelector.FilePathChanged += this.dOffFIleSelector_FilePathChanged;
            var selectedItem = (KeyValuePair<string, FrmSS00101.OPEN_KBN>)this.dTargetTypeSelector.SelectedItem;
            var srcType = selectedItem.Value;
            this.changeTargetSelector(srcType);
            this.setMotSelectorInfo();
        }

        #region Public Methodic

        public ProjectManager ProjectManager
        {
            get
            {
                return projectManager;
            }
            set
            {
                this.projectManager = value;
            }
        }

        /// <summary>
        /// Setting a non-null axis also moves the online combo to it; once the handler is wired, an
        /// index change there runs dOnAxisSelector_SelectedIndexChanged. Setting null leaves the
        /// combo as it is.
        /// </summary>
        public AxisManager Axis
        {
            get
            {
                return mAxis;
            }
            set
            {
                mAxis = value;
                if (mAxis != null)
                {
                    this.dOnAxisSelector.SelectedValue = mAxis;
                }
            }
        }

        public string SelectedFilePath
        {
            get
            {
                return this.selectedFilePath;
            }
            // The empty setter discards any assigned value; only loadParamInfoFromDataFile and
            // clrSelectedConvertDst change the backing field.
            private set { }
        }

        public DSAmpInfo FileDSAmpInfo
        {
            get
            {
                return this.dataFileAmpInfo;
            }
            private set { }
        }

        public MotorFileManager MotorFile
        {
            get
            {
                // Returns the motor chosen in whichever selector belongs to the current
                // destination type.
                if (this.DestSelectedType == FrmSS00101.OPEN_KBN.AMP)
                {
                    return dOnMotSelector.MotorFile;
                }
                else
                {
                    return dOffMotSelector.MotorFile;
                }
            }
            private set { }
        }

        /// <summary>選択中のアンプ型番</summary>
        [Description("選択中のアンプ型番を取得または設定する")]
        [DefaultValue(null)]
        [Category("ParameterConversion")]
        public string AmpType
        {
            get
            {
                return destAmpType;
            }
            set
            {
                // Both labels are written so that whichever table is visible shows the current amp
                // type.
                this.destAmpType = value;
                this.dOnAmpTypeLbl.Text = this.destAmpType;
                this.dOffAmpTypeLbl.Text = this.destAmpType;
            }
        }

        /// <summary>
        /// 選択された設定値コピー先種別
        /// </summary>
        public FrmSS00101.OPEN_KBN DestSelectedType 
        {
            get { return this.parameterSource; }
            // Only stores the value; it neither switches the visible table nor moves the type
            // combo.
            set { this.parameterSource = value; }
        }
        #endregion

        /// <summary>
        /// OnLoad
        /// </summary>
        /// <param name="e"></param>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // 参照項目
            this.dOffFIleSelector.Anchor = AnchorStyles.Left | AnchorStyles.Right;

            // Gives the file selector the path last read, which is empty when no file has been
            // read yet.
            this.dOffFIleSelector.FilePath = this.SelectedFilePath;
            // Index 3 is the same FILE_NAME/FILE_EXT entry that OnDragEnter checks against.
            this.dOffFIleSelector.Filters.Add("*.ap1", SysConst.FILE_NAME[3]);
        }

        #region dragNdropEvent
        /// <summary>
        /// OnDragEnter
        /// </summary>
        /// <param name="drgevent"></param>
        protected override void OnDragEnter(DragEventArgs drgevent)
        {

            // The extension check uses ordinal string inequality, so it is case-sensitive.
            string extValidString = "." + SysConst.FILE_EXT[3];
            if (drgevent.Data.GetDataPresent(DataFormats.FileDrop))
            {
                var data = drgevent.Data.GetData(DataFormats.FileDrop) as string[];
                // Drops of more than one file are refused, and so is data that is not a string
                // array; in both cases the method returns without calling the base.
                if (data == null || 1 < data.Length)
                {
                    drgevent.Effect = DragDropEffects.None;
                    return;
                }
                else
                {
                    string extString = System.IO.Path.GetExtension(data[0]);
                    if (extString != extValidString)
                    {
                        drgevent.Effect = DragDropEffects.None;
                        return;
                    }
                    else
                    {
                        drgevent.Effect = DragDropEffects.Copy;
                    }
                }
            }

            // Data without the FileDrop format reaches here with its effect unchanged.
            base.OnDragEnter(drgevent);
        }

        /// <summary>
        /// OnDragDrop
        /// </summary>
        /// <param name="drgevent"></param>
        protected override void OnDragDrop(DragEventArgs drgevent)
        {
            // Only the first path is used; OnDragEnter has already limited drops to one file.
            var paths = drgevent.Data.GetData(DataFormats.FileDrop) as string[];
            if (paths != null && 0 < paths.Length)
            {
                this.dOffFIleSelector.FilePath = paths[0];
            }
            base.OnDragDrop(drgevent);
        }
        #endregion

        /// <summary>
        /// 転送先指定種別切替えイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dTargetTypeSelector_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Clears the previous target first, so no axis, file or motor selection survives a
            // switch of destination type.
            this.clrSelectedConvertDst();

            if (this.dTargetTypeSelector.SelectedItem == null)
            {
                return;
            }

            var selectedItem = (KeyValuePair<string, FrmSS00101.OPEN_KBN>)this.dTargetTypeSelector.SelectedItem;
            var srcType = selectedItem.Value;
            this.changeTargetSelector(srcType);
            this.setMotSelectorInfo();
        }

        /// <summary>
        /// 転送先軸の切替えイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dOnAxisSelector_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.clrSelectedConvertDst();

            if (this.dOnAxisSelector.SelectedItem == null)
            {
                return;
            }

            // The Axis setter writes the same value back to the combo; the index does not change,
            // so this handler does not run again.
            this.Axis = (AxisManager)this.dOnAxisSelector.SelectedValue;
            this.AmpType = this.Axis.AmpModel;
            this.setMotSelectorInfo();
        }

        /// <summary>
        /// 他のパラメーターファイル指定欄のファイル選択変更イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dOffFIleSelector_FilePathChanged(object sender, FileSelector.FilePathChangedArgs e)
        {
            // The file is read when the data-file destination type is selected.
            if (this.parameterSource == FrmSS00101.OPEN_KBN.AMP)
            {
                // In online mode, changes to the file path are ignored and nothing is cleared.
                return;
            }

            this.clrSelectedConvertDst();

            // ファイルパスを選択した場合のみ情報を読む
            if (e.NewPath != e.OldPath)
            {
                // When the path is unchanged, the clear above has already nulled dataFileAmpInfo,
                // so setMotSelectorInfo leaves the offline selector disabled.
                this.loadParamInfoFromDataFile();
            }
            this.setMotSelectorInfo();
        }

        /// <summary>
        /// パラメーター類似機能で指定するファイルの指定方法指定
        /// を切替え動作を行う。
        /// </summary>
        /// <param name="srcType"></param>
        private void changeTargetSelector(FrmSS00101.OPEN_KBN srcType)
        {
            this.parameterSource = srcType;
            if (this.parameterSource == FrmSS00101.OPEN_KBN.AMP)
            {
                // The AMP entry exists only when createAxisList listed at least one axis and set
                // an index of 0 or more, so this cast yields an axis.
                this.Axis = (AxisManager)this.dOnAxisSelector.SelectedValue;
                this.AmpType = this.Axis.AmpModel;
                this.dDestOnlineTbl.Visible = true;
                this.dDestOfflineTbl.Visible = false;
            }
            else
            {
                // Reads whatever path the file selector currently holds; any failure is caught
                // inside the method, which clears the destination.
                this.loadParamInfoFromDataFile();
                this.dDestOfflineTbl.Visible = true;
                this.dDestOnlineTbl.Visible = false;
            }
        }

        /// <summary>
        /// 転送先の軸指定のプルダウンに設定する軸リストを作成する。
        /// </summary>
        /// <returns></returns>
        private bool createAxisList()
        {
            bool retval = false;
            if (this.projectManager != null)
            {
                // An axis qualifies only if it is connected, has NeedAddress_ParameterConversion
                // set and IsSpecialAmp unset.
                var comboBoxList =
                        this.projectManager.AxisInfo.Values.Where(axis => axis.IsConnected && axis.NeedAddress_ParameterConversion && axis.IsConnected && !axis.IsSpecialAmp)
                            .Select(axis => new { DispName = this.getAxisDispName(axis), Axis = axis })
                            .ToArray();
                if (0 < comboBoxList.Length)
                {
                    this.dOnAxisSelector.DisplayMember = CommonUtil.GetPropertyName(() => comboBoxList[0].DispName);
                    this.dOnAxisSelector.ValueMember = CommonUtil.GetPropertyName(() => comboBoxList[0].Axis);
                    this.dOnAxisSelector.DataSource = new BindingSource { DataSource = comboBoxList };
                    // The previously set axis is kept if it is still in the list; otherwise the
                    // first entry is selected.
                    if (this.Axis != null)
                    {
                        this.dOnAxisSelector.SelectedValue = this.Axis;
                    }
                    if (this.dOnAxisSelector.SelectedIndex < 0)
                    {
                        this.dOnAxisSelector.SelectedIndex = 0;
                    }
                    // The result is true only when at least one axis qualified; with no
                    // ProjectManager or no match, the combo is left untouched.
                    retval = true;
                }
            }
            return retval;
        }

        /// <summary>
        /// 上記コンボボックス「DispName」：表示文字列を作成する
        /// </summary>
        /// <param name="axis"></param>
        /// <returns></returns>
        private object getAxisDispName(AxisManager axis)
        {
            // A nameless axis shows only its formatted number; otherwise mAxisLabelFormat receives
            // that text and the name.
            var disp = String.Format(this.mAxisNoFormat, axis.AxisNo);
            if (String.IsNullOrEmpty(axis.AxisName))
            {
                return disp;
            }
            return String.Format(this.mAxisLabelFormat, disp, axis.AxisName);
        }

        /// <summary>
        /// 選択状態によってMotorSelectorの情報を更新する
        /// </summary>
        private void setMotSelectorInfo()
        {
            // Online mode needs a non-null Axis; every caller sets it before calling. In file mode
            // without dataFileAmpInfo, neither selector is touched and both stay disabled.
            if (this.parameterSource == FrmSS00101.OPEN_KBN.AMP)
            {
                this.dOnMotSelector.MotFileInfo = MotorParamUtils.GetAmpMotorFileInfo(this.Axis.TBL500SetupApplicationAddress);
                this.dOnMotSelector.setSelectEnable(true);
            }
            else
            if (this.dataFileAmpInfo != null)
            {
                // ファイルからMotor情報を取得する
                this.dOffMotSelector.MotFileInfo = MotorParamUtils.GetAmpMotorFileInfo(this.dataFileAmpInfo.TBL_500_SetupApplicationAddress);
                this.dOffMotSelector.setSelectEnable(true);
            }
        }

        /// <summary>
        /// データファイルから必要な情報を取得する
        /// </summary>
        private void loadParamInfoFromDataFile()
        {
            // The using block disposes the file manager on every path, including the early return
            // and the catch.
            using (var paramFileManager = new ParameterFileManager())
            {
                try
                {
                    // データファイル読み込み
                    this.selectedFilePath = this.dOffFIleSelector.FilePath;
                    paramFileManager.Open(this.selectedFilePath, true);
                    paramFileManager.LoadFileInfo();

                    this.dataFileAmpInfo = new DSAmpInfo();
                    // Characters 0-3 and 4-7 of AmpID are passed as two separate keys; an AmpID
                    // shorter than 8 characters throws, and the catch then clears everything.
                    this.dataFileAmpInfo.LoadTBL_010_Amp(paramFileManager.AmpID.Substring(0, 4), paramFileManager.AmpID.Substring(4, 4));
                    // No matching amp row: the file info and amp type are reset, but
                    // selectedFilePath keeps the path just read.
                    if (this.dataFileAmpInfo.TBL_010_Amp.Count <= 0)
                    {
                        this.dataFileAmpInfo = null;
                        this.AmpType = String.Empty;
                        return;
                    }
                    // Uses the first matching amp row together with the file's decimal point and
                    // unit settings.
                    this.dataFileAmpInfo.LoadTBL_500_SetupApplicationAddress(
                        this.dataFileAmpInfo.TBL_010_Amp[0].PatternCode,
                        this.dataFileAmpInfo.TBL_010_Amp[0].AmpMainID,
                        this.dataFileAmpInfo.TBL_010_Amp[0].AmpSubID,
                        paramFileManager.VariableDecimal1Point,
                        paramFileManager.VariableDecimal1Unit,
                        paramFileManager.VariableDecimal2Point,
                        paramFileManager.VariableDecimal2Unit);

                    // The amp type shown comes from the file header, not from the TBL_010 row.
                    this.AmpType = paramFileManager.AmpType;
                }
                catch
                {
                    // Every exception, such as an empty path or an unreadable file, is swallowed
                    // here and the destination is reset.
                    this.clrSelectedConvertDst();
                }
            }
        }

        /// <summary>
        /// 転送先軸情報、転送先ファイル情報をクリアする
        /// </summary>
        private void clrSelectedConvertDst()
        {
            // モータを未選択設定とするためにnullを代入する。
            this.dOnMotSelector.MotorFile = null;
            this.dOffMotSelector.MotorFile = null;
            // Both selectors stay disabled until setMotSelectorInfo re-enables the one for a valid
            // target.
            this.dOnMotSelector.setSelectEnable(false);
            this.dOffMotSelector.setSelectEnable(false);
            // Setting null does not move the axis combo; see the Axis setter.
            this.Axis = null;
            this.selectedFilePath = string.Empty;
            this.dataFileAmpInfo = null;
            this.AmpType = string.Empty;
        }
    }
}
