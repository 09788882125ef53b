/*
 * Modal dialog that lets the user pick one channel from a caller-supplied array in a drop-down
 * list, and can show the chosen channel's colour as a swatch. The caller fills ChannelItems, and
 * may set SelectedChannel and ColorLegend, before showing the form. OnLoad binds the list, picks
 * the starting entry and hooks selection changes to syncColorLegend. OK copies the chosen item
 * back into SelectedChannel for the caller to read.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CalvaVik.SetupSystem.SS00000;
using CalvaVik.SetupSystem.SS00001;
using CalvaVik.SetupSystem.SS00080;

namespace CalvaVik.SetupSystem.SS06000.Dialog {
    /// <summary>
    /// Channel選択ダイアログ。
    /// </summary>
    public class FrmChannelSelect : Form {
        /// <summary>
        /// Form 構築子。
        /// </summary>
        public FrmChannelSelect() {
            // Must run first, because the ColorLegend setter below reads and writes controls that
            // InitializeComponent creates.
            InitializeComponent();

            // 初期値。
            ColorLegend = false;
        }

        /// <summary>
        /// 入力データ。
        /// Channelごとの情報。
        /// </summary>
        public ChannelItem[] ChannelItems { get; set; }

        /// <summary>
        /// 戻り値。
        /// 選択されたChannelの情報。
        /// </summary>
        public ChannelItem SelectedChannel { get; set; }

        /// <summary>
        /// 選択中Channelの色見本を表示するか。
        /// </summary>
        public bool ColorLegend {
            // The swatch label's Enabled flag is the only storage for this setting, so it survives
            // only as long as the control does.
            get { return dColorLegend.Enabled; }
            set {
                if (value) {
                    syncColorLegend();
                }

                dColorLegend.Enabled = value;
                dLegendPanel.Visible = value;
            }
        }

        /// <summary>
        /// Form Load 要求時の処理。
        /// </summary>
        /// <param name="e"></param>
        protected override void OnLoad(EventArgs e) {
            base.OnLoad(e);
            if (!DesignMode) {
                Icon = CommonImages.ApplicationIcon;
            }

            // 表示Viewの設定。
            dChannelSelect.ValueMember = CommonUtil.GetPropertyName<ChannelItem>(o => o.Channel);
            dChannelSelect.DisplayMember = CommonUtil.GetPropertyName<ChannelItem>(o => o.Display);
            dChannelSelect.DataSource = ChannelItems;

            // 初期値。
            if (ChannelItems.Contains(SelectedChannel)) {
                dChannelSelect.SelectedItem = SelectedChannel;
            }
            else {
                dChannelSelect.SelectedIndex = 0;
            }

            // Event 処理設定。
            dChannelSelect.SelectedIndexChanged += delegate(object s, EventArgs a) {
                // Subscribed only after the starting selection is set, so that assignment does not
                // raise it; the explicit call below paints the first swatch.
                syncColorLegend();
            };

            // 色見本の初期表示。
            syncColorLegend();
        }

        /// <summary>
        /// OK 決定時の処理。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dOK_Click(object sender, EventArgs e) {
            // SelectedItem can be null when the list has no selection; the dialog then stays open
            // with no result.
            if (dChannelSelect.SelectedItem is ChannelItem) {
                this.SelectedChannel = (ChannelItem)dChannelSelect.SelectedItem;
                // On a form shown modally, setting DialogResult closes it and returns this value
                // to the caller.
                this.DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// Cancel 選択時の処理。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dCancel_Click(object sender, EventArgs e) {
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// 選択中Channelの色を色見本に反映する。
        /// </summary>
        private void syncColorLegend() {
            // While the swatch is off, its colour is left unchanged.
            if (!dColorLegend.Enabled) {
                return;
            }
            if(!(dChannelSelect.SelectedItem is ChannelItem)) {
                return;
            }
            var item = (ChannelItem)dChannelSelect.SelectedItem;

            // 色情報を反映する。
            dColorLegend.BackColor = item.Color;
        }

        /// <summary>
        /// IDisposable 実装。
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmChannelSelect));
            System.Windows.Forms.Button dOK = new System.Windows.Forms.Button();
            System.Windows.Forms.Button dCancel = new System.Windows.Forms.Button();
            this.dCaption = new System.Windows.Forms.Label();
            this.dChannelSelect = new System.Windows.Forms.ComboBox();
            this.dChInfoPanel = new System.Windows.Forms.Panel();
            this.dLegendPanel = new System.Windows.Forms.Panel();
            this.dColorLegend = new System.Windows.Forms.Label();
            this.dChInfoPanel.SuspendLayout();
            this.dLegendPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // dOK
            // 
            dOK.AccessibleDescription = null;
            dOK.AccessibleName = null;
            resources.ApplyResources(dOK, "dOK");
            dOK.BackgroundImage = null;
            dOK.Font = null;
            dOK.Name = "dOK";
            dOK.UseVisualStyleBackColor = true;
            dOK.Click += new System.EventHandler(this.dOK_Click);
            // 
            // dCancel
            // 
            dCancel.AccessibleDescription = null;
            dCancel.AccessibleName = null;
            resources.ApplyResources(dCancel, "dCancel");
            dCancel.BackgroundImage = null;
            dCancel.Font = null;
            dCancel.Name = "dCancel";
            dCancel.UseVisualStyleBackColor = true;
            dCancel.Click += new System.EventHandler(this.dCancel_Click);
            // 
            // dCaption
            // 
            this.dCaption.AccessibleDescription = null;
            this.dCaption.AccessibleName = null;
            resources.ApplyResources(this.dCaption, "dCaption");
            this.dCaption.Font = null;
            this.dCaption.Name = "dCaption";
            // 
            // dChannelSelect
            // 
            this.dChannelSelect.AccessibleDescription = null;
            this.dChannelSelect.AccessibleName = null;
            resources.ApplyResources(this.dChannelSelect, "dChannelSelect");
            this.dChannelSelect.BackgroundImage = null;
            this.dChannelSelect.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.dChannelSelect.Font = null;
            this.dChannelSelect.FormattingEnabled = true;
            this.dChannelSelect.Name = "dChannelSelect";
            // 
            // dChInfoPanel
            // 
            this.dChInfoPanel.AccessibleDescription = null;
            this.dChInfoPanel.AccessibleName = null;
            resources.ApplyResources(this.dChInfoPanel, "dChInfoPanel");
            this.dChInfoPanel.BackgroundImage = null;
            this.dChInfoPanel.Controls.Add(this.dChannelSelect);
            this.dChInfoPanel.Controls.Add(this.dLegendPanel);
            this.dChInfoPanel.Font = null;
            this.dChInfoPanel.Name = "dChInfoPanel";
            // 
            // dLegendPanel
            // 
            this.dLegendPanel.AccessibleDescription = null;
            this.dLegendPanel.AccessibleName = null;
            resources.ApplyResources(this.dLegendPanel, "dLegendPanel");
            this.dLegendPanel.BackgroundImage = null;
            this.dLegendPanel.Controls.Add(this.dColorLegend);
            this.dLegendPanel.Font = null;
            this.dLegendPanel.Name = "dLegendPanel";
            // 
            // dColorLegend
            // 
            this.dColorLegend.AccessibleDescription = null;
            this.dColorLegend.AccessibleName = null;
            resources.ApplyResources(this.dColorLegend, "dColorLegend");
            this.dColorLegend.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.dColorLegend.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dColorLegend.Font = null;
            this.dColorLegend.Name = "dColorLegend";
            // 
            // FrmChannelSelect
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(dCancel);
            this.Controls.Add(dOK);
            this.Controls.Add(this.dChInfoPanel);
            this.Controls.Add(this.dCaption);
            this.Font = null;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = null;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmChannelSelect";
            this.ShowInTaskbar = false;
            this.dChInfoPanel.ResumeLayout(false);
            this.dLegendPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private IContainer components;
        private Label dCaption;
        private ComboBox dChannelSelect;
        private Panel dChInfoPanel;
        /// <summary>
        /// Its Enabled state doubles as the ColorLegend flag, and its BackColor shows the selected
        /// channel's Color.
        /// </summary>
        private Label dColorLegend;
        /// <summary>
        /// Parent panel of the swatch; its visibility follows ColorLegend so the whole legend hides
        /// when the setting is off.
        /// </summary>
        private Panel dLegendPanel;

        /// <summary>
        /// Channelの情報。
        /// </summary>
        public struct ChannelItem {
            /// <summary>
            /// Channel。
            /// </summary>
            public Channel Channel { get; set; }
            /// <summary>
            /// 表示用文字列。
            /// </summary>
            public String Display { get; set; }
            /// <summary>
            /// 表示色。
            /// </summary>
            public Color Color { get; set; }
        }
    }
}
