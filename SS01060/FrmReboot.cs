/*
 * Shows a modal waiting form that reboots the amplifier of one axis and closes itself with OK once
 * the reboot finishes. On load it asks RebootManager whether the axis supports a software reset,
 * builds either a SoftwareResetPanel or a HardwareResetPanel inside pnlReboot, gives it the axis,
 * subscribes to its RebootCompleted event and starts the reboot. A close that is not an OK close
 * asks the user to confirm; if confirmed, the result becomes Cancel and the panel's AbortReboot is
 * called. isRebootCompleted links the completion handler to this closing check.
 */
using System;
using System.Linq;
using System.Windows.Forms;

using CalvaVik.SetupSystem.SS00001;
using CalvaVik.SetupSystem.SS00001.Extensions;
using CalvaVik.SetupSystem.SS00002;
using CalvaVik.SetupSystem.SS00100;
using CalvaVik.SetupSystem.SS00000;
using CalvaVik.SetupSystem.SS00051;
using CalvaVik.SetupSystem.SS00070;
using CalvaVik.SetupSystem.SS00090;
using CalvaVik.SetupSystem.SS00050;
using CalvaVik.SetupSystem.SS01060.Reboot;

namespace CalvaVik.SetupSystem.SS01060
{
    /// <summary>
    /// アンプのリブートを処理するフォームです。
    /// </summary>
    /// <remarks>
    /// ハード的なリブートは、
    /// 制御電源OFF→待機→制御電源ON→アンプ通信確立
    /// というパスをたどります。
    /// 
    /// <para>
    /// ソフト的なリブートは、
    /// FpgaResetコマンド→ピングの受信待ち→アンプ通信確立
    /// というパスをたどります。
    /// </para>
    /// </remarks>
    public partial class FrmReboot : FrmSS00101
    {
        //// 待機中のパネルです。
        private RebootInterface waitingPanel;

        /// <summary>
        /// リブート完了判定を行います。
        /// </summary>
        private bool isRebootCompleted;

        /// <summary>
        /// FrmRebootオブジェクトを初期化します。
        /// </summary>
        public FrmReboot()
        {
            this.InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            this.SetWindowTitle(SystemConstant.GetModuleName(SystemConstant.Module_Type.ADVANCED_TUNING));

            // The panel must be built here, before waitingPanel is used below.
            this.preparationReboot();

            base.OnLoad(e);

            // Reset on every load, so a stale true cannot let an unfinished reboot close.
            this.isRebootCompleted = false;

            // リブート処理
            this.waitingPanel.Axis = this.Axis;
            this.waitingPanel.RebootCompleted += (s, a) =>
            {
                // The flag is set before DialogResult and Close, so OnFormClosing sees OK and
                // shows no confirmation.
                this.isRebootCompleted = true;
                this.DialogResult = DialogResult.OK;
                this.Close();
            };
            this.waitingPanel.BeginReboot();
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);

            // Another handler has already vetoed the close, so no question is shown.
            if (e.Cancel == true)
            {
                return;
            }

            // Cancelして、リブートが完了していない場合は OK として、リブートを中止する。
            if (this.DialogResult != DialogResult.OK)
            {
                string message = MessageManager.GetMessage("MSG_04130_S001");
                DialogResult result = MessageBox.Show(this, message, this.Text, MessageBoxButtons.OKCancel, MessageBoxIcon.Question);

                // キャンセルで閉じられなかった場合
                if (result != DialogResult.OK)
                {
                    // リブートが完了していない場合
                    if (this.isRebootCompleted == false)
                    {
                        // フォームを閉じない。
                        e.Cancel = true;
                    }

                    // If the completion handler set the flag while the question was open, the
                    // close goes ahead even though the user declined.
                    return;
                }

                // Cancel tells a caller that checks for OK, such as rebootAmp, that the reboot
                // failed.
                this.DialogResult = DialogResult.Cancel;
                this.waitingPanel.AbortReboot();
            }
        }

        /// <summary>
        /// リブートをソフトウェアリセットにするか、ハードウェアリセットにするかを確認、
        /// 単軸サーボAMP取説175P リブート方法を参考に記述者作成
        /// </summary>
        private void preparationReboot()
        {
            // ソフトウェアリセットに対応してるアンプか
            bool supportSoftwareReset = RebootManager.IsSupportSoftwareReset(base.AxisNo);

            // 画面クリア
            var children = this.pnlReboot.Controls.OfType<Control>().ToArray();
            // Clear only detaches the controls, so they are copied first and then disposed one by
            // one.
            this.pnlReboot.Controls.Clear();
            foreach (var control in children)
            {
                control.Dispose();
            }

            this.waitingPanel = null;

            if (supportSoftwareReset == true)
            {
                // Only the software-reset panel gets a caption.
                this.waitingPanel = new SoftwareResetPanel();
                ((SoftwareResetPanel)this.waitingPanel).TopCaption = Properties.Resources.Caption_SoftwareReset;
            }
            else
            {            
                this.waitingPanel = new HardwareResetPanel();
            }

            // The panel fills pnlReboot and is added only after its font is reset.
            this.waitingPanel.Control.Dock = DockStyle.Fill;
            this.waitingPanel.Control.ResetFontFamilyKnowns();
            this.pnlReboot.Controls.Add(this.waitingPanel.Control);
        }
    }
}
