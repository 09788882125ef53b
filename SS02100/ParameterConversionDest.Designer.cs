namespace CalvaVik.SetupSystem.SS02100
{
partial class ParameterConversionDest
{
    /// <summary> 
    /// 必要なデザイナー変数です。
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary> 
    /// 使用中のリソースをすべてクリーンアップします。
    /// </summary>
    /// <param name="disposing">マネージリソースが破棄される場合 true、破棄されない場合は false です。</param>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #region コンポーネント デザイナーで生成されたコード

    /// <summary> 
    /// デザイナー サポートに必要なメソッドです。このメソッドの内容を 
    /// コード エディターで変更しないでください。
    /// </summary>
    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ParameterConversionDest));
        this.dConversionDestGroup = new System.Windows.Forms.GroupBox();
        this.dDestOnlineTbl = new System.Windows.Forms.TableLayoutPanel();
        this.dOnTargetTypeTitle = new System.Windows.Forms.Label();
        this.dOnAxisSelector = new System.Windows.Forms.ComboBox();
        this.dOnAmpTypeTitle = new System.Windows.Forms.Label();
        this.dOnAmpTypeLbl = new System.Windows.Forms.Label();
        this.dOnMotParamTitle = new System.Windows.Forms.Label();
        this.dOnMotSelector = new UIParts.MotorSelector();
        this.dDestOfflineTbl = new System.Windows.Forms.TableLayoutPanel();
        this.dOffTargetTypeTitle = new System.Windows.Forms.Label();
        this.dOffFIleSelector = new SetupSystem.SS00020.FileSelector();
        this.dOffAmpTypeTitle = new System.Windows.Forms.Label();
        this.dOffAmpTypeLbl = new System.Windows.Forms.Label();
        this.dOffMotParamTitle = new System.Windows.Forms.Label();
        this.dOffMotSelector = new UIParts.MotorSelector();
        this.dTargetTypeSelectorTbl = new System.Windows.Forms.TableLayoutPanel();
        this.dDestOnOffSelectTitle = new System.Windows.Forms.Label();
        this.dTargetTypeSelector = new System.Windows.Forms.ComboBox();
        this.dConversionDestGroup.SuspendLayout();
        this.dDestOnlineTbl.SuspendLayout();
        this.dDestOfflineTbl.SuspendLayout();
        this.dTargetTypeSelectorTbl.SuspendLayout();
        this.SuspendLayout();
        // 
        // dConversionDestGroup
        // 
        this.dConversionDestGroup.AccessibleDescription = null;
        this.dConversionDestGroup.AccessibleName = null;
        resources.ApplyResources(this.dConversionDestGroup, "dConversionDestGroup");
        this.dConversionDestGroup.BackgroundImage = null;
        this.dConversionDestGroup.Controls.Add(this.dDestOnlineTbl);
        this.dConversionDestGroup.Controls.Add(this.dDestOfflineTbl);
        this.dConversionDestGroup.Controls.Add(this.dTargetTypeSelectorTbl);
        this.dConversionDestGroup.Font = null;
        this.dConversionDestGroup.Name = "dConversionDestGroup";
        this.dConversionDestGroup.TabStop = false;
        // 
        // dDestOnlineTbl
        // 
        this.dDestOnlineTbl.AccessibleDescription = null;
        this.dDestOnlineTbl.AccessibleName = null;
        resources.ApplyResources(this.dDestOnlineTbl, "dDestOnlineTbl");
        this.dDestOnlineTbl.BackgroundImage = null;
        this.dDestOnlineTbl.Controls.Add(this.dOnTargetTypeTitle, 0, 0);
        this.dDestOnlineTbl.Controls.Add(this.dOnAxisSelector, 1, 0);
        this.dDestOnlineTbl.Controls.Add(this.dOnAmpTypeTitle, 0, 1);
        this.dDestOnlineTbl.Controls.Add(this.dOnAmpTypeLbl, 1, 1);
        this.dDestOnlineTbl.Controls.Add(this.dOnMotParamTitle, 0, 2);
        this.dDestOnlineTbl.Controls.Add(this.dOnMotSelector, 1, 2);
        this.dDestOnlineTbl.Font = null;
        this.dDestOnlineTbl.Name = "dDestOnlineTbl";
        // 
        // dOnTargetTypeTitle
        // 
        this.dOnTargetTypeTitle.AccessibleDescription = null;
        this.dOnTargetTypeTitle.AccessibleName = null;
        resources.ApplyResources(this.dOnTargetTypeTitle, "dOnTargetTypeTitle");
        this.dOnTargetTypeTitle.Font = null;
        this.dOnTargetTypeTitle.Name = "dOnTargetTypeTitle";
        // 
        // dOnAxisSelector
        // 
        this.dOnAxisSelector.AccessibleDescription = null;
        this.dOnAxisSelector.AccessibleName = null;
        resources.ApplyResources(this.dOnAxisSelector, "dOnAxisSelector");
        this.dOnAxisSelector.BackgroundImage = null;
        this.dOnAxisSelector.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.dOnAxisSelector.Font = null;
        this.dOnAxisSelector.FormattingEnabled = true;
        this.dOnAxisSelector.Name = "dOnAxisSelector";
        // 
        // dOnAmpTypeTitle
        // 
        this.dOnAmpTypeTitle.AccessibleDescription = null;
        this.dOnAmpTypeTitle.AccessibleName = null;
        resources.ApplyResources(this.dOnAmpTypeTitle, "dOnAmpTypeTitle");
        this.dOnAmpTypeTitle.Font = null;
        this.dOnAmpTypeTitle.Name = "dOnAmpTypeTitle";
        // 
        // dOnAmpTypeLbl
        // 
        this.dOnAmpTypeLbl.AccessibleDescription = null;
        this.dOnAmpTypeLbl.AccessibleName = null;
        resources.ApplyResources(this.dOnAmpTypeLbl, "dOnAmpTypeLbl");
        this.dOnAmpTypeLbl.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
        this.dOnAmpTypeLbl.Font = null;
        this.dOnAmpTypeLbl.Name = "dOnAmpTypeLbl";
        // 
        // dOnMotParamTitle
        // 
        this.dOnMotParamTitle.AccessibleDescription = null;
        this.dOnMotParamTitle.AccessibleName = null;
        resources.ApplyResources(this.dOnMotParamTitle, "dOnMotParamTitle");
        this.dOnMotParamTitle.Font = null;
        this.dOnMotParamTitle.Name = "dOnMotParamTitle";
        // 
        // dOnMotSelector
        // 
        this.dOnMotSelector.AccessibleDescription = null;
        this.dOnMotSelector.AccessibleName = null;
        resources.ApplyResources(this.dOnMotSelector, "dOnMotSelector");
        this.dOnMotSelector.BackgroundImage = null;
        this.dOnMotSelector.Font = null;
        this.dOnMotSelector.MotFileInfo = null;
        this.dOnMotSelector.MotorFile = null;
        this.dOnMotSelector.Name = "dOnMotSelector";
        // 
        // dDestOfflineTbl
        // 
        this.dDestOfflineTbl.AccessibleDescription = null;
        this.dDestOfflineTbl.AccessibleName = null;
        resources.ApplyResources(this.dDestOfflineTbl, "dDestOfflineTbl");
        this.dDestOfflineTbl.BackgroundImage = null;
        this.dDestOfflineTbl.Controls.Add(this.dOffTargetTypeTitle, 0, 0);
        this.dDestOfflineTbl.Controls.Add(this.dOffFIleSelector, 1, 0);
        this.dDestOfflineTbl.Controls.Add(this.dOffAmpTypeTitle, 0, 1);
        this.dDestOfflineTbl.Controls.Add(this.dOffAmpTypeLbl, 1, 1);
        this.dDestOfflineTbl.Controls.Add(this.dOffMotParamTitle, 0, 2);
        this.dDestOfflineTbl.Controls.Add(this.dOffMotSelector, 1, 2);
        this.dDestOfflineTbl.Font = null;
        this.dDestOfflineTbl.Name = "dDestOfflineTbl";
        // 
        // dOffTargetTypeTitle
        // 
        this.dOffTargetTypeTitle.AccessibleDescription = null;
        this.dOffTargetTypeTitle.AccessibleName = null;
        resources.ApplyResources(this.dOffTargetTypeTitle, "dOffTargetTypeTitle");
        this.dOffTargetTypeTitle.Font = null;
        this.dOffTargetTypeTitle.Name = "dOffTargetTypeTitle";
        // 
        // dOffFIleSelector
        // 
        this.dOffFIleSelector.AccessibleDescription = null;
        this.dOffFIleSelector.AccessibleName = null;
        resources.ApplyResources(this.dOffFIleSelector, "dOffFIleSelector");
        this.dOffFIleSelector.BackgroundImage = null;
        this.dOffFIleSelector.Font = null;
        this.dOffFIleSelector.Name = "dOffFIleSelector";
        // 
        // dOffAmpTypeTitle
        // 
        this.dOffAmpTypeTitle.AccessibleDescription = null;
        this.dOffAmpTypeTitle.AccessibleName = null;
        resources.ApplyResources(this.dOffAmpTypeTitle, "dOffAmpTypeTitle");
        this.dOffAmpTypeTitle.Font = null;
        this.dOffAmpTypeTitle.Name = "dOffAmpTypeTitle";
        // 
        // dOffAmpTypeLbl
        // 
        this.dOffAmpTypeLbl.AccessibleDescription = null;
        this.dOffAmpTypeLbl.AccessibleName = null;
        resources.ApplyResources(this.dOffAmpTypeLbl, "dOffAmpTypeLbl");
        this.dOffAmpTypeLbl.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
        this.dOffAmpTypeLbl.Font = null;
        this.dOffAmpTypeLbl.Name = "dOffAmpTypeLbl";
        // 
        // dOffMotParamTitle
        // 
        this.dOffMotParamTitle.AccessibleDescription = null;
        this.dOffMotParamTitle.AccessibleName = null;
        resources.ApplyResources(this.dOffMotParamTitle, "dOffMotParamTitle");
        this.dOffMotParamTitle.Font = null;
        this.dOffMotParamTitle.Name = "dOffMotParamTitle";
        // 
        // dOffMotSelector
        // 
        this.dOffMotSelector.AccessibleDescription = null;
        this.dOffMotSelector.AccessibleName = null;
        resources.ApplyResources(this.dOffMotSelector, "dOffMotSelector");
        this.dOffMotSelector.BackgroundImage = null;
        this.dOffMotSelector.Font = null;
        this.dOffMotSelector.MotFileInfo = null;
        this.dOffMotSelector.MotorFile = null;
        this.dOffMotSelector.Name = "dOffMotSelector";
        // 
        // dTargetTypeSelectorTbl
        // 
        this.dTargetTypeSelectorTbl.AccessibleDescription = null;
        this.dTargetTypeSelectorTbl.AccessibleName = null;
        resources.ApplyResources(this.dTargetTypeSelectorTbl, "dTargetTypeSelectorTbl");
        this.dTargetTypeSelectorTbl.BackgroundImage = null;
        this.dTargetTypeSelectorTbl.Controls.Add(this.dDestOnOffSelectTitle, 0, 0);
        this.dTargetTypeSelectorTbl.Controls.Add(this.dTargetTypeSelector, 1, 0);
        this.dTargetTypeSelectorTbl.Font = null;
        this.dTargetTypeSelectorTbl.Name = "dTargetTypeSelectorTbl";
        // 
        // dDestOnOffSelectTitle
        // 
        this.dDestOnOffSelectTitle.AccessibleDescription = null;
        this.dDestOnOffSelectTitle.AccessibleName = null;
        resources.ApplyResources(this.dDestOnOffSelectTitle, "dDestOnOffSelectTitle");
        this.dDestOnOffSelectTitle.Font = null;
        this.dDestOnOffSelectTitle.Name = "dDestOnOffSelectTitle";
        // 
        // dTargetTypeSelector
        // 
        this.dTargetTypeSelector.AccessibleDescription = null;
        this.dTargetTypeSelector.AccessibleName = null;
        resources.ApplyResources(this.dTargetTypeSelector, "dTargetTypeSelector");
        this.dTargetTypeSelector.BackgroundImage = null;
        this.dTargetTypeSelector.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.dTargetTypeSelector.Font = null;
        this.dTargetTypeSelector.FormattingEnabled = true;
        this.dTargetTypeSelector.Name = "dTargetTypeSelector";
        // 
        // ParameterConversionDest
        // 
        this.AccessibleDescription = null;
        this.AccessibleName = null;
        resources.ApplyResources(this, "$this");
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.BackgroundImage = null;
        this.Controls.Add(this.dConversionDestGroup);
        this.Font = null;
        this.Name = "ParameterConversionDest";
        this.dConversionDestGroup.ResumeLayout(false);
        this.dDestOnlineTbl.ResumeLayout(false);
        this.dDestOnlineTbl.PerformLayout();
        this.dDestOfflineTbl.ResumeLayout(false);
        this.dDestOfflineTbl.PerformLayout();
        this.dTargetTypeSelectorTbl.ResumeLayout(false);
        this.dTargetTypeSelectorTbl.PerformLayout();
        this.ResumeLayout(false);
    }

    #endregion

    private System.Windows.Forms.GroupBox dConversionDestGroup;
    private System.Windows.Forms.Label dOnAmpTypeLbl;
    private System.Windows.Forms.Label dOnAmpTypeTitle;
    private System.Windows.Forms.TableLayoutPanel dDestOnlineTbl;
    private System.Windows.Forms.Label dOnMotParamTitle;
    private System.Windows.Forms.TableLayoutPanel dDestOfflineTbl;
    private System.Windows.Forms.Label dOffAmpTypeLbl;
    private System.Windows.Forms.Label dOffAmpTypeTitle;
    private System.Windows.Forms.Label dOffMotParamTitle;
    private System.Windows.Forms.ComboBox dTargetTypeSelector;
    private System.Windows.Forms.TableLayoutPanel dTargetTypeSelectorTbl;
    private System.Windows.Forms.Label dDestOnOffSelectTitle;
    private System.Windows.Forms.Label dOffTargetTypeTitle;
    private System.Windows.Forms.Label dOnTargetTypeTitle;
    private System.Windows.Forms.ComboBox dOnAxisSelector;
    private UIParts.MotorSelector dOnMotSelector;
    private UIParts.MotorSelector dOffMotSelector;
    private SetupSystem.SS00020.FileSelector dOffFIleSelector;
}
}
