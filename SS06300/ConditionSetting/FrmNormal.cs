/*
 * Runs a normal-mode waveform measurement for one servo axis. Address rows are looked up in the
 * setup database, and the torque and frequency-range inputs are built from them and filled with
 * the values read from the servo. ExecAction then writes the chosen settings and requests the
 * measurement. While the modal progress dialog is open, continue responses arrive through
 * OnOperationResponse; once the remaining buffer count reaches zero, a background thread runs
 * ReadData, which reads the buffer in blocks, rotates it to start at the pre-trigger point and
 * stores two series per point. The dialog in frmRun is shared by the UI thread and that thread,
 * and its closing result decides what ExecAction does next.
 */
using CalvaVik.SetupSystem.SS00001;
using CalvaVik.SetupSystem.SS00002;
using CalvaVik.SetupSystem.SS00020;
using CalvaVik.SetupSystem.SS00050;
using CalvaVik.SetupSystem.SS00080;
using CalvaVik.SetupSystem.SS00090;
using CalvaVik.SetupSystem.SS06300.Running;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using static CalvaVik.SetupSystem.SS00051.Services.AddressParameterReadService;
using static CalvaVik.SetupSystem.SS06300.Communication.SysanaContoroller;

namespace CalvaVik.SetupSystem.SS06300.ConditionSetting
{
    /// <summary>
    /// 通常モードウィンドウ
    /// </summary>

    public class FrmNormal : FrmBase
    {
        /// <summary>
        /// 「波形取得パラメータ_アドレスを取得（波形データ）」で一度に読み込むポイント数
        /// </summary>
        private const int iReadPointCount = 32; // 波形取得アドレス範囲

        /// <summary>
        /// データのバイト数
        /// </summary>

        private const int iDataLen = 4;

        /// <summary>
        /// ポイント数データ個数
        /// </summary>
        private const int iPointDataCount = 2;


        #region パブリック変数

        /// <summary>
        /// 初期化時に取得した周波数レンジで画面を開きたい場合は事前に値をセットしておいてください
        /// </summary>
        public byte? InitialFreqRange { get; set; }

        #endregion

        #region プライベート変数

        /// <summary>
        ///「波形取得パラメータ_アドレスを取得（波形）」のアドレス番号。
        /// </summary>
        private int mAddressBufferStart;

        /// <summary>
        /// 測定回数
        /// </summary>
        private int mMeasureCount;

        /// <summary>
        /// 波形データ取得スレッド開始済みフラグ
        /// </summary>
        private bool isStartReadData;

        /// <summary>
        /// 正常終了せず、スレッドを回しっぱなしの進捗表示ダイアログ
        /// </summary>
        private FrmNmlRunMsg frmRun;

        #region DBから取得した値

        /// <summary>
        /// 波形データ数
        /// </summary>
        private int mBufferingPointLength;

        /// <summary>
        /// トリガーポイント情報
        /// </summary>
        private DSAmpInfo.TBL_500_SetupApplicationAddressRow mRowTriggerPoint;

        /// <summary>
        /// トリガ前表示範囲情報
        /// </summary>
        private DSAmpInfo.TBL_500_SetupApplicationAddressRow mRowBeforeTrigger;

        /// <summary>
        /// 測定回数の情報
        /// </summary>
        private DSAmpInfo.TBL_500_SetupApplicationAddressRow mRowMeasureCount;

        /// <summary>
        /// トルク指令制限
        /// </summary>
        private DSAmpInfo.TBL_500_SetupApplicationAddressRow mRowTorqueLimit;

        /// <summary>
        /// 測定周波数レンジ
        /// </summary>
        private DSAmpInfo.TBL_500_SetupApplicationAddressRow mRowFrequencyRange;

        #endregion

        #endregion

        /// <summary>
        /// 最大測定回数
        /// </summary>
        private int mMeasureMaxTimes = 1;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FrmNormal() {
          // Builds the torque and frequency-range panels and the menu with designer values; their
          // real contents are filled in later by SetInfoParameterControl and
          // ReadParameterSettingInfo.
          InitializeComponent();
        }

        #region Protected メソッド

        /// <summary>
        /// ウィンドウの高さを設定する
        /// </summary>
        protected override void ResizeWindowSize() {
          // The base sizes the window first, then the height of the menu strip this form adds is
          // put on top, so the menu does not take space from the base layout.
          base.ResizeWindowSize();
          //Menu表示分大きくする
          this.Height += this.mnuMain.Size.Height;
        }

        #region ReadDBParameterInfoTemplateメソッドオーバーライド - DBからパラメータの情報を取得をする
        /// <summary>
        /// DBからパラメータの情報を取得をする。
        /// </summary>
        /// <returns>成功：true 失敗：false</returns>
        protected override bool ReadDBParameterInfo() {
          // 親の処理
          if (!base.ReadDBParameterInfo()) {
            return false;
          }

          // The do/while(false) block only serves as a breakout target: the first lookup that
          // fails breaks out with isOK false, and the fields after it are left unset.
          bool isOK = true;
          do {
            DSAmpInfo.TBL_500_SetupApplicationAddressDataTable address = this.Axis.TBL500SetupApplicationAddress;
            // SelectAddress gives a negative value when the key is missing; the index it returns
            // is kept as the first address of the waveform buffer that ReadData reads from.
            int index = address.SelectAddress(DBAppDivSysAna, "050");
            if (index < 0) {
              isOK = false;
              break;
            }
            this.mAddressBufferStart = index;
            // Each remaining key must resolve to a row, because the rows supply the address, data
            // length, type code and decimal places used by every read and write below.
            this.mRowTriggerPoint = address.SelectRow(DBAppDivSysAna, "060");
            if (this.mRowTriggerPoint == null) {
              isOK = false;
              break;
            }
            this.mRowBeforeTrigger = address.SelectRow(DBAppDivSysAna, "065");
            if (this.mRowBeforeTrigger == null) {
              isOK = false;
              break;
            }
            this.mRowMeasureCount = address.SelectRow(DBAppDivSysAna, "030");
            if (this.mRowMeasureCount == null) {
              isOK = false;
              break;
            }
            this.mRowTorqueLimit = address.SelectRow(DBAppDivSysAna, "020");
            if (this.mRowTorqueLimit == null) {
              isOK = false;
              break;
            }
            this.mRowFrequencyRange = address.SelectRow(DBAppDivSysAna, "025");
            if (this.mRowFrequencyRange == null) {
              isOK = false;
              break;
            }
            
            // The buffer point count depends on whether the address table reports G1 support; it
            // sizes the read loop, the progress values and the rotation in ReadData.
            this.mBufferingPointLength = SysAna.GetBufferingPoint(address.IsSupportG1());
          } while (false);

          if (!isOK) {
            return false;
          }

          return true;
        }
        #endregion

        #region SetInfoParameterControlTemplateメソッドオーバーライド - 個々のパラメータ情報を設定する
        /// <summary>
        /// 個々の設定画面の内容変更時処理
        /// </summary>
        /// <returns>true:成功 false:失敗</returns>
        protected override bool SetInfoParameterControl() {
          // 親の処理
          if (!base.SetInfoParameterControl()) {
            return false;
          }

          // The torque control is set first; a frequency-range row that is not table type, or
          // whose table has no entries, makes the whole setup fail.
          if (!SetTorqueOrderInfo()) {
            return false;
          }
          if (!this.SetMeasureFrequency()) {
            return false;
          }

          return true;
        }

        /// <summary>
        /// トルク指令に情報を設定する
        /// </summary>
        /// <returns>情報設定成功：true</returns>
        private bool SetTorqueOrderInfo() {
          DSAmpInfo.TBL_500_SetupApplicationAddressRow row = this.mRowTorqueLimit;
          // 各ラベルの設定
          this.lblTorqueName.Text = row.ParameterName;
          this.lblTorqueUnit.Text = string.Format("[{0}]", row.Unit);
          this.lblTorqueRange.Text = string.Format("({0} - {1})", row.LimitLower, row.LimitUpper);

          // 桁数設定
          switch (row.DataTypeCode) {
            // Type codes 02, 04, 08, 40 and 20 pass false as the second argument of GetDataType,
            // every other code passes true; the row's DataLen text is parsed as the length.
            case "02":
            case "04":
            case "08":
            case "40":
            case "20":
              this.hexInputTorque.DataType = DataTypeUtil.GetDataType(int.Parse(row.DataLen), false);
              break;
            default:
              this.hexInputTorque.DataType = DataTypeUtil.GetDataType(int.Parse(row.DataLen), true);
              break;
          }
          switch (row.DataTypeCode) {
            case "80": // 可変小数点数値型1
              // Codes 80 and 81 take their decimal places from the axis settings instead of the
              // row; any other code uses PointUnderLen, or 0 when that column is null.
              this.hexInputTorque.DecimalPlaces = this.Axis.VariableDecimalPlace1;
              break;
            case "81": // 可変小数点数値型2
              this.hexInputTorque.DecimalPlaces = this.Axis.VariableDecimalPlace2;
              break;
            default: // 固定小数点数値型と固定小数点型：PointUnderLen
              this.hexInputTorque.DecimalPlaces = row.IsPointUnderLenNull() ? 0 : int.Parse(row.PointUnderLen);
              break;
          }
          // The limits are stored as text in the row and converted with the row's own type
          // information, so MinValue and MaxValue follow the data type and decimal places just
          // set.
          this.hexInputTorque.MinValue = AxisUtils.ParseNumericDataTypeValue(row.LimitLower, row);
          this.hexInputTorque.MaxValue = AxisUtils.ParseNumericDataTypeValue(row.LimitUpper, row);

          // タグに制限情報の行を格納
          this.hexInputTorque.Tag = row;

          return true;
        }

        /// <summary>
        /// 周波数レンジに情報を設定する
        /// </summary>
        /// <returns>情報設定成功：true</returns>
        private bool SetMeasureFrequency() {
          DSAmpInfo.TBL_500_SetupApplicationAddressRow row = this.mRowFrequencyRange;
          // Only table-type rows (code 10) are accepted, because the choices come from an
          // amplifier table picked by the row's MasterCode.
          if(! row.DataTypeCode.Equals("10")) { // テーブル型チェック
            return false;
          }

          DSAmpInfo dsamp = new DSAmpInfo();
          // The table items are loaded for the first amplifier entry of the axis, using MasterCode
          // to select the table.
          dsamp.LoadTBL_121_AmpTableItemValue(this.Axis.TBL010Amp[0].AmpMainID, this.Axis.TBL010Amp[0].AmpSubID ,short.Parse(row.MasterCode));

          DataView dvMeasFreq = new DataView(dsamp.EXT_TBL_121_AmpTableItemValue);
          // An empty table would leave the drop-down without choices, so setup fails instead.
          if (dvMeasFreq.Count <= 0) {
              return false;
          }

          // Sorting by the value column orders the drop-down by table value, not by display text.
          dvMeasFreq.Sort = dsamp.EXT_TBL_121_AmpTableItemValue.TableValueColumn.ColumnName;

          // 各ラベルの設定
          this.lblFreqRangeName.Text = row.ParameterName;
          this.lblFreqRangeUnit.Text = string.Format("[{0}]", row.Unit);

          // コンボボックスに設定
          this.cmbFreqRange.DataSource = dvMeasFreq;
          // DataSource is bound before DisplayMember and ValueMember are named; SelectedValue then
          // works on the value column, which ReadParameterSettingInfo compares against two-digit
          // hex text.
          this.cmbFreqRange.DisplayMember = dsamp.EXT_TBL_121_AmpTableItemValue.TableValueNameStringColumn.ColumnName;
          this.cmbFreqRange.ValueMember = dsamp.EXT_TBL_121_AmpTableItemValue.TableValueColumn.ColumnName;

          // タグに制限情報の行を格納
          this.cmbFreqRange.Tag = row;

          return true;
        }
        #endregion

        #region ReadParameterSettingInfoTemplateメソッドオーバーライド - 上位->サーボパラメータ設定情報の読み込み
        /// <summary>
        /// サーボの情報を読み込んで画面に反映する。
        /// </summary>
        protected override void ReadParameterSettingInfo() {
          // Both reads go in one request, torque first and frequency range second, so
          // RecvService[0] holds the torque answer and RecvService[1] the frequency answer.
          RequestProcess process = new RequestProcess(byte.Parse(this.Axis.AxisNo, NumberStyles.HexNumber));
          process.SendService.Add(
            CalvaVik.SetupSystem.SS00051.Services.AddressParameterReadService.CreateSendServiceString(
              this.mRowTorqueLimit.Address.ToString("X"),
              byte.Parse(this.mRowTorqueLimit.DataLen)
            )
          );
          process.SendService.Add(
            CalvaVik.SetupSystem.SS00051.Services.AddressParameterReadService.CreateSendServiceString(
              this.mRowFrequencyRange.Address.ToString("X"),
              byte.Parse(this.mRowFrequencyRange.DataLen)
            )
          );

          this.Send(process);

          // On a communication failure the controls keep the values set during setup.
          if (process.Result != CommunicationResult.Success) {
            return;
          }

          int recvCount = 0;
          // Element 1 of the parsed torque response is given to the input as its hex text.
          this.hexInputTorque.TextX = ParseRecieveData(byte.Parse(this.mRowTorqueLimit.DataLen), process.RecvService[recvCount])[1];
          ++recvCount;

          // 測定波形画面内で値が決まっています。
          // この場合はこの値を初期値として採用する。
          string setValue = null;
          // A preset InitialFreqRange wins over the servo's current value, but only if it exists
          // in the table: e.g. 5 is formatted as "05" and searched for in the value column; when
          // no row matches, the received frequency value is used instead.
          if (this.InitialFreqRange.HasValue) {
            string value = ((byte)(this.InitialFreqRange.Value)).ToString("X2");
            // 存在する値か判定する
            DataView dv = (DataView)this.cmbFreqRange.DataSource;
            DSAmpInfo.EXT_TBL_121_AmpTableItemValueDataTable table = (DSAmpInfo.EXT_TBL_121_AmpTableItemValueDataTable)dv.Table;
            System.Data.DataRow[] exitRows = table.Select(string.Concat(table.TableValueColumn, "='", value, "'"));
            if (0 < exitRows.Length) {
              setValue = value;
            };
          }
          if (setValue == null) {
            setValue = ParseRecieveData(byte.Parse(this.mRowFrequencyRange.DataLen), process.RecvService[recvCount])[1];
            ++recvCount;
          }
          this.cmbFreqRange.SelectedValue = setValue;
        }
        #endregion

        #region OnOperationResponseオーバーライド（SysanaContollerから呼ばれる、非同期通信結果を受け取るエリア）
        /// <summary>
        /// サーボ動作確認処理結果。
        /// </summary>
        /// <param name="rspData">応答データ</param>
        protected override void OnOperationResponse(ResponseData rspData) {
          // Servo-off, servo-on and continue responses are handled here first; every response,
          // handled or not, is then passed on to the base.
          switch (rspData.Request) {
            case Request.ServoOff:
              this.ServoOffResultAction(rspData.ResultCode);
              break;
            case Request.ServoOn:
              this.ServoOnResultAction(rspData.ResultCode);
              break;
            case Request.Continue:
              // 継続応答の結果を元に、サーボステータスを監視する
              this.ContinueResultAction(rspData);
              break;
            default: break;

          }

          base.OnOperationResponse(rspData);
        }

        #endregion

        #region ContinueResultActionオーバーライド（非同期通信、継続中の処理。サーボの状態が終了しているか等を見て処理を行う）

        /// <summary>
        /// 継続応答結果に応じた処理を実行する。
        /// 非同期通信の継続応答が帰ってきたら、その結果を処理
        /// ※サーボの状態を監視する
        /// </summary>
        /// <param name="rspData">継続応答結果</param>
        protected override void ContinueResultAction(ResponseData rspData) {
          // ResultCode 00 means sampling is in progress, 07 to 09 only refresh the servo status,
          // and any other code is treated as an error that ends the measurement.
          switch (rspData.ResultCode) {
            #region 測定中

            // 残りポイント数から進捗を表示し、サンプリング完了後に波形データ取得を開始する
            case "00":
              // 残りポイント数
              int iSzRemainBuff = (int)ConvertUtil.ToNumber(rspData.SizeRemainBuff, 0, false);

              // 進捗表示
              if (this.frmRun!=null) {
                // Progress is shown as points already sampled: e.g. with 2048 buffered points and
                // 512 remaining, 1536 is shown. These updates stop once isStartReadData is set,
                // because ReadData then drives the same progress value with its own count.
                if (!this.frmRun.IsDisposed) {
                  if (this.frmRun.Visible) {
                    if (!this.isStartReadData) {
                      if (this.frmRun.IsHandleCreated) {
                        this.InvokeSetProgress(
                          this.mBufferingPointLength - iSzRemainBuff
                        );
                      }
                    }
                  }
                }
              }
              
              // The flag is set before the thread starts, so later 00 responses that still report
              // zero remaining points do not start a second ReadData thread; ExecAction clears it
              // before each new request.
              if (this.isStartReadData == false) {
                if (iSzRemainBuff == 0) {
                  // サンプリングが終了したら、データ取得開始（１回のみ）
                  this.isStartReadData = true;
                  // ReadData sends many requests in sequence; running it on its own thread keeps
                  // the UI thread free to run the modal dialog and to take marshalled progress
                  // updates.
                  Thread th = new Thread(new ThreadStart(this.ReadData));
                  CommonUtil.SetCulture(th);
                  th.Start();
                }
              }
              break;

            #endregion

            #region サーボ状態の更新
            case "07":
            case "08":
            case "09":
              // The measurement continues; only the displayed servo status is refreshed.
              this.ServoStatusInvokeChanged(false);
              break;
            #endregion

            #region エラー発生
            default:
              // The request is stopped and the dialog closed with Abort, so ShowDialog in
              // ExecAction returns and does nothing more; the error text is shown and the window
              // then closes with Cancel.
              this.ComSysAnaContoroller.StopRequest();
              if (this.frmRun != null) {
                if (!this.frmRun.IsDisposed) {
                  if (this.frmRun.IsHandleCreated) {
                    this.frmRun.Close(DialogResult.Abort);
                  }
                }
              }
              string errorCode = CalvaVik.SetupSystem.SS06300.Communication.SysanaContoroller.GetResponseErrorString(rspData.ResultCode);
              MessageManager.Show("MSG_06300_W201", this.Text, new string[] { errorCode });
              this.DisposeWindow(DialogResult.Cancel);
              break;
            #endregion
          }
        }
        #endregion

        #region ExecActionTemplateメソッドオーバーライド - 動作実行メソッド
        /// <summary>
        /// 動作実行（通常モード）
        /// </summary>
        protected override void ExecAction() {

          // ExecActionイベントが発生したタイミングで測定データを初期化する
          this.measureinfo.ClearMeasureData();

          #region 入力チェック
          // Input errors stop the run before anything is written to the servo; the message names
          // the field by its label text.
          if (this.hexInputTorque.IsError) {
              MessageManager.Show("MSG_W311", this.Text, new string[] { this.lblTorqueName.Text });
            return;
          }
          if (this.cmbFreqRange.IsError) {
              MessageManager.Show("MSG_W311", this.Text, new string[] { this.lblFreqRangeName.Text });
            return;
          }
          #endregion


          // 書き込みアクセスエリアの処理
          if (!this.BeforeActionProc()) {
            // A failed write closes the window; values written before the failing one are not
            // written back.
            this.DisposeWindow(DialogResult.Cancel);
            return;
          }

          // Subscribers to the monitor event can stop the run by setting isError, and the window
          // then closes with Cancel.
          FrmBase.MonitorEventArgs e = new FrmBase.MonitorEventArgs();
          this.RaiseEventMonitor(e);
          if (e.isError) {
            this.DisposeWindow(DialogResult.Cancel);
            return;
          }

          // Cleared before the request so that the first 00 response with zero remaining points
          // can start ReadData for this run.
          this.isStartReadData = false;

          //サーボオン要求送信
          string ret = this.ComSysAnaContoroller.RequestSysanaAction();
          // Null means no response and 01 a failure, and both close the window; any other code
          // except 00 only refreshes the servo status; 00 opens the progress dialog, which blocks
          // here until ReadData, an error response or the user closes it.
          switch (ret) {
            //応答なし
            case null:
              this.DisposeWindow(DialogResult.Cancel);
              break;

            //failed
            case "01":
              string errorCode = CalvaVik.SetupSystem.SS06300.Communication.SysanaContoroller.GetResponseErrorString(ret);
              MessageManager.Show("MSG_06300_W201", this.Text, new string[] { errorCode });
              this.DisposeWindow(DialogResult.Cancel);
              break;

            //failed
            default:
              this.ServoStatusInvokeChanged(false);
              break;

            //success
            case "00":
              switch (this.RunMessageShow()) {
                #region 正常に波形の取得が終わった場合
                // OK comes from ReadData after the last measurement; confirming closes this window
                // with OK, declining keeps it open, marks the servo status as on and requests
                // servo-on so another run can follow.
                case DialogResult.OK: // データ取得完了確認ダイアログが「結果の保存」で終了
                  if (MessageManager.Show("MSG_06300_C001", this.Text) == DialogResult.OK) {
                    this.DisposeWindow(DialogResult.OK);
                  } else {
                    this.ServoStatusInvokeChanged(true);
                    this.ComSysAnaContoroller.RequestServoOn();
                  }
                  break;
                #endregion
                
                #region ユーザの途中キャンセル等
                // サーボの状態を更新する
                case DialogResult.Cancel: 
                  this.ServoStatusInvokeChanged(false);
                  break;
                #endregion

                #region 異常終了
                // Abort is set by ContinueResultAction, which has already shown the error and
                // disposed the window, so nothing is left to do here.
                case DialogResult.Abort: // 測定中、エラー発生
                  break;
                #endregion
                
                #region デフォルト
                // Any other dialog result is handled the same way as OK.
                default:
                  if (MessageManager.Show("MSG_06300_C001", this.Text) == DialogResult.OK) {
                    this.DisposeWindow(DialogResult.OK);
                  } else {
                    this.ServoStatusInvokeChanged(true);
                    this.ComSysAnaContoroller.RequestServoOn();
                  }
                  break;
                #endregion
              }
              break;
          }
        }
        #endregion
        #endregion

        #region protectedメソッドオーバーライド　メニューのイベント接続処理
        /// <summary>
        /// メニューのイベント接続処理
        /// </summary>
        /// <param name="e">イベント引数</param>
        protected override void OnShown(EventArgs e) {
          // The close menu handler is attached after the base has done its own shown handling.
          base.OnShown(e);
          this.mnuItemClose.Click += new System.EventHandler(this.mnuItemClose_Click);
        }
        #endregion

        #region 動作実行用のメソッド

        /// <summary>
        /// 書き込みアクセスエリアの値を書き込む。
        /// </summary>
        /// <returns>成功なら true、失敗なら false</returns>
        private bool BeforeActionProc() {

          // The count starts at 1 only when more than one measurement is allowed, otherwise at 0;
          // with mMeasureMaxTimes at its initial 1 this gives 0, and ReadData raises it to 1 after
          // one buffer, which ends the run.
          this.mMeasureCount = (this.mMeasureMaxTimes > 1) ? 1 : 0;
          if (!this.WriteMeasureCount(this.mMeasureCount)) {
            return false;
          }
          
          // 測定タイプに通常モードを書き込む
          if(this.mRowMeasMode != null) {
            // The normal measurement type is converted to hex of the row's data length and written
            // only when a measure-mode row exists.
            string measTypeHex = ConvertUtil.ToHex((decimal)SysAna.ConvertMeasType(SysAna.MeasType.Normal), byte.Parse(this.mRowMeasMode.DataLen), false, 0);
            if(!WriteParameter(this.mRowMeasMode.Address.ToString("X"), measTypeHex, byte.Parse(this.mRowMeasMode.DataLen))) {
              return false;
            }
          }

          // 指令トルクの書き込み
          if (!this.WriteParameter(this.mRowTorqueLimit.Address.ToString("X"), this.hexInputTorque.TextX, byte.Parse(this.mRowTorqueLimit.DataLen))) {
            return false;
          }
          // 周波数レンジの書き込み
          if (!this.WriteParameter(this.mRowFrequencyRange.Address.ToString("X"),this.cmbFreqRange.SelectedValue.ToString(), byte.Parse(this.mRowFrequencyRange.DataLen))) {
            return false;
          }

          // 書き込み成功後に測定情報へ設定する
          this.measureinfo.Torque = this.hexInputTorque.Value;
          this.measureinfo.Frequency = this.cmbFreqRange.SelectedValue.ToString();

          return true;
        }

        /// <summary>
        /// 測定回数を書き込む
        /// </summary>
        /// <param name="value">回数</param>
        /// <returns>成功 true 失敗 false</returns>
        private bool WriteMeasureCount(int value) {
          // Codes 02 and 04 are written unsigned, all others signed; the value is converted to hex
          // of the row's data length with PointUnderLen decimal places, or 0 when that column is
          // null.
          bool isSigned = true;
          switch (this.mRowMeasureCount.DataTypeCode) {
            case "02":
            case "04":
              isSigned = false;
              break;
          }

          byte pointlen = 0;
          if (!this.mRowMeasureCount.IsPointUnderLenNull()) {
            pointlen = byte.Parse(this.mRowMeasureCount.PointUnderLen);
          }
          return this.WriteParameter(this.mRowMeasureCount.Address.ToString("X")
           , ConvertUtil.ToHex((decimal)value, byte.Parse(this.mRowMeasureCount.DataLen), isSigned, pointlen)
           , byte.Parse(this.mRowMeasureCount.DataLen));
        }

        /// <summary>
        /// 動作中メッセージを表示する
        /// </summary>
        /// <returns>ダイアログ結果</returns>
        private DialogResult RunMessageShow() {
          // A dialog left from an earlier run is disposed before a new one is made, because the
          // background thread and ContinueResultAction reach the dialog only through frmRun.
          if (this.frmRun != null) {
            if (!this.frmRun.IsDisposed) {
              if (this.frmRun.IsHandleCreated) {
                this.frmRun.Dispose();
              }
            }
          }
          this.frmRun = new FrmNmlRunMsg();
          this.frmRun.Text = this.Text;
          this.frmRun.Owner = this;
          this.frmRun.StartPosition = FormStartPosition.CenterParent;
          this.frmRun.MODE = FrmNmlRunMsg.MODE_TYPE.Measure;
          this.frmRun.TIMES = this.mMeasureCount;
          this.frmRun.MaxTimes = this.mMeasureMaxTimes;
          this.frmRun.BufferingPoint = this.mBufferingPointLength;
          // ShowDialog blocks ExecAction until the dialog is closed, and the result it returns
          // drives the switch there.
          return this.frmRun.ShowDialog();
        }

        /// <summary>
        /// 進捗状況を表示する処理
        /// </summary>
        /// <param name="cnt">現在の進捗状況</param>
        private void InvokeSetProgress(int cnt) {
          // Called from both the UI thread and the ReadData thread. Off the UI thread it calls
          // itself again through frmRun.Invoke, which repeats the checks on the UI thread before
          // setting NowBufferPoint; an ObjectDisposedException from a dialog closed between the
          // checks and the Invoke is ignored.
          if (this.frmRun != null) {
            if (!this.frmRun.IsDisposed) {
              if (this.frmRun.Visible) {
                if (this.frmRun.IsHandleCreated) {
                  if (this.InvokeRequired) {
                    try {
                      this.frmRun.Invoke(new SetProgressHandler(this.InvokeSetProgress), cnt);
                    } catch (ObjectDisposedException) { 
                    }
                  } else {
                    this.frmRun.NowBufferPoint = cnt;
                  }
                }
              }
            }
          }
        }

        /// <summary>
        /// デリゲート - 進行状況の表示
        /// </summary>
        /// <param name="cnt"></param>
        private delegate void SetProgressHandler(int cnt);

        /// <summary>
        /// 波形データを読み込む
        /// </summary>
        private void ReadData() {
          int iCount; //読み込み回数

          #region 正常な波形データ取得
          // Switching the dialog to Read mode marks the change from sampling to reading the buffer
          // back.
          this.frmRun.MODE = FrmNmlRunMsg.MODE_TYPE.Read;

          // Each point holds two 4-byte values, 8 bytes, and each read returns 32 values of 4
          // bytes, 128 bytes, so one read covers 16 points; e.g. 2048 points give 8*2048/128 = 128
          // reads.
          iCount = (8 * this.mBufferingPointLength / 128); //アドレス読み込み回数
          int nowAddr = this.mAddressBufferStart; //アドレス格納用変数

          #region 波形データ取得
          MeasureNormalData md = new MeasureNormalData();
          StringBuilder sbAll = new StringBuilder();
          nowAddr = this.mAddressBufferStart;
          int showProgress = 0;
          for (int i = 0; i < iCount; i++) {
            // Before each block the loop stops silently if the dialog has been closed, disposed or
            // hidden, which is how a user cancel ends this thread.
            if (this.frmRun == null) { return; }
            if (this.frmRun.IsDisposed) { return; }
            if (!this.frmRun.Visible) { return; }
            if (!this.frmRun.IsHandleCreated) { return; }

            RequestProcess process = new RequestProcess(byte.Parse(this.Axis.AxisNo, NumberStyles.HexNumber));
            process.SendService.Add(
              CalvaVik.SetupSystem.SS00051.Services.AddressParameterReadService.CreateSendServiceString(
                nowAddr.ToString("X"),
                iDataLen,
                iReadPointCount
              )
            );

            this.Send(process);

            // A failed read returns at once, and nothing read so far is stored.
            if (process.Result != CommunicationResult.Success) {
              return;
            }

            // The hex text of each block is appended in address order, so 16 hex characters make
            // one point.
            sbAll.Append(GetValueString(process.RecvService[0]));
            // The address moves on by the 128 bytes just read and the progress by the 16 points
            // they hold, so with 2048 points progress ends at 2048.
            nowAddr += (iDataLen * iReadPointCount);
            showProgress += 16;
            this.InvokeSetProgress(showProgress);
          }
          #endregion
          #region トリガーポイント取得
          RequestProcess processTriggerPoint = new RequestProcess(byte.Parse(this.Axis.AxisNo, NumberStyles.HexNumber));
          processTriggerPoint.SendService.Add(
            CalvaVik.SetupSystem.SS00051.Services.AddressParameterReadService.CreateSendServiceString(
              this.mRowTriggerPoint.Address.ToString("X"),
              byte.Parse(this.mRowTriggerPoint.DataLen)
            )
          );

          this.Send(processTriggerPoint);

          if (processTriggerPoint.Result != CommunicationResult.Success) {
            return;
          }

          // The trigger point is converted with the row's sign and decimal-place rules in
          // ConvertRecieveData and cast to a point index.
          int iTriggerPoint = ((int)this.ConvertRecieveData(this.mRowTriggerPoint, GetValueString(processTriggerPoint.RecvService[0])));
          #endregion

          #region 何ポイント目で取得開始されたかによる取得位置の修正

          #region トリガ前表示範囲取得
          RequestProcess processBeforeTrigger = new RequestProcess(byte.Parse(this.Axis.AxisNo, NumberStyles.HexNumber));
          processBeforeTrigger.SendService.Add(
            CalvaVik.SetupSystem.SS00051.Services.AddressParameterReadService.CreateSendServiceString(
              this.mRowBeforeTrigger.Address.ToString("X"),
              byte.Parse(this.mRowBeforeTrigger.DataLen)
            )
          );

          this.Send(processBeforeTrigger);

          if (processBeforeTrigger.Result != CommunicationResult.Success) {
            return;
          }

          int iBeforeTrigger = ((int)this.ConvertRecieveData(this.mRowBeforeTrigger, GetValueString(processBeforeTrigger.RecvService[0])));
          #endregion

          // The buffer wraps around, and the stored data should start iBeforeTrigger points before
          // the trigger; a negative start wraps: e.g. trigger 100 and pre-trigger range 300 with
          // 2048 points give -200, then 1848.
          int iStartPoint= (iTriggerPoint - iBeforeTrigger);

          // 取り出しの開始位置
          if(iStartPoint < 0) {
            iStartPoint = this.mBufferingPointLength + iStartPoint;
          }

          string recStr = null;
          // Each point is 4 bytes × 2 hex characters × 2 values = 16 characters, so the text from
          // the start point onward is moved in front of the text before it; with start 1848,
          // character 29568 becomes the first.
          if (iStartPoint > 0) {
            recStr = sbAll.ToString().Substring(iStartPoint * iDataLen * 2 * iPointDataCount) + sbAll.ToString().Substring(0, iStartPoint * iDataLen * 2 * iPointDataCount);
          } else {                                                                                    
            recStr = sbAll.ToString();
          }
          #endregion

          #region 各ポイントの2データを取り出し
          md.MeasureData1.Clear();
          md.MeasureData2.Clear();
          // Each 16-character point is split into its first 8 characters for MeasureData1 and the
          // next 8 for MeasureData2.
          for (int i = 0; i < recStr.Length; i += 16) {
            if (this.frmRun == null) { return; }
            if (this.frmRun.IsDisposed) { return; }
            if (!this.frmRun.Visible) { return; }
            if (!this.frmRun.IsHandleCreated) { return; }
            md.MeasureData1.Add(recStr.Substring(i, (iDataLen * 2)));
            md.MeasureData2.Add(recStr.Substring(i + (iDataLen*2), (iDataLen  * 2)));
          }
          #endregion

          // After the rotation the trigger lies iBeforeTrigger points from the start, so that
          // offset is stored as the trigger position.
          md.Trigger = iBeforeTrigger;

          // The result is added to measureinfo, and NormalBufferingPoint takes its point count
          // from md.
          measureinfo.MeasureNormalData.Add(md);

          measureinfo.NormalBufferingPoint = md.DataCount;
          //測定回数を進めて、次の測定に進む
          this.mMeasureCount++;
          #endregion

          #region 複数回測定の継続判定
          if (this.frmRun == null) { return; }
          if (this.frmRun.IsDisposed) { return; }
          if (!this.frmRun.Visible) { return; }
          if (!this.frmRun.IsHandleCreated) { return; }
          // Another measurement follows only when more than one is allowed and the raised count
          // has not passed the maximum: the new count is written and the dialog returns to Measure
          // mode. Otherwise the dialog closes with OK, which resumes ExecAction.
          if (1 < this.mMeasureMaxTimes && this.mMeasureCount <= this.mMeasureMaxTimes) {
            this.WriteMeasureCount(this.mMeasureCount);
            this.frmRun.MODE = FrmNmlRunMsg.MODE_TYPE.Measure;
            this.frmRun.TIMES = this.mMeasureCount;
          } else {
            //正常終了
            this.frmRun.Close(DialogResult.OK);
          }
          #endregion
        }

        /// <summary>
        /// 受信した文字表現を変換する。
        /// </summary>
        /// <param name="row">制限情報の行</param>
        /// <param name="value">16進数の文字列</param>
        /// <returns>変換後の数値</returns>
        private decimal ConvertRecieveData(DSAmpInfo.TBL_500_SetupApplicationAddressRow row, string value) {

          // Uses the same type rules as SetTorqueOrderInfo and WriteMeasureCount: 02 and 04 are
          // unsigned, 80 and 81 take decimal places from the axis, other codes from PointUnderLen,
          // or 0 when it is null.
          bool isSigned = true;
          if (row.DataTypeCode.Equals("02") || row.DataTypeCode.Equals("04")) { // 符号なし
            isSigned = false;
          }

          byte pointLen = 0;
          if (row.DataTypeCode.Equals("80")) { // 可変小数点数値型1
            pointLen = this.Axis.VariableDecimalPlace1;
          } else if (row.DataTypeCode.Equals("81")) { // 可変小数点数値型2
            pointLen = this.Axis.VariableDecimalPlace2;
          } else {
            if (!row.IsPointUnderLenNull()) {
              pointLen = byte.Parse(row.PointUnderLen);
            }
          }

          return ConvertUtil.ToNumber(value, pointLen, isSigned);
        }

        #endregion

        #region コンポーネントデザイナーで生成されたコード
        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing) {
            // components holds the designer-created components and is disposed with the form
            // before the base releases the rest.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region 値


        /// <summary>
        /// デザイナーのサポートに必要なメソッドです。
        /// このメソッドの内容をコード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent() {
          this.components = new System.ComponentModel.Container();
          System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmNormal));
          this.pnlTorque = new System.Windows.Forms.Panel();
          this.hexInputTorque = new CalvaVik.SetupSystem.SS00020.ExtDecimalHexaInput();
          this.lblTorqueRange = new System.Windows.Forms.Label();
          this.lblTorqueUnit = new System.Windows.Forms.Label();
          this.lblTorqueName = new System.Windows.Forms.Label();
          this.pnlFreqRange = new System.Windows.Forms.Panel();
          this.cmbFreqRange = new CalvaVik.SetupSystem.SS00020.ExtUnknownDropDownList();
          this.lblFreqRangeUnit = new System.Windows.Forms.Label();
          this.lblFreqRangeName = new System.Windows.Forms.Label();
          this.mnuMain = new CalvaVik.SetupSystem.SS00100.Control.SetupAppMenuStrip();
          this.mnuItemFile = new System.Windows.Forms.ToolStripMenuItem();
          this.mnuItemClose = new System.Windows.Forms.ToolStripMenuItem();
          this.pnlMeasTimeArea.SuspendLayout();
          this.pnlSettingsArea.SuspendLayout();
          this.grpSettings.SuspendLayout();
          this.pnlBase.SuspendLayout();
          this.pnlTorque.SuspendLayout();
          this.pnlFreqRange.SuspendLayout();
          this.mnuMain.SuspendLayout();
          this.SuspendLayout();
          //
          // pnlMeasTimeArea
          //
          resources.ApplyResources(this.pnlMeasTimeArea, "pnlMeasTimeArea");
          //
          // pnlSettingsArea
          //
          resources.ApplyResources(this.pnlSettingsArea, "pnlSettingsArea");
          //
          // grpMeasTime
          //
          resources.ApplyResources(this.grpMeasTime, "grpMeasTime");
          //
          // grpSettings
          //
          this.grpSettings.Controls.Add(this.pnlFreqRange);
          this.grpSettings.Controls.Add(this.pnlTorque);
          resources.ApplyResources(this.grpSettings, "grpSettings");
          //
          // pnlBase
          //
          resources.ApplyResources(this.pnlBase, "pnlBase");
          //
          // pnlTorque
          //
          this.pnlTorque.Controls.Add(this.hexInputTorque);
          this.pnlTorque.Controls.Add(this.lblTorqueRange);
          this.pnlTorque.Controls.Add(this.lblTorqueUnit);
          this.pnlTorque.Controls.Add(this.lblTorqueName);
          resources.ApplyResources(this.pnlTorque, "pnlTorque");
          this.pnlTorque.Name = "pnlTorque";
          //
          // hexInputTorque
          //
          this.hexInputTorque.AllowsReadOnlyUpDown = false;
          this.hexInputTorque.BackColor = System.Drawing.SystemColors.Window;
          this.hexInputTorque.DataType = CalvaVik.SetupSystem.SS00020.DataType.Int;
          this.hexInputTorque.DecimalPlaces = 0;
          this.hexInputTorque.DisplayType = CalvaVik.SetupSystem.SS00020.ExtDecimalHexaInput.DecimalHexaType.Hexa;
          this.hexInputTorque.ForeColor = System.Drawing.SystemColors.ControlText;
          this.hexInputTorque.HexaZeroPadding = true;
          this.hexInputTorque.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
          this.hexInputTorque.InputBackColor = System.Drawing.SystemColors.Window;
          this.hexInputTorque.IsError = false;
          resources.ApplyResources(this.hexInputTorque, "hexInputTorque");
          this.hexInputTorque.MaxValue = new decimal(new int[] {
            15,
            0,
            0,
            0});
          this.hexInputTorque.MaxValueHex = "F";
          this.hexInputTorque.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
          this.hexInputTorque.MinValueHex = "0";
          this.hexInputTorque.Name = "hexInputTorque";
          this.hexInputTorque.NumberAlign = System.Windows.Forms.HorizontalAlignment.Right;
          this.hexInputTorque.ReadOnly = false;
          this.hexInputTorque.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
          this.hexInputTorque.TextX = "00000000";
          this.hexInputTorque.ThousandsSeparator = false;
          this.hexInputTorque.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
          //
          // lblTorqueRange
          //
          this.lblTorqueRange.AutoEllipsis = true;
          resources.ApplyResources(this.lblTorqueRange, "lblTorqueRange");
          this.lblTorqueRange.Name = "lblTorqueRange";
          //
          // lblTorqueUnit
          //
          resources.ApplyResources(this.lblTorqueUnit, "lblTorqueUnit");
          this.lblTorqueUnit.Name = "lblTorqueUnit";
          //
          // lblTorqueName
          //
          resources.ApplyResources(this.lblTorqueName, "lblTorqueName");
          this.lblTorqueName.Name = "lblTorqueName";
          //
          // pnlFreqRange
          //
          this.pnlFreqRange.Controls.Add(this.cmbFreqRange);
          this.pnlFreqRange.Controls.Add(this.lblFreqRangeUnit);
          this.pnlFreqRange.Controls.Add(this.lblFreqRangeName);
          resources.ApplyResources(this.pnlFreqRange, "pnlFreqRange");
          this.pnlFreqRange.Name = "pnlFreqRange";
          //
          // cmbFreqRange
          //
          this.cmbFreqRange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
          this.cmbFreqRange.FormattingEnabled = true;
          this.cmbFreqRange.IsError = false;
          resources.ApplyResources(this.cmbFreqRange, "cmbFreqRange");
          this.cmbFreqRange.Name = "cmbFreqRange";
          //
          // lblFreqRangeUnit
          //
          resources.ApplyResources(this.lblFreqRangeUnit, "lblFreqRangeUnit");
          this.lblFreqRangeUnit.Name = "lblFreqRangeUnit";
          //
          // lblFreqRangeName
          //
          resources.ApplyResources(this.lblFreqRangeName, "lblFreqRangeName");
          this.lblFreqRangeName.Name = "lblFreqRangeName";
          //
          // mnuMain
          //
          this.mnuMain.AllowMerge = false;
          this.mnuMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuItemFile});
          resources.ApplyResources(this.mnuMain, "mnuMain");
          this.mnuMain.Name = "mnuMain";
          //
          // mnuItemFile
          //
          this.mnuItemFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuItemClose});
          this.mnuItemFile.Name = "mnuItemFile";
          resources.ApplyResources(this.mnuItemFile, "mnuItemFile");
          //
          // mnuItemClose
          //
          this.mnuItemClose.Name = "mnuItemClose";
          resources.ApplyResources(this.mnuItemClose, "mnuItemClose");
          //
          // FrmNormal
          //
          resources.ApplyResources(this, "$this");
          this.Controls.Add(this.mnuMain);
          this.Name = "FrmNormal";
          this.Controls.SetChildIndex(this.mnuMain, 0);
          this.Controls.SetChildIndex(this.pnlBase, 0);
          this.pnlMeasTimeArea.ResumeLayout(false);
          this.pnlMeasTimeArea.PerformLayout();
          this.pnlSettingsArea.ResumeLayout(false);
          this.pnlSettingsArea.PerformLayout();
          this.grpSettings.ResumeLayout(false);
          this.pnlBase.ResumeLayout(false);
          this.pnlBase.PerformLayout();
          this.pnlTorque.ResumeLayout(false);
          this.pnlTorque.PerformLayout();
          this.pnlFreqRange.ResumeLayout(false);
          this.pnlFreqRange.PerformLayout();
          this.mnuMain.ResumeLayout(false);
          this.mnuMain.PerformLayout();
          this.ResumeLayout(false);
          this.PerformLayout();

        }
        #region フィールド
        /// <summary>
        /// Container for the designer-created components, disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        #endregion
        #region フィールド
        private System.Windows.Forms.Panel pnlTorque;
        #endregion
        #region フィールド
        /// <summary>
        /// Torque input whose data type, decimal places and limits are replaced by
        /// SetTorqueOrderInfo, so the designer's 0 to F range does not apply at run time.
        /// </summary>
        private CalvaVik.SetupSystem.SS00020.ExtDecimalHexaInput hexInputTorque;
        #endregion
        #region フィールド
        private System.Windows.Forms.Label lblTorqueRange;
        #endregion
        #region フィールド
        private System.Windows.Forms.Label lblTorqueUnit;
        #endregion
        #region フィールド
        private System.Windows.Forms.Label lblTorqueName;
        #endregion
        #region フィールド
        private System.Windows.Forms.Panel pnlFreqRange;
        #endregion
        #region フィールド
        /// <summary>
        /// Frequency-range list bound to the sorted amplifier table in SetMeasureFrequency;
        /// BeforeActionProc writes its SelectedValue to the servo.
        /// </summary>
        private CalvaVik.SetupSystem.SS00020.ExtUnknownDropDownList cmbFreqRange;
        #endregion
        #region フィールド
        private System.Windows.Forms.Label lblFreqRangeUnit;
        #endregion
        #region フィールド
        private System.Windows.Forms.Label lblFreqRangeName;
        #endregion
        #region フィールド
        /// <summary>
        /// Menu strip whose height ResizeWindowSize adds to the window.
        /// </summary>
        private CalvaVik.SetupSystem.SS00100.Control.SetupAppMenuStrip mnuMain;
        #endregion
        #region フィールド
        private System.Windows.Forms.ToolStripMenuItem mnuItemFile;
        #endregion
        #region フィールド
        /// <summary>
        /// Close menu item whose Click handler is attached in OnShown.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem mnuItemClose;
        #endregion
        #endregion
    #endregion
  }
}
