using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using CalvaVik.SetupSystem.SS00001;
using CalvaVik.SetupSystem.SS00001.Data;
using CalvaVik.SetupSystem.SS00001.Extensions;
using CalvaVik.SetupSystem.SS00001.WinForms;
using CalvaVik.SetupSystem.SS00020;
using CalvaVik.SetupSystem.SS00081;
using CalvaVik.SetupSystem.SS00080;
using CalvaVik.SetupSystem.SS00095;
using CalvaVik.SetupSystem.SS00510;
using CalvaVik.SetupSystem.SS02000.Common.EditControls;
using CalvaVik.SetupSystem.SS02000.Properties;

namespace CalvaVik.SetupSystem.SS02000.FuncEdit.Panels
{
	/// <summary>
	/// システム設定画面の基本的な設定画面をビューするパネルです。
	/// </summary>
	[ToolboxItem(false)]
	internal partial class SystemBasicPanel : FuncPanelBase
	{
		/// <summary>
		/// 主回路電源定格
		/// </summary>
		private static readonly ApplicationAddressInfoManager.AppAddrItem AddrItem_MainPower
			= new ApplicationAddressInfoManager.AppAddrItem("200", "000");
		/// <summary>
		/// 回生抵抗
		/// </summary>
		private static readonly ApplicationAddressInfoManager.AppAddrItem AddrItem_RegenResist
			= new ApplicationAddressInfoManager.AppAddrItem("200", "001");
		/// <summary>
		/// 制御電源バックアップ
		/// </summary>
		private static readonly ApplicationAddressInfoManager.AppAddrItem AddrItem_BatteryBackup
			= new ApplicationAddressInfoManager.AppAddrItem("200", "002");
		/// <summary>
		/// モータ エンコーダ設定(設定方式)
		/// </summary>
		private static readonly ApplicationAddressInfoManager.AppAddrItem AddrItem_EncoderSettingType
			= new ApplicationAddressInfoManager.AppAddrItem("200", "010");
		/// <summary>
		/// モータ エンコーダ設定(自動設定結果)
		/// </summary>
		private static readonly ApplicationAddressInfoManager.AppAddrItem AddrItem_EncoderAutoResult
			= new ApplicationAddressInfoManager.AppAddrItem("200", "011");
		/// <summary>
		/// モータ エンコーダ設定(接続確認エンコーダInput)
		/// </summary>
		private static readonly ApplicationAddressInfoManager.AppAddrItem AddrItem_EncoderConnect
			= new ApplicationAddressInfoManager.AppAddrItem("200", "012");
		/// <summary>
		/// モータ エンコーダ設定(種別Input1)
		/// </summary>
		private static readonly ApplicationAddressInfoManager.AppAddrItem AddrItem_EncoderSelectEN1
			= new ApplicationAddressInfoManager.AppAddrItem("200", "015");
		/// <summary>
		/// モータ エンコーダ設定(種別Input2)
		/// </summary>
		private static readonly ApplicationAddressInfoManager.AppAddrItem AddrItem_EncoderSelectEN2
			= new ApplicationAddressInfoManager.AppAddrItem("200", "016");
		/// <summary>
		/// モータ エンコーダ設定(モータ・型式)
		/// </summary>
		private static readonly ApplicationAddressInfoManager.AppAddrItem AddrItem_MotorModel
			= new ApplicationAddressInfoManager.AppAddrItem("200", "020");
		/// <summary>
		/// モータ エンコーダ設定(モータ・種類)
		/// </summary>
		private static readonly ApplicationAddressInfoManager.AppAddrItem AddrItem_MotorType
			= new ApplicationAddressInfoManager.AppAddrItem("200", "021");
		/// <summary>
		/// モータ エンコーダ設定(モータ・コード)
		/// </summary>
		private static readonly ApplicationAddressInfoManager.AppAddrItem AddrItem_MotorCode
			= new ApplicationAddressInfoManager.AppAddrItem("200", "022");
		/// <summary>
		/// モータ エンコーダ設定(モータ・パラメータ・アドレス)
		/// </summary>
		private static readonly ApplicationAddressInfoManager.AppAddrItem AddrItem_MotorParamAddr
			= new ApplicationAddressInfoManager.AppAddrItem("200", "023");
		/// <summary>
		/// モータ エンコーダ設定(周波数分解能)
		/// </summary>
		private static readonly ApplicationAddressInfoManager.AppAddrItem AddrItem_SerEncResolution
			= new ApplicationAddressInfoManager.AppAddrItem("200", "030");
		/// <summary>
		/// モータ エンコーダ設定(データ長、ラウンド)
		/// </summary>
		private static readonly ApplicationAddressInfoManager.AppAddrItem AddrItem_SerEncDataLen
			= new ApplicationAddressInfoManager.AppAddrItem("200", "031");
		/// <summary>
		/// モータ エンコーダ設定(データ送受信速度)
		/// </summary>
		private static readonly ApplicationAddressInfoManager.AppAddrItem AddrItem_SerEncSpeed
			= new ApplicationAddressInfoManager.AppAddrItem("200", "032");
		/// <summary>
		/// モータ エンコーダ設定(分周比)
		/// </summary>
		private static readonly ApplicationAddressInfoManager.AppAddrItem AddrItem_PulseEncDivide
			= new ApplicationAddressInfoManager.AppAddrItem("200", "040");

		// 設定画面表示用

		/// <summary>
		/// モータ エンコーダ設定の設定種別　自動設定
		/// </summary>
		private const string SettingType_Auto = "00";
		/// <summary>
		/// モータ エンコーダ設定の設定種別　手動設定
		/// </summary>
		private const string SettingType_Manual = "01";

		/// <summary>
		/// モータ エンコーダ設定の設定種別(接続確認エンコーダInput) 接続確認エンコーダInput1
		/// </summary>
		private const string EncoderConnect_EN1 = "00";
		/// <summary>
		/// モータ エンコーダ設定の設定種別(接続確認エンコーダInput) 接続確認エンコーダInput2
		/// </summary>
		private const string EncoderConnect_EN2 = "01";


		#region コントロールに紐づいた編集アイテム定義

		/// <summary>
		/// Each ControlSet pairs a value control with its caption, info link, unit or range labels;
		/// the sets ending in _Now wrap read-only labels for current values, the rest wrap editable
		/// controls.
		/// </summary>
		private ControlSet ctrlSet_MainPower;
		private ControlSet ctrlSet_RegenResist;
		private ControlSet ctrlSet_BatteryBackup;
		private ControlSet ctrlSet_MotorModel_Now;
		private ControlSet ctrlSet_EncoderConnect_Now;
		private ControlSet ctrlSet_EncoderType_Now;
		private ControlSet ctrlSet_SerEncResolution_Now;
		private ControlSet ctrlSet_SerEncDataLen_Now;
		private ControlSet ctrlSet_SerEncSpeed_Now;
		private ControlSet ctrlSet_PulseEncDivide_Now;
		private ControlSet ctrlSet_EncoderConnect;
		private ControlSet ctrlSet_EncoderAutoResult;
		private ControlSet ctrlSet_EncoderType;
		private ControlSet ctrlSet_SerEncResolution;
		private ControlSet ctrlSet_SerEncDataLen;
		private ControlSet ctrlSet_SerEncSpeed;
		private ControlSet ctrlSet_PulseEncDivide;

		#endregion

		/// <summary>
		/// Read once in the constructor and used as the full-size baseline when detail panels are
		/// subtracted, so repeated encoder-type changes never shrink the container cumulatively.
		/// </summary>
		private int initialMotEncCurrentContainerHeight;                // 初期化時の現在値コンテナの高さ
		private int initialMotEncSettingContainerHeight;                // 初期化時の設定モード異なるコンテナの高さ

		#region コンストラクタ

		/// <summary>
		/// 指定の編集エディタホストを使用して、システム設定画面のパネルのインスタンスを作成します。
		/// </summary>
		/// <param name="editorHost">画面編集エディタホスト</param>
		public SystemBasicPanel(IParameterEditHost editorHost)
			: base(editorHost)
		{
			// Must run first: every field read below, including the container heights and the
			// controls passed to ControlSet, is created here.
			InitializeComponent();

			// Captured before any refresh rewrites FullHeight; the designer values at this point
			// are 226 and 207.
			initialMotEncCurrentContainerHeight = dMotorEncoderCurrentContainer.FullHeight;
			initialMotEncSettingContainerHeight = dManualEncoderSettingsContainer.FullHeight;

			// Both radio buttons share one handler, which tells them apart by comparing sender
			// with each field.
			dMotEncSel_AutoCase.CheckedChanged += motorEncoderSettingType_CheckedChanged;
			dMotEncSel_ManualCase.CheckedChanged += motorEncoderSettingType_CheckedChanged;
			dManuMotSet_MotorParamSelectButton.Click += dManuMotSet_MotorParamSelectButton_Click;
			// Only this caption is hooked here; its Tag is filled later in refreshMotorSetting
			// with the setting-type attach data that infoCtrl_LinkClicked reads.
			dMotEncSel_SettingCaption.LinkClicked += infoCtrl_LinkClicked;
			dSettingHelp.Click += dSettingHelp_Click;

			// Runs after InitializeComponent because each ControlSet is given control instances
			// that must already exist.
			initControlSet();
		}
		#endregion

		#region 画面内容の更新

		/// <summary>
		/// 編集エディタ上の要素を更新します。
		/// </summary>
		protected override bool OnRefreshEditor()
		{
			// 表示更新動作のクリア
			ClearRefreshAction();
			// The refresh actions are cleared before this check, so on this path the panel is left
			// with no registered actions.
			if (ParameterEditInfo == null) {
				// モータ情報が取得できない場合は、サイズ変更しない。
				return false;
			}

			// 再描画抑制と全体レイアウトの同時実行による問題を回避。
			ExecRefreshActionOnRegist = true;
			// Disposing the suspender at the end of the using block resumes layout, including when
			// the method returns from inside the block.
			using (LayoutSuspender suspender = new LayoutSuspender(this)) {

				// アンプ情報から各エディタコントロールを更新する。
				bool refreshCapacity = false;
				// Uses |= rather than || so all four refresh methods run and set visibility even
				// after an earlier one returns true; the result is true if any section is shown.
				refreshCapacity |= refreshMainPower();
				refreshCapacity |= refreshRegenResistance();
				refreshCapacity |= refreshBatteryBackup();
				refreshCapacity |= refreshMotorSetting();

				return refreshCapacity;
			}
		}

		/// <summary>
		/// コントロールに紐づいた編集アイテムを初期化します。
		/// </summary>
		private void initControlSet()
		{
			// 設定値編集コントロール
			ctrlSet_MainPower = new ControlSet(dInputPowerValue)                {
				Caption = dInputPowerCaption,
				Info = dInputPowerCaption,
			};
			// The regenerative resistor and battery sets wrap table radio boxes, so they are later
			// bound with RefreshAction_TableRadioBox instead of the combo-box action.
			ctrlSet_RegenResist = new ControlSet(dRegResistanceValue)           {
				Caption = dRegResistanceCaption,
				Info = dRegResistanceCaption,
			};
			ctrlSet_BatteryBackup = new ControlSet(dBatteryValue)					{
				Caption = dBatteryCaption,
				Info = dBatteryCaption,
			};
			// Current-value labels have no caption or info link, because they are display-only and
			// raise no edits.
			ctrlSet_MotorModel_Now = new ControlSet(dMotEncCur_State_MotorValue);
			ctrlSet_EncoderConnect_Now = new ControlSet(dMotEncCur_State_EncoderConnValue);
			ctrlSet_EncoderType_Now = new ControlSet(dMotEncCur_State_EncoderValue);
			ctrlSet_SerEncResolution_Now = new ControlSet(dMotEncCur_SerEnc_ResolutionValue);
			ctrlSet_SerEncDataLen_Now = new ControlSet(dMotEncCur_SerEnc_RotateValue);
			ctrlSet_SerEncSpeed_Now = new ControlSet(dMotEncCur_SerEnc_SpeedValue);
			// Only the pulse divide current value carries a unit label; the serial current values
			// are bare labels.
			ctrlSet_PulseEncDivide_Now = new ControlSet(dMotEncCur_PlsEnc_DivideValue)   {
				Unit = dMotEncCur_PlsEnc_DivideUnit,
			};
			ctrlSet_EncoderConnect = new ControlSet(dManuEncSet_Select_ConnectionValue) {
				Info = dManuEncSet_Select_ConnectionCaption
			};
			// The automatic-adjustment result is shown in the read-only log text box through this
			// set.
			ctrlSet_EncoderAutoResult = new ControlSet(dAutoAdjRes_Log);
			ctrlSet_EncoderType = new ControlSet(dManuEncSet_Select_TypeValue) {
				Info = dManuEncSet_Select_TypeCaption
			};
			ctrlSet_SerEncResolution = new ControlSet(dManuEncSet_SerEnc_ResolutionValue) {
				Info = dManuEncSet_SerEnc_ResolutionCaption
			};
			ctrlSet_SerEncDataLen = new ControlSet(dManuEncSet_SerEnc_RotateValue) {
				Info = dManuEncSet_SerEnc_RotateCaption
			};
			ctrlSet_SerEncSpeed = new ControlSet(dManuEncSet_SerEnc_SpeedValue) {
				Info = dManuEncSet_SerEnc_SpeedCaption
			};
			// The editable divide input is the only set with a range label, alongside its unit and
			// info caption.
			ctrlSet_PulseEncDivide = new ControlSet(dManuEncSet_PlsEnc_DivideValue)   {
				Unit = dManuEncSet_PlsEnc_DivideUnit,
				Range = dManuEncSet_PlsEnc_DivideRange,
				Info = dManuEncSet_PlsEnc_DivideCaption
			};
		}

		/// <summary>
		/// 編集エディタ上の電源定格コントロール表示を更新します。
		/// </summary>
		///
		/// <returns>電源定格表示のときはtrueを返します。</returns>
		private bool refreshMainPower()
		{
			// The section appears only when the address entry exists and has the decimal display
			// type; otherwise the group and all three power lines are hidden and no action is
			// registered.
			ApplicationAddressInfoManager addressInfo = ParameterEditInfo.AddressInfo;
			ApplicationAddressInfoManager.AppAddrInfo addrInfo_MainPower = addressInfo.GetValue(AddrItem_MainPower);

			bool enabled = addrInfo_MainPower != null && addrInfo_MainPower.DataType == ParamDispDataType_Decimal;
			dInputPowerGroup.Visible = enabled;
			dDesignLinePower1.Visible = enabled;
			dDesignLinePower2.Visible = enabled;
			dDesignLinePower3.Visible = enabled;

			if (enabled) {
				// The main power rating is bound as a combo box through the base-class combo
				// refresh action.
				RegistRefreshAction(RefreshAction_ComboBox(addrInfo_MainPower, ctrlSet_MainPower));
			}

			return enabled;
		}

		/// <summary>
		/// 編集エディタ上の回生抵抗コントロール表示を更新します。
		/// </summary>
		///
		/// <returns>回生抵抗表示のときはtrueを返します。</returns>
		private bool refreshRegenResistance()
		{
			ApplicationAddressInfoManager addressInfo = ParameterEditInfo.AddressInfo;
			ApplicationAddressInfoManager.AppAddrInfo addrInfo_RegenResist = addressInfo.GetValue(AddrItem_RegenResist);

			// Same rule as the power section: a missing entry or a non-decimal type hides the
			// group, the resistor picture and its three diagram lines.
			bool enabled = addrInfo_RegenResist != null && addrInfo_RegenResist.DataType == ParamDispDataType_Decimal;
			dRegResistanceGroup.Visible = enabled;
			dDesignRegResistance.Visible = enabled;
			dDesignLineRegResistanceArrow1.Visible = enabled;
			dDesignLineRegResistance1.Visible = enabled;
			dDesignLineRegResistance2.Visible = enabled;

			if (enabled) {
				// The regenerative resistor choice is rendered as a table radio box, so it uses
				// the radio-box refresh action.
				RegistRefreshAction(RefreshAction_TableRadioBox(addrInfo_RegenResist, ctrlSet_RegenResist));
			}

			return enabled;
		}

		/// <summary>
		/// 編集エディタ上の制御電源バックアップコントロール表示を更新します。
		/// </summary>
		///
		/// <returns>制御電源バックアップ表示のときはtrueを返します。</returns>
		private bool refreshBatteryBackup()
		{
			ApplicationAddressInfoManager addressInfo = ParameterEditInfo.AddressInfo;
			ApplicationAddressInfoManager.AppAddrInfo addrInfo_BatteryBackup = addressInfo.GetValue(AddrItem_BatteryBackup);

			// A missing entry or a non-decimal type hides the battery group and both battery
			// arrows.
			bool enabled = addrInfo_BatteryBackup != null && addrInfo_BatteryBackup.DataType == ParamDispDataType_Decimal;
			dBatteryGroup.Visible = enabled;
			dDesignLineBatteryArrow1.Visible = enabled;
			dDesignLineBatteryArrow2.Visible = enabled;

			if (enabled) {
				// The battery backup value is bound to its table radio box only when shown.
				RegistRefreshAction(RefreshAction_TableRadioBox(addrInfo_BatteryBackup, ctrlSet_BatteryBackup));
			}

			return enabled;
		}

		/// <summary>
		/// 編集エディタ上のモータ、エンコーダ設定表示を更新します。
		/// </summary>
		///
		/// <returns>モータ情報表示のときはtrueを返します。</returns>
		private bool refreshMotorSetting()
		{
			ApplicationAddressInfoManager addressInfo = ParameterEditInfo.AddressInfo;
			DSParameter.TBL_ParameterInfoDataTable parameterInfo = ParameterEditInfo.ParameterTable.DSParameter.TBL_ParameterInfo;

			// Every address is looked up up front so that a single condition decides whether the
			// whole motor/encoder section appears.
			ApplicationAddressInfoManager.AppAddrInfo addrInfo_EncoderSettingType = addressInfo.GetValue(AddrItem_EncoderSettingType);
			ApplicationAddressInfoManager.AppAddrInfo addrInfo_EncoderConnect = addressInfo.GetValue(AddrItem_EncoderConnect);
			ApplicationAddressInfoManager.AppAddrInfo addrInfo_EncoderAutoResult = addressInfo.GetValue(AddrItem_EncoderAutoResult);
			ApplicationAddressInfoManager.AppAddrInfo addrInfo_EncoderSelectEN1 = addressInfo.GetValue(AddrItem_EncoderSelectEN1);
			ApplicationAddressInfoManager.AppAddrInfo addrInfo_EncoderSelectEN2 = addressInfo.GetValue(AddrItem_EncoderSelectEN2);
			ApplicationAddressInfoManager.AppAddrInfo addrInfo_MotorModel = addressInfo.GetValue(AddrItem_MotorModel);
			ApplicationAddressInfoManager.AppAddrInfo addrInfo_MotorType = addressInfo.GetValue(AddrItem_MotorType);
			ApplicationAddressInfoManager.AppAddrInfo addrInfo_MotorCode = addressInfo.GetValue(AddrItem_MotorCode);
			ApplicationAddressInfoManager.AppAddrInfo addrInfo_MotorParamAddr = addressInfo.GetValue(AddrItem_MotorParamAddr);
			ApplicationAddressInfoManager.AppAddrInfo addrInfo_SerEncResolution = addressInfo.GetValue(AddrItem_SerEncResolution);
			ApplicationAddressInfoManager.AppAddrInfo addrInfo_SerEncDataLen = addressInfo.GetValue(AddrItem_SerEncDataLen);
			ApplicationAddressInfoManager.AppAddrInfo addrInfo_SerEncSpeed = addressInfo.GetValue(AddrItem_SerEncSpeed);
			ApplicationAddressInfoManager.AppAddrInfo addrInfo_PulseEncDivide = addressInfo.GetValue(AddrItem_PulseEncDivide);

			// Motor type, motor code, parameter address, pulse divide and both encoder-type inputs
			// are not type-checked; the motor model needs its own data type, and the encoder-type
			// inputs are not part of this condition at all.
			bool enabled = addrInfo_EncoderSettingType != null                                               // 表示対象アイテムが存在しない場合、データ型、テーブルIDが正しくない場合は、
						   && addrInfo_EncoderSettingType.DataType == ParamDispDataType_Decimal                      // パラメータを編集対象としない。
						   && addrInfo_EncoderConnect != null
						   && addrInfo_EncoderConnect.DataType == ParamDispDataType_Decimal
						   && addrInfo_EncoderAutoResult != null
						   && addrInfo_EncoderAutoResult.DataType == ParamDispDataType_Decimal
						   && addrInfo_MotorModel != null
						   && addrInfo_MotorModel.DataType == "30"
						   && addrInfo_MotorType != null
						   && addrInfo_MotorCode != null
						   && addrInfo_MotorParamAddr != null
						   && addrInfo_SerEncResolution != null
						   && addrInfo_SerEncResolution.DataType == ParamDispDataType_Decimal
						   && addrInfo_SerEncDataLen != null
						   && addrInfo_SerEncDataLen.DataType == ParamDispDataType_Decimal
						   && addrInfo_SerEncSpeed != null
						   && addrInfo_SerEncSpeed.DataType == ParamDispDataType_Decimal
						   && addrInfo_PulseEncDivide != null
						   ;

			if (enabled) {
				// Runs only after the null checks pass, because GetTableItems is given the
				// setting-type row.
				DSTableItemManager.ContextTableItemsDataTable motorAutoAdjTbl
					= GetTableItems(addrInfo_EncoderSettingType.Row);
				// The setting-type table must hold exactly two rows, one whose value column equals
				// the auto constant and one equal to the manual constant; a third row or a missing
				// one hides the section.
				enabled &= motorAutoAdjTbl.Count == 2
						   && 0 < motorAutoAdjTbl.Select(motorAutoAdjTbl.ValueColumn.ColumnName + "=" + SettingType_Auto).Length
						   && 0 < motorAutoAdjTbl.Select(motorAutoAdjTbl.ValueColumn.ColumnName + "=" + SettingType_Manual).Length;

				// Built with the same EN1/EN2 filtering that the encoder-connection combo uses.
				DSTableItemManager.ContextTableItemsDataTable encoderConnecttbl
					= GetEncoderConnectTableItems(addrInfo_EncoderConnect);
				enabled &= encoderConnecttbl.Count >= 0;
			}

			// The motor picture, all motor and encoder diagram lines, the header, the help button
			// and the settings panel all follow the single enabled flag.
			dDesignMotor.Visible = enabled;
			dDesignLineMotorEncoder1.Visible = enabled;
			dDesignLineMotorEncoder2.Visible = enabled;
			dDesignLineMotor1.Visible = enabled;
			dDesignLineMotor2.Visible = enabled;
			dDesignLineMotor3.Visible = enabled;
			dDesignLineMotor4.Visible = enabled;
			dDesignLineMotor5.Visible = enabled;
			dDesignLineMotor6.Visible = enabled;
			dDesignLineMotorArrow1.Visible = enabled;
			dMotorEncoderHeader.Visible = enabled;
			dSettingHelp.Visible = enabled;
			dMotorEncoderSettingsPanel.Visible = enabled;
			if (enabled) {
				// モータ情報部
				RegistRefreshAction(RefreshAction_NowValue(addrInfo_MotorModel, ctrlSet_MotorModel_Now));			// 現在値を更新する。
				// The connection current value is shown directly, independent of the chain below.
				RegistRefreshAction(RefreshAction_NowValue(addrInfo_EncoderConnect, ctrlSet_EncoderConnect_Now));	// 現在値を更新する。

				// エンコーダ種別連鎖
				RefreshActionInfo refreshActionInfo_NowDispEncoderSelectEN1 = RefreshAction_NowValue(addrInfo_EncoderSelectEN1, ctrlSet_EncoderType_Now);        // 現在値を更新
                RefreshActionInfo refreshActionInfo_NowDispEncoderSelectEN2 = RefreshAction_NowValue(addrInfo_EncoderSelectEN2, ctrlSet_EncoderType_Now);        // 現在値を更新
				RefreshActionInfo refreshActionInfo_NowDispPulseEncDivide = RefreshAction_NowValue(addrInfo_PulseEncDivide, ctrlSet_PulseEncDivide_Now);        // 現在値を更新
				RefreshActionInfo refreshActionInfo_NowDispSerEncResolution = RefreshAction_NowValue(addrInfo_SerEncResolution, ctrlSet_SerEncResolution_Now);      // 現在値を更新
				RefreshActionInfo refreshActionInfo_NowDispSerEncDataLen = RefreshAction_NowValue(addrInfo_SerEncDataLen, ctrlSet_SerEncDataLen_Now);            // 現在値を更新
				RefreshActionInfo refreshActionInfo_NowDispSerEncSpeed = RefreshAction_NowValue(addrInfo_SerEncSpeed, ctrlSet_SerEncSpeed_Now);                  // 現在値を更新
				// Each call first removes all four detail actions so that re-running never
				// registers them twice. It then reads the encoder type from the address of
				// whichever chain fired, using current values. A type other than Pulse or Serial
				// hides both detail panels and registers nothing.
				Action<RefreshActionInfo> updateNowEncoderType = delegate (RefreshActionInfo o) {
					// 連携動作を初期化
					RemoveRefreshAction(refreshActionInfo_NowDispSerEncResolution);
					RemoveRefreshAction(refreshActionInfo_NowDispSerEncDataLen);
					RemoveRefreshAction(refreshActionInfo_NowDispSerEncSpeed);
					RemoveRefreshAction(refreshActionInfo_NowDispPulseEncDivide);
					// エンコーダ種別取得
					EncoderType encType = GetEncoderType(o.AttachData.AppAddrInfo, new ValueSelector(ValueSelector_NowValue));
					bool visPulseEnc = (encType == EncoderType.Pulse);	// パルス エンコーダのとき、true
					bool visSerialEnc = (encType == EncoderType.Serial);	// シリアル エンコーダのとき、true
					using (new RedrawSuppressor(this))
					using (new LayoutSuspender(dMotorEncoderSettingsPanel))
					using (new LayoutSuspender(dMotorEncoderCurrentContainer))
					using (new LayoutSuspender(dMotorEncoderCurrentContainer.ContainerPanel))
					using (new LayoutSuspender(dMotorEncoderCurrentContent)) {
						// シリアル エンコーダ
						dMotEncCur_SerialEncoderPanel.Visible = visSerialEnc;
						if (visSerialEnc) {	// シリアルエンコーダのときは、連鎖動作追加
							RegistRefreshAction(refreshActionInfo_NowDispSerEncResolution);
							RegistRefreshAction(refreshActionInfo_NowDispSerEncDataLen);
							RegistRefreshAction(refreshActionInfo_NowDispSerEncSpeed);
						}

						// パルス エンコーダ
						dMotEncCur_PulseEncoderPanel.Visible = visPulseEnc;
						if (visPulseEnc) {	// パルスエンコーダのときは、連鎖動作追加
							RegistRefreshAction(refreshActionInfo_NowDispPulseEncDivide);
						}

						// With, say, a pulse panel 40 high and a serial panel 80 high, a pulse
						// encoder gives 226 - 0 - 80 = 146; an unknown type gives 226 - 40 - 80 =
						// 106.
						dMotorEncoderCurrentContainer.FullHeight = initialMotEncCurrentContainerHeight
																			- (visPulseEnc ? 0 : dMotEncCur_PulseEncoderPanel.Height)
																			- (visSerialEnc ? 0 : dMotEncCur_SerialEncoderPanel.Height);
					}
				};
				// エンコーダ種別(Input1)
				RefreshActionInfo
					 refreshActionInfo_NowDispEncoderSelectChain_EN1
						 = DefaultRefreshActionInfo(addrInfo_EncoderSelectEN1,   // エンコーダ種別
										   null);						   // 値反映
				// エンコーダ種別(Input2)
				RefreshActionInfo
					refreshActionInfo_NowDispEncoderSelectChain_EN2
						= DefaultRefreshActionInfo(addrInfo_EncoderSelectEN2,   // エンコーダ種別
							null);						   // 値反映
				// The same handler is attached to both chains; only the chain registered by the
				// connection handler runs it.
				Action < RefreshActionInfo > upd1 = updateNowEncoderType;
				refreshActionInfo_NowDispEncoderSelectChain_EN1.Update += upd1;
				refreshActionInfo_NowDispEncoderSelectChain_EN2.Update += upd1;

				// モータ エンコーダ設定
				// モータエンコーダ選択パネル
				RefreshActionInfo refreshActionInfo_NowDispEncoderConnect = DefaultRefreshActionInfo(
					addrInfo_EncoderConnect,   // モータエンコーダ接続確認接点
					null						   // 値反映
				);
				// Reacts to the current connection value by unregistering all EN1/EN2 type
				// actions, then registering the pair for the connected input only. This keeps
				// exactly one input driving the encoder-type label and the detail panels.
				refreshActionInfo_NowDispEncoderConnect.Update += (o) => {
					RemoveRefreshAction(refreshActionInfo_NowDispEncoderSelectEN1);
					RemoveRefreshAction(refreshActionInfo_NowDispEncoderSelectEN2);
					RemoveRefreshAction(refreshActionInfo_NowDispEncoderSelectChain_EN1);
					RemoveRefreshAction(refreshActionInfo_NowDispEncoderSelectChain_EN2);

					// The current value is compared as a string with the EN1 and EN2 constants;
					// any other value falls to the unknown branch.
					string encoderSelect = ValueSelector_NowValue(o.AttachData.ParamInfo);

					if (encoderSelect == EncoderConnect_EN1)        // 接続確認：EN1
					{
						RegistRefreshAction(refreshActionInfo_NowDispEncoderSelectEN1);
						RegistRefreshAction(refreshActionInfo_NowDispEncoderSelectChain_EN1);
					}
					else if (encoderSelect == EncoderConnect_EN2)   // 接続確認：EN2
					{
						RegistRefreshAction(refreshActionInfo_NowDispEncoderSelectEN2);
						RegistRefreshAction(refreshActionInfo_NowDispEncoderSelectChain_EN2);
					}
					else
					{
						// 接続確認エンコーダが不明のときは、現在値表示を省略
						dMotEncCur_State_EncoderValue.Text = Resources.FuncEdit_UnknownTableValue;
					}
				};
				RegistRefreshAction(refreshActionInfo_NowDispEncoderConnect);
				// The editable connection combo uses this panel's own factory, which offers only
				// the EN1/EN2 rows and writes changes through comboBox_SelectedIndexChanged.
				RegistRefreshAction(RefreshAction_EncoderConnectComboBox(addrInfo_EncoderConnect, ctrlSet_EncoderConnect));
				// The auto-adjustment result is refreshed as an edit value into the log text box.
				RegistRefreshAction(RefreshAction_EditValue(addrInfo_EncoderAutoResult, ctrlSet_EncoderAutoResult));

				// In read-only mode the dialog cannot be opened, so ParameterEditInfo.MotorFile
				// stays unchanged from this panel.
				dManuMotSet_MotorParamSelectButton.Enabled = !ParameterEditInfo.IsReadOnly;                // 書き込み禁止モードのときはモータパラメータファイル選択無効
				// Fills the motor model label once per refresh, from the selected motor file or,
				// if none is set, from the edit value.
				updateManualMotorInfo();

				// エンコーダ種別連鎖
				RefreshActionInfo refreshActionInfo_EditDispEncoderSelectEN1 = RefreshAction_ComboBox(addrInfo_EncoderSelectEN1, ctrlSet_EncoderType);      // 編集値を入力支援
                RefreshActionInfo refreshActionInfo_EditDispEncoderSelectEN2 = RefreshAction_ComboBox(addrInfo_EncoderSelectEN2, ctrlSet_EncoderType);      // 編集値を入力支援
				RefreshActionInfo refreshActionInfo_EditDispPulseEncDivide = RefreshAction_NumericBox(addrInfo_PulseEncDivide, ctrlSet_PulseEncDivide, null);      // 編集値を入力支援
				RefreshActionInfo refreshActionInfo_EditDispSerEncResolution = RefreshAction_ComboBox(addrInfo_SerEncResolution, ctrlSet_SerEncResolution);    // 編集値を入力支援
				RefreshActionInfo refreshActionInfo_EditDispSerEncDataLen = RefreshAction_ComboBox(addrInfo_SerEncDataLen, ctrlSet_SerEncDataLen);          // 編集値を入力支援
				RefreshActionInfo refreshActionInfo_EditDispSerEncSpeed = RefreshAction_ComboBox(addrInfo_SerEncSpeed, ctrlSet_SerEncSpeed);                // 編集値を入力支援
				// Mirrors updateNowEncoderType but reads edit values and resizes the manual
				// encoder settings container. Removing the four detail actions first prevents
				// duplicates when the encoder type is edited repeatedly.
				Action<RefreshActionInfo> updateEditEncoderType = delegate (RefreshActionInfo o) {
					//　連携動作を一時除外
					RemoveRefreshAction(refreshActionInfo_EditDispSerEncResolution);
					RemoveRefreshAction(refreshActionInfo_EditDispSerEncDataLen);
					RemoveRefreshAction(refreshActionInfo_EditDispSerEncSpeed);
					RemoveRefreshAction(refreshActionInfo_EditDispPulseEncDivide);

					// エンコーダ種別取得
					EncoderType encType = GetEncoderType(o.AttachData.AppAddrInfo, new ValueSelector(ValueSelector_EditValue));
					bool visPulseEnc = (encType == EncoderType.Pulse);	// パルス エンコーダのとき、true
					bool visSerialEnc = (encType == EncoderType.Serial);	// シリアル エンコーダのとき、true
					using (new RedrawSuppressor(this))
					using (new LayoutSuspender(dMotorEncoderSettingsPanel))
					using (new LayoutSuspender(dMotorEncoderSettingsContainer))
					using (new LayoutSuspender(dManualMotorSettingsContainer))
					using (new LayoutSuspender(dManualMotorSettingsContainer.ContainerPanel))
					using (new LayoutSuspender(dManualMotorSettingsContent)) {   // スクロール中に寸法が定まってしまうので、レイアウトを保留

						// シリアル エンコーダ設定
						dManuEncSet_SerialEncoderPanel.Visible = visSerialEnc;
						if (visSerialEnc) {	// シリアルエンコーダのとき
							RegistRefreshAction(refreshActionInfo_EditDispSerEncResolution);
							RegistRefreshAction(refreshActionInfo_EditDispSerEncDataLen);
							RegistRefreshAction(refreshActionInfo_EditDispSerEncSpeed);
						}

						// パルス エンコーダ設定
						dManuEncSet_PulseEncoderPanel.Visible = visPulseEnc;
						if (visPulseEnc) {  // パルスエンコーダのとき
							RegistRefreshAction(refreshActionInfo_EditDispPulseEncDivide);
						}

						// The edit-side baseline is 207: with the same assumed heights, a serial
						// encoder gives 207 - 40 - 0 = 167.
						dManualEncoderSettingsContainer.FullHeight = initialMotEncSettingContainerHeight
																	- (visPulseEnc ? 0 : dManuEncSet_PulseEncoderPanel.Height)
																	- (visSerialEnc ? 0 : dManuEncSet_SerialEncoderPanel.Height);
					}
				};

				// エンコーダ種別(Input1)
				RefreshActionInfo
					 refreshActionInfo_EditDispEncoderSelectChain_EN1
						 = DefaultRefreshActionInfo(addrInfo_EncoderSelectEN1,   // エンコーダ種別
										   null);						   // 値反映
				// エンコーダ種別(Input2)
				RefreshActionInfo
					refreshActionInfo_EditDispEncoderSelectChain_EN2
						= DefaultRefreshActionInfo(addrInfo_EncoderSelectEN2,   // エンコーダ種別
							null);						   // 値反映
				Action<RefreshActionInfo> upd2 = updateEditEncoderType;
				refreshActionInfo_EditDispEncoderSelectChain_EN1.Update += upd2;
				refreshActionInfo_EditDispEncoderSelectChain_EN2.Update += upd2;

				// モータ エンコーダ設定
				// モータエンコーダ選択パネル
				RefreshActionInfo refreshActionInfo_EditDispEncoderConnect = DefaultRefreshActionInfo(
					addrInfo_EncoderConnect,   // モータエンコーダ選択
					null						   // 値反映
				);
				// Edit-side connection handler; unlike the current-value one, a value other than
				// EN1 or EN2 registers no type action and changes no label.
				refreshActionInfo_EditDispEncoderConnect.Update += (o) => {
					// 連携動作を初期化
					RemoveRefreshAction(refreshActionInfo_EditDispEncoderSelectEN1);
					RemoveRefreshAction(refreshActionInfo_EditDispEncoderSelectEN2);
					RemoveRefreshAction(refreshActionInfo_EditDispEncoderSelectChain_EN1);
					RemoveRefreshAction(refreshActionInfo_EditDispEncoderSelectChain_EN2);

					string encoderSelect = ValueSelector_EditValue(o.AttachData.ParamInfo);

					if (encoderSelect == EncoderConnect_EN1)        // 接続確認：EN1
					{
						RegistRefreshAction(refreshActionInfo_EditDispEncoderSelectEN1);
						RegistRefreshAction(refreshActionInfo_EditDispEncoderSelectChain_EN1);
					}
					else if (encoderSelect == EncoderConnect_EN2)   // 接続確認：EN2
					{
						RegistRefreshAction(refreshActionInfo_EditDispEncoderSelectEN2);
						RegistRefreshAction(refreshActionInfo_EditDispEncoderSelectChain_EN2);
					}
				};
				RegistRefreshAction(refreshActionInfo_EditDispEncoderConnect);

				// モータエンコーダ設定パネル
				RefreshActionInfo refreshActionInfo_EncoderSetingType = DefaultRefreshActionInfo(
					addrInfo_EncoderSettingType, // モータ エンコーダ設定(設定種別)
					null                          // 値の反映
				);
				// Gives the setting caption link the attach data that infoCtrl_LinkClicked needs
				// to show parameter info.
				dMotEncSel_SettingCaption.Tag = refreshActionInfo_EncoderSetingType.AttachData;
				// Applies the edited setting type to the radio buttons and stores the parameter
				// row that their handler writes back to.
				refreshActionInfo_EncoderSetingType.Update += (o) => {
					DSParameter.TBL_ParameterInfoRow addrTarget = refreshActionInfo_EncoderSetingType.AttachData.ParamInfo;     // アンプメモリアドレス
					string settingType = ValueSelector_EditValue(addrTarget);                           // 編集値

					// コントロールの属性設定
					bool editable = true;
					// A null EditVisible counts as editable; otherwise zero makes the buttons
					// uneditable.
					if (!addrTarget.IsEditVisibleNull()) editable = addrTarget.EditVisible != 0;

					// Must be set before Checked changes below, because the CheckedChanged handler
					// casts this Tag to the parameter row.
					dMotEncSel_AutoCase.Tag = addrTarget;
					dMotEncSel_ManualCase.Tag = addrTarget;

					// Read-only mode disables both buttons regardless of EditVisible.
					dMotEncSel_AutoCase.Enabled = ParameterEditInfo.IsReadOnly ? false : editable;
					dMotEncSel_ManualCase.Enabled = ParameterEditInfo.IsReadOnly ? false : editable;

					// Setting Checked raises CheckedChanged only when the state actually changes,
					// and that handler swaps the containers; a value that is neither auto nor
					// manual leaves the buttons as they were.
					if (settingType == SettingType_Auto) {
						// 編集した値でコンテナ切り替え
						dMotEncSel_AutoCase.Checked = true;
					}
					else if (settingType == SettingType_Manual) {
						// 編集した値でコンテナ切り替え
						dMotEncSel_ManualCase.Checked = true;
					}
				};
				RegistRefreshAction(refreshActionInfo_EncoderSetingType);
			}

			return enabled;
		}

		#endregion

		#region パネルセレクタ

		/// <summary>
		/// モータエンコーダ設定 設定方式変更時発生処理
		/// </summary>
		/// <param name="sender">ラジオボタン</param>
		/// <param name="e">入力支援</param>
		private void motorEncoderSettingType_CheckedChanged(object sender, EventArgs e)
		{
			// Assumes the sender is one of the two radio buttons wired in the constructor.
			RadioButton ctrl = (RadioButton)sender;

			// Checkedで無い場合、終了
			if (!ctrl.Checked) {
				// Switching raises CheckedChanged on both buttons; ignoring the one that became
				// unchecked makes the work run once.
				return;
			}

			string encoderSettingType;
			if (ctrl == dMotEncSel_AutoCase) { // 自動
				encoderSettingType = SettingType_Auto;
			} else if (ctrl == dMotEncSel_ManualCase) { // 手動
				encoderSettingType = SettingType_Manual;
			} else { // 知らない
				// Any other sender is ignored without writing a value.
				return;
			}

			// Auto shows only the result log container, and manual shows both manual containers;
			// redraw and layout are held so the swap paints once.
			using (new RedrawSuppressor(dMotorEncoderSettingsContainer)) //ちらつき対策
				using (new LayoutSuspender(dMotorEncoderSettingsContainer)) {
					dAutoAdjustResultContainter.Visible = (encoderSettingType == SettingType_Auto);
					dManualMotorSettingsContainer.Visible = (encoderSettingType == SettingType_Manual);
					dManualEncoderSettingsContainer.Visible = (encoderSettingType == SettingType_Manual);
				}

			// Relies on the Tag set by the setting-type update handler; it holds the parameter row
			// that receives the new mode.
			DSParameter.TBL_ParameterInfoRow addrTarget = (DSParameter.TBL_ParameterInfoRow)ctrl.Tag;
			// The mode string is passed as both arguments of UpdateParameter.
			UpdateParameter(addrTarget, encoderSettingType, encoderSettingType);
		}


		#endregion

		#region 入力支援

		/// <summary>
		/// モータパラメータ選択ボタンクリック時発生処理
		/// </summary>
		/// <param name="sender">ボタン</param>
		/// <param name="e">入力支援</param>
		private void dManuMotSet_MotorParamSelectButton_Click(object sender, EventArgs e)
		{
			// Stays null unless the dialog is shown and closed with OK, which is the only path
			// that changes the motor file.
			MotorFileManager selectMotorParam = null;

			// The dialog is disposed when the block ends, after its MotorParameter has been read.
			using (FrmSS02001 dialog = new FrmSS02001()) {
				// The dialog browses the directory and file extension derived from the amplifier
				// address table.
				MotorParamUtils.MotorFileInfo amp_MotorFileInfo = MotorParamUtils.GetAmpMotorFileInfo(ParameterEditInfo.AmpAddressTable);
				dialog.BaseDir = amp_MotorFileInfo.BaseDir;
				dialog.FileExt = amp_MotorFileInfo.FileExt;

				// If this check fails, the dialog is never shown and nothing changes.
				if (dialog.ShowBeforeCheck()) {
					// An already selected motor file takes precedence when preselecting the motor
					// class and code.
					if (ParameterEditInfo.MotorFile != null) {
						// モータが既に選択済のときは、選択済のモータ種類、コードを選択
						dialog.MotorClassCode = ParameterEditInfo.MotorFile.MotorClassCode;
						dialog.MotorCode = ParameterEditInfo.MotorFile.MotorCode;
					} else {
						// モータ参照
						ApplicationAddressInfoManager addressInfo = ParameterEditInfo.AddressInfo;
						ApplicationAddressInfoManager.AppAddrInfo addrInfo_MotorType = addressInfo.GetValue(AddrItem_MotorType);
						ApplicationAddressInfoManager.AppAddrInfo addrInfo_MotorCode = addressInfo.GetValue(AddrItem_MotorCode);

						// モータ種別・コードを編集値で取得し、モータ一覧の初期状態の設定をする。
						DSParameter.TBL_ParameterInfoRow aprmInfo_MotorType = GetParamInfo(addrInfo_MotorType);
						DSParameter.TBL_ParameterInfoRow aprmInfo_MotorCode = GetParamInfo(addrInfo_MotorCode);
						// Without a motor file, the current edit values of motor type and motor
						// code preselect the list.
						dialog.MotorClassCode = ValueSelector_EditValue(aprmInfo_MotorType);
						dialog.MotorCode = ValueSelector_EditValue(aprmInfo_MotorCode);
					}

					// Owned by the parent form so that it is modal to the editor window.
					DialogResult result = dialog.ShowDialog(this.ParentForm);
					if (result == DialogResult.OK) {
						selectMotorParam = dialog.MotorParameter;
					}
				}
			}
			// Cancel or a failed check leaves both the motor file and the label untouched.
			if (selectMotorParam == null) {
				return;
			}


			// The motor file is stored before the label is refreshed, because
			// updateManualMotorInfo reads it back.
			ParameterEditInfo.MotorFile = selectMotorParam;
			updateManualMotorInfo();
		}

		/// <summary>
		/// 情報リンク クリック時発生処理
		/// </summary>
		/// <param name="sender">ボタン</param>
		/// <param name="e">入力支援</param>
		private void infoCtrl_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// Expects the Tag to be a ControlAttachData or null; a null Tag means no parameter
			// info has been attached yet and the click does nothing.
			Control ctrl = (Control)sender;
			ControlAttachData attachData = (ControlAttachData)ctrl.Tag;
			if (attachData != null) {
				ShowParameterInfo(attachData.ParamInfo);
			}
		}

		/// <summary>
		/// 設定のヘルプ ボタン クリック時発生処理
		/// </summary>
		/// <param name="sender">ボタン</param>
		/// <param name="e">入力支援</param>
		private void dSettingHelp_Click(object sender, EventArgs e)
		{
			// Opens the fixed help page for this panel through the shared web manager.
			WebManager.Instance.Exce_WebPage(this, SS00510.Properties.Resources_HtmlFilePath.HelpPage_SystemBasicPanel);
		}
        #endregion

        #region 編集画面の更新処理

        /// <summary>
        /// Set only while comboBox_SelectedIndexChanged is writing a value, through
        /// ChangingControlCapturer, whose construction assigns the control and whose disposal
        /// clears it. The connect-combo refresh skips rebuilding the combo the user is changing.
        /// </summary>
        private Control changingControl;                                   // 値変更したコントロール

        /// <summary>
        /// 値変更したコントロールのキャプチャを作成します。
        /// 例：
        /// using (new ChangingControlCapturer(this, ctrl)) {
        /// 		// パラメータ編集内容更新
        /// }
        /// </summary>
        private class ChangingControlCapturer : DisposeProcessor
        {
            /// <summary>
            /// 編集画面をして、値変更したコントロールのキャプチャオブジェクトを生成します。
            /// </summary>
            /// <param name="outer">編集画面</param>
            /// <param name="changingCtrl">値変更したコントロール</param>
            public ChangingControlCapturer(SystemBasicPanel outer, Control changingCtrl)
                : base(
                    new Action(() => { outer.changingControl = changingCtrl; }),
                    new Action(() => { outer.changingControl = null; }))
            {
            }
        }

        /// <summary>
        /// エンコーダ接続確認状態のコンボボックスの生成用の情報を取得します。
        /// </summary>
        ///
        /// <param name="appAddrInfo">アプリケーションアドレス情報</param>
        /// <param name="ctrlSet">コントロールセット</param>
        ///
        /// <returns>エンコーダ接続確認状態のコンボボックスの生成用の値更新情報</returns>
        private RefreshActionInfo RefreshAction_EncoderConnectComboBox(ApplicationAddressInfoManager.AppAddrInfo appAddrInfo, ControlSet ctrlSet)
        {
            // Builds the refresh action for the encoder-connection combo. Its Update rebuilds the
            // item list and selection, and its Exit detaches the change handler.
            RefreshActionInfo refreshInfo = DefaultRefreshActionInfo(appAddrInfo, ctrlSet);
            refreshInfo.Update += (o) =>
            {

                // **************************************
                // **** 値反映
                ComboBox cbxEditor = ctrlSet.SettingComboBox;               // コンボボックスコントロール
                // Read but not used by the update below.
                Control lblInfo = ctrlSet.Caption;
                // Skips the rebuild while this same combo is pushing its own change, which would
                // otherwise reset its data source in the middle of the edit.
                if (changingControl == cbxEditor) return;
                // The change handler is detached for the rebuild so that setting DataSource and
                // SelectedValue does not write back; finally reattaches it even if the rebuild
                // throws.
                try
                {
                    // 再入防止
                    cbxEditor.SelectedIndexChanged -= comboBox_SelectedIndexChanged;

                    DSParameter.TBL_ParameterInfoRow addrTarget = refreshInfo.AttachData.ParamInfo;   // パラメータ情報
                    // Rebuilt from the filtered table on each update, so only the EN1 and EN2 rows
                    // are offered.
                    DSTableItemManager.ContextTableItemsDataTable items = GetEncoderConnectTableItems(refreshInfo.AttachData.AppAddrInfo);                 // テーブル項目情報

                    using (new RedrawSuppressor(cbxEditor))
                    {
                        // DataSource is cleared before DisplayMember and ValueMember change, then
                        // set again so the new bindings take effect.
                        cbxEditor.DataSource = null;
                        cbxEditor.DisplayMember = items.NameColumn.ColumnName;
                        cbxEditor.ValueMember = items.ValueColumn.ColumnName;
                        cbxEditor.DataSource = items;
                        // Selects the row whose value equals the current edit value.
                        cbxEditor.SelectedValue = ValueSelector_EditValue(addrTarget);

                        // コントロールの属性設定
                        bool editable = true;
                        if (!addrTarget.IsEditVisibleNull()) editable = addrTarget.EditVisible != 0;
                        cbxEditor.AdjustDropDownWidth();
                        // The combo is enabled only when not read-only, editable, and at least one
                        // row remains after filtering.
                        cbxEditor.Enabled = !ParameterEditInfo.IsReadOnly && editable != false && 0 < items.Rows.Count;
                    }
                }
                finally
                {
                    // 再入防止解除
                    cbxEditor.SelectedIndexChanged += comboBox_SelectedIndexChanged;
                }
            };

            // Detaches the handler that the finally block attached, so a removed action leaves no
            // live write-back path.
            refreshInfo.Exit += (o) => {
                ComboBox cbxEditor = ctrlSet.SettingComboBox;               // コンボボックスコントロール
                cbxEditor.SelectedIndexChanged -= comboBox_SelectedIndexChanged;
            };
            return refreshInfo;
        }


        private void comboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Changes made while the base class is refreshing are ignored, so only user choices
            // are written.
            if (IsRefreshing) return;

            ComboBox ctrl = (ComboBox)sender;

            // Relies on the combo's Tag holding a ControlAttachData with the target parameter row.
            ControlAttachData ctrlAttachData = (ControlAttachData)ctrl.Tag;
            DSParameter.TBL_ParameterInfoRow addrTarget = ctrlAttachData.ParamInfo;

            // A null SelectedValue or a value that is not a string means there is no usable
            // selection, and nothing is written.
            string data = ctrl.SelectedValue as string;                         // 値
            if (data == null)
                return;

            // changingControl is set for the duration of the write, so the refresh this may
            // trigger does not rebuild this combo.
            using (new ChangingControlCapturer(this, ctrl))
            {
                // 指定されたアドレスのパラメータ情報を入力した値で変更。
                UpdateParameter(addrTarget, data, data);

                // Focus is put back on the combo after the write.
                ctrl.Focus();
            }
        }

        /// <summary>
        /// 編集エディタ上のモータ情報を表示します。
        /// </summary>
        private void updateManualMotorInfo()
        {
            // Without a selected motor file, the model is read from the edit value as a string
            // limited to the address entry's data length.
            if (ParameterEditInfo.MotorFile == null) {
                // モータ型式　未設定
                ApplicationAddressInfoManager addressInfo = ParameterEditInfo.AddressInfo;
                ApplicationAddressInfoManager.AppAddrInfo addrInfo_MotorModel = addressInfo.GetValue(AddrItem_MotorModel);
                DSParameter.TBL_ParameterInfoRow aprmInfo_MotorModel = GetParamInfo(addrInfo_MotorModel);
                dManuMotSet_MotorModelValue.Text = GetStringParameter(aprmInfo_MotorModel, addrInfo_MotorModel.DataLen, new ValueSelector(ValueSelector_EditValue));
            } else {
                // モータ型式を表示
                dManuMotSet_MotorModelValue.Text = ParameterEditInfo.MotorFile.MotorType;
            }
        }

        /// <summary>
        /// 指定のモータエンコーダ接続確認状態の編集可能な値一覧を取得します。
        /// </summary>
        /// <param name="addrInfo">アンプメモリアドレス</param>
        /// <returns>編集可能な値一覧</returns>
        private DSTableItemManager.ContextTableItemsDataTable GetEncoderConnectTableItems(ApplicationAddressInfoManager.AppAddrInfo addrInfo)
        {
            // Starts from the full item table for the connection address; rows are removed from it
            // before it is returned.
            DSTableItemManager.ContextTableItemsDataTable items = GetTableItems(addrInfo.Row);

            // Loading events are held while rows are removed and changes are committed.
            using (new DataTableLoadingSilencer(items)) {
                // EN1、EN2接続確認のみ
                string[] enabledValues = new string[] { EncoderConnect_EN1, EncoderConnect_EN2 };
                // Quotes each value and joins them, giving the list '00','01' inside the NOT IN
                // filter below.
                string values = string.Join(",", enabledValues.Select((cn) => { return "'" + cn + "'"; }).ToArray());
                // With table values 00, 01 and 02, only the 02 row matches and is removed.
                DataRow[] tgtRows = items.Select(items.ValueColumn.ColumnName + " NOT IN (" + values + ")");
                foreach (var cn in tgtRows) {
                    items.Rows.Remove(cn);
                }
                // Marks the remaining rows as unchanged after the removals.
                items.AcceptChanges();
            }
            return items;
        }
        #endregion
    }
}
