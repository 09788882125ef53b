/*
 * Pop-up notice that centres itself over its parent and removes and disposes itself on a timer, a
 * mouse press, or loss of focus. Adding it to a parent re-centres it, raises it and asks for
 * focus. OnLoad wires the close handlers. The close timer starts only when focus actually enters
 * the panel, through OnEnter.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CalvaVik.SetupSystem.SS00001.Extensions;

namespace CalvaVik.SetupSystem.SS00020 {

    /// <summary>フォーム上に指定のメッセージを表示する。</summary>
    public partial class NotifyMessagePanel : UserControl {
        /// <summary>
        /// A null default clears the designer's placeholder text at construction.
        /// </summary>
        private const string Default_NotifyMessage = null;
        /// <summary>
        /// Milliseconds.
        /// </summary>
        private const int Default_CloseTimeout = 3000;//3sec

        public NotifyMessagePanel() {
            InitializeComponent();
            this.dNotifyMessage.Text = Default_NotifyMessage;
            this.dCloseTimer.Interval = Default_CloseTimeout;
        }

        [Localizable(true)]
        [Category("NotifyMessageForm")]
        [Description("フォーム上に表示する通知メッセージ文字列を設定・取得する。")]
        [DefaultValue(Default_NotifyMessage)]
        public string NotifyMessage {
            get { return this.dNotifyMessage.Text; }
            set { this.dNotifyMessage.Text = value; }
        }
        /// <summary>
        /// Written straight to the timer's Interval, which rejects zero or negative values with an
        /// ArgumentOutOfRangeException.
        /// </summary>
        [Category("NotifyMessageForm")]
        [Description("自動クローズタイマーのタイムアウト値を設定・取得する。")]
        [DefaultValue(Default_CloseTimeout)]
        public int CloseTimeout {
            get { return this.dCloseTimer.Interval; }
            set { this.dCloseTimer.Interval = value; }
        }

        #region OVERRIDE - UserControl

        /// <summary>
        /// Each close handler returns early once the panel is disposed or detached, since more than
        /// one of them can fire for the same close.
        /// </summary>
        protected override void OnLoad(System.EventArgs e) {
            base.OnLoad(e);

            this.dCloseTimer.Tick += new EventHandler((s, a) => {
                if (this.IsDisposed || this.Parent == null) {
                    return;
                }
                // The timer is stopped before removal so it does not tick again.
                this.dCloseTimer.Enabled = false;
                this.Parent.Controls.Remove(this);
                this.Dispose();
            });
            this.MouseDown += new MouseEventHandler((s, a) => {
                if (this.IsDisposed || this.Parent == null) {
                    return;
                }
                this.Parent.Controls.Remove(this);
                this.Dispose();
            });
            this.dNotifyMessage.MouseDown += new MouseEventHandler((s, a) => {
                if (this.IsDisposed || this.Parent == null) {
                    return;
                }
                this.Parent.Controls.Remove(this);
                this.Dispose();
            });
            this.Leave += new EventHandler((s, a) => {
                if (this.IsDisposed || this.Parent == null) {
                    return;
                }
                this.Parent.Controls.Remove(this);
                this.Dispose();
            });
            this.placementCenter();
            // Focus raises Enter, which starts the close timer; if focus is refused, only a mouse
            // press closes the panel.
            this.Focus();
        }
        /// <summary>
        /// Re-centring here covers a panel added after load or moved to another parent;
        /// placementCenter ignores a null new parent.
        /// </summary>
        protected override void OnParentChanged(EventArgs e) {
            this.placementCenter();
            this.BringToFront();
            base.OnParentChanged(e);
            this.Focus();
        }
        protected override void OnEnter(EventArgs e) {
            base.OnEnter(e);
            this.dCloseTimer.Enabled = true;
        }
        #endregion

        #region PRIVATE Methods

        /// <summary>
        /// Turns off auto-size so the size set below sticks, freezes the label at its measured
        /// size, and anchors it to all sides with ellipsis. It then clamps the centred rectangle
        /// into the parent's client area: shrink to fit, then shift inside. For example, with a
        /// 200x100 parent and rectangle (150,10,80,40), Right 230 exceeds 200, so X becomes 120.
        /// </summary>
        private void placementCenter() {
            if (this.Parent == null) {
                return;
            }
            var parentRect = this.Parent.ClientRectangle;
            var myRect = parentRect.GetOverlapCenter(this.Width, this.Height);
            this.AutoSize = false;
            var measuredSize = dNotifyMessage.Size;
            dNotifyMessage.AutoSize = false;
            dNotifyMessage.Size = measuredSize;
            dNotifyMessage.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top | AnchorStyles.Bottom;
            dNotifyMessage.AutoEllipsis = true;
            //範囲補正
            if (parentRect.Width < myRect.Width) { myRect.Width = parentRect.Width; }
            if (parentRect.Height < myRect.Height) { myRect.Height = parentRect.Height; }
            if (myRect.Left < parentRect.Left) { myRect.X = parentRect.X; }
            if (myRect.Top < parentRect.Top) { myRect.Y = parentRect.Y; }
            if (parentRect.Right < myRect.Right) { myRect.X -= (myRect.Right - parentRect.Right); }
            if (parentRect.Bottom < myRect.Bottom) { myRect.Y -= (myRect.Bottom - parentRect.Bottom); }
            this.Location = myRect.Location;
            this.Size = myRect.Size;
        }

        #endregion
    }
}
