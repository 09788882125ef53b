/*
 * Builds, for one amp and one trace axis, the three lookup tables a graph view needs: the
 * application address master rows, the channel-select-to-address table and the amp-dependent item
 * values. The constructor fills them in a fixed order, because each later load reads the address
 * table stored by the first one. loadAmpDependTable gathers management IDs from that address
 * table, four fixed entries plus the select and data-type codes of every traceable channel, and
 * fetches the item values for just those IDs.
 */
using System.Collections.Generic;
using System.Linq;
using CalvaVik.SetupSystem.SS00080;
using CalvaVik.SetupSystem.SS06000;
using CalvaVik.SetupSystem.SS06000.Data;
using CalvaVik.SetupSystem.SS06000.Extensions;
using CalvaVik.SetupSystem.SS06000.Util;

namespace CalvaVik.SetupSystem.SS01062.Data
{
    /// <summary>
    /// グラフ表示用のターゲット情報。
    /// </summary>
    public class GraphTargetInfo
    {
        /// <summary>
        /// 応用アドレスマスタテーブル。
        /// </summary>
        public DSAmpInfo.TBL_500_SetupApplicationAddressDataTable AppAddrTable;
        /// <summary>
        /// 観測モニタ　チャンネル選択　応用アドレス対応表。
        /// </summary>
        public DSAmpInfo.EXT_TBL_400_AddressList_ChannelSelPrmDataTable ChannelSelectParamTable;
        /// <summary>
        /// アンプ依存パラメータテーブル。
        /// </summary>
        public DSAmpInfo.EXT_TBL_121_AmpTableItemValueDataTable AmpDependItemTable;
        /// <summary>
        /// トレース対象のアンプID。
        /// </summary>
        public string AmpMainID;
        /// <summary>
        /// トレース対象のアンプサブID。
        /// </summary>
        public string AmpSubID;

        /// <summary>
        /// 指定したトレース情報からグラフターゲット情報を生成します。
        /// </summary>
        /// <param name="recAxisInfo">トレース軸情報テーブル行データ。</param>
        /// <param name="strAmpMainID">トレース対象のアンプID。</param>
        /// <param name="strAmpSubID">トレース対象のアンプサブID。</param>
        public GraphTargetInfo(DSTraceInfo.AxisInfoRow recAxisInfo, string strAmpMainID, string strAmpSubID)
        {
            AmpMainID = strAmpMainID;
            AmpSubID = strAmpSubID;

            // One scratch DSAmpInfo per instance; its loaded tables are kept as this object's
            // fields, so the instance holds references into that dataset.
            var workds = new DSAmpInfo();
            // TBL_500_SetupApplicationAddress取得
            workds.LoadTBL_500_SetupApplicationAddress(AmpMainID, AmpSubID,
                                                        recAxisInfo.Var1Figure, recAxisInfo.Var1Unit,
                                                        recAxisInfo.Var2Figure, recAxisInfo.Var2Unit);
            AppAddrTable = workds.TBL_500_SetupApplicationAddress;
            // EXT_TBL_400_AddressList_AnalogChannelSelPrm取得
            workds.LoadEXT_TBL_400_AddressList_AnalogChannelSelPrm("160", "030", "161", recAxisInfo.AmpID, AppAddrTable,
                recAxisInfo.Var1Figure, recAxisInfo.Var1Unit, recAxisInfo.Var2Figure, recAxisInfo.Var2Unit);
            // The channel-select load takes AppAddrTable as input, so TBL_500 must already be
            // loaded at this point.
            ChannelSelectParamTable = workds.EXT_TBL_400_AddressList_ChannelSelPrm;

            // Must run after AppAddrTable is set, because loadAmpDependTable looks up every
            // management ID in it; the amp ID passed here comes from the axis row, not from
            // AmpMainID.
            AmpDependItemTable = this.loadAmpDependTable(recAxisInfo.AmpID);
        }

        private GraphTargetInfo()
        {
        }

        private DSAmpInfo.EXT_TBL_121_AmpTableItemValueDataTable loadAmpDependTable(string ampid)
        {
            // Management IDs whose values are requested; the four fixed codes under group 160 are
            // added first.
            var kanriIds = new List<short>();
            kanriIds.Add(SS06000MDBMng.Get_TBL_121_KanriID(AppAddrTable, "160", "010"));  // 通常ゲン
            kanriIds.Add(SS06000MDBMng.Get_TBL_121_KanriID(AppAddrTable, "160", "070"));  // ゲインN
            kanriIds.Add(SS06000MDBMng.Get_TBL_121_KanriID(AppAddrTable, "160", "080"));  // 最大電流
            kanriIds.Add(SS06000MDBMng.Get_TBL_121_KanriID(AppAddrTable, "160", "100"));  // 連続電流

            // Trace用アドレスを取得
            foreach(Channel c in ChannelExtensions.TraceableAnyChannels)
            {
                // Each traceable channel contributes its trace-select and data-type codes; an ID
                // already in the list is not added again.
                var selcode = SS06000MDBMng.Get_TBL_121_KanriID(AppAddrTable, "160", c.GetTraceSelectParamCode());
                if(!kanriIds.Contains(selcode)) kanriIds.Add(selcode);
                var dtcode = SS06000MDBMng.Get_TBL_121_KanriID(AppAddrTable, "160", c.GetTraceDataTypeCode());
                if(!kanriIds.Contains(dtcode)) kanriIds.Add(dtcode);
            }

            // Only items for the collected IDs are returned, so channels added later need their
            // codes reachable through ChannelExtensions for their values to appear.
            return SS06000MDBMng.Get_ExtAmpTableItemValueTable(ampid, kanriIds.ToArray());
        }
    }
}
