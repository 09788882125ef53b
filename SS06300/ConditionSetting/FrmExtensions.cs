/*
 * Lets the user set up and start an external-force frequency measurement for one servo axis, in
 * one of three variants picked by MeasInfo.MeasType: ExtOpen, ExtClose, or any other type, which
 * is treated as current-loop gain. Address rows from the axis's application address table are kept
 * in fields, bound to the edit controls, used to read the drive's current values, and used again
 * on execution to write the edited values back. The row fields must be filled first, because the
 * binding, the reads and the writes use them without null checks. Changes to the range or
 * resolution recompute an estimated measurement time, which is stored in MeasInfo with the written
 * values before the running screen opens.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using CalvaVik.SetupSystem.SS00000;
using CalvaVik.SetupSystem.SS00001;
using CalvaVik.SetupSystem.SS00002;
using CalvaVik.SetupSystem.SS00050;
using CalvaVik.SetupSystem.SS00051;
using CalvaVik.SetupSystem.SS00051.Services;
using CalvaVik.SetupSystem.SS00080;
using CalvaVik.SetupSystem.SS00090;
using static CalvaVik.SetupSystem.SS06300.Communication.SysanaContoroller;
using CalvaVik.SetupSystem.SS06300.Properties;
using CalvaVik.SetupSystem.SS06300.Running;
using CalvaVik.SetupSystem.SS06300.ScreenMain;

namespace CalvaVik.SetupSystem.SS06300.ConditionSetting
{
    /// <summary>
    /// 解析設定画面（外部力印加）。
    /// </summary>
    public class FrmExtensions : FrmBase
    {
        #region 定数

        /// <summary>
        /// 分数のフォーマット
        /// </summary>
        private const string MIN_FORMAT = "##0";

        /// <summary>
        /// 秒数のフォーマット
        /// </summary>
        private const string SEC_FORMAT = "00";

        #endregion

        #region メンバ変数

        /// <summary>
        /// システム解析メイン画面のコンテナ
        /// </summary>
        private ContainerSystemAnalysis container;

        /// <summary>
        /// 測定回数切り替え周波数[Hz]
        /// </summary>
        private decimal measNumFThreshold;

        /// <summary>
        /// 基本測定回数[回/周波数点]
        /// </summary>
        private decimal measNumN1;

        /// <summary>
        /// 追加測定回数閾値[回/周波数点]
        /// </summary>
        private decimal measNumN2;

        /// <summary>
        /// 予定測定時間[秒]
        /// </summary>
        private int estimatedTime;

        /// <summary>
        /// アプリケーションアドレスDBの行（周波数範囲上限値[Hz]）
        /// </summary>
        private DSAmpInfo.TBL_500_SetupApplicationAddressRow mRowFrequencyUpper = null;

        /// <summary>
        /// アプリケーションアドレスDBの行（周波数範囲下限値[Hz]）
        /// </summary>
        private DSAmpInfo.TBL_500_SetupApplicationAddressRow mRowFrequencyLower = null;

        /// <summary>
        /// アプリケーションアドレスDBの行（周波数分解能）
        /// </summary>
        private DSAmpInfo.TBL_500_SetupApplicationAddressRow mRowFrequencyResolution = null;

        /// <summary>
        /// アプリケーションアドレスDBの行（オープンモード・土台固定：トルク制限値[0.1%]）
        /// </summary>
        private DSAmpInfo.TBL_500_SetupApplicationAddressRow mRowTorqueLimit = null;

        /// <summary>
        /// アプリケーションアドレスDBの行（オープンモード：位置ずれ保護機能）
        /// </summary>
        private DSAmpInfo.TBL_500_SetupApplicationAddressRow mRowMisalignmentPrevention = null;

        /// <summary>
        /// アプリケーションアドレスDBの行（オープンモード：偏差カウンタオーバーフロー値[Pulse]）
        /// </summary>
        private DSAmpInfo.TBL_500_SetupApplicationAddressRow mRowDevCounterOverflow = null;

        /// <summary>
        /// アプリケーションアドレスDBの行（オープンモード：偏差警告レベル[Pulse]）
        /// </summary>
        private DSAmpInfo.TBL_500_SetupApplicationAddressRow mRowDevWarningLevel = null;

        /// <summary>
        /// アプリケーションアドレスDBの行（クローズドモード・土台固定：振幅[mrev/s]）
        /// </summary>
        private DSAmpInfo.TBL_500_SetupApplicationAddressRow mRowVelCmdAmplitude = null;

        /// <summary>
        /// アプリケーションアドレスDBの行（クローズドモード：速度指令オフセット[mrev/s]）
        /// </summary>
        private DSAmpInfo.TBL_500_SetupApplicationAddressRow mRowVelCmdOffset = null;

        /// <summary>
        /// アプリケーションアドレスDBの行（電流ループゲイン特性：電流指令値）
        /// </summary>
        private DSAmpInfo.TBL_500_SetupApplicationAddressRow mRowCurrentCmd = null;

        /// <summary>
        /// アプリケーションアドレスDBの行（測定回数切り替え周波数[Hz]）
        /// </summary>
        private DSAmpInfo.TBL_500_SetupApplicationAddressRow mRowMeasNumFThreshold = null;

        /// <summary>
        /// アプリケーションアドレスDBの行（基本測定回数[回/周波数点]）
        /// </summary>
        private DSAmpInfo.TBL_500_SetupApplicationAddressRow mRowMeasNumN1 = null;

        /// <summary>
        /// アプリケーションアドレスDBの行（追加測定回数閾値[回/周波数点]）
        /// </summary>
        private DSAmpInfo.TBL_500_SetupApplicationAddressRow mRowMeasNumN2 = null;

        #endregion

        /// <summary>
        /// コンストラクタ。
        /// </summary>
        public FrmExtensions()
        {
            // Builds this form's own menu and setting panels inside the layout inherited from the
            // base form. The edit controls only get their address rows later, in
            // SetInfoParameterControl.
            InitializeComponent();
        }

        #region インターフェース

        /// <summary>
        /// コンテナを設定する。
        /// </summary>
        /// <param name="container">システム解析メイン画面のコンテナ</param>
        public void SetContainerAllControls(ContainerSystemAnalysis container)
        {
            // The container is kept here as well, because it is later passed to the running screen
            // and used to compare amplifier IDs.
            this.container = container;
            // The helper is given this form as its root, so the same container reaches the form's
            // controls as well as the field set above.
            UserControlWithContainer.SetContainerAllControls(this, container);
        }

        #endregion

        #region サイズ変更

        /// <summary>
        /// ウィンドウサイズを変更する。
        /// </summary>
        protected override void ResizeWindowSize()
        {
            // ベース
            base.ResizeWindowSize();

            // ウィンドウの高さを合わせる。
            Size formSize = this.Size;
            // The menu strip is added on top of the base layout, so the window is made taller by
            // the menu's height to keep the rest of the layout visible.
            formSize.Height += this.mnuMain.Size.Height;
            // Size is a struct, so changing formSize alone would not resize the window. Assigning
            // it back to this.Size applies the new height.
            this.Size = formSize;
        }

        #endregion

        #region DBからパラメータ設定情報を読み込む

        /// <summary>
        /// DBからパラメータ設定情報を読み込む。
        /// </summary>
        /// <returns>DBから読み込んだ場合はtrue、それ以外はfalse</returns>
        protected override bool ReadDBParameterInfo()
        {
            // ベース
            if (!base.ReadDBParameterInfo())
            {
                // When the base read fails, none of this form's row fields are looked up, and they
                // stay null.
                return false;
            }

            // 外部力印加共通
            if (!this.ReadDBParameterInfo_ExtCommon())
            {
                // Every measurement type needs the common rows, so a failure here skips the
                // type-specific lookup altogether.
                return false;
            }

            // Any measurement type other than ExtOpen or ExtClose is treated as current-loop gain,
            // so a new type would fall into this branch.
            if (MeasInfo.MeasType == SysAna.MeasType.ExtOpen)
            {
                // 外部力印加（オープンモード）
                if (!this.ReadDBParameterInfo_ExtOpen())
                {
                    // 失敗時
                    return false;
                }
            }
            else if (MeasInfo.MeasType == SysAna.MeasType.ExtClose)
            {
                // 外部力印加（クローズドモード）
                if (!this.ReadDBParameterInfo_ExtClose())
                {
                    // 失敗時
                    return false;
                }
            }
            else
            {
                // 電流ループゲイン特性
                if (!this.ReadDBParameterInfo_ExtCLoop())
                {
                    // 失敗時
                    return false;
                }
            }

            // True means every row that the current type's controls, drive reads and drive writes
            // depend on was found.
            return true;
        }

        /// <summary>
        /// DBからパラメータ設定情報を読み込む（外部力印加共通）。
        /// </summary>
        /// <returns>DBから読み込んだ場合はtrue、それ以外はfalse</returns>
        private bool ReadDBParameterInfo_ExtCommon()
        {
            // Every address lookup uses the system-analysis application division of the current
            // axis's table.
            DSAmpInfo.TBL_500_SetupApplicationAddressDataTable tbl500SetupApplicationAddress =
                Axis.TBL500SetupApplicationAddress;

            // インスタンスの取得
            this.mRowFrequencyUpper =
                    tbl500SetupApplicationAddress.SelectRow(DBAppDivSysAna, "122");
            // If even one required address row is missing, the whole DB read fails, and the
            // settings screen is not filled in.
            if (this.mRowFrequencyUpper == null)
            {
                return false;
            }
            // Each lookup assigns its field before the null check. On a later failure, the rows
            // found so far stay assigned and the remaining fields keep their previous values.
            this.mRowFrequencyLower =
                    tbl500SetupApplicationAddress.SelectRow(DBAppDivSysAna, "123");
            if (this.mRowFrequencyLower == null)
            {
                return false;
            }
            this.mRowFrequencyResolution =
                    tbl500SetupApplicationAddress.SelectRow(DBAppDivSysAna, "124");
            if (this.mRowFrequencyResolution == null)
            {
                return false;
            }

            // The switching-frequency row and the two count rows below are not bound to any
            // control. ReadParameterSettingInfo_ExtCommon uses them to read measNumFThreshold,
            // measNumN1 and measNumN2 for CalcMeasureTime.
            this.mRowMeasNumFThreshold =
                    tbl500SetupApplicationAddress.SelectRow(DBAppDivSysAna, DBAppDivSysAna);
            if (this.mRowMeasNumFThreshold == null)
            {
                return false;
            }
            this.mRowMeasNumN1 =
                    tbl500SetupApplicationAddress.SelectRow(DBAppDivSysAna, "181");
            if (this.mRowMeasNumN1 == null)
            {
                return false;
            }
            this.mRowMeasNumN2 =
                    tbl500SetupApplicationAddress.SelectRow(DBAppDivSysAna, "182");
            if (this.mRowMeasNumN2 == null)
            {
                return false;
            }

            // This row is held only in a local variable, so here the lookup only checks that the
            // table contains it. A missing row still fails the whole common read.
            DSAmpInfo.TBL_500_SetupApplicationAddressRow rowMeasMode =
                tbl500SetupApplicationAddress.SelectRow(DBAppDivSysAna, "001");
            if (rowMeasMode == null)
            {
                return false;
            }

            // Reaching this point means all seven common lookups returned a row.
            return true;
        }

        /// <summary>
        /// DBからパラメータ設定情報を読み込む（外部力印加（オープンモード））。
        /// </summary>
        /// <returns>DBから読み込んだ場合はtrue、それ以外はfalse</returns>
        private bool ReadDBParameterInfo_ExtOpen()
        {
            // Only runs when MeasType is ExtOpen. Its four rows back the torque limit control and
            // option controls 1 to 3, in that order.
            DSAmpInfo.TBL_500_SetupApplicationAddressDataTable tbl500SetupApplicationAddress =
                Axis.TBL500SetupApplicationAddress;

            // インスタンスの取得
            this.mRowTorqueLimit =
                    tbl500SetupApplicationAddress.SelectRow(DBAppDivSysAna, "020");
            if (this.mRowTorqueLimit == null)
            {
                return false;
            }
            this.mRowMisalignmentPrevention =
                    tbl500SetupApplicationAddress.SelectRow(DBAppDivSysAna, "130");
            if (this.mRowMisalignmentPrevention == null)
            {
                return false;
            }
            this.mRowDevCounterOverflow =
                    tbl500SetupApplicationAddress.SelectRow(DBAppDivSysAna, "131");
            if (this.mRowDevCounterOverflow == null)
            {
                return false;
            }
            this.mRowDevWarningLevel =
                    tbl500SetupApplicationAddress.SelectRow(DBAppDivSysAna, "132");
            if (this.mRowDevWarningLevel == null)
            {
                return false;
            }

            // BeforeActionProc writes these four rows back in the same order in which
            // ReadParameterSettingInfo_ExtOpen reads them.
            return true;
        }

        /// <summary>
        /// DBからパラメータ設定情報を読み込む（外部力印加（クローズドモード））。
        /// </summary>
        /// <returns>DBから読み込んだ場合はtrue、それ以外はfalse</returns>
        private bool ReadDBParameterInfo_ExtClose()
        {
            // Closed mode needs just two rows, for option controls 1 and 2.
            // SetInfoParameterControl hides the torque limit control and option control 3 for this
            // type.
            DSAmpInfo.TBL_500_SetupApplicationAddressDataTable tbl500SetupApplicationAddress =
                Axis.TBL500SetupApplicationAddress;

            // インスタンスの取得
            this.mRowVelCmdAmplitude =
                    tbl500SetupApplicationAddress.SelectRow(DBAppDivSysAna, "140");
            if (this.mRowVelCmdAmplitude == null)
            {
                return false;
            }
            this.mRowVelCmdOffset =
                    tbl500SetupApplicationAddress.SelectRow(DBAppDivSysAna, "141");
            if (this.mRowVelCmdOffset == null)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// DBからパラメータ設定情報を読み込む（電流ループゲイン特性）。
        /// </summary>
        /// <returns>DBから読み込んだ場合はtrue、それ以外はfalse</returns>
        private bool ReadDBParameterInfo_ExtCLoop()
        {
            // Every type that is neither ExtOpen nor ExtClose comes here and needs only the
            // current command row, which option control 1 shows.
            DSAmpInfo.TBL_500_SetupApplicationAddressDataTable tbl500SetupApplicationAddress =
                Axis.TBL500SetupApplicationAddress;

            // インスタンスの取得
            this.mRowCurrentCmd =
                    tbl500SetupApplicationAddress.SelectRow(DBAppDivSysAna, "150");
            if (this.mRowCurrentCmd == null)
            {
                return false;
            }

            return true;
        }

        #endregion

        #region コントロールの設定

        /// <summary>
        /// コントロールにパラメータ情報を設定する。
        /// </summary>
        /// <returns>設定できた場合はtrue、それ以外はfalse</returns>
        protected override bool SetInfoParameterControl()
        {
            // ベース
            if (!base.SetInfoParameterControl())
            {
                // When the base binding fails, none of this form's controls are bound and no
                // ValueChanged handlers are attached, so the time estimate is never recomputed.
                return false;
            }

            // 外部共通
            this.ctrlEditFreqRange.SetParamterInfo(Axis, this.mRowFrequencyUpper, this.mRowFrequencyLower);
            // Later code reads this control's Tag as an address row, for SysAna.GetDeltaLog and
            // for the hex conversions on read and write.
            this.ctrlEditDeltaLog.SetParamterInfoDeltaLog(Axis, this.mRowFrequencyResolution);
            // These handlers keep the estimated time display up to date whenever the range or the
            // resolution changes.
            this.ctrlEditFreqRange.ValueChanged += ValueChanged_FreqRange;
            this.ctrlEditDeltaLog.ValueChanged += ValueChanged_DeltaLog;

            // This uses the same three-way split on MeasType as ReadDBParameterInfo, so each
            // branch binds exactly the rows that the matching lookup filled. Controls hidden here
            // are not bound.
            if (MeasInfo.MeasType == SysAna.MeasType.ExtOpen)
            {
                // 外部力印加（オープンモード）
                this.ctrlEditTorqueLimit.SetParamterInfo(Axis, this.mRowTorqueLimit);
                // Open mode keeps all four parameter controls visible: torque limit, then options
                // 1 to 3 for misalignment prevention, counter overflow and warning level.
                this.ctrlEditOptionParam1.SetParamterInfo(Axis, this.mRowMisalignmentPrevention);
                this.ctrlEditOptionParam2.SetParamterInfo(Axis, this.mRowDevCounterOverflow);
                this.ctrlEditOptionParam3.SetParamterInfo(Axis, this.mRowDevWarningLevel);
            }
            else if (MeasInfo.MeasType == SysAna.MeasType.ExtClose)
            {
                // 外部力印加（クローズドモード）
                this.ctrlEditTorqueLimit.Visible = false;
                // Option controls 1 and 2 are reused for velocity amplitude and offset, so what
                // each option control holds depends on MeasType.
                this.ctrlEditOptionParam1.SetParamterInfo(Axis, this.mRowVelCmdAmplitude);
                this.ctrlEditOptionParam2.SetParamterInfo(Axis, this.mRowVelCmdOffset);
                this.ctrlEditOptionParam3.Visible = false;
            }
            else
            {
                // 電流ループゲイン特性
                this.ctrlEditTorqueLimit.Visible = false;
                // Only option control 1 stays visible, holding the current command value. Options
                // 2 and 3 and the torque limit are hidden.
                this.ctrlEditOptionParam1.SetParamterInfo(Axis, this.mRowCurrentCmd);
                this.ctrlEditOptionParam2.Visible = false;
                this.ctrlEditOptionParam3.Visible = false;
            }

            // Once the base binding has succeeded, true is returned for every type.
            return true;
        }

        #endregion

        #region サーボアンプから設定情報を読み込む

        /// <summary>
        /// サーボアンプからパラメータ設定情報を読み込む。
        /// </summary>
        protected override void ReadParameterSettingInfo()
        {
            // 外部力共通
            this.ReadParameterSettingInfo_ExtCommon();
            // This must run after the common read, because the switching frequency and the two
            // measurement counts it uses are only filled in by that read.
            this.CalcMeasureTime();

            // The type-specific read runs after the time calculation, so the estimate depends only
            // on the common values read just before.
            if (MeasInfo.MeasType == SysAna.MeasType.ExtOpen)
            {
                // 外部力印加（オープンモード）
                this.ReadParameterSettingInfo_ExtOpen();
            }
            else if (MeasInfo.MeasType == SysAna.MeasType.ExtClose)
            {
                // 外部力印加（クローズドモード）
                this.ReadParameterSettingInfo_ExtClose();
            }
            else
            {
                // 電流ループゲイン特性
                this.ReadParameterSettingInfo_ExtCLoop();
            }
        }

        /// <summary>
        /// サーボアンプからパラメータ設定情報を読み込む（外部力印加共通）。
        /// </summary>
        private void ReadParameterSettingInfo_ExtCommon()
        {
            // AxisNo is stored as hexadecimal text, so it is parsed with HexNumber rather than as
            // a decimal number.
            RequestProcess req = new RequestProcess(byte.Parse(Axis.AxisNo, System.Globalization.NumberStyles.HexNumber));
            // Each address is sent as uppercase hex without a prefix, together with its data
            // length parsed from the DB row.
            req.SendService.Add(AddressParameterReadService.
                CreateSendServiceString(this.mRowFrequencyUpper.Address.ToString("X"),
                byte.Parse(this.mRowFrequencyUpper.DataLen)));
            // The range bounds go first, then the resolution, then the three measurement-count
            // addresses. The parsing below has to follow this exact sequence.
            req.SendService.Add(AddressParameterReadService.
                CreateSendServiceString(this.mRowFrequencyLower.Address.ToString("X"),
                byte.Parse(this.mRowFrequencyLower.DataLen)));
            req.SendService.Add(AddressParameterReadService.
                CreateSendServiceString(this.mRowFrequencyResolution.Address.ToString("X"),
                byte.Parse(this.mRowFrequencyResolution.DataLen)));
            req.SendService.Add(AddressParameterReadService.
                CreateSendServiceString(this.mRowMeasNumFThreshold.Address.ToString("X"),
                byte.Parse(this.mRowMeasNumFThreshold.DataLen)));
            req.SendService.Add(AddressParameterReadService.
                CreateSendServiceString(this.mRowMeasNumN1.Address.ToString("X"),
                byte.Parse(this.mRowMeasNumN1.DataLen)));
            req.SendService.Add(AddressParameterReadService.
                CreateSendServiceString(this.mRowMeasNumN2.Address.ToString("X"),
                byte.Parse(this.mRowMeasNumN2.DataLen)));
            // One Send carries all six reads, and its single Result covers the whole batch. A
            // failure therefore drops every value, not just the one that failed.
            this.Send(req);

            // If communication fails, nothing is parsed. The controls and the stored thresholds
            // keep whatever values they already had.
            if (req.Result == CommunicationResult.Success)
            {
                // The replies come back in the same order the requests were added. The index must
                // advance in step with each SendService.Add above, or values will land in the
                // wrong control.
                int index = 0;
                string[] recvData;
                // SendService作成時に追加した順番に送信データを解析する
                recvData = AddressParameterReadService.ParseRecieveData(
                    byte.Parse(this.mRowFrequencyUpper.DataLen), req.RecvService[index]);
                // Element 1 of the parsed reply holds the parameter's hex value, which is
                // converted using the row attached to the control.
                ctrlEditFreqRange.ValueU = AxisUtils.ParseParameterHexValue(recvData[1],
                    (DSAmpInfo.TBL_500_SetupApplicationAddressRow)ctrlEditFreqRange.TagU);
                // The upper bound is converted with the row held in the control's TagU, and the
                // lower bound below with TagL, each paired with its own value.
                index++;

                recvData = AddressParameterReadService.ParseRecieveData(
                    byte.Parse(this.mRowFrequencyLower.DataLen), req.RecvService[index]);
                ctrlEditFreqRange.ValueL = AxisUtils.ParseParameterHexValue(recvData[1],
                    (DSAmpInfo.TBL_500_SetupApplicationAddressRow)ctrlEditFreqRange.TagL);
                index++;

                recvData = AddressParameterReadService.ParseRecieveData(
                    byte.Parse(this.mRowFrequencyResolution.DataLen), req.RecvService[index]);
                // The resolution reply fills the control that CalcMeasureTime later casts to
                // DeltaLogIndex.
                ctrlEditDeltaLog.Value = AxisUtils.ParseParameterHexValue(recvData[1],
                    (DSAmpInfo.TBL_500_SetupApplicationAddressRow)ctrlEditDeltaLog.Tag);
                index++;

                recvData = AddressParameterReadService.ParseRecieveData(
                    byte.Parse(this.mRowMeasNumFThreshold.DataLen), req.RecvService[index]);
                // These three values go into fields rather than controls. Each is converted with
                // its own row field, because no control carries those rows.
                this.measNumFThreshold = AxisUtils.ParseParameterHexValue(recvData[1], this.mRowMeasNumFThreshold);
                index++;
                recvData = AddressParameterReadService.ParseRecieveData(
                    byte.Parse(this.mRowMeasNumN1.DataLen), req.RecvService[index]);
                this.measNumN1 = AxisUtils.ParseParameterHexValue(recvData[1], this.mRowMeasNumN1);
                index++;
                recvData = AddressParameterReadService.ParseRecieveData(
                    byte.Parse(this.mRowMeasNumN2.DataLen), req.RecvService[index]);
                this.measNumN2 = AxisUtils.ParseParameterHexValue(recvData[1], this.mRowMeasNumN2);
                // The final increment leaves index at 6, the number of requests added above.
                index++;
            }
        }

        /// <summary>
        /// サーボアンプから設定パラメータ情報を読み込む（外部力印加（オープンモード））。
        /// </summary>
        private void ReadParameterSettingInfo_ExtOpen()
        {
            // This follows the same batched read pattern as the common read, for the four
            // open-mode addresses. Nothing is updated unless the whole request succeeds.
            RequestProcess req = new RequestProcess(byte.Parse(Axis.AxisNo, System.Globalization.NumberStyles.HexNumber));
            req.SendService.Add(
                AddressParameterReadService.CreateSendServiceString(this.mRowTorqueLimit.Address.ToString("X"),
                byte.Parse(this.mRowTorqueLimit.DataLen)));
            req.SendService.Add(
                AddressParameterReadService.CreateSendServiceString(this.mRowMisalignmentPrevention.Address.ToString("X"),
                byte.Parse(this.mRowMisalignmentPrevention.DataLen)));
            req.SendService.Add(
                AddressParameterReadService.CreateSendServiceString(this.mRowDevCounterOverflow.Address.ToString("X"),
                byte.Parse(this.mRowDevCounterOverflow.DataLen)));
            req.SendService.Add(
                AddressParameterReadService.CreateSendServiceString(this.mRowDevWarningLevel.Address.ToString("X"),
                byte.Parse(this.mRowDevWarningLevel.DataLen)));
            this.Send(req);

            if (req.Result == CommunicationResult.Success)
            {
                int index = 0;
                string[] recvData;
                // SendService作成時に追加した順番に送信データを解析する
                recvData = AddressParameterReadService.ParseRecieveData(
                    byte.Parse(this.mRowTorqueLimit.DataLen), req.RecvService[index]);
                // The torque limit is reply 0, matching the first Add above. Options 1 to 3 follow
                // as replies 1 to 3.
                ctrlEditTorqueLimit.Value = AxisUtils.ParseParameterHexValue(recvData[1],
                    (DSAmpInfo.TBL_500_SetupApplicationAddressRow)ctrlEditTorqueLimit.Tag);
                index++;

                recvData = AddressParameterReadService.ParseRecieveData(
                    byte.Parse(this.mRowMisalignmentPrevention.DataLen), req.RecvService[index]);
                ctrlEditOptionParam1.Value = AxisUtils.ParseParameterHexValue(recvData[1],
                    (DSAmpInfo.TBL_500_SetupApplicationAddressRow)ctrlEditOptionParam1.Tag);
                index++;

                recvData = AddressParameterReadService.ParseRecieveData(
                    byte.Parse(this.mRowDevCounterOverflow.DataLen), req.RecvService[index]);
                ctrlEditOptionParam2.Value = AxisUtils.ParseParameterHexValue(recvData[1],
                    (DSAmpInfo.TBL_500_SetupApplicationAddressRow)ctrlEditOptionParam2.Tag);
                index++;

                recvData = AddressParameterReadService.ParseRecieveData(
                    byte.Parse(this.mRowDevWarningLevel.DataLen), req.RecvService[index]);
                ctrlEditOptionParam3.Value = AxisUtils.ParseParameterHexValue(recvData[1],
                    (DSAmpInfo.TBL_500_SetupApplicationAddressRow)ctrlEditOptionParam3.Tag);
                // index ends at 4, one past the last reply parsed.
                index++;
            }
        }

        /// <summary>
        /// サーボアンプから設定パラメータ情報を読み込む（外部力印加（クローズドモード））。
        /// </summary>
        private void ReadParameterSettingInfo_ExtClose()
        {
            // Both closed-mode reads share one request. Reply 0 fills option control 1 and reply 1
            // fills option control 2.
            RequestProcess req = new RequestProcess(byte.Parse(Axis.AxisNo, System.Globalization.NumberStyles.HexNumber));
            req.SendService.Add(
                AddressParameterReadService.CreateSendServiceString(this.mRowVelCmdAmplitude.Address.ToString("X"),
                byte.Parse(this.mRowVelCmdAmplitude.DataLen)));
            req.SendService.Add(
                AddressParameterReadService.CreateSendServiceString(this.mRowVelCmdOffset.Address.ToString("X"),
                byte.Parse(this.mRowVelCmdOffset.DataLen)));
            this.Send(req);

            if (req.Result == CommunicationResult.Success)
            {
                int index = 0;
                string[] recvData;
                // SendService作成時に追加した順番に送信データを解析する
                recvData = AddressParameterReadService.ParseRecieveData(
                    byte.Parse(this.mRowVelCmdAmplitude.DataLen), req.RecvService[index]);
                ctrlEditOptionParam1.Value = AxisUtils.ParseParameterHexValue(recvData[1],
                    (DSAmpInfo.TBL_500_SetupApplicationAddressRow)ctrlEditOptionParam1.Tag);
                index++;

                recvData = AddressParameterReadService.ParseRecieveData(
                    byte.Parse(this.mRowVelCmdOffset.DataLen), req.RecvService[index]);
                ctrlEditOptionParam2.Value = AxisUtils.ParseParameterHexValue(recvData[1],
                    (DSAmpInfo.TBL_500_SetupApplicationAddressRow)ctrlEditOptionParam2.Tag);
                // index ends at 2, matching the two requests.
                index++;
            }
        }

        /// <summary>
        /// サーボアンプから設定パラメータ情報を読み込む（電流ループゲイン特性）。
        /// </summary>
        private void ReadParameterSettingInfo_ExtCLoop()
        {
            // A single read for the current command. RecvService[0] is its only reply, and option
            // control 1 takes the converted value.
            RequestProcess req = new RequestProcess(byte.Parse(Axis.AxisNo, System.Globalization.NumberStyles.HexNumber));
            req.SendService.Add(
                AddressParameterReadService.CreateSendServiceString(this.mRowCurrentCmd.Address.ToString("X"),
                byte.Parse(this.mRowCurrentCmd.DataLen)));
            this.Send(req);

            if (req.Result == CommunicationResult.Success)
            {
                int index = 0;
                string[] recvData;
                // SendService作成時に追加した順番に送信データを解析する
                recvData = AddressParameterReadService.ParseRecieveData(
                    byte.Parse(this.mRowCurrentCmd.DataLen), req.RecvService[index]);
                ctrlEditOptionParam1.Value = AxisUtils.ParseParameterHexValue(recvData[1],
                    (DSAmpInfo.TBL_500_SetupApplicationAddressRow)ctrlEditOptionParam1.Tag);
                index++;
            }
        }

        #endregion

        #region システム解析通信ドライバのコールバック

        /// <summary>
        /// サーボから制御軸により操作が行われた際の処理。
        /// </summary>
        /// <param name="rspData">応答データ</param>
        protected override void OnOperationResponse(ResponseData rspData)
        {
            // ベース
            base.OnOperationResponse(rspData);

            // Only servo-on and servo-off completions are handled here. Any other request is left
            // to the base class.
            switch (rspData.Request)
            {
                // The result code is passed on unchanged. What a servo-off result does on this
                // screen is decided in ServoOffResultAction.
                case Request.ServoOff:
                    // サーボオフ完了時の処理
                    this.ServoOffResultAction(rspData.ResultCode);
                    break;
                // ServoOnResultAction receives the servo-on result code in the same way.
                case Request.ServoOn:
                    // サーボオン完了時の処理
                    this.ServoOnResultAction(rspData.ResultCode);
                    break;
            }
        }

        #endregion

        #region アクション

        /// <summary>
        /// 実行アクション
        /// </summary>
        protected override void ExecAction()
        {
            // 測定データ初期化
            this.measureinfo.ClearMeasureData();

            // The checks run in a fixed order and stop at the first control that reports an error.
            // No drive write happens unless every check passes.
            if (ctrlEditTorqueLimit.IsError(this.Text))
            {
                // ClearMeasureData has already run, so leaving at any of these checks still leaves
                // earlier measurement data cleared.
                return;
            }
            if (ctrlEditFreqRange.IsError(this.Text))
            {
                return;
            }
            // The resolution check comes before the cast to DeltaLogIndex below, so a value the
            // control flags as an error never reaches GetDeltaLog.
            if (ctrlEditDeltaLog.IsError(this.Text))
            {
                return;
            }
            if (ctrlEditOptionParam1.IsError(this.Text))
            {
                return;
            }
            if (ctrlEditOptionParam2.IsError(this.Text))
            {
                return;
            }
            if (ctrlEditOptionParam3.IsError(this.Text))
            {
                return;
            }

            // 周波数対数分解能
            SysAna.DeltaLogIndex deltaLogIndex = (SysAna.DeltaLogIndex)(int)this.ctrlEditDeltaLog.Value;
            DSAmpInfo.TBL_500_SetupApplicationAddressRow rowDeltaLog =
                (DSAmpInfo.TBL_500_SetupApplicationAddressRow)this.ctrlEditDeltaLog.Tag;
            // GetDeltaLog takes the index as a byte and the row from the control's Tag. Both the
            // log step it returns and the enum index go into Calculation.
            int deltaLog = SysAna.GetDeltaLog(rowDeltaLog, (byte)deltaLogIndex);

            // Calculation takes the lower frequency first and the upper second. Swapping them
            // would turn the X_MIN/X_MAX check below around.
            Calculation calculationResult =
                new Calculation(this.ctrlEditFreqRange.ValueL, this.ctrlEditFreqRange.ValueU, deltaLogIndex, deltaLog);
            // This repeats the log-axis check from CalcMeasureTime. It stops the run before
            // anything is written to the drive.
            if (calculationResult.X_MIN > calculationResult.X_MAX)
            {
                // LOG(F/FR)上の始点値 X_MIN が終点値 X_MAX より大きい（右にある）場合
                MessageManager.Show("MSG_06300_W202", this.Text);
                return;
            }

            // 実行処理前に、状態をサーボアンプから取得する
            try
            {
                // The wait cursor covers the parameter writes and the state read, and both of them
                // talk to the drive.
                this.Cursor = Cursors.WaitCursor;

                // If any parameter write fails, this window is closed with Cancel instead of
                // starting the measurement.
                if (!this.BeforeActionProc())
                {
                    // DisposeWindow is called inside the try block, so the finally block still
                    // restores the cursor after the window is closed.
                    this.DisposeWindow(DialogResult.Cancel);
                    return;
                }

                // A new args object is raised, so isError reflects only this monitor call.
                MonitorEventArgs eventArgs = new MonitorEventArgs();
                this.RaiseEventMonitor(eventArgs);

                // A state read that reports an error also closes the window with Cancel, before
                // the running screen is created.
                if (eventArgs.isError)
                {
                    this.DisposeWindow(DialogResult.Cancel);
                    return;
                }
            }
            finally
            {
                // The default cursor is restored even when a write or the monitor step throws an
                // exception.
                this.Cursor = Cursors.Default;
            }

            // The running screen is disposed when this block ends, whichever result it returned.
            using (Running.FrmExtensions frm = new Running.FrmExtensions())
            {
                // 子画面にもコンテナを設定
                frm.SetContainerAllControls(this.container);

                // Owner and CenterParent make the running screen appear centred over this form.
                frm.Owner = this;
                frm.StartPosition = FormStartPosition.CenterParent;
                // The running screen gets the same axis, communication controller and measurement
                // info. The values BeforeActionProc stored in MeasInfo reach it that way.
                frm.Axis = Axis;
                frm.ComSysAnaContoroller = ComSysAnaContoroller;
                frm.Measureinfo = this.MeasInfo;

                // The main screen's response and error handlers are detached while the running
                // screen is in use, so this screen does not also react to the drive's replies.
                // They are attached again only on Abort. After OK or Cancel this window is closed
                // instead.
                this.ComSysAnaContoroller.ResponseReceivedEvent -=
                this.ComSysAna_ResponseReceived;
                this.ComSysAnaContoroller.RequestErrorEvent -=
                    this.ComSysAna_RequestError;


                // 外部力印加運転開始
                frm.StartExtMeasure();

                // DialogResult is read right after StartExtMeasure returns, and each case below
                // decides what this form does next.
                switch (frm.DialogResult)
                {
                    case DialogResult.OK:
                        {
                            // OK:閉じる
                            this.DisposeWindow(DialogResult.OK);
                            // OK closes this form with OK as well, and the response and error
                            // handlers stay detached.
                            break;
                        }

                    case DialogResult.Cancel:
                        {
                            // キャンセル
                            this.DisposeWindow(DialogResult.Cancel);
                            // Cancel likewise closes this form with the handlers still detached.
                            break;
                        }

                    case DialogResult.Abort:
                        {
                            // 中断時
                            this.ComSysAnaContoroller.ResponseReceivedEvent +=
                                this.ComSysAna_ResponseReceived;
                            // Both handlers are reattached before RequestServoOff below, so the
                            // servo-off reply and any request error reach this form again.
                            this.ComSysAnaContoroller.RequestErrorEvent +=
                                this.ComSysAna_RequestError;

                            // After an abort, any partial results are dropped, the servo state
                            // shown is set to off, and servo-off is requested. The reply then
                            // arrives through the handlers reattached just above.
                            this.MeasInfo.ResultData.Clear();
                            this.ServoStatusInvokeChanged(false);
                            this.ComSysAnaContoroller.RequestServoOff();
                            break;
                        }

                    default:
                        {
                            // For any other result, a message is shown. The handlers stay detached
                            // and this form stays open.
                            MessageBox.Show(this, "上記以外", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Question);
                            break;
                        }
                }
            }
        }

        /// <summary>
        /// 実行アクション前の処理。
        /// </summary>
        /// <returns>実行する場合はtrue、それ以外はfalse</returns>
        private bool BeforeActionProc()
        {
            // 測定モード
            string strMeasMode = ConvertUtil.ToHex(
                SysAna.ConvertMeasType(MeasInfo.MeasType).Value, byte.Parse(this.mRowMeasMode.DataLen), false, 0);

            // The measurement mode is written first, then the common settings, then the settings
            // for the current type. The first failed write returns false, and any earlier writes
            // stay on the drive.
            if (!this.WriteParameter(
                this.mRowMeasMode.Address.ToString("X"), strMeasMode, byte.Parse(this.mRowMeasMode.DataLen)))
            {
                // 失敗時
                return false;
            }

            // 外部共通
            if (!this.WriteParameter(
                this.mRowFrequencyUpper.Address.ToString("X"),
                AxisUtils.ParameterToHexString(this.ctrlEditFreqRange.ValueU,
                (DSAmpInfo.TBL_500_SetupApplicationAddressRow)this.ctrlEditFreqRange.TagU),
                byte.Parse(this.mRowFrequencyUpper.DataLen)))
            {
                // 失敗時
                return false;
            }
            // The lower bound is converted with TagL, matching ValueL, just as on the read side.
            if (!this.WriteParameter(
                this.mRowFrequencyLower.Address.ToString("X"),
                AxisUtils.ParameterToHexString(this.ctrlEditFreqRange.ValueL,
                (DSAmpInfo.TBL_500_SetupApplicationAddressRow)this.ctrlEditFreqRange.TagL),
                byte.Parse(this.mRowFrequencyLower.DataLen)))
            {
                // 失敗時
                return false;
            }
            // The resolution is written as the index held in the control, not as the log step that
            // GetDeltaLog returns.
            if (!this.WriteParameter(
                this.mRowFrequencyResolution.Address.ToString("X"),
                AxisUtils.ParameterToHexString(this.ctrlEditDeltaLog.Value,
                (DSAmpInfo.TBL_500_SetupApplicationAddressRow)this.ctrlEditDeltaLog.Tag),
                byte.Parse(this.mRowFrequencyResolution.DataLen)))
            {
                // 失敗時
                return false;
            }

            // The type-specific writes follow the same three-way split as the DB lookup, so the
            // rows they dereference were filled for the current type.
            if (MeasInfo.MeasType == SysAna.MeasType.ExtOpen)
            {
                // 外部力印加（オープンモード）
                if (!this.WriteParameter(
                    this.mRowTorqueLimit.Address.ToString("X"),
                    AxisUtils.ParameterToHexString(this.ctrlEditTorqueLimit.Value,
                    (DSAmpInfo.TBL_500_SetupApplicationAddressRow)this.ctrlEditTorqueLimit.Tag),
                    byte.Parse(this.mRowTorqueLimit.DataLen)))
                {
                    // 失敗時
                    return false;
                }
                // Option controls are written in order 1, 2, 3, the same order in which
                // ReadParameterSettingInfo_ExtOpen reads them.
                if (!this.WriteParameter(
                    this.mRowMisalignmentPrevention.Address.ToString("X"),
                    AxisUtils.ParameterToHexString(this.ctrlEditOptionParam1.Value,
                    (DSAmpInfo.TBL_500_SetupApplicationAddressRow)this.ctrlEditOptionParam1.Tag),
                    byte.Parse(this.mRowMisalignmentPrevention.DataLen)))
                {
                    // 失敗時
                    return false;
                }
                if (!this.WriteParameter(
                    this.mRowDevCounterOverflow.Address.ToString("X"),
                    AxisUtils.ParameterToHexString(this.ctrlEditOptionParam2.Value,
                    (DSAmpInfo.TBL_500_SetupApplicationAddressRow)this.ctrlEditOptionParam2.Tag),
                    byte.Parse(this.mRowDevCounterOverflow.DataLen)))
                {
                    // 失敗時
                    return false;
                }
                if (!this.WriteParameter(
                    this.mRowDevWarningLevel.Address.ToString("X"),
                    AxisUtils.ParameterToHexString(this.ctrlEditOptionParam3.Value,
                    (DSAmpInfo.TBL_500_SetupApplicationAddressRow)this.ctrlEditOptionParam3.Tag),
                    byte.Parse(this.mRowDevWarningLevel.DataLen)))
                {
                    // 失敗時
                    return false;
                }
            }
            else if (MeasInfo.MeasType == SysAna.MeasType.ExtClose)
            {
                // 外部力印加（クローズドモード）
                if (!this.WriteParameter(
                    this.mRowVelCmdAmplitude.Address.ToString("X"),
                    AxisUtils.ParameterToHexString(this.ctrlEditOptionParam1.Value,
                    (DSAmpInfo.TBL_500_SetupApplicationAddressRow)this.ctrlEditOptionParam1.Tag),
                    byte.Parse(this.mRowVelCmdAmplitude.DataLen)))
                {
                    // 失敗時
                    return false;
                }
                // In closed mode, option control 2 carries the velocity command offset written
                // here.
                if (!this.WriteParameter(
                    this.mRowVelCmdOffset.Address.ToString("X"),
                    AxisUtils.ParameterToHexString(this.ctrlEditOptionParam2.Value,
                    (DSAmpInfo.TBL_500_SetupApplicationAddressRow)this.ctrlEditOptionParam2.Tag),
                    byte.Parse(this.mRowVelCmdOffset.DataLen)))
                {
                    // 失敗時
                    return false;
                }
            }
            else
            {
                // 電流ループゲイン特性
                if (!this.WriteParameter(
                    this.mRowCurrentCmd.Address.ToString("X"),
                    AxisUtils.ParameterToHexString(this.ctrlEditOptionParam1.Value,
                    (DSAmpInfo.TBL_500_SetupApplicationAddressRow)this.ctrlEditOptionParam1.Tag),
                    byte.Parse(this.mRowCurrentCmd.DataLen)))
                {
                    // 失敗時
                    return false;
                }
            }

            // 測定情報に値を記憶する。
            this.MeasInfo.LimitUpperFrequency = ctrlEditFreqRange.ValueU;
            // MeasInfo only receives these control values after every write above has succeeded,
            // so on a false return MeasInfo keeps its earlier values.
            this.MeasInfo.LimitLowerFrequency = ctrlEditFreqRange.ValueL;
            // The resolution index is stored as a byte. This assumes the control value is a whole
            // number within 0–255.
            this.MeasInfo.DeltaLogIndex = (byte)ctrlEditDeltaLog.Value;
            // This is the value last stored by CalcMeasureTime, already rounded down to a multiple
            // of 10 seconds.
            this.MeasInfo.EstimatedTime = this.estimatedTime;

            // The per-type values copied here come from the same controls used for the writes
            // above.
            if (MeasInfo.MeasType == SysAna.MeasType.ExtOpen)
            {
                this.MeasInfo.Torque = ctrlEditTorqueLimit.Value;
                // Any value other than zero is read as true. This is the reverse of the 1/0
                // mapping used when a file is loaded.
                this.MeasInfo.PreventionMisalignment = Convert.ToBoolean(ctrlEditOptionParam1.Value);
                // The counter overflow and warning level are taken from option controls 2 and 3
                // without conversion.
                this.MeasInfo.DeviationCounterOverflow = ctrlEditOptionParam2.Value;
                this.MeasInfo.DeviationWarningLevel = ctrlEditOptionParam3.Value;
            }
            else if (MeasInfo.MeasType == SysAna.MeasType.ExtClose)
            {
                // In closed mode, option controls 1 and 2 map to the velocity command amplitude
                // and offset.
                this.MeasInfo.VelocityCommandAmplitude = ctrlEditOptionParam1.Value;
                this.MeasInfo.VelocityCommandOffset = ctrlEditOptionParam2.Value;
            }
            else
            {
                // For current-loop gain, only the current command value is stored.
                this.MeasInfo.CurrentCommandValue = ctrlEditOptionParam1.Value;
            }

            // True means the mode, common and type-specific writes all succeeded and MeasInfo
            // holds the written values.
            return true;
        }

        #endregion

        #region 表示完了

        /// <summary>
        /// 指定したコントロールまたはフォームが表示された時に発生する。
        /// </summary>
        /// <param name="e"></param>
        protected override void OnShown(EventArgs e)
        {
            // ベース
            base.OnShown(e);

            // イベントハンドラの設定
            this.mnuItemOpen.Click += this.mnuItemOpen_Click;
            // Because the handlers are attached in OnShown, menu clicks do nothing until the form
            // has been shown.
            this.mnuItemClose.Click += this.mnuItemClose_Click;
        }

        #endregion

        #region メニュー操作

        /// <summary>
        /// ファイルを開く。
        /// </summary>
        /// <param name="sender">イベントハンドラ</param>
        /// <param name="e">イベント引数</param>
        private void mnuItemOpen_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog openFileDialog = new OpenFileDialog())
            {
                // ファイルが存在する場合のみ開く。
                openFileDialog.CheckPathExists = true;
                openFileDialog.CheckFileExists = true;

                // ファイルのフィルタを生成する。両種別とも拡張子は同じ csv（ファイル先頭の FILE_KBN で区別）なので、
                // 拡張子をキーにせず種別ごとに 1 項目ずつ並べる。
                // 全件選択フィルタはつけない。
                openFileDialog.Filter = CommonUtil.MakeFileFilter(new SystemConstant.FILE_KBN[] {
                    SystemConstant.FILE_KBN.SystemAnalysis, SystemConstant.FILE_KBN.ExtensionSystemAnalysis });

                // Closing the dialog with anything other than OK leaves every control unchanged.
                if (openFileDialog.ShowDialog() != DialogResult.OK)
                {
                    return;
                }

                // ファイルが存在しない場合は処理しない。
                if (System.IO.File.Exists(openFileDialog.FileName) == false)
                {
                    // The chosen file name is the message's single argument.
                    MessageManager.Show("MSG_W039", this.Text, new string[1]{ openFileDialog.FileName });
                    return;
                }

                // 対象ファイルを読み込み
                FileManager fileManager = new FileManager();
                // ReadFileInfo fills the AmpID and MeasInfo that the checks below compare with
                // this screen's state.
                fileManager.ReadFileInfo(openFileDialog.FileName);

                // 軸IDが違う場合は処理しない。
                if (fileManager.AmpID != this.container.AmpID)
                {
                    // This compares with container.AmpID, so SetContainerAllControls must have
                    // been called before a file is opened.
                    MessageManager.Show(this, "MSG_06300_W300", this.Text);
                    return;
                }

                // 測定タイプが違う場合は処理しない。
                if (fileManager.MeasInfo.MeasType != this.MeasInfo.MeasType)
                {
                    // A file of another measurement type is rejected, so the per-type assignments
                    // below only copy fields that match this screen's controls.
                    MessageManager.Show(this, "MSG_06300_W301", this.Text);
                    return;
                }

                // 設定条件を設定する
                ctrlEditFreqRange.ValueU = fileManager.MeasInfo.LimitUpperFrequency;
                // Loaded values only go into the controls. Nothing is written to the drive until
                // ExecAction runs.
                ctrlEditFreqRange.ValueL = fileManager.MeasInfo.LimitLowerFrequency;
                // The stored byte index is widened to decimal for the resolution control.
                ctrlEditDeltaLog.Value = (decimal)fileManager.MeasInfo.DeltaLogIndex;

                if (this.MeasInfo.MeasType == SysAna.MeasType.ExtOpen)
                {
                    // As in BeforeActionProc, the torque limit and options 1 to 3 are paired with
                    // the open-mode fields.
                    this.ctrlEditTorqueLimit.Value = fileManager.MeasInfo.Torque;
                    // The boolean is converted to 1 or 0 for the numeric option control.
                    this.ctrlEditOptionParam1.Value = Convert.ToDecimal(fileManager.MeasInfo.PreventionMisalignment);
                    this.ctrlEditOptionParam2.Value = fileManager.MeasInfo.DeviationCounterOverflow;
                    this.ctrlEditOptionParam3.Value = fileManager.MeasInfo.DeviationWarningLevel;
                }
                else if (this.MeasInfo.MeasType == SysAna.MeasType.ExtClose)
                {
                    // Closed-mode files fill only option controls 1 and 2.
                    this.ctrlEditOptionParam1.Value = fileManager.MeasInfo.VelocityCommandAmplitude;
                    this.ctrlEditOptionParam2.Value = fileManager.MeasInfo.VelocityCommandOffset;
                }
                else
                {
                    // For current-loop gain, the file supplies only the current command value.
                    this.ctrlEditOptionParam1.Value = fileManager.MeasInfo.CurrentCommandValue;
                }
            }
        }

        #endregion

        #region コントロールの値が変更された時の処理

        /// <summary>
        /// 周波数範囲に変更があった時の処理。
        /// </summary>
        /// <param name="sender">イベントハンドラ</param>
        /// <param name="e">イベント引数</param>
        private void ValueChanged_FreqRange(object sender, EventArgs e)
        {
            // A change to either bound of the range recomputes the estimate.
            this.CalcMeasureTime();
        }

        /// <summary>
        /// 周波数対数分解能に変更があった時の処理。
        /// </summary>
        /// <param name="sender">イベントハンドラ</param>
        /// <param name="e">イベント引数</param>
        private void ValueChanged_DeltaLog(object sender, EventArgs e)
        {
            // A change to the resolution index recomputes the estimate in the same way.
            this.CalcMeasureTime();
        }

        /// <summary>
        /// 計算する。
        /// </summary>
        private void CalcMeasureTime()
        {
            // 不正値判定。
            bool success = Enum.IsDefined(typeof(SysAna.DeltaLogIndex), (int)this.ctrlEditDeltaLog.Value);
            // When the resolution index is not a defined enum value, or the lower frequency is
            // above the upper one, only the default text is shown. estimatedTime keeps its
            // previous value in that case.
            if ((success == false) || (this.ctrlEditFreqRange.ValueL > this.ctrlEditFreqRange.ValueU))
            {
                // The default text is passed through string.Format with no arguments, so it must
                // not contain unescaped braces.
                this.lblMeasTime.Text = string.Format(Resources.ExtModeConditionSetting_MeasureTimeDefault);
                return;
            }

            // 周波数対数分解能
            SysAna.DeltaLogIndex deltaLogIndex = (SysAna.DeltaLogIndex)(int)this.ctrlEditDeltaLog.Value;
            // Past the check above, the cast gives a defined DeltaLogIndex value.
            DSAmpInfo.TBL_500_SetupApplicationAddressRow rowDeltaLog =
                (DSAmpInfo.TBL_500_SetupApplicationAddressRow)this.ctrlEditDeltaLog.Tag;
            // This is the same log-step lookup ExecAction performs, with the row from the
            // control's Tag.
            int deltaLog = SysAna.GetDeltaLog(rowDeltaLog, (byte)deltaLogIndex);

            // This builds the same Calculation as ExecAction, with the lower bound first and the
            // upper bound second.
            Calculation calculationResult =
                new Calculation(this.ctrlEditFreqRange.ValueL, this.ctrlEditFreqRange.ValueU, deltaLogIndex, deltaLog);
            // A frequency range that passes the plain lower ≤ upper check can still give a start
            // point to the right of the end point on the log axis. This check catches that case,
            // and it matches the one done in ExecAction.
            if (calculationResult.X_MIN > calculationResult.X_MAX)
            {
                // LOG(F/FR)上の始点値 X_MIN が終点値 X_MAX より大きい（右にある）場合
                this.lblMeasTime.Text = string.Format(Resources.ExtModeConditionSetting_MeasureTimeDefault);
                // An invalid log range shows the default text and leaves estimatedTime unchanged.
                return;
            }

            // 測定時間計算
            int measTime = calculationResult.CalcMeasTime(measNumFThreshold, measNumN1, measNumN2);
            // Integer division truncates the estimate down to a whole 10 seconds, so 437 becomes
            // 430 and 9 becomes 0. This rounded value is what gets shown and later stored in the
            // measurement info.
            this.estimatedTime = (int)(measTime / 10) * 10; // 10秒単位に丸め込む

            // measTime comes from CalcMeasTime using the three values read from the drive. Before
            // a successful common read they are still 0, the default for decimal fields.
            string minText;
            string secText;
            // 分と秒に分け、フォーマット指定を行う。
            minText = (this.estimatedTime / 60).ToString(MIN_FORMAT);
            // SEC_FORMAT pads seconds to two digits and MIN_FORMAT shows at least one digit. For
            // example, 420 shows as minutes 7 and seconds 00, and 50 as minutes 0 and seconds 50.
            secText = (this.estimatedTime % 60).ToString(SEC_FORMAT);

            // 測定時間[分]表示
            string measureTimeText;
            // minText is format argument 0 and secText is argument 1.
            measureTimeText = string.Format(Resources.ExtModeConditionSetting_MeasureTime, minText, secText);

            // Only the label changes here. The stored estimatedTime was already updated above.
            lblMeasTime.Text = measureTimeText;
        }

        #endregion

        #region デザインコンポーネント

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップする。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            // The designer components are disposed only on an explicit Dispose, not from the
            // finalizer.
            if (disposing && (components != null))
            {
                // components is disposed first, and then the base form releases its own resources.
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates this form's labels, panels, parameter controls and menu, adds them to group
        /// boxes and panels inherited from the base form, and applies layout and text from the
        /// form's resources. After both SetChildIndex calls, pnlBase sits at index 0 and the menu
        /// at index 1.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmExtensions));
            this.lblMeasTime = new Label();
            this.pnlCmnSettings = new Panel();
            this.ctrlEditDeltaLog = new CtrlParameterEdit();
            this.ctrlEditFreqRange = new CtrlFreqRangeEdit();
            this.pnlBottomSettings = new Panel();
            this.ctrlEditOptionParam3 = new CtrlParameterEdit();
            this.ctrlEditOptionParam2 = new CtrlParameterEdit();
            this.ctrlEditOptionParam1 = new CtrlParameterEdit();
            this.pnlTopSettings = new Panel();
            this.ctrlEditTorqueLimit = new CtrlParameterEdit();
            this.mnuMain = new CalvaVik.SetupSystem.SS00100.Control.SetupAppMenuStrip();
            this.mnuItemFile = new ToolStripMenuItem();
            this.mnuItemOpen = new ToolStripMenuItem();
            this.mnuItemClose = new ToolStripMenuItem();
            pnlMeasTimeArea.SuspendLayout();
            pnlSettingsArea.SuspendLayout();
            grpMeasTime.SuspendLayout();
            grpSettings.SuspendLayout();
            pnlBase.SuspendLayout();
            pnlCmnSettings.SuspendLayout();
            this.pnlBottomSettings.SuspendLayout();
            this.pnlTopSettings.SuspendLayout();
            this.mnuMain.SuspendLayout();
            this.SuspendLayout();
            resources.ApplyResources(pnlMeasTimeArea, "pnlMeasTimeArea");
            resources.ApplyResources(pnlSettingsArea, "pnlSettingsArea");
            grpMeasTime.Controls.Add(lblMeasTime);
            resources.ApplyResources(grpMeasTime, "grpMeasTime");
            grpSettings.Controls.Add(this.pnlBottomSettings);
            grpSettings.Controls.Add(this.pnlCmnSettings);
            grpSettings.Controls.Add(this.pnlTopSettings);
            resources.ApplyResources(grpSettings, "grpSettings");
            resources.ApplyResources(rdoServoOff, "rdoServoOff");
            resources.ApplyResources(rdoServoOn, "rdoServoOn");
            resources.ApplyResources(btnAction, "btnAction");
            resources.ApplyResources(pnlBase, "pnlBase");
            resources.ApplyResources(lblMeasTime, "lblMeasTime");
            this.lblMeasTime.Name = "lblMeasTime";
            resources.ApplyResources(this.pnlCmnSettings, "pnlCmnSettings");
            this.pnlCmnSettings.Controls.Add(this.ctrlEditDeltaLog);
            this.pnlCmnSettings.Controls.Add(this.ctrlEditFreqRange);
            this.pnlCmnSettings.Name = "pnlCmnSettings";
            resources.ApplyResources(this.ctrlEditDeltaLog, "ctrlEditDeltaLog");
            this.ctrlEditDeltaLog.Name = "ctrlEditDeltaLog";
            this.ctrlEditDeltaLog.Value = new decimal(new int[] { 0, 0, 0, 0 });
            resources.ApplyResources(this.ctrlEditFreqRange, "ctrlEditFreqRange");
            this.ctrlEditFreqRange.Name = "ctrlEditFreqRange";
            this.ctrlEditFreqRange.ValueL = new decimal(new int[] { 0, 0, 0, 0 });
            this.ctrlEditFreqRange.ValueU = new decimal(new int[] { 0, 0, 0, 0 });
            resources.ApplyResources(this.pnlBottomSettings, "pnlBottomSettings");
            this.pnlBottomSettings.Controls.Add(this.ctrlEditOptionParam3);
            this.pnlBottomSettings.Controls.Add(this.ctrlEditOptionParam2);
            this.pnlBottomSettings.Controls.Add(this.ctrlEditOptionParam1);
            this.pnlBottomSettings.Name = "pnlBottomSettings";
            resources.ApplyResources(this.ctrlEditOptionParam3, "ctrlEditOptionParam3");
            this.ctrlEditOptionParam3.Name = "ctrlEditOptionParam3";
            this.ctrlEditOptionParam3.Value = new decimal(new int[] { 0, 0, 0, 0 });
            resources.ApplyResources(this.ctrlEditOptionParam2, "ctrlEditOptionParam2");
            this.ctrlEditOptionParam2.Name = "ctrlEditOptionParam2";
            this.ctrlEditOptionParam2.Value = new decimal(new int[] { 0, 0, 0, 0 });
            resources.ApplyResources(this.ctrlEditOptionParam1, "ctrlEditOptionParam1");
            this.ctrlEditOptionParam1.Name = "ctrlEditOptionParam1";
            this.ctrlEditOptionParam1.Value = new decimal(new int[] { 0, 0, 0, 0 });
            resources.ApplyResources(this.pnlTopSettings, "pnlTopSettings");
            this.pnlTopSettings.Controls.Add(this.ctrlEditTorqueLimit);
            this.pnlTopSettings.Name = "pnlTopSettings";
            resources.ApplyResources(this.ctrlEditTorqueLimit, "ctrlEditTorqueLimit");
            this.ctrlEditTorqueLimit.Name = "ctrlEditTorqueLimit";
            this.ctrlEditTorqueLimit.Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.mnuMain.AllowMerge = false;
            this.mnuMain.Items.AddRange(new ToolStripItem[] {
            this.mnuItemFile});
            resources.ApplyResources(this.mnuMain, "mnuMain");
            this.mnuMain.Name = "mnuMain";
            this.mnuItemFile.DropDownItems.AddRange(new ToolStripItem[] {
            this.mnuItemOpen,
            this.mnuItemClose});
            this.mnuItemFile.Name = "mnuItemFile";
            resources.ApplyResources(this.mnuItemFile, "mnuItemFile");
            this.mnuItemOpen.Name = "mnuItemOpen";
            resources.ApplyResources(this.mnuItemOpen, "mnuItemOpen");
            this.mnuItemClose.Name = "mnuItemClose";
            resources.ApplyResources(this.mnuItemClose, "mnuItemClose");
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.mnuMain);
            this.Name = "FrmExtensions";
            this.Controls.SetChildIndex(this.mnuMain, 0);
            this.Controls.SetChildIndex(pnlBase, 0);
            pnlMeasTimeArea.ResumeLayout(false);
            pnlMeasTimeArea.PerformLayout();
            pnlSettingsArea.ResumeLayout(false);
            pnlSettingsArea.PerformLayout();
            grpMeasTime.ResumeLayout(false);
            grpMeasTime.PerformLayout();
            grpSettings.ResumeLayout(false);
            grpSettings.PerformLayout();
            pnlBase.ResumeLayout(false);
            pnlBase.PerformLayout();
            pnlCmnSettings.ResumeLayout(false);
            this.pnlBottomSettings.ResumeLayout(false);
            this.pnlTopSettings.ResumeLayout(false);
            this.mnuMain.ResumeLayout(false);
            this.mnuMain.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// 測定時間のラベル
        /// </summary>
        private Label lblMeasTime;

        /// <summary>
        /// 下段設定のパネル
        /// </summary>
        private Panel pnlBottomSettings;

        /// <summary>
        /// 共通設定のパネル
        /// </summary>
        private Panel pnlCmnSettings;

        /// <summary>
        /// 上段設定のパネル
        /// </summary>
        private Panel pnlTopSettings;

        /// <summary>
        /// 周波数対数分解能
        /// </summary>
        private CtrlParameterEdit ctrlEditDeltaLog;

        /// <summary>
        /// 上段の外部力印加：トルク制限値
        /// </summary>
        private CtrlParameterEdit ctrlEditTorqueLimit;

        /// <summary>
        /// オプションパラメータ1
        /// </summary>
        private CtrlParameterEdit ctrlEditOptionParam1;

        /// <summary>
        /// オプションパラメータ3
        /// </summary>
        private CtrlParameterEdit ctrlEditOptionParam3;

        /// <summary>
        /// オプションパラメータ2
        /// </summary>
        private CtrlParameterEdit ctrlEditOptionParam2;

        /// <summary>
        /// 周波数範囲のコントロール
        /// </summary>
        private CtrlFreqRangeEdit ctrlEditFreqRange;

        /// <summary>
        /// メインメニュー
        /// </summary>
        private CalvaVik.SetupSystem.SS00100.Control.SetupAppMenuStrip mnuMain;

        /// <summary>
        /// ファイルを開くメニュー
        /// </summary>
        private ToolStripMenuItem mnuItemOpen;

        /// <summary>
        /// ファイルメニュー
        /// </summary>
        private ToolStripMenuItem mnuItemFile;

        /// <summary>
        /// 閉じるメニュー
        /// </summary>
        private ToolStripMenuItem mnuItemClose;

        /// <summary>
        /// デザインコンポーネント
        /// </summary>
        private System.ComponentModel.IContainer components;

        #endregion
    }
}
