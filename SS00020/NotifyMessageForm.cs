/*
 * Shows a message in a small tool window that closes itself after CloseTimeout milliseconds. It
 * closes sooner when the user clicks the form or the message, or when the form loses activation.
 * With an Owner set, OnLoad centers it over the owner and then shrinks and shifts it to fit the
 * working area of its screen. The timer starts only in OnShown, so the time counts from when the
 * form appears.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

using CalvaVik.SetupSystem.SS00001.Extensions;

namespace CalvaVik.SetupSystem.SS00020
{
    /// <summary>
    /// 通知メッセージフォームを表すクラスを定義する。
    /// </summary>
    public class NotifyMessageForm : Form
    {
        //=====================================================================

        public NotifyMessageForm()
        {
            this.InitializeComponent();

            // Replaces the text set in InitializeComponent with the null default, so no message
            // shows until NotifyMessage is set.
            this.dNotifyMessage.Text = Default_NotifyMessage;
            this.dCloseTimer.Interval = Default_CloseTimeout;
        }

        private const string Default_NotifyMessage = null;
        /// <summary>
        /// In milliseconds, as the Timer interval takes them: 3000 closes the form after three
        /// seconds.
        /// </summary>
        private const int Default_CloseTimeout = 3000;

        //=====================================================================

        /// <summary>
        /// 通知メッセージを取得または設定する。
        /// </summary>
        [Category("NotifyMessageForm")]
        [Description("フォーム上に表示する通知メッセージ文字列を設定・取得する。")]
        [DefaultValue(NotifyMessageForm.Default_NotifyMessage)]
        [Localizable(true)]
        public string NotifyMessage
        {
            get
            {
                return this.dNotifyMessage.Text;
            }
            set
            {
                this.dNotifyMessage.Text = value;
            }
        }


        /// <summary>
        /// 自動クローズタイマーのタイムアウト値を設定または取得する。
        /// </summary>
        [Category("NotifyMessageForm")]
        [Description("自動クローズタイマーのタイムアウト値を設定・取得する。")]
        [DefaultValue(NotifyMessageForm.Default_CloseTimeout)]
        public int CloseTimeout
        {
            get
            {
                return this.dCloseTimer.Interval;
            }
            set
            {
                this.dCloseTimer.Interval = value;
            }
        }

        //=====================================================================

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // The timer is stopped before Close so it cannot tick again while the form closes.
            this.dCloseTimer.Tick += (s, a) =>
            {
                this.dCloseTimer.Enabled = false;
                this.Close();
            };
            this.MouseDown += (s, a) => { this.Close(); };
            this.dNotifyMessage.MouseDown += (s, a) => { this.Close(); };
            // Losing activation, for example when the user clicks another window, also closes the
            // form.
            this.Deactivate += (s, a) => { this.Close(); };

            if (null != this.Owner)
            {
                var screen = Screen.FromControl(this);
                var workingArea = screen.WorkingArea;

                // A rectangle of the form's current size is centered over the owner's bounds
                // through GetOverlapCenter.
                var notifyFormRect = this.Owner.Bounds.GetOverlapCenter(this.Width, this.Height);

                // Auto-sizing is turned off on the form and the label so the size computed below
                // holds; the label keeps its current size, is anchored on all sides and shows an
                // ellipsis when the form becomes smaller than its text.
                this.AutoSize = false;

                var messageSize = this.dNotifyMessage.Size;
                this.dNotifyMessage.AutoSize = false;
                this.dNotifyMessage.Size = messageSize;
                this.dNotifyMessage.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
                this.dNotifyMessage.AutoEllipsis = true;

                // The rectangle is first shrunk to the working area and then moved inside it: a
                // right edge at 2000 on a working area ending at 1920 moves X left by 80.
                if (workingArea.Width < notifyFormRect.Width)
                {
                    notifyFormRect.Width = workingArea.Width;
                }
                if (workingArea.Height < notifyFormRect.Height)
                {
                    notifyFormRect.Height = workingArea.Height;
                }

                if (notifyFormRect.Left < workingArea.Left)
                {
                    notifyFormRect.X = workingArea.X;
                }
                if (notifyFormRect.Top < workingArea.Top)
                {
                    notifyFormRect.Y = workingArea.Y;
                }
                if (workingArea.Right < notifyFormRect.Right)
                {
                    notifyFormRect.X -= (notifyFormRect.Right - workingArea.Right);
                }
                if (workingArea.Bottom < notifyFormRect.Bottom)
                {
                    notifyFormRect.Y -= (notifyFormRect.Bottom - workingArea.Bottom);
                }

                this.Location = notifyFormRect.Location;
                this.Size = notifyFormRect.Size;

            }
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);

            // Started here rather than in OnLoad, so the timeout counts from when the form is
            // first shown.
            this.dCloseTimer.Enabled = true;
        }

        //=====================================================================

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label dNotifyMessage;
        private System.Windows.Forms.Timer dCloseTimer;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The form auto-sizes to its content with 20 pixels of padding until OnLoad fixes its size
        /// for an owner, and it centers on its parent by default.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.dNotifyMessage = new System.Windows.Forms.Label();
            this.dCloseTimer = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // dNotifyMessage
            // 
            this.dNotifyMessage.AutoSize = true;
            this.dNotifyMessage.Location = new System.Drawing.Point(20, 20);
            this.dNotifyMessage.Name = "dNotifyMessage";
            this.dNotifyMessage.Size = new System.Drawing.Size(142, 12);
            this.dNotifyMessage.TabIndex = 0;
            this.dNotifyMessage.Text = "[NotShow] Notify Message";
            // 
            // dCloseTimer
            // 
            this.dCloseTimer.Interval = Default_CloseTimeout;
            // 
            // NotifyMessageForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(193, 55);
            this.ControlBox = false;
            this.Controls.Add(this.dNotifyMessage);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "NotifyForm";
            this.Padding = new System.Windows.Forms.Padding(20);
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Notify";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
