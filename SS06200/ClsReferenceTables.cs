/*
 * Keeps, for each axis ID, the reference tables used for that axis in axisTables: an amp ID, a
 * TBL500, an extended TBL400 and an extended TBL121. It can also copy each set into a separate
 * cache dictionary. The four-argument SetTables builds TBL121 from TBL500 and the amp ID through
 * Get_TBL121. It reuses the cached TBL121 instead when the cache entry for that axis was built
 * from the same amp ID and the same table objects. The Get methods read only axisTables, while the
 * cache survives RemoveTables and ClearTables and is emptied by RemoveCache, ClearCache or turning
 * CacheEnable off.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CalvaVik.SetupSystem.SS06000.Util;
using CalvaVik.SetupSystem.SS06000.Extensions;
using CalvaVik.SetupSystem.SS00080;
using CalvaVik.SetupSystem.SS06000;
using CalvaVik.SetupSystem.SS00020;
using System.Windows.Forms;

namespace CalvaVik.SetupSystem.SS06200 {
    /// <summary>
    /// 軸ID毎の参照テーブル管理クラス
    /// </summary>
    public class ClsReferenceTables {

        /// <summary>
        /// One axis's table set; the same instance can sit in both axisTables and cacheTables, so
        /// changing its fields changes both entries.
        /// </summary>
        private class AxisReferenceTables {
            public string AmpID;
            public DSAmpInfo.TBL_500_SetupApplicationAddressDataTable AppAddrTable;
            public DSAmpInfo.EXT_TBL_400_AddressList_ChannelSelPrmDataTable SelectParamTable;
            public DSAmpInfo.EXT_TBL_121_AmpTableItemValueDataTable AmpDependItemTable;
        }

        /// <summary>
        /// Live table sets by axis ID; every Get method uses the dictionary indexer, so asking for
        /// an axis that was never set, or was removed, throws KeyNotFoundException.
        /// </summary>
        private Dictionary<string, AxisReferenceTables> axisTables = new Dictionary<string, AxisReferenceTables>();
        /// <summary>
        /// Table sets kept for reuse by the four-argument SetTables; filled only while caching is
        /// on, by the five-argument SetTables and by UpdateCache.
        /// </summary>
        private Dictionary<string, AxisReferenceTables> cacheTables = new Dictionary<string, AxisReferenceTables>();
        private bool caching;

        public ClsReferenceTables() : this(false) { }

        public ClsReferenceTables(bool caching) {
            this.caching = caching;
        }

        /// <summary>
        /// キャッシュ機能の利用
        /// </summary>
        public bool CacheEnable {
            get { return caching; }
            set {
                // Turning caching off empties the cache, so re-enabling it starts with no entries;
                // turning it on leaves existing entries as they are.
                caching = value;
                if (!caching) { ClearCache(); }
            }
        }

        /// <summary>
        /// 指定した軸にかかわる参照テーブル群を設定する（キャッシュを考慮）
        /// </summary>
        /// <param name="axis"></param>
        /// <param name="ampid"></param>
        /// <param name="tbl500"></param>
        /// <param name="tbl400"></param>
        public void SetTables(string axis, string ampid, 
            DSAmpInfo.TBL_500_SetupApplicationAddressDataTable tbl500,
            DSAmpInfo.EXT_TBL_400_AddressList_ChannelSelPrmDataTable tbl400) {

            DSAmpInfo.EXT_TBL_121_AmpTableItemValueDataTable tbl121 = null;
            AxisReferenceTables cache;
            // Reuse needs caching on, an entry for this axis, the same amp ID, and tbl500 and
            // tbl400 equal under == to the stored ones, which for these table objects means the
            // same instances rather than equal content.
            if (caching
                && cacheTables.TryGetValue(axis, out cache)
                && cache.AmpID == ampid
                && cache.AppAddrTable == tbl500
                && cache.SelectParamTable == tbl400)
            {
                tbl121 = cache.AmpDependItemTable;
            }
            // Runs on a cache miss and also when the matched entry holds a null TBL121, so a
            // stored null is never handed on.
            if (tbl121 == null) {
                tbl121 = Get_TBL121(tbl500, ampid);
            }
            // Stored through the five-argument overload, which also refreshes the cache entry when
            // caching is on.
            SetTables(axis, ampid, tbl500, tbl400, tbl121);
        }
        
        /// <summary>
        /// 指定した軸にかかわる参照テーブル群を設定する
        /// </summary>
        /// <param name="axis"></param>
        /// <param name="ampid"></param>
        /// <param name="tbl500"></param>
        /// <param name="tbl400"></param>
        /// <param name="tbl121"></param>
        public void SetTables(string axis, string ampid,
            DSAmpInfo.TBL_500_SetupApplicationAddressDataTable tbl500,
            DSAmpInfo.EXT_TBL_400_AddressList_ChannelSelPrmDataTable tbl400,
            DSAmpInfo.EXT_TBL_121_AmpTableItemValueDataTable tbl121) {

            AxisReferenceTables refTables = new AxisReferenceTables();
            refTables.AmpID = ampid;
            refTables.AppAddrTable = tbl500;
            refTables.SelectParamTable = tbl400;
            refTables.AmpDependItemTable = tbl121;

            // Replaces any earlier set for the same axis.
            axisTables[axis] = refTables;
            // The cache gets the same object, so a caller-supplied tbl121 becomes what later
            // four-argument calls reuse for matching inputs.
            if (caching) { cacheTables[axis] = refTables; }
        }
        
        /// <summary>
        /// 指定した軸に関する参照テーブル群を削除する
        /// </summary>
        /// <param name="axis">軸ID</param>
        public void RemoveTables(string axis) { RemoveTables(axis, false); }

        /// <summary>
        /// 指定した軸に関する参照テーブル群を削除する
        /// </summary>
        /// <param name="axis">軸ID</param>
        /// <param name="removeCache">指定した軸に対応するキャッシュも削除する</param>
        public void RemoveTables(string axis, bool removeCache) {
            // Removing an absent axis does nothing; by default the cached set stays, so the axis
            // can be set again without rebuilding TBL121.
            axisTables.Remove(axis);
            if (removeCache) { RemoveCache(axis); }
        }

        /// <summary>
        /// 参照テーブル群をすべて削除する
        /// </summary>
        public void ClearTables() {
            // Leaves cacheTables untouched.
            axisTables.Clear();
        }
      
        /// <summary>
        /// TBL500を取得する
        /// </summary>
        /// <param name="axis">軸ID</param>
        /// <returns></returns>
        public DSAmpInfo.TBL_500_SetupApplicationAddressDataTable GetTBL500(string axis) {
            return axisTables[axis].AppAddrTable;
        }
        
        /// <summary>
        /// 拡張付きのTBL400を取得する
        /// </summary>
        /// <param name="axis">軸ID</param>
        /// <returns></returns>
        public DSAmpInfo.EXT_TBL_400_AddressList_ChannelSelPrmDataTable GetExtTBL400(string axis) {
            return axisTables[axis].SelectParamTable;
        }

        /// <summary>
        /// 拡張付きのTBL121を取得する
        /// </summary>
        /// <param name="axis">軸ID</param>
        /// <returns></returns>
        public DSAmpInfo.EXT_TBL_121_AmpTableItemValueDataTable GetExtTBL121(string axis) {
            return axisTables[axis].AmpDependItemTable;
        }

        /// <summary>
        /// @see SetTables
        /// </summary>
        /// <param name="axis"></param>
        /// <param name="ampid"></param>
        /// <param name="tbl500"></param>
        /// <param name="tbl400"></param>
        /// <remarks>
        /// このメソッドでは、AmpIDに対応したTBL121を抽出しキャッシュを更新する。
        /// </remarks>
        public void UpdateCache(string axis, string ampid,
            DSAmpInfo.TBL_500_SetupApplicationAddressDataTable tbl500,
            DSAmpInfo.EXT_TBL_400_AddressList_ChannelSelPrmDataTable tbl400) {
            // With caching off nothing is built or stored.
            if (!caching) { return; }

            AxisReferenceTables refTables = new AxisReferenceTables();
            refTables.AmpID = ampid;
            refTables.AppAddrTable = tbl500;
            refTables.SelectParamTable = tbl400;
            // TBL121 is always rebuilt here, even when an entry with the same inputs already
            // exists.
            refTables.AmpDependItemTable = Get_TBL121(tbl500, ampid);

            // Only the cache changes; the Get methods keep returning the previous set until
            // SetTables is called for this axis.
            cacheTables[axis] = refTables;
        }

        /// <summary>
        /// 指定した軸に対応するキャッシュを削除する。
        /// </summary>
        /// <param name="axis"></param>
        public void RemoveCache(string axis) {
            cacheTables.Remove(axis);
        }

        /// <summary>
        /// キャッシュをすべて削除する。
        /// </summary>
        public void ClearCache() {
            cacheTables.Clear();
        }

        /// <summary>
        /// For every scrollable channel, looks up two TBL121 IDs in tbl500 with "170", one from the
        /// channel's scroll select-parameter code and one from its scroll data-type code, then
        /// fetches the rows for this amp ID and the collected IDs.
        /// </summary>
        private DSAmpInfo.EXT_TBL_121_AmpTableItemValueDataTable Get_TBL121(DSAmpInfo.TBL_500_SetupApplicationAddressDataTable tbl500, string ampid) {
            List<short> kanriIDs = new List<short>();
            short tmpKanriID;
            foreach (Channel ch in ChannelExtensions.ScrollableAnyChannels) {
              tmpKanriID = SS06000MDBMng.Get_TBL_121_KanriID(tbl500, "170", ch.GetScrollSelectParamCode());
              // IDs are kept distinct, so channels sharing a code add their ID only once.
              if (!kanriIDs.Contains(tmpKanriID)) { kanriIDs.Add(tmpKanriID); }
              tmpKanriID = SS06000MDBMng.Get_TBL_121_KanriID(tbl500, "170", ch.GetScrollDataTypeCode());
              if (!kanriIDs.Contains(tmpKanriID)) { kanriIDs.Add(tmpKanriID); }
            }
            
            DSAmpInfo.EXT_TBL_121_AmpTableItemValueDataTable tbl121 =
                SS06000MDBMng.Get_ExtAmpTableItemValueTable(ampid, kanriIDs.ToArray());
            return tbl121;
        }
    }
}
