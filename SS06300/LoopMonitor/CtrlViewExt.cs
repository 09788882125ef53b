/* ================================================================== *//*!
@file   CtrlViewExt.cs
@brief  Clas CtrlViewExt. ロジックアナライザ 外部ループ系監視画面 拡張ループモニタ
*//* ================================================================== */
#region
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using CalvaVik.SetupSystem.SS00000;
using CalvaVik.SetupSystem.SS00001;
using CalvaVik.SetupSystem.SS00002;
using CalvaVik.SetupSystem.SS00070;
using CalvaVik.SetupSystem.SS00080;
using CalvaVik.SetupSystem.SS00090;
using CalvaVik.SetupSystem.SS06000;
using CalvaVik.SetupSystem.SS06000.Extensions;
using CalvaVik.SetupSystem.SS06300.Common;
using CalvaVik.SetupSystem.SS06300.Properties;
using CalvaVik.SetupSystem.SS01030;
using CalvaVik.SetupSystem.SS00001.Extensions;

#endregion

namespace CalvaVik.SetupSystem.SS06300.LoopMonitor
{
    /// <summary>ロジックアナライザ 外部ループ系監視画面 拡張ループモニタクラス</summary>
    public class CtrlViewExt : ScreenMain.UserControlWithContainer
    {
        #region 定数
        /// <summary>
        /// Caps the controls that initLoopParamCtrl and initLoopParamCtrlOffline create.
        /// SetInitialControlParamter also enables only the first 50 table rows.
        /// </summary>
        private const int NumMaxRow = 50;       //!< ループモニタの最大行数
        /// <summary>
        /// Multiplied by the number of created rows to set pnlValue's height. For example, 12 rows
        /// give 360 pixels, which matches the 30-pixel minimum height the designer gives valueDummy
        /// and ctrlTitle.
        /// </summary>
        private const int HeightRow = 30;       //!< 1パラメータあたりの高さ(pixel)
        #endregion

        #region メンバ変数
        ///<summary>外部ループ系監視のビューコントロール</summary>
        private Dictionary<int, CtrlViewExtValue> dicViewControls = new Dictionary<int, CtrlViewExtValue>();

        ///<summary>パラメータ情報(拡張ループモニタのパラメータ定義)</summary>
        private List<ExtLoopParamInfo> extParamInfos = new List<ExtLoopParamInfo>();

        /// <summary>監視確定ボタンのイベント</summary>
        private EventHandler ICallChanged;

        /// <summary>外部ループ系監視のパラメータ情報</summary>
        private DSSysanaInfo.TBL_EXTLoopMonitorInfoDataTable tblParamInfo;

        ///<summary>stringAdjustmentの編集モード状態</summary>
        private bool isEditMode;
        #endregion

        #region デザイナ変数
        /// <summary>必要なデザイナ変数です。</summary>
        private IContainer components = null;
        /// <summary>
        /// Button handlers are wired in the constructor. setSettingEditMode disables this button
        /// and btnReadSetting while editing.
        /// </summary>
        private Button btnSelectParam;
        private Button btnReadSetting;
        private Button btnEdit;
        private Button btnCancel;
        /// <summary>
        /// Holds btnEdit and btnCancel and sits inside pnlOperation, so hiding pnlOperation also
        /// hides these two.
        /// </summary>
        private Panel pnlMaintenance;
        private Panel pnlOperation;
        /// <summary>
        /// Holds one CtrlViewExtValue per displayed row. Several methods enumerate its Controls as
        /// CtrlViewExtValue, so a control of any other type here would fail the cast.
        /// </summary>
        private Panel pnlValue;
        private CtrlViewExtValue valueDummy;
        private Panel pnlTitle;
        private CtrlViewExtValue ctrlTitle;
        /// <summary>
        /// Shown by updateHeight only when the rows are taller than pnlScroll's maximum height,
        /// leaving room in the title area for the scroll bar.
        /// </summary>
        private Panel pnlDummyScroll;
        /// <summary>
        /// The designer limits its height to 300 pixels, which is ten 30-pixel rows.
        /// </summary>
        private Panel pnlScroll;
        #endregion

        #region 公開プロパティ(Public Property)
        ///<summary>
        ///パラメータ情報   
        ///</summary>
        public List<ExtLoopParamInfo> ParamInfos
        {
            // Returns the live list, not a copy. updateLoopParamInfo and
            // SetInitialControlParamterFreqResTune replace the field, so a caller holding an
            // earlier result keeps the old list.
            get { return extParamInfos; }
        }

        #endregion

        #region 追加コントロール

        /// <summary>監視確定ボタンのイベント要求</summary>
        public event EventHandler EventConfirmEditData
        {
            // Handlers are stored in ICallChanged, which btnEdit_Click raises only after the
            // edited values pass the check and are confirmed.
            add { ICallChanged += value; }
            remove { ICallChanged -= value; }
        }
        #endregion

        #region コンストラクタ(Constructor)
        /// <summary>
        /// 外部ループ系監視のメンバの初期化を行います。
        /// </summary>
        public CtrlViewExt()
        {
            // Must run before the Click subscriptions below, because it is what creates the
            // buttons.
            this.InitializeComponent();

            // These four subscriptions are the only entry points for the button actions in this
            // control.
            this.btnSelectParam.Click += btnSelectParam_Click;
            this.btnReadSetting.Click += btnReadSetting_Click;
            this.btnEdit.Click += btnEdit_Click;
            this.btnCancel.Click += btnCancel_Click;
        }
        #endregion

        #region 公開メソッド(Public Method)
        /// <summary>
        /// パラメータ情報を初期化する
        /// </summary>
        public void InitParameterInfo(DSSysanaInfo.TBL_EXTLoopMonitorInfoDataTable tblParamInfo)
        {
            // The operation level is read from the application settings each time, so a change
            // takes effect on the next initialisation.
            bool IsOperationLevel_Maintenance = ApplicationSettingsManager.Instance.OperationLevel.Maintenance;

            // Enable
            this.pnlOperation.Visible = true;
            // Edit and cancel are offered only at maintenance level, while parameter selection and
            // file loading stay visible at every level.
            this.pnlMaintenance.Visible = IsOperationLevel_Maintenance;

            // タイトル
            this.ctrlTitle.InitParameterInfo();

            // パラメータ情報の保持
            this.tblParamInfo = tblParamInfo;
        }

        /// <summary>
        /// 読み込んだ値値を表示
        /// </summary>
        public void SetReadControlValue()
        {
            // 読み込んだ値を表示する
            foreach (CtrlViewExtValue viewCntl in this.pnlValue.Controls)
            {
                // Pushes each parameter's current display text into its row control.
                viewCntl.Value = viewCntl.ParamInfo.DispValue;

                // アドレス指定モードではないとき
                if (!viewCntl.ParamInfo.IsAddressInput)
                {
                    // これはパラメータ情報を得るため
                    viewCntl.ParamInfo.RowParamInfo.DispValue = viewCntl.ParamInfo.DispValue;
                    // AcceptChanges leaves the copied DispValue as the row's current, unmodified
                    // value. Later RowState checks therefore do not treat it as an edit.
                    viewCntl.ParamInfo.RowParamInfo.AcceptChanges();
                }
            }
        }

        #endregion

        #region 公開メソッド(Public Method)
        /// <summary>
        /// 拡張ループモニタの外部ループパラメータ情報初期化！！
        /// </summary>
        public void SetInitialControlParamter()
        {
            // 拡張ループモニタの外部ループパラメータ情報初期化！！
            int idxRow = 0;
            // Rows are enabled by position. With 60 rows, indexes 0 to 49 get IsEnable true and 50
            // to 59 get false.
            foreach (DSSysanaInfo.TBL_EXTLoopMonitorInfoRow dr in tblParamInfo)
            {
                // 最大行数までを表示対象にする
                dr.IsEnable = idxRow < NumMaxRow ? true : false;
                ++idxRow;
            }
            // Clears the Modified state that the IsEnable writes left on the rows before the list
            // and controls are rebuilt from the table.
            tblParamInfo.AcceptChanges();

            // パラメータ情報を保持する
            initLoopParamInfo();

            // コントロールを生成する
            initLoopParamCtrl();
        }


        /// <summary>
        /// オフライン時、計測情報に含まれるループパラメータ情報を使用して初期化！
        /// </summary>
        public void SetInitialControlParamterOffline()
        {

            // In offline use the selection, load and edit buttons are hidden, so the rows are
            // display only.
            this.pnlOperation.Visible = false;

            // When there is no measurement information, nothing is rebuilt and the existing rows
            // stay as they are.
            if (this.container.MeasureInfo != null)
            {
                // パラメータ情報を表示
                initLoopParamCtrlOffline(this.container.MeasureInfo.OpeLoopParameter);
            }
        }


        /// <summary>
        /// 外部ループパラメータ情報初期化！！
        /// </summary>
        public void SetInitialControlParamterFreqResTune()
        {
            // Unlike InitParameterInfo, the edit buttons are hidden here whatever the operation
            // level.
            this.pnlOperation.Visible = true;
            this.pnlMaintenance.Visible = false;
            // Takes the container's list by reference, so later changes to extParamInfos entries
            // are seen through the container as well.
            extParamInfos = this.container.ExtLoopParamInfos;

            // パラメータ情報を保持する
            initLoopParamInfoFreqResTune();

            // コントロールを生成する
            updateLoopParamCtrl();
        }
        #endregion

        #region ボタンイベントハンドラ(Private EventHandler)
        /// <summary>
        /// パラメータ選択押下処理
        /// </summary>
        /// <param name="sender">callee</param>
        /// <param name="e">イベントに関連するデータを格納しているオブジェクトです。</param>
        private void btnSelectParam_Click(object sender, EventArgs e)
        {
            // 編集用にクローンを作る
            DSSysanaInfo.TBL_EXTLoopMonitorInfoDataTable clonetblParamInfo = (DSSysanaInfo.TBL_EXTLoopMonitorInfoDataTable)tblParamInfo.Clone();
            // Clone copies only the schema. Rows are imported one by one so the dialog edits a
            // separate copy and tblParamInfo is untouched if the dialog is cancelled.
            foreach (DSSysanaInfo.TBL_EXTLoopMonitorInfoRow dr in tblParamInfo.Rows)
            {
                clonetblParamInfo.ImportRow(dr);
            }
            // Starts every copied row as Unchanged, so only the dialog's own edits show as
            // changes.
            clonetblParamInfo.AcceptChanges();

            // パラメータ選択画面をモーダルにて起動する
            using (FrmSelectParameter frmDialog = new FrmSelectParameter())
            {
                // パラメータ情報を渡す
                frmDialog.TblParamInfo = clonetblParamInfo;

                // ダイアログを開始
                frmDialog.StartPosition = FormStartPosition.CenterParent;
                // The dialog is modal, so the result below is read only after it closes.
                frmDialog.ShowDialog();

                // Any result other than OK discards the clone, and the list and controls stay as
                // they were.
                if (frmDialog.DialogResult == DialogResult.OK)
                {
                    // パラメータ情報をDB側に保存する/確定を押したら保存されるのだ！
                    tblParamInfo = clonetblParamInfo;
                    // Fixes the dialog's edits as the row values that updateLoopParamInfo reads
                    // next.
                    tblParamInfo.AcceptChanges();

                    // パラメータ情報を保持する
                    updateLoopParamInfo();

                    // コントロール情報を更新する
                    updateLoopParamCtrl();
                }
            }
        }

        /// <summary>
        /// 設定読み込み押下処理
        /// </summary>
        /// <param name="sender">イベントを発生させたオブジェクトです。</param>
        /// <param name="e">イベントに関連するデータを格納しているオブジェクトです。</param>
        private void btnReadSetting_Click(object sender, EventArgs e)
        {
            // The using block disposes the dialog even on the early return when the user cancels.
            using (OpenFileDialog fileDialog = new OpenFileDialog())
            {
                fileDialog.CheckPathExists = true; // 存在しないパスが指定されたとき、警告を表示するかどうかを設定
                fileDialog.CheckFileExists = true; // 存在しないファイルが指定されたとき、警告を表示するかどうかを設定
                // The filter is built from the binary analysis file kind plus the enum's default
                // value.
                fileDialog.Filter = CommonUtil.MakeFileFilter(new SystemConstant.FILE_KBN[] { SystemConstant.FILE_KBN.SystemAnalysisBinary, default(SystemConstant.FILE_KBN) }); // 現在のフィルタ文字列を取得または設定する

                // ファイル選択ダイアログ
                if (fileDialog.ShowDialog() != DialogResult.OK)
                {
                    // A cancelled dialog returns before the wait cursor is set.
                    return;
                }

                // The finally block restores the default cursor even if loading or applying the
                // file throws.
                try
                {
                    // マウスカーソル変更
                    this.Cursor = Cursors.WaitCursor;

                    // ファイル読込
                    FileManager fileMng = loadSettingFile(fileDialog.FileName);

                    // ファイルチェック
                    bool IsFileChek = checkLoadFile(fileMng);

                    // ファイルの内容を画面設定する
                    if (IsFileChek)
                    {
                        // Only reached when the file loaded and its amp ID and measurement type
                        // match. A null FileManager from a failed load makes checkLoadFile return
                        // false.
                        setSettingFileData(fileMng);
                    }
                }
                finally
                {
                    // マウスカーソル変更
                    this.Cursor = Cursors.Default;
                }
            }
        }

        /// <summary>
        /// 編集/監視確定押下処理
        /// </summary>
        /// <param name="sender">イベントを発生させたオブジェクトです。</param>
        /// <param name="e">イベントに関連するデータを格納しているオブジェクトです。</param>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            // The button toggles the mode: a press while editing means confirm, and a press while
            // viewing means start editing.
            bool nextEditMode = !isEditMode;

            // 編集中に押下された場合、確定した値を入力にセットして登録済処理を行うイベントを発火
            if (isEditMode)
            {
                // 確定情報をチェック
                bool bConfirm = confirmEditLoopParamCtrl();
                // エラーがある場合
                if (!bConfirm)
                {
                    // 編集モードを終了しない
                    return;
                }

                // Subscribers are told only after every row has passed CheckEditData and
                // ConfirmEditData.
                if (ICallChanged != null)
                {
                    // 編集終了時に呼ばれイベントは状態変更ボタンなどを元に戻す
                    ICallChanged(this, e);
                }
            }
            // 非編集中に押下された場合、表示値を入力にセット
            else
            {
                // 編集情報を更新する
                updateEditLoopParamCtrl();
            }

            // 編集モード設定
            setSettingEditMode(nextEditMode);
            // The early return on a failed check skips this line, so the control stays in edit
            // mode with the buttons unchanged.
            isEditMode = nextEditMode;
        }

        /// <summary>
        /// キャンセル押下処理
        /// </summary>
        /// <param name="sender">イベントを発生させたオブジェクトです。</param>
        /// <param name="e">イベントに関連するデータを格納しているオブジェクトです。</param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Cancel always ends editing, whichever mode was active.
            bool nextEditMode = false;

            // 編集モード設定
            setSettingEditMode(nextEditMode);

            // 編集情報を元の値に戻す
            cancelEditLoopParamCtrl();
            // The buttons are switched before the rows are reverted, and the flag is updated last,
            // as in btnEdit_Click.
            isEditMode = nextEditMode;
        }
        #endregion

        #region ユーザコントロールイベントハンドラ(Private EventHandler)
        /// <summary>
        /// アドレス指定モードでアドレス検索画面を表示し、選択されたアドレスをセットする
        /// </summary>
        /// <param name="sender">イベント発行元</param>
        /// <param name="e">イベント引数</param>
        private void CtrlViewExtValue_ExecSelectAddress(object sender, EventArgs e)
        {
            // Only CtrlViewExtValue rows subscribe this handler, so the cast holds for events
            // raised by them.
            CtrlViewExtValue targetCtrl = (CtrlViewExtValue)sender;

            //表示する画面のインスタンスを取得
            AxisManager axisManager = this.container.Axis;
            FrmAddressSearch addrInst = null;
            // The search form is cached in the container's AxisObject under this key. Every row
            // and every later call reuse the same instance and whatever state it keeps.
            if (axisManager.AxisObject.ContainsKey("TraceRamMap"))
            {
                addrInst = (FrmAddressSearch)axisManager.AxisObject["TraceRamMap"];
            }
            else
            {
                // The first request creates the form and registers it so later requests find it.
                addrInst = new FrmAddressSearch();
                axisManager.AxisObject["TraceRamMap"] = addrInst;
            }

            // ダイアログ開始位置
            addrInst.StartPosition = FormStartPosition.CenterParent;
            // 画面表示
            if (addrInst.ShowDialog() == DialogResult.Cancel)
            {
                // Cancelling the search leaves the row's address unchanged.
                return;
            }

            //サブ画面でアドレスが選択されていなければ終了
            if (!addrInst.IsSelectedAddress)
            {
                // Closing without picking an address also leaves the row unchanged.
                return;
            }

            // 選択されたアドレスを下位6桁に変換する
            string cnvAddr = cnvSelectedAddr(addrInst.Addr);
            // Parses the trimmed hex text. For example, "12ABCDEF" becomes "ABCDEF" and then
            // 11259375. Text that is not hex makes Convert.ToInt32 throw FormatException.
            int tempAddr = Convert.ToInt32(cnvAddr, 16); // 16進数表示文字列から整数値に戻しております
            // Hands the numeric address and the search form's data length to the row that raised
            // the event.
            targetCtrl.SetSelectedAddress(tempAddr, addrInst.DataLen);
        }

        #endregion

        #region プライベートメソッド(Private Method)        
        /// <summary>
        /// パラメータ情報を初期化
        /// </summary>
        private void initLoopParamInfo()
        {
            // The list is rebuilt from the table, one entry per row in table order, whether or not
            // the row is enabled.
            extParamInfos.Clear();

            // パラメータ情報を格納する
            foreach (DSSysanaInfo.TBL_EXTLoopMonitorInfoRow dr in this.tblParamInfo)
            {
                ExtLoopParamInfo paramInfo = new ExtLoopParamInfo(dr);
                this.extParamInfos.Add(paramInfo);
            }
        }

        /// <summary>
        /// コントロールを生成する
        /// </summary>
        private void initLoopParamCtrl()
        {
            // Counts created controls. It serves as the dictionary key and as the offset for the
            // data-type row number.
            int idxCnt = 0;

            // The dictionary and the panel are emptied together so their entries keep matching one
            // to one.
            dicViewControls.Clear();
            pnlValue.Controls.Clear();

            // Entries whose IsView is false take no row and do not advance idxCnt.
            foreach (ExtLoopParamInfo paramInfo in this.extParamInfos)
            {
                // 表示対象の場合
                if (paramInfo.IsView)
                {
                    // コントロールを生成する
                    CtrlViewExtValue msrView = new CtrlViewExtValue(this);
                    // The row is given its parameter first, then subscribed for address search
                    // requests.
                    msrView.InitParameterInfo(paramInfo);
                    // アドレス選択押下時のイベント
                    msrView.ExecSelectAddress += new EventHandler(CtrlViewExtValue_ExecSelectAddress);

                    // データタイプテーブルをセット
                    int rowNo = int.Parse("500") + idxCnt;
                    // The row number is 500 plus the control's position, so the third shown row
                    // (idxCnt 2) looks up "502" with the key "180".
                    string val = rowNo.ToString();
                    DSAmpInfo.TBL_500_SetupApplicationAddressRow dr500 = this.container.Tbl500.SelectRow(
                        "180", val);
                    // When no data-type row exists for that number, the control gets no data-type
                    // table.
                    if (dr500 != null)
                    {
                        msrView.SetDataTypeTable(dr500, this.container);
                    }

                    // Each control docks to the top and is then brought to the front. Docking
                    // handles the front-most control last, so each new row lands below the earlier
                    // ones and the rows keep list order.
                    msrView.Dock = DockStyle.Top;
                    msrView.Value = paramInfo.DispValue;
                    this.dicViewControls.Add(idxCnt, msrView);
                    this.pnlValue.Controls.Add(msrView);
                    msrView.BringToFront();
                    ++idxCnt;
                }

                // 最大表示数を超えた場合
                if (idxCnt >= NumMaxRow)
                {
                    // Stops once 50 controls exist, so any later visible entries get no control.
                    break;
                }
            }

            // モニタ領域の高さを更新する
            this.updateHeight(idxCnt * HeightRow);
        }

        /// <summary>
        /// コントロールを生成する
        /// </summary>
        private void initLoopParamCtrlOffline(List<InfoCtrlLoopParam> infoCtrlLoopParams)
        {
            // Offline rebuilding replaces the controls and the list entirely, using only the
            // measurement's loop parameter entries.
            dicViewControls.Clear();
            pnlValue.Controls.Clear();
            extParamInfos.Clear();


            // Counts both parameter and address rows. It drives the row cap, the height and the
            // data-type row number.
            int viewCount = 0;

            foreach (InfoCtrlLoopParam setItem in infoCtrlLoopParams)
            {

                // Group_Address is read as a group ID for parameter entries and as an address for
                // address entries. ID_DataType is read as a parameter ID or as a byte-length type.
                int grAddress = setItem.Group_Address;
                byte idDatatype = setItem.ID_DataType;

                if (setItem.Kind == InfoCtrlLoopParam.MonKind.Param)
                {
                    // The byte cast keeps only the low 8 bits of the group value before the
                    // lookup.
                    DSSysanaInfo.TBL_EXTLoopMonitorInfoRow row = tblParamInfo.SelectRow((byte)grAddress, idDatatype);

                    // A parameter with no matching table row is skipped and does not count toward
                    // viewCount.
                    if (row != null)
                    {
                        ExtLoopParamInfo paramInfo = new ExtLoopParamInfo(row);
                        paramInfo.IsView = true;
                        if (string.IsNullOrEmpty(setItem.Value.ToString()))
                        {
                            paramInfo.ReadValue = string.Empty;
                            paramInfo.DispValue = string.Empty;
                        }
                        else
                        {
                            paramInfo.ReadValue = setItem.Value.ToString();
                            // A non-empty raw value is turned into display text through SysAna for
                            // the container's amp ID.
                            paramInfo.DispValue = SysAna.GetDispText(container.AmpID, paramInfo);
                        }

                        extParamInfos.Add(paramInfo);

                        // 拡張ループモニタの edit control 
                        CtrlViewExtValue msrView = new CtrlViewExtValue(this);
                        msrView.InitParameterInfo(paramInfo);
                        msrView.Dock = DockStyle.Top;
                        msrView.Value = paramInfo.DispValue;
                        // Offline rows are fixed in view mode. They get no address search handler
                        // and are not added to dicViewControls.
                        msrView.SetEditMode(false);
                        this.pnlValue.Controls.Add(msrView);
                        msrView.BringToFront();

                        viewCount++;
                    }
                }
                else if (setItem.Kind == InfoCtrlLoopParam.MonKind.Address)
                {
                    // Address entries have no table row. Their info is built directly from the
                    // measurement entry.
                    ExtLoopParamInfo tempParamInfo = new ExtLoopParamInfo();
                    tempParamInfo.IsView = true;
                    tempParamInfo.IsAddressInput = true;
                    tempParamInfo.Address = setItem.Group_Address;
                    tempParamInfo.DataLengthType = (BytesLength)setItem.ID_DataType;
                    // The data length is derived from the byte-length type through its
                    // GetDataLength extension.
                    tempParamInfo.DataLen = tempParamInfo.DataLengthType.GetDataLength();

                    if (string.IsNullOrEmpty(setItem.Value.ToString()))
                    {
                        tempParamInfo.ReadValue = string.Empty;
                        tempParamInfo.DispValue = string.Empty;
                    }
                    else
                    {
                        tempParamInfo.ReadValue = setItem.Value.ToString();
                        tempParamInfo.DispValue = SysAna.GetDispText(container.AmpID, tempParamInfo);
                    }

                    extParamInfos.Add(tempParamInfo);

                    CtrlViewExtValue msrView = new CtrlViewExtValue(this);
                    // データタイプテーブルをセット
                    int rowNo = int.Parse("500") + viewCount;
                    string val = rowNo.ToString();
                    DSAmpInfo.TBL_500_SetupApplicationAddressRow dr500 = this.container.Tbl500.SelectRow(
                        "180", val);
                    msrView.SetDataTypeTable(dr500, this.container);

                    // 入力コントロールの初期化
                    msrView.InitParameterInfo(tempParamInfo);
                    msrView.Dock = DockStyle.Top;
                    // The address row's control is given an empty value here.
                    msrView.Value = string.Empty;
                    this.pnlValue.Controls.Add(msrView);
                    msrView.BringToFront();
                    viewCount++;
                }

                // 最大表示数を超えた場合
                if (viewCount >= NumMaxRow)
                {
                    // Stops after 50 displayed rows, and any further measurement entries are
                    // ignored.
                    break;
                }
            }

            // モニタ領域の高さを更新する
            this.updateHeight(viewCount * HeightRow);
        }

        /// <summary>
        /// パラメータ情報を初期化
        /// （監視周波数特性）
        /// </summary>
        private void initLoopParamInfoFreqResTune()
        {
            // Counts controls created here. updateLoopParamCtrl reuses them by this same key.
            int idxCnt = 0;

            // Only the dictionary is cleared here. The panel is cleared and refilled by the
            // updateLoopParamCtrl call that follows.
            dicViewControls.Clear();

            byte gID;
            byte ID;
            DSSysanaInfo.TBL_EXTLoopMonitorInfoRow paramRow;

            // パラメータ情報を格納する
            foreach (ExtLoopParamInfo extInf in this.extParamInfos)
            {
                // Entries are matched to table rows by group ID and ID. An entry with no row gets
                // no control and no table update.
                gID = extInf.GroupID;
                ID = extInf.ID;
                paramRow = this.tblParamInfo.SelectRow(gID, ID);
                if (paramRow != null)
                {
                    // Copies the container list's view flag and display text back into the table
                    // row.
                    paramRow.IsEnable = extInf.IsView;
                    paramRow.DispValue = extInf.DispValue;

                    // コントロールを生成する
                    CtrlViewExtValue msrView = new CtrlViewExtValue(this);
                    msrView.InitParameterInfo(extInf);
                    msrView.Dock = DockStyle.Top;
                    msrView.Value = extInf.DispValue;
                    // The controls start in view mode; editing is entered later through
                    // btnEdit_Click.
                    msrView.SetEditMode(false);
                    this.dicViewControls.Add(idxCnt, msrView);
                    this.pnlValue.Controls.Add(msrView);
                    msrView.BringToFront();
                    ++idxCnt;
                }
            }
            // Accepts the written values so the table rows carry no Modified state afterwards.
            this.tblParamInfo.AcceptChanges();
        }

        /// <summary>
        /// パラメータ情報を更新
        /// </summary>
        private void updateLoopParamInfo()
        {
            // Builds a new list in table order, so the list ends up with exactly one entry per
            // table row.
            List<ExtLoopParamInfo> extInfo = new List<ExtLoopParamInfo>();
            ExtLoopParamInfo srcPrm;
            ExtLoopParamInfo dstPrm;

            foreach (DSSysanaInfo.TBL_EXTLoopMonitorInfoRow dr in this.tblParamInfo)
            {
                byte gID = dr.GroupID;
                byte id = dr.ParamID;
                // Looks up an existing non-address entry with the same group and parameter ID, so
                // state held on that entry can be carried over.
                srcPrm = this.extParamInfos.Find(delegate (ExtLoopParamInfo info)
                {
                    return info.GroupID == gID && info.ID == id && !info.IsAddressInput;
                });
                dstPrm = null;
                if (srcPrm != null)
                {
                    // An existing entry is copied; a row with no earlier entry gets a fresh one
                    // built from the row.
                    dstPrm = new ExtLoopParamInfo(srcPrm);

                }
                else
                {
                    dstPrm = new ExtLoopParamInfo(dr);
                }

                // The row's display value and enable flag override whatever the carried-over entry
                // held.
                dstPrm.RowParamInfo = dr;
                dstPrm.DispValue = dr.DispValue;
                dstPrm.IsView = dr.IsEnable;
                extInfo.Add(dstPrm);
            }

            // Replaces the field's reference; ParamInfos returns the new list from now on.
            this.extParamInfos = extInfo;
        }

        /// <summary>
        /// コントロール情報を更新
        /// </summary>
        private void updateLoopParamCtrl()
        {
            // Counts visible entries. It is both the dictionary key and the multiplier for the
            // height.
            int idxCnt = 0;
            try
            {
                // Layout is suspended for the whole rebuild. The finally block resumes it even if
                // creating a row throws.
                this.SuspendLayoutDescendant();
                // Removes the rows from the panel only. dicViewControls still holds them so they
                // can be reused below.
                pnlValue.Controls.Clear();

                foreach (ExtLoopParamInfo paramInfo in this.extParamInfos)
                {
                    // 表示対象の場合
                    if (paramInfo.IsView)
                    {
                        // コントロールを生成する
                        CtrlViewExtValue msrView = null;
                        // Controls are reused by position. If 3 exist and 5 entries are visible,
                        // keys 0 to 2 are reused and 3 and 4 are created.
                        if (dicViewControls.ContainsKey(idxCnt))
                        {
                            msrView = this.dicViewControls[idxCnt];
                            msrView.Visible = true;
                            msrView.InitParameterInfo(paramInfo);
                            // A row that was in address-input mode shows an empty value. Then
                            // every reused row is switched out of address mode.
                            msrView.Value = !msrView.IsAddressInput ? paramInfo.DispValue : string.Empty;
                            msrView.SetAddressInputMode(false);
                        }
                        else
                        {
                            msrView = new CtrlViewExtValue(this);
                            msrView.InitParameterInfo(paramInfo);
                            // The search handler is attached only when a control is created, so
                            // reused controls are not subscribed again.
                            msrView.ExecSelectAddress += new EventHandler(CtrlViewExtValue_ExecSelectAddress);

                            // データタイプテーブルをセット
                            int rowNo = int.Parse("500") + idxCnt;
                            string val = rowNo.ToString();

                            DSAmpInfo.TBL_500_SetupApplicationAddressRow dr500 = this.container.Tbl500.SelectRow(
                                "180", val);
                            // Same row-number scheme as initLoopParamCtrl: 500 plus the position,
                            // looked up with "180".
                            msrView.SetDataTypeTable(dr500, this.container);
                            msrView.Dock = DockStyle.Top;
                            msrView.Value = paramInfo.DispValue;
                            // New controls are stored so the next rebuild can reuse them.
                            this.dicViewControls.Add(idxCnt, msrView);
                        }

                        // Every visible row is added back to the panel and brought to the front,
                        // which keeps top-to-bottom list order.
                        this.pnlValue.Controls.Add(msrView);
                        msrView.BringToFront();
                        ++idxCnt;
                    }
                }

                // モニタ領域の高さを更新する
                this.updateHeight(idxCnt * HeightRow);
            }
            finally
            {
                // Paired with the SuspendLayoutDescendant call above.
                this.ResumeLayoutDescendant();
            }
        }

        /// <summary>
        /// 編集モード設定
        /// </summary>
        /// <param name="edit">編集状態を設定する場合はtrue</param>
        private void setSettingEditMode(bool edit)
        {
            try
            {
                // Suspends layout while texts and enabled states change; the finally block resumes
                // it.
                this.SuspendLayout();

                // 編集/監視確定
                this.btnEdit.Text = edit ?
                    Resources.LabelLoopSettingsToApply
                    : Resources.LabelLoopSettingsToEdit;
                // キャンセル
                this.btnCancel.Enabled = edit ? true : false;
                // パラメータ選択、設定読込
                this.btnSelectParam.Enabled = edit ? false : true;
                // While editing, parameter selection and file loading are disabled so the rows are
                // not rebuilt under the edit.
                this.btnReadSetting.Enabled = edit ? false : true;

                // タイトル
                this.ctrlTitle.SetEditMode(edit);

                // ループモニタ
                foreach (CtrlViewExtValue viewCntl in this.pnlValue.Controls)
                {
                    // The title row and every value row follow the same edit flag.
                    viewCntl.SetEditMode(edit);
                }
            }
            finally
            {
                this.ResumeLayout();
            }
        }

        /// <summary>
        /// 確定情報をチェック
        /// </summary>
        /// <returns>bool チェックの結果</returns>
        private bool confirmEditLoopParamCtrl()
        {
            // 編集値のチェック
            foreach (CtrlViewExtValue viewCntl in this.pnlValue.Controls)
            {
                // Every row is checked before any is confirmed, so one failure leaves all rows
                // unconfirmed and still in edit mode.
                if (!viewCntl.CheckEditData())
                {
                    // Only one warning is shown, for the first failing row, and it uses the
                    // top-level window's text as its caption.
                    MessageManager.Show("MSG_W310", this.Parent.TopLevelControl.Text);
                    return false;
                }
            }

            // 編集値の確定
            foreach (CtrlViewExtValue viewCntl in this.pnlValue.Controls)
            {
                // Reached only when every row passed, so confirmation is all or nothing.
                viewCntl.ConfirmEditData();
            }
            return true;
        }

        /// <summary>
        /// 編集情報を元の値に戻す
        /// </summary>
        private void cancelEditLoopParamCtrl()
        {
            foreach (CtrlViewExtValue viewCntl in this.pnlValue.Controls)
            {
                // Each row reverts its own edit; the list and table are not touched here.
                viewCntl.CancelEditData();
            }
        }

        /// <summary>
        /// 編集情報を更新する
        /// </summary>
        private void updateEditLoopParamCtrl()
        {
            foreach (CtrlViewExtValue viewCntl in this.pnlValue.Controls)
            {
                // Prepares each row for editing, then restores address-input mode on rows whose
                // parameter is address based.
                viewCntl.UpdateEditData();
                // アドレス指定モードのコントロールをアドレス指定モードにする
                viewCntl.SetAddressInputMode(viewCntl.ParamInfo.IsAddressInput);
            }
        }

        /// <summary>
        /// 高さを更新する
        /// </summary>
        /// <param name="valHeight">高さ</param>
        private void updateHeight(int valHeight)
        {
            // モニタ領域の高さ
            pnlValue.Height = valHeight;

            // 高さ制限があふれるときスクロールバー分の余白を表示
            pnlDummyScroll.Visible = pnlScroll.MaximumSize.Height < valHeight ? true : false;
        }

        /// <summary>
        /// 設定読込ファイルの読込処理
        /// </summary>
        /// <param name="filepath">ファイル名</param>
        /// <returns>管理クラス</returns>
        private FileManager loadSettingFile(string filepath)
        {
            // 存在確認
            if (!File.Exists(filepath))
            {
                // A missing file shows a warning and returns null, which checkLoadFile turns into
                // false.
                MessageManager.Show("MSG_W039", this.Parent.TopLevelControl.Text, filepath);
                return null;
            }

            // A new FileManager is used for every load, so nothing from an earlier file carries
            // over.
            FileManager fileMng = new FileManager();
            // ファイルの読込
            try
            {
                // The read may throw; each catch below ends with a null result.
                fileMng.ReadFileInfo(filepath);
            }
            catch (SetupApplicationException ex)
            {
                // Application exceptions show their own message as an error. Any other exception
                // is logged and a generic warning is shown.
                MessageManager.Show(ex.Message, this.Parent.TopLevelControl.Text, MessageManager.MessageType.Error);
                return null;
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog(ex);
                MessageManager.Show("MSG_W030", this.Parent.TopLevelControl.Text);
                return null;
            }

            // Only a file that was read without an exception gets here.
            return fileMng;
        }

        /// <summary>
        /// ファイルのチェック
        /// </summary>
        /// <param name="fileMng">管理クラス</param>
        /// <returns>チェック結果</returns>
        private bool checkLoadFile(FileManager fileMng)
        {
            // A failed load already showed its message, so this returns false without another one.
            if (fileMng == null)
            {
                return false;
            }

            // チェック:アンプID
            if (fileMng.AmpID != this.container.AmpID)
            {
                // A file made for a different amp ID is rejected.
                MessageManager.Show(this, "MSG_06300_W300", this.ParentForm.Text);
                return false;
            }

            // チェック:計測種別
            if (fileMng.MeasInfo.MeasType != this.container.MeasureInfo.MeasType)
            {
                // Compares the measurement type with the container's current measurement
                // information, and rejects the file when they differ.
                MessageManager.Show(this, "MSG_06300_W301", this.ParentForm.Text);
                return false;
            }

            // Both checks passed, so the file's entries may replace the current rows.
            return true;
        }

        /// <summary>
        /// ファイルの内容を画面設定する
        /// </summary>
        /// <param name="fileMng">管理クラス</param>
        private void setSettingFileData(FileManager fileMng)
        {
            // Counts the controls actually added, which sets the monitor height at the end.
            int idxView = 0;

            // 選択のクリア
            string strFilter = tblParamInfo.GroupIDColumn.ColumnName + "," + tblParamInfo.ParamIDColumn.ColumnName;


            // strFilter is used as the sort argument. The empty filter selects every row, ordered
            // by group ID and then parameter ID.
            DataRow[] initRows = tblParamInfo.Select(string.Empty, strFilter);
            // Clone copies only the schema; the sorted rows are imported next.
            DSSysanaInfo.TBL_EXTLoopMonitorInfoDataTable cloneParamInfo = (DSSysanaInfo.TBL_EXTLoopMonitorInfoDataTable)tblParamInfo.Clone();

            // Each source row is disabled and then copied, so the copy starts with every parameter
            // hidden.
            foreach (DataRow dr in initRows)
            {
                DSSysanaInfo.TBL_EXTLoopMonitorInfoRow paramRow = (DSSysanaInfo.TBL_EXTLoopMonitorInfoRow)dr;
                paramRow.IsEnable = false;
                cloneParamInfo.ImportRow(paramRow);
            }
            // All copied rows become Unchanged. This lets the later RowState check pick out rows
            // that the file's entries enabled.
            cloneParamInfo.AcceptChanges();

            // 拡張ループモニタの外部ループパラメータ情報初期化！！
            initLoopParamInfo();

            // 画面初期化
            extParamInfos.Clear();
            // The list, the dictionary and the panel are emptied so that only the file's entries
            // fill them.
            dicViewControls.Clear();
            pnlValue.Controls.Clear();

            // ビューコントロールの生成
            try
            {
                // Layout is suspended while the rows are built; the finally block resumes it.
                this.SuspendLayoutDescendant();

                // 設定ファイルに記載しているパラメータを追加する
                List<InfoCtrlLoopParam> setInfos = fileMng.MeasInfo.OpeLoopParameter;
                // idxCnt is the position in the file, including entries that are later skipped.
                for (int idxCnt = 0; idxCnt < setInfos.Count; ++idxCnt)
                {
                    // コントロールの生成
                    CtrlViewExtValue msrView = new CtrlViewExtValue(this);

                    // ファイルの内容を画面情報にセットする
                    InfoCtrlLoopParam setItem = setInfos[idxCnt];
                    // As in the offline path, these two fields mean group and ID for parameters,
                    // and address and byte-length type for addresses.
                    int grAddress = setItem.Group_Address;
                    byte idDatatype = setItem.ID_DataType;
                    ExtLoopParamInfo paramInfo = null;

                    // パラメータが選択されたときの処理です
                    if (setItem.Kind == InfoCtrlLoopParam.MonKind.Param)
                    {
                        // The lookup uses the copy, so enabling the row below marks only the
                        // copied row.
                        DSSysanaInfo.TBL_EXTLoopMonitorInfoRow row = cloneParamInfo.SelectRow((byte)grAddress, idDatatype);
                        if (row != null)
                        {
                            // Marks the row Modified, which keeps it out of the loop after the
                            // finally block.
                            row.IsEnable = true;

                            // パラメータ情報を格納する
                            paramInfo = new ExtLoopParamInfo(row);
                            paramInfo.IsAddressInput = false;
                            // Parameter rows start with a raw value of "00" and the table row's
                            // display text.
                            paramInfo.ReadValue = "00";
                            paramInfo.DispValue = row.DispValue;
                            paramInfo.IsView = true;
                            extParamInfos.Add(paramInfo);
                        }
                    }
                    // アドレス指定のときの処理です
                    else if (setItem.Kind == InfoCtrlLoopParam.MonKind.Address)
                    {
                        // Address entries build their info directly from the file. The length is
                        // derived from the byte-length type, and the value starts empty.
                        paramInfo = new ExtLoopParamInfo();
                        paramInfo.IsAddressInput = true;
                        paramInfo.Address = setItem.Group_Address;
                        paramInfo.DataLengthType = (BytesLength)setItem.ID_DataType;
                        paramInfo.DataLen = paramInfo.DataLengthType.GetDataLength();
                        paramInfo.ReadValue = String.Empty;
                        paramInfo.DispValue = String.Empty;
                        paramInfo.IsView = true;


                        // Uses the file position, so the fifth file entry (idxCnt 4) looks up
                        // "504" even if earlier entries were skipped.
                        int rowNo = int.Parse("500") + idxCnt;
                        string val = rowNo.ToString();
                        DSAmpInfo.TBL_500_SetupApplicationAddressRow dr500 = this.container.Tbl500.SelectRow(
                            "180", val);

                        // Only address rows get a data-type table on this path.
                        msrView.SetDataTypeTable(dr500, this.container);

                    }
                    else
                    {
                        // An entry of any other kind stops reading the file, and the remaining
                        // entries are ignored.
                        break;
                    }

                    // 該当するパラメータがない場合
                    if (paramInfo == null)
                    {
                        // A parameter missing from the table leaves paramInfo null. Its control is
                        // never added, and idxView does not advance.
                        continue;
                    }

                    // アドレス入力コントロールの初期化
                    msrView.InitParameterInfo(paramInfo);
                    // Rows created from the file can open the address search.
                    msrView.ExecSelectAddress += new EventHandler(CtrlViewExtValue_ExecSelectAddress);

                    msrView.Dock = DockStyle.Top;
                    msrView.Value = paramInfo.DispValue;
                    // Dictionary keys are file positions, so they can have gaps where entries were
                    // skipped.
                    this.dicViewControls.Add(idxCnt, msrView);
                    this.pnlValue.Controls.Add(msrView);
                    // Only controls that were added are counted, so the height matches the rows
                    // shown.
                    ++idxView;
                    msrView.BringToFront();
                }
            }
            finally
            {
                // Paired with the SuspendLayoutDescendant call above.
                this.ResumeLayoutDescendant();
            }

            // 設定ファイルに記載のないパラメータを追加
            foreach (DSSysanaInfo.TBL_EXTLoopMonitorInfoRow dr in cloneParamInfo)
            {
                // Rows still Unchanged are those no file entry matched; they are appended after
                // the file's rows.
                if (dr.RowState != DataRowState.Modified)
                {
                    ExtLoopParamInfo paramInfo = new ExtLoopParamInfo(dr);
                    // Looks for a row control that has no table row yet, as address rows created
                    // from the file do.
                    foreach (KeyValuePair<int, CtrlViewExtValue> pair in this.dicViewControls)
                    {
                        CtrlViewExtValue viewCntl = pair.Value;
                        if (viewCntl.ParamInfo.RowParamInfo == null)
                        {
                            // Enables the unmatched parameter, gives it to the first control found
                            // without a table row, and confirms it. The control's resulting info
                            // replaces paramInfo.
                            paramInfo.RowParamInfo.IsEnable = true;
                            viewCntl.SetDBParameterInfo(paramInfo);
                            viewCntl.ConfirmEditData();
                            paramInfo = viewCntl.ParamInfo;
                            break;
                        }
                    }
                    // The list receives either that control's info or the freshly built, still
                    // disabled entry.
                    this.extParamInfos.Add(paramInfo);
                }
            }

            // モニタ領域の高さを更新する
            this.updateHeight(idxView * HeightRow);

            // パラメータ情報の保持
            tblParamInfo = cloneParamInfo;
            // Replaces the stored table with the copy and accepts its changes, so Modified states
            // do not persist.
            tblParamInfo.AcceptChanges();
        }

        /// <summary>アドレス検索画面で選択されたアドレスを下位6桁に変換</summary>
        /// <param name="src">選択されたアドレス(16進数文字列)</param>
        /// <returns>変換後のアドレス(16進数文字列)</returns>
        private string cnvSelectedAddr(string src)
        {
            // Keeps at most the last six characters. "12ABCDEF" gives "ABCDEF", and "1234" stays
            // "1234".
            int srcLen = src.Length;
            string ret = src;
            if (src.Length > 6)
            {
                ret = src.Substring(srcLen - 6);
            }

            return ret;
        }
        #endregion

        #region コンポーネント デザイナーで生成されたコード
        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // Designer components are disposed only on an explicit Dispose. The base call runs in
            // both cases.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// デザイナー サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CtrlViewExt));
            this.btnSelectParam = new System.Windows.Forms.Button();
            this.btnReadSetting = new System.Windows.Forms.Button();
            this.btnEdit = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.pnlMaintenance = new System.Windows.Forms.Panel();
            this.pnlOperation = new System.Windows.Forms.Panel();
            this.pnlValue = new System.Windows.Forms.Panel();
            this.valueDummy = new CtrlViewExtValue();
            this.pnlTitle = new System.Windows.Forms.Panel();
            this.ctrlTitle = new CtrlViewExtValue();
            this.pnlDummyScroll = new System.Windows.Forms.Panel();
            this.pnlScroll = new System.Windows.Forms.Panel();
            this.pnlMaintenance.SuspendLayout();
            this.pnlOperation.SuspendLayout();
            this.pnlValue.SuspendLayout();
            this.pnlTitle.SuspendLayout();
            this.pnlScroll.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnSelectParam
            // 
            this.btnSelectParam.AccessibleDescription = null;
            this.btnSelectParam.AccessibleName = null;
            resources.ApplyResources(this.btnSelectParam, "btnSelectParam");
            this.btnSelectParam.BackgroundImage = null;
            this.btnSelectParam.Font = null;
            this.btnSelectParam.Name = "btnSelectParam";
            this.btnSelectParam.UseVisualStyleBackColor = true;
            // 
            // btnReadSetting
            // 
            this.btnReadSetting.AccessibleDescription = null;
            this.btnReadSetting.AccessibleName = null;
            resources.ApplyResources(this.btnReadSetting, "btnReadSetting");
            this.btnReadSetting.BackgroundImage = null;
            this.btnReadSetting.Font = null;
            this.btnReadSetting.Name = "btnReadSetting";
            this.btnReadSetting.UseVisualStyleBackColor = true;
            // 
            // btnEdit
            // 
            this.btnEdit.AccessibleDescription = null;
            this.btnEdit.AccessibleName = null;
            resources.ApplyResources(this.btnEdit, "btnEdit");
            this.btnEdit.BackgroundImage = null;
            this.btnEdit.Font = null;
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleDescription = null;
            this.btnCancel.AccessibleName = null;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.BackgroundImage = null;
            this.btnCancel.Font = null;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // pnlMaintenance
            // 
            this.pnlMaintenance.AccessibleDescription = null;
            this.pnlMaintenance.AccessibleName = null;
            resources.ApplyResources(this.pnlMaintenance, "pnlMaintenance");
            this.pnlMaintenance.BackgroundImage = null;
            this.pnlMaintenance.Controls.Add(this.btnEdit);
            this.pnlMaintenance.Controls.Add(this.btnCancel);
            this.pnlMaintenance.Font = null;
            this.pnlMaintenance.Name = "pnlMaintenance";
            // 
            // pnlOperation
            // 
            this.pnlOperation.AccessibleDescription = null;
            this.pnlOperation.AccessibleName = null;
            resources.ApplyResources(this.pnlOperation, "pnlOperation");
            this.pnlOperation.BackgroundImage = null;
            this.pnlOperation.Controls.Add(this.btnSelectParam);
            this.pnlOperation.Controls.Add(this.btnReadSetting);
            this.pnlOperation.Controls.Add(this.pnlMaintenance);
            this.pnlOperation.Font = null;
            this.pnlOperation.Name = "pnlOperation";
            // 
            // pnlValue
            // 
            this.pnlValue.AccessibleDescription = null;
            this.pnlValue.AccessibleName = null;
            resources.ApplyResources(this.pnlValue, "pnlValue");
            this.pnlValue.BackgroundImage = null;
            this.pnlValue.Controls.Add(this.valueDummy);
            this.pnlValue.Font = null;
            this.pnlValue.Name = "pnlValue";
            // 
            // valueDummy
            // 
            this.valueDummy.AccessibleDescription = null;
            this.valueDummy.AccessibleName = null;
            resources.ApplyResources(this.valueDummy, "valueDummy");
            this.valueDummy.BackgroundImage = null;
            this.valueDummy.Font = null;
            this.valueDummy.MinimumSize = new System.Drawing.Size(0, 30);
            this.valueDummy.Name = "valueDummy";
            this.valueDummy.Value = null;
            // 
            // pnlTitle
            // 
            this.pnlTitle.AccessibleDescription = null;
            this.pnlTitle.AccessibleName = null;
            resources.ApplyResources(this.pnlTitle, "pnlTitle");
            this.pnlTitle.BackgroundImage = null;
            this.pnlTitle.Controls.Add(this.ctrlTitle);
            this.pnlTitle.Controls.Add(this.pnlDummyScroll);
            this.pnlTitle.Font = null;
            this.pnlTitle.Name = "pnlTitle";
            // 
            // ctrlTitle
            // 
            this.ctrlTitle.AccessibleDescription = null;
            this.ctrlTitle.AccessibleName = null;
            resources.ApplyResources(this.ctrlTitle, "ctrlTitle");
            this.ctrlTitle.BackgroundImage = null;
            this.ctrlTitle.Font = null;
            this.ctrlTitle.MinimumSize = new System.Drawing.Size(0, 30);
            this.ctrlTitle.Name = "ctrlTitle";
            this.ctrlTitle.Value = null;
            // 
            // pnlDummyScroll
            // 
            this.pnlDummyScroll.AccessibleDescription = null;
            this.pnlDummyScroll.AccessibleName = null;
            resources.ApplyResources(this.pnlDummyScroll, "pnlDummyScroll");
            this.pnlDummyScroll.BackgroundImage = null;
            this.pnlDummyScroll.Font = null;
            this.pnlDummyScroll.Name = "pnlDummyScroll";
            // 
            // pnlScroll
            // 
            this.pnlScroll.AccessibleDescription = null;
            this.pnlScroll.AccessibleName = null;
            resources.ApplyResources(this.pnlScroll, "pnlScroll");
            this.pnlScroll.BackgroundImage = null;
            this.pnlScroll.Controls.Add(this.pnlValue);
            this.pnlScroll.Font = null;
            this.pnlScroll.MaximumSize = new System.Drawing.Size(0, 300);
            this.pnlScroll.Name = "pnlScroll";
            // 
            // CtrlViewExt
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.pnlScroll);
            this.Controls.Add(this.pnlTitle);
            this.Controls.Add(this.pnlOperation);
            this.Font = null;
            this.MinimumSize = new System.Drawing.Size(400, 40);
            this.Name = "CtrlViewExt";
            this.pnlMaintenance.ResumeLayout(false);
            this.pnlOperation.ResumeLayout(false);
            this.pnlValue.ResumeLayout(false);
            this.pnlValue.PerformLayout();
            this.pnlTitle.ResumeLayout(false);
            this.pnlTitle.PerformLayout();
            this.pnlScroll.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
