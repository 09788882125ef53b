/*
 * Holds the state shared by the parameter editor panes of one axis: axis and amplifier identity,
 * parameter and amplifier tables, and the current, requested and file-selected motor. Almost every
 * property is a plain auto-property with no checks. Assigning SystemInformations raises
 * SystemInfoChanged at once. The motor properties raise nothing, so MotorInfoChanged is only
 * raised when code calls NotifyChangeMotorInfo after changing them.
 */
using System;
using CalvaVik.SetupSystem.SS00081;
using CalvaVik.SetupSystem.SS00080;
using CalvaVik.SetupSystem.SS00095;
using CalvaVik.SetupSystem.SS00090;

namespace CalvaVik.SetupSystem.SS02000.ParameterEditControls
{
    /// <summary>
    /// ControlBaseの情報を保持します。
    /// </summary>
    internal class ParameterEditInfo
    {
        /// <summary>
        /// モータ組合せの変更イベントを提供します。
        /// </summary>
        public event EventHandler<EventArgs> MotorInfoChanged;

        /// <summary>
        /// システム情報の変更イベントを提供します。
        /// </summary>
        public event EventHandler<EventArgs> SystemInfoChanged;

        /// <summary>
        /// サーボアンプ情報。
        /// </summary>
        private SystemInfo[] mSystemInformations;

        /// <summary>
        /// 軸No
        /// </summary>
        public string AxisNo
        {
            get;
            set;
        }

        /// <summary>
        /// 軸名称
        /// </summary>
        public string AxisName
        {
            get;
            set;
        }

        /// <summary>
        /// 自動認識メインIDを取得または設定する
        /// </summary>
        public string AmpMainID
        {
            get;
            set;
        }

        /// <summary>
        /// 自動認識サブIDを取得または設定する
        /// </summary>
        public string AmpSubID
        {
            get;
            set;
        }

        /// <summary>
        /// パターンコードを取得または設定する。
        /// </summary>
        public string PatternCode
        {
            get;
            set;
        }

        /// <summary>
        /// アンプ型名取得します。
        /// </summary>
        public string AmpModel
        {
            get;
            set;
        }

        /// <summary>
        /// モータ型名取得します。
        /// </summary>
        public string MotorModel
        {
            get;
            set;
        }


        /// <summary>
        /// パラメータが書込み可能か
        /// </summary>
        public bool ParameterWritable
        {
            // When false, the motor pane disables both of its buttons.
            get;
            set;
        }

        /// <summary>
        /// FS-J安全モジュールを使用中か否かを設定します。
        /// </summary>
        public bool IsSafetyModule
        {
            get;
            set;
        }
        /// <summary>
        /// パラメータ情報を取得または設定する
        /// </summary>
        public ParameterTable ParameterTable
        {
            get;
            set;
        }

        /// <summary>
        /// アンプ情報リストを取得または設定する
        /// </summary>
        public DSAmpInfo.TBL_010_AmpDataTable AmpInfoTable
        {
            get;
            set;
        }

        /// <summary>
        /// アドレス情報を取得または設定する
        /// </summary>
        public DSAmpInfo.TBL_500_SetupApplicationAddressDataTable AmpAddressTable
        {
            // The motor pane reads motor file locations from this table and looks up setup rows in
            // it with SelectRow.
            get;
            set;
        }

        /// <summary>
        /// サーボアンプ情報を取得または設定する
        /// </summary>
        public SystemInfo[] SystemInformations
        {
            get { return mSystemInformations; }
            // Every assignment raises the event, even of the same array or null, and the handlers
            // run on the assigning thread.
            set
            {
                mSystemInformations = value;
                if (SystemInfoChanged != null)
                {
                    // 登録されたイベントを発生させます。
                    SystemInfoChanged(this, new EventArgs());
                }
            }
        }

        /// <summary>
        /// 現在組合せで設定しているモータ組合せを取得または設定する。
        /// </summary>
        public MotorFileManager MotorFile
        {
            // Set by the motor selection dialog and set to null when auto-setting starts.
            get;
            set;
        }

        /// <summary>
        /// 現在接続されているモータを取得または設定する。
        /// </summary>
        public MotorInfo CurrentMotor
        {
            // Null, or any empty code, disables the motor pane's buttons and clears its
            // current-motor label.
            get;
            set;
        }

        /// <summary>
        /// モータ変更の要求を送信するモータを取得または設定する。
        /// </summary>
        public MotorInfo ChangeMotor
        {
            // The requested motor shown in the input label; it is replaced by a dialog choice and
            // set to null when auto-setting starts.
            get;
            set;
        }

        /// <summary>
        /// 軸情報を取得または設定する。
        /// </summary>
        public AxisManager Axis
        {
            // Null hides the auto-setting button. Its AxisNo is parsed as hexadecimal when
            // requests are built.
            get;
            set;
        }

        /// <summary>
        /// ファイルパスを取得または設定します。
        /// </summary>
        public string FilePath
        {
            get;
            set;
        }

        /// <summary>
        /// モータ組合せの変更通知を行います。
        /// </summary>
        internal void NotifyChangeMotorInfo()
        {
            // With no subscribers nothing happens. Handlers run on the caller's thread, so the
            // motor pane marshals its own refresh to the UI thread.
            if (this.MotorInfoChanged != null)
            {
                // 登録されたイベントを発生させます。
                this.MotorInfoChanged(this, new EventArgs());
            }
        }
    }
}
