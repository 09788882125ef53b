/*
 * Finds display values in amp data tables and carries print and channel-setting data. Lookups run
 * in two steps: a division and code select an application-address row whose MasterCode becomes an
 * id, and that id, optionally with a value, filters the item-value table. Get_TableValueNameString
 * formats the first row found, while the channel-selection lookups return the first row or null.
 * ReadMDB_Table loads the address table before the channel-selection table because the second
 * loader receives the first, and returns both through ref parameters. The remaining types are data
 * holders whose InitValues methods set fixed starting values.
 */
using System;
using CalvaVik.SetupSystem.SS00080;
using CalvaVik.SetupSystem.SS06000.Data;

namespace CalvaVik.SetupSystem.SS06000.Util
{
  /// <summary>
  ///  SSTPL06000 ファイル内各DGVの物理名を定義する
  /// </summary>
  public static class SS06000MDBMng
  {
    #region 定数 定義
    /// <summary>
    /// Joins the parts in Get_TableValueNameString; with TableValue "2", TableSymbol "S" and name
    /// "On" the three-part form is "2:S:On".
    /// </summary>
    private const string DELEMITER = ":";
    #endregion
    /// <summary>
    /// アプリケーションアドレスから　DDLの設定対象項目の管理IDを取得する
    /// </summary>
    /// <param name="tbl500">テーブル格納先</param>
    /// <param name="division">検索対象　分類</param>
    /// <param name="code">検索対象　コード</param>
    /// <returns>管理ID取得結果</returns>
    public
    static short
    Get_TBL_121_KanriID(DSAmpInfo.TBL_500_SetupApplicationAddressDataTable tbl500, string division, string code)
    {
      DSAmpInfo.TBL_500_SetupApplicationAddressRow[] rows = null;
      // The filter is built with an empty amp id, so it matches on AppDivision and AppCode alone,
      // with single quotes in either doubled; typed tables return their own row array type from
      // Select, which makes the cast work.
      rows = (DSAmpInfo.TBL_500_SetupApplicationAddressRow[])tbl500.Select(SS06000FilterStr.Create_SetupAppliAddress(division, code));
      // Only the first matching row counts; if nothing matches the array is empty and rows[0]
      // throws IndexOutOfRangeException, and Convert.ToInt16 throws when MasterCode does not fit a
      // 16-bit value.
      return System.Convert.ToInt16(rows[0].MasterCode);
    }

    /// <summary>
    /// 「TBL_121_AmpTableItemValue」テーブルの値をDDLで利用するために「EXT_TBL_121_AmpTableItemValue」に格納し、返却する
    /// </summary>
    /// <param name="ampid">絞込み対象AMPID</param>
    /// <param name="kanriid">絞込み対象管理ID</param>
    /// <returns>「EXT_TBL_121_AmpTableItemValue」の格納値</returns>
    public
    static DSAmpInfo.EXT_TBL_121_AmpTableItemValueDataTable
    Get_ExtAmpTableItemValueTable(string ampid, short[] kanriid)
    {
      // Each call builds its own data set, so the returned table is never shared with earlier
      // calls.
      DSAmpInfo ds = new DSAmpInfo();
      // The first four characters form one key and all the rest the other, e.g. "ABCD0001" gives
      // "ABCD" and "0001"; an id shorter than four characters makes Substring throw.
      ds.LoadTBL_121_AmpTableItemValue(ampid.Substring(0, 4), ampid.Substring(4), kanriid);
      return (DSAmpInfo.EXT_TBL_121_AmpTableItemValueDataTable)ds.EXT_TBL_121_AmpTableItemValue;
    }

    /// <summary>
    /// 「TBL_121_AmpTableItemValue」テーブルの値をDDLで利用するために「EXT_TBL_121_AmpTableItemValue」に格納し、返却する
    /// </summary>
    /// <param name="tbl500">テーブル格納先</param>
    /// <param name="tbl121">テーブル格納先</param>
    /// <param name="division">絞込み対象分類</param>
    /// <param name="code">絞込み対象コード</param>
    /// <returns>「EXT_TBL_121_AmpTableItemValue」の格納値</returns>
    public
    static DSAmpInfo.EXT_TBL_121_AmpTableItemValueDataTable
    Get_ExtAmpTableItemValueTable(DSAmpInfo.TBL_500_SetupApplicationAddressDataTable tbl500, DSAmpInfo.EXT_TBL_121_AmpTableItemValueDataTable tbl121, string division, string code)
    {
      // Rows are imported into a new table so the caller's tbl121 is left unchanged, and later
      // edits to the result do not touch tbl121.
      DSAmpInfo.EXT_TBL_121_AmpTableItemValueDataTable tbl = new DSAmpInfo.EXT_TBL_121_AmpTableItemValueDataTable();
      // Rows arrive in the order Select returns them; no matching item gives an empty table, but a
      // missing address row throws inside the lookup instead.
      DSAmpInfo.EXT_TBL_121_AmpTableItemValueRow[] rows = Get_ExtAmpTableItemValueRow(tbl500, tbl121, division, code);
      foreach (DSAmpInfo.EXT_TBL_121_AmpTableItemValueRow row in rows)
      {
        tbl.ImportRow(row);
      }
      // Always a new table, empty rather than null when nothing matched.
      return tbl;
    }

    /// <summary>
    /// DDLデータソース用に格納値 「EXT_TBL_121_AmpTableItemValue」から、指定の値を取得する
    /// </summary>
    /// <param name="tbl500">テーブル格納先</param>
    /// <param name="tblEXT121">「EXT_TBL_121_AmpTableItemValue」格納先テーブル</param>
    /// <param name="division">絞込み対象分類</param>
    /// <param name="code">絞込み対象コード</param>
    /// <returns>「EXT_TBL_121_AmpTableItemValue」の格納配列</returns>
    public
    static DSAmpInfo.EXT_TBL_121_AmpTableItemValueRow[] 
    Get_ExtAmpTableItemValueRow(DSAmpInfo.TBL_500_SetupApplicationAddressDataTable tbl500, DSAmpInfo.EXT_TBL_121_AmpTableItemValueDataTable tblEXT121, string division, string code)
    { return Get_ExtAmpTableItemValueRow(tbl500, tblEXT121, division, code, string.Empty); }

    /// <summary>
    /// DDLデータソース用に格納値 「EXT_TBL_121_AmpTableItemValue」から、指定の値を取得する
    /// </summary>
    /// <param name="tbl500">テーブル格納先</param>
    /// <param name="tblEXT121">「EXT_TBL_121_AmpTableItemValue」格納先テーブル</param>
    /// <param name="division">絞込み対象分類</param>
    /// <param name="code">絞込み対象コード</param>
    /// <param name="value">絞込み対象値</param>
    /// <returns>「EXT_TBL_121_AmpTableItemValue」の格納配列</returns>
    public
    static DSAmpInfo.EXT_TBL_121_AmpTableItemValueRow[] 
    Get_ExtAmpTableItemValueRow(DSAmpInfo.TBL_500_SetupApplicationAddressDataTable tbl500, DSAmpInfo.EXT_TBL_121_AmpTableItemValueDataTable tblEXT121, string division, string code, string value)
    {
      // First step: division and code become the id, with the same failure cases as
      // Get_TBL_121_KanriID.
      short kanriId = Get_TBL_121_KanriID(tbl500, division, code);
      // An empty value filters on the id alone, e.g. id 5 gives "TableKanriID = 5"; value "7" adds
      // " And TableValue = '7'" and narrows the rows to that stored value.
      DSAmpInfo.EXT_TBL_121_AmpTableItemValueRow[] rows 
        = (DSAmpInfo.EXT_TBL_121_AmpTableItemValueRow[])tblEXT121.Select(SS06000FilterStr.Create_EXTAmpTableItemValueDataTable(kanriId, value));

      // May be empty when no row carries that id or value.
      return rows;
    }

    /// <summary>
    /// 「EXT_TBL_121_AmpTableItemValue」格納値より、　表示値を作成する
    /// </summary>
    /// <param name="tbl500">テーブル格納先</param>
    /// <param name="tbl121">テーブル格納先</param>
    /// <param name="division">絞込み対象分類</param>
    /// <param name="code">絞込み対象コード</param>
    /// <param name="value">絞込み対象値</param>
    /// <param name="type">作成する表示値の種類</param>
    /// <returns></returns>
    public
    static string 
    Get_TableValueNameString(DSAmpInfo.TBL_500_SetupApplicationAddressDataTable tbl500, DSAmpInfo.EXT_TBL_121_AmpTableItemValueDataTable tbl121, string division, string code, string value, DisplayedType type)
    {
      DSAmpInfo.EXT_TBL_121_AmpTableItemValueRow[] rows = Get_ExtAmpTableItemValueRow(tbl500, tbl121, division, code, value);
      // No matching value gives an empty string instead of an exception; a missing address row
      // still throws in the lookup above.
      if (rows.Length < 1)
      {
        return string.Empty;
      }

      // Only the first row is formatted. With value "2", symbol "S" and name "On", NameString
      // gives "On", Code_NameString "2:On", Symbol_NameString "S:On", and Code_Symbol_NameString
      // "2:S:On".
      switch (type)
      {
        case DisplayedType.NameString:	//<-ValueNameのみ
          return rows[0].TableValueNameString;
        case DisplayedType.Code_NameString:	//<-Code:ValueName
          return rows[0].TableValue + DELEMITER + rows[0].TableValueNameString;
        case DisplayedType.Symbol_NameString:	//<-Symbol:ValueName
          return rows[0].TableSymbol + DELEMITER + rows[0].TableValueNameString;
        case DisplayedType.Code_Symbol_NameString:	//<-Code:Symbol:ValueName
        // Any value outside the four named members falls here too and gets the three-part form.
        default:
          return rows[0].TableValue + DELEMITER + rows[0].TableSymbol + DELEMITER + rows[0].TableValueNameString;
      }
    }

    /// <summary>
    /// 「EXT_TBL_400_AddressList_ChannelSelPrm」より、　指定条件の情報を返却する
    /// </summary>
    /// <param name="tblExt400">テーブル格納先</param>
    /// <param name="paramid">絞込み対象　ParamID</param>
    /// <returns></returns>
    public
    static DSAmpInfo.EXT_TBL_400_AddressList_ChannelSelPrmRow
    Get_ExtAddressListChannelSelPrmRow(DSAmpInfo.EXT_TBL_400_AddressList_ChannelSelPrmDataTable tblExt400, byte paramid)
    {
      // Matches ParamID only, written as an unquoted number, e.g. paramid 12 gives the ParamID
      // column name followed by " = 12".
      string filter = tblExt400.ParamIDColumn.ColumnName + " = " + paramid;

      DSAmpInfo.EXT_TBL_400_AddressList_ChannelSelPrmRow[] rows = (DSAmpInfo.EXT_TBL_400_AddressList_ChannelSelPrmRow[])tblExt400.Select(filter);
      // No match returns null, so callers must check before using the row; with several matches
      // only the first is returned.
      if (rows.Length < 1)
      {
        return null;
      }

      return rows[0];
    }

    /// <summary>
    /// 「EXT_TBL_400_AddressList_ChannelSelPrm」より、　指定条件の情報を返却する
    /// </summary>
    /// <param name="tblExt400">テーブル格納先</param>
    /// <param name="ampid">絞込み対象　AMPID</param>
    /// <param name="paramid">絞込み対象　ParamID</param>
    /// <returns></returns>
    public
    static DSAmpInfo.EXT_TBL_400_AddressList_ChannelSelPrmRow
    Get_ExtAddressListChannelSelPrmRow(DSAmpInfo.EXT_TBL_400_AddressList_ChannelSelPrmDataTable tblExt400, string ampid, byte paramid)
    {
      // The amp id needs at least eight characters: characters 0–3 are compared with the main id
      // and 4–7 with the sub id, so "ABCD0001" gives 'ABCD' and '0001', anything past eight is
      // ignored, and quotes in the id are doubled.
      System.Text.StringBuilder sBuf = new System.Text.StringBuilder();
      sBuf.Append(tblExt400.AmpMainIDColumn + " = '" + SS06000FilterStr.EscapeValue(ampid.Substring(0, 4)) + "'");
      sBuf.Append(" And ");
      sBuf.Append(tblExt400.AmpSubIDColumn + " = '" + SS06000FilterStr.EscapeValue(ampid.Substring(4, 4)) + "'");
      sBuf.Append(" And ");
      sBuf.Append(tblExt400.ParamIDColumn.ColumnName + " = " + paramid);

      DSAmpInfo.EXT_TBL_400_AddressList_ChannelSelPrmRow[] rows 
        = (DSAmpInfo.EXT_TBL_400_AddressList_ChannelSelPrmRow[])tblExt400.Select(sBuf.ToString());
      // As in the single-key overload, null means no row for this amp and parameter, and the first
      // of several matches wins.
      if (rows.Length < 1)
      {
        return null;
      }

      return rows[0];
    }

    /// <summary>
    /// 表示制御フォーマットの種類
    /// </summary>
    public enum DisplayedType
    {
      /// <summary>
      /// コード:表示制御フォーマット
      /// </summary>
      Code_NameString = 0,

      /// <summary>
      /// コード:シンボル:表示制御フォーマット
      /// </summary>
      Code_Symbol_NameString,

      /// <summary>
      /// シンボル:表示制御フォーマット
      /// </summary>
      Symbol_NameString,

      /// <summary>
      /// 表示制御フォーマット
      /// </summary>
      NameString,
    }

    /// <summary>
    /// Mdbテーブル読み込み　アナログ入出力モニタ用
    /// </summary>
    public
    static void ReadMDB_Table(
        string strAmpID,
        ref DSAmpInfo.TBL_500_SetupApplicationAddressDataTable tbl500,
        ref DSAmpInfo.EXT_TBL_400_AddressList_ChannelSelPrmDataTable tblExt400,
        bool isTrace,
        byte varpoint1, string varunit1,
        byte varpoint2, string varunit2   //<-可変単位２小数点位置[ver.52]：WION-132 可変単位２小数点位置追加
        )
    {
      // A new data set per call; both tables handed back belong to it.
      DSAmpInfo andaMonDS = new DSAmpInfo();

      // [Ver.38] テーブル「TBL_500_SetupApplicationAddress」のDB読み込み処理を1回のみに修正
      andaMonDS.LoadTBL_500_SetupApplicationAddress(strAmpID.Substring(0, 4), strAmpID.Substring(4, 4), varpoint1, varunit1, varpoint2, varunit2);
      // Assigned before the channel-selection load because that loader takes tbl500 as input.
      tbl500 = andaMonDS.TBL_500_SetupApplicationAddress;

      // The trace and non-trace paths differ only in the first and third code strings passed to
      // the loader; the middle code and all other arguments are the same.
      if (isTrace)
      {
        andaMonDS.LoadEXT_TBL_400_AddressList_AnalogChannelSelPrm("160", "030", "161", strAmpID, tbl500, varpoint1, varunit1, varpoint2, varunit2);
      }
      else
      {
        andaMonDS.LoadEXT_TBL_400_AddressList_AnalogChannelSelPrm("170", "030", "171", strAmpID, tbl500, varpoint1, varunit1, varpoint2, varunit2);
      }
      // Both ref arguments are replaced with the new tables rather than filled, so any tables the
      // caller passed in are not reused.
      tblExt400 = andaMonDS.EXT_TBL_400_AddressList_ChannelSelPrm;
    }
  }

  /// <summary>
  /// 印刷情報格納クラス
  /// </summary>
  public class ClsPrintInfo
  {
    /// <summary>駆動情報</summary>
    private DrivingType enmDrivingType;

    /// <summary>印刷日付</summary>
    private DateTime dtMeasureDate;

    /// <summary>サンプリング周期</summary>
    private ushort shtSamplingCycle;

    /// <summary>サンプリング周期(ms単位：T200P)[WION-230]追加</summary>
    private double dSamplingCycle_Standrad;

    /// <summary>トリガーCH</summary>
    private string strTriggerCH;

    /// <summary>AMPID</summary>
    private string strAmpID;

    /// <summary>モータID</summary>
    private string strMotorID;

    /// <summary>軸情報格納テーブル</summary>
    private DSTraceInfo.AxisInfoDataTable tblAxisInfo;

    /// <summary>アナログCH表示部コントロール</summary>
    private System.Windows.Forms.Control[] ctrlAnalogDisp;

    /// <summary>デジタルCH表示部コントロール</summary>
    private System.Windows.Forms.Control[] ctrlDigitalDisp;

    /// <summary>波形表示 X軸My時間レンジ</summary>
    private string strTimeRange;

    /// <summary>アクティブになっている計測値タグの番号</summary>
    private string strActiveMeasureNo;

    /// <summary>スケール：表示CH</summary>
    private string strScaleCH;

    /// <summary>スケール：T カーソル有無</summary>
    private bool isAxisTCursor;
    /// <summary>スケール：T1 カーソル 最大値</summary>
    private int iAxisT1Max;
    /// <summary>スケール：T1 カーソル 最小値</summary>
    private int iAxisT1Min;
    /// <summary>スケール：T1 カーソル 現在値</summary>
    private int iAxisT1Val;

    /// <summary>スケール：T2 カーソル 最大値</summary>
    private int iAxisT2Max;
    /// <summary>スケール：T2 カーソル 最小値</summary>
    private int iAxisT2Min;
    /// <summary>スケール：T2 カーソル 現在値</summary>
    private int iAxisT2Val;

    /// <summary>スケール：V カーソル有無</summary>
    private bool isAxisVCursor;

    /// <summary>スケール：V1 カーソル 最大値</summary>
    private int iAxisV1Max;
    /// <summary>スケール：V1 カーソル 最小値</summary>
    private int iAxisV1Min;
    /// <summary>スケール：V1 カーソル 現在位置</summary>
    private int iAxisV1Val;

    /// <summary>スケール：V2 カーソル 最大値</summary>
    private int iAxisV2Max;
    /// <summary>スケール：V2 カーソル 最小値</summary>
    private int iAxisV2Min;
    /// <summary>スケール：V2 カーソル 現在位置</summary>
    private int iAxisV2Val;

    /// <summary>グラフのキャプチャ</summary>
    private System.Drawing.Bitmap bmpGraph;

    /// <summary>計測値　現在値</summary>
    private string val1;
    /// <summary>計測値　最大値</summary>
    private string val2;
    /// <summary>計測値　CH番号</summary>
    private string strCH;
    /// <summary>計測値　最小値</summary>
    private string val3;
    /// <summary>計測値　コメント</summary>
    private string strComment;

    /// <summary>印刷時 ドキュメントタイトル</summary>
    public string DocumentTitle { get; set; }

    /// <summary>
    /// 印刷情報コンストラクタ
    /// </summary>
    public ClsPrintInfo(DrivingType driving)
    {
      // 外部参照可能な属性にそのまま格納する
      enmDrivingType = driving;
    }

    /// <summary>プロパティ：駆動情報</summary>
    public DrivingType ExtDrivingType { get { return this.enmDrivingType; } }

    /// <summary>プロパティ：印刷日付</summary>
    public DateTime ExtMeasureDate
    {
      // Holds what a print of the waveform screen needs. Only the driving type is fixed by the
      // constructor; every other value is set through plain properties without checks, so anything
      // not set keeps its default: null, zero, false or DateTime.MinValue.
      get { return dtMeasureDate; }
      set { dtMeasureDate = value; }
    }
    /// <summary>プロパティ：サンプリング周期</summary>
    public ushort ExtSamplingCycle
    {
      get { return shtSamplingCycle; }
      set { shtSamplingCycle = value; }
    }

    /// <summary>プロパティ：サンプリング周期（[ms]単位）</summary>
    public double ExtSamplingCycle_Standrad
    {
      // Kept apart from ExtSamplingCycle; setting either one leaves the other unchanged.
      get { return dSamplingCycle_Standrad; }
      set { dSamplingCycle_Standrad = value; }
    }

    /// <summary>プロパティ：トリガーCH</summary>
    public string ExtTriggerCH
    {
      get { return strTriggerCH; }
      set { strTriggerCH = value; }
    }

    /// <summary>プロパティ：AmdID</summary>
    public string ExtAmpID
    {
      get { return strAmpID; }
      set { strAmpID = value; }
    }

    /// <summary>プロパティ：モータID</summary>
    public string ExtMotorID
    {
      get { return strMotorID; }
      set { strMotorID = value; }
    }

    /// <summary>プロパティ：軸情報格納テーブル</summary>
    public DSTraceInfo.AxisInfoDataTable ExtAxisInfo
    {
      get { return tblAxisInfo; }
      set { tblAxisInfo = value; }
    }

    /// <summary>プロパティ：アナログCH表示部コントロール</summary>
    public System.Windows.Forms.Control[] ExtAnalogDisp
    {
      // The control arrays are stored as given, so this object and the caller share the same
      // arrays and controls.
      get { return ctrlAnalogDisp; }
      set { ctrlAnalogDisp = value; }
    }

    /// <summary>プロパティ：デジタルCH表示部コントロール</summary>
    public System.Windows.Forms.Control[] ExtDigitalDisp
    {
      get { return ctrlDigitalDisp; }
      set { ctrlDigitalDisp = value; }
    }

    /// <summary>プロパティ：波形表示 X軸時間レンジ</summary>
    public string ExtTimeRange
    {
      get { return strTimeRange; }
      set { strTimeRange = value; }
    }

    /// <summary>プロパティ：アクティブになっている計測値タグの番号</summary>
    public string ExtActiveMeasureNo
    {
      get { return strActiveMeasureNo; }
      set { strActiveMeasureNo = value; }
    }

    /// <summary>プロパティ：スケール：表示CH</summary>
    public string ExtScaleCH
    {
      get { return strScaleCH; }
      set { strScaleCH = value; }
    }

    /// <summary>プロパティ：スケール：T カーソル有無</summary>
    public bool ExtAxisTCursor
    {
      get { return isAxisTCursor; }
      set { isAxisTCursor = value; }
    }

    /// <summary>プロパティ：T1 カーソル 最大値</summary>
    public int ExtAxisT1Max
    {
      get { return iAxisT1Max; }
      set { iAxisT1Max = value; }
    }

    /// <summary>プロパティ：T1 カーソル 最小値</summary>
    public int ExtAxisT1Min
    {
      get { return iAxisT1Min; }
      set { iAxisT1Min = value; }
    }

    /// <summary>プロパティ：T1 カーソル 現在値</summary>
    public int ExtAxisT1Val
    {
      get { return iAxisT1Val; }
      set { iAxisT1Val = value; }
    }

    /// <summary>プロパティ：T2 カーソル 最大値</summary>
    public int ExtAxisT2Max
    {
      get { return iAxisT2Max; }
      set { iAxisT2Max = value; }
    }

    /// <summary>プロパティ：T2 カーソル 最小値</summary>
    public int ExtAxisT2Min
    {
      get { return iAxisT2Min; }
      set { iAxisT2Min = value; }
    }

    /// <summary>プロパティ：T2 カーソル 現在値</summary>
    public int ExtAxisT2Val
    {
      get { return iAxisT2Val; }
      set { iAxisT2Val = value; }
    }

    /// <summary>プロパティ：V カーソル有無</summary>
    public bool ExtAxisVCursor
    {
      get { return isAxisVCursor; }
      set { isAxisVCursor = value; }
    }

    /// <summary>プロパティ：V1 カーソル 最大値</summary>
    public int ExtAxisV1Max
    {
      get { return iAxisV1Max; }
      set { iAxisV1Max = value; }
    }

    /// <summary>プロパティ：V1 カーソル 最小値</summary>
    public int ExtAxisV1Min
    {
      get { return iAxisV1Min; }
      set { iAxisV1Min = value; }
    }

    /// <summary>プロパティ：V1 カーソル 現在位置</summary>
    public int ExtAxisV1Val
    {
      get { return iAxisV1Val; }
      set { iAxisV1Val = value; }
    }

    /// <summary>プロパティ：V2 カーソル 最大値</summary>
    public int ExtAxisV2Max
    {
      get { return iAxisV2Max; }
      set { iAxisV2Max = value; }
    }

    /// <summary>プロパティ：V2 カーソル 最小値</summary>
    public int ExtAxisV2Min
    {
      get { return iAxisV2Min; }
      set { iAxisV2Min = value; }
    }

    /// <summary>プロパティ：V2 カーソル 現在位置</summary>
    public int ExtAxisV2Val
    {
      get { return iAxisV2Val; }
      set { iAxisV2Val = value; }
    }

    /// <summary>プロパティ：グラフのキャプチャ</summary>
    public System.Drawing.Bitmap ExtGraphBitmap
    {
      // The bitmap is stored by reference, not copied; changes made to it after setting show up
      // here too.
      get { return bmpGraph; }
      set { bmpGraph = value; }
    }

    /// <summary>プロパティ：計測値　現在値</summary>
    public string ExtMeasureVal1
    {
      get { return val1; }
      set { val1 = value; }
    }

    /// <summary>プロパティ：計測値　最大値</summary>
    public string ExtMeasureVal2
    {
      get { return val2; }
      set { val2 = value; }
    }

    /// <summary>プロパティ：CH番号</summary>
    public string ExtMeasureCH
    {
      get { return strCH; }
      set { strCH = value; }
    }

    /// <summary>プロパティ：計測値　最小値</summary>
    public string ExtMeasureVal3
    {
      get { return val3; }
      set { val3 = value; }
    }

    /// <summary>プロパティ：計測値　コメント</summary>
    public string ExtMeasureComment
    {
      get { return strComment; }
      set { strComment = value; }
    }

  }

  /// <summary>入出力パラメータ（共通）</summary>
  public struct ChannelParam
  {
    /// <summary>属性値：未定義パラメータありの判断値 true:あり　false:なし</summary>
    private bool isUnknown;

    /// <summary>属性値：入出力パラメータ  軸番号</summary>
    private string strAxisNo;

    /// <summary>属性値：入出力パラメータ の value</summary>
    private string strValue;

    /// <summary>属性値：入出力パラメータ の address</summary>
    private string strAddress;

    /// <summary>属性値：入出力パラメータ の DataType</summary>
    private string strDataType;

    /// <summary>属性値：入出力パラメータ の PointUnderLen</summary>
    private int iPointUnderLen;

    /// <summary>プロパティ：未定義パラメータありの判断値 true:あり　false:なし</summary>
    public bool HasUnknown
    {
      // A struct, so assigning it copies all fields and setting a property on a copy leaves the
      // original unchanged. A default value has null strings; InitValues replaces them with empty
      // strings.
      get { return isUnknown; }
      set { isUnknown = value; }
    }

    /// <summary>プロパティ：入出力パラメータ  軸番号</summary>
    public string AxisNo
    {
      get { return strAxisNo; }
      set { strAxisNo = value; }
    }

    /// <summary>プロパティ：入出力パラメータ の value</summary>
    public string Value
    {
      get { return strValue; }
      set { strValue = value; }
    }

    /// <summary>プロパティ：入出力パラメータ の address</summary>
    public string Address
    {
      get { return strAddress; }
      set { strAddress = value; }
    }

    /// <summary>プロパティ：入出力パラメータ の DataType</summary>
    public string DataType
    {
      get { return strDataType; }
      set { strDataType = value; }
    }

    /// <summary>プロパティ：入出力パラメータ の PointUnderLen</summary>
    public int PointUnderLen
    {
      get { return iPointUnderLen; }
      set { iPointUnderLen = value; }
    }

    /// <summary>属性値を初期化して、未定義であることを明確にする</summary>
    public void InitValues()
    {
      // Call after creating the struct so string fields are empty rather than null and DataType
      // starts at "02".
      isUnknown = false;
      strAxisNo = string.Empty;
      strValue = string.Empty;
      strAddress = string.Empty;
      strDataType = "02";  //<- Hex2桁最大の認識を対応
      iPointUnderLen = 0;
    }
  }

  /// <summary>入出力パラメータ</summary>
  public struct ChannelParameter
  {
    /// <summary>属性値：未定義パラメータありの判断値 true:あり　false:なし</summary>
    private bool hasUnknown;
    /// <summary>属性値：入出力パラメータ  軸番号</summary>
    private string axisNo;
    /// <summary>属性値：設定指示種類</summary>
    private SettingType paramType;
    /// <summary>属性値：設定値の桁数</summary>
    private BytesLength dataType;
    /// <summary>属性値：小数点以下桁数</summary>
    private int decimalPoints;
    /// <summary>属性値ビット位置</summary>
    private byte bitPosition;
    /// <summary>属性値：設定パラメータID</summary>
    private byte paramID;
    /// <summary>属性値：設定アドレス</summary>
    private string address;

    /// <summary>プロパティ：未定義パラメータありの判断値 true:あり　false:なし</summary>
    public bool HasUnknown
    {
      // Also a struct: assigning copies every field, so changes made through one copy do not reach
      // another.
      get { return hasUnknown; }
      set { hasUnknown = value; }
    }

    /// <summary>プロパティ：設定指示種類 パラメータ / アドレス指示のどちらか</summary>
    public SettingType ParamType
    {
      get { return paramType; }
      set { paramType = value; }
    }

    /// <summary>プロパティ：設定値の桁数</summary>
    public BytesLength DataType
    {
      get { return dataType; }
      set { dataType = value; }
    }

    /// <summary>プロパティ：小数点以下桁数</summary>
    public int DecimalPlace
    {
      get { return decimalPoints; }
      set { decimalPoints = value; }
    }

    /// <summary>プロパティ：ビット位置</summary>
    public byte BitPosition
    {
      get { return bitPosition; }
      set { bitPosition = value; }
    }

    /// <summary>プロパティ：設定パラメータID</summary>
    public byte ParamID
    {
      get { return paramID; }
      set { paramID = value; }
    }

    /// <summary>プロパティ：設定アドレス</summary>
    public string Address
    {
      get { return address; }
      set { address = value; }
    }

    /// <summary>属性値を初期化して、未定義であることを明確にする</summary>
    public void InitValues()
    {
      hasUnknown = false;
      axisNo = string.Empty;
      // Select is the enum's zero value, so this line matches the default; the empty strings set
      // here replace the nulls a default struct holds.
      paramType = SettingType.Select;
      dataType = BytesLength.Byte1_OffSign;
      decimalPoints = 0;
      paramID = 0;
      address = string.Empty;
      bitPosition = 0;
    }

    /// <summary>入出力指定部の設定種類　定義用列挙型</summary>
    public enum SettingType
    {
      /// <summary>パラメータ選択型　指定種類</summary>
      Select = 0,

      /// <summary>パラメータ直接アドレス設定型　指定種類</summary>
      Address,
    }
  }
}
