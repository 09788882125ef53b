using System.Collections.Generic;

namespace CalvaVik.SetupSystem.SS00200
{
    /// <summary>
    /// 変換結果の収集先（変換画面 FrmSS02100 が実装し、各変換クラスがアドレスごとの結果を書き込む）
    /// </summary>
    public interface IConversionResultCollector
    {
        /// <summary>アドレスごとの変換結果の表示項目情報</summary>
        Dictionary<int, ConversionResultItem> ResultItems { get; }
    }

    /// <summary>
    /// 変換失敗の理由（ConversionResultItem が MSG_02100_I0xx の文言に対応づける）
    /// </summary>
    public enum ConversionFailedCause
    {
        /// <summary>変換後の値が範囲外</summary>
        OutOfRange,
        /// <summary>転送できない</summary>
        CannotTransfer,
        /// <summary>どの条件にも当てはまらない</summary>
        OutOfConditions,
        /// <summary>変換条件に不正な値がある</summary>
        ConversionConditionError,
        /// <summary>アドレスが見つからない</summary>
        AddressNotFound,
        /// <summary>変換中の例外</summary>
        Exception,
    }

    /// <summary>
    /// モータパラメータ変換の結果
    /// </summary>
    public enum MotorParameterConversionFailedCause
    {
        /// <summary>モータパラメータ変換の対象外</summary>
        None,
        /// <summary>モータファイルの値を設定した</summary>
        Success,
        /// <summary>設定が無効</summary>
        SettingsDisabled,
    }
}
