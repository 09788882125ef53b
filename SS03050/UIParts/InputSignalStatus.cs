/*
 * One row of the input signal monitor, pairing a title shown through the MonitorIOItemShort part
 * with a status label that reads ON on green or OFF on white. The constructor with arguments fills
 * in the title, the label's visibility and the address. After that, only Status changes what the
 * row shows. MonitorInputSignal builds rows with that constructor, looks them up by StatusAddress
 * and sets Status from the data it receives.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using CalvaVik.SetupSystem.SS00100.Control;
using CalvaVik.SetupSystem.SS00080;
using CalvaVik.SetupSystem.SS00100.Utils;
using CalvaVik.SetupSystem.SS03050.Properties;
namespace CalvaVik.SetupSystem.SS03050.UIParts {
    /// <summary>
    /// 入力信号状況
    /// </summary>
    public class InputSignalStatus : UserControl {
        /// <summary>
        /// 入力信号状況アドレス
        /// </summary>
        public int StatusAddress = -1;

        /// <summary>
        /// コンストラクタ(デザイン時に表示)
        /// </summary>
        public InputSignalStatus() {
            // For the designer only: StatusAddress stays -1, so this row matches only an update
            // for address -1.
            InitializeComponent();
        }
        /// <summary>
        /// コンストラクタ(デザイン時以外に表示)
        /// </summary>
        /// <param name="itemTitle">項目タイトル</param>
        /// <param name="isData">状態表示</param>
        public InputSignalStatus(string itemTitle, bool isData, int addr) {

            // Must come before the next lines, which use controls created here.
            InitializeComponent();

            // Writes straight into a label field of the title part, so that field must stay
            // reachable from this class.
            this.inputSignalTitle.lblMonitorIOItemTitle.Text = itemTitle;
            // Hidden when isData is false. Setting Status still changes the hidden label's text
            // and colour.
            this.lblStatus.Visible = isData;
            // MonitorInputSignal matches received data to this row by this address.
            this.StatusAddress = addr;
        }
        /// <summary>
        /// ステータス用フラグ
        /// </summary>
        private bool status = false;
        /// <summary>
        /// ステータス用フラグプロパティ
        /// </summary>
        public bool Status {
            get {
                return this.status;
            }
            set {
                this.status = value;
                
                // The ON and OFF words are fixed here, while FunctionSettingItem reads its status
                // words from resources.
                string sts = (this.status == true) ? "ON" : "OFF";
                // OFF returns the label to its designer default of white.
                Color color = (this.status == true) ? Color.LawnGreen : Color.White;

                //UI反映
                this.lblStatus.Text = sts;
                // There is no change check, so setting the same value again just rewrites the same
                // text and colour.
                this.lblStatus.BackColor = color;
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
            // components stays null unless something assigns it, so normally only base.Dispose
            // runs, and it disposes the child controls.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InputSignalStatus));
            this.layoutInputSignalStatus = new System.Windows.Forms.TableLayoutPanel();
            this.layoutCenteringItem = new System.Windows.Forms.TableLayoutPanel();
            this.inputSignalTitle = new CalvaVik.SetupSystem.SS03050.UIParts.MonitorIOItemShort();
            this.layoutCenteringStatus = new System.Windows.Forms.TableLayoutPanel();
            this.lblStatus = new System.Windows.Forms.Label();
            this.layoutInputSignalStatus.SuspendLayout();
            this.layoutCenteringItem.SuspendLayout();
            this.layoutCenteringStatus.SuspendLayout();
            this.SuspendLayout();
            // 
            // layoutInputSignalStatus
            // 
            resources.ApplyResources(this.layoutInputSignalStatus, "layoutInputSignalStatus");
            this.layoutInputSignalStatus.Controls.Add(this.layoutCenteringItem, 0, 0);
            this.layoutInputSignalStatus.Controls.Add(this.layoutCenteringStatus, 1, 0);
            this.layoutInputSignalStatus.Name = "layoutInputSignalStatus";
            // 
            // layoutCenteringItem
            // 
            resources.ApplyResources(this.layoutCenteringItem, "layoutCenteringItem");
            this.layoutCenteringItem.Controls.Add(this.inputSignalTitle, 1, 1);
            this.layoutCenteringItem.Name = "layoutCenteringItem";
            // 
            // inputSignalTitle
            // 
            resources.ApplyResources(this.inputSignalTitle, "inputSignalTitle");
            this.inputSignalTitle.Name = "inputSignalTitle";
            this.inputSignalTitle.TabStop = false;
            // 
            // layoutCenteringStatus
            // 
            resources.ApplyResources(this.layoutCenteringStatus, "layoutCenteringStatus");
            this.layoutCenteringStatus.Controls.Add(this.lblStatus, 1, 1);
            this.layoutCenteringStatus.Name = "layoutCenteringStatus";
            // 
            // lblStatus
            // 
            this.lblStatus.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.lblStatus, "lblStatus");
            this.lblStatus.Name = "lblStatus";
            // 
            // InputSignalStatus
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutInputSignalStatus);
            this.Name = "InputSignalStatus";
            this.layoutInputSignalStatus.ResumeLayout(false);
            this.layoutCenteringItem.ResumeLayout(false);
            this.layoutCenteringStatus.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.TableLayoutPanel layoutInputSignalStatus;
        private System.Windows.Forms.TableLayoutPanel layoutCenteringStatus;
        /// <summary>
        /// The only control whose text and colour change after construction.
        /// </summary>
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.TableLayoutPanel layoutCenteringItem;
        private MonitorIOItemShort inputSignalTitle;
    }
}
