using System;
using System.Windows.Forms;

using CalvaVik.SetupSystem.SS00002;
using CalvaVik.SetupSystem.SS00050;
using CalvaVik.SetupSystem.SS00080;
using CalvaVik.SetupSystem.SS00090;
using CalvaVik.SetupSystem.SS00091;
using CalvaVik.SetupSystem.SS06000;
using CalvaVik.SetupSystem.SS06000.Util;
using CalvaVik.SetupSystem.SS06000.Extensions;

namespace CalvaVik.SetupSystem.SS06100.ChCtrl
{
    /// <summary>
    /// デジタルパラメータ項目
    /// </summary>
    public class DigitalParameterItem
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="value">データ型コード</param>
        /// <param name="display">表示</param>
        public DigitalParameterItem(byte value, string display)
        {
            // Both values are stored as given, with no check; Value is the byte data-type code and
            // Display is the text shown for it.
            this.Value = value;
            // A null or empty display string is kept as is.
            this.Display = display;
        }

        /// <summary>
        /// 数値データを取得
        /// </summary>
        public byte Value { get; set; }

        /// <summary>
        /// パラメータ表示を取得
        /// </summary>
        public string Display { get; set; }
    }

    /// <summary>
    /// 参照RamMapの設定が行なわれたときのイベント引数
    /// </summary>
    public class ReferenceRamMapEventArgs : EventArgs
    {
        /// <summary>
        /// アドレスが選択されたかを取得
        /// </summary>
        public bool Selected { get; set; }

        /// <summary>
        /// 選択アドレスを取得。
        /// </summary>
        public string SelectAddress { get; set; }

        /// <summary>
        /// データ長を取得。
        /// </summary>
        public int DataLength { get; set; }
    }

    /// <summary>
    /// トレースチャンネル設定に変更が発生した場合の引数
    /// </summary>
    public class ChSettingChangedEventArgs : EventArgs
    {
        /// <summary>
        /// チャンネルパラメータを取得。
        /// </summary>
        public Channel Channel { get; set; }
    }
}
