/*
 * Handles a reset that the user finishes by hand. BeginReboot only drops the axis connection, and
 * AbortReboot does nothing. The page completes only when the retry button reconnects, asks the
 * drive for its soft-reset status, and gets Normal back; only then is RebootCompleted raised.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using CalvaVik.SetupSystem.SS00001;
using CalvaVik.SetupSystem.SS00050;
using CalvaVik.SetupSystem.SS00090;
using CalvaVik.SetupSystem.SS00051.Services;
using CalvaVik.SetupSystem.SS01050.Properties;

namespace CalvaVik.SetupSystem.SS01050.WizardPages.Reboot
{
	[ToolboxItem(false)]
	public partial class HardwareResetPanel : UserControl,
		IResetWaitingPanel
	{
		public HardwareResetPanel()
		{
			InitializeComponent();
			dTryContinue.Click += dTryContinue_Click;
		}

		#region IResetWaitingPanel メンバ

		public event EventHandler RebootCompleted;

		public AxisManager Axis { get; set; }

		public Control Control { get { return this; } }

		public void BeginReboot()
		{
			Axis.DisConnect();
		}

		public void AbortReboot()
		{
			// ignore
		}

		#endregion

		/// <summary>
		/// この画面以外で起動してから切り替えた場合の再接続ボタン押下時の処理。
		/// </summary>
		private void dTryContinue_Click(object sender, EventArgs e)
		{
			// Stays false when anything in the try block throws, such as Connect failing or AxisNo
			// not being hex text, which leads to the resume-connection message below.
			bool success = false;

			// reboot success check
			try
			{
				Axis.Connect();

				// CheckRebootCompleted
				byte dAxisNo = byte.Parse(Axis.AxisNo, System.Globalization.NumberStyles.HexNumber);
				string command = SoftResetService.MakeSendCommand(SoftResetService.RequestCode.Status);
				// The status request goes to the axis number parsed just above from hex text, so
				// "1A" addresses axis 26.
				RequestProcess process = new RequestProcess(dAxisNo);
				process.SendService.Add(command);
				AxisUtils.LoggedCommandRequest(process);
				bool restarted = false;

				if (process.Result == CommunicationResult.Success)
				{
					SoftResetService.StatusCode status = SoftResetService.ParseStatus(process.RecvService[0]);

					if (status == SoftResetService.StatusCode.Normal)
					{
						restarted = true;
					}
				}

				// Only Normal counts as a restarted drive. This path shows its own message and
				// returns, so the second message is never shown with it.
				if (!restarted)
				{
					// Disconnecting returns the axis to the state BeginReboot left, so the next
					// click starts again from Connect.
					Axis.DisConnect();
					MessageBox.Show(
						this,
						Resources.Msg_ErrAfterRebootStatusIllegal,
						ParentForm.Text,
						MessageBoxButtons.OK, MessageBoxIcon.Stop);
					return;
				}
				success = true;
			}
			catch
			{
				// ignore
			}

			if (success)
			{
				if (RebootCompleted != null)
				{
					RebootCompleted(this, new EventArgs());
				}
			}
			else
			{
				MessageBox.Show(
					this,
					Resources.Msg_ErrResumeConnect,
					ParentForm.Text,
					MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
		}
	}
}
