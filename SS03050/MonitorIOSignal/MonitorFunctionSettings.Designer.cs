namespace CalvaVik.SetupSystem.SS03050.MonitorIOSignal {
    partial class MonitorFunctionSettings {
        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MonitorFunctionSettings));
            this.pnlFunctionItemTitle = new System.Windows.Forms.Panel();
            this.layoutFunctionItemTitle = new System.Windows.Forms.TableLayoutPanel();
            this.lblFunctionSettingTitle = new System.Windows.Forms.Label();
            this.lblFunctionSignalTitle = new System.Windows.Forms.Label();
            this.lblFunctionStatusTitle = new System.Windows.Forms.Label();
            this.pnlFunctionItemArea = new System.Windows.Forms.Panel();
            this.functionSettingItem = new CalvaVik.SetupSystem.SS03050.UIParts.FunctionSettingItem();
            this.pnlFunctionSettingEdit = new System.Windows.Forms.Panel();
            this.layoutFunctionSettingEdit = new System.Windows.Forms.TableLayoutPanel();
            this.layoutEditCancel = new System.Windows.Forms.TableLayoutPanel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnEdit = new System.Windows.Forms.Button();
            this.pnlFunctionSetting = new System.Windows.Forms.Panel();
            this.pnlFunctionItemTitle.SuspendLayout();
            this.layoutFunctionItemTitle.SuspendLayout();
            this.pnlFunctionItemArea.SuspendLayout();
            this.pnlFunctionSettingEdit.SuspendLayout();
            this.layoutFunctionSettingEdit.SuspendLayout();
            this.layoutEditCancel.SuspendLayout();
            this.pnlFunctionSetting.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlFunctionItemTitle
            // 
            resources.ApplyResources(this.pnlFunctionItemTitle, "pnlFunctionItemTitle");
            this.pnlFunctionItemTitle.BackgroundImage = null;
            this.pnlFunctionItemTitle.Controls.Add(this.layoutFunctionItemTitle);
            this.pnlFunctionItemTitle.Font = null;
            this.pnlFunctionItemTitle.Name = "pnlFunctionItemTitle";
            // 
            // layoutFunctionItemTitle
            // 
            resources.ApplyResources(this.layoutFunctionItemTitle, "layoutFunctionItemTitle");
            this.layoutFunctionItemTitle.BackgroundImage = null;
            this.layoutFunctionItemTitle.Controls.Add(this.lblFunctionSettingTitle, 1, 0);
            this.layoutFunctionItemTitle.Controls.Add(this.lblFunctionSignalTitle, 0, 0);
            this.layoutFunctionItemTitle.Controls.Add(this.lblFunctionStatusTitle, 2, 0);
            this.layoutFunctionItemTitle.Font = null;
            this.layoutFunctionItemTitle.Name = "layoutFunctionItemTitle";
            // 
            // lblFunctionSettingTitle
            // 
            resources.ApplyResources(this.lblFunctionSettingTitle, "lblFunctionSettingTitle");
            this.lblFunctionSettingTitle.Font = null;
            this.lblFunctionSettingTitle.Name = "lblFunctionSettingTitle";
            // 
            // lblFunctionSignalTitle
            // 
            resources.ApplyResources(this.lblFunctionSignalTitle, "lblFunctionSignalTitle");
            this.lblFunctionSignalTitle.Font = null;
            this.lblFunctionSignalTitle.Name = "lblFunctionSignalTitle";
            // 
            // lblFunctionStatusTitle
            // 
            resources.ApplyResources(this.lblFunctionStatusTitle, "lblFunctionStatusTitle");
            this.lblFunctionStatusTitle.Font = null;
            this.lblFunctionStatusTitle.Name = "lblFunctionStatusTitle";
            // 
            // pnlFunctionItemArea
            // 
            resources.ApplyResources(this.pnlFunctionItemArea, "pnlFunctionItemArea");
            this.pnlFunctionItemArea.BackgroundImage = null;
            this.pnlFunctionItemArea.Controls.Add(this.functionSettingItem);
            this.pnlFunctionItemArea.Font = null;
            this.pnlFunctionItemArea.Name = "pnlFunctionItemArea";
            // 
            // functionSettingItem
            // 
            resources.ApplyResources(this.functionSettingItem, "functionSettingItem");
            this.functionSettingItem.BackgroundImage = null;
            this.functionSettingItem.Condition = null;
            this.functionSettingItem.Font = null;
            this.functionSettingItem.Name = "functionSettingItem";
            this.functionSettingItem.Status = false;
            // 
            // pnlFunctionSettingEdit
            // 
            resources.ApplyResources(this.pnlFunctionSettingEdit, "pnlFunctionSettingEdit");
            this.pnlFunctionSettingEdit.BackgroundImage = null;
            this.pnlFunctionSettingEdit.Controls.Add(this.layoutFunctionSettingEdit);
            this.pnlFunctionSettingEdit.Font = null;
            this.pnlFunctionSettingEdit.Name = "pnlFunctionSettingEdit";
            // 
            // layoutFunctionSettingEdit
            // 
            resources.ApplyResources(this.layoutFunctionSettingEdit, "layoutFunctionSettingEdit");
            this.layoutFunctionSettingEdit.BackgroundImage = null;
            this.layoutFunctionSettingEdit.Controls.Add(this.layoutEditCancel, 1, 0);
            this.layoutFunctionSettingEdit.Font = null;
            this.layoutFunctionSettingEdit.Name = "layoutFunctionSettingEdit";
            // 
            // layoutEditCancel
            // 
            resources.ApplyResources(this.layoutEditCancel, "layoutEditCancel");
            this.layoutEditCancel.BackgroundImage = null;
            this.layoutEditCancel.Controls.Add(this.btnCancel, 3, 0);
            this.layoutEditCancel.Controls.Add(this.btnEdit, 1, 0);
            this.layoutEditCancel.Font = null;
            this.layoutEditCancel.Name = "layoutEditCancel";
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.BackgroundImage = null;
            this.btnCancel.Font = null;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnEdit
            // 
            resources.ApplyResources(this.btnEdit, "btnEdit");
            this.btnEdit.BackgroundImage = null;
            this.btnEdit.Font = null;
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.UseVisualStyleBackColor = true;
            // 
            // pnlFunctionSetting
            // 
            resources.ApplyResources(this.pnlFunctionSetting, "pnlFunctionSetting");
            this.pnlFunctionSetting.BackColor = System.Drawing.SystemColors.Control;
            this.pnlFunctionSetting.BackgroundImage = null;
            this.pnlFunctionSetting.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlFunctionSetting.Controls.Add(this.pnlFunctionSettingEdit);
            this.pnlFunctionSetting.Controls.Add(this.pnlFunctionItemArea);
            this.pnlFunctionSetting.Controls.Add(this.pnlFunctionItemTitle);
            this.pnlFunctionSetting.Font = null;
            this.pnlFunctionSetting.Name = "pnlFunctionSetting";
            // 
            // MonitorFunctionSettings
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.BackgroundImage = null;
            this.Controls.Add(this.pnlFunctionSetting);
            this.Font = null;
            this.Name = "MonitorFunctionSettings";
            this.pnlFunctionItemTitle.ResumeLayout(false);
            this.layoutFunctionItemTitle.ResumeLayout(false);
            this.pnlFunctionItemArea.ResumeLayout(false);
            this.pnlFunctionSettingEdit.ResumeLayout(false);
            this.layoutFunctionSettingEdit.ResumeLayout(false);
            this.layoutEditCancel.ResumeLayout(false);
            this.pnlFunctionSetting.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlFunctionItemTitle;
        private System.Windows.Forms.TableLayoutPanel layoutFunctionItemTitle;
        private System.Windows.Forms.Label lblFunctionSettingTitle;
        private System.Windows.Forms.Label lblFunctionSignalTitle;
        private System.Windows.Forms.Label lblFunctionStatusTitle;
        private System.Windows.Forms.Panel pnlFunctionItemArea;
        private System.Windows.Forms.Panel pnlFunctionSettingEdit;
        private System.Windows.Forms.TableLayoutPanel layoutEditCancel;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnEdit;
        private System.Windows.Forms.Panel pnlFunctionSetting;
        private System.Windows.Forms.TableLayoutPanel layoutFunctionSettingEdit;
        private CalvaVik.SetupSystem.SS03050.UIParts.FunctionSettingItem functionSettingItem;
    }
}
