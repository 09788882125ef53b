/*
 * Panel shown while the user resets the device by hand. BeginReboot drops the axis connection, and
 * the user then presses the continue button. The click handler reconnects, sends a status request
 * and raises RebootCompleted only when the reply parses as Normal. A bad status disconnects again
 * and shows an error, and any exception shows a reconnect warning. Axis must be set before
 * BeginReboot or the click.
 */
namespace CalvaVik.SetupSystem.SS01062.WizardPages.Reboot
{
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;

	using CalvaVik.SetupSystem.SS00090;

	using CalvaVik.SetupSystem.SS01062.Properties;

	using CalvaVik.SetupSystem.SS00051.Services;
	using CalvaVik.SetupSystem.SS00050;

	[ToolboxItem(false)]
	public class HardwareResetPanel : UserControl, IResetWaitingPanel
	{
		private IContainer	components;
		private Label		dTopCaption;
		private Label		dExplain1;
		private Label		dExplain2;
		private Label		dExplain3;
		private Button		dTryContinue;

		public AxisManager Axis
		{
			get;
			set;
		}

		public Control Control
		{
			get
			{
				return this;
			}
		}

		#region event

		/// <summary>
		/// Backing delegate for RebootCompleted. Add and remove combine handlers into it without a
		/// lock.
		/// </summary>
		private System.EventHandler	RebootCompletedHandler;
		public event EventHandler	RebootCompleted
		{
			add
			{
				this.RebootCompletedHandler = (EventHandler)Delegate.Combine(this.RebootCompletedHandler, value);
			}

			remove
			{
				this.RebootCompletedHandler = (EventHandler)Delegate.Remove(this.RebootCompletedHandler, value);
			}
		}
		#endregion

		public HardwareResetPanel()
		{
			this.InitializeComponent();

			// Attached once per instance, so each press runs a single reconnect attempt.
			this.dTryContinue.Click += this.dTryContinue_Click;
		}

		public void	BeginReboot()
		{
			// The link is dropped so the device can be reset by hand; reconnecting waits for the
			// button.
			this.Axis.DisConnect();
		}
	
		/// <summary>
		/// Left empty because this panel starts no background work that could be cancelled.
		/// </summary>
		public void AbortReboot()
		{
		}

		void dTryContinue_Click(object sender, EventArgs e)
		{
			bool	restored = false;

			try
			{
				this.Axis.Connect();

				// AxisNo is read as hexadecimal, so "1F" gives axis 31; a non-hex value throws and
				// ends in the reconnect warning.
				byte	axisno = Byte.Parse(this.Axis.AxisNo, System.Globalization.NumberStyles.HexNumber);
				string	sndText = SoftResetService.MakeSendCommand(SoftResetService.RequestCode.Status);
				RequestProcess	rp;
				
				// One request with one send entry. RecvService[0] is read only after the result is
				// Success.
				rp = new RequestProcess(axisno);
				rp.SendService.Add(sndText);
				
				AxisUtils.LoggedCommandRequest(rp);

				bool	parse_ok = false;
				if (rp.Result == CommunicationResult.Success)
				{
					if (SoftResetService.ParseStatus(rp.RecvService[0]) == SoftResetService.StatusCode.Normal)
					{
						// 正常
						parse_ok = true;
					}
				}

				// A wrong status disconnects again and returns, so only the status error is shown
				// and the user can press the button to retry.
				if (!parse_ok)
				{
					this.Axis.DisConnect();

					// The dialog caption is the title of the hosting form.
					MessageBox.Show(this, Resources.Msg_ErrAfterRebootStatusIllegal,
						this.ParentForm.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}

				restored = true;
			}
			catch
			{
			}

			// Reached with restored false only when something in the try block threw, such as a
			// failed connect.
			if (restored)
			{
				// Null when no handler has been added.
				if (this.RebootCompletedHandler != null)
				{
					this.RebootCompletedHandler(this, new EventArgs());
				}
			}
			else
			{
				MessageBox.Show(this, Resources.Msg_ErrResumeConnect,
					this.ParentForm.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		private void InitializeComponent()
		{
			ComponentResourceManager	resources = new ComponentResourceManager(typeof(HardwareResetPanel));
			this.dTopCaption = new Label();
			this.dExplain1 = new Label();
			this.dExplain2 = new Label();
			this.dExplain3 = new Label();
			this.dTryContinue = new Button();
			this.SuspendLayout();
			// 
			// dTopCaption
			// 
			this.dTopCaption.AccessibleDescription = null;
			this.dTopCaption.AccessibleName = null;
			resources.ApplyResources(this.dTopCaption, "dTopCaption");
			this.dTopCaption.AutoEllipsis = true;
			this.dTopCaption.Name = "dTopCaption";
			// 
			// dExplain1
			// 
			this.dExplain1.AccessibleDescription = null;
			this.dExplain1.AccessibleName = null;
			resources.ApplyResources(this.dExplain1, "dExplain1");
			this.dExplain1.AutoEllipsis = true;
			this.dExplain1.Font = null;
			this.dExplain1.Name = "dExplain1";
			// 
			// dExplain2
			// 
			this.dExplain2.AccessibleDescription = null;
			this.dExplain2.AccessibleName = null;
			resources.ApplyResources(this.dExplain2, "dExplain2");
			this.dExplain2.AutoEllipsis = true;
			this.dExplain2.Font = null;
			this.dExplain2.ForeColor = Color.Red;
			this.dExplain2.Name = "dExplain2";
			// 
			// dExplain3
			// 
			this.dExplain3.AccessibleDescription = null;
			this.dExplain3.AccessibleName = null;
			resources.ApplyResources(this.dExplain3, "dExplain3");
			this.dExplain3.AutoEllipsis = true;
			this.dExplain3.Font = null;
			this.dExplain3.Name = "dExplain3";
			// 
			// dTryContinue
			// 
			this.dTryContinue.AccessibleDescription = null;
			this.dTryContinue.AccessibleName = null;
			resources.ApplyResources(this.dTryContinue, "dTryContinue");
			this.dTryContinue.BackgroundImage = null;
			this.dTryContinue.Font = null;
			this.dTryContinue.Name = "dTryContinue";
			this.dTryContinue.UseVisualStyleBackColor = true;
			// 
			// HardwareResetPanel
			// 
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			this.AutoScaleMode = AutoScaleMode.Inherit;
			resources.ApplyResources(this, "$this");
			this.BackgroundImage = null;
			this.Controls.Add(this.dTryContinue);
			this.Controls.Add(this.dExplain3);
			this.Controls.Add(this.dExplain2);
			this.Controls.Add(this.dExplain1);
			this.Controls.Add(this.dTopCaption);
			this.Font = null;
			this.Name = "HardwareResetPanel";
			this.ResumeLayout(false);
		}

		#endregion
	}
}
