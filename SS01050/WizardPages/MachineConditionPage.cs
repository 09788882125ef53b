/*
 * Lets the user edit the tuning's mechanical conditions: control kind, offset load and rigidity as
 * radio button groups, plus an in-position width number. The constructor tags each radio button
 * with its enum value, so one generic pair of helpers reads and writes every group by matching
 * Tag. On entering, the width is read from the device into TuningInfo, and TuningInfo is then
 * copied to the controls. On leaving with Next, the controls are copied back to TuningInfo and the
 * width is written to the device.
 */
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using CalvaVik.SetupSystem.SS00001.Extensions;
using TuningCommonInfoType = CalvaVik.SetupSystem.SS01050.Data.TuningCommonInfo;

namespace CalvaVik.SetupSystem.SS01050.WizardPages
{
	[ToolboxItem(false)]
	public partial class MachineConditionPage : PageBase
	{
		/// <summary>
		/// Division key used with the item key "011" to look up the in-position width parameter in
		/// AppAddrInfo; preparation, reading and writing all use the same pair.
		/// </summary>
		private const string DBTuneCondDivision = "301";

		public MachineConditionPage()
		{
			InitializeComponent();
			// Must run after InitializeComponent, because it sets Text and Tag on the radio
			// buttons that method creates.
			initFormControls();
		}

		protected override void OnPrepareLoad()
		{
			var appAddrInfo = AppAddrInfo[DBTuneCondDivision, "011"];
			// Sets up the numeric input, its unit label and its range label from the parameter's
			// address info before the page is shown.
			InitNumberEditControl(appAddrInfo, dInPositionWidthValue, dInPositionWidthUnit, dInPositionWidthRange);
		}

		protected override bool OnPageEntering(PageBase prevPage, TuningWizard.Navigate reason)
		{
			// The device value is read first, so loadTuningSetting shows the current width rather
			// than an earlier TuningInfo value.
			readTuningParameter();
			loadTuningSetting();
			return true;
		}

		protected override bool OnPageLeaving(PageBase nextPage, TuningWizard.Navigate reason)
		{
			// Only forward navigation commits; leaving any other way keeps the edits out of
			// TuningInfo and the device.
			if (reason != TuningWizard.Navigate.Next)
				return true;

			// storeTuningSetting copies the controls into TuningInfo, then writeTuningParameter
			// sends TuningInfo.MechInPositionWidth to the device.
			storeTuningSetting();
			writeTuningParameter();
			return true;
		}

		#region メカ条件

		private void initFormControls()
		{
			dMachinCtrlValue_P2P.Text = Properties.Resources.MachineCondition_Control_PointToPoint;
			dMachinCtrlValue_P2P.Tag = TuningCommonInfoType.MechControlKind.PointToPoint;

			dMachinCtrlValue_Tracking.Text = Properties.Resources.MachineCondition_Control_Tracking;
			dMachinCtrlValue_Tracking.Tag = TuningCommonInfoType.MechControlKind.Tracking;

			dOfsLoadValue_Nothing.Text = Properties.Resources.MachineCondition_OffsetLoad_Nothing;
			dOfsLoadValue_Nothing.Tag = TuningCommonInfoType.MechOffsetLoadKind.Nothing;

			dOfsLoadValue_Exist.Text = Properties.Resources.MachineCondition_OffsetLoad_Exist;
			dOfsLoadValue_Exist.Tag = TuningCommonInfoType.MechOffsetLoadKind.Exist;

			dMachineRegidityValue_Low.Text = Properties.Resources.MachineCondition_Rigidity_Low;
			dMachineRegidityValue_Low.Tag = TuningCommonInfoType.MechRigidityKind.Low;

			dMachineRegidityValue_Middle.Text = Properties.Resources.MachineCondition_Rigidity_Middle;
			dMachineRegidityValue_Middle.Tag = TuningCommonInfoType.MechRigidityKind.Middle;

			dMachineRegidityValue_High.Text = Properties.Resources.MachineCondition_Rigidity_High;
			dMachineRegidityValue_High.Tag = TuningCommonInfoType.MechRigidityKind.High;
		}

		private void readTuningParameter()
		{
			var appAddrInfo = AppAddrInfo[DBTuneCondDivision, "011"];
			var inPositionWidth = this.ReadAppParameter(appAddrInfo);

			TuningInfo.MechInPositionWidth = inPositionWidth;
		}

		private void writeTuningParameter()
		{
			var appAddrInfo = AppAddrInfo[DBTuneCondDivision, "011"];
			WriteAppParameter(appAddrInfo, TuningInfo.MechInPositionWidth);
		}

		private void loadTuningSetting()
		{
			var data = TuningInfo;

			setSelectItem(dMachineControlGroup, data.MechControl);
			setSelectItem(dOffsetLoadGroup, data.MechOffsetLoad);
			setSelectItem(dMachineRigidityGroup, data.MechRigidity);

			dInPositionWidthValue.Value = data.MechInPositionWidth;
		}

		private void storeTuningSetting()
		{
			var data = TuningInfo;

			data.MechControl = getSelectItem<TuningCommonInfoType.MechControlKind>(dMachineControlGroup);
			data.MechOffsetLoad = getSelectItem<TuningCommonInfoType.MechOffsetLoadKind>(dOffsetLoadGroup);
			data.MechRigidity = getSelectItem<TuningCommonInfoType.MechRigidityKind>(dMachineRigidityGroup);

			var appAddrInfo = AppAddrInfo[DBTuneCondDivision, "011"];
			var inPositionWidth = dInPositionWidthValue.Value;
			// The width from the input is written to the device here, and the next line also
			// stores it in TuningInfo.
			WriteAppParameter(appAddrInfo, inPositionWidth);
			data.MechInPositionWidth = dInPositionWidthValue.Value;
		}

		/// <summary>
		/// Tag が value と等しいボタンを選択状態にする（getSelectItem の逆）。
		/// </summary>
		private void setSelectItem<T>(Control container, T value)
		{
			// Each button's Checked is set explicitly, so a value that matches no Tag leaves every
			// button in the group unchecked.
			foreach (RadioButton radioButton in container.Controls.OfType<RadioButton>())
				radioButton.Checked = Equals(radioButton.Tag, value);
		}

		private T getSelectItem<T>(Control container)
		{
			// If no button in the container is checked, default(T) is returned.
			var checkedItem = default(T);
			var group = container.Controls.OfType<RadioButton>();

			foreach (RadioButton radioButton in group)
				if (radioButton.Checked)
				{
					// The cast depends on initFormControls giving the button a Tag of type T; a
					// Tag of another type would throw here.
					checkedItem = (T)radioButton.Tag;
					break;
				}

			return checkedItem;
		}

		#endregion
	}
}
