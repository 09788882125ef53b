/*
 * Builds one settings row for a digital channel: a colour button, a channel label, an axis
 * drop-down with the axis name beside it, and a panel that stacks two child editors, of which only
 * one is visible. One editor picks a parameter from a list and the other takes a direct address.
 * The constructor creates both editors. SetControlData stores the tables and the axis manager,
 * builds the item lists and passes them to the editors. OnLoad binds the axis list, wires the
 * buttons and applies the current mode. The Parameter property reads from whichever editor is
 * active and writes to both, and ParameterChanged events from either editor are raised again from
 * this control.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.ComponentModel;
using CalvaVik.SetupSystem.SS00001;
using CalvaVik.SetupSystem.SS00090;
using CalvaVik.SetupSystem.SS00080;
using CalvaVik.SetupSystem.SS01030;
using CalvaVik.SetupSystem.SS06000;
using CalvaVik.SetupSystem.SS06000.Util;
using CalvaVik.SetupSystem.SS06000.Extensions;


namespace CalvaVik.SetupSystem.SS06200.ChCtrl
{
	[ToolboxItem(false)]
	public partial class DigitalChSetting : UserControl, IScrollChSetting
	{
		public event EventHandler AxisSelectChanged;
		public event EventHandler ParameterChanged;
		public event EventHandler ColorChanged;

		/// <summary>
		/// Channel this row edits; its number fills the label and its codes choose which table rows
		/// become parameter and bit-position items.
		/// </summary>
		private Channel channel;
		private ChAxisItem[] propAxisItems;
		private DSAmpInfo.TBL_500_SetupApplicationAddressDataTable appAddrTable;
		private DSAmpInfo.EXT_TBL_121_AmpTableItemValueDataTable ampDependItemTable;
		private AxisManager axis;

		/// <summary>
		/// Set only through IsMaintenace; while false, the Parameter setter never turns on address
		/// mode and the mode button is hidden.
		/// </summary>
		private bool enableDirectAddr;
		/// <summary>
		/// True shows the address editor and makes Parameter read from it; false does the same for
		/// the selection editor.
		/// </summary>
		private bool addressEditMode;

		/// <summary>
		/// Stay null until SetControlData is given two non-null tables.
		/// </summary>
		private DigitalParameterItem[] allParameterItems;
		private BitPositionItem[] allBitPositionItems;

		private DigitalChSettingSelect parameterSelector;
		private DigitalChSettingAddress parameterAddressInput;

		/// <summary>
		///		connstructor
		///	</summary>
		public DigitalChSetting(Channel ch)
		{
			// Must run before createEditControls, which adds the editors into dChSettingPanel.
			InitializeComponent();

			this.channel = ch;
			this.addressEditMode = false;

			this.createEditControls();
		}

		public Channel Channel
		{
			get { return this.channel; }
		}

		public SS06000.Util.ChannelParameter Parameter
		{
			get
			{
				if (this.addressEditMode)
				{
					// Address edit
					return this.parameterAddressInput.Parameter;
				}

				// Select edit
				return this.parameterSelector.Parameter;
			}
			set
			{
				// An Address-type value opens address mode only when direct addressing is enabled;
				// otherwise the row stays in selection mode. Both editors get the value either
				// way, so switching modes later still shows it.
				if (this.enableDirectAddr == true && value.ParamType == ChannelParameter.SettingType.Address)
				{
					this.addressEditMode = true;
				}
				else
				{
					this.addressEditMode = false;
				}
				this.parameterSelector.Parameter = value;
				this.parameterAddressInput.Parameter = value;

				this.updateEditControl();
			}
		}

		/// <summary>
		///		axis items.
		///	</summary>
		public ChAxisItem[] AxisItems
		{
			get { return this.propAxisItems; }
			set
			{
				this.propAxisItems = value;
				try
				{
					// Unhooked so that rebinding DataSource does not run the handler part-way; the
					// finally block hooks it back even if rebinding throws.
					this.dAxisSelector.SelectedIndexChanged -= this.dAxisSelector_SelectedIndexChanged;

					// Keeps the previous axis: if axis 2 was selected and the new list has an item
					// with No 2, 2 is selected again; if not, the handler is called once directly
					// to refresh the name label and raise AxisSelectChanged.
					byte? curAxisNo = null;
					if (this.dAxisSelector.SelectedValue != null)
					{
						// The cast depends on ValueMember being No, which OnLoad sets.
						curAxisNo = (byte)this.dAxisSelector.SelectedValue;
					}
					this.dAxisSelector.DataSource = this.propAxisItems;
					if (curAxisNo != null
						&& this.propAxisItems != null
						&& this.propAxisItems.Any(chAxis => chAxis.No == curAxisNo))
					{
						this.dAxisSelector.SelectedValue = curAxisNo.Value; // select keep value.
					}
					else
					{
						dAxisSelector_SelectedIndexChanged(this.dAxisSelector, new EventArgs());
					}
				}
				finally
				{
					this.dAxisSelector.SelectedIndexChanged += this.dAxisSelector_SelectedIndexChanged;
				}
			}
		}

		/// <summary>
		///		get/ set Axis No.
		///	</summary>
		public byte AxisNo
		{
			get
			{
				// Returns 0 when nothing is selected, the same value the selection handler uses
				// for a missing axis.
				if (this.dAxisSelector.SelectedValue == null)
				{
					return 0;
				}
				return (byte)this.dAxisSelector.SelectedValue;
			}
			set
			{
				this.dAxisSelector.SelectedValue = value;
			}
		}

		/// <summary>
		///		get/ set enable color changed.
		///	</summary>
		public bool EnableColorEdit
		{
			get { return this.dColorButton.Enabled; }
			set
			{
				this.dColorButton.Enabled = value;
				// Disabled buttons use the flat style, so a locked colour looks different from an
				// editable one.
				if (value)
				{
					this.dColorButton.FlatStyle = FlatStyle.Standard;
				}
				else
				{
					this.dColorButton.FlatStyle = FlatStyle.Flat;
				}
			}
		}

		/// <summary>
		///		get/ set channel color.
		///	</summary>
		public System.Drawing.Color ChannelColor
		{
			get { return this.dColorButton.BackColor; }
			set { this.dColorButton.BackColor = value; }
		}

		/// <summary>
		///		set enable search maintenance.
		///	</summary>
		public bool IsMaintenace
		{
			set
			{
				this.enableDirectAddr = value;
				this.dMaintButtonPanel.Visible = value;
				this.dChSettingModeButton.Visible = value;

				// when maintenace disable.
				if (!this.enableDirectAddr
					&& this.addressEditMode)
				{
					// force select parameter mode.
					this.addressEditMode = false;
					this.updateEditControl();
					this.raiseParameterChanged();
				}
			}
		}

		/// <summary>
		///		appAddrTable
		///	</summary>
		public DSAmpInfo.TBL_500_SetupApplicationAddressDataTable AppAddrTable
		{
			get { return this.appAddrTable; }
		}

		/// <summary>
		///		ampDependItemTable
		///	</summary>
		public DSAmpInfo.EXT_TBL_121_AmpTableItemValueDataTable AmpDependItemTable
		{
			get { return this.ampDependItemTable; }
		}

		/// <summary>
		///		set control data.
		///	</summary>
		public void SetControlData(
			 DSAmpInfo.TBL_500_SetupApplicationAddressDataTable appAddrTable,
			 DSAmpInfo.EXT_TBL_121_AmpTableItemValueDataTable ampDependItemTable,
			 AxisManager axis)
		{
			// Fields are stored first because createEditControlsData reads them. The data-source
			// update does nothing before the handle exists, so OnLoad repeats it.
			this.appAddrTable = appAddrTable;
			this.ampDependItemTable = ampDependItemTable;
			this.axis = axis;
			this.createEditControlsData();
			this.updateEditControlsDataSource();
		}

		/// <summary>
		///		on load.
		///	</summary>
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);

			// Fills the designer text "CH{0}" with the channel number.
			this.dChLabel.Text = string.Format(
				 this.dChLabel.Text,
				 this.channel.GetNo());

			// Member names come from lambdas, so ValueMember makes SelectedValue the byte axis
			// number that the casts elsewhere expect.
			this.dAxisSelector.DisplayMember = CommonUtil.GetPropertyName<ChAxisItem>(item => item.Display);
			this.dAxisSelector.ValueMember = CommonUtil.GetPropertyName<ChAxisItem>(item => item.No);
			this.dAxisSelector.DataSource = this.propAxisItems;

			this.dColorButton.Click += (s, a) =>
			{
				this.selectColor();
			};

			this.dChSettingModeButton.Click += (s, a) =>
			{
				this.toggleSettingMode();
			};

			// Hooked after the DataSource assignment, so the first binding does not raise
			// AxisSelectChanged.
			this.dAxisSelector.SelectedIndexChanged += this.dAxisSelector_SelectedIndexChanged;

			// The handle exists here, so mode visibility and item lists that were skipped earlier
			// are applied now.
			this.updateEditControl();
			this.updateEditControlsDataSource();
		}

		#region private methods
		/// <summary>
		///		create edit controls.
		///	</summary>
		private void createEditControls()
		{
			try
			{
				this.SuspendLayout();

				// Both editors fill the same panel and overlap; updateEditControl chooses which
				// one shows. CreateControl builds each editor's handle right away.
				this.parameterSelector = new DigitalChSettingSelect(this.channel);
				this.parameterSelector.ParameterChanged += (s, a) =>
				{
					// recieve event from parameter selector.
					this.raiseParameterChanged();
				};
				this.parameterSelector.Size = this.dChSettingPanel.ClientSize;
				this.parameterSelector.Dock = DockStyle.Fill;
				this.dChSettingPanel.Controls.Add(this.parameterSelector);
				this.parameterSelector.CreateControl();
				

				this.parameterAddressInput = new DigitalChSettingAddress(this.channel);
				this.parameterAddressInput.ParameterChanged += (s, a) =>
				{
					// recieve event from parameter address input.
					this.raiseParameterChanged();
				};
				// The address editor asks for an address through the event arguments, and
				// onRefereneceRamMap fills them in.
				this.parameterAddressInput.ReferenceRamMap += (s, arg) =>
				{
					this.onRefereneceRamMap(arg);
				};
				this.parameterAddressInput.Size = this.dChSettingPanel.ClientSize;
				this.parameterAddressInput.Dock = DockStyle.Fill;
				this.dChSettingPanel.Controls.Add(this.parameterAddressInput);
				this.parameterAddressInput.CreateControl();
			}
			finally
			{
				this.ResumeLayout();
			}
		}

		/// <summary>
		///		create edit controls data.
		///	</summary>
		private void createEditControlsData()
		{
			// With either table missing, the item arrays are left as they were.
			if (this.appAddrTable == null || this.ampDependItemTable == null)
			{
				return;
			}

			DSAmpInfo.EXT_TBL_121_AmpTableItemValueRow[] paramRows
				= SS06000MDBMng.Get_ExtAmpTableItemValueRow(this.appAddrTable, this.ampDependItemTable,
					"170", this.channel.GetScrollSelectParamCode());

			// TableValue is read as hex, so "1A" becomes 26 and a value that is not hex throws;
			// the display text is "symbol:name".
			this.allParameterItems = paramRows.Select<DSAmpInfo.EXT_TBL_121_AmpTableItemValueRow, DigitalParameterItem>(
				paramItemRow =>
				{
					return new DigitalParameterItem(
						byte.Parse(paramItemRow.TableValue, System.Globalization.NumberStyles.HexNumber),
						string.Format("{0}:{1}",
							paramItemRow.TableSymbol,
							paramItemRow.TableValueNameString));
				}).ToArray();


			DSAmpInfo.EXT_TBL_121_AmpTableItemValueRow[] dataTypeRows
				= SS06000MDBMng.Get_ExtAmpTableItemValueRow(this.appAddrTable, this.ampDependItemTable,
					"170", this.channel.GetScrollDataTypeCode());

			this.allBitPositionItems
				 = dataTypeRows.Select<DSAmpInfo.EXT_TBL_121_AmpTableItemValueRow, BitPositionItem>(
					dataTypeRow =>
					{
						return new BitPositionItem(
							byte.Parse(dataTypeRow.TableValue, System.Globalization.NumberStyles.HexNumber),
							dataTypeRow.TableValueNameString);
					}).ToArray();
		}

		/// <summary>
		///		update edit control.
		///	</summary>
		private void updateEditControl()
		{
			// when create handle before, return.
			if (!this.IsHandleCreated)
			{
				// Before the handle exists the mode is only recorded; OnLoad applies it later.
				return;
			}

			try
			{
				this.SuspendLayout();

				if (this.addressEditMode)
				{

					this.parameterSelector.Visible = false;
					this.parameterAddressInput.Visible = true;

					// The image shows the mode that a click will switch to, not the current one.
					this.dChSettingModeButton.Image = global::CalvaVik.SetupSystem.SS06200.Properties.Resources.Icon_ChParamModeToSelect;
				}
				else
				{
					this.parameterAddressInput.Visible = false;
					this.parameterSelector.Visible = true;

					this.dChSettingModeButton.Image = global::CalvaVik.SetupSystem.SS06200.Properties.Resources.Icon_ChParamModeToAddress;
				}
			}
			finally
			{
				this.ResumeLayout();
			}
		}

		/// <summary>
		///		parameter select edit control class data source.
		///	</summary>
		private void updateEditControlsDataSource()
		{
			// when create handle before, return.
			if (!this.IsHandleCreated)
			{
				return;
			}

			// select param control.
			this.parameterSelector.ParameterItems = this.allParameterItems;

			// address input control.
			this.parameterAddressInput.BitPositionItems = this.allBitPositionItems;
		}

		/// <summary>
		///		on reference raw map.
		///	</summary>
		private void onRefereneceRamMap(ReferenceRamMapEventArgs arg)
		{
			// Cleared first so that every early return reports that nothing was selected.
			arg.Selected = false;

			if (this.axis == null)
			{
				return;
			}

			// trace address map frame.
			FrmAddressSearch frmAddressSearch;
			// One search form per axis manager is kept in AxisObject under "TraceRamMap" and
			// reused, so its state carries over between openings; this method never disposes it.
			if (this.axis.AxisObject.ContainsKey("TraceRamMap"))
			{
				frmAddressSearch = (FrmAddressSearch)this.axis.AxisObject["TraceRamMap"];
			}
			else
			{
				// create object.
				frmAddressSearch = new FrmAddressSearch();
				frmAddressSearch.StartPosition = FormStartPosition.CenterParent;

				// save object.
				this.axis.AxisObject["TraceRamMap"] = frmAddressSearch;
			}

			// show dialog.
			DialogResult result = frmAddressSearch.ShowDialog(this);
			// Address and length are copied only when the dialog returns OK and reports a selected
			// address.
			if (result == DialogResult.OK
				&& frmAddressSearch.IsSelectedAddress)
			{
				arg.SelectAddress = frmAddressSearch.Addr;
				arg.DataLength = frmAddressSearch.DataLen;
				arg.Selected = true;
			}
		}

		/// <summary>
		///		presentation channel color.
		///	</summary>
		private void selectColor()
		{
			using (ColorDialog colorDialog = new ColorDialog())
			{
				colorDialog.AnyColor = true;
				colorDialog.Color = this.dColorButton.BackColor;
				DialogResult colorDialogResult = colorDialog.ShowDialog(this);
				if (colorDialogResult == System.Windows.Forms.DialogResult.OK)
				{
					// Choosing the same colour raises nothing. A new colour raises ColorChanged
					// only, never ParameterChanged.
					if (!this.dColorButton.BackColor.Equals(colorDialog.Color))
					{
						this.dColorButton.BackColor = colorDialog.Color;
						// not raise Parameter Change.
						this.raiseColorChanged();
					}
				}
			}
		}

		/// <summary>
		///		toggle settring mode.
		///	</summary>
		private void toggleSettingMode()
		{
			// toggle addresssEditMode.
			this.addressEditMode = !this.addressEditMode;

			// update edit controls.
			this.updateEditControl();

			// raise edit event.
			this.raiseParameterChanged();
		}

		/// <summary>
		///		on dAxisSelector select changed.
		///	</summary>
		private void dAxisSelector_SelectedIndexChanged(object sender, EventArgs e)
		{
			// get current axis name.
			byte axisNo = 0;
			// With no selection the axis number is 0; if no item has that number, the name label
			// is cleared.
			if (this.dAxisSelector.SelectedValue != null)
			{
				axisNo = (byte)this.dAxisSelector.SelectedValue;
			}
			string curAxisName = string.Empty;
			if (this.propAxisItems != null)
			{
				ChAxisItem axisItem = this.propAxisItems.FirstOrDefault(item => item.No == axisNo);
				if (axisItem != null)
				{
					curAxisName = axisItem.Name;
				}
			}

			this.dAxisNameLabel.Text = curAxisName;
			this.raiseAxisSelectChanged();
		}

		/// <summary>
		///		raise parameter changed.
		///	</summary>
		private void raiseParameterChanged()
		{
			// With no subscribers nothing is raised; the same check guards the other two events.
			if (this.ParameterChanged != null)
			{
				this.ParameterChanged(this, new EventArgs());
			}
		}

		/// <summary>
		///		raise color changed.
		///	</summary>
		private void raiseColorChanged()
		{
			if (this.ColorChanged != null)
			{
				this.ColorChanged(this, new EventArgs());
			}
		}

		/// <summary>
		///		raise axis changed.
		///	</summary>
		private void raiseAxisSelectChanged()
		{
			if (this.AxisSelectChanged != null)
			{
				this.AxisSelectChanged(this, new EventArgs());
			}
		}
		#endregion
	}
}
