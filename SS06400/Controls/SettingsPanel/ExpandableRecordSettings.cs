/*
 * Builds a settings area in which each of four inherited edit controls sits under a header strip
 * with a label and an expand/collapse button, and the inherited load, edit and cancel buttons are
 * placed in a separate operation panel. ShowEditControls shows or hides that operation panel.
 * OnLoad binds each header button to its edit control. A click toggles the control's visibility,
 * and the control's VisibleChanged handler then picks the button icon.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using CalvaVik.SetupSystem.SS00001.Extensions;

namespace CalvaVik.SetupSystem.SS06400.Controls.SettingsPanel
{
    /// <summary>
    /// 設定を表示する領域の各項目を開閉できるユーザーコントロールです。
    /// </summary>
    public class ExpandableRecordSettings : EditableRecordSettings
    {
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Holds the load, edit and cancel buttons; its visibility is what ShowEditControls reads
        /// and writes.
        /// </summary>
        private System.Windows.Forms.Panel dOperationPanel;
        private System.Windows.Forms.Panel dSettingsPanel;
        private CalvaVik.SetupSystem.SS00100.Control.SetupAppToolStrip dSettingDigitalChHeader;
        private System.Windows.Forms.ToolStripLabel dSettingDigitalChLabel;
        /// <summary>
        /// Each Expand button starts with Icon_ToCollapse, and only the VisibleChanged handler
        /// bound in OnLoad changes its image after that.
        /// </summary>
        private System.Windows.Forms.ToolStripButton dSettingDigitalChExpand;
        private CalvaVik.SetupSystem.SS00100.Control.SetupAppToolStrip dSettingAnalogChHeader;
        private System.Windows.Forms.ToolStripLabel dSettingAnalogChLabel;
        private System.Windows.Forms.ToolStripButton dSettingAnalogChExpand;
        private CalvaVik.SetupSystem.SS00100.Control.SetupAppToolStrip dSettingTriggerHeader;
        private System.Windows.Forms.ToolStripLabel dSettingTriggerLabel;
        private System.Windows.Forms.ToolStripButton dSettingTriggerExpand;
        private CalvaVik.SetupSystem.SS00100.Control.SetupAppToolStrip dSettingMethodHeader;
        private System.Windows.Forms.ToolStripLabel dSettingMethodLabel;
        private System.Windows.Forms.ToolStripButton dSettingMethodExpand;

        public ExpandableRecordSettings()
        {
            InitializeComponent();
        }

        /// <summary>
        /// トレース設定の編集コントロールを表示するか否かを設定・取得します。
        /// </summary>
        [DefaultValue(true)]
        [Category(nameof(ExpandableRecordSettings))]
        [Description("トレース設定の編集コントロールを表示するか否かを設定・取得する")]
        public override Boolean ShowEditControls
        {
            get
            {
                // In WinForms, Visible reads false while any parent is hidden, so this can differ
                // from the value last set.
                return this.dOperationPanel.Visible;
            }
            set
            {
                this.dOperationPanel.Visible = value;
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            if (!this.BelongControlDesignMode())
            {
                this.ResetFontFamilyKnowns();
            }

            // Binding must follow InitializeComponent, which creates the buttons; binding a pair
            // twice would add handlers twice, and each click would then toggle twice and leave the
            // control unchanged.
            this.bindToolButtonAndEditCtrl(this.dSettingMethodExpand, this.dSettingMethodCtrl);
            this.bindToolButtonAndEditCtrl(this.dSettingTriggerExpand, this.dSettingTriggerCtrl);
            this.bindToolButtonAndEditCtrl(this.dSettingAnalogChExpand, this.dSettingAnalogChCtrl);
            this.bindToolButtonAndEditCtrl(this.dSettingDigitalChExpand, this.dSettingDigitalChCtrl);
        }

        /// <summary>
        /// The click only flips Visible, while the icon update lives in VisibleChanged, so the icon
        /// also follows visibility changes made from anywhere else.
        /// </summary>
        private void bindToolButtonAndEditCtrl(ToolStripButton toolButton, Control editCtrl)
        {
            toolButton.Click += (s, arg) =>
            {
                try
                {
                    /// 編集コントロールの表示/非表示を切り替える際に <br />
                    /// 非表示の編集コントロール以下にある複数のコントロールで Paint イベントハンドラの呼び出し <br />
                    /// (内部では WM_PAINT メッセージの送信がネイティブ API の呼び出し)が <br />
                    /// 行われているように見受けられます。 <br />
                    /// ちらつきが目立つ為、編集コントロールの表示/非表示切替時、再描画を行わないようにします。 <br />
                    this.SetRedraw(false);

                    //-------------------------------------
                    // 編集可能領域設定の表示/非表示切替と <br />
                    // 項目見出しの [∨] ボタン/[∧] ボタンの表示切替は並行して <br />
                    // 行われるべき処理であり、 <br />
                    // 正しく並行して行われた結果が得られる <br />
                    // 編集コントロールの VisibleChanged イベントハンドラーにて完結します。
                    editCtrl.Visible = !editCtrl.Visible;
                }
                finally
                {
                    // This runs in finally so an exception from the toggle cannot leave the
                    // control with redraw switched off.
                    this.SetRedraw(true);
                }
            };

            editCtrl.VisibleChanged += (s, arg) => 
            {
                // Example: clicking while the edit control is shown hides it, this handler sees
                // false and sets Icon_ToExpand, and the next click reverses both.
                if (editCtrl.Visible)
                {
                    toolButton.Image = SS06400.Properties.Resources.Icon_ToCollapse;
                }
                else
                {
                    toolButton.Image = SS06400.Properties.Resources.Icon_ToExpand;
                }
            };
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Each later SetChildIndex(..., 0) moves its control to the front, so
        /// dSettingDigitalChCtrl ends at index 0 and dSettingMethodHeader at index 7. WinForms uses
        /// this z-order when it lays out docked children.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExpandableRecordSettings));
            this.dOperationPanel = new System.Windows.Forms.Panel();
            this.dSettingsPanel = new System.Windows.Forms.Panel();
            this.dSettingDigitalChHeader = new CalvaVik.SetupSystem.SS00100.Control.SetupAppToolStrip();
            this.dSettingDigitalChLabel = new System.Windows.Forms.ToolStripLabel();
            this.dSettingDigitalChExpand = new System.Windows.Forms.ToolStripButton();
            this.dSettingAnalogChHeader = new CalvaVik.SetupSystem.SS00100.Control.SetupAppToolStrip();
            this.dSettingAnalogChLabel = new System.Windows.Forms.ToolStripLabel();
            this.dSettingAnalogChExpand = new System.Windows.Forms.ToolStripButton();
            this.dSettingTriggerHeader = new CalvaVik.SetupSystem.SS00100.Control.SetupAppToolStrip();
            this.dSettingTriggerLabel = new System.Windows.Forms.ToolStripLabel();
            this.dSettingTriggerExpand = new System.Windows.Forms.ToolStripButton();
            this.dSettingMethodHeader = new CalvaVik.SetupSystem.SS00100.Control.SetupAppToolStrip();
            this.dSettingMethodLabel = new System.Windows.Forms.ToolStripLabel();
            this.dSettingMethodExpand = new System.Windows.Forms.ToolStripButton();
            this.dOperationPanel.SuspendLayout();
            this.dSettingsPanel.SuspendLayout();
            this.dSettingDigitalChHeader.SuspendLayout();
            this.dSettingAnalogChHeader.SuspendLayout();
            this.dSettingTriggerHeader.SuspendLayout();
            this.dSettingMethodHeader.SuspendLayout();
            this.SuspendLayout();
            // 
            // dLoadSettings
            // 
            this.dLoadSettings.AccessibleDescription = null;
            this.dLoadSettings.AccessibleName = null;
            resources.ApplyResources(this.dLoadSettings, "dLoadSettings");
            this.dLoadSettings.BackgroundImage = null;
            this.dLoadSettings.Font = null;
            this.SetParentControl(this.dLoadSettings, this.dOperationPanel);
            // 
            // dSettingsEdit
            // 
            this.dSettingsEdit.AccessibleDescription = null;
            this.dSettingsEdit.AccessibleName = null;
            resources.ApplyResources(this.dSettingsEdit, "dSettingsEdit");
            this.dSettingsEdit.BackgroundImage = null;
            this.dSettingsEdit.Font = null;
            this.SetParentControl(this.dSettingsEdit, this.dOperationPanel);
            // 
            // dSettingsCancel
            // 
            this.dSettingsCancel.AccessibleDescription = null;
            this.dSettingsCancel.AccessibleName = null;
            resources.ApplyResources(this.dSettingsCancel, "dSettingsCancel");
            this.dSettingsCancel.BackgroundImage = null;
            this.dSettingsCancel.Font = null;
            this.SetParentControl(this.dSettingsCancel, this.dOperationPanel);
            // 
            // dSettingDigitalChCtrl
            // 
            this.dSettingDigitalChCtrl.AccessibleDescription = null;
            this.dSettingDigitalChCtrl.AccessibleName = null;
            resources.ApplyResources(this.dSettingDigitalChCtrl, "dSettingDigitalChCtrl");
            this.dSettingDigitalChCtrl.BackgroundImage = null;
            this.dSettingDigitalChCtrl.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dSettingDigitalChCtrl.Font = null;
            this.SetParentControl(this.dSettingDigitalChCtrl, this.dSettingsPanel);
            // 
            // dSettingAnalogChCtrl
            // 
            this.dSettingAnalogChCtrl.AccessibleDescription = null;
            this.dSettingAnalogChCtrl.AccessibleName = null;
            resources.ApplyResources(this.dSettingAnalogChCtrl, "dSettingAnalogChCtrl");
            this.dSettingAnalogChCtrl.BackgroundImage = null;
            this.dSettingAnalogChCtrl.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dSettingAnalogChCtrl.Font = null;
            this.SetParentControl(this.dSettingAnalogChCtrl, this.dSettingsPanel);
            // 
            // dSettingTriggerCtrl
            // 
            this.dSettingTriggerCtrl.AccessibleDescription = null;
            this.dSettingTriggerCtrl.AccessibleName = null;
            resources.ApplyResources(this.dSettingTriggerCtrl, "dSettingTriggerCtrl");
            this.dSettingTriggerCtrl.BackgroundImage = null;
            this.dSettingTriggerCtrl.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dSettingTriggerCtrl.Font = null;
            this.SetParentControl(this.dSettingTriggerCtrl, this.dSettingsPanel);
            // 
            // dSettingMethodCtrl
            // 
            this.dSettingMethodCtrl.AccessibleDescription = null;
            this.dSettingMethodCtrl.AccessibleName = null;
            resources.ApplyResources(this.dSettingMethodCtrl, "dSettingMethodCtrl");
            this.dSettingMethodCtrl.BackgroundImage = null;
            this.dSettingMethodCtrl.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dSettingMethodCtrl.Font = null;
            this.SetParentControl(this.dSettingMethodCtrl, this.dSettingsPanel);
            // 
            // dOperationPanel
            // 
            this.dOperationPanel.AccessibleDescription = null;
            this.dOperationPanel.AccessibleName = null;
            resources.ApplyResources(this.dOperationPanel, "dOperationPanel");
            this.dOperationPanel.BackgroundImage = null;
            this.dOperationPanel.Controls.Add(this.dLoadSettings);
            this.dOperationPanel.Controls.Add(this.dSettingsEdit);
            this.dOperationPanel.Controls.Add(this.dSettingsCancel);
            this.dOperationPanel.Font = null;
            this.dOperationPanel.Name = "dOperationPanel";
            // 
            // dSettingsPanel
            // 
            this.dSettingsPanel.AccessibleDescription = null;
            this.dSettingsPanel.AccessibleName = null;
            resources.ApplyResources(this.dSettingsPanel, "dSettingsPanel");
            this.dSettingsPanel.BackgroundImage = null;
            this.dSettingsPanel.Controls.Add(this.dSettingDigitalChCtrl);
            this.dSettingsPanel.Controls.Add(this.dSettingDigitalChHeader);
            this.dSettingsPanel.Controls.Add(this.dSettingAnalogChCtrl);
            this.dSettingsPanel.Controls.Add(this.dSettingAnalogChHeader);
            this.dSettingsPanel.Controls.Add(this.dSettingTriggerCtrl);
            this.dSettingsPanel.Controls.Add(this.dSettingTriggerHeader);
            this.dSettingsPanel.Controls.Add(this.dSettingMethodCtrl);
            this.dSettingsPanel.Controls.Add(this.dSettingMethodHeader);
            this.dSettingsPanel.Font = null;
            this.dSettingsPanel.Name = "dSettingsPanel";
            this.dSettingsPanel.Controls.SetChildIndex(this.dSettingMethodHeader, 0);
            this.dSettingsPanel.Controls.SetChildIndex(this.dSettingMethodCtrl, 0);
            this.dSettingsPanel.Controls.SetChildIndex(this.dSettingTriggerHeader, 0);
            this.dSettingsPanel.Controls.SetChildIndex(this.dSettingTriggerCtrl, 0);
            this.dSettingsPanel.Controls.SetChildIndex(this.dSettingAnalogChHeader, 0);
            this.dSettingsPanel.Controls.SetChildIndex(this.dSettingAnalogChCtrl, 0);
            this.dSettingsPanel.Controls.SetChildIndex(this.dSettingDigitalChHeader, 0);
            this.dSettingsPanel.Controls.SetChildIndex(this.dSettingDigitalChCtrl, 0);
            // 
            // dSettingDigitalChHeader
            // 
            this.dSettingDigitalChHeader.AccessibleDescription = null;
            this.dSettingDigitalChHeader.AccessibleName = null;
            resources.ApplyResources(this.dSettingDigitalChHeader, "dSettingDigitalChHeader");
            this.dSettingDigitalChHeader.BackColor = System.Drawing.Color.SteelBlue;
            this.dSettingDigitalChHeader.BackgroundImage = null;
            this.dSettingDigitalChHeader.Font = null;
            this.dSettingDigitalChHeader.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.dSettingDigitalChHeader.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dSettingDigitalChLabel,
            this.dSettingDigitalChExpand});
            this.dSettingDigitalChHeader.Name = "dSettingDigitalChHeader";
            this.dSettingDigitalChHeader.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            // 
            // dSettingDigitalChLabel
            // 
            this.dSettingDigitalChLabel.AccessibleDescription = null;
            this.dSettingDigitalChLabel.AccessibleName = null;
            resources.ApplyResources(this.dSettingDigitalChLabel, "dSettingDigitalChLabel");
            this.dSettingDigitalChLabel.BackgroundImage = null;
            this.dSettingDigitalChLabel.ForeColor = System.Drawing.Color.White;
            this.dSettingDigitalChLabel.Name = "dSettingDigitalChLabel";
            this.dSettingDigitalChLabel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            // 
            // dSettingDigitalChExpand
            // 
            this.dSettingDigitalChExpand.AccessibleDescription = null;
            this.dSettingDigitalChExpand.AccessibleName = null;
            this.dSettingDigitalChExpand.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            resources.ApplyResources(this.dSettingDigitalChExpand, "dSettingDigitalChExpand");
            this.dSettingDigitalChExpand.BackgroundImage = null;
            this.dSettingDigitalChExpand.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.dSettingDigitalChExpand.Image = SS06400.Properties.Resources.Icon_ToCollapse;
            this.dSettingDigitalChExpand.Name = "dSettingDigitalChExpand";
            this.dSettingDigitalChExpand.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            // 
            // dSettingAnalogChHeader
            // 
            this.dSettingAnalogChHeader.AccessibleDescription = null;
            this.dSettingAnalogChHeader.AccessibleName = null;
            resources.ApplyResources(this.dSettingAnalogChHeader, "dSettingAnalogChHeader");
            this.dSettingAnalogChHeader.BackColor = System.Drawing.Color.SteelBlue;
            this.dSettingAnalogChHeader.BackgroundImage = null;
            this.dSettingAnalogChHeader.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.dSettingAnalogChHeader.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dSettingAnalogChLabel,
            this.dSettingAnalogChExpand});
            this.dSettingAnalogChHeader.Name = "dSettingAnalogChHeader";
            this.dSettingAnalogChHeader.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            // 
            // dSettingAnalogChLabel
            // 
            this.dSettingAnalogChLabel.AccessibleDescription = null;
            this.dSettingAnalogChLabel.AccessibleName = null;
            resources.ApplyResources(this.dSettingAnalogChLabel, "dSettingAnalogChLabel");
            this.dSettingAnalogChLabel.BackgroundImage = null;
            this.dSettingAnalogChLabel.ForeColor = System.Drawing.Color.White;
            this.dSettingAnalogChLabel.Name = "dSettingAnalogChLabel";
            this.dSettingAnalogChLabel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            // 
            // dSettingAnalogChExpand
            // 
            this.dSettingAnalogChExpand.AccessibleDescription = null;
            this.dSettingAnalogChExpand.AccessibleName = null;
            this.dSettingAnalogChExpand.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            resources.ApplyResources(this.dSettingAnalogChExpand, "dSettingAnalogChExpand");
            this.dSettingAnalogChExpand.BackgroundImage = null;
            this.dSettingAnalogChExpand.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.dSettingAnalogChExpand.Image = SS06400.Properties.Resources.Icon_ToCollapse;
            this.dSettingAnalogChExpand.Name = "dSettingAnalogChExpand";
            this.dSettingAnalogChExpand.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            // 
            // dSettingTriggerHeader
            // 
            this.dSettingTriggerHeader.AccessibleDescription = null;
            this.dSettingTriggerHeader.AccessibleName = null;
            resources.ApplyResources(this.dSettingTriggerHeader, "dSettingTriggerHeader");
            this.dSettingTriggerHeader.BackColor = System.Drawing.Color.SteelBlue;
            this.dSettingTriggerHeader.BackgroundImage = null;
            this.dSettingTriggerHeader.Font = null;
            this.dSettingTriggerHeader.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.dSettingTriggerHeader.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dSettingTriggerLabel,
            this.dSettingTriggerExpand});
            this.dSettingTriggerHeader.Name = "dSettingTriggerHeader";
            this.dSettingTriggerHeader.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            // 
            // dSettingTriggerLabel
            // 
            this.dSettingTriggerLabel.AccessibleDescription = null;
            this.dSettingTriggerLabel.AccessibleName = null;
            resources.ApplyResources(this.dSettingTriggerLabel, "dSettingTriggerLabel");
            this.dSettingTriggerLabel.BackgroundImage = null;
            this.dSettingTriggerLabel.ForeColor = System.Drawing.Color.White;
            this.dSettingTriggerLabel.Name = "dSettingTriggerLabel";
            this.dSettingTriggerLabel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            // 
            // dSettingTriggerExpand
            // 
            this.dSettingTriggerExpand.AccessibleDescription = null;
            this.dSettingTriggerExpand.AccessibleName = null;
            this.dSettingTriggerExpand.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            resources.ApplyResources(this.dSettingTriggerExpand, "dSettingTriggerExpand");
            this.dSettingTriggerExpand.BackgroundImage = null;
            this.dSettingTriggerExpand.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.dSettingTriggerExpand.Image = SS06400.Properties.Resources.Icon_ToCollapse;
            this.dSettingTriggerExpand.Name = "dSettingTriggerExpand";
            this.dSettingTriggerExpand.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            // 
            // dSettingMethodHeader
            // 
            this.dSettingMethodHeader.AccessibleDescription = null;
            this.dSettingMethodHeader.AccessibleName = null;
            resources.ApplyResources(this.dSettingMethodHeader, "dSettingMethodHeader");
            this.dSettingMethodHeader.BackColor = System.Drawing.Color.SteelBlue;
            this.dSettingMethodHeader.BackgroundImage = null;
            this.dSettingMethodHeader.Font = null;
            this.dSettingMethodHeader.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.dSettingMethodHeader.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dSettingMethodLabel,
            this.dSettingMethodExpand});
            this.dSettingMethodHeader.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.dSettingMethodHeader.Name = "dSettingMethodHeader";
            this.dSettingMethodHeader.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            // 
            // dSettingMethodLabel
            // 
            this.dSettingMethodLabel.AccessibleDescription = null;
            this.dSettingMethodLabel.AccessibleName = null;
            resources.ApplyResources(this.dSettingMethodLabel, "dSettingMethodLabel");
            this.dSettingMethodLabel.BackgroundImage = null;
            this.dSettingMethodLabel.ForeColor = System.Drawing.Color.White;
            this.dSettingMethodLabel.Name = "dSettingMethodLabel";
            this.dSettingMethodLabel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            // 
            // dSettingMethodExpand
            // 
            this.dSettingMethodExpand.AccessibleDescription = null;
            this.dSettingMethodExpand.AccessibleName = null;
            this.dSettingMethodExpand.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            resources.ApplyResources(this.dSettingMethodExpand, "dSettingMethodExpand");
            this.dSettingMethodExpand.BackgroundImage = null;
            this.dSettingMethodExpand.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.dSettingMethodExpand.Image = SS06400.Properties.Resources.Icon_ToCollapse;
            this.dSettingMethodExpand.Name = "dSettingMethodExpand";
            this.dSettingMethodExpand.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            // 
            // ExpandableRecordSettings
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.dSettingsPanel);
            this.Controls.Add(this.dOperationPanel);
            this.Font = null;
            this.Name = "ExpandableRecordSettings";
            this.dOperationPanel.ResumeLayout(false);
            this.dSettingsPanel.ResumeLayout(false);
            this.dSettingsPanel.PerformLayout();
            this.dSettingDigitalChHeader.ResumeLayout(false);
            this.dSettingDigitalChHeader.PerformLayout();
            this.dSettingAnalogChHeader.ResumeLayout(false);
            this.dSettingAnalogChHeader.PerformLayout();
            this.dSettingTriggerHeader.ResumeLayout(false);
            this.dSettingTriggerHeader.PerformLayout();
            this.dSettingMethodHeader.ResumeLayout(false);
            this.dSettingMethodHeader.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
