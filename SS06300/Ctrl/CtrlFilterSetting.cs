/*
 * A user control that shows a caption, a read-only current value, a unit and a range label, plus a
 * write button. Each property reads or writes straight through to the matching child control's
 * Text or Enabled. A button click is raised again as WriteClick with this control as sender, so
 * the host handles the write without reaching the inner button.
 */
using System;
using System.Windows.Forms;

namespace CalvaVik.SetupSystem.SS06300.Ctrl
{
    /// <summary>
    /// フィルタ設定コントロールクラス　
    /// </summary>
    public partial class CtrlFilterSetting : UserControl
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CtrlFilterSetting()
        {
            InitializeComponent();

            // The handler is attached after InitializeComponent because only then does
            // dWriteButton exist.
            this.dWriteButton.Click += delegate(object sender, System.EventArgs e)
            {
                // Writeボタン押下イベントを通知する
                if (this.WriteClick != null)
                {
                    // With no subscriber the click does nothing; the original EventArgs are passed
                    // on unchanged.
                    this.WriteClick(this, e);
                }
            };
        }

        #region クラスプロパティ
        /// <summary>
        /// 表示名プロパティ
        /// </summary>
        public string Caption { get { return this.dCaptionLabel.Text; } set { this.dCaptionLabel.Text = value; } }

        /// <summary>
        /// 単位列表示名プロパティ
        /// </summary>
        public string Unit { get { return this.dUnitLabel.Text; } set { this.dUnitLabel.Text = value; } }

        /// <summary>
        /// 範囲列表示名プロパティ
        /// </summary>
        public string Range { get { return this.dRangeLabel.Text; } set { this.dRangeLabel.Text = value; } }

        /// <summary>
        /// 現在値プロパティ
        /// </summary>
        public string Value { get { return this.dCurrentValue.Text; } set { this.dCurrentValue.Text = value; } }

        /// <summary>
        /// 書き込みボタン有効無効プロパティ
        /// </summary>
        public bool WriteEnabled { get { return this.dWriteButton.Enabled; } set { this.dWriteButton.Enabled = value; } }
        #endregion

        #region クラスイベント
        
        public event EventHandler WriteClick;

        #endregion
    }
}
