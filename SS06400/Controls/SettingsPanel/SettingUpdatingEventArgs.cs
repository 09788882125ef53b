using System;
using System.Drawing;
using System.Collections.Generic;
using CalvaVik.SetupSystem.SS06000;
using CalvaVik.SetupSystem.SS06000.Data;

namespace CalvaVik.SetupSystem.SS06400.Controls.SettingsPanel
{
    /// <summary>
    /// <see cref="RecordSettingPanel.SettingUpdating"/>イベントの情報を提供するクラスです。
    /// </summary>
    public class SettingUpdatingEventArgs : EventArgs
    {
        /// <summary>
        /// サンプリング設定の記録条件内容を取得・設定します。
        /// </summary>
        public RecordCondition ConditionInfo { get; set; }

        /// <summary>
        /// サンプリング設定のチャンネル情報テーブルを取得・設定します。
        /// </summary>
        public DSTraceInfo.ChannelInfoDataTable ChannelInfoTable { get; set; }

        /// <summary>
        /// サンプリング設定のチャンネル別色コレクションを取得・設定します。
        /// </summary>
        public Dictionary<Channel, Color> ChannelColors { get; set; }

        /// <summary>
        /// トリガ設定のトリガデータ形式を取得・設定します。
        /// </summary>
        public BytesLength TriggerDataType { get; set; }

        /// <summary>
        /// トリガ設定のトリガデータ小数点位置を取得・設定します。
        /// </summary>
        public int TriggerDecimalPlace { get; set; }

        /// <summary>
        /// 表示内容の更新を中止するかを取得・設定します。
        /// </summary>
        public bool UpdateCanceled { get; set; }
    }
}
