namespace CalvaVik.SetupSystem.SS00200.ConversionType
{
    /// <summary>
    /// 変換方法（TBL_050.ConversionType / DefaultConversionType, TBL_054.ConversionType の値）。
    /// 値は ConversionResultItem の文言表（1～8）と FrmSS02100 の既定値（6: デフォルト値, 1: アンプの値）に合わせる
    /// </summary>
    public enum ConversionMethod : byte
    {
        /// <summary>変換しない</summary>
        Through = 0,
        /// <summary>変換先（アンプ）の値をそのまま使う</summary>
        FromAmp = 1,
        /// <summary>変換元ファイルの値を使う（TBL_051）</summary>
        FromFile = 2,
        /// <summary>変換元の値を演算する（TBL_052）</summary>
        Calculate = 3,
        /// <summary>変換元の値の条件で値を決める（TBL_053）</summary>
        FileCondition = 4,
        /// <summary>変換先の値の条件で変換方法を決める（TBL_054）</summary>
        DecideCondition = 5,
        /// <summary>デフォルト値（TBL_050.DefaultValue）</summary>
        DefaultValue = 6,
        /// <summary>変換先の値の条件で値を決める（TBL_053、DefaultConditionID）</summary>
        AmpCondition = 7,
        /// <summary>変換元のビット位置の値（TBL_055）</summary>
        BitPosition = 8,
    }
}

namespace CalvaVik.SetupSystem.SS00200.ConversionType.Calc
{
    /// <summary>
    /// 演算子（TBL_052.Operator の値）
    /// </summary>
    public enum Calculation : byte
    {
        None = 0,
        Addition = 1,
        Subtraction = 2,
        Multiplication = 3,
        Division = 4,
        RightBitShift = 5,
        LeftBitShift = 6,
        Mask = 7,
    }
}
