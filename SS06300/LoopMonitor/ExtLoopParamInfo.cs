/*
 * Holds the settings and display values of one measurement item, filled from an EXT loop monitor
 * info row. The row constructor stores the row and then calls setParamInfo followed by
 * setViewInfo; both read the stored row and do nothing when it is null. The copy constructor
 * duplicates every field without reading the row again. The row never supplies ReadValue,
 * DispValue, IsAddressInput or DataLengthType, so these change only through their setters.
 * PrintImageUtility.GetViewLoopParameterCount counts items by IsView.
 */
using CalvaVik.SetupSystem.SS06300.Common;
using CalvaVik.SetupSystem.SS06000;

namespace CalvaVik.SetupSystem.SS06300.LoopMonitor
{
    /// <summary>
    /// 制御ループ詳細測定器情報クラス
    /// </summary>
    public class ExtLoopParamInfo
    {
        #region プライベートメンバ変数
        #region 測定器情報
        /// <summary>測定器情報のアドレス(ID)</summary>
        private int address;
        /// <summary>測定器情報のデータサイズ</summary>
        private byte dataLen;
        /// <summary>測定器情報のデータサイズ種別</summary>
        private CalvaVik.SetupSystem.SS06000.BytesLength bytesLengthType = CalvaVik.SetupSystem.SS06000.BytesLength.Byte4_OnSign;

        /// <summary>測定器情報のDataRow</summary>
        private DSSysanaInfo.TBL_EXTLoopMonitorInfoRow rowParamInfo;
        #endregion
        #region 表示情報
        /// <summary>測定器表示情報を表示するか</summary>
        private bool isView;

        /// <summary>アドレス入力可能か</summary>
        private bool isAddressInput;
        /// <summary>測定器情報のグループ番号（詳細測定機能）</summary>
        private byte gID;
        /// <summary>測定器情報のグループ名称（詳細測定機能）</summary>
        private string gName = string.Empty;
        /// <summary>各測定器情報のID（詳細測定機能）</summary>
        private byte id;
        /// <summary>測定器情報の略称（詳細測定機能）</summary>
        private string symbol = string.Empty;
        /// <summary>測定器情報の名称（詳細測定機能）</summary>
        private string name = string.Empty;
        /// <summary>読込データ（詳細測定機能）</summary>
        private string readVal = string.Empty;
        /// <summary>表示データ（詳細測定機能）</summary>
        private string dispVal = string.Empty;
        /// <summary>測定器情報の単位（詳細測定機能）</summary>
        private string unit = string.Empty;
        #endregion
        #endregion

        /// <summary>
        /// 制御ループ詳細測定器情報クラスのデフォルトコンストラクタ
        /// </summary>
        public ExtLoopParamInfo()
        {
            // Default construction leaves the row null, so every field keeps its initial value:
            // BytesLength.Byte4_OnSign, empty strings and zero numbers.
            rowParamInfo = null;
        }
        /// <summary>
        /// 制御ループ詳細測定器情報クラスのコンストラクタ
        /// </summary>
        /// <param name="row">入力</param>
        public ExtLoopParamInfo(DSSysanaInfo.TBL_EXTLoopMonitorInfoRow row)
        {
            // The row must be stored before the two setup calls, because both read it through
            // RowParamInfo rather than taking it as a parameter.
            rowParamInfo = row;

            //パラメータ情報の設定
            setParamInfo();

            //測定器表示情報を設定する
            setViewInfo();
        }
        /// <summary>
        /// 制御ループ詳細測定器情報クラスのコンストラクタ
        /// </summary>
        /// <param name="info">入力</param>
        public ExtLoopParamInfo(ExtLoopParamInfo info)
        {
            // Each field is copied one at a time, so a copy carries values changed through the
            // setters after construction, not the row's values; a field added to this class must
            // also be added here or copies will hold its default.
            this.address = info.address;
            this.dataLen = info.dataLen;
            // No constructor derives bytesLengthType from the row, so this copies either the
            // Byte4_OnSign default or a value assigned through DataLengthType.
            this.bytesLengthType = info.bytesLengthType;

            this.rowParamInfo = info.rowParamInfo;

            // isView starts as the row's IsEnable, but the IsView setter can change it, and the
            // copy keeps the changed value.
            this.isView = info.isView;

            // isAddressInput is never read from the row; it is false unless IsAddressInput was
            // set.
            this.isAddressInput = info.isAddressInput;
            this.gID = info.gID;
            this.gName = info.gName;
            this.id = info.id;
            this.symbol = info.symbol;
            this.name = info.name;
            // readVal and dispVal are filled only through ReadValue and DispValue, so a copy made
            // before any reading holds empty strings.
            this.readVal = info.readVal;
            this.dispVal = info.dispVal;
            this.unit = info.unit;
        }

        /// <summary>測定器情報のアドレス</summary>
        public int Address
        {
            get { return address; }
            // Assigning Address changes only this field; the stored row keeps its own Address, so
            // the two can differ.
            set { address = value; }
        }
        /// <summary>測定器情報のデータサイズ</summary>
        public byte DataLen
        {
            get { return dataLen; }
            set { dataLen = value; }
        }
        /// <summary>測定器情報のデータサイズ（変換保持）</summary>
        public CalvaVik.SetupSystem.SS06000.BytesLength DataLengthType
        {
            get { return bytesLengthType; }
            set { bytesLengthType = value; }
        }
        /// <summary>測定器情報のDataRow</summary>
        public DSSysanaInfo.TBL_EXTLoopMonitorInfoRow RowParamInfo
        {
            get { return rowParamInfo; }
            // Replacing the row does not run setParamInfo or setViewInfo again, so every derived
            // field keeps the values taken from the earlier row until the caller sets them.
            set { rowParamInfo = value; }
        }
        /// <summary>測定器表示情報を表示するか</summary>
        public bool IsView
        {
            get { return isView; }
            // GetViewLoopParameterCount counts only items where this is true, and it caps the
            // total at MAX_NUM_LOOPPARAM.
            set { isView = value; }
        }

        /// <summary>アドレス入力可能か</summary>
        public bool IsAddressInput
        {
            get { return isAddressInput; }
            set { isAddressInput = value; }
        }
        /// <summary>測定器情報のグループ番号</summary>
        public byte GroupID
        {
            get { return gID; }
            set { gID = value; }
        }
        /// <summary>測定器情報のグループ名称</summary>
        public string GroupName
        {
            get { return gName; }
            set { gName = value; }
        }
        /// <summary>測定器情報のID</summary>
        public byte ID
        {
            get { return id; }
            set { id = value; }
        }
        /// <summary>測定器情報の略称</summary>
        public string Symbol
        {
            get { return symbol; }
            set { symbol = value; }
        }
        /// <summary>測定器情報の名称</summary>
        public string Name
        {
            get { return name; }
            set { name = value; }
        }
        /// <summary>読込データ</summary>
        public string ReadValue
        {
            get { return readVal; }
            set { readVal = value; }
        }
        /// <summary>表示データ</summary>
        public string DispValue
        {
            get { return dispVal; }
            set { dispVal = value; }
        }
        /// <summary>測定器情報の単位</summary>
        public string Unit
        {
            get { return unit; }
            set { unit = value; }
        }

        /// <summary>
        /// パラメータ情報を設定する
        /// </summary>
        private void setParamInfo()
        {
            //パラメータ情報が空なら省略処理
            if (this.RowParamInfo != null)
            {
                //測定器表示設定
                this.isView = this.RowParamInfo.IsEnable;
                // Address and DataLen are copied from the row as they are, with no conversion.
                this.address = this.RowParamInfo.Address;
                this.dataLen = this.RowParamInfo.DataLen;
            }
        }

        /// <summary>
        /// 測定器表示情報を設定する
        /// </summary>
        private void setViewInfo()
        {
            // This is the same null guard as in setParamInfo; with no row, the ids stay 0 and the
            // names, symbol and unit stay empty strings.
            if (this.RowParamInfo != null)
            {
                this.gID = this.RowParamInfo.GroupID;
                this.gName = this.RowParamInfo.DisplayGroupName;
                this.id = this.RowParamInfo.ParamID;
                this.symbol = this.RowParamInfo.Symbol;
                this.name = this.RowParamInfo.DisplayParamName;
                // The display group name and parameter name come from the Display* columns, not
                // from the row's other name fields.
                this.unit = this.RowParamInfo.Unit;
            }
        }

    }
}
