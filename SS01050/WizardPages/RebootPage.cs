/*
 * Shows a panel that waits for the axis to reboot, and moves the wizard on by itself. Each time
 * the page is entered, it disposes its old child controls and docks a new panel. That is a
 * software-reset panel when RebootManager reports support for the axis, and a hardware-reset panel
 * otherwise. After entry, the panel gets the axis, its completion is wired to NavigateNext, and
 * the reboot starts. Back and Next are disabled, and leaving any other way than Next aborts the
 * reboot.
 */
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using CalvaVik.SetupSystem.SS01050.WizardPages.Reboot;
using CalvaVik.SetupSystem.SS00001.Extensions;
using CalvaVik.SetupSystem.SS00090;

namespace CalvaVik.SetupSystem.SS01050.WizardPages
{
	[ToolboxItem(false)]
	public partial class RebootPage : PageBase
	{
		#region フィールド

		private IResetWaitingPanel waitingPanel;

		#endregion

		public RebootPage()
		{
			InitializeComponent();
		}

		public override bool AllowAlarmReset { get { return false; } }

		public override bool AllowNavigateBack { get { return false; } }

		public override bool AllowNavigateNext { get { return false; } }

		public override bool NeedCloseConfirm { get { return true; } }

		//+++++++++++++++++++
		// イベントハンドラ
		//+++++++++++++++++++

		protected override bool OnPageEntering(PageBase prevPage, TuningWizard.Navigate reason)
		{
			var isSoftwareReset = RebootManager.IsSupportSoftwareReset(AxisNo);

			//--- 側面に貼り付けた子コントロールを破棄

			var controls = this.Controls.OfType<Control>().ToArray();

			// Children are removed from the collection before they are disposed, so a page entered
			// again shows only the new panel.
			this.Controls.Clear();

			foreach (var ctl in controls)
				ctl.Dispose();

			//--- 側面パネルを作成

			waitingPanel = null;

			if (isSoftwareReset)
				waitingPanel = new SoftwareResetPanel();
			else
				waitingPanel = new HardwareResetPanel();

			waitingPanel.Control.Dock = DockStyle.Fill;
			waitingPanel.Control.ResetFontFamilyKnowns();

			Controls.Add(waitingPanel.Control);

			return true;
		}

		protected override void OnPageEntered(PageBase prevPage, TuningWizard.Navigate reason)
		{
			//--- 側面パネルの設定

			waitingPanel.Axis = Axis;
			// Forward navigation comes only from this completion event, because the page disables
			// Next for the user.
			waitingPanel.RebootCompleted += (s, a) => WizardHost.NavigateNext();

			//--- 側面パネルの開始

			waitingPanel.BeginReboot();
		}

		protected override bool OnPageLeaving(PageBase nextPage, TuningWizard.Navigate reason)
		{
			if (reason != TuningWizard.Navigate.Next)
			{
				var resetPanel = this.Controls.OfType<IResetWaitingPanel>();

				foreach (var panel in resetPanel)
					panel.AbortReboot();
			}

			return true;
		}

		protected override bool OnAxisStateChanged()
		{
			return true;
		}
	}
}
