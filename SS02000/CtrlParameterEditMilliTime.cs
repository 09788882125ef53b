/*
 * Edits a millisecond duration parameter through four numeric boxes for hours, minutes, seconds
 * and milliseconds. OnLoad takes the current value, falls back to the standard value when it lies
 * outside the row's limits, splits it into the four parts and sets each box's range. CheckEdit
 * sums the parts back into milliseconds and rejects totals outside the limits with a warning.
 * SetValue builds the same total and commits it both as hex text built with DataLen and as
 * formatted display text. SetValue does not check the limits itself, so the range check happens
 * only in CheckEdit.
 */
#region Using

using System;
using System.Drawing;
using System.Windows.Forms;

using CalvaVik.SetupSystem.SS00000;
using CalvaVik.SetupSystem.SS00001;
using CalvaVik.SetupSystem.SS00002;
using CalvaVik.SetupSystem.SS00051;
using CalvaVik.SetupSystem.SS00070;
using CalvaVik.SetupSystem.SS00081;

using CalvaVik.SetupSystem.SS04200;

#endregion Using

namespace CalvaVik.SetupSystem.SS02000
{
	/// <summary>
	/// ミリ秒用のパラメータ編集画面
	/// </summary>
	public class CtrlParameterEditMilliTime : CtrlParameterEditBase 
	{
        #region 変数定義

		#endregion

        #region コンストラクタ

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public CtrlParameterEditMilliTime()
		{
			// Creates the four part boxes and their separator labels with designer values, and
			// OnLoad later replaces their ranges and values from the row.
			this.InitializeComponent();		
        }
        #endregion コンストラクタ

        /// <summary>
        /// Accepts the duration only when it lies within LimitLower..LimitUpper, both ends
        /// inclusive. Otherwise it shows MSG_W310 and returns false.
        /// </summary>
        public override bool CheckEdit()
        {
            var milliSecond = this.dMilliTimePartMilli.Value;
            var second = this.dMilliTimePartSecond.Value;
            var minute = this.dMilliTimePartMinute.Value;
            var hour = this.dMilliTimePartHour.Value;

            // The m suffix keeps the sum in decimal. Example: 1 h 2 min 3 s 4 ms = 3600000 +
            // 120000 + 3000 + 4 = 3723004 ms.
            var inputVal = hour * 3600000m + minute * 60000 + second * 1000 + milliSecond;

            // Limits are held as unsigned decimal millisecond text, and ulong.Parse throws on
            // anything else.
            var lowerVal = ulong.Parse(rowEdit.LimitLower);
            var upperVal = ulong.Parse(rowEdit.LimitUpper);
            // Each ulong limit converts implicitly to decimal, so the comparison is exact.
            // Example: limits 0 and 60000 with 1 min 0 s 1 ms give 60001, which fails.
            if (inputVal < lowerVal || upperVal < inputVal)
            {
                // ParentForm is dereferenced here, so the control must sit on a form when the
                // check fails.
                MessageManager.Show(this, "MSG_W310", this.ParentForm.Text);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Rebuilds the millisecond total the same way as CheckEdit and commits it in stored and
        /// display form.
        /// </summary>
        public override void SetValue()
        {
            var milliSecond = this.dMilliTimePartMilli.Value;
            var second = this.dMilliTimePartSecond.Value;
            var minute = this.dMilliTimePartMinute.Value;
            var hour = this.dMilliTimePartHour.Value;

            var inputVal = hour * 3600000m + minute * 60000 + second * 1000 + milliSecond;

            // DataLen must parse as a byte.
            var dataLen = byte.Parse(rowEdit.DataLen);
            string hexValue = ConvertUtil.ToHex(inputVal, dataLen, false, 0); //HEX変換
            // The same total feeds both texts, so the stored hex and the shown text describe one
            // duration.
            string dispValue = DataTypeMilliTime.Format((ulong)inputVal);
            this.CommitValue(hexValue, dispValue);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // Returns before any rowEdit text is parsed, so the designer keeps the values set in
            // InitializeComponent.
            if (this.DesignMode)
            {
                return;
            }

            // This is the largest whole hour count whose milliseconds still fit in a ulong:
            // 18446744073709551615 / 3600000 = 5124095576030.
            var maxHour = ulong.MaxValue;
            maxHour = maxHour / 1000;
            maxHour = maxHour / 60;
            maxHour = maxHour / 60;

            // The current value comes from DefaultInputValue, while both limits come from rowEdit
            // as decimal text.
            var defaultVal = (ulong)ConvertUtil.ToNumber(this.DefaultInputValue, 0, false);
            var lowerLimit = ulong.Parse(rowEdit.LimitLower);
            var upperLimit = ulong.Parse(rowEdit.LimitUpper);
            // A stored value outside the limits is not shown. StandardValue is shown in its place.
            if (defaultVal < lowerLimit || upperLimit < defaultVal)
            {
                // The standard value is not itself checked against the limits, so it is shown even
                // if it lies outside them.
                defaultVal = ulong.Parse(rowEdit.StandardValue); //範囲外の場合は規定値を表示
            }

            ulong remaining = defaultVal;

            // This reverses the sum in CheckEdit. For example, 3723004 splits into 4 ms, 3 s, 2
            // min and 1 h.
            var milliSecond = remaining % 1000;
            remaining = remaining / 1000;
            var second = remaining % 60;
            remaining = remaining / 60;
            var minute = remaining % 60;
            remaining = remaining / 60;
            // No modulo is taken here, so hours can exceed 23. Example: 90000000 ms splits into 0
            // ms, 0 s, 0 min and 25 h.
            var hour = remaining;

            // Minimum and Maximum are set before Value in each box, so the split parts are checked
            // against these ranges and not the designer defaults.
            this.dMilliTimePartMilli.Minimum = 0;
            this.dMilliTimePartMilli.Maximum = 999;
            this.dMilliTimePartMilli.Value = milliSecond;

            this.dMilliTimePartSecond.Minimum = 0;
            this.dMilliTimePartSecond.Maximum = 59;
            this.dMilliTimePartSecond.Value = second;

            this.dMilliTimePartMinute.Minimum = 0;
            this.dMilliTimePartMinute.Maximum = 59;
            this.dMilliTimePartMinute.Value = minute;

            this.dMilliTimePartMinute.Minimum = 0;
            this.dMilliTimePartMinute.Maximum = 59;
            this.dMilliTimePartMinute.Value = minute;

            this.dMilliTimePartHour.Minimum = 0;
            this.dMilliTimePartHour.Maximum = maxHour;
            // defaultVal is at most ulong.MaxValue, so hour never exceeds maxHour and this
            // assignment stays within the range just set.
            this.dMilliTimePartHour.Value = hour;

            // Both limits are shown in the same h:m:s.ms format as the input.
            this.lblRange.Text = string.Format(RANGE_FORMAT, DataTypeMilliTime.Format(lowerLimit), DataTypeMilliTime.Format(upperLimit));
        }

        #region コンポーネントデザイナで生成されたコード

        private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Panel dMilliTimeEditPanel;
		/// <summary>
		/// These four boxes hold the edited parts. OnLoad writes them, and CheckEdit and SetValue
		/// read them back.
		/// </summary>
		private CalvaVik.SetupSystem.SS00020.ExtNumericUpDownOverWrite dMilliTimePartMinute;
		private CalvaVik.SetupSystem.SS00020.ExtNumericUpDownOverWrite dMilliTimePartSecond;
		private CalvaVik.SetupSystem.SS00020.ExtNumericUpDownOverWrite dMilliTimePartMilli;
		private CalvaVik.SetupSystem.SS00020.ExtNumericUpDownOverWrite dMilliTimePartHour;
		private System.Windows.Forms.Label dMilliTimeSeparatorSecond;
		private System.Windows.Forms.Label dMilliTimeSeparatorMinute;
		private System.Windows.Forms.Label dMilliTimeSeparatorHour;

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		/// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
		protected override void Dispose( bool disposing )
		{
			if( disposing && (components != null) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region コンポーネント デザイナで生成されたコード

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.dMilliTimeEditPanel = new System.Windows.Forms.Panel();
			this.dMilliTimePartMilli = new CalvaVik.SetupSystem.SS00020.ExtNumericUpDownOverWrite();
			this.dMilliTimeSeparatorSecond = new System.Windows.Forms.Label();
			this.dMilliTimePartSecond = new CalvaVik.SetupSystem.SS00020.ExtNumericUpDownOverWrite();
			this.dMilliTimeSeparatorMinute = new System.Windows.Forms.Label();
			this.dMilliTimePartMinute = new CalvaVik.SetupSystem.SS00020.ExtNumericUpDownOverWrite();
			this.dMilliTimeSeparatorHour = new System.Windows.Forms.Label();
			this.dMilliTimePartHour = new CalvaVik.SetupSystem.SS00020.ExtNumericUpDownOverWrite();
			this.pnlTitle.SuspendLayout();
			this.panel1.SuspendLayout();
			this.panel2.SuspendLayout();
			this.dMilliTimeEditPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dMilliTimePartMilli)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dMilliTimePartSecond)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dMilliTimePartMinute)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dMilliTimePartHour)).BeginInit();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.TabIndex = 2;
			// 
			// lblRange
			// 
			this.lblRange.TabIndex = 0;
			// 
			// dMilliTimeEditPanel
			// 
			this.dMilliTimeEditPanel.Controls.Add(this.dMilliTimePartMilli);
			this.dMilliTimeEditPanel.Controls.Add(this.dMilliTimeSeparatorSecond);
			this.dMilliTimeEditPanel.Controls.Add(this.dMilliTimePartSecond);
			this.dMilliTimeEditPanel.Controls.Add(this.dMilliTimeSeparatorMinute);
			this.dMilliTimeEditPanel.Controls.Add(this.dMilliTimePartMinute);
			this.dMilliTimeEditPanel.Controls.Add(this.dMilliTimeSeparatorHour);
			this.dMilliTimeEditPanel.Controls.Add(this.dMilliTimePartHour);
			this.dMilliTimeEditPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.dMilliTimeEditPanel.Location = new System.Drawing.Point(120, 14);
			this.dMilliTimeEditPanel.Name = "dMilliTimeEditPanel";
			this.dMilliTimeEditPanel.Size = new System.Drawing.Size(371, 26);
			this.dMilliTimeEditPanel.TabIndex = 1;
			// 
			// dMilliTimePartMilli
			// 
			this.dMilliTimePartMilli.Location = new System.Drawing.Point(274, 5);
			this.dMilliTimePartMilli.Maximum = new decimal(new int[] {
			999,
			0,
			0,
			0});
			this.dMilliTimePartMilli.Name = "dMilliTimePartMilli";
			this.dMilliTimePartMilli.Size = new System.Drawing.Size(54, 19);
			this.dMilliTimePartMilli.TabIndex = 6;
			this.dMilliTimePartMilli.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.dMilliTimePartMilli.Value = new decimal(new int[] {
			999,
			0,
			0,
			0});
			// 
			// dMilliTimeSeparatorSecond
			// 
			this.dMilliTimeSeparatorSecond.Location = new System.Drawing.Point(261, 5);
			this.dMilliTimeSeparatorSecond.Margin = new System.Windows.Forms.Padding(0);
			this.dMilliTimeSeparatorSecond.Name = "dMilliTimeSeparatorSecond";
			this.dMilliTimeSeparatorSecond.Size = new System.Drawing.Size(10, 19);
			this.dMilliTimeSeparatorSecond.TabIndex = 5;
			this.dMilliTimeSeparatorSecond.Text = ".";
			this.dMilliTimeSeparatorSecond.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// dMilliTimePartSecond
			// 
			this.dMilliTimePartSecond.Location = new System.Drawing.Point(204, 5);
			this.dMilliTimePartSecond.Maximum = new decimal(new int[] {
			59,
			0,
			0,
			0});
			this.dMilliTimePartSecond.Name = "dMilliTimePartSecond";
			this.dMilliTimePartSecond.Size = new System.Drawing.Size(54, 19);
			this.dMilliTimePartSecond.TabIndex = 4;
			this.dMilliTimePartSecond.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.dMilliTimePartSecond.Value = new decimal(new int[] {
			59,
			0,
			0,
			0});
			// 
			// dMilliTimeSeparatorMinute
			// 
			this.dMilliTimeSeparatorMinute.Location = new System.Drawing.Point(191, 5);
			this.dMilliTimeSeparatorMinute.Margin = new System.Windows.Forms.Padding(0);
			this.dMilliTimeSeparatorMinute.Name = "dMilliTimeSeparatorMinute";
			this.dMilliTimeSeparatorMinute.Size = new System.Drawing.Size(10, 19);
			this.dMilliTimeSeparatorMinute.TabIndex = 3;
			this.dMilliTimeSeparatorMinute.Text = ":";
			this.dMilliTimeSeparatorMinute.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// dMilliTimePartMinute
			// 
			this.dMilliTimePartMinute.Location = new System.Drawing.Point(134, 5);
			this.dMilliTimePartMinute.Maximum = new decimal(new int[] {
			59,
			0,
			0,
			0});
			this.dMilliTimePartMinute.Name = "dMilliTimePartMinute";
			this.dMilliTimePartMinute.Size = new System.Drawing.Size(54, 19);
			this.dMilliTimePartMinute.TabIndex = 2;
			this.dMilliTimePartMinute.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.dMilliTimePartMinute.Value = new decimal(new int[] {
			59,
			0,
			0,
			0});
			// 
			// dMilliTimeSeparatorHour
			// 
			this.dMilliTimeSeparatorHour.Location = new System.Drawing.Point(121, 5);
			this.dMilliTimeSeparatorHour.Margin = new System.Windows.Forms.Padding(0);
			this.dMilliTimeSeparatorHour.Name = "dMilliTimeSeparatorHour";
			this.dMilliTimeSeparatorHour.Size = new System.Drawing.Size(10, 19);
			this.dMilliTimeSeparatorHour.TabIndex = 1;
			this.dMilliTimeSeparatorHour.Text = ":";
			this.dMilliTimeSeparatorHour.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// dMilliTimePartHour
			// 
			this.dMilliTimePartHour.Location = new System.Drawing.Point(3, 5);
			this.dMilliTimePartHour.Maximum = new decimal(new int[] {
			199591902,
			1193,
			0,
			0});
			this.dMilliTimePartHour.Name = "dMilliTimePartHour";
			this.dMilliTimePartHour.Size = new System.Drawing.Size(115, 19);
			this.dMilliTimePartHour.TabIndex = 0;
			this.dMilliTimePartHour.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.dMilliTimePartHour.Value = new decimal(new int[] {
			199591902,
			1193,
			0,
			0});
			// 
			// CtrlParameterEditMilliTime
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.dMilliTimeEditPanel);
			this.Name = "CtrlParameterEditMilliTime";
			this.Controls.SetChildIndex(this.pnlTitle, 0);
			this.Controls.SetChildIndex(this.panel1, 0);
			this.Controls.SetChildIndex(this.panel2, 0);
			this.Controls.SetChildIndex(this.dMilliTimeEditPanel, 0);
			this.pnlTitle.ResumeLayout(false);
			this.pnlTitle.PerformLayout();
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.panel2.ResumeLayout(false);
			this.dMilliTimeEditPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dMilliTimePartMilli)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dMilliTimePartSecond)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dMilliTimePartMinute)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dMilliTimePartHour)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		#endregion

	}
}
