/*
 * Builds one row of a digital channel's recording settings: a color swatch button, a "CH{0}"
 * label, a panel holding two stacked parameter editors, and a button that switches between them.
 * The constructor places a list-based selector and a direct-address editor in the same panel, and
 * SetControlData later loads lookup tables and builds the item arrays both editors use. Parameter
 * reads from whichever editor is active and writes to both. Both editors' change events come back
 * out as this control's ParameterChanged, and address-map requests from the address editor are
 * answered with a search dialog cached on the AxisManager. Work on child controls is skipped until
 * the handle exists, so OnLoad runs it again.
 */
using System;
using System.Runtime.CompilerServices;
using System.Linq.Expressions;
using System.Linq;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CalvaVik.SetupSystem.SS00001;
using CalvaVik.SetupSystem.SS00020;
using CalvaVik.SetupSystem.SS00030;
using CalvaVik.SetupSystem.SS00080;
using CalvaVik.SetupSystem.SS00090;
using CalvaVik.SetupSystem.SS01030;
using CalvaVik.SetupSystem.SS05000;
using CalvaVik.SetupSystem.SS06000;
using CalvaVik.SetupSystem.SS06000.Extensions;
using CalvaVik.SetupSystem.SS06000.Util;
using System.Globalization;

namespace CalvaVik.SetupSystem.SS06400.Controls.ChSettings
{
    [ToolboxItem(false)]
    public class DigitalChSetting : UserControl, IRecordChSetting
    {
        //--------------------------- Events --------------------------- 
        public event EventHandler ParameterChanged;
        public event EventHandler ColorChanged;

        //--------------------------- Properties --------------------------- 
        public Channel Channel
        {
            get
            {
                return channel;
            }
        }

        /// <summary>
        /// The getter returns the active editor's value. The setter turns on address mode only when
        /// direct addressing is enabled and the value is of Address type, so an Address value
        /// arriving while IsMaintenace is false shows in the selector.
        /// </summary>
        public ChannelParameter Parameter
        {
            get
            {
                if (addressEditMode) 
                {
                    return parameterAddressInput.Parameter;
                }
                return parameterSelector.Parameter;
            }
            set
            {
                if (enableDirectAddr && value.ParamType == ChannelParameter.SettingType.Address)
                {
                    addressEditMode = true;
                }
                else
                {
                    addressEditMode = false;
                }

                parameterSelector.Parameter = value;
                // Both editors get the value so that toggling modes later shows something current;
                // the address editor ignores any value that is not of Address type.
                parameterAddressInput.Parameter = value;
                updateEditControl();
            }
        }

        public Color ChannelColor
        {
            get
            {
                return dColorButton.BackColor;
            }
            set
            {
                dColorButton.BackColor = value;
            }
        }

        public bool ChannelColorVisible
        {
            get
            {
                return dColorButton.Visible;
            }
            set
            {
                dColorButton.Visible = value;
            }
        }

        /// <summary>
        /// Editability is encoded only in FlatStyle: Flat means read-only, and selectColor checks
        /// this before opening the dialog.
        /// </summary>
        public bool ChannelColorEditable
        {
            get
            {
                return dColorButton.FlatStyle != FlatStyle.Flat;
            }
            set
            {
                if (value)
                {
                    dColorButton.FlatStyle = FlatStyle.Standard;
                }
                else
                {
                    dColorButton.FlatStyle = FlatStyle.Flat;
                    // Pinning the pressed and hover colors to the current back color keeps the
                    // read-only flat button from changing color under the mouse.
                    dColorButton.FlatAppearance.MouseDownBackColor = dColorButton.BackColor;
                    dColorButton.FlatAppearance.MouseOverBackColor = dColorButton.BackColor;
                }
            }
        }

        /// <summary>
        /// This property can only be set. It shows the mode button and allows address mode.
        /// </summary>
        public bool IsMaintenace
        {
            set
            {
                enableDirectAddr = value;
                dChSettingModeButton.Visible = value;

                // When direct addressing is switched off during address mode, the control drops
                // back to the selector. ParameterChanged is raised because the Parameter getter
                // now reads from a different editor.
                if (!enableDirectAddr && addressEditMode)
                {
                    addressEditMode = false;
                    updateEditControl();
                    this.raiseParameterChanged();
                }
            }
        }
        
        //--------------------------- Public Methods --------------------------- 
        public DigitalChSetting(Channel ch)
        {
            InitializeComponent();
            this.channel = ch;
            this.addressEditMode = false;
            // This must follow InitializeComponent because the editors are docked into
            // dChSettingPanel, which does not exist before then.
            this.createEditControls();
        }

        /// <summary>
        /// Call this once the tables are available. It rebuilds the item arrays and pushes them to
        /// the editors if the handle exists; otherwise OnLoad pushes them.
        /// </summary>
        public void SetControlData(
            DSAmpInfo.TBL_500_SetupApplicationAddressDataTable appAddrTable,
            DSAmpInfo.EXT_TBL_121_AmpTableItemValueDataTable conditionTableItems,
            AxisManager axis)
        {
            this.appAddrTable = appAddrTable;
            this.conditionTableItems = conditionTableItems;
            this.axis = axis;

            this.createEditControlsData();
            this.updateEditControlsDataSource();
        }

        //--------------------------- Protected Methods --------------------------- 
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // Fills the designer text "CH{0}" with the channel number, so channel 3 shows "CH3".
            this.dChLabel.Text = string.Format(this.dChLabel.Text, this.channel.GetNo());
            this.dColorButton.Click += (s, a) => selectColor();
            this.dChSettingModeButton.Click += (s, a) => toggleSettingMode();
            // Repeats the updates that were skipped while IsHandleCreated was false, such as a
            // Parameter set or SetControlData call made before the control loaded.
            this.updateEditControl();
            this.updateEditControlsDataSource();
        }

        //--------------------------- Private Methods --------------------------- 
        private void createEditControls()
        {
            try
            {
                this.SuspendLayout();
                this.parameterSelector = new DigitalChSettingSelect(this.channel);
                this.parameterSelector.ParameterChanged += (s, a) =>
                {
                    this.raiseParameterChanged();
                };
                // Both editors fill the same panel. Only the Visible flags set in
                // updateEditControl decide which one is seen.
                this.parameterSelector.Size = dChSettingPanel.ClientSize;
                this.parameterSelector.Dock = DockStyle.Fill;
                this.dChSettingPanel.Controls.Add(this.parameterSelector);
                this.parameterSelector.CreateControl();

                this.parameterAddressInput = new DigitalChSettingAddress(this.channel);
                this.parameterAddressInput.ParameterChanged += (s, a) =>
                {
                    this.raiseParameterChanged();
                };
                this.parameterAddressInput.ReferenceRamMap += (s, arg) =>
                {
                    this.onRefereneceRamMap(arg);
                };
                this.parameterAddressInput.Size = dChSettingPanel.ClientSize;
                this.parameterAddressInput.Dock = DockStyle.Fill;
                this.dChSettingPanel.Controls.Add(this.parameterAddressInput);
                this.parameterAddressInput.CreateControl();
            }
            finally
            {
                this.ResumeLayout();
            }


        }

        private void createEditControlsData()
        {
            // With either table missing, the item arrays keep their previous value, which is null
            // until a successful call.
            if (this.appAddrTable == null || this.conditionTableItems == null)
            {
                return;
            }

            DSAmpInfo.EXT_TBL_121_AmpTableItemValueRow[] paramItemRows = SS06000MDBMng.Get_ExtAmpTableItemValueRow(
                this.appAddrTable, this.conditionTableItems, "190", channel.GetRecorderSelectParamCode());

            var allParameters = paramItemRows.Select(paramItemRow =>
            {
                // TableValue is read as hex, so "1A" becomes 26; non-hex text or a value above FF
                // makes byte.Parse throw. The display text joins symbol and name, as in
                // "SYM:Name".
                return new DigitalParameterItem(byte.Parse(paramItemRow.TableValue, NumberStyles.HexNumber),
                    string.Format("{0}:{1}", paramItemRow.TableSymbol, paramItemRow.TableValueNameString));
            });
            this.allParameterItems = allParameters.ToArray();

            // Bit-position rows use the data-type code. They go through the same hex parse, but
            // the display text is only the name.
            DSAmpInfo.EXT_TBL_121_AmpTableItemValueRow[] bitPositionRows = SS06000MDBMng.Get_ExtAmpTableItemValueRow(
                appAddrTable, conditionTableItems, "190", channel.GetRecorderDataTypeCode());

            var allBitPositions = bitPositionRows.Select(dataTypeRow =>
            {
                return new BitPositionItem(byte.Parse(dataTypeRow.TableValue, NumberStyles.HexNumber),
                    dataTypeRow.TableValueNameString);
            });
            this.allBitPositionItems = allBitPositions.ToArray();
        }

        /// <summary>
        /// Swaps which editor is visible and sets the mode button image for the other mode. It does
        /// nothing before the handle exists.
        /// </summary>
        private void updateEditControl()
        {
            if (!this.IsHandleCreated)
            {
                return;
            }

            try
            {
                this.SuspendLayout();
                if (this.addressEditMode)
                {
                    this.parameterSelector.Visible = false;
                    this.parameterAddressInput.Visible = true;
                    this.dChSettingModeButton.Image = Properties.Resources.ChParamModeToSelect;
                }
                else
                {
                    this.parameterAddressInput.Visible = false;
                    this.parameterSelector.Visible = true;
                    this.dChSettingModeButton.Image = Properties.Resources.ChParamModeToAddress;
                }
            }
            finally
            {
                this.ResumeLayout();
            }
        }

        private void updateEditControlsDataSource()
        {
            if (!this.IsHandleCreated)
            {
                return;
            }

            // These may be null if SetControlData has not yet built the arrays.
            this.parameterSelector.ParameterItems = allParameterItems;
            this.parameterAddressInput.BitPositionItems = allBitPositionItems;
        }

        private void onRefereneceRamMap(ReferenceRamMapEventArgs arg)
        {
            // Selected is cleared first, so any early return tells the address editor that nothing
            // was chosen.
            arg.Selected = false;
            if (this.axis == null)
            {
                return;
            }

            FrmAddressSearch addrSearchForm;
            // One search dialog is stored per AxisManager under "TraceRamMap" and reused by every
            // row sharing that axis. It is shown modally and is not disposed here.
            if (this.axis.AxisObject.ContainsKey("TraceRamMap"))
            {
                addrSearchForm = (FrmAddressSearch)this.axis.AxisObject["TraceRamMap"];
            }
            else
            {
                addrSearchForm = new FrmAddressSearch();
                addrSearchForm.StartPosition = FormStartPosition.CenterParent;
                this.axis.AxisObject["TraceRamMap"] = addrSearchForm;
            }
            DialogResult drSelect = addrSearchForm.ShowDialog(this);
            if (drSelect == DialogResult.OK && addrSearchForm.IsSelectedAddress)
            {
                // The address editor takes only SelectAddress from these results. DataLength is
                // set for any other handler.
                arg.SelectAddress = addrSearchForm.Addr;
                arg.DataLength = addrSearchForm.DataLen;
                arg.Selected = true;
            }
        }

        private void selectColor()
        {
            if (!this.ChannelColorEditable)
            {
                return;
            }

            using (ColorDialog cd = new ColorDialog())
            {
                cd.AnyColor = true;
                cd.Color = this.ChannelColor;
                DialogResult dr = cd.ShowDialog(this);
                if (dr == DialogResult.OK)
                {
                    // ColorChanged is raised only when the chosen color differs from the current
                    // one.
                    if (!this.ChannelColor.Equals(cd.Color))
                    {
                        this.ChannelColor = cd.Color;
                        this.raiseColorChanged();
                    }
                }
            }
        }

        private void toggleSettingMode()
        {
            // ParameterChanged is raised on every toggle, even when neither editor's value
            // changed, because the Parameter getter now reads from the other editor.
            this.addressEditMode = !this.addressEditMode;
            this.updateEditControl();
            this.raiseParameterChanged();
        }

        private void raiseParameterChanged()
        {
            if (this.ParameterChanged != null)
            {
                this.ParameterChanged(this, new EventArgs());
            }
        }

        private void raiseColorChanged()
        {
            if (this.ColorChanged != null)
            {
                this.ColorChanged(this, new EventArgs());
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.dChSettingPanel = new System.Windows.Forms.Panel();
            this.dChSettingModeButton = new System.Windows.Forms.Button();
            this.dChLabel = new System.Windows.Forms.Label();
            this.dColorButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // dChSettingPanel
            // 
            this.dChSettingPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dChSettingPanel.Location = new System.Drawing.Point(52, 0);
            this.dChSettingPanel.Name = "dChSettingPanel";
            this.dChSettingPanel.Size = new System.Drawing.Size(270, 23);
            this.dChSettingPanel.TabIndex = 6;
            // 
            // dChSettingModeButton
            // 
            this.dChSettingModeButton.Dock = System.Windows.Forms.DockStyle.Right;
            this.dChSettingModeButton.Location = new System.Drawing.Point(322, 0);
            this.dChSettingModeButton.Name = "dChSettingModeButton";
            this.dChSettingModeButton.Size = new System.Drawing.Size(28, 23);
            this.dChSettingModeButton.TabIndex = 7;
            this.dChSettingModeButton.UseVisualStyleBackColor = true;
            // 
            // dChLabel
            // 
            this.dChLabel.Dock = System.Windows.Forms.DockStyle.Left;
            this.dChLabel.Location = new System.Drawing.Point(16, 0);
            this.dChLabel.Name = "dChLabel";
            this.dChLabel.Size = new System.Drawing.Size(36, 23);
            this.dChLabel.TabIndex = 5;
            this.dChLabel.Text = "CH{0}";
            this.dChLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dColorButton
            // 
            this.dColorButton.BackColor = System.Drawing.Color.Red;
            this.dColorButton.Dock = System.Windows.Forms.DockStyle.Left;
            this.dColorButton.Location = new System.Drawing.Point(0, 0);
            this.dColorButton.Name = "dColorButton";
            this.dColorButton.Size = new System.Drawing.Size(16, 23);
            this.dColorButton.TabIndex = 4;
            this.dColorButton.UseVisualStyleBackColor = false;
            // 
            // DigitalChSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dChSettingPanel);
            this.Controls.Add(this.dChSettingModeButton);
            this.Controls.Add(this.dChLabel);
            this.Controls.Add(this.dColorButton);
            this.Name = "DigitalChSetting";
            this.Size = new System.Drawing.Size(350, 23);
            this.ResumeLayout(false);

        }

        //--------------------------- private attribute --------------------------- 
        private Channel channel;
        private DSAmpInfo.TBL_500_SetupApplicationAddressDataTable appAddrTable;
        private DSAmpInfo.EXT_TBL_121_AmpTableItemValueDataTable conditionTableItems;
        private AxisManager axis;
        /// <summary>
        /// This is set only through IsMaintenace and decides whether address mode may be entered.
        /// </summary>
        private bool enableDirectAddr;
        /// <summary>
        /// This selects both the visible editor and the source of the Parameter getter.
        /// </summary>
        private bool addressEditMode;

        /// <summary>
        /// These stay null until SetControlData runs with both tables present.
        /// </summary>
        private DigitalParameterItem[] allParameterItems;
        private BitPositionItem[] allBitPositionItems;

        private DigitalChSettingSelect parameterSelector;
        private DigitalChSettingAddress parameterAddressInput;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel dChSettingPanel;
        private System.Windows.Forms.Button dChSettingModeButton;
        private System.Windows.Forms.Label dChLabel;
        private System.Windows.Forms.Button dColorButton;
    }
}
