/*
 * Shows system information as four fixed name/value label pairs, read from the shared edit info.
 * OnInitEditor fills the labels first and then subscribes to the change event, so the first
 * display does not wait for a change. Later changes redraw all four pairs.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace CalvaVik.SetupSystem.SS02000.ParameterEditControls
{
    internal partial class SystemInformationView : ParameterEditorBase
    {
        public SystemInformationView()
        {
            InitializeComponent();
        }


        protected override void OnInitEditor()
        {
            base.OnInitEditor();

            // 情報を表示する
            refreshInformation();

            // 情報変更イベントをハンドル
            this.ParameterEditInfo.SystemInfoChanged += new EventHandler<EventArgs>(ParameterEditInfo_SystemInfoChanged);
        }

        /// <summary>
        /// システム情報を表示する
        /// </summary>
        private void refreshInformation()
        {
            // Each inner array pairs a name label with its value label, and the position of a pair
            // is the index it reads from SystemInformations.
            Label[][] labelRefs = new Label[][] { 
                new Label[] { dSysInfoLabel1, dSysInfoValue1 },
                new Label[] { dSysInfoLabel2, dSysInfoValue2 },
                new Label[] { dSysInfoLabel3, dSysInfoValue3 },
                new Label[] { dSysInfoLabel4, dSysInfoValue4 }
            };

            var mapping = labelRefs.Select((row, i) => new { Name = row[0], Value = row[1], Index = i });

            // A null list blanks all four pairs.
            if (this.ParameterEditInfo.SystemInformations == null)
            {
                foreach (var label in mapping)
                {
                    label.Name.Text = string.Empty;
                    label.Value.Text = string.Empty;
                }
            }
            else
            {
                // Indexes 0 to 3 are read, so a non-null list must hold at least four entries.
                foreach (var label in mapping)
                {
                    label.Name.Text = this.ParameterEditInfo.SystemInformations[label.Index].Name;
                    label.Value.Text = this.ParameterEditInfo.SystemInformations[label.Index].Value;
                }
            }
        }

        /// <summary>
        /// システム情報が変更された場合、表示を更新する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void ParameterEditInfo_SystemInfoChanged(object sender, EventArgs e)
        {
            refreshInformation();
        }
    }
}
