namespace CalvaVik.SetupSystem.SS06300.LoopMonitor
{
    partial class CtrlViewExtValue
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CtrlViewExtValue));
            this.layoutView = new System.Windows.Forms.TableLayoutPanel();
            this.lblUnit = new System.Windows.Forms.Label();
            this.lblValue = new System.Windows.Forms.Label();
            this.lblPName = new System.Windows.Forms.Label();
            this.lblSymbol = new System.Windows.Forms.Label();
            this.lblID = new System.Windows.Forms.Label();
            this.lblGName = new System.Windows.Forms.Label();
            this.btnEdit = new System.Windows.Forms.Button();
            this.pnlView = new System.Windows.Forms.Panel();
            this.pnlEditBtn = new System.Windows.Forms.Panel();
            this.pnlEdit = new System.Windows.Forms.Panel();
            this.layoutEdit = new System.Windows.Forms.TableLayoutPanel();
            this.ctrlDataTypeSelector = new CalvaVik.SetupSystem.SS00020.ExtUnknownDropDownList();
            this.ctrlAddress = new CalvaVik.SetupSystem.SS00020.AddressTextbox();
            this.btnSelectAddress = new System.Windows.Forms.Button();
            this.pnlReturnBtn = new System.Windows.Forms.Panel();
            this.btnReturn = new System.Windows.Forms.Button();
            this.layoutView.SuspendLayout();
            this.pnlView.SuspendLayout();
            this.pnlEditBtn.SuspendLayout();
            this.pnlEdit.SuspendLayout();
            this.layoutEdit.SuspendLayout();
            this.pnlReturnBtn.SuspendLayout();
            this.SuspendLayout();
            // 
            // layoutView
            // 
            resources.ApplyResources(this.layoutView, "layoutView");
            this.layoutView.Controls.Add(this.lblUnit, 5, 0);
            this.layoutView.Controls.Add(this.lblValue, 4, 0);
            this.layoutView.Controls.Add(this.lblPName, 3, 0);
            this.layoutView.Controls.Add(this.lblSymbol, 2, 0);
            this.layoutView.Controls.Add(this.lblID, 1, 0);
            this.layoutView.Controls.Add(this.lblGName, 0, 0);
            this.layoutView.Name = "layoutView";
            // 
            // lblUnit
            // 
            this.lblUnit.AutoEllipsis = true;
            resources.ApplyResources(this.lblUnit, "lblUnit");
            this.lblUnit.Name = "lblUnit";
            // 
            // lblValue
            // 
            this.lblValue.AutoEllipsis = true;
            resources.ApplyResources(this.lblValue, "lblValue");
            this.lblValue.Name = "lblValue";
            // 
            // lblPName
            // 
            this.lblPName.AutoEllipsis = true;
            resources.ApplyResources(this.lblPName, "lblPName");
            this.lblPName.Name = "lblPName";
            // 
            // lblSymbol
            // 
            this.lblSymbol.AutoEllipsis = true;
            resources.ApplyResources(this.lblSymbol, "lblSymbol");
            this.lblSymbol.Name = "lblSymbol";
            // 
            // lblID
            // 
            this.lblID.AutoEllipsis = true;
            resources.ApplyResources(this.lblID, "lblID");
            this.lblID.Name = "lblID";
            // 
            // lblGName
            // 
            this.lblGName.AutoEllipsis = true;
            resources.ApplyResources(this.lblGName, "lblGName");
            this.lblGName.Name = "lblGName";
            // 
            // btnEdit
            // 
            resources.ApplyResources(this.btnEdit, "btnEdit");
            this.btnEdit.Image = global::CalvaVik.SetupSystem.SS06300.Properties.Resources.ParamModeToAddress;
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.UseVisualStyleBackColor = true;
            // 
            // pnlView
            // 
            this.pnlView.Controls.Add(this.layoutView);
            this.pnlView.Controls.Add(this.pnlEditBtn);
            resources.ApplyResources(this.pnlView, "pnlView");
            this.pnlView.Name = "pnlView";
            // 
            // pnlEditBtn
            // 
            this.pnlEditBtn.Controls.Add(this.btnEdit);
            resources.ApplyResources(this.pnlEditBtn, "pnlEditBtn");
            this.pnlEditBtn.Name = "pnlEditBtn";
            // 
            // pnlEdit
            // 
            this.pnlEdit.Controls.Add(this.layoutEdit);
            this.pnlEdit.Controls.Add(this.pnlReturnBtn);
            resources.ApplyResources(this.pnlEdit, "pnlEdit");
            this.pnlEdit.Name = "pnlEdit";
            // 
            // layoutEdit
            // 
            resources.ApplyResources(this.layoutEdit, "layoutEdit");
            this.layoutEdit.Controls.Add(this.ctrlDataTypeSelector, 2, 0);
            this.layoutEdit.Controls.Add(this.btnSelectAddress, 1, 0);
            this.layoutEdit.Controls.Add(this.ctrlAddress, 0, 0);
            this.layoutEdit.Name = "layoutEdit";
            // 
            // ctrlDataTypeSelector
            // 
            resources.ApplyResources(this.ctrlDataTypeSelector, "ctrlDataTypeSelector");
            this.ctrlDataTypeSelector.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ctrlDataTypeSelector.FormattingEnabled = true;
            this.ctrlDataTypeSelector.IsError = false;
            this.ctrlDataTypeSelector.Name = "ctrlDataTypeSelector";
            // 
            // ctrlAddress
            // 
            this.ctrlAddress.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            resources.ApplyResources(this.ctrlAddress, "ctrlAddress");
            this.ctrlAddress.IsSign = false;
            this.ctrlAddress.MaxValue = "";
            this.ctrlAddress.MinValue = "";
            this.ctrlAddress.Name = "ctrlAddress";
            this.ctrlAddress.TextEditMode = CalvaVik.SetupSystem.SS00020.AddressTextbox.EditMode.Normal;
            // 
            // btnSelectAddress
            // 
            this.btnSelectAddress.Image = global::CalvaVik.SetupSystem.SS06300.Properties.Resources.ToolIcon_FileOpen;
            resources.ApplyResources(this.btnSelectAddress, "btnSelectAddress");
            this.btnSelectAddress.Name = "btnSelectAddress";
            this.btnSelectAddress.UseVisualStyleBackColor = true;
            // 
            // pnlReturnBtn
            // 
            this.pnlReturnBtn.Controls.Add(this.btnReturn);
            resources.ApplyResources(this.pnlReturnBtn, "pnlReturnBtn");
            this.pnlReturnBtn.Name = "pnlReturnBtn";
            // 
            // btnReturn
            // 
            resources.ApplyResources(this.btnReturn, "btnReturn");
            this.btnReturn.Image = global::CalvaVik.SetupSystem.SS06300.Properties.Resources.ParamModeToSelect;
            this.btnReturn.Name = "btnReturn";
            this.btnReturn.UseVisualStyleBackColor = true;
            // 
            // CtrlViewExtValue
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlEdit);
            this.Controls.Add(this.pnlView);
            this.MinimumSize = new System.Drawing.Size(400, 0);
            this.Name = "CtrlViewExtValue";
            this.layoutView.ResumeLayout(false);
            this.layoutView.PerformLayout();
            this.pnlView.ResumeLayout(false);
            this.pnlEditBtn.ResumeLayout(false);
            this.pnlEdit.ResumeLayout(false);
            this.layoutEdit.ResumeLayout(false);
            this.layoutEdit.PerformLayout();
            this.pnlReturnBtn.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel layoutView;
        private System.Windows.Forms.Label lblGName;
        private System.Windows.Forms.Label lblID;
        private System.Windows.Forms.Label lblSymbol;
        private System.Windows.Forms.Panel pnlView;
        private System.Windows.Forms.Panel pnlEdit;
        private System.Windows.Forms.Label lblPName;
        private System.Windows.Forms.Label lblUnit;
        private System.Windows.Forms.Label lblValue;
        private System.Windows.Forms.Button btnEdit;
        private System.Windows.Forms.TableLayoutPanel layoutEdit;
        private CalvaVik.SetupSystem.SS00020.AddressTextbox ctrlAddress;
        private System.Windows.Forms.Button btnSelectAddress;
        private System.Windows.Forms.Button btnReturn;
        private CalvaVik.SetupSystem.SS00020.ExtUnknownDropDownList ctrlDataTypeSelector;
        private System.Windows.Forms.Panel pnlEditBtn;
        private System.Windows.Forms.Panel pnlReturnBtn;
    }
}
