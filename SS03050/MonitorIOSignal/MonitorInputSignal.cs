/*
 * Shows a titled list of input signals, one InputSignalStatus row per signal, each keyed by an
 * integer address. Callers first call ClearInputSignalStatusInfos, then AddInputSignalStatusInfos
 * once per signal, and later pass each received value to SetRcvData with its address. SetRcvData
 * reads the value as hexadecimal and lights every row whose address matches when the value is
 * nonzero. The panel that holds the rows is the only state the methods share.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Globalization;
using CalvaVik.SetupSystem.SS00020;
using CalvaVik.SetupSystem.SS00080;
using CalvaVik.SetupSystem.SS00090;
using CalvaVik.SetupSystem.SS03050.Properties;
using CalvaVik.SetupSystem.SS00100.Control;
using CalvaVik.SetupSystem.SS03050.UIParts;

namespace CalvaVik.SetupSystem.SS03050.MonitorIOSignal {
    /// <summary>
    /// 入力信号モニタ
    /// </summary>
    public class MonitorInputSignal : UserControl {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public MonitorInputSignal() {
            InitializeComponent();
        }
        /// <summary>
        /// 入力信号状況情報を初期化
        /// </summary>
        public void ClearInputSignalStatusInfos() {
            // This also removes the placeholder row placed by the designer, so call it before
            // adding rows or that row stays in the list.
            this.pnlInputSignalStatus.Controls.Clear();
        }
        /// <summary>
        /// 入力信号状況情報を追加
        /// </summary>
        /// <param name="itemTitle">項目タイトル</param>
        /// <param name="isData">状態表示</param>
        public void AddInputSignalStatusInfos(string itemTitle, bool isData, int addr) {
            // Each row is docked to the top of the panel and starts in the off state until a value
            // for its address arrives.
            InputSignalStatus monitorIOItem = new InputSignalStatus(itemTitle, isData, addr);
            monitorIOItem.Dock = System.Windows.Forms.DockStyle.Top;
            monitorIOItem.Status = false;
            this.pnlInputSignalStatus.Controls.Add(monitorIOItem);
        }
        /// <summary>
        /// 受信データの反映
        /// </summary>
        public void SetRcvData(int addr, string rcvData){
            
            ulong data = 0;
            // A null, empty or non-hex string, or one too large for 64 bits, fails to parse and
            // counts as 0. For example, "00" turns the row off and "1A" (26) turns it on.
            if (!ulong.TryParse(rcvData, NumberStyles.HexNumber, null, out data)) {
                data = 0;
            }

            // Only zero or nonzero matters, so any set bit in the word turns the signal on.
            bool sts = (data != 0) ? true : false;

            //UI反映
            setStatusData(addr, sts);
        }
        /// <summary>
        /// アイテム検索
        /// </summary>
        /// <param name="addr"></param>
        private void setStatusData(int addr, bool sts) {

            // The loop casts every child to InputSignalStatus, so the panel must hold only such
            // rows. All rows with a matching address are updated, and an address with no row
            // changes nothing.
            foreach (InputSignalStatus ctrl in this.pnlInputSignalStatus.Controls) {

                if (ctrl == null) continue;
                if (ctrl.StatusAddress != addr) continue;

                ctrl.Status = sts;
            }
        }
        /// <summary>
        /// デザイナによる生成物
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// 使用されているリソースに後処理を実行します。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MonitorInputSignal));
            this.pnlMonitorInputSignalTitle = new System.Windows.Forms.Panel();
            this.lblMonitorInputSignalTitle = new System.Windows.Forms.Label();
            this.layoutInputSingnalTitle = new System.Windows.Forms.TableLayoutPanel();
            this.lblInputSignalTitle = new System.Windows.Forms.Label();
            this.lblInputSignalStatusTitle = new System.Windows.Forms.Label();
            this.pnlInputSignalStatus = new System.Windows.Forms.Panel();
            this.inputSignalStatus = new CalvaVik.SetupSystem.SS03050.UIParts.InputSignalStatus();
            this.pnlMonitorInputSignalTitle.SuspendLayout();
            this.layoutInputSingnalTitle.SuspendLayout();
            this.pnlInputSignalStatus.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlMonitorInputSignalTitle
            // 
            resources.ApplyResources(this.pnlMonitorInputSignalTitle, "pnlMonitorInputSignalTitle");
            this.pnlMonitorInputSignalTitle.Controls.Add(this.lblMonitorInputSignalTitle);
            this.pnlMonitorInputSignalTitle.Name = "pnlMonitorInputSignalTitle";
            // 
            // lblMonitorInputSignalTitle
            // 
            resources.ApplyResources(this.lblMonitorInputSignalTitle, "lblMonitorInputSignalTitle");
            this.lblMonitorInputSignalTitle.Name = "lblMonitorInputSignalTitle";
            // 
            // layoutInputSingnalTitle
            // 
            resources.ApplyResources(this.layoutInputSingnalTitle, "layoutInputSingnalTitle");
            this.layoutInputSingnalTitle.Controls.Add(this.lblInputSignalTitle, 0, 0);
            this.layoutInputSingnalTitle.Controls.Add(this.lblInputSignalStatusTitle, 1, 0);
            this.layoutInputSingnalTitle.Name = "layoutInputSingnalTitle";
            // 
            // lblInputSignalTitle
            // 
            resources.ApplyResources(this.lblInputSignalTitle, "lblInputSignalTitle");
            this.lblInputSignalTitle.Name = "lblInputSignalTitle";
            // 
            // lblInputSignalStatusTitle
            // 
            resources.ApplyResources(this.lblInputSignalStatusTitle, "lblInputSignalStatusTitle");
            this.lblInputSignalStatusTitle.Name = "lblInputSignalStatusTitle";
            // 
            // pnlInputSignalStatus
            // 
            resources.ApplyResources(this.pnlInputSignalStatus, "pnlInputSignalStatus");
            this.pnlInputSignalStatus.Controls.Add(this.inputSignalStatus);
            this.pnlInputSignalStatus.Name = "pnlInputSignalStatus";
            // 
            // inputSignalStatus
            // 
            resources.ApplyResources(this.inputSignalStatus, "inputSignalStatus");
            this.inputSignalStatus.Name = "inputSignalStatus";
            this.inputSignalStatus.Status = false;
            // 
            // MonitorInputSignal
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlInputSignalStatus);
            this.Controls.Add(this.layoutInputSingnalTitle);
            this.Controls.Add(this.pnlMonitorInputSignalTitle);
            this.Name = "MonitorInputSignal";
            this.pnlMonitorInputSignalTitle.ResumeLayout(false);
            this.layoutInputSingnalTitle.ResumeLayout(false);
            this.pnlInputSignalStatus.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel pnlMonitorInputSignalTitle;
        private System.Windows.Forms.Label lblMonitorInputSignalTitle;
        private System.Windows.Forms.TableLayoutPanel layoutInputSingnalTitle;
        private System.Windows.Forms.Label lblInputSignalStatusTitle;
        private System.Windows.Forms.Label lblInputSignalTitle;
        /// <summary>
        /// Placeholder row from the designer; ClearInputSignalStatusInfos removes it at runtime.
        /// </summary>
        private CalvaVik.SetupSystem.SS03050.UIParts.InputSignalStatus inputSignalStatus;
        private System.Windows.Forms.Panel pnlInputSignalStatus;
    }
}
