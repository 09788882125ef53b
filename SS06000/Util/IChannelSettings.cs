using System.Drawing;

namespace CalvaVik.SetupSystem.SS06000.Util
{
    /// <summary>
    /// チャネル設定アイテムが実装するインターフェース
    /// </summary>
    public interface IChannelSettings
    {
        /// <summary>
        /// チャネルを返す
        /// </summary>
        Channel CH { get; }

        /// <summary>
        /// チャネルの色
        /// </summary>
        Color ChannelColor { get; set; }

        /// <summary>
        /// トリガに選ばれているか
        /// </summary>
        bool IsTriggerCH { get; set; }

        /// <summary>
        /// トリガー設定時なら真
        /// </summary>
        bool IsTriggerEnabled { get; set; }

        /// <summary>
        /// 保守動作時ならば真。チャネル設定できないように。
        /// </summary>
        bool IsMaintenace { set; }
        
    }
}
