/*
 * Shows a holding-brake control dialog in one of two modes, fixed before the form loads. In
 * pressing mode the press-hold check box polls, and each change of its pressing state is passed on
 * to PressingStateChanged subscribers. Otherwise a start button closes the dialog with OK.
 * PressingMode must be set before the form loads, because initControls locks it.
 */
using CalvaVik.SetupSystem.SS00020;
using CalvaVik.SetupSystem.SS00001.Extensions;
using System;
using System.Windows.Forms;

namespace CalvaVik.SetupSystem.SS04000
{
    /// <summary>
    /// ホールディングブレーキ強制制御[テストオペレーションのチューニング機能]画面クラスです。
    /// </summary>
    public partial class FrmSS04061_HoldingBrakeCtrl : Form
    {
        private bool initialized;
        private bool propPressingMode;

        /// <summary>
        /// These two instances are reused for every notification instead of being allocated per
        /// event, so all receivers get the same objects.
        /// </summary>
        private readonly PressingStateChangedEventArgs PressedArgs = new PressingStateChangedEventArgs(true);
        private readonly PressingStateChangedEventArgs ReleaseArgs = new PressingStateChangedEventArgs(false);

        public FrmSS04061_HoldingBrakeCtrl() { InitializeComponent(); }

        public bool PressingMode
        {
            get { return propPressingMode; }
            set {
                // After initControls has run, the control for the other mode has been disposed, so
                // switching modes here would not work.
                if (initialized) { throw new InvalidOperationException("初期化終了後のモードの変更は不可"); }
                propPressingMode = value;
            }
        }

        public event EventHandler<PressingStateChangedEventArgs> PressingStateChanged;
        public class PressingStateChangedEventArgs : EventArgs
        {
            public PressingStateChangedEventArgs(bool state) { State = state; }
            public bool State { get; private set; }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            initControls();
        }

        /// <summary>
        /// 各コントロールの初期化
        /// </summary>
        private void initControls()
        {
            // This is set first, so PressingMode is locked from the moment the controls are
            // chosen.
            initialized = true;

            if (!this.BelongControlDesignMode()) this.ResetFontFamilyKnowns();

            if (propPressingMode)
            {
                dReleasePressing.PressingStateChanged += dReleasePressing_PressingStateChanged;
                dReleasePressing.PollingMode = true;

                dNote.Visible = true;

                // Disposing the control for the unused mode removes it from the form, and setting
                // the field to null makes any later use of it fail.
                dReleaseStart.Dispose();
                dReleaseStart = null;
            }
            else
            {
                dReleaseStart.DialogResult = DialogResult.OK;

                dNote.Visible = false;

                dReleasePressing.Dispose();
                dReleasePressing = null;

            }
            // Cancel closes the dialog with DialogResult.Cancel in both modes.
            dCancel.DialogResult = DialogResult.Cancel;

        }

        void dReleasePressing_PressingStateChanged(object sender, EventArgs e)
        {
            if (PressingStateChanged == null) return;
            // A true pressing state sends PressedArgs, and a false one sends ReleaseArgs.
            PressingStateChanged(this, dReleasePressing.PressingState ? PressedArgs : ReleaseArgs);
        }
    }
}
