/*
 * Lets the user pick where one side of a comparison gets its parameters: a connected axis of a
 * project, or a file path typed in or chosen through a file dialog. The two radio buttons share
 * this control as their container, so checking one unchecks the other, and the handler on the axis
 * radio button alone is enough to rerun updateEnabled whenever the source changes. mAxis is
 * written both by the combo's selection handler and by the Axis setter. Assigning ProjectManager
 * rebuilds the combo list and then passes mAxis back through the Axis setter.
 */
using System;
using System.Windows.Forms;
using CalvaVik.SetupSystem.SS00090;
using CalvaVik.SetupSystem.SS00091;
using CalvaVik.SetupSystem.SS02040.Properties;

namespace CalvaVik.SetupSystem.SS02040
{
    /// <summary>
    /// 比較対象の選択（プロジェクトの接続中の軸か、パラメータファイル）。FrmCompareSelector の左右に一つずつ置く。
    /// </summary>
    public class ParameterSelector : UserControl
    {
        /// <summary>パラメータの取得元</summary>
        public enum SourceType { FromAxis, FromFile }

        private RadioButton dSourceAxis;
        private RadioButton dSourceFile;
        private ComboBox dAxisList;
        private TextBox dFilePath;
        private Button dFileSelect;
        private ProjectManager mProjectManager;
        private AxisManager mAxis;

        public ParameterSelector()
        {
            // The axis source starts checked here, before any handler is attached, so no
            // CheckedChanged fires for it; the explicit updateEnabled call at the end sets the
            // first enabled state instead.
            dSourceAxis = new RadioButton { Text = Resources.ParameterSelect_Source_Axis, Location = new System.Drawing.Point(8, 8), AutoSize = true, Checked = true };
            dAxisList = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, FormattingEnabled = true, Location = new System.Drawing.Point(24, 32), Width = 240 };
            dSourceFile = new RadioButton { Text = Resources.ParameterSelect_Source_DataFile, Location = new System.Drawing.Point(8, 64), AutoSize = true };
            dFilePath = new TextBox { Location = new System.Drawing.Point(24, 88), Width = 200 };
            dFileSelect = new Button { Text = "...", Location = new System.Drawing.Point(230, 87), Width = 34 };
            Controls.AddRange(new Control[] { dSourceAxis, dAxisList, dSourceFile, dFilePath, dFileSelect });
            Size = new System.Drawing.Size(280, 120);

            dSourceAxis.CheckedChanged += (s, e) => updateEnabled();
            dAxisList.SelectedIndexChanged += (s, e) => mAxis = dAxisList.SelectedItem as AxisManager;
            // The combo raises Format only because FormattingEnabled is true above, and each item
            // is shown through AxisUtils.GetAxisInfoString rather than its ToString.
            dAxisList.Format += (s, e) => e.Value = AxisUtils.GetAxisInfoString((AxisManager)e.ListItem);
            dFileSelect.Click += dFileSelect_Click;
            updateEnabled();
        }

        /// <summary>軸の一覧を出すプロジェクト（接続中の軸だけを並べる）</summary>
        public ProjectManager ProjectManager
        {
            get { return mProjectManager; }
            set
            {
                mProjectManager = value;
                dAxisList.Items.Clear();
                if (value != null && value.AxisInfo != null)
                {
                    foreach (AxisManager axis in value.AxisInfo.Values)
                    {
                        if (axis.IsConnected)
                        {
                            dAxisList.Items.Add(axis);
                        }
                    }
                }
                // Passes mAxis back through the Axis setter, which adds it to the list if it is
                // missing and selects it.
                Axis = mAxis;
            }
        }

        public SourceType ParameterSource
        {
            // Only the axis radio button is read, so any state where it is unchecked counts as
            // FromFile.
            get { return dSourceAxis.Checked ? SourceType.FromAxis : SourceType.FromFile; }
            set
            {
                dSourceAxis.Checked = (value == SourceType.FromAxis);
                dSourceFile.Checked = (value != SourceType.FromAxis);
            }
        }

        /// <summary>選択した軸。一覧に無い軸を設定した場合は一覧に加える。</summary>
        public AxisManager Axis
        {
            get { return mAxis; }
            set
            {
                mAxis = value;
                // Contains goes by item equality, so the same axis is never listed twice, but an
                // axis added here is not checked for IsConnected.
                if (value != null && !dAxisList.Items.Contains(value))
                {
                    dAxisList.Items.Add(value);
                }
                // Assigning null clears the selection; this assignment raises
                // SelectedIndexChanged, which writes the same value back into mAxis.
                dAxisList.SelectedItem = value;
            }
        }

        public string FilePath
        {
            get { return dFilePath.Text; }
            set { dFilePath.Text = value ?? string.Empty; }
        }

        /// <summary>true の間は選択を変えられない（軸を固定した比較など）</summary>
        public bool ReadOnly
        {
            // No separate flag is kept: read-only is inferred from the axis radio button being
            // disabled.
            get { return !dSourceAxis.Enabled; }
            set
            {
                dSourceAxis.Enabled = dSourceFile.Enabled = !value;
                // updateEnabled reads dSourceAxis.Enabled, so the radio buttons must be enabled or
                // disabled before this call.
                updateEnabled();
            }
        }

        private void updateEnabled()
        {
            bool editable = dSourceAxis.Enabled;
            dAxisList.Enabled = editable && dSourceAxis.Checked;
            // With ReadOnly true, all four inputs are disabled whichever source is checked.
            dFilePath.Enabled = dFileSelect.Enabled = editable && dSourceFile.Checked;
        }

        private void dFileSelect_Click(object sender, EventArgs e)
        {
            using (var dlg = new OpenFileDialog())
            {
                // The current text seeds the dialog, and cancelling leaves FilePath unchanged.
                dlg.FileName = FilePath;
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    FilePath = dlg.FileName;
                }
            }
        }
    }
}
