using CalvaVik.SetupSystem.SS00020;

namespace CalvaVik.SetupSystem.SS06100.SettingCtrl {
    /// <summary>
    /// トリガレベル入力の対象情報（トリガCHのデータ型・小数点以下桁数・単位）
    /// </summary>
    public class TriggerParamInfo {
        /// <summary>トリガレベルのデータ型</summary>
        public DataType DataType { get; set; }
        /// <summary>小数点以下桁数</summary>
        public int DecimalPlace { get; set; }
        /// <summary>単位</summary>
        public string Unit { get; set; }
        /// <summary>上限・下限・初期値が有効か</summary>
        public bool EnableProperInfo { get; set; }
        /// <summary>トリガレベルの上限</summary>
        public decimal MaxValue { get; set; }
        /// <summary>トリガレベルの下限</summary>
        public decimal MinValue { get; set; }
        /// <summary>トリガレベルの初期値</summary>
        public decimal DefaultValue { get; set; }
    }
}
