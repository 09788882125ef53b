/*
 * Shows an AmpId value in a bordered label and lets the user change it through a modal
 * FrmAmpIdSelector dialog opened by the control's button. All writes go through SelectedAmpID,
 * which stores the value and formats the label at the same time. A button click seeds the dialog
 * with the current value. On OK it writes the dialog's value back and raises AmpIdChanged only
 * when the value differs. Handlers are kept in a private delegate through custom event accessors.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CalvaVik.SetupSystem.SS10000
{
  public class AmpIdSelector : System.Windows.Forms.UserControl
  {
    private System.Windows.Forms.Button dSelectButton;
    private System.Windows.Forms.Label dAmpIdLbl;
    /// <summary>
    /// Backing delegate for AmpIdChanged, which stays null while no handler is attached.
    /// </summary>
    private System.EventHandler dg;
    /// <summary>
    /// Full stored value, which may be longer than the eight characters the label shows.
    /// </summary>
    private string AmpId;
    private IContainer components = null;

    public event EventHandler AmpIdChanged
    {
      // Synchronized locks this instance, so concurrent add and remove calls do not lose handlers.
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      add
      {
        dg += value;
      }

      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      remove
      {
        dg -= value;
      }
    }
    //============================================================
    public AmpIdSelector()
    //============================================================
    {
      InitializeComponent();
      // Goes through the property so the field and the label both start empty.
      this.SelectedAmpID = string.Empty;
      dSelectButton.Click += new EventHandler(dSelectButton_Click);
    }
    //============================================================
    public string SelectedAmpID
    //============================================================
    {
      set
      {
        // Null is stored as empty, so the getter never returns null.
        if(string.IsNullOrEmpty(value ) == true)
        {
          AmpId = string.Empty;
          dAmpIdLbl.Text = string.Empty;
        }
        else
        {
          AmpId = value;
          // A non-empty value needs at least eight characters, or Substring throws
          // ArgumentOutOfRangeException. Characters past the eighth stay in AmpId but are not
          // shown. For example, "12345678" displays as "1234 - 5678".
          string ampMainId = AmpId.Substring(0, 4);
          string ampSubId = AmpId.Substring(4, 4);
          dAmpIdLbl.Text = ampMainId + " - " + ampSubId;
        }
      }
      get
      {
        return AmpId;
      }
    }
    //============================================================
    public void setSelectEnable(bool sts)
    //============================================================
    {
      // With the button disabled the dialog cannot open, so the value then changes only through
      // SelectedAmpID, whose setter raises no event.
      dSelectButton.Enabled = sts;
    }
    //============================================================
    private void raiseAmpIdChanged()
    //============================================================
    {
      // Invoking a null delegate would throw NullReferenceException, so nothing is raised while
      // there are no subscribers.
      if(dg != null)
      {
        dg(this, new System.EventArgs());
      }
    }
    //============================================================
    private void dSelectButton_Click(object sender, EventArgs e)
    //============================================================
    {
      // A form shown with ShowDialog is not disposed when it closes, so the using block releases
      // it after the result is read.
      using(var dialog = new FrmAmpIdSelector())
      {
        // Seeding the dialog makes it open on the present selection rather than an empty one.
        dialog.SelectedAmpID = this.SelectedAmpID;
        var res = dialog.ShowDialog();
        
        if(res == System.Windows.Forms.DialogResult.OK)
        {
          // The old value is kept before the assignment so the event fires only on a real change.
          // Cancelling or confirming the same identifier raises nothing.
          var oldAmpId = this.SelectedAmpID;
          this.SelectedAmpID = dialog.SelectedAmpID;
          if(oldAmpId != this.SelectedAmpID)
          {
            this.raiseAmpIdChanged();
          }
        }
      }
    }

  #region Component Designer generated code
    //============================================================
    protected override void Dispose( bool disposing )
    //============================================================
    {
      // InitializeComponent never assigns components, so it stays null here and this branch is
      // skipped unless other code creates it.
      if( disposing && components != null )
      {
        components.Dispose();
      }
      base.Dispose( disposing );
    }

    #region Designer generated code

    //============================================================
    private void InitializeComponent()
    //============================================================
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AmpIdSelector));
      this.dAmpIdLbl = new System.Windows.Forms.Label();
      this.dSelectButton = new System.Windows.Forms.Button();
      this.SuspendLayout();
      //
      // dAmpIdLbl
      //
      this.dAmpIdLbl.AccessibleDescription = null;
      this.dAmpIdLbl.AccessibleName = null;
      resources.ApplyResources(this.dAmpIdLbl, "dAmpIdLbl");
      this.dAmpIdLbl.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.dAmpIdLbl.Font = null;
      this.dAmpIdLbl.Name = "dAmpIdLbl";
      //
      // dSelectButton
      //
      this.dSelectButton.AccessibleDescription = null;
      this.dSelectButton.AccessibleName = null;
      resources.ApplyResources(this.dSelectButton, "dSelectButton");
      this.dSelectButton.BackgroundImage = null;
      this.dSelectButton.Font = null;
      this.dSelectButton.Name = "dSelectButton";
      this.dSelectButton.UseVisualStyleBackColor = true;
      //
      // AmpIdSelector
      //
      this.AccessibleDescription = null;
      this.AccessibleName = null;
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.BackgroundImage = null;
      this.Controls.Add(this.dAmpIdLbl);
      this.Controls.Add(this.dSelectButton);
      this.Font = null;
      this.Name = "AmpIdSelector";
      this.ResumeLayout(false);
    }
    #endregion
  #endregion
  }
}
