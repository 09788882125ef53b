namespace CalvaVik.SetupSystem.SS06300
{
    /// <summary>
    /// Loop component Control parameter class
    /// [一巡成分制御パラメータクラス]
    /// </summary>
    public class InfoCtrlLoopParam
    {
        /// <summary>
        /// Monitor type
        /// [モニタタイプ]
        /// </summary>
        public MonKind Kind;

        /// <summary>
        /// Group address
        /// [グループアドレス]
        /// </summary>
        public int Group_Address = 0;

        /// <summary>
        /// ID dataype
        /// [IDデータタイプ]
        /// </summary>
        public byte ID_DataType = 0;

        /// <summary>
        /// Control parameter value
        /// [制御パラメータ値]
        /// </summary>
        public object Value = string.Empty;

        #region >> Constructor <<

        /// <summary>
        /// Constructor of decimal (12/13 firmware for SKP)
        /// [decimal値限定のコンストラクタ（12/13ファーム時のSKP用）]
        /// </summary>
        /// <param name="val">Speed input gain[速度入力ゲイン]</param>
        public InfoCtrlLoopParam(decimal val)
        {
            // With this constructor, Value holds a decimal and not a string, unlike the other
            // constructor. Code reading Value must handle both types.
            Value = val;
            Kind = MonKind.None;
            Group_Address = 0;
            ID_DataType = 0; 
        }

        /// <summary>
        /// Constructor of string
        /// [string値限定のコンストラクタ]
        /// </summary>
        /// <param name="val">Control parameter[制御パラメータ]</param>
        /// <param name="kind">Monitor type[モニタタイプ]</param>
        /// <param name="group">Group address[グループアドレス]</param>
        /// <param name="id">ID dataype[IDデータタイプ]</param>
        public InfoCtrlLoopParam(string val, MonKind kind, int group, byte id)
        {
            Value = val;
            Kind = kind;
            Group_Address = group;
            ID_DataType = id;
        }
        #endregion

        /// <summary>
        /// Monitor type
        /// [モニタタイプ]
        /// </summary>
        public enum MonKind
        {
            /// <summary>
            /// None=Display 
            /// 無し=表示のみ
            /// </summary>
            None,

            /// <summary>
            /// If value controlled by axial address mainly for  Fullcomm parameters
            /// Fullcomm系パラメータ等のメインで軸アドレスで制御される場合の値
            /// </summary>
            Param,
            
            /// <summary>
            /// Value controlled directly to the address of the receiving mainly CX5211 variable or the like
            /// CX5211変数等のメインでアドレスに直接制御される場合の値
            /// </summary>
            Address,
        }
    }

}
