/*
 * Copies point data for the current axis between the driver and a file, in the direction set
 * through TransferMode before the form is shown. OnLoad puts a mode label into the title; the
 * transfer button checks that the axis's AmpId has point data registered in the database and then
 * runs transferToFile or transferToAmp, closing with OK on success. Reading to a file,
 * PointDataRWManager fills a PointDataManager from the driver, and PointDataFileManager saves it
 * with header fields. Writing to the driver, the file's data is loaded, its parameter settings are
 * compared with the driver's, a confirmation dialog appears if they differ, and then settings and
 * points are written.
 */
using System;
using System.Windows.Forms;
using CalvaVik.SetupSystem.SS00000;
using CalvaVik.SetupSystem.SS00001;
using CalvaVik.SetupSystem.SS00002;
using CalvaVik.SetupSystem.SS00030;
using CalvaVik.SetupSystem.SS00070;
using CalvaVik.SetupSystem.SS00100;
using CalvaVik.SetupSystem.SS10000.Communication;
using System.Linq;

namespace CalvaVik.SetupSystem.SS10000
{
    /// <summary>
    /// ポイントデータ転送入出力画面
    /// </summary>
    public partial class FrmPointDataTransmission : FrmSS00101
    {
        #region Enumeration declaration of transfer mode

        /// <summary>
        /// 転送モード
        /// </summary>
        public enum TypeTransferMode
        {
            /// <summary>
            /// ドライバからファイルへ
            /// </summary>
            ToFile = 0,
            /// <summary>
            /// ファイルからドライバ
            /// </summary>
            ToAmp = 1
        }

        #endregion

        #region Fields

        /// <summary>
        /// Defaults to ToAmp, so a caller that never sets TransferMode gets a file-to-driver
        /// transfer; OnLoad reads it for the title and the transfer button reads it to pick the
        /// path, so it must be set before the form is shown.
        /// </summary>
        private TypeTransferMode tranMode = TypeTransferMode.ToAmp;

        #endregion

        #region Constructor

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FrmPointDataTransmission()
        {
            this.InitializeComponent();

            // Must follow InitializeComponent because it attaches handlers to the buttons created
            // there; it runs once, so each click handler is attached once.
            this.initForm();
        }

        #endregion

        #region Properties

        /// <summary>
        /// 他の画面で排他する画面
        /// </summary>
        public override FrmSS00101.FORM_TYPE ExclusiveForms
        {
            // Another instance's IsNewFormOpen tests this value through openingForm.ExclusiveForms
            // against the SAMEAXISWINDOW flag.
            get { return FrmSS00101.FORM_TYPE.INTERLIMITEDBW; }
        }

        /// <summary>
        /// 転送モード
        /// </summary>
        public TypeTransferMode TransferMode
        {
            get { return this.tranMode; }
            set { this.tranMode = value; }
        }

        #endregion

        #region Method
        
        protected override void OnLoad(EventArgs e)
        {
            // タイトル文作成
            string modeStr = null;
            if (this.tranMode == TypeTransferMode.ToFile)
                modeStr = ApplicationResourceManager.GetString("SS02300_002");
            else
                modeStr = ApplicationResourceManager.GetString("SS02300_001");
            // The designer title is used as a composite format string: {0} is replaced by the mode
            // label, a title without {0} stays unchanged, and stray braces would make
            // string.Format throw.
            this.Text = string.Format(this.Text, modeStr);

            // The title is formatted first so that Load handlers raised by base.OnLoad already see
            // the final text.
            base.OnLoad(e);
        }
        
        /// <summary>
        /// 念のためオーバーライド。別フォームを開くかどうか。
        /// </summary>
        /// <param name="openingForm">開く予定のフォーム</param>
        /// <returns>true:開く false:開かない</returns>
        public override bool IsNewFormOpen(FrmSS00101 openingForm)
        {
            // The check applies only when both this form and the opening form were opened as
            // OPEN_KBN.AMP; any other combination allows the new form.
            if (openingForm.OpenKBN == OPEN_KBN.AMP && this.OpenKBN == OPEN_KBN.AMP)
            {
                // Refuses a form on the same axis number whose ExclusiveForms has the
                // SAMEAXISWINDOW bit set; a null Axis on the opening form skips the check and
                // allows it.
                if (openingForm.Axis != null &&
                    openingForm.Axis.AxisNo == this.Axis.AxisNo &&
                    (openingForm.ExclusiveForms & FORM_TYPE.SAMEAXISWINDOW) == FORM_TYPE.SAMEAXISWINDOW)
                {
                    // A second instance of this same form type is refused silently; only a
                    // different form type gets the exclusive message.
                    if (openingForm.GetType().Equals(this.GetType()) == false)
                    {
                        this.ShowExclusiveMessage();
                    }
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// フォームを初期化する。
        /// </summary>
        private void initForm()
        {
            this.btnTransfer.Click += new EventHandler(this.btnTransfer_Click);
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
        }

        /// <summary>
        /// 転送（確定）ボタンのクリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnTransfer_Click(object sender, EventArgs e)
        {
            // DBDataの存在しないドライバの場合
            if (!PointDataUtil.isRegisteredDBPointData(this.Axis.AmpId))
            {
                // Stops before any file dialog; the form stays open and no transfer is attempted.
                MessageManager.Show(
                    this,
                    Properties.Resources.Msg_NotSupportSelectedAmp,
                    this.Text,
                    MessageManager.MessageType.Error);
                return;
            }

            // 転送処理
            bool successFlg = false;
            // Each path returns false on cancel or error, after showing its own message where
            // there is one.
            if (this.tranMode == TypeTransferMode.ToFile)
                successFlg = transferToFile();
            else
                successFlg = transferToAmp();

            // 転送に成功したらOK
            if (successFlg)
            {
                // When the form is shown with ShowDialog, this ends the dialog with OK; on false
                // the form stays open so the user can retry or cancel.
                this.DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// 中断ボタンのクリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // The designer also gives btnCancel DialogResult.Cancel, so a modal display already
            // ends with Cancel; Close also closes the form when it is shown modeless.
            this.Close();
        }

        /// <summary>
        /// ドライバからファイルへ転送する
        /// </summary>
        /// <returns>
        /// bool：true = 処理完了 / false = 処理中断
        /// </returns>
        private bool transferToFile()
        {
            try
            {
                // ファイルパス取得
                string filePath = this.getSaveFilePath();
                // Null means the save dialog was cancelled, so the method returns false without
                // showing a message.
                if (filePath == null)
                    return false;

                // Both objects are disposed when the block exits, even on an exception; owning the
                // bar keeps it above this form.
                using (FrmProcessBar bar = new FrmProcessBar())
                using (PointDataFileManager pdfManager = new PointDataFileManager())
                {
                    this.AddOwnedForm(bar);
                    bar.Text = this.Text;
                    bar.Show();
                    bar.Value = 0;

                    // ポイントデータファイルを開く
                    pdfManager.OpenPointDataFile(filePath, false);
                    try
                    {
                        // ポイントデータ情報取得
                        PointDataManager pdManager = new PointDataManager();
                        // Loads the point data definition for the current axis, which decides what
                        // ReadAllPointData fetches.
                        pdManager.LoadPointDataInfo(this.Axis);
                        
                        PointDataRWManager rwmManager = new PointDataRWManager();
                        rwmManager.Axis = this.Axis;
                        rwmManager.PointData = pdManager;

                        // ここで進捗バーの最大値を定義しておく。
                        rwmManager.EventReadNumPointData += delegate(object s, PointDataRWManager.EventReadOnePointDataArgs a)
                        {
                            // Uses the count reported before reading plus 10 extra steps; e.g. 200
                            // points gives MaxValue 210, so the per-point increments never reach
                            // the maximum before the final jump.
                            bar.MaxValue = a.PointDataNum + 10;
                        };
                        // PDで更新
                        rwmManager.EventReadOnePointData += delegate(object s, EventArgs a)
                        {
                            // One step per point read from the driver.
                            bar.Value++;
                        };
                        

                        // ドライバから情報を読み込む
                        rwmManager.ReadParameterSettings();
                        // ReadParameterSettings runs first because the header fields below come
                        // from the ParameterSettingValue it fills.
                        rwmManager.ReadAllPointData();

                        // ファイル書き込みに必要な情報を設定
                        pdfManager.Date = DateTime.Now;
                        pdfManager.SetupVer = ApplicationSettingsManager.Instance.ApplicationVersion;
                        pdfManager.DBVer = ApplicationSettingsManager.Instance.DatabaseVersion;
                        pdfManager.AxisNo = this.Axis.AxisNo;
                        pdfManager.AmpID = this.Axis.AmpId;
                        pdfManager.AmpType = this.Axis.AmpModel;
                        pdfManager.MotType = this.Axis.MotorModel;
                        // Header fields are copied from the driver settings just read, under the
                        // keys "000" to "004".
                        pdfManager.Direction = pdManager.ParameterSettingValue["000"];
                        pdfManager.DecimalPoint = pdManager.ParameterSettingValue["001"];
                        pdfManager.Unit = pdManager.ParameterSettingValue["002"];
                        pdfManager.NumOfSystemDiv = pdManager.ParameterSettingValue["003"];
                        pdfManager.NumOfUserDiv = pdManager.ParameterSettingValue["004"];
                        // Passes the point values gathered by ReadAllPointData for
                        // SavePointDataFile to write.
                        pdfManager.SetPointDataValue(pdManager.PointDataValue);

                        // ドライバからポイントデータファイルへ転送
                        pdfManager.SavePointDataFile();

                        // 処理を終了する
                        bar.Value = bar.MaxValue;
                    }
                    finally
                    {
                        // Runs after a successful open, even if a read fails partway; the using
                        // then disposes the manager as well.
                        pdfManager.Close();
                    }
                }
            }
            catch (SetupApplicationException ex)
            {
                // SetupApplicationException text is shown as is; any other exception is logged and
                // reported through the generic message ID below.
                MessageManager.Show(
                    this,
                    ex.Message,
                    this.Text,
                    MessageManager.MessageType.Error);
                return false;
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog(ex);
                MessageManager.Show(
                    "MSG_00140_E001",
                    this.Text);
                return false;
            }

            // True only once the file has been saved and the bar has reached its maximum.
            return true;
        }

        /// <summary>
        /// ファイルからドライバへ転送する
        /// </summary>
        /// <returns>
        /// bool：true = 処理完了 / false = 処理中断
        /// </returns>
        private bool transferToAmp()
        {
            try
            {
                // ファイルパス取得
                string filePath = this.getOpenFilePath();
                if (filePath == null)
                    return false;

                using (FrmProcessBar bar = new FrmProcessBar())
                {
                    this.AddOwnedForm(bar);
                    bar.Text = this.Text;
                    bar.Show();
                    bar.Value = 0;

                    // ポイントデータ情報用
                    // ポイントデータ情報ファイルに記録されているドライバを設定しておく
                    PointDataManager pdManager = new PointDataManager();
                    using (PointDataFileManager pdfManager = new PointDataFileManager())
                    {
                        // ポイントデータファイルを開く
                        pdfManager.OpenPointDataFile(filePath, true);
                        try
                        {
                            // Reads the file header, which supplies the AmpID of the driver the
                            // file was taken from.
                            pdfManager.LoadFileInfo();

                            // ポイントデータ情報をファイルから設定
                            String ampId = pdfManager.AmpID;
                            // The file's AmpID, not the current axis's, decides which definition
                            // is loaded; an unregistered ID throws the not-supported message,
                            // which the SetupApplicationException handler shows.
                            if (PointDataUtil.isRegisteredDBPointData(ampId))
                            {
                                pdManager.LoadPointDataInfo(ampId);
                                pdfManager.SetPointDataManager(pdManager);
                            }
                            else
                            {
                                throw new SetupApplicationException(
                                    Properties.Resources.Msg_NotSupportSelectedAmp);
                            }
                        }
                        finally
                        {
                            // The file is closed before any driver access; from here on pdManager
                            // alone holds the file's data.
                            pdfManager.Close();
                        }
                    }

                    // 進捗最大値は、ポイントデータ数 + 10（パラメータと操作情報用）
                    bar.MaxValue = pdManager.PointDataValue.Count + 10;

                    // 現在のドライバのポイントデータ情報を取得する
                    PointDataManager tempManager = new PointDataManager();
                    // tempManager holds only the driver's current values; it is used for the
                    // comparison and the confirmation dialog, never written.
                    tempManager.LoadPointDataInfo(this.Axis);

                    // ポイントデータ読み書きマネージャを作成する。
                    PointDataRWManager rwmanager = new PointDataRWManager();
                    rwmanager.Axis = this.Axis;
                    rwmanager.PointData = tempManager;

                    // 現在の設変を読み込んで比較する
                    rwmanager.ReadParameterSettings();

                    // 設変値を比較して、オーバーライドとかが異なる場合には変更
                    rwmanager.PointData = pdManager;
                    // Once the current settings are read, PointData is switched to pdManager so
                    // every later write sends the file's values. Both arrays are compared position
                    // by position in their enumeration order.
                    String[] fileParam = pdManager.ParameterSettingValue.Values.ToArray();
                    String[] curParam = tempManager.ParameterSettingValue.Values.ToArray();
                    // With no difference the parameter settings are not written at all and only
                    // the point data is transferred.
                    if (isDiffParamterSetting(fileParam, curParam))
                    {
                        FrmConfirmTransmission confirmForm = new FrmConfirmTransmission();
                        try
                        {
                            confirmForm.Text = this.Text;
                            
                            confirmForm.SetTargetParameter(tempManager, pdManager);
                            confirmForm.ShowDialog();
                            
                            // Any result other than OK returns false with nothing written to the
                            // driver and no message; the using still disposes the bar.
                            if (confirmForm.DialogResult != DialogResult.OK)
                            {
                                return false;
                            }
                        }
                        finally
                        {
                            confirmForm.Dispose();
                        }

                        // ダイアログがOKならば
                        rwmanager.WriteParameterSettings();
                        // Uses 5 of the 10 extra steps reserved in MaxValue for the parameter
                        // write.
                        bar.Value = bar.Value + 5;
                    }
                    
                    // ポイントデータ更新毎に進捗状況を更新する
                    rwmanager.EventWriteOnePointData += delegate(object s, EventArgs a) { bar.Value++; };
                    rwmanager.WriteAllPointData();
                    
                    // 処理を終了する 
                    bar.Value = bar.MaxValue;

                    // 「転送が完了しました」メッセージを表示
                    String message = Properties.Resources.Msg_TransferComplete;
                    // Only this path shows a completion message; transferToFile reports success
                    // only through its return value.
                    MessageBox.Show(this, message, 
                        this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (SetupApplicationException ex)
            {
                MessageManager.Show(
                    this,
                    ex.Message,
                    this.Text,
                    MessageManager.MessageType.Error);
                return false;
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog(ex);
                MessageManager.Show(
                    "MSG_00140_E001",
                    this.Text);
                return false;
            }

            // Reached only after settings and points were written and the completion message was
            // closed.
            return true;
        }

        /// <summary>
        /// 保存ダイアログにより保存するファイルのパスを取得する
        /// </summary>
        /// <returns>
        /// 選択されたファイルのパス / nullはキャンセル
        /// </returns>
        private string getSaveFilePath()
        {
            string filePath = null;

            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                // The default extension is the FILE_EXT entry indexed by the PointData file kind.
                dialog.DefaultExt = SystemConstant.FILE_EXT[(int)SystemConstant.FILE_KBN.PointData];
                SystemConstant.FILE_KBN[] fileKbns = new SystemConstant.FILE_KBN[2];
                fileKbns[0] = SystemConstant.FILE_KBN.PointData;
                // The filter is built from the file-kind array, so the dialog offers point data
                // files.
                dialog.Filter = CommonUtil.MakeFileFilter(fileKbns);
                DialogResult result = dialog.ShowDialog(this);

                // キャンセルの場合はnullを返す
                if (result == DialogResult.OK)
                {
                    // FileName is read only on OK; any other result leaves filePath null.
                    filePath = dialog.FileName;
                }
            }

            return filePath;
        }

        /// <summary>
        /// 開くダイアログにより読み込むファイルのパスを取得する
        /// </summary>
        /// <returns>
        /// 選択されたファイルのパス / nullはキャンセル
        /// </returns>
        private string getOpenFilePath()
        {
            string filePath = null;

            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.AddExtension = true;
                // CheckFileExists and CheckPathExists make the dialog reject names that do not
                // exist, so the path named an existing file when the dialog closed.
                dialog.CheckFileExists = true;
                dialog.CheckPathExists = true;
                SystemConstant.FILE_KBN[] fileKbns = new SystemConstant.FILE_KBN[2];
                fileKbns[0] = SystemConstant.FILE_KBN.PointData;
                dialog.Filter = CommonUtil.MakeFileFilter(fileKbns);
                dialog.FilterIndex = 0;
                dialog.Multiselect = false;
                dialog.RestoreDirectory = true;
                dialog.ValidateNames = true;

                DialogResult result = dialog.ShowDialog(this);

                // キャンセルの場合はnullを返す
                if (result != DialogResult.OK)
                {
                    // Returning null inside the using still disposes the dialog.
                    return null;
                }
                
                filePath = dialog.FileName;
            }

            return filePath;
        }

        /// <summary>
        /// 設定変更を比較する
        /// </summary>
        /// <param name="param1">パラメータ1</param>
        /// <param name="param2">パラメータ2</param>
        /// <returns>
        /// bool = true 異なる / false = 同一
        /// </returns>
        private bool isDiffParamterSetting(String[] param1, String[] param2)
        {
            // 念のため。
            if (param1.Length != param2.Length)
            {
                // Arrays of different lengths count as different, so the confirmation dialog is
                // shown.
                return true;
            }

            int limit = param1.Length;
            for (int i = 0; i < limit; i++)
            {
                try
                {
                    // Values are compared as decimals with the current culture's format, so "10"
                    // and "10.00" count as equal; a null string converts to 0.
                    decimal fileParam = Convert.ToDecimal(param1[i]);
                    decimal curParam = Convert.ToDecimal(param2[i]);
                    if (fileParam != curParam)
                        return true;
                }
                catch
                {
                    return false;
                }
            }

            // Every pair was numerically equal.
            return false;
        }

        #endregion
    }
}
