/*
 * Makes a check box that is checked only while the left mouse button or the Space key is held on
 * it, and raises PressingStateChanged each time that state flips. Mouse and key handlers set or
 * clear two flags, and updatePressingState writes their OR into the inherited Checked, whose
 * change handler then raises the event. In polling mode a Windows Forms timer, created with the
 * handle and disposed with it, asks the OS for the current button and key state and clears any
 * flag whose input is no longer down. The inherited check properties are hidden and their setters
 * drop the value, so callers cannot change the state directly.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Windows.Forms;

namespace CalvaVik.SetupSystem.SS00020
{
    /// <summary>
    /// 押下げ中のみONとなるチェックボックス
    /// </summary>
    [Description("押下げ中のみONとなるチェックボックス")]
    [ToolboxBitmap(typeof(CheckBox))]
    [ToolboxItem(true)]
    public class PressHoldCheckBox : CheckBox
    {
        /// <summary> ポーリング時のデフォルト呼び出し周期、単位はms </summary>
        const int DefaultPollingInterval = 100;

        /// <summary> ON状態変更イベントオブジェクト </summary>
        EventHandler eventPressingStateChanged;

        /// <summary> ポーリング状態設定プロパティのプロパティ値 </summary>
        private bool propPollingMode = false;
        /// <summary> ポーリング呼び出し周期設定プロパティのプロパティ値 [ms] </summary>
        private int propPollingInterval = DefaultPollingInterval;

        /// <summary> ポーリングタイマー </summary>
        private System.Windows.Forms.Timer pollingTimer = null;

        /// <summary> マウスON状態フラグ </summary>
        private bool mousePressing = false;
        /// <summary> キーON状態フラグ </summary>
        private bool keyPressing = false;


        /// <summary>
        /// Container created by InitializeComponent and disposed in Dispose(true); nothing in this
        /// class adds to it.
        /// </summary>
        private System.ComponentModel.IContainer components;

        #region Windows API
        // ・アプリケーション状態非依存でキー押下状態を取得するために使用
        // ・入力処理で差し込める mevent.SuppressKeyPress が効かないケースがある
        [System.Runtime.InteropServices.DllImport("User32.dll", EntryPoint = "GetAsyncKeyState")]
        private static extern short GetAsyncKeyState(System.Windows.Forms.Keys vKey);
        #endregion


        /// <summary>
        /// 押下げ中のみONとなるチェックボックスのデフォルトコンストラクタ
        /// </summary>
        public PressHoldCheckBox()
        {
            // InitializeComponent runs first so components exists; initInstance then forces the
            // inherited check settings this control relies on, such as AutoCheck off.
            InitializeComponent();
            initInstance();
        }


        #region プロパティ
        /// <summary>
        /// ポーリング状態設定プロパティ
        /// <para>
        /// 特定のイベントを監視することで状態変更を検知する通常の状態検査にするか
        /// あるいはポーリングによって状態検査を行う設定にするか
        /// </para>
        /// </summary>
        [Browsable(true)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        [DefaultValue(false)]
        public bool PollingMode
        {
            get
            {
                return this.propPollingMode;
            }
            set
            {
                // The value is stored even without a handle; pollingTimer is null then, and
                // OnHandleCreated applies the stored mode when it builds the timer.
                this.propPollingMode = value;

                // 状態が変わったら即反映
                if (this.pollingTimer != null)
                {
                    // Turning the mode off stops ticks at once and leaves both flags as they were;
                    // turning it on starts ticks at the current interval.
                    this.pollingTimer.Enabled = this.propPollingMode;
                }
            }
        }


        /// <summary>
        /// ポーリング呼び出し周期プロパティ
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [DefaultValue(DefaultPollingInterval)]
        public int PollingInterval
        {
            get
            {
                return this.propPollingInterval;
            }
            set
            {
                // Zero or negative values are rejected before storing: setting 0 throws
                // ArgumentException and the previous interval, 100 ms by default, stays.
                if (value <= 0)
                {
                    throw new ArgumentException();
                }
                this.propPollingInterval = value;

                // 周期が変わったら即反映
                if (this.pollingTimer != null)
                {
                    // A live timer takes the new period at once; without a handle the stored value
                    // is used when OnHandleCreated creates the timer.
                    this.pollingTimer.Interval = this.propPollingInterval;
                }
            }
        }
        #endregion


        #region オーバーライドプロパティ
        /// <summary>
        /// 押下げ状態取得プロパティ
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        public bool PressingState
        {
            get
            {
                // Reads the inherited Checked, which updatePressingState keeps equal to
                // mousePressing OR keyPressing.
                return base.Checked;
            }
        }


        /// <summary>
        /// 自動チェックを隠蔽して押下げ中フラグのみになるように強制するプロパティ
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Obsolete("このコントロールでは利用不可")]
        [DefaultValue(false)]
        public new bool AutoCheck
        {
            get
            {
                return base.AutoCheck;
            }
            // The value is dropped; initInstance fixed the inherited AutoCheck to false so a click
            // does not toggle Checked by itself and override the flag-driven state.
            set
            {
                // 設定させない
            }
        }


        /// <summary>
        /// ON/OFF表示状態を隠蔽して押下げ中フラグとOFF表示がそれぞれON/OFFに対応するように強制するプロパティ
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Obsolete("このコントロールでは利用不可")]
        [DefaultValue(false)]
        [Bindable(false)]
        public new bool Checked
        {
            get
            {
                return base.Checked;
            }
            // Assignments are dropped so the state reported by PressingState can only be changed
            // through base.Checked inside this class.
            set
            {
                // 設定させない
            }
        }


        /// <summary>
        /// ON/OFF表示状態を隠蔽して押下げ中フラグとOFF表示がそれぞれON/OFFに対応するように強制するプロパティ
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Obsolete("このコントロールでは利用不可")]
        [DefaultValue(CheckState.Unchecked)]
        [Bindable(false)]
        public new CheckState CheckState
        {
            get
            {
                return base.CheckState;
            }
            // Dropped for the same reason; CheckState follows base.Checked as Checked or
            // Unchecked.
            set
            {
                // 設定させない
            }
        }


        /// <summary>
        /// 押下げ中/自動チェック状態、継承の押下げ中/自動チェック状態の関係性を隠蔽して使用することを禁止する状態強制用プロパティ
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Obsolete("このコントロールでは利用不可")]
        [DefaultValue(false)]
        [Bindable(false)]
        public new bool ThreeState
        {
            get
            {
                return base.ThreeState;
            }
            // Dropped; initInstance keeps ThreeState false so CheckState never becomes
            // Indeterminate.
            set
            {
                // 設定させない
            }
        }
        #endregion


        #region オーバーライドイベント
        /// <summary>
        /// 押下げ状態が変化したときに発生するイベントを通知するイベントハンドラ登録/解除メソッド
        /// </summary>
        public event EventHandler PressingStateChanged
        {
            // Synchronized locks on this instance during add and remove, so subscriptions from
            // several threads are combined one at a time.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.eventPressingStateChanged += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.eventPressingStateChanged -= value;
            }
        }


        /// <summary>
        /// ON/OFF表示状態が変化したときに発生するイベントを通知するイベントハンドラ登録/解除メソッド
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public new event EventHandler CheckedChanged
        {
            add
            {
                // Forwards to the base event unchanged; redeclaring it only hides it from the
                // designer and editor, and its handlers still run at the same moments as
                // PressingStateChanged.
                base.CheckedChanged += value;
            }
            remove
            {
                base.CheckedChanged -= value;
            }
        }


        /// <summary>
        /// ON/OFF表示状態が変化したときに発生するイベントを通知するイベントハンドラ登録/解除メソッド
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public new event EventHandler CheckStateChanged
        {
            add
            {
                // Forwards to the base event unchanged, hidden the same way as CheckedChanged.
                base.CheckStateChanged += value;
            }
            remove
            {
                base.CheckStateChanged -= value;
            }
        }
        #endregion


        #region オーバーライドメソッド
        #region オーバーライドメソッド：基本操作
        /// <summary>
        /// ハンドル作成時に呼ばれるメソッドをオーバーライドして変化検査用ポーリングタイマー初期化を行う
        /// </summary>
        /// <param name="e">付加情報</param>
        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);

            // A new timer is made on each handle creation because OnHandleDestroyed disposes the
            // old one; a recreated handle therefore gets a timer with the current PollingInterval
            // and PollingMode.
            this.pollingTimer = new System.Windows.Forms.Timer();
            // ポーリング経過時のイベントハンドラを登録
            this.pollingTimer.Tick += 
                new EventHandler((s, a) => { this.pollKeyState(); });

            // ポーリング間隔を設定
            this.pollingTimer.Interval = this.PollingInterval;

            // ポーリングタイマーが有効ならタイマーを動かし始める
            this.pollingTimer.Enabled = this.PollingMode;
        }


        /// <summary>
        /// ハンドル解放時に呼ばれるメソッドをオーバーライドしてポーリングタイマーを停止する
        /// </summary>
        /// <param name="e">付加情報</param>
        protected override void OnHandleDestroyed(EventArgs e)
        {
            // タイマーの後始末
            if (this.pollingTimer != null)
            {
                // 止める
                this.pollingTimer.Dispose();
                // 念のため参照を無効化
                this.pollingTimer = null;
            }

            // Base handling runs after the timer is released; pollingTimer stays null until the
            // next handle creation, so the mode and interval setters only store values meanwhile.
            base.OnHandleDestroyed(e);
        }
        
        
        /// <summary>
        /// ポーリングタイマー停止またはコンポーネントの破棄をする
        /// </summary>
        /// <param name="disposing">リソースを適切に破棄 true /リソースをファイナライザで解放 false</param>
        protected override void Dispose(bool disposing)
        {
            // The timer is released here as well as in OnHandleDestroyed; the null check and reset
            // make whichever runs second do nothing.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }

                // タイマーの後始末
                if (this.pollingTimer != null)
                {
                    // 止める
                    this.pollingTimer.Dispose();
                    // 念のため参照を無効化
                    this.pollingTimer = null;
                }
            }
            base.Dispose(disposing);
        }
        #endregion

        #region オーバーライドメソッド：抽象処理
        /// <summary>
        /// ON/OFF表示状態が変化したときに押下げ中フラグの変化イベントを起動するメソッド
        /// </summary>
        /// <param name="e">イベントハンドラの起動時の付加情報</param>
        protected override void OnCheckedChanged(EventArgs e)
        {
            // Base runs first, so CheckedChanged subscribers hear of the change before
            // PressingStateChanged subscribers.
            base.OnCheckedChanged(e);

            // 登録されていればそのイベントを，起動する
            if (this.eventPressingStateChanged != null)
            {
                // Raised on every change of the inherited Checked, e.g. false to true when the
                // first of mouse or Space goes down, but not when the second joins while Checked
                // is already true.
                this.eventPressingStateChanged(this, EventArgs.Empty);
            }
        }
        #endregion

        #region オーバーライドメソッド：入力検知
        /// <summary>
        /// ポーリングモードが無効のとき利用されるマウスボタン押下げ状態検出メソッド
        /// </summary>
        /// <param name="mevent"></param>
        protected override void OnMouseDown(System.Windows.Forms.MouseEventArgs mevent)
        {
            // Not gated by PollingMode, so a left press sets mousePressing in both modes; polling
            // can only clear it. Other buttons are ignored.
            base.OnMouseDown(mevent);

            // 左クリック
            if (MouseButtons.Left == mevent.Button)
            {
                // 押下げ中
                this.mousePressing = true;
                // 状態を反映
                this.updatePressingState();
            }
        }


        /// <summary>
        /// ポーリングモードが無効のとき利用されるマウスボタン押下げられ状態検出メソッド
        /// </summary>
        /// <param name="mevent"></param>
        protected override void OnMouseUp(System.Windows.Forms.MouseEventArgs mevent)
        {
            // Clears only the mouse flag: releasing the button while Space is held leaves false OR
            // true, so the box stays checked.
            base.OnMouseUp(mevent);

            // 左クリック
            if (MouseButtons.Left == mevent.Button)
            {
                // 押下げ中解除
                this.mousePressing = false;
                // 状態を反映
                this.updatePressingState();
            }
        }


        /// <summary>
        /// ポーリングモードが無効のとき利用されるマウスフォーカス状態検出メソッド
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseCaptureChanged(EventArgs e)
        {
            // Base runs first so Capture already reflects the change when it is read below.
            base.OnMouseCaptureChanged(e);

            // ポーリング時には使わない
            if (this.PollingMode)
            {
                return;
            }

            // When capture is lost while the button is held, no MouseUp may reach this control, so
            // the mouse flag is cleared here. In polling mode the timer's OS query handles the
            // release instead.
            if (!this.Capture)
            {
                // 押下げ中解除
                this.mousePressing = false;
                // 状態を反映
                this.updatePressingState();
            }
        }


        /// <summary>
        /// ポーリングモードが無効のとき利用されるキーボードボタン押下げ状態検出メソッド
        /// </summary>
        /// <param name="kevent"></param>
        protected override void OnKeyDown(System.Windows.Forms.KeyEventArgs kevent)
        {
            // KeyData includes modifiers, so Shift+Space arrives as Space|Shift and does not set
            // the flag; only a bare Space press does.
            base.OnKeyDown(kevent);

            // スペースの場合
            if (Keys.Space == kevent.KeyData)
            {
                // 押下げ中
                this.keyPressing = true;
                // 状態を反映
                this.updatePressingState();
            }
        }


        /// <summary>
        /// ポーリングモードが無効のとき利用されるキーボードボタン押下げ状態検出へ制御を移るメソッド
        /// </summary>
        /// <param name="kevent"></param>
        protected override void OnKeyUp(System.Windows.Forms.KeyEventArgs kevent)
        {
            // KeyCode ignores modifiers, so a press started with bare Space still ends when Space
            // is released with Shift held.
            base.OnKeyUp(kevent);

            // スペースの場合
            if (Keys.Space == kevent.KeyCode)
            {
                // 押下げ中解除
                this.keyPressing = false;
                // 状態を反映
                this.updatePressingState();
            }
        }


        /// <summary>
        /// フォーカスを失った時のメソッドをオーバーライド
        /// </summary>
        /// <param name="e">付加情報</param>
        protected override void OnLostFocus(EventArgs e)
        {
            // Base runs before the flags are touched.
            base.OnLostFocus(e);

            // ポーリング時には使わない
            if (this.PollingMode)
            {
                return;
            }

            // 押下げ中解除
            this.mousePressing = false;
            // Both flags are cleared together because key and mouse releases that happen after
            // focus moves away may not arrive here; polling mode relies on the timer instead.
            this.keyPressing = false;
            // 状態を反映
            this.updatePressingState();
        }
        #endregion
        #endregion


        /// <summary>
        /// 初期メソッド、オブジェクトのみで必要な定数を設定する
        /// </summary>
        private void initInstance()
        {
            // Off so the base class never toggles Checked on click; only updatePressingState
            // changes it.
            base.AutoCheck = false;
            // Starts unchecked, matching both flags being false.
            base.Checked = false;
            base.CheckState = CheckState.Unchecked;
            // Two-state only, so CheckState stays Checked or Unchecked.
            base.ThreeState = false;
        }


        /// <summary>
        /// 押下げ中フラグを更新する
        /// </summary>
        private void updatePressingState()
        {
            // 自身の押下げ中状態は継承チェックボックスのON/OFFに比例
            base.Checked = (this.mousePressing || this.keyPressing);
        }


        #region ポーリング用メソッドと関連コード
        /// <summary>
        /// 定期呼び出しで自身のキー状態を調べて押下げ中フラグを更新する
        /// </summary>
        private void pollKeyState()
        {
            // ハンドルが無い
            if (!this.IsHandleCreated)
            {
                // Ticks that come without a handle do nothing.
                return;
            }

            // コントロールが廃棄
            if (this.IsDisposed)
            {
                // タイマーが動いていたら止める
                if (this.pollingTimer != null)
                {
                    // Stop keeps the timer object; it is disposed later by OnHandleDestroyed or
                    // Dispose.
                    this.pollingTimer.Stop();
                }
                return;
            }

            // GetAsyncKeyState reads the physical state at call time whichever window has focus;
            // the high bit 0x8000 set means down, e.g. a short of -32767 (0x8001) gives nonzero.
            short stateL = GetAsyncKeyState(System.Windows.Forms.Keys.LButton);
            // OSから状態取得
            bool isMouseButtonLeft = (0 != (stateL & 0x8000));
            // mousePressingフラグを更新
            if (!isMouseButtonLeft)
            {
                // Only clears: a button held elsewhere never sets the flag, so polling can end a
                // press but never start one.
                this.mousePressing = false;
            }

            // Same OS query for the Space key, independent of the mouse result above.
            short stateSp = GetAsyncKeyState(System.Windows.Forms.Keys.Space);
            // OSから状態取得
            bool isSpaceKeyDown = (0 != (stateSp & 0x8000));
            // keyPressingフラグを更新
            if (!isSpaceKeyDown)
            {
                // Clears the key flag when Space is up even if KeyUp was never delivered, e.g.
                // after focus moved during the press.
                this.keyPressing = false;
            }

            // 状態を反映
            this.updatePressingState();
        }
        #endregion


        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion
    }
}
