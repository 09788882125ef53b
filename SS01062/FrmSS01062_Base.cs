/*
 * A base form for the pages of a position-tuning dialog, sharing tuning info, address info and an
 * axis manager with its subclasses. Each navigation method records a direction in PageNavigate,
 * sets a matching DialogResult and closes the form, re-running itself on the UI thread if called
 * from another thread. On load it subscribes to the axis manager's connection-state event and puts
 * the axis name in the title. On close it unsubscribes. Any connection-state change closes the
 * form with Abort.
 */
using System;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using CalvaVik.SetupSystem.SS01062.Data;
using CalvaVik.SetupSystem.SS00080;
using CalvaVik.SetupSystem.SS00090;
using CalvaVik.SetupSystem.SS00000;
using CalvaVik.SetupSystem.SS01062.Properties;

namespace CalvaVik.SetupSystem.SS01062
{
    public partial class FrmSS01062_Base : Form
    {
        protected const string MsgID_WarningCantExec = "MSG_W062";

        /// <summary>
        /// Back pairs with Retry, Next with OK and Exit with Cancel; NavigateError also records
        /// Exit but with Abort, so only DialogResult tells an error apart from a normal exit.
        /// </summary>
        public TuningCommonInfo.Navigate PageNavigate;

        AxisManager axisMngr;
        /// <summary>
        /// Numeric form of axisNoHex, kept in step only by the AxisNoHex setter.
        /// </summary>
        byte axisNo;
        string axisNoHex;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FrmSS01062_Base()
        {
            InitializeComponent();
        }

        /// <summary>
        /// チューニング情報
        /// </summary>
        public TuningCommonInfo TuningInfo
        {
            get;set;
        }

        /// <summary>
        /// アプリケーションアドレス情報
        /// </summary>
        public ApplicationAddressInfoManager AppAddrInfo
        {
            get;set;
        }

        /// <summary>
        /// 軸管理情報
        /// </summary>
        public AxisManager Axis
        {
            get
            {
                return axisMngr;
            }
            set
            {
                axisMngr = value;

                // Assigning null clears the manager but keeps the previous AxisNoHex and AxisName.
                if (value != null)
                {
                    this.AxisNoHex = axisMngr.AxisNo;
                    this.AxisName = axisMngr.AxisName;
                }
            }
        }

        /// <summary>
        /// 軸番号(16進数文字列)
        /// </summary>
        public string AxisNoHex
        {
            get
            {
                return axisNoHex;
            }
            protected set
            {
                axisNoHex = value;

                byte resultNo;
                // With HexNumber, "0A" gives 10; a null string, a "0x" prefix or a value above FF
                // fails, leaving resultNo 0, so axisNo becomes 0.
                byte.TryParse(value, System.Globalization.NumberStyles.HexNumber, null, out resultNo);
                this.axisNo = resultNo;
            }
        }

        /// <summary>
        /// 軸名
        /// </summary>
        public string AxisName
        {
            get;
            protected set;
        }


        /// <summary>
        /// Default hook that reports success; subclasses can override it to refuse loading.
        /// </summary>
        public virtual bool PrepareLoad()
        {
            return true;
        }


        /// <summary>
        /// 戻るページに移動
        /// </summary>
        public virtual bool NavigateBack()
        {
            // デリゲートで記述
            MethodInvoker mi_NavigateBack = () =>
            {
                // A virtual call, so a subclass override is what runs on the UI thread.
                this.NavigateBack();
            };

            // 画面プロパティの値を更新するため、InvokeRequired：
            // フォームが作成されたスレッド以外のスレッドからコントロールのメソッド又はプロパティ呼び出された場合,
            // True を返す。
            if (this.InvokeRequired)
            {
                // Invoke blocks until the UI-thread call finishes, then true is returned whatever
                // that call returned.
                this.Invoke(mi_NavigateBack);
                return true;
            }

            this.PageNavigate = TuningCommonInfo.Navigate.Back;
            // Retry marks a backward move, so a caller can tell Back apart from Next's OK.
            this.DialogResult = DialogResult.Retry;
            this.Close();
            return true;
        }

        /// <summary>
        /// 次のページに移動
        /// </summary>
        public virtual bool NavigateNext()
        {
            // デリゲートで記述
            MethodInvoker mi_NavigateNext = () =>
            {
                this.NavigateNext();
            };

            // 画面プロパティの値を更新するため、InvokeRequired：
            // フォームが作成されたスレッド以外のスレッドからコントロールのメソッド又はプロパティ呼び出された場合,
            // True を返す。
            if (this.InvokeRequired)
            {
                this.Invoke(mi_NavigateNext);
                return true;
            }

            this.PageNavigate = TuningCommonInfo.Navigate.Next;
            this.DialogResult = DialogResult.OK;
            this.Close();
            return true;
        }

        /// <summary>
        /// 終了
        /// </summary>
        public virtual void NavigateExit()
        {
            // デリゲートで記述
            MethodInvoker mi_NavigateExit = () =>
            {
                this.NavigateExit();
            };

            // 画面プロパティの値を更新するため、InvokeRequired：
            // フォームが作成されたスレッド以外のスレッドからコントロールのメソッド又はプロパティ呼び出された場合,
            // True を返す。
            if (this.InvokeRequired)
            {
                this.Invoke(mi_NavigateExit);
                return;
            }

            this.PageNavigate = TuningCommonInfo.Navigate.Exit;
            // Cancel marks a normal exit.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// エラー
        /// </summary>
        public virtual void NavigateError()
        {
            // デリゲートで記述
            MethodInvoker mi_NavigateError = () =>
            {
                this.NavigateError();
            };

            // 画面プロパティの値を更新するため、InvokeRequired：
            // フォームが作成されたスレッド以外のスレッドからコントロールのメソッド又はプロパティ呼び出された場合,
            // True を返す。
            if (this.InvokeRequired)
            {
                this.Invoke(mi_NavigateError);
                return;
            }

            this.PageNavigate = TuningCommonInfo.Navigate.Exit;
            // Abort marks an error, the same result OnAxisStateChanged uses.
            this.DialogResult = DialogResult.Abort;
            this.Close();
        }

        /// <summary>
        /// Closes on every connection-state change without checking the new state; subclasses can
        /// override it to react differently.
        /// </summary>
        protected virtual void OnAxisStateChanged()
        {
            // 画面が閉じたことを伝える
            this.DialogResult = DialogResult.Abort;
            this.Close();
        }

        /// <summary>
        /// イベントハンドラを初期化する
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // 軸との接続状態を監視するイベント
            if (this.axisMngr != null)
            {
                // Only subscribes if Axis was assigned before the form loaded; a manager set later
                // is never watched.
                this.axisMngr.ConnectStateChanged += new EventHandler(axisMngr_ConnectStateChanged);

                // The axis number is passed as a format argument to the resource string, and the
                // result goes in brackets after the dialog title.
                string axisName = ApplicationResourceManager.GetString("SS00000_001", axisMngr.AxisNo);

                this.Text = Resources.Title_PositionTuningDialog + "(" + axisName + ")";
            }
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
        }

        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            base.OnClosing(e);
        }

        /// <summary>
        /// 後片付け正常系
        /// </summary>
        protected override void OnClosed(EventArgs e)
        {
            // 軸との接続状態を監視するイベント
            if (this.axisMngr != null)
            {
                // A new delegate for the same method and target compares equal, so this removes
                // the subscription made in OnLoad. Without it, the axis manager would keep a
                // reference to the closed form and keep calling it.
                this.axisMngr.ConnectStateChanged -= new EventHandler(axisMngr_ConnectStateChanged);
            }

            base.OnClosed(e);
        }

        void axisMngr_ConnectStateChanged(object sender, EventArgs e)
        {
            // デリゲートで記述
            MethodInvoker mi_OnAxisStateChanged = () =>
            {
                this.OnAxisStateChanged();
            };

            // 画面プロパティの値を更新するため、InvokeRequired：
            // フォームが作成されたスレッド以外のスレッドからコントロールのメソッド又はプロパティ呼び出された場合,
            // True を返す。
            if (this.InvokeRequired)
            {
                // BeginInvoke queues the close without blocking the thread that raised the event,
                // unlike the blocking Invoke used by the navigation methods.
                this.BeginInvoke(mi_OnAxisStateChanged);
                return;
            }

            this.OnAxisStateChanged();
        }

        protected override void Dispose(bool disposing)
        {
            // components stays null unless the designer creates it, so it is only disposed when
            // present.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
