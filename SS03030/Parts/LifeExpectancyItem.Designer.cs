namespace CalvaVik.SetupSystem.SS03030.Parts
{
    partial class LifeExpectancyItem
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox DBSettingItem;
        private System.Windows.Forms.Label dAbout;
        private System.Windows.Forms.Label dRemainingLife;
        private System.Windows.Forms.Label dUnit;
        private System.Windows.Forms.TextBox dLifespan;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private CalvaVik.SetupSystem.SS00020.HelpButton dHelpBtn;
        public event System.EventHandler InfoClicked
        {
            add
            {
                this.dHelpBtn.Click += value;
            }
            remove
            {
                this.dHelpBtn.Click -= value;
            }
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LifeExpectancyItem));
            this.DBSettingItem = new System.Windows.Forms.GroupBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.dLifespan = new System.Windows.Forms.TextBox();
            this.dUnit = new System.Windows.Forms.Label();
            this.dAbout = new System.Windows.Forms.Label();
            this.dRemainingLife = new System.Windows.Forms.Label();
            this.dHelpBtn = new CalvaVik.SetupSystem.SS00020.HelpButton();
            this.DBSettingItem.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // DBSettingItem
            // 
            this.DBSettingItem.Controls.Add(this.dHelpBtn);
            this.DBSettingItem.Controls.Add(this.panel1);
            resources.ApplyResources(this.DBSettingItem, "DBSettingItem");
            this.DBSettingItem.Name = "DBSettingItem";
            this.DBSettingItem.TabStop = false;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Controls.Add(this.dRemainingLife);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.dLifespan);
            this.panel2.Controls.Add(this.dUnit);
            this.panel2.Controls.Add(this.dAbout);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // dLifespan
            // 
            this.dLifespan.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.dLifespan.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dLifespan.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this.dLifespan, "dLifespan");
            this.dLifespan.Name = "dLifespan";
            this.dLifespan.ReadOnly = true;
            this.dLifespan.TabStop = false;
            // 
            // dUnit
            // 
            resources.ApplyResources(this.dUnit, "dUnit");
            this.dUnit.Name = "dUnit";
            // 
            // dAbout
            // 
            resources.ApplyResources(this.dAbout, "dAbout");
            this.dAbout.Name = "dAbout";
            // 
            // dRemainingLife
            // 
            resources.ApplyResources(this.dRemainingLife, "dRemainingLife");
            this.dRemainingLife.Name = "dRemainingLife";
            // 
            // dHelpBtn
            // 
            this.dHelpBtn.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            this.dHelpBtn.FlatAppearance.BorderSize = 0;
            this.dHelpBtn.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.ActiveCaption;
            this.dHelpBtn.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.GradientActiveCaption;
            resources.ApplyResources(this.dHelpBtn, "dHelpBtn");
            this.dHelpBtn.Name = "dHelpBtn";
            this.dHelpBtn.UseVisualStyleBackColor = true;
            // 
            // LifeExpectancyItem
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.DBSettingItem);
            this.Name = "LifeExpectancyItem";
            this.DBSettingItem.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
