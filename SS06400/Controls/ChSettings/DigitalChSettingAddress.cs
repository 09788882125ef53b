/*
 * Edits a digital channel parameter as a hex address plus a bit position chosen from a dropdown,
 * and a button asks the owner for an address through the ReferenceRamMap event. The control keeps
 * its own ChannelParameter of Address type. pullControlParameters copies control state into it and
 * raises ParameterChanged only when the unknown flag, address or bit position changed. Code that
 * changes the controls itself wraps the change in silentControlChange so the change handlers are
 * detached, then pulls once, so a single edit gives at most one pull. Values set before the handle
 * exists are stored, and OnLoad binds the dropdown and syncs it.
 */
using System;
using System.Runtime.CompilerServices;
using System.Linq.Expressions;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using CalvaVik.SetupSystem.SS00001;
using CalvaVik.SetupSystem.SS00020;
using CalvaVik.SetupSystem.SS00080;
using CalvaVik.SetupSystem.SS06000;
using CalvaVik.SetupSystem.SS06000.Util;

namespace CalvaVik.SetupSystem.SS06400.Controls.ChSettings
{
    [ToolboxItem(false)]
    public class DigitalChSettingAddress : UserControl, IRecordChSetting
    {
        //--------------------------- Events --------------------------- 
        public event EventHandler ParameterChanged;
        public event EventHandler<ReferenceRamMapEventArgs> ReferenceRamMap;

        //--------------------------- Properties --------------------------- 
        public BitPositionItem[] BitPositionItems
        {
            get
            {
                return this.propBitPositionItems;
            }

            // New items are rebound through changeBitPositionItems, which tries to keep the
            // current selection.
            set
            {
                this.changeBitPositionItems(value);
            }
        }

        public Channel Channel
        {
            get
            {
                return this.propCh;
            }
        }

        public ChannelParameter Parameter
        {
            get
            {
                return this.propParameter;
            }

            set
            {
                // Values of any other type are dropped without an event, so the stored parameter
                // keeps its last Address value.
                if (value.ParamType != ChannelParameter.SettingType.Address)
                {
                    return;
                }

                this.updateParameter(ref value);
            }
        }

        //--------------------------- Public Methods --------------------------- 
        public DigitalChSettingAddress(Channel ch)
        {
            InitializeComponent();
            this.propCh = ch;

            // The parameter starts from InitValues but is always of Address type.
            propParameter.InitValues();
            propParameter.ParamType = ChannelParameter.SettingType.Address;
        }

        //--------------------------- Protected Methods --------------------------- 
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // The handlers are attached after DataSource is bound, so the binding's own selection
            // change is not pulled into propParameter.
            this.dDataTypeSelector.DisplayMember = CommonUtil.GetPropertyName<BitPositionItem>(item => item.Display);
            this.dDataTypeSelector.ValueMember = CommonUtil.GetPropertyName<BitPositionItem>(item => item.Value);
            this.dDataTypeSelector.DataSource = this.propBitPositionItems;
            this.handleControlChanged();

            this.dSelectAddress.Click += (s, arg) =>
            {
                this.selectReferenceRamMap();
            };

            // This loads the stored parameter into the controls and then reads it back. The
            // read-back trims the address and records a missing selection.
            this.updateParameterControls();
        }

        //--------------------------- Private Methods --------------------------- 
        private void handleControlChanged()
        {
            this.dAddressInput.TextChanged += this.parameterChangedHandler;
            this.dDataTypeSelector.SelectedValueChanged += this.parameterChangedHandler;
        }

        private void unhandleControlChanged()
        {
            this.dAddressInput.TextChanged -= this.parameterChangedHandler;
            this.dDataTypeSelector.SelectedValueChanged -= this.parameterChangedHandler;
        }

        /// <summary>
        /// While the action runs, neither TextChanged nor SelectedValueChanged reaches
        /// pullControlParameters, so callers must pull afterwards.
        /// </summary>
        private void silentControlChange(Action action)
        {
            this.unhandleControlChanged();
            action();
            this.handleControlChanged();
        }

        private void parameterChangedHandler(object sender, EventArgs e)
        {
            this.pullControlParameters();
        }

        private void updateParameterControls()
        {
            if (!this.IsHandleCreated)
            {
                return;
            }

            this.silentControlChange(() =>
            {
                // For an unknown parameter, the address is cleared and the dropdown flagged as an
                // error, but its selection is left as it was.
                if (propParameter.HasUnknown)
                {
                    this.dAddressInput.Text = string.Empty;
                    this.dDataTypeSelector.IsError = true;
                }
                else
                {
                    this.dAddressInput.Text = propParameter.Address;
                    this.dDataTypeSelector.SelectedValue = propParameter.BitPosition;
                }
            });
            this.pullControlParameters();
        }

        private void selectReferenceRamMap()
        {
            ReferenceRamMapEventArgs refEventArg = new ReferenceRamMapEventArgs();
            this.raiseReferenceRamMap(refEventArg);
            // Only a confirmed pick changes the controls. The bit position is reset to the first
            // dropdown item whatever DataLength was returned.
            if (refEventArg.Selected)
            {
                this.silentControlChange(() =>
                {
                    this.dAddressInput.Text = refEventArg.SelectAddress;
                    this.dDataTypeSelector.SelectedIndex = 0;
                });

                this.pullControlParameters();
            }
        }

        private void updateParameter(ref ChannelParameter newValue)
        {
            ChannelParameter prevValue = this.propParameter;
            // The value is stored even before the handle exists, so OnLoad can show it later.
            this.propParameter = newValue;

            if (!this.IsHandleCreated)
            {
                return;
            }

            // The controls are refreshed and the event raised only when one of the three compared
            // fields differs. The pull inside updateParameterControls can raise a second event if
            // trimming changes the address.
            if (this.propParameter.HasUnknown != prevValue.HasUnknown ||
                this.propParameter.Address != prevValue.Address ||
                this.propParameter.BitPosition != prevValue.BitPosition)
            {
                this.updateParameterControls();
                this.raiseParameterChanged();
            }
        }

        private void changeBitPositionItems(BitPositionItem[] value)
        {
            this.propBitPositionItems = value;
            if (!this.IsHandleCreated)
            {
                return;
            }

            // The current selection is kept so it can be restored when the new list still contains
            // it. For example, with 3 selected and a new list of 0, 1 and 2, it is not restored
            // and the binding's own selection stands.
            byte? prevValue = null;
            if (this.dDataTypeSelector.SelectedValue != null)
            {
                prevValue = (byte)this.dDataTypeSelector.SelectedValue;
            }

            this.silentControlChange(() =>
            {
                this.dDataTypeSelector.DataSource = this.propBitPositionItems;
                if (prevValue.HasValue && this.propBitPositionItems != null && this.propBitPositionItems.Any(item => item.Value == prevValue))
                {
                    this.dDataTypeSelector.SelectedValue = prevValue;
                }
            });
            // The pull records whatever selection is left after rebinding. A null or empty list
            // leaves no selection, which marks the parameter unknown.
            this.pullControlParameters();
        }

        private void pullControlParameters()
        {
            ChannelParameter prevValue = this.propParameter;
            this.propParameter.HasUnknown = false;

            string addr = this.dAddressInput.Text.Trim();
            this.propParameter.Address = addr;

            // With no selection, the parameter is marked unknown and the bit position is set to 0.
            if (this.dDataTypeSelector.SelectedValue == null)
            {
                this.propParameter.HasUnknown = true;
                this.propParameter.BitPosition = 0;
            }
            else
            {
                this.propParameter.BitPosition = (byte)this.dDataTypeSelector.SelectedValue;
            }

            // Only the unknown flag, the address and the bit position are compared. Other fields
            // of the parameter never trigger the event.
            if (this.propParameter.HasUnknown != prevValue.HasUnknown ||
                this.propParameter.Address != prevValue.Address ||
                this.propParameter.BitPosition != prevValue.BitPosition)
            {
                this.raiseParameterChanged();
            }
        }

        private void raiseParameterChanged()
        {
            if (this.ParameterChanged != null)
            {
                this.ParameterChanged(this, new EventArgs());
            }
        }

        private void raiseReferenceRamMap(ReferenceRamMapEventArgs refEventArg)
        {
            if (this.ReferenceRamMap != null)
            {
                this.ReferenceRamMap(this, refEventArg);
            }
        }

        //--------------------------- private attribute --------------------------- 
        private Channel propCh;
        private BitPositionItem[] propBitPositionItems;
        /// <summary>
        /// This holds the editor's current value and is returned directly by the Parameter getter.
        /// </summary>
        private ChannelParameter propParameter;

        //--------------------------- Method --------------------------- 
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DigitalChSettingAddress));
            this.dDataTypeSelector = new CalvaVik.SetupSystem.SS00020.ExtUnknownDropDownList();
            this.dSelectAddress = new System.Windows.Forms.Button();
            this.dAnalogAddressToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.dAddressInput = new CalvaVik.SetupSystem.SS00020.AddressTextbox();
            this.SuspendLayout();
            // 
            // dDataTypeSelector
            // 
            this.dDataTypeSelector.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.dDataTypeSelector.FormattingEnabled = true;
            this.dDataTypeSelector.IsError = false;
            resources.ApplyResources(this.dDataTypeSelector, "dDataTypeSelector");
            this.dDataTypeSelector.Name = "dDataTypeSelector";
            // 
            // dSelectAddress
            // 
            this.dSelectAddress.Image = global::CalvaVik.SetupSystem.SS06400.Properties.Resources.ReferenceRamMap;
            resources.ApplyResources(this.dSelectAddress, "dSelectAddress");
            this.dSelectAddress.Name = "dSelectAddress";
            this.dAnalogAddressToolTip.SetToolTip(this.dSelectAddress, resources.GetString("dSelectAddress.ToolTip"));
            this.dSelectAddress.UseVisualStyleBackColor = true;
            // 
            // dAddressInput
            // 
            this.dAddressInput.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            resources.ApplyResources(this.dAddressInput, "dAddressInput");
            this.dAddressInput.IsSign = false;
            this.dAddressInput.MaxValue = "FFFFFFFF";
            this.dAddressInput.MinValue = "00000000";
            this.dAddressInput.Name = "dAddressInput";
            this.dAddressInput.TextEditMode = CalvaVik.SetupSystem.SS00020.AddressTextbox.EditMode.Hex;
            // 
            // DigitalChSettingAddress
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dDataTypeSelector);
            this.Controls.Add(this.dSelectAddress);
            this.Controls.Add(this.dAddressInput);
            this.Name = "DigitalChSettingAddress";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private System.ComponentModel.IContainer components;
        private CalvaVik.SetupSystem.SS00020.ExtUnknownDropDownList dDataTypeSelector;
        private System.Windows.Forms.Button dSelectAddress;
        private System.Windows.Forms.ToolTip dAnalogAddressToolTip;
        private CalvaVik.SetupSystem.SS00020.AddressTextbox dAddressInput;
    }

    /// <summary>
    /// One dropdown entry: Value is the bit-position byte bound as ValueMember, and Display is the
    /// text shown.
    /// </summary>
    public class BitPositionItem
    {
        public BitPositionItem(byte value, string display)
        {
            this.Value = value;
            this.Display = display;
        }

        public byte Value { get; set; }

        public string Display { get; set; }
    }
}
