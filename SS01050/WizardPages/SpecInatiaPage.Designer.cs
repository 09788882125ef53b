namespace CalvaVik.SetupSystem.SS01050.WizardPages
{
  partial class SpecInatiaPage
  {
    private System.ComponentModel.IContainer components = null;

    protected override void Dispose( bool disposing )
    {
      if( disposing && components != null ) {
        components.Dispose();
      }
      base.Dispose( disposing );
    }

    #region Component Designer generated code

    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( SpecInatiaPage ) );
      this.dMeasureInatia = new System.Windows.Forms.Button();
      this.dLoadInatiaExplain = new System.Windows.Forms.Label();
      this.dMeasureInatiaExplain = new System.Windows.Forms.Label();
      this.dTopCaption = new System.Windows.Forms.Label();
      this.dSpecSettingsGude = new CalvaVik.SetupSystem.SS01050.WizardPages.Parts.MachineSpecGude();
      this.dLoadInatiaEdit = new CalvaVik.SetupSystem.SS00100.Control.NumberParameterEdit();
      this.dSettingsPanel = new System.Windows.Forms.Panel();
      this.dSettingsPanel.SuspendLayout();
      this.SuspendLayout();
      // 
      // dMeasureInatia
      // 
      this.dMeasureInatia.AccessibleDescription = null;
      this.dMeasureInatia.AccessibleName = null;
      resources.ApplyResources( this.dMeasureInatia, "dMeasureInatia" );
      this.dMeasureInatia.BackgroundImage = null;
      this.dMeasureInatia.Font = null;
      this.dMeasureInatia.Name = "dMeasureInatia";
      this.dMeasureInatia.UseVisualStyleBackColor = true;
      // 
      // dLoadInatiaExplain
      // 
      this.dLoadInatiaExplain.AccessibleDescription = null;
      this.dLoadInatiaExplain.AccessibleName = null;
      resources.ApplyResources( this.dLoadInatiaExplain, "dLoadInatiaExplain" );
      this.dLoadInatiaExplain.AutoEllipsis = true;
      this.dLoadInatiaExplain.Font = null;
      this.dLoadInatiaExplain.Name = "dLoadInatiaExplain";
      // 
      // dMeasureInatiaExplain
      // 
      this.dMeasureInatiaExplain.AccessibleDescription = null;
      this.dMeasureInatiaExplain.AccessibleName = null;
      resources.ApplyResources( this.dMeasureInatiaExplain, "dMeasureInatiaExplain" );
      this.dMeasureInatiaExplain.AutoEllipsis = true;
      this.dMeasureInatiaExplain.Font = null;
      this.dMeasureInatiaExplain.Name = "dMeasureInatiaExplain";
      // 
      // dTopCaption
      // 
      this.dTopCaption.AccessibleDescription = null;
      this.dTopCaption.AccessibleName = null;
      resources.ApplyResources( this.dTopCaption, "dTopCaption" );
      this.dTopCaption.AutoEllipsis = true;
      this.dTopCaption.Name = "dTopCaption";
      // 
      // dSpecSettingsGude
      // 
      this.dSpecSettingsGude.AccessibleDescription = null;
      this.dSpecSettingsGude.AccessibleName = null;
      resources.ApplyResources( this.dSpecSettingsGude, "dSpecSettingsGude" );
      this.dSpecSettingsGude.BackgroundImage = null;
      this.dSpecSettingsGude.Font = null;
      this.dSpecSettingsGude.Name = "dSpecSettingsGude";
      // 
      // dLoadInatiaEdit
      // 
      this.dLoadInatiaEdit.AccessibleDescription = null;
      this.dLoadInatiaEdit.AccessibleName = null;
      resources.ApplyResources( this.dLoadInatiaEdit, "dLoadInatiaEdit" );
      this.dLoadInatiaEdit.BackgroundImage = null;
      this.dLoadInatiaEdit.Font = null;
      this.dLoadInatiaEdit.LinkEnabled = true;
      this.dLoadInatiaEdit.Name = "dLoadInatiaEdit";
      this.dLoadInatiaEdit.RangeVisible = false;
      this.dLoadInatiaEdit.ValueEnabled = true;
      // 
      // dSettingsPanel
      // 
      this.dSettingsPanel.AccessibleDescription = null;
      this.dSettingsPanel.AccessibleName = null;
      resources.ApplyResources( this.dSettingsPanel, "dSettingsPanel" );
      this.dSettingsPanel.BackgroundImage = null;
      this.dSettingsPanel.Controls.Add( this.dLoadInatiaEdit );
      this.dSettingsPanel.Controls.Add( this.dMeasureInatiaExplain );
      this.dSettingsPanel.Controls.Add( this.dLoadInatiaExplain );
      this.dSettingsPanel.Controls.Add( this.dMeasureInatia );
      this.dSettingsPanel.Font = null;
      this.dSettingsPanel.Name = "dSettingsPanel";
      // 
      // SpecInatiaPage
      // 
      this.AccessibleDescription = null;
      this.AccessibleName = null;
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
      resources.ApplyResources( this, "$this" );
      this.BackgroundImage = null;
      this.Controls.Add( this.dSettingsPanel );
      this.Controls.Add( this.dTopCaption );
      this.Controls.Add( this.dSpecSettingsGude );
      this.Font = null;
      this.Name = "SpecInatiaPage";
      this.dSettingsPanel.ResumeLayout( false );
      this.ResumeLayout( false );

    }

    #endregion

    private System.Windows.Forms.Button dMeasureInatia;
    private System.Windows.Forms.Label dLoadInatiaExplain;
    private System.Windows.Forms.Label dMeasureInatiaExplain;
    private System.Windows.Forms.Label dTopCaption;
    private CalvaVik.SetupSystem.SS01050.WizardPages.Parts.MachineSpecGude dSpecSettingsGude;
    private CalvaVik.SetupSystem.SS00100.Control.NumberParameterEdit dLoadInatiaEdit;
    private System.Windows.Forms.Panel dSettingsPanel;
  }
}
