/*
 * Lets the user choose a start address in hex and a data width of 1, 2, 4 or 8 bytes, then shows
 * an eight-row grid of consecutive addresses with their current values and collects new values to
 * write. The control performs no reads or writes itself. It raises AddressReadCommit to request a
 * read, AddressWriteCommit to request a write and MonitorStart for monitor mode. The host sends
 * results back through RefleshList for a whole page or UpdateAddressValue for one address. Two
 * pairs of fields keep what the user asked for (strCommitAddress, bCommitLen) apart from what the
 * grid currently shows (strGridAddress, bGridLength). LoadPage and SavePage move this state and
 * the grid table in and out of a ClsPageInputInfo.
 */
using Welverix.Framework.Controls.Windows;
using CalvaVik.SetupSystem.SS00001;
using CalvaVik.SetupSystem.SS00002;
using CalvaVik.SetupSystem.SS00051;
using System;
using System.Data;
using System.Windows.Forms;
using CalvaVik.SetupSystem.SS00090;
using CalvaVik.SetupSystem.SS00020;
using CalvaVik.SetupSystem.SS01030;

namespace CalvaVik.SetupSystem.SS09000
{
    internal partial class CtrlAddressInput : UserControl
    {
        /// <summary>
        /// 一時保存件数定数
        /// </summary>
        internal const byte LIST_VIEW_LINE = 8;
        /// <summary>
        /// Display text for each entry in cmbLen; for example the value 4 becomes "4Byte".
        /// </summary>
        private const string UNIT_DISPLAY_STRING = "{0}Byte";

        /// <summary>
        /// アクシズマネージャ
        /// </summary>
        private AxisManager axisManager;

        /// <summary>
        /// コミットデータバイト長
        /// </summary>
        private byte bCommitLen = 0;

        /// <summary>
        /// グリッドデータバイト長
        /// </summary>
        private byte bGridLength = 0;

        /// <summary>
        /// 監視スタートイベント
        /// </summary>
        internal event EventHandler MonitorStart;

        /// <summary>
        /// アドレスコミット時
        /// </summary>
        internal event EventHandler AddressReadCommit;

        /// <summary>
        /// アドレスへーの書き込みの為のイベント
        /// </summary>
        internal event AddressWriteCommitEventHandler AddressWriteCommit;
        /// <summary>
        /// Handler type for AddressWriteCommit; its args carry a write mode and parallel arrays of
        /// addresses and values, built by btnWriteAll_Click or WriteLine.
        /// </summary>
        internal delegate void AddressWriteCommitEventHandler(object sender, AddressWriteCommitEventArgs e);

        /// <summary>
        /// Address last committed from the text box, the search dialog or LoadPage; it is the
        /// address a read should use and may differ from strGridAddress until RefleshList runs.
        /// </summary>
        private string strCommitAddress = string.Empty;
        /// <summary>
        /// Start address of the page currently shown in the grid, set by LoadPage and RefleshList.
        /// </summary>
        private string strGridAddress = "";

        /// <summary>
        /// コンストラクタ
        /// </summary>
        internal CtrlAddressInput()
        {
            // Designer setup must run first so colSettingValue exists; the KeyDown hook then lets
            // Enter in a value cell write that single row.
            InitializeComponent();
            ((ExtDataGridViewHexTextColumn)this.colSettingValue).KeyDown += new KeyEventHandler(colSettingValue_KeyDown);
        }

        /// <summary>
        /// アクシズマネージャプロパティ
        /// </summary>
        public AxisManager AxisManager
        {
            // Write-only; must be set before btnSearch_Click runs, because that handler
            // dereferences axisManager to cache the search dialog.
            set
            {
                this.axisManager = value;
            }
        }

        /// <summary>
        /// アドレスコミットデータ
        /// </summary>
        public String CommitAddress
        {
            // Exposed so AddressReadCommit handlers, which receive empty EventArgs, can learn
            // which address to read.
            get { return this.strCommitAddress; }
            set { this.strCommitAddress = value; }
        }

        /// <summary>
        /// データバイト長コミットデータ
        /// </summary>
        public Byte CommitLen
        {
            // Length in bytes paired with CommitAddress for the next read; it becomes 0 when the
            // length combo has no entries.
            get { return this.bCommitLen; }
            set { this.bCommitLen = value; }
        }

        /// <summary>
        /// グリッドに表示しているアドレス
        /// </summary>
        public String GridAddress
        {
            // Read-only; changes only through LoadPage and RefleshList.
            get { return this.strGridAddress; }
        }

        /// <summary>
        /// データバイト長
        /// </summary>
        public Byte GridByteLength
        {
            // Byte width of the grid rows; set by LoadPage, RefleshList and btnAddressMove_Click.
            get { return this.bGridLength; }
        }

        /// <summary>
        /// 表示の呼び出し、復帰を行うメソッド
        /// </summary>
        /// <param name="inf">ページへの引き渡しデータ</param>
        internal void LoadPage(ClsPageInputInfo inf)
        {
            // ReadWriteならボタン有効
            this.btnRead.Visible = (inf.InputMode == ClsPageInputInfo.PageInputType.ReadWrite);
            this.btnWriteAll.Visible = (inf.InputMode == ClsPageInputInfo.PageInputType.ReadWrite);

            // Monitor mode hides the value-entry and Write columns, so the grid is display-only;
            // any other mode shows them and limits input to two hex digits per byte of GridLen, so
            // 4 bytes allow 8 characters.
            if (inf.InputMode == ClsPageInputInfo.PageInputType.Monitor)
            {
                // モニタモードなら書き込み用項目非表示
                this.dgvList.Columns["colSettingValue"].Visible = false;
                this.dgvList.Columns["colSetButton"].Visible = false;
            }
            else
            {
                this.dgvList.Columns["colSettingValue"].Visible = true;
                this.dgvList.Columns["colSetButton"].Visible = true;
                ((ExtDataGridViewHexTextColumn)(DataGridViewHexTextColumn)this.dgvList.Columns["colSettingValue"]).MaxInputLength = inf.GridLen * 2;
            }

            // 読み込み中？？
            this.isReadSuspend = true;
            // isReadSuspend is true during these assignments so that setting cmbLen.SelectedValue,
            // which raises cmbLen_SelectedIndexChanged, records the length without starting a
            // read; finally clears it even if an assignment throws.
            try
            {
                this.atxtAddress.Text = inf.InputAddress;
                this.strCommitAddress = this.atxtAddress.Text;
                this.cmbLen.SelectedValue = inf.InputLen;
                this.bCommitLen = inf.InputLen;
                this.strGridAddress = inf.GridAddress;
                this.bGridLength = inf.GridLen;
                // The grid binds to the saved table itself, so rows and typed setting values come
                // back with the page.
                this.dgvList.DataSource = inf.GridTable;
            }
            finally
            {
                this.isReadSuspend = false;
            }

            // モニターなら監視スタート
            if (inf.InputMode == ClsPageInputInfo.PageInputType.Monitor && this.MonitorStart != null)
            {
                // Raised only after the address, lengths and grid are restored.
                this.MonitorStart(this, new EventArgs());
            }
        }

        /// <summary>
        /// ページの保存を行うメソッド
        /// </summary>
        /// <param name="inf">ページ保存データ</param>
        /// <remarks></remarks>
        internal void SavePage(ClsPageInputInfo inf)
        {
            // Stores the same fields LoadPage restores; the cast of cmbLen.SelectedValue assumes
            // an item is selected.
            inf.InputAddress = this.atxtAddress.Text;
            inf.InputLen = (byte)this.cmbLen.SelectedValue;
            inf.GridAddress = this.GridAddress;
            inf.GridLen = this.GridByteLength;
            // The bound DataTable is stored by reference, so later edits in the grid also show in
            // inf.GridTable.
            inf.GridTable = (DataTable)this.dgvList.DataSource;
            this.tbl1 = inf.GridTable;

        }

        /// <summary>
        /// アドレスのValidetedイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JokenValidated(object sender, EventArgs e)
        {
            // Leaving the address box normalizes the text before it becomes the committed address;
            // unlike pressing Enter, no read is requested.
            this.AddressCheck();
            this.strCommitAddress = this.atxtAddress.Text;
        }



        private DataTable tbl1;

        private void atxtAddress_Enter(object sender, EventArgs e)
        {
            // Remembers the text on entry so AddressCheck can restore it when new text cannot be
            // parsed.
            this.atxtAddress.Tag = this.atxtAddress.Text;

        }

        private void atxtAddress_KeyDown(object sender, KeyEventArgs e)
        {

            switch (e.KeyCode)
            {
                case Keys.Enter:
                    // Enter does what Validated does and then also requests a read of the
                    // committed address.
                    this.AddressCheck();
                    this.strCommitAddress = this.atxtAddress.Text;
                    this.ReadAddress();
                    break;
            }
        }

        /// <summary>
        /// アドレスのバリデーションをチェックします
        /// </summary>
        private void AddressCheck()
        {
            UInt32 uiTempData = 0;
            UInt32 uiLength = 0;

            // Parsing fails for empty or non-hex text, or when cmbLen has no selection since
            // unboxing a null SelectedValue throws; the text then reverts to the value saved on
            // Enter, or to empty if none was saved, and no correction follows.
            try
            {
                uiTempData = Convert.ToUInt32(this.atxtAddress.Text, 16);
                uiLength = (byte)this.cmbLen.SelectedValue;
            }
            catch (Exception _excp)
            {
                if (this.atxtAddress.Tag == null)
                {
                    this.atxtAddress.Text = "";
                }
                else
                {
                    this.atxtAddress.Text = (String)this.atxtAddress.Tag;
                }
                return;
            }

            // Highest allowed start is one past the all-F value of MaxLength hex digits, minus
            // eight rows of the current length, so a full page fits; with MaxLength 4 and length 2
            // that is 0xFFFF + 1 - 16 = 0xFFF0.
            UInt32 uiMaxValue = UInt32.Parse("".PadLeft(this.atxtAddress.MaxLength, 'F'), System.Globalization.NumberStyles.HexNumber) + 1 - (uiLength * 8);

            // 最大値を超えたら補正
            if (uiTempData > uiMaxValue)
            {
                uiTempData = (UInt32)uiMaxValue;
            }

            // バイト数で割り切れない場合は補正
            UInt32 uiMod = uiTempData % (uiLength);
            // The address is aligned down to a multiple of the length: 0x1235 with length 4 leaves
            // remainder 1 and becomes 0x1234.
            if (uiMod != 0)
            {
                if ((uiTempData - uiMod) < 0)
                {
                    uiTempData += uiMod;
                }
                else
                {
                    uiTempData -= uiMod;
                }
            }

            // The result is written back as uppercase hex padded with zeros to MaxLength, so 0x12
            // with MaxLength 4 becomes "0012"; Text is assigned only when it differs.
            if (!this.atxtAddress.Text.Equals(uiTempData.ToString("X").PadLeft(this.atxtAddress.MaxLength, '0')))
            {
                this.atxtAddress.Text = uiTempData.ToString("X").PadLeft(this.atxtAddress.MaxLength, '0') ;
            }
        }
        
        /// <summary>
        /// アドレスを一括リードするメソッドをイベント発行します
        /// </summary>
        private void ReadAddress()
        {
            // When neither the grid nor the commit has a length of at least 1, no read is
            // requested and the bound table is emptied instead.
            if ((this.strGridAddress.Length < 0 && this.strCommitAddress.Length < 0) || 
                (this.bGridLength < 1 && this.bCommitLen < 1))
            {
                if (this.dgvList.DataSource != null)
                {
                    ((DataTable)this.dgvList.DataSource).Clear();
                }
                return;
            }

            // The event carries no data; handlers can take the address and length from
            // CommitAddress, CommitLen, GridAddress and GridByteLength.
            this.AddressReadCommit?.Invoke(this, new EventArgs());
        }

        /// <summary>
        /// A filled tblByteUnit means the combo is already set up, so a repeated Load changes
        /// nothing.
        /// </summary>
        private void CtrlAddressInput_Load(object sender, EventArgs e)
        {
            // すでに読み込まれている場合はスルー
            if (this.tblByteUnit.Rows.Count > 0) { return; }

            // アドレスの表示の単位を設定するコンボボックスの設定
            this.SetUnitComobo();
        }

        /// <summary>
        /// アドレスの表示の単位を設定するコンボボックスの設定
        /// </summary>
        private void SetUnitComobo()
        {
            // 前に設定されていた場合クリアする
            this.tblByteUnit.Clear();

            // LEN_UNIT is byte-based, so the runtime allows its value array to be cast to byte[];
            // this yields 1, 2, 4 and 8.
            byte[] bArrayByte = (byte[])Enum.GetValues(typeof(LEN_UNIT));
            foreach (byte bLen in bArrayByte)
            {
                DataRow dr = this.tblByteUnit.NewRow();

                dr[0] = bLen;
                // Column 0 is the byte value Len, column 1 its display text DisplayLen.
                dr[1] = string.Format(UNIT_DISPLAY_STRING,bLen);

                this.tblByteUnit.Rows.Add(dr);
            }
            this.tblByteUnit.AcceptChanges();

            // The combo shows DisplayLen and returns Len as SelectedValue, which is why callers
            // unbox SelectedValue as byte; DataSource is assigned after both member names.
            this.cmbLen.DisplayMember = this.tblByteUnit.Columns[1].ColumnName;
            this.cmbLen.ValueMember = this.tblByteUnit.Columns[0].ColumnName;
            this.cmbLen.DataSource = this.tblByteUnit;
        }

        /// <summary>
        /// アドレス移動ボタンClick
        /// </summary>
        private void btnAddressMove_Click(object sender, EventArgs e)
        {
            // Order matters: AddressMove shifts the text, AddressCheck clamps and aligns it, the
            // result is committed with the combo's length as bGridLength, and only then is a read
            // requested.
            this.AddressMove(sender);
            this.AddressCheck();
            this.strCommitAddress = this.atxtAddress.Text;
            this.bGridLength = (byte)this.cmbLen.SelectedValue;
            this.ReadAddress();
        }

        /// <summary>
        /// アドレス移動
        /// </summary>
        /// <param name="sender"></param>
        private void AddressMove(object sender)
        {
            UInt32 iAddress = 0;
            UInt32 iLength = 0;

            // If the text is not hex or no length is selected, the text is left untouched and the
            // caller's AddressCheck deals with it.
            try
            {
                iAddress = UInt32.Parse(this.atxtAddress.Text, System.Globalization.NumberStyles.HexNumber);
                iLength = (byte)this.cmbLen.SelectedValue;
            }
            catch (Exception _excp)
            {
                return;
            }

            // btnPre2 and btnNext2 move a whole page of eight rows (length × 8), btnPre and
            // btnNext one row (length); moving back stops at 0, so 0x0010 with length 4 and
            // btnPre2 gives 0.
            if (sender == this.btnPre2)
            {
                if (iAddress < (iLength * 8))
                {
                    iAddress = 0;
                }
                else
                {
                    iAddress = iAddress - (iLength * 8);
                }
            }
            else if (sender == this.btnPre)
            {
                if (iAddress < (iLength))
                {
                    iAddress = 0;
                }
                else
                {
                    iAddress = iAddress - (iLength);
                }
            }
            else if (sender == this.btnNext)
            {
                // Moving forward is capped at the all-F value of MaxLength digits; AddressCheck
                // afterwards lowers it to the last aligned full page.
                iAddress = iAddress + (iLength);
                if (iAddress > UInt32.Parse("".PadLeft(this.atxtAddress.MaxLength, 'F'), System.Globalization.NumberStyles.HexNumber))
                {
                    iAddress = UInt32.Parse("".PadLeft(this.atxtAddress.MaxLength, 'F'), System.Globalization.NumberStyles.HexNumber);
                }
            }
            else if (sender == this.btnNext2)
            {
                iAddress = iAddress + (iLength * 8);
                if (iAddress > UInt32.Parse("".PadLeft(this.atxtAddress.MaxLength, 'F'), System.Globalization.NumberStyles.HexNumber))
                {
                    iAddress = UInt32.Parse("".PadLeft(this.atxtAddress.MaxLength, 'F'), System.Globalization.NumberStyles.HexNumber);
                }
            }
            // Written back as zero-padded uppercase hex so AddressCheck can parse it again.
            this.atxtAddress.Text = iAddress.ToString("X").PadLeft(this.atxtAddress.MaxLength, '0');
        }

        /// <summary>
        /// リードボタンClick
        /// </summary>
        private void btnRead_Click(object sender, EventArgs e)
        {
            // If no length is selected the cast throws after the address is already committed; the
            // exception is ignored and the read request still goes out with the previous length.
            try
            {
                this.strCommitAddress = this.atxtAddress.Text;
                this.bCommitLen = (byte)this.cmbLen.SelectedValue;
            }
            catch { }
            this.ReadAddress();
        }

        /// <summary>
        /// リードボタンclickメソッドを呼びます
        /// </summary>
        internal void ReadButtonClick()
        {
            // Lets the host trigger the Read button as if clicked.
            this.btnRead.PerformClick();
        }
        /// <summary>
        /// グリッドを更新する為のデリゲートメソッド
        /// </summary>
        /// <param name="strAddress"></param>
        /// <param name="readLength"></param>
        /// <param name="strValues"></param>
        private delegate void RefleshListHandler(string strAddress, byte readLength, string strValues);

        /// <summary>
        /// クローンの領域を返します
        /// </summary>
        /// <returns>クローン領域</returns>
        internal DataTable GetCloneTable()
        {
            // Clone copies only the schema, giving an empty table with the colAddress, colNowValue
            // and colSettingValue columns that the grid columns bind to by name.
            DataTable dtbl = this.tblAddress.Clone();
            return dtbl;
        }

        /// <summary>
        /// リスト更新を行う為のメソッド
        /// </summary>
        /// <param name="strAddress"></param>
        /// <param name="readLength"></param>
        /// <param name="strValues"></param>
        internal void RefleshList(string strAddress, byte readLength, string strValues)
        {
            // Without a bound table there is nothing to fill, so the call is ignored.
            if (this.dgvList.DataSource == null) return;
            
            // Results can arrive on another thread; Invoke reruns this method on the grid's UI
            // thread with the same arguments and waits for it.
            if (this.dgvList.InvokeRequired)
            {
                this.dgvList.Invoke(new RefleshListHandler(this.RefleshList),strAddress,readLength,strValues);
                return;
            }

            ((ExtDataGridViewHexTextColumn)(DataGridViewHexTextColumn)this.dgvList.Columns["colSettingValue"]).MaxInputLength = readLength * 2;
            // From here on the grid counts as showing this address and width, even if parsing
            // below fails.
            this.strGridAddress = strAddress;
            this.bGridLength = readLength;

            // データソースを現在のもので更新
            DataTable dtbl = (DataTable)(this.dgvList.DataSource);

            // Converted before the try, so a non-hex strAddress throws to the caller instead of
            // showing the message.
            int iAddress = System.Convert.ToInt32(strAddress, 16);

            this.dgvList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(dtbl)).BeginInit();
            dtbl.BeginInit();
            try
            {
                // The parsed array must hold LIST_VIEW_LINE + 1 entries; entry 0 is skipped and
                // entries 1 to 8 fill rows 0 to 7.
                string[] strA = SS00051.Services.AddressParameterReadService.ParseRecieveData(readLength, strValues);
                if (strA.Length != (LIST_VIEW_LINE + 1)) 
                {
                    throw new SetupApplicationException("受信データの形式が正しくありません。"); 
                }

                for (int iRow = 0; iRow < LIST_VIEW_LINE; iRow++)
                {
                    // Rows are added until eight exist, so an empty cloned table grows to a full
                    // page on the first refresh.
                    if (dtbl.Rows.Count < iRow + 1)
                    {
                        dtbl.Rows.Add(dtbl.NewRow());
                    }

                    DataRow drow = dtbl.Rows[iRow];
                    // Row addresses step by readLength and use "X" plus MaxLength digits; start
                    // "1000", length 4 and MaxLength 4 give 1000, 1004 and so on up to 101C. Each
                    // field is assigned only when its value changes.
                    if (!drow["colAddress"].Equals((iAddress + (iRow * readLength)).ToString("X" + this.atxtAddress.MaxLength)))
                    {
                        drow["colAddress"] = (iAddress + (iRow * readLength)).ToString("X" + this.atxtAddress.MaxLength);
                    }
                    if (!drow["colNowValue"].Equals(strA[iRow + 1]))
                    {
                        drow["colNowValue"] = strA[iRow + 1];
                    }
                    // Any pending setting value is cleared on each refresh, including DBNull in
                    // new rows.
                    if (!"".Equals(drow["colSettingValue"]))
                    {
                        drow["colSettingValue"] = "";
                    }
                }
            }
            catch (Exception excp)
            {
                // Parse or format errors are logged and reported with the parent form's title
                // passed along, so the control must sit on a form.
                LogManager.WriteErrorLog(excp);
                MessageManager.Show("MSG_09000_W001", this.ParentForm.Text);
            }
            finally
            {
                // Ends the initialization and layout suspension started above whether or not
                // filling succeeded.
                dtbl.EndInit();
                ((System.ComponentModel.ISupportInitialize)(dtbl)).EndInit();
                ((System.ComponentModel.ISupportInitialize)(this.dgvList)).EndInit();
                this.dgvList.ResumeLayout(true);
            }
        }

        /// <summary>
        /// 値更新を行う為のメソッド
        /// </summary>
        /// <param name="strAddress"></param>
        /// <param name="readLength"></param>
        /// <param name="strValues"></param>
        internal void UpdateAddressValue(string strAddress, byte readLength, string strValues)
        {
            // データソースを現在のもので更新
            if (this.dgvList.InvokeRequired)
            {
                // Same UI-thread marshaling as RefleshList, reusing its delegate type because the
                // signature matches.
                this.dgvList.Invoke(new RefleshListHandler(this.UpdateAddressValue), strAddress, readLength, strValues);
                return;
            }

            try
            {
                string[] strA = SS00051.Services.AddressParameterReadService.ParseRecieveData(readLength, strValues);
                // A single-value reply must parse to exactly two entries, the value being entry 1.
                if (strA.Length != 2)
                {
                    throw new SetupApplicationException("受信データの形式が正しくありません。");
                }

                DataTable dtbl = (DataTable)this.dgvList.DataSource;
                // The row is found by exact text match on colAddress, so strAddress must use the
                // grid's zero-padded uppercase form; an address not on the page updates nothing.
                DataRow[] dretA = dtbl.Select("colAddress='" + strAddress + "'");
                if (dretA.Length > 0)
                {
                    dretA[0]["colNowValue"] = strA[1];
                    // The new current value replaces the old one and the pending setting value is
                    // cleared.
                    dretA[0]["colSettingValue"] = "";
                    dretA[0].EndEdit();
                }
            }
            catch (Exception excp)
            {
                LogManager.WriteErrorLog(excp);
                MessageManager.Show("MSG_09000_W001", this.ParentForm.Text);
            }
        }

        /// <summary>
        /// 一括書き込みボタンClick
        /// </summary>
        private void btnWriteAll_Click(object sender, EventArgs e)
        {
            DataTable dtbl = (DataTable)this.dgvList.DataSource;
            // Only rows with a non-empty setting value are written; if there are none, MSG_W300 is
            // shown.
            DataRow[] drowA = dtbl.Select("colSettingValue<>''");
            if (drowA.Length < 1)
            {
                MessageManager.Show("MSG_W300", this.ParentForm.Text);
                return;
            }

            // Every pending value must parse as hex before anything is sent; one bad value cancels
            // the whole write with MSG_W310.
            try
            {
                for (int i = 0; i < drowA.Length; i++)
                {
                    Int64.Parse((String)drowA[i]["colSettingValue"], System.Globalization.NumberStyles.HexNumber);
                }
            }
            catch
            {
                MessageManager.Show("MSG_W310", this.ParentForm.Text);
                return;
            }

            string[] strAddressA = new string[drowA.Length];
            string[] strValueA = new string[drowA.Length];
            // Parallel arrays: index i pairs a row's address with its value.
            for (int i = 0; i < drowA.Length; i++)
            {
                strAddressA[i] = (String)drowA[i]["colAddress"];
                strValueA[i] = (String)drowA[i]["colSettingValue"];
            }

            AddressWriteCommitEventArgs e2 = new AddressWriteCommitEventArgs();
            e2.WriteMode = AddressWriteCommitEventArgs.TypeWriteMode.All;
            e2.WriteAddresses = strAddressA;
            e2.WriteValues = strValueA;

            // Raised in All mode with every pending row at once; the grid itself is not changed
            // here.
            this.AddressWriteCommit(this, e2);
        }

        #region 1026

        /// <summary>
        /// 一括書き込みボタンclickメソッドを呼びます
        /// </summary>
        internal void WriteButtonClick()
        {
            // Lets the host trigger the write-all button as if clicked.
            this.btnWriteAll.PerformClick();
        }

        #endregion

        /// <summary>
        /// グリッドを次に送るメソッド
        /// </summary>
        internal void NextGridPage()
        {
            // The next page starts from the first address shown in the grid, not the text box, and
            // moves forward eight rows via btnNext2; the grid must have at least one row.
            this.atxtAddress.Text = (String)((DataTable)this.dgvList.DataSource).Rows[0]["colAddress"];
            this.btnNext2.PerformClick();
        }

        /// <summary>
        /// グリッドのボタン押下
        /// </summary>
        private void dgvList_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Only clicks in the Write button column write a row; other cells are ignored.
            if (e.ColumnIndex == this.colSetButton.Index)
            {
                this.WriteLine(e.RowIndex);
            }
        }

        /// <summary>
        /// 設定値入力KeyDown
        /// </summary>
        private void colSettingValue_KeyDown(object sender, KeyEventArgs e)
        {
            // EndEdit pushes the typed text into the bound DataRow first, otherwise WriteLine
            // would read the old value.
            if (e.KeyCode == Keys.Enter && this.dgvList.CurrentCell != null)
            {
                this.dgvList.EndEdit();
                this.WriteLine(this.dgvList.CurrentRow.Index);
            }
        }

        /// <summary>
        /// 行書き込みを行うメソッド
        /// </summary>
        /// <param name="rowIndex"></param>
        private void WriteLine(int rowIndex)
        {
            DataTable dtbl = (DataTable)this.dgvList.DataSource;
            DataRow drow = dtbl.Rows[rowIndex];
            // An empty or DBNull setting value gives MSG_W300 and text that is not hex gives
            // MSG_W310; only then is the row sent.
            if (drow["colSettingValue"] == System.DBNull.Value ||
                ((string)drow["colSettingValue"]).Length < 1)
            {
                MessageManager.Show("MSG_W300", this.ParentForm.Text);
                return;
            }

            try
            {
                Int64.Parse((String)drow["colSettingValue"], System.Globalization.NumberStyles.HexNumber);
            }
            catch
            {
                MessageManager.Show("MSG_W310", this.ParentForm.Text);
                return;
            }

            AddressWriteCommitEventArgs e2 = new AddressWriteCommitEventArgs();
            // Line mode uses the same array shape as the bulk write, with one element each.
            e2.WriteMode = AddressWriteCommitEventArgs.TypeWriteMode.Line;

            string[] strAddressA = new string[1];
            string[] strValueA = new string[1];
            strAddressA[0] = (String)drow["colAddress"];
            strValueA[0] = (String)drow["colSettingValue"];

            e2.WriteAddresses = strAddressA;
            e2.WriteValues = strValueA;

            this.AddressWriteCommit(this, e2);
        }

        /// <summary>
        /// 単位変更
        /// </summary>
        private void cmbLen_SelectedIndexChanged(object sender, EventArgs e)
        {
            // If the list has items but nothing is selected, the selection falls back to
            // iSaveLenIndex, which stays 0 here; that assignment raises this handler again before
            // this call continues.
            if (this.cmbLen.Items.Count > 0 && this.cmbLen.SelectedIndex < 0)
            {
                // iSaveLenIndex
                this.cmbLen.SelectedIndex = this.iSaveLenIndex;
            }

            // Only an empty list reaches here with no selection: the grid table is cleared and the
            // commit length reset to 0.
            if (this.cmbLen.SelectedIndex < 0)
            {   // クリア
                ((DataTable)this.dgvList.DataSource).Clear();
                this.bCommitLen = 0;
                return;
            }
            this.bCommitLen = (byte)this.cmbLen.SelectedValue;

            // During LoadPage only the length is recorded; otherwise a width change requests a
            // read at once.
            if (this.isReadSuspend == false)
            {
                this.iOldIndex = this.cmbLen.SelectedIndex;
                this.ReadAddress();
            }
        }

        /// <summary>
        /// 直接メモリ指定ボタンClick
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            // The dialog is kept in axisManager.AxisObject under "DirectMemoryRamMap" and reused,
            // so it keeps its state between openings on the same AxisManager.
            FrmAddressSearch frm = null;
            // ダイアログを開く
            if (this.axisManager.AxisObject.ContainsKey("DirectMemoryRamMap"))
            {
                frm = (FrmAddressSearch)this.axisManager.AxisObject["DirectMemoryRamMap"];
            }
            else
            {
                frm = new FrmAddressSearch();
                this.axisManager.AxisObject["DirectMemoryRamMap"] = frm;
            }

            frm.StartPosition = FormStartPosition.CenterParent;
            if (frm.ShowDialog() == DialogResult.Cancel) 
            {
                return;
            }

            // Cancel, or closing without choosing an address, leaves everything unchanged.
            if (!frm.IsSelectedAddress) { return; }

            String sAddr = frm.Addr;
            // Longer addresses keep their rightmost MaxLength characters; with MaxLength 6,
            // "00401234" becomes "401234".
            if (sAddr.Length > this.atxtAddress.MaxLength)
            { 
                sAddr = sAddr.Substring(sAddr.Length - this.atxtAddress.MaxLength, this.atxtAddress.MaxLength); 
            }
            this.atxtAddress.Text = sAddr;
            this.strCommitAddress = sAddr;

            // Dialog lengths 2, 4 and 8 map to the same combo entry and anything else to 1 byte; a
            // changed selection raises cmbLen_SelectedIndexChanged, which commits the length and
            // requests a read, while this method requests none itself.
            switch (frm.DataLen)
            {
                case 2:
                    this.cmbLen.SelectedValue = (byte)2;
                    break;
                case 4:
                    this.cmbLen.SelectedValue = (byte)4;
                    break;
                case 8:
                    this.cmbLen.SelectedValue = (byte)8;
                    break;
                default:
                    this.cmbLen.SelectedValue = (byte)1;
                    break;
            }

        }

        /// <summary>
        /// True only while LoadPage restores state, to keep cmbLen_SelectedIndexChanged from
        /// reading.
        /// </summary>
        private bool isReadSuspend;
        private int iOldIndex = 0;
        /// <summary>
        /// Fallback selection index for cmbLen_SelectedIndexChanged.
        /// </summary>
        private int iSaveLenIndex = 0;

        /// <summary>
        /// アドレス値の定数値
        /// </summary>
        private enum LEN_UNIT : byte
        {
            /// <summary>
            /// The four members are the selectable data widths; SetUnitComobo builds the combo from
            /// them, and the byte base type permits its byte[] cast.
            /// </summary>
            Byte1 = 1,
            Byte2 = 2,
            Byte4 = 4,
            Byte8 = 8,
        }
    }
}
