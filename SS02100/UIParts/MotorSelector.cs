/*
 * A label and a "..." button for choosing a motor file. The button opens FrmMotorSelector on the
 * folder and extension from MotFileInfo, preselecting the current motor's class and code. If the
 * dialog is confirmed, its result goes through the MotorFile setter, which also refreshes the
 * label with the motor type. A click does nothing until MotFileInfo is set.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using CalvaVik.SetupSystem.SS00095;

namespace CalvaVik.SetupSystem.SS02100.UIParts
{
    /// <summary>
    /// 変換先のモータファイルの選択（選択ボタンで FrmMotorSelector を開き、選んだモータ型式を表示する）
    /// </summary>
    public class MotorSelector : UserControl
    {
        private Button dSelectButton;
        private Label dMotorTypeLbl;
        private MotorFileManager motorFile;

        public MotorSelector()
        {
            this.dMotorTypeLbl = new Label();
            this.dSelectButton = new Button();
            this.SuspendLayout();
            this.dMotorTypeLbl.AutoEllipsis = true;
            this.dMotorTypeLbl.Dock = DockStyle.Fill;
            this.dMotorTypeLbl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.dSelectButton.Dock = DockStyle.Right;
            this.dSelectButton.Width = 32;
            this.dSelectButton.Text = "...";
            this.dSelectButton.Click += new EventHandler(this.dSelectButton_Click);
            // The label is added first, so it sits at the front and is docked last: the button
            // takes its 32 pixels on the right, and the label fills the rest.
            this.Controls.Add(this.dMotorTypeLbl);
            this.Controls.Add(this.dSelectButton);
            this.Size = new System.Drawing.Size(240, 24);
            // false skips an immediate layout pass; the docked children are arranged when the
            // control is next laid out.
            this.ResumeLayout(false);
        }

        /// <summary>モータファイルの置き場所（MotorFiles 下のフォルダ）と拡張子</summary>
        [Browsable(false)]
        public MotorParamUtils.MotorFileInfo MotFileInfo { get; set; }

        /// <summary>選んだモータファイル（未選択なら null）</summary>
        [Browsable(false)]
        public MotorFileManager MotorFile
        {
            get { return this.motorFile; }
            set
            {
                this.motorFile = value;
                // Clearing the selection with null also empties the label.
                this.dMotorTypeLbl.Text = value == null ? string.Empty : value.MotorType;
            }
        }

        /// <summary>選択ボタンの有効・無効</summary>
        public void setSelectEnable(bool enabled)
        {
            // Only the button is affected; the current selection and its label stay as they are.
            this.dSelectButton.Enabled = enabled;
        }

        private void dSelectButton_Click(object sender, EventArgs e)
        {
            // Without MotFileInfo there is no folder or extension to pass to the dialog, so the
            // click is ignored silently.
            if (this.MotFileInfo == null)
            {
                return;
            }
            using (FrmMotorSelector frm = new FrmMotorSelector())
            {
                frm.BaseDir = this.MotFileInfo.BaseDir;
                frm.FileExt = this.MotFileInfo.FileExt;
                if (this.motorFile != null)
                {
                    frm.MotorClassCode = this.motorFile.MotorClassCode;
                    frm.MotorCode = this.motorFile.MotorCode;
                }
                // ShowBeforeCheck runs first and can stop the dialog from opening; a cancelled
                // dialog keeps the previous motor file.
                if (frm.ShowBeforeCheck() && frm.ShowDialog(this) == DialogResult.OK)
                {
                    this.MotorFile = frm.MotorParameter;
                }
            }
        }
    }
}
