/*
 * Drives a wizard page for the vibration-analysis settings: it shows three numeric parameters and
 * up to twenty tuning conditions, reads their current values from the axis's amplifier, and on
 * Next writes the conditions back. OnPrepareLoad runs first, filling the shared TuningInfo object
 * with parameter rows and standard values and building one edit control per condition.
 * OnPageEntering then reads live values once per page instance and pushes them into the controls.
 * Each condition control carries its TuningCommonInfo.DataInfo in Tag, which links the control,
 * TuningInfo.mConditions and the device values. On leaving with Next, a pre-tuning snapshot is
 * saved to a file, control values are copied into TuningInfo, and the condition values are written
 * to the device, in that order.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;

using CalvaVik.SetupSystem.SS00001;
using CalvaVik.SetupSystem.SS00001.Extensions;
using CalvaVik.SetupSystem.SS00002;
using CalvaVik.SetupSystem.SS00020;
using CalvaVik.SetupSystem.SS00070;
using CalvaVik.SetupSystem.SS00080;
using CalvaVik.SetupSystem.SS00081;
using CalvaVik.SetupSystem.SS00090;
using CalvaVik.SetupSystem.SS00050;
using CalvaVik.SetupSystem.SS00051;
using CalvaVik.SetupSystem.SS00051.Services;
using CalvaVik.SetupSystem.SS00510;
using CalvaVik.SetupSystem.SS01061.ConditionSetting;
using CalvaVik.SetupSystem.SS01061.Data;
using CalvaVik.SetupSystem.SS01061.Properties;
using CalvaVik.SetupSystem.SS01061.Util;

namespace CalvaVik.SetupSystem.SS01061.WizardPages
{
    [ToolboxItem(false)]
	public partial class ConditionSettingPage : PageBase
	{
		#region declaration

        // 振動解析設定　区分名
        private const string DBFreqResConditionDivision = "600";
        private const string DBFreqResSysAnaDivision = "601";
        private const string DBSystemAnalysisDivision = "180";
        /// <summary>
        /// Caps how many numeric rows from division 600 become tuning conditions; the load loop
        /// stops as soon as the list holds this many.
        /// </summary>
        private const int MaxTuningCondition = 20;
		
        // パラメータを読んだか
        private bool readParameter;

#endregion 

 #region 共通

        public ConditionSettingPage()
        {
            // Must run before the handler is attached, because dTopHelpButton is created inside
            // InitializeComponent.
            InitializeComponent();

			this.dTopHelpButton.Click += dTopHelpButton_Click ;
        }
        
        /// <summary>
        /// Returning false keeps the wizard from going back from this page; the two properties
        /// below likewise turn off the close confirmation and parameter restore.
        /// </summary>
        public override bool AllowNavigateBack
        {
            get { return false; }
        }

        public override bool NeedCloseConfirm
        {
            get { return false; }
        }

        public override bool NeedParamRestore
        {
            get { return false; }
        }

        #endregion

        #region ページイベント

        protected override void OnPrepareLoad()
        {
            // Both loads run before layout is suspended. A missing definition row throws
            // SetupApplicationException from here, so no controls are built from partial data.
            loadSystemAnalysisInfo();
            loadTuningConditionInfo();
            try
            {
                // Building all condition controls while layout is suspended lays them out once.
                // The finally block resumes layout even if control setup throws.
                this.SuspendLayoutDescendant();

                // コントロールの初期化
                initControlsSysAnaSettings();
                initControlsTuningCondition();
            }
            finally
            {
                this.ResumeLayoutDescendant();
            }
        }

        protected override bool OnPageEntering(PageBase prevPage, FrmSS01061_FreqResTuning.Navigate reason)
        {
            // Device values are read only on the first entry. Later entries keep whatever the user
            // has edited instead of overwriting it with amplifier values.
            if (readParameter)
            {
                return true;
            }

            // 数値パラメータの読み込み
            readSystemAnalysisParameter();

            // Tuning条件の読み込み
            readTuningCondition();

            // 現在値の更新
            updateNowValue();

            readParameter = true;
         
            return true;
        }

        protected override bool OnPageLeaving(PageBase nextPage, FrmSS01061_FreqResTuning.Navigate reason)
        {
            // Only forward navigation saves and writes; any other reason leaves the page without
            // touching the device or the snapshot file.
            if (reason != FrmSS01061_FreqResTuning.Navigate.Next)
            {
                return true;
            }

            // 調整前状態の保存
            bool ret = this.storeBeforeTuningValue();
            // An unsuccessful snapshot aborts the leave with an exception before anything is
            // written. The snapshot is therefore always taken before this page changes any
            // amplifier value.
            if (ret == false)
            {
                throw new System.Exception();
            }

            // 入力項目の設定
            this.storeTuningSettingValue();

            // 振動解析設定の書き込み
            this.writeTuningSettingValue();

            return true;
        }

        #endregion

        #region プライベートメソッド


        /// <summary>
        /// 振動解析設定のパラメータ情報のロード
        /// </summary>
        private void loadSystemAnalysisInfo()
        {
            // Each call throws if its row is missing, so a single absent code in division 601
            // stops the whole load.
            TuningInfo.mMeasMode               = loadAppAddrRowCommon(DBFreqResSysAnaDivision, "000");
            TuningInfo.mTorqueLimit            = loadAppAddrRowCommon(DBFreqResSysAnaDivision, "020");
            TuningInfo.mFrequencyRange         = loadAppAddrRowCommon(DBFreqResSysAnaDivision, "025");
            TuningInfo.mMeasureCount           = loadAppAddrRowCommon(DBFreqResSysAnaDivision, "030");
            TuningInfo.mFrequencyUpper         = loadAppAddrRowCommon(DBFreqResSysAnaDivision, "122");
            TuningInfo.mFrequencyLower         = loadAppAddrRowCommon(DBFreqResSysAnaDivision, "123");
            TuningInfo.mFrequencyResolution    = loadAppAddrRowCommon(DBFreqResSysAnaDivision, "124");
            TuningInfo.mMisalignmentPrevention = loadAppAddrRowCommon(DBFreqResSysAnaDivision, "130");
            TuningInfo.mDevCounterOverflow     = loadAppAddrRowCommon(DBFreqResSysAnaDivision, "131");
            TuningInfo.mDevWarningLevel        = loadAppAddrRowCommon(DBFreqResSysAnaDivision, "132");

            // システム解析パラメータ
            TuningInfo.mBaseSampling = loadAppAddrRowCommon(DBSystemAnalysisDivision, "010");
            TuningInfo.mAddressBufferStart = loadAppAddrRowCommon(DBSystemAnalysisDivision, "050");
            // The buffer start entry's value is replaced by the row's address rather than by its
            // parsed standard value.
            TuningInfo.mAddressBufferStart.value = TuningInfo.mAddressBufferStart.row.Address;
            TuningInfo.mTriggerPoint = loadAppAddrRowCommon(DBSystemAnalysisDivision, "060");
            TuningInfo.mBeforeTrigger = loadAppAddrRowCommon(DBSystemAnalysisDivision, "065");
        }

        /// <summary>
        /// 振動解析設定にてTuning条件情報のロード(区分600)
        /// </summary>
        private void loadTuningConditionInfo()
        {
            DSParameter paramDs = new DSParameter();

            // The definition list is filtered by the first amplifier entry's pattern code and IDs.
            // The decimal places and units for variable types come from the axis.
            paramDs.PatternCode        = Axis.TBL010Amp[0].PatternCode;
            paramDs.AmpMainID          = Axis.TBL010Amp[0].AmpMainID;
            paramDs.AmpSubID           = Axis.TBL010Amp[0].AmpSubID;
            paramDs.LanguageCode       = ApplicationSettingsManager.Instance.DbLanguageCode;
            paramDs.VarType1_DecimalPlaces = this.Axis.VariableDecimalPlace1;
            paramDs.VarType1_Unit          = this.Axis.VariableUnit1;
            paramDs.VarType2_DecimalPlaces = this.Axis.VariableDecimalPlace2;
            paramDs.VarType2_Unit          = this.Axis.VariableUnit2;

            // 読込み
            paramDs.LoadAddressList(DBFreqResConditionDivision);

            // seq counts only the rows that are kept. For rows of types "01", "05", "02", the
            // codes become "000" and "001" for the first and third rows, so a code does not give a
            // row's position in the table.
            int seq = 0;
            var infoList = TuningInfo.mConditions;
			infoList.Clear();

            foreach (DSParameter.TBL_ParameterInfoRow row in paramDs.TBL_ParameterInfo)
            {
                bool isNumber;
                // Only the data type codes 01–04 and 10 count as numeric. Other rows are skipped
                // without using up a sequence number.
                switch (row.DataTypeCode)
                {
                    case "01":
                    case "02":
                    case "03":
                    case "04":
                    case "10":
                        isNumber = true;
                        break;
                    default:
                        isNumber = false;
                        break;
                }

                if (isNumber == false)
                {
                    continue;
                }

                var di = new TuningCommonInfo.DataInfo();
                di.row = null;
                di.info = row;
                di.division = DBFreqResConditionDivision;
                di.code = seq.ToString("000");
                // A standard value that fails to parse is stored as 0 instead of failing the page
                // load.
                try
                {
                    di.value = AxisUtils.ParseNumericDataTypeValue(row.StandardValue, row);
                }
                catch
                {
                    di.value = 0;
                }

                seq++;

                infoList.Add(di);
                if (infoList.Count >= MaxTuningCondition)
                {
                    break;
                }
            }
			
			// The group is hidden when no numeric condition rows exist. The later loops over its
			// controls then simply do nothing.
			dTuningConditonGroup.Visible = (infoList.Count != 0);
        }

        /// <summary>
        /// 振動解析設定のコントロールの初期化
        /// </summary>
        private void initControlsSysAnaSettings()
        {
            // Each editor is configured from the row loaded in loadSystemAnalysisInfo, so this
            // must run after that load.
            dTorqueCtrlEdit.SetParameterInfo(this.Axis, TuningInfo.mTorqueLimit.row);
            dOverflowCtrlEdit.SetParameterInfo(this.Axis, TuningInfo.mDevCounterOverflow.row);
            dWarningCtrlEdit.SetParameterInfo(this.Axis, TuningInfo.mDevWarningLevel.row);
        }

        /// <summary>
        /// Tuning条件のコントロールの初期化
        /// </summary>
		private void initControlsTuningCondition()
		{
			// Clearing removes the two designer-placed editors. They have no Tag, and
			// readTuningCondition would dereference that null, because it treats every child as a
			// tagged condition editor.
			dTuningConditonGroup.Controls.Clear();

			string patternCode = this.Axis.TBL010Amp[0].PatternCode;
			// The table manager key joins the main and sub IDs of the first amplifier entry into
			// one string.
			string subID = this.Axis.TBL010Amp[0].AmpMainID + this.Axis.TBL010Amp[0].AmpSubID;
			DSTableItemManager itemManager = new DSTableItemManager(patternCode, subID, ApplicationSettingsManager.Instance.DbLanguageCode);

			foreach (TuningCommonInfo.DataInfo di in TuningInfo.mConditions)
			{
				CtrlTuningConditionEdit ctrl = new CtrlTuningConditionEdit();
				ctrl.InitControl(this.Axis, di.info, itemManager);
				// With Dock Top, BringToFront docks each new control below the earlier ones, so on
				// screen they appear in mConditions order. The Controls collection, however, ends
				// up holding them in reverse order.
				ctrl.Dock = DockStyle.Top;
				ctrl.AutoSizeMode = AutoSizeMode.GrowAndShrink;
				ctrl.AutoSize = true;
				// The Tag is the link that updateNowValue, readTuningCondition and
				// storeTuningSettingValue use to find the DataInfo for a control. They change that
				// same object in place.
				ctrl.Tag = di;
				ctrl.Padding = new System.Windows.Forms.Padding(3, 5, 3, 5);

				dTuningConditonGroup.Controls.Add(ctrl);
				ctrl.BringToFront();
			}
		}

		/// <summary>
		/// 振動解析設定画面で利用する共通定数パラメータの読み込み
		/// </summary>
		/// <param name="division">区分</param>
		/// <param name="code">番号</param>
		/// <returns>パラメータ行</returns>
		private TuningCommonInfo.DataInfo loadAppAddrRowCommon(string division, string code)
		{
            // Any exception from the indexer lookup, including the explicit throw for a null row,
            // is replaced by a SetupApplicationException carrying MSG_E020. The standard-value
            // parse below sits outside the try, so its errors are not rewrapped.
            var di = new TuningCommonInfo.DataInfo();

			try
			{
				// 行取得
                di.row = this.AppAddrInfo[division, code].Row;
				
				// 行がnullの場合はablet定義リストが足りないためエラー
                if (di.row == null)
                {
					throw new SetupApplicationException(MessageManager.GetMessage("MSG_E020"));
				}
			}
			catch
			{
				// 下位例外はどれもablet定義リストが足りないためエラー
				throw new SetupApplicationException(MessageManager.GetMessage("MSG_E020"));
			}

			// DataInfo生成
            di.info         = null;
            // info stays null for these entries; only the condition entries from division 600
            // carry an info row.
            di.division     = division;
            di.code         = code;
            di.value        = AxisUtils.ParseNumericDataTypeValue(di.row.StandardValue, di.row);

			return di;
        }


        /// <summary>
        /// 振動解析設定画面にて利用している数値パラメータの読み込み
        /// </summary>
        private bool readSystemAnalysisParameter()
        {
            // The axis number is parsed as hexadecimal, so "0A" becomes axis byte 10.
            RequestProcess pc = new RequestProcess(Byte.Parse(this.Axis.AxisNo, System.Globalization.NumberStyles.HexNumber));

            // サンプリング時間、トルク制限、境界値負荷時カウンタ、警報レベル
            pc.SendService.Add(AddressParameterReadService.CreateSendServiceString(TuningInfo.mBaseSampling.row.Address.ToString("X"), Byte.Parse(TuningInfo.mBaseSampling.row.DataLen)));
            // The four reads are batched into one request. The replies are consumed through the
            // index i in the same order as these requests were added, so the two lists must stay
            // aligned.
            pc.SendService.Add(AddressParameterReadService.CreateSendServiceString(TuningInfo.mTorqueLimit.row.Address.ToString("X"), Byte.Parse(TuningInfo.mTorqueLimit.row.DataLen)));
            pc.SendService.Add(AddressParameterReadService.CreateSendServiceString(TuningInfo.mDevCounterOverflow.row.Address.ToString("X"), Byte.Parse(TuningInfo.mDevCounterOverflow.row.DataLen)));
            pc.SendService.Add(AddressParameterReadService.CreateSendServiceString(TuningInfo.mDevWarningLevel.row.Address.ToString("X"), Byte.Parse(TuningInfo.mDevWarningLevel.row.DataLen)));

            this.Send(pc);

            // If communication fails, every value keeps the standard value set during load. The
            // method returns true either way.
            if (pc.Result == CommunicationResult.Success)
            {
                int i = 0;

				string hexValue = string.Empty;

                // サンプリング時間
				hexValue = AddressParameterReadService.ParseRecieveData(Byte.Parse(TuningInfo.mBaseSampling.row.DataLen), pc.RecvService[i])[1];
				// Element 1 of the parsed reply is taken as the hex text, and it is converted with
				// the row's data type.
				TuningInfo.mBaseSampling.value = AxisUtils.ParseParameterHexValue(hexValue, TuningInfo.mBaseSampling.row);
                i++;

                // トルク制限
				hexValue = AddressParameterReadService.ParseRecieveData(Byte.Parse(TuningInfo.mTorqueLimit.row.DataLen), pc.RecvService[i])[1];
				TuningInfo.mTorqueLimit.value = AxisUtils.ParseParameterHexValue(hexValue, TuningInfo.mTorqueLimit.row);
                i++;

                // 境界値負荷時カウンタ
				hexValue = AddressParameterReadService.ParseRecieveData(Byte.Parse(TuningInfo.mDevCounterOverflow.row.DataLen), pc.RecvService[i])[1];
				TuningInfo.mDevCounterOverflow.value = AxisUtils.ParseParameterHexValue(hexValue, TuningInfo.mDevCounterOverflow.row);
                i++;

                // 警報レべル
				hexValue = AddressParameterReadService.ParseRecieveData(Byte.Parse(TuningInfo.mDevWarningLevel.row.DataLen), pc.RecvService[i])[1];
				TuningInfo.mDevWarningLevel.value = AxisUtils.ParseParameterHexValue(hexValue, TuningInfo.mDevWarningLevel.row);
                i++;
            }

            return true;
        }

        /// <summary>
        /// 振動解析設定画面にて利用しているTuning条件の読み込み
        /// </summary>
        private bool readTuningCondition()
        {
            // Unlike the batched read above, each condition is fetched with its own request.
            // Because of BringToFront, they are visited in reverse list order, which does not
            // matter since each one writes only into its own tagged DataInfo.
            foreach (CtrlTuningConditionEdit cond in dTuningConditonGroup.Controls)
            {
                var di = (TuningCommonInfo.DataInfo)cond.Tag;
                var prm = di.info;

                RequestProcess pc = new RequestProcess(Byte.Parse(this.Axis.AxisNo, System.Globalization.NumberStyles.HexNumber));

                pc.SendService.Add(AddressParameterReadService.CreateSendServiceString
                    (prm.Address.ToString("X"), Byte.Parse(prm.DataLen)));
                this.Send(pc);

                // If a single read fails, only that condition keeps its standard value; the loop
                // goes on with the rest.
                if (pc.Result == CommunicationResult.Success)
                {
                    var hexValue = AddressParameterReadService.ParseRecieveData(Byte.Parse(prm.DataLen), pc.RecvService[0])[1];
                    di.value = AxisUtils.ParseParameterHexValue(hexValue, prm);
                }
            }

            return true;
        }

        private void updateNowValue()
        {
            // Copies the loaded values into the editors. This is the reverse of
            // storeTuningSettingValue.
            dTorqueCtrlEdit.Value = TuningInfo.mTorqueLimit.value;
            dOverflowCtrlEdit.Value = TuningInfo.mDevCounterOverflow.value;
            dWarningCtrlEdit.Value = TuningInfo.mDevWarningLevel.value;

            foreach (CtrlTuningConditionEdit ctrl in dTuningConditonGroup.Controls)
            {
                TuningCommonInfo.DataInfo bindTuningInfo = ctrl.Tag as TuningCommonInfo.DataInfo;
                // Controls without a DataInfo tag are skipped rather than failing.
                if (bindTuningInfo != null)
                {
                    ctrl.Value = bindTuningInfo.value;
                }
            }
        }

       /// <summary>
        /// 振動解析情報を一時ファイルへ保存
        /// </summary>
        /// <returns>成功可否</returns>
        private bool storeBeforeTuningValue()
        {
            // ディレクトリ作成
            string dirPath = Path.Combine(
                ApplicationSettingsManager.Instance.DataFolder, 
                Resources.Name_Directory_Temporary);
            // The snapshot file goes into a temporary folder under the data folder, and the folder
            // is created on first use.
            string filePath = Path.Combine(dirPath, Resources.Name_File_BeforeTuning);
            // The existence check only avoids the create call; Directory.CreateDirectory would
            // also succeed on an existing folder.
            if (Directory.Exists(dirPath) == false)
            {
                Directory.CreateDirectory(dirPath);
            }

            // 保存
            return ATuningUtility.TransferAmpToAp1(filePath, this.Axis, this.WizardHost);
        }

        /// <summary>
        /// チューニング条件の保持
        /// </summary>
        private void storeTuningSettingValue()
        {
            // Pulls the user's edits back into TuningInfo, so that later pages and
            // writeTuningSettingValue see the edited values.
            TuningInfo.mTorqueLimit.value = dTorqueCtrlEdit.Value;
            TuningInfo.mDevCounterOverflow.value = dOverflowCtrlEdit.Value;
            TuningInfo.mDevWarningLevel.value = dWarningCtrlEdit.Value;

            foreach (CtrlTuningConditionEdit ctrl in dTuningConditonGroup.Controls)
            {
                // A control whose Value throws keeps its previous DataInfo value, and the
                // remaining controls are still stored.
                try
                {
                    TuningCommonInfo.DataInfo bindTuningInfo = ctrl.Tag as TuningCommonInfo.DataInfo;
                    if (bindTuningInfo != null)
                    {
                        bindTuningInfo.value = ctrl.Value;
                    }
                }
                catch
                {
                    /* エラー表示ハンドリングなし */
                }
            }
        }

        /// <summary>
        /// 指定のパラメータを書き込んでいく
        /// </summary>
        private void writeTuningSettingValue()
        {
            // Only the entries of mConditions are written here. Each one is written as its own
            // parameter write, in list order.
            if (this.TuningInfo.mConditions == null)
            {
                return;
            }

            foreach (var di in this.TuningInfo.mConditions)
            {
                // The signedness and the number of places after the point come from the row. A
                // null PointUnderLen is treated as 0 places when the value is converted to hex of
                // the row's data length.
                bool signed = CommonUtil.IsDataTypeSigned(di.info.DataTypeCode);
                byte under = 0;
                var row = di.info;
                if (row.IsPointUnderLenNull() == false)
                {
                    under = row.PointUnderLen;
                }

                this.WriteParameter(
                    row.Address.ToString("X"),
                    ConvertUtil.ToHex(di.value, Byte.Parse(row.DataLen), signed, under),
                    Byte.Parse(row.DataLen));
            }
        }

		private void dTopHelpButton_Click(object sender, EventArgs e)
		{
			// Opens the help page for this settings step in the web viewer, with this page passed
			// as the owner.
			WebManager.Instance.Exce_WebPage(this, SS00510.Properties.Resources_HtmlFilePath.HelpPage_FreqResTuneSetting);
		}

        #endregion
    }

}
