/*
 * Shows one parameter row of a loop monitor, either as six read-only labels (group name, ID,
 * symbol, name, value, unit) or as an edit panel where a hex address and a data length type are
 * entered instead. ParamInfo is the shared state: initParamInfo and updateParamInfo fill the
 * labels from it, ConfirmEditData writes the edit panel back into it, and CancelEditData and
 * UpdateEditData copy it back into the edit panel. Callers should run CheckEditData before
 * ConfirmEditData, because ConfirmEditData parses the inputs without catching errors. A title row
 * is set up through the parameterless InitParameterInfo and only gets header styling.
 */
using CalvaVik.SetupSystem.SS00080;
using CalvaVik.SetupSystem.SS06000;
using CalvaVik.SetupSystem.SS06000.Extensions;
using CalvaVik.SetupSystem.SS06300.ScreenMain;
using System;
using System.Windows.Forms;

namespace CalvaVik.SetupSystem.SS06300.LoopMonitor
{
    public partial class CtrlViewExtValue : UserControl
    {
        /// <summary>
        /// Pixel height given to pnlView when the row is a title row.
        /// </summary>
        const int HeightRowTitle = 40;
        #region Events
        /// <summary>
        /// Backing delegate for ExecSelectAddress; raised only from btnSelectAddress_Clicked, with
        /// this control as sender.
        /// </summary>
        EventHandler execSelectAddress;
        public event EventHandler ExecSelectAddress
        {
            add { execSelectAddress += value; }
            remove { execSelectAddress -= value; }
        }
        #endregion Events

        /// <summary>
        /// Parent control whose layout is suspended together with this control's, so that its
        /// layout is not redone after each label change; null when the parameterless constructor is
        /// used, and every use checks for that.
        /// </summary>
        Control owner;

        bool isTitle;
        public bool IsTitle
        {
            get { return isTitle; }
            private set
            {
                // Only a true value applies styling: bold centred labels, no cell borders, the
                // title height and no edit button. Setting false later does not undo any of this.
                isTitle = value;
                if (isTitle)
                {
                    lblGName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                    lblGName.Font = new System.Drawing.Font(lblGName.Font, System.Drawing.FontStyle.Bold);
                    lblID.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                    lblID.Font = new System.Drawing.Font(lblID.Font, System.Drawing.FontStyle.Bold);
                    lblSymbol.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                    lblSymbol.Font = new System.Drawing.Font(lblSymbol.Font, System.Drawing.FontStyle.Bold);
                    lblPName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                    lblPName.Font = new System.Drawing.Font(lblPName.Font, System.Drawing.FontStyle.Bold);
                    lblValue.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                    lblValue.Font = new System.Drawing.Font(lblValue.Font, System.Drawing.FontStyle.Bold);
                    lblUnit.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                    lblUnit.Font = new System.Drawing.Font(lblUnit.Font, System.Drawing.FontStyle.Bold);
                    layoutView.CellBorderStyle = TableLayoutPanelCellBorderStyle.None;
                    pnlView.Height = HeightRowTitle;
                    btnEdit.Visible = false;
                }
            }
        }

        /// <summary>
        /// True when the row is shown by address and data length rather than as a parameter. It can
        /// differ from ParamInfo.IsAddressInput while the user is editing, until ConfirmEditData or
        /// CancelEditData brings the two back in line.
        /// </summary>
        bool isAddressInput;
        public bool IsAddressInput { get { return isAddressInput; } }

        ExtLoopParamInfo paramInfo;
        public ExtLoopParamInfo ParamInfo {
            get { return paramInfo; }
            private set
            {
                paramInfo = value;
                // initParamInfo changes child controls, so it runs on the UI thread through Invoke
                // when the setter is called from another thread.
                MethodInvoker m = () => { initParamInfo(); };
                if (this.InvokeRequired)
                    this.Invoke(m);
                else
                    m();
            }
        }

        object value;
        public object Value {
            get { return value; }
            set
            {
                this.value = value;
                // Same marshalling as ParamInfo: setParamValue writes to lblValue, so it must run
                // on the UI thread.
                MethodInvoker m = () => { setParamValue(); };
                if (this.InvokeRequired)
                    this.Invoke(m);
                else
                    m();
            }
        }
        #region コンストラクタ．
        public CtrlViewExtValue()
        {
            InitializeComponent();
            btnEdit.Click += new System.EventHandler(this.btnEdit_Clicked);
            btnReturn.Click += new EventHandler(btnReturn_Clicked);
            btnSelectAddress.Click += new EventHandler(btnSelectAddress_Clicked);
        }
        /// <summary>
        /// Same setup as the parameterless constructor, but also stores the owner whose layout is
        /// suspended with this control's.
        /// </summary>
        public CtrlViewExtValue(Control owner)
        {
            InitializeComponent();

            this.owner = owner;
            btnEdit.Click += new EventHandler(this.btnEdit_Clicked);
            btnReturn.Click += new EventHandler(btnReturn_Clicked);
            btnSelectAddress.Click += new EventHandler(btnSelectAddress_Clicked);
        }
        #endregion コンストラクタ．

        #region Pueblic Methods
        #region Initialize
        public void InitParameterInfo() {
            // IsTitle is set before ParamInfo so the header styling is in place; the null
            // ParamInfo makes initParamInfo do nothing, so the label texts stay as set in the
            // designer resources.
            this.IsTitle = true;
            this.ParamInfo = null;
        }

        /// <summary>
        /// Parameter rows pass false, which leaves the designer styling untouched. Assigning
        /// ParamInfo fills the labels and ends in view mode.
        /// </summary>
        public void InitParameterInfo(ExtLoopParamInfo info) {
            this.IsTitle = false;
            this.ParamInfo = info;
        }

        public void SetDBParameterInfo(ExtLoopParamInfo info)
        {
            // Copies the fields into the existing ParamInfo object instead of replacing it, so
            // ParamInfo must already be set. Address fields are left as they are, and
            // ConfirmEditData then applies the current edit state.
            this.ParamInfo.RowParamInfo = info.RowParamInfo;
            this.ParamInfo.GroupName = info.GroupName;
            this.ParamInfo.ID = info.ID;
            this.ParamInfo.Symbol = info.Symbol;
            this.ParamInfo.Name = info.Name;
            this.ParamInfo.Unit = info.Unit;
            ConfirmEditData();
        }

        public void SetDataTypeTable(DSAmpInfo.TBL_500_SetupApplicationAddressRow row, ContainerSystemAnalysis container)
        {
            // The container fills the data type drop-down from the given table row; its
            // SelectedValue strings are read below as two-digit hex bytes.
            container.SetTableControl(this.ctrlDataTypeSelector, row);
        }
        #endregion Initialize

        #region Edit Method.
        public bool CheckEditData()
        {
            // Parameter rows have no free input to check.
            if (!this.isAddressInput)
                return true;

            try
            {
                // Address is read as hex and the selected data type as a hex byte cast to
                // BytesLength. The address must be a multiple of that type's data length: "000102"
                // (258) with a 4-byte length gives 258 % 4 = 2 and fails. Any parse error or
                // missing selection lands in the catch and also fails.
                int addr = Convert.ToInt32(this.ctrlAddress.Text, 16);
                BytesLength length = (BytesLength)Convert.ToByte(this.ctrlDataTypeSelector.SelectedValue.ToString(), 16);
                int delta = addr % length.GetDataLength();
                if (delta != 0)
                    return false;
            }
            catch { return false; }
            return true;
        }

        /// <summary>表示項目情報を入力値ベースに変更．</summary>
        public void ConfirmEditData()
        {
            // When the row switches between parameter and address mode, the old ReadValue belongs
            // to the other item, so it is cleared; setParamValue then shows an empty value until a
            // new one is read.
            if (this.ParamInfo.IsAddressInput != this.isAddressInput)
            {
                this.ParamInfo.IsAddressInput = this.isAddressInput;
                this.ParamInfo.ReadValue = string.Empty;
            }

            if (this.isAddressInput)
            {
                // These parses throw on text that CheckEditData would reject, so check first.
                this.ParamInfo.Address = Convert.ToInt32(this.ctrlAddress.Text, 16);
                BytesLength ble = (BytesLength)Convert.ToByte(this.ctrlDataTypeSelector.SelectedValue.ToString(), 16);
                this.ParamInfo.DataLengthType = ble;
                this.ParamInfo.DataLen = ble.GetDataLength();
            }
            // Refreshes the labels from the updated ParamInfo and reapplies the current Value.
            updateParamInfo();
        }

        public void CancelEditData()
        {
            // Discards unsaved edits by reloading mode, address text and data type from ParamInfo;
            // in parameter mode the address box is emptied but the data type is still reset.
            this.isAddressInput = this.ParamInfo.IsAddressInput;
            if (this.isAddressInput)
                this.ctrlAddress.Text = this.ParamInfo.Address.ToString("X6");
            else
                this.ctrlAddress.Text = string.Empty;

            this.ctrlDataTypeSelector.SelectedValue = this.ParamInfo.DataLengthType.ToHex();
            updateParamInfo();
        }

        /// <summary>読み込んだ値を表示内容に反映する(アドレス指定時のみ)．</summary>
        public void UpdateEditData()
        {
            // Has no effect in parameter mode, so typed address text is kept there.
            if (this.ParamInfo.IsAddressInput)
            {
                this.ctrlAddress.Text = this.ParamInfo.Address.ToString("X6");
                this.ctrlDataTypeSelector.SelectedValue = this.ParamInfo.DataLengthType.ToHex();
            }
        }

        /// <summary>項目編集時用に表示を切り替える．</summary>
        public void SetEditMode(bool isEdit)
        {
            // Suspend calls nest, so these pairs may run inside another method's suspended block,
            // such as initParamInfo; layout only runs once the outermost Resume is reached.
            if(owner != null)
                owner.SuspendLayout();
            this.SuspendLayout();

            try
            {
                if (isEdit)
                {
                    this.pnlEditBtn.Visible = true;
                    this.pnlEdit.Enabled = true;
                    // Leaving edit mode always shows the label view, while entering it lets the
                    // current mode choose between the edit and view panels.
                    this.SetAddressInputMode(this.isAddressInput);
                }
                else
                {
                    this.pnlEditBtn.Visible = false;
                    this.pnlEdit.Enabled = false;
                    this.pnlEdit.Visible = false;
                    this.pnlView.Visible = true;
                }
            }
            finally
            {
                this.ResumeLayout();
                if (owner != null)
                    owner.ResumeLayout();
            }
        }

        /// <summary>項目をアドレス指定に切り替える．</summary>
        public void SetAddressInputMode(bool isAddr)
        {
            if(owner != null)
                owner.SuspendLayout();
            this.SuspendLayout();

            try
            {
                // A title row never changes isAddressInput, but its panels still switch.
                if (!isTitle)
                    this.isAddressInput = isAddr;

                this.pnlEdit.Visible = isAddr;
                this.pnlView.Visible = !isAddr;
            }
            finally
            {
                this.ResumeLayout();
                if (owner != null)
                    owner.ResumeLayout();
            }
        }

        /// <summary>アドレス参照などを見て選択したアドレス情報を設定．</summary>
        public void SetSelectedAddress(int addr, int len)
        {
            // Addresses picked while in parameter mode are ignored.
            if (!this.isAddressInput)
                return;

            // The address is written as six hex digits (0x1A2B becomes "001A2B"). The length is
            // turned into the two-digit hex form the drop-down uses: 1, 2 and 4 bytes map to the
            // signed types, 8 to the double type, and any other length falls back to the 1-byte
            // type.
            ctrlAddress.Text = addr.ToString("X6");
            switch (len)
            {
                case 1: this.ctrlDataTypeSelector.SelectedValue = ((int)BytesLength.Byte1_OnSign).ToString("X2"); break;
                case 2: this.ctrlDataTypeSelector.SelectedValue = ((int)BytesLength.Byte2_OnSign).ToString("X2"); break;
                case 4: this.ctrlDataTypeSelector.SelectedValue = ((int)BytesLength.Byte4_OnSign).ToString("X2"); break;
                case 8: this.ctrlDataTypeSelector.SelectedValue = ((int)BytesLength.Byte8_Double).ToString("X2"); break;
                default: this.ctrlDataTypeSelector.SelectedValue = ((int)BytesLength.Byte1_OnSign).ToString("X2"); break;
            }
        }

        private void btnEdit_Clicked(object sender, EventArgs e)
        {
            SetAddressInputMode(true);
        }
        
        private void btnReturn_Clicked(object sender, EventArgs e)
        {
            // Labels are reset to the parameter fields of ParamInfo before the view is shown
            // again; ParamInfo itself is not changed here.
            this.setDefaultParamInfo(); 
            SetAddressInputMode(false);
        }

        private void btnSelectAddress_Clicked(object sender, EventArgs e)
        {
            // The handler is given this control as sender so it knows which row asked for an
            // address.
            if (execSelectAddress != null)
                execSelectAddress(this, e);
        }
        #endregion Edit Method.
        #endregion Pueblic Methods

        #region Methods.
        private void initParamInfo()
        {
            if (ParamInfo != null)
            {
                if(owner != null)
                    owner.SuspendLayout();
                this.SuspendLayout();

                try
                {
                    // The local mode is always reset from ParamInfo here, which drops any
                    // unconfirmed switch to address input.
                    this.isAddressInput = ParamInfo.IsAddressInput;
                    if (!this.isAddressInput)
                    {
                        this.lblGName.Text = ParamInfo.GroupName;
                        this.lblID.Text = ParamInfo.ID.ToString("X2");
                        this.lblSymbol.Text = ParamInfo.Symbol;
                        this.lblPName.Text = ParamInfo.Name;
                        this.lblValue.Text = string.Empty;
                        this.lblUnit.Text = string.Format("[{0}]", ParamInfo.Unit);
                    }
                    else
                    {
                        // The data type is selected before lblPName reads the drop-down's Text, so
                        // the label shows the display text of the new selection.
                        this.ctrlAddress.Text = ParamInfo.Address.ToString("X6");
                        this.ctrlDataTypeSelector.SelectedValue = ((byte)ParamInfo.DataLengthType).ToString("X2");
                        this.lblGName.Text = "-";
                        this.lblID.Text = "-";
                        this.lblSymbol.Text = string.Format("0x{0}", ParamInfo.Address.ToString("X6"));
                        this.lblPName.Text = this.ctrlDataTypeSelector.Text;
                        this.lblValue.Text = string.Empty;
                        this.lblUnit.Text = "[-]";
                    }
                    // A freshly loaded row always starts in view mode with no edit button.
                    this.SetEditMode(false);
                }
                finally
                {
                    this.ResumeLayout();
                    if (owner != null)
                        owner.ResumeLayout();
                }
            }
        }

        private void updateParamInfo()
        {
            if (ParamInfo != null)
            {
                if(owner != null)
                    owner.SuspendLayout();
                this.SuspendLayout();

                try
                {
                    // Unlike initParamInfo, this keys on ParamInfo.IsAddressInput, leaves lblValue
                    // alone and hands it to setParamValue instead.
                    if (ParamInfo.IsAddressInput)
                    {
                        this.lblGName.Text = "-";
                        this.lblID.Text = "-";
                        this.lblSymbol.Text = string.Format("0x{0}", ParamInfo.Address.ToString("X6"));
                        this.lblPName.Text = this.ctrlDataTypeSelector.Text;
                        this.lblUnit.Text = "[-]";
                    }
                    else
                    {
                        this.lblGName.Text = ParamInfo.GroupName;
                        this.lblID.Text = ParamInfo.ID.ToString("X2");
                        this.lblSymbol.Text = ParamInfo.Symbol;
                        this.lblPName.Text = ParamInfo.Name;
                        this.lblUnit.Text = string.Format("[{0}]", ParamInfo.Unit);
                    }
                    this.setParamValue();
                }
                finally
                {
                    this.ResumeLayout();
                    if (owner != null)
                        owner.ResumeLayout();
                }
            }
        }

        /// <summary>
        /// Used by the return button: always writes the parameter fields into the labels and clears
        /// the value, whatever mode ParamInfo is in.
        /// </summary>
        private void setDefaultParamInfo()
        {
            if (ParamInfo != null)
            {
                if (owner != null)
                    owner.SuspendLayout();
                this.SuspendLayout();
                
                try
                {
                    this.lblGName.Text = ParamInfo.GroupName;
                    this.lblID.Text = ParamInfo.ID.ToString("X2");
                    this.lblSymbol.Text = ParamInfo.Symbol;
                    this.lblPName.Text = ParamInfo.Name;
                    this.lblValue.Text = string.Empty;
                    this.lblUnit.Text = string.Format("[{0}]", ParamInfo.Unit);
                }
                finally
                {
                    this.ResumeLayout();
                    if (owner != null)
                        owner.ResumeLayout();
                }
            }
        }

        private void setParamValue()
        {
            // A null Value leaves lblValue as it is. Otherwise the value is only shown once
            // ParamInfo has a non-empty ReadValue, so rows that have not been read yet, or whose
            // mode just changed, show blank.
            if (this.Value != null)
            {
                if (string.IsNullOrEmpty(ParamInfo.ReadValue))
                    this.lblValue.Text = string.Empty;
                else
                    this.lblValue.Text = this.Value.ToString();
            }
        }
        #endregion Methods.
    }
}
