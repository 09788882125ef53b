using System;
using System.Windows.Forms;
using Welverix.Framework.Common;

namespace Welverix.Framework.Controls.Windows
{
    /// <summary>
    /// 入力可能な文字を制御するコントロールを定義します
    /// </summary>
    public interface IExtTextControl : IExtCheckControl, IExtControl
    {
        /// <summary>
        /// 入力可能な文字の種類を制御するためのプロパティを取得／設定します。
        /// </summary>
        InputType ExtTextType { get; set; }

        /// <summary>
        /// InputTypeがCustomの場合のパターン文字列を取得／設定します
        /// </summary>
        string ExtCustomPattern { get; set; }

        /// <summary>
        /// 入力文字列の禁止文字チェックを実装するか取得／設定します
        /// </summary>
        bool ExtIsCheckDisableChar { get; set; }

        /// <summary>
        /// 入力文字列のInputType適合チェックを実装するか取得／設定します
        /// </summary>
        bool ExtIsCheckInputType { get; set; }

        /// <summary>
        /// 入力文字列のバイトサイズチェックを実装するか取得／設定します
        /// </summary>
        /// <remarks>
        /// GetTextSize()メソッドが取得される文字列のバイトサイズを基準とします
        /// </remarks>
        bool ExtIsCheckByteSize { get; set; }

        /// <summary>
        /// 入力文字列のフィックスレングス対応チェックを実装するか取得／設定します
        /// IsCheckByteSizeが有効にされていることが前提です
        /// </summary>
        bool ExtIsCheckFixLength { get; set; }
    }

    /// <summary>
    /// コントロールに入力可能な文字の種類を定義します
    /// </summary>
    public enum InputType
    {
        /// <summary>
        /// 制限無し
        /// </summary>
        Free = 0,
        /// <summary>
        /// 全角文字
        /// </summary>
        WideCharacter,
        /// <summary>
        /// 半角文字
        /// </summary>
        HalfCharacter,
        /// <summary>
        /// ひらがな
        /// </summary>
        Hiragana,
        /// <summary>
        /// カタカナ
        /// </summary>
        Katakana,
        /// <summary>
        /// 全角カタカナ
        /// </summary>
        WideKatakana,
        /// <summary>
        /// 半角カタカナ
        /// </summary>
        HalfKatakana,
        /// <summary>
        /// 英数字
        /// </summary>
        AlphabetNumber,
        /// <summary>
        /// 英数字記号
        /// </summary>
        AlphabetNumberSign,
        /// <summary>
        /// 英字
        /// </summary>
        Alphabet,
        /// <summary>
        /// 英字記号
        /// </summary>
        AlphabetSign,
        /// <summary>
        /// 十進数
        /// </summary>
        Decimal,
        /// <summary>
        /// 十進数記号
        /// </summary>
        DecimalSign,
        /// <summary>
        /// 十六進数
        /// </summary>
        Hex,
        /// <summary>
        /// カスタム入力
        /// </summary>
        Custom
    }
}
