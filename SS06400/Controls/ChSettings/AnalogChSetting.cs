/*
 * Edits one analog channel's trace parameter, either by choosing from a parameter list or by
 * entering an address. A child editor for each way sits in one panel, and addressEditMode picks
 * which one is visible and supplies Parameter. SetControlData takes amp tables and builds full
 * item lists and lists with 8-byte types removed; IsPossible8Byte picks which lists the children
 * get. Visual updates are skipped until the handle exists, so OnLoad applies them again. Child
 * edits, mode switches and leaving address mode all come out as ParameterChanged. A colour picked
 * in the dialog comes out as ColorChanged.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CalvaVik.SetupSystem.SS00080;
using CalvaVik.SetupSystem.SS00090;
using CalvaVik.SetupSystem.SS01030;
using CalvaVik.SetupSystem.SS06000;
using CalvaVik.SetupSystem.SS06000.Extensions;
using CalvaVik.SetupSystem.SS06400.Properties;
using CalvaVik.SetupSystem.SS06000.Util;
using ChannelParameter = CalvaVik.SetupSystem.SS06000.Util.ChannelParameter;

namespace CalvaVik.SetupSystem.SS06400.Controls.ChSettings
{
    [ToolboxItem(false)]
    internal partial class AnalogChSetting : UserControl, IRecordChSetting
    {
        /// <summary>
        /// Raised when a child editor reports a change, when the mode button toggles, and when
        /// IsMaintenace forces the control out of address mode.
        /// </summary>
        public event EventHandler ParameterChanged;
        /// <summary>
        /// Raised only when a colour picked in the dialog differs from the current one, not when
        /// ChannelColor is set in code.
        /// </summary>
        public event EventHandler ColorChanged;
        
        
        //********************************************************************
        //* フィールド
        //*
        //*-------------------------------------------------------------------
        /// <summary>
        /// チャンネル
        /// </summary>
        private Channel channel;


        /// <summary>
        /// 応用アドレステーブル
        /// syncWithされているComponentsからセットする
        /// </summary>
        private DSAmpInfo.TBL_500_SetupApplicationAddressDataTable appAddrTable;

        /// <summary>
        /// 状態値テーブル
        /// syncWithされているComponentsからセットする
        /// </summary>
        private DSAmpInfo.EXT_TBL_121_AmpTableItemValueDataTable conditionTableItems;

        /// <summary>
        /// パラメータ選択テーブル(109)
        /// syncWithされているComponentsからセットする
        /// </summary>
        private DSAmpInfo.EXT_TBL_400_AddressList_ChannelSelPrmDataTable selectParamList;

        /// <summary>
        /// Supplies the AxisObject dictionary that caches the address-search form; while null, an
        /// address lookup reports nothing selected.
        /// </summary>
        private AxisManager axis;

        /// <summary>
        /// Set through IsMaintenace; address mode can be entered from Parameter only while this is
        /// true, and the mode button is shown only then.
        /// </summary>
        private bool enableDirectAddr;

        /// <summary>
        /// True shows the address editor and makes it the source of Parameter; false uses the
        /// selector.
        /// </summary>
        private bool addressEditMode;

        /// <summary>
        /// Chooses between the full item arrays and the arrays without 8-byte types.
        /// </summary>
        private bool enableLargeParam;

        /// <summary>
        /// These four arrays stay null until SetControlData receives all three tables non-null.
        /// </summary>
        private AnalogParameterItem[] allParameterItems;

        private AnalogParameterItem[] lesserParameterItems;

        private DataTypeItem[] allDataTypeItems;

        private DataTypeItem[] lesserDataTypeItems;

        private AnalogChSettingSelect parameterSelector;

        private AnalogChSettingAddress parameterAddressInput;

        //*-------------------------------------------------------------------
        //* フィールド END
        //********************************************************************

        public AnalogChSetting(Channel ch)
        {
            // The channel must be stored before createEditControls, since both child editors are
            // built with it.
            InitializeComponent();

            channel = ch;
            addressEditMode = false;

            createEditControls();
        }


        /// <summary>
        /// チャンネル
        /// </summary>
        public Channel Channel
        {
            get { return this.channel; }
        }

        public ChannelParameter Parameter
        {
            get
            {
                // Only the visible editor's parameter counts, even though both editors were given
                // the last value set.
                if (addressEditMode)
                {
                    return parameterAddressInput.Parameter;
                }
                else
                {
                    return parameterSelector.Parameter;
                }
            }
            set
            {
                // value must not be null, because its ParamType is read. An address-type parameter
                // opens address mode only while direct addressing is enabled, and otherwise the
                // selector is used. Both editors get the value, and this setter raises no event of
                // its own.
                if (enableDirectAddr && value.ParamType == ChannelParameter.SettingType.Address)
                {
                    addressEditMode = true;
                }
                else
                {
                    addressEditMode = false;
                }

                parameterSelector.Parameter = value;
                parameterAddressInput.Parameter = value;

                this.updateEditControl();
            }
        }

        public bool IsPossible8Byte
        {
            set
            {
                // Refilters only on a real change.
                if (enableLargeParam != value)
                {
                    enableLargeParam = value;

                    updateEditControlsFilter();
                }
            }
        }

        public Color ChannelColor
        {
            get { return dColorButton.BackColor; }
            set 
            { 
                // Hover and press colours follow the background so a flat, non-editable button
                // shows no feedback.
                dColorButton.BackColor = value;
                dColorButton.FlatAppearance.MouseDownBackColor = value;
                dColorButton.FlatAppearance.MouseOverBackColor = value;
            }
        }

        public bool ChannelColorVisible
        {
            get { return dColorButton.Visible; }
            set { dColorButton.Visible = value; }
        }

        public bool ChannelColorEditable
        {
            get
            {
                // Editable means not Flat, and selectColor relies on this check.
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
                    // Flat style plus matching hover and press colours make the button look inert.
                    dColorButton.FlatStyle = FlatStyle.Flat;
                    dColorButton.FlatAppearance.MouseDownBackColor = dColorButton.BackColor;
                    dColorButton.FlatAppearance.MouseOverBackColor = dColorButton.BackColor;
                }
            }
        }

        public bool IsMaintenace
        {
            set
            {
                // Turning this off while in address mode switches back to the selector and raises
                // ParameterChanged, since Parameter now comes from a different editor. Turning it
                // on never changes the mode.
                enableDirectAddr = value;

                dChSettingModeButton.Visible = value;
                if (!enableDirectAddr && addressEditMode)
                {
                    addressEditMode = false;
                    updateEditControl();

                    raiseParameterChanged();
                }
            }
        }

        public void SetControlData(
            DSAmpInfo.TBL_500_SetupApplicationAddressDataTable appAddrTable,
            DSAmpInfo.EXT_TBL_121_AmpTableItemValueDataTable conditionTableItems,
            DSAmpInfo.EXT_TBL_400_AddressList_ChannelSelPrmDataTable selectParamList,
            AxisManager axis)
        {
            // May run before the handle exists. The data is always rebuilt, but the filter step
            // then does nothing until OnLoad repeats it.
            this.appAddrTable = appAddrTable;
            this.conditionTableItems = conditionTableItems;
            this.selectParamList = selectParamList;
            this.axis = axis;

            this.createEditControlsData();
            this.updateEditControlsFilter();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // The label text is the format string, and the channel number fills its placeholder.
            dChLabel.Text = string.Format(dChLabel.Text, channel.GetNo());

            dColorButton.Click += (s, a) =>
            {
                selectColor();
            };
            dChSettingModeButton.Click += (s, a) =>
            {
                toggleSettingMode();
            };

            // Both update methods return early while there is no handle, so state set before
            // loading is applied here.
            updateEditControl();
            updateEditControlsFilter();
        }

        private void createEditControls()
        {
            try
            {
                // Layout is suspended while both editors are added, and the finally block always
                // resumes it.
                this.SuspendLayout();
                
                parameterSelector = new AnalogChSettingSelect(channel);
                parameterSelector.ParameterChanged += (s, a) =>
                {
                    raiseParameterChanged();
                };
                // Sized to the panel before docking so the editor starts at the panel's size when
                // it initialises.
                parameterSelector.Size = dChSettingPanel.ClientSize;
                parameterSelector.Dock = DockStyle.Fill;
                dChSettingPanel.Controls.Add(parameterSelector);
                
                //上位Controlに埋め込んだあとにCreateControlすることで初期化処理を走らせる
                parameterSelector.CreateControl();


                parameterAddressInput = new AnalogChSettingAddress(channel);
                parameterAddressInput.ParameterChanged += (s, a) =>
                {
                    raiseParameterChanged();
                };
                // Address lookups from the editor are answered by onRefereneceRamMap, which fills
                // in the same event args.
                parameterAddressInput.ReferenceRamMap += (s, arg) =>
                {
                    onRefereneceRamMap(arg);
                };
                parameterAddressInput.Size = dChSettingPanel.ClientSize;
                parameterAddressInput.Dock = DockStyle.Fill;
                dChSettingPanel.Controls.Add(parameterAddressInput);
                
                //上位Controlに埋め込んだあとにCreateControlすることで初期化処理を走らせる
                parameterAddressInput.CreateControl();

            }
            finally
            {
                this.ResumeLayout();
            }
        }

        private void createEditControlsData()
        {
            // With any table missing, the arrays keep their previous contents, which are null on
            // first use.
            if (appAddrTable == null || conditionTableItems == null || selectParamList == null)
            {
                return;
            }

            //パラメータ編集用
            var allParameterItems = new List<AnalogParameterItem>();
            foreach (var prmRow in selectParamList)
            {
                // Signedness and DataLen together choose the byte-length type; the unit is wrapped
                // in brackets, so "mm" shows as "[mm]".
                var isSigned = SS06000Util.IsChannelDataSigned(prmRow);

                allParameterItems.Add(
                    new AnalogParameterItem(
                        prmRow.ParamID,
                        prmRow.DisplayNameString,
                        string.Format("[{0}]",prmRow.Unit),
                        BytesLengthExtensions.FromLength((int)prmRow.DataLen, isSigned),
                        prmRow.PointUnderLen
                    )
                );
            }
            this.allParameterItems = allParameterItems.ToArray();
            // The lesser list keeps only parameters whose data type is not 8-byte.
            this.lesserParameterItems = this.allParameterItems.Where(
                dataType =>
                {
                    return !SS06000Util.Is8byteData(dataType.DataType);
                }
            ).ToArray();

            //アドレス指定用
            {
                // Rows are fetched for this channel's recorder data type code; each row's hex
                // TableValue becomes a byte-length type, labelled by its name.
                var dataTypeRows = SS06000MDBMng.Get_ExtAmpTableItemValueRow(appAddrTable,
                                                                             conditionTableItems,
                                                                             "190",
                                                                             channel.GetRecorderDataTypeCode());

                var allDataTypeItems = new List<DataTypeItem>();
                foreach (var row in dataTypeRows)
                {
                    allDataTypeItems.Add(new DataTypeItem(BytesLengthExtensions.FromHex(row.TableValue), row.TableValueNameString));
                }
                this.allDataTypeItems = allDataTypeItems.ToArray();
                this.lesserDataTypeItems = this.allDataTypeItems.Where(
                    dataType =>
                    {
                        return !SS06000Util.Is8byteData(dataType.Value);
                    }
                ).ToArray();
            }
        }

        private void updateEditControl()
        {
            // Before the handle exists nothing is shown; OnLoad calls this again.
            if (!this.IsHandleCreated)
            {
                return;
            }
            
            try
            {
                this.SuspendLayout();

                if (addressEditMode)
                {
                    parameterSelector.Visible = false;
                    parameterAddressInput.Visible = true;

                    // The button image is swapped to match the current mode.
                    dChSettingModeButton.Image = Resources.ChParamModeToSelect;
                }
                else
                {
                    parameterAddressInput.Visible = false;
                    parameterSelector.Visible = true;

                    dChSettingModeButton.Image = Resources.ChParamModeToAddress;
                }
            }
            finally
            {
                this.ResumeLayout();
            }
        }

        private void updateEditControlsFilter()
        {
            if (!this.IsHandleCreated)
            {
                return;
            }

            // With 8-byte parameters allowed, both editors get the full lists; otherwise they get
            // the filtered lists.
            if (enableLargeParam)
            {
                parameterAddressInput.DataTypeItems = this.allDataTypeItems;
                parameterSelector.ParameterItems = this.allParameterItems;
            }
            else
            {
                parameterAddressInput.DataTypeItems = this.lesserDataTypeItems;
                parameterSelector.ParameterItems = this.lesserParameterItems;
            }
        }

        private void onRefereneceRamMap(ReferenceRamMapEventArgs arg)
        {
            // Reset first so that a missing axis, a cancelled dialog or no chosen address all
            // report no selection.
            arg.Selected = false;
            if (axis == null)
            {
                return;
            }

            const string key = "TraceRamMap";

            FrmAddressSearch refFrm;
            // One search form is cached per AxisManager under this key and reused across calls. A
            // form shown with ShowDialog is hidden, not disposed, when it closes, so reuse works.
            if (axis.AxisObject.ContainsKey(key))
            {
                refFrm = (FrmAddressSearch)axis.AxisObject[key];
            }
            else
            {
                refFrm = new FrmAddressSearch();
                refFrm.StartPosition = FormStartPosition.CenterParent;
                axis.AxisObject[key] = refFrm;
            }

            var ret = refFrm.ShowDialog(this);
            // Both OK and an actual address choice are needed before the address and data length
            // are passed back.
            if (ret == DialogResult.OK && refFrm.IsSelectedAddress)
            {
                arg.SelectAddress = refFrm.Addr;
                arg.DataLength = refFrm.DataLen;

                arg.Selected = true;
            }
        }

        private void selectColor()
        {
            // A non-editable colour button opens no dialog.
            if (!ChannelColorEditable) return;

            using (var dlg = new ColorDialog())
            {
                dlg.AnyColor = true;
                dlg.Color = ChannelColor;

                var ret = dlg.ShowDialog(this);

                if (ret == DialogResult.OK)
                {
                    // Only a different colour is applied and announced, so cancelling or picking
                    // the same colour raises nothing.
                    if (!ChannelColor.Equals(dlg.Color))
                    {
                        ChannelColor = dlg.Color;

                        raiseColorChanged();
                    }
                }
            }
        }

        private void toggleSettingMode()
        {
            // No check on enableDirectAddr here; the mode button that calls this is visible only
            // when direct addressing is enabled.
            addressEditMode = !addressEditMode;

            updateEditControl();
            raiseParameterChanged();
        }

        private void raiseParameterChanged()
        {
            // No subscribers means nothing is raised.
            if (this.ParameterChanged != null)
            {
                this.ParameterChanged(this, new System.EventArgs());
            }
        }

        private void raiseColorChanged()
        {
            if (this.ColorChanged != null)
            {
                this.ColorChanged(this, new System.EventArgs());
            }
        }
    }
}
