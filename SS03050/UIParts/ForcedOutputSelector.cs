/*
 * Wraps an ON and an OFF radio button, keeps IsSelectedON in step with whichever is checked, and
 * raises EventCheckedChanged once for each change of selection.
 */
using System;
using System.Windows.Forms;
using CalvaVik.SetupSystem.SS00050;

namespace CalvaVik.SetupSystem.SS03050.UIParts {
    public partial class ForcedOutputSelector : UserControl {
        /// <summary>
        /// False matches the designer, where rbOFF starts checked.
        /// </summary>
        public bool IsSelectedON = false;   //デザイナ、初期化中の参照を防ぐ為、初期値設定

        public ForcedOutputSelector() {
            InitializeComponent();
            this.rbON.CheckedChanged += new EventHandler(rb_CheckedChanged);
            this.rbOFF.CheckedChanged += new EventHandler(rb_CheckedChanged);
        }

        #region SetSelect()
        public void SetSelect(bool on) {
            RadioButton rb = (on ? rbON : rbOFF);
            // Checking a button that is not already checked fires rb_CheckedChanged, which updates
            // IsSelectedON and raises the event. Re-selecting the current choice raises nothing.
            rb.Checked = true;
        }
        #endregion

        #region イベント処理
        public event EventHandler EventCheckedChanged;

        private void rb_CheckedChanged(object sender, EventArgs e) {
            RadioButton rb = (RadioButton)sender;
            //押された方はオンに反応、外れた方はオフに反応なので、
            //どちらも反転したということで、押された方のみ反応するようにする
            if (!rb.Checked) {
                return;
            }

            IsSelectedON = (rb == rbON);

            #region イベント送出
            if (EventCheckedChanged != null) {
                // The sender passed on is the radio button, not this control.
                EventCheckedChanged(sender, e);
            }
            #endregion
        }
        #endregion
    }
}
