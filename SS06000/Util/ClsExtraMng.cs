using CalvaVik.SetupSystem.SS00090;
using CalvaVik.SetupSystem.SS00091;
using CalvaVik.SetupSystem.SS06000.Data;
using System;

namespace CalvaVik.SetupSystem.SS06000.Util
{
  /// <summary>
  /// SS06000モジュール独自の機能　管理クラス
  /// </summary>
  public static class SS06000AxisMng
  {
    /// <summary>
    /// ドライバスクロール表示　元になる軸情報を設定する
    /// </summary>
    /// <param name="tblAxisInfo"></param>
    /// <param name="_proj"></param>
    /// <returns></returns>
    public static string CreateEffectiveFirstAxisInfo(DSTraceInfo.AxisInfoDataTable tblAxisInfo, ProjectManager _proj)
    {
      // Existing rows are removed before the search, so on a null return the table is left empty.
      tblAxisInfo.Rows.Clear();

      //---
      string retAxisNo = null;
      AxisManager axis;
      DSTraceInfo.AxisInfoRow row;

      //---
      System.Collections.Generic.IList<string> keys = _proj.AxisInfo.Keys;

      foreach (string key in keys)
      {
        // Only the first matching key in dictionary order is used.
        if (_proj.AxisInfo[key].IsConnected && _proj.AxisInfo[key].SupportFunctionStatus.DriveScroll)
        {
          retAxisNo = key;
          axis = _proj.AxisInfo[key];

          row = tblAxisInfo.NewAxisInfoRow();

          row.AxisNo = axis.AxisNo;
          row.AxisNM = axis.AxisName;
          row.AmpID = axis.AmpId;
          row.AmpType = axis.AmpModel;
          row.MotorType = axis.MotorModel;
          row.SoftVer = axis.SoftwareVertion;
          row.ModuleVer = axis.ModuleVersion;
          //[Ver.52]軸情報表示項目追加 Fig追加 Unit変更
          row.Var1Figure = axis.VariableDecimalPlace1;
          row.Var1Unit = axis.VariableUnit1;
          row.Var2Figure = axis.VariableDecimalPlace2;
          row.Var2Unit = axis.VariableUnit2;

          tblAxisInfo.AddAxisInfoRow(row);
          // Stops after the first match so the table holds at most one row.
          break;
        }
      }

      return retAxisNo;
    }

    /// <summary>
    /// 軸情報を新規作成して、設定する
    /// <remarks>主にトレースから呼び出す想定</remarks>
    /// </summary>
    /// <param name="axis"></param>
    /// <param name="tblAxisInfo"></param>
    public static void AddAxisInfo(AxisManager axis, DSTraceInfo.AxisInfoDataTable tblAxisInfo)
    {
      var row = tblAxisInfo.NewAxisInfoRow();
      row.AxisNo = axis.AxisNo;						    //<- 軸番号 Segment.0.Delimiter.0.Delimiter + 軸番号
      row.AxisNM = axis.AxisName;                         //<- 軸名称 Segment.0.Delimiter.0.Delimiter + 軸名称
      row.AmpID = axis.AmpId;                             //<- AmpID
      row.AmpType = axis.AmpModel;                        //<- アンプ形式
      row.MotorType = axis.MotorModel;                    //<- モータ形式
      row.SoftVer = axis.SoftwareVertion;                 //<- ソフトVer
      row.ModuleVer = axis.ModuleVersion;                 //<- モジュールVer
      //[Ver.52]軸情報表示項目追加 Fig追加
      row.Var1Figure = axis.VariableDecimalPlace1;        //<- 可変単位１小数点位置
      row.Var1Unit = axis.VariableUnit1;                  //<- 可変単位１
      row.Var2Figure = axis.VariableDecimalPlace2;        //<- 可変単位２小数点位置
      row.Var2Unit = axis.VariableUnit2;                  //<- 可変単位２
      // ExtType is set to empty here, while CreateEffectiveFirstAxisInfo does not set it.
      row.ExType = string.Empty;      //<-拡張情報

      tblAxisInfo.AddAxisInfoRow(row);
    }
  }

  /// <summary>
  /// SS06000モジュール内で利用する固定値を設定したクラス
  /// </summary>
  public static class SS06000ConstVal
  {
    /// <summary>
    /// トレース用波形表示　アナログ表示チャンネル最大数
    /// <remarks>トレースではアナログ入力が6点に決まっている</remarks>
    /// </summary>
    public const int DrivingTrace_AnalogCHCount = 6;

    /// <summary>
    /// トレース用波形表示　デジタル表示チャンネル最大数
    /// <remarks>トレースではデジタル入力が4点に決まっている</remarks>
    /// </summary>
    public const int DrivingTrace_DigitalCHCount = 4;

    /// <summary>
    /// ドライブスクロール用波形表示　アナログ表示チャンネル最大数
    /// <remarks>ドライブスクロールでは決まった値を利用する</remarks>
    /// </summary>
    public const int DrivingScroll_AnalogCHCount = 3;

    /// <summary>
    /// ドライブスクロール用波形表示　デジタル表示チャンネル最大数
    /// <remarks>ドライブスクロールでは決まった値を利用する</remarks>
    /// </summary>
    public const int DrivingScroll_DigitalCHCount = 3;

    /// <summary>
    /// アナログ表示チャンネルの単位フォーマット
    /// </summary>
    public const string FORMAT_UNIT = "[{0}]";

    /// <summary>
    /// 表示チャンネルフォーマット
    /// </summary>
    public const string FORMAT_CHANNEL = "CH{0}";

    /// <summary>
    /// サンプリング周期　表示フォーマット
    /// </summary>
    public const string FORMAT_SAMPLING_CYCLE = "{0}[ms]";

    /// <summary>
    /// トリガインデックス　表示フォーマット
    /// </summary>
    public const string FORMAT_TRIGGER_INDEX = "{0}[%]";

    /// <summary>
    /// トリガレベルの入力上限の表示フォーマット
    /// </summary>
    public const string FORMAT_TRIGGER_LEVEL_LIMIT_VALUE = "({0} - {1})";

    /// <summary>
    /// 表示時間レンジ　時間単位[ms]
    /// </summary>
    public const string FORMAT_TIME_RANGE_MS = "ms";

    /// <summary>
    /// 表示時間レンジ　時間単位[sec]
    /// </summary>
    public const string FORMAT_TIME_RANGE_SEC = "sec";

    /// <summary>
    /// 入出力パラメータ　未割付値
    /// </summary>
    public const string CHANNEL_PARAM_DISABLED_VALUE = "FE";

    /// <summary>
    /// 入出力パラメータ　論理入力値
    /// </summary>
    public const string CHANNEL_PARAM_INPUT_VALUE = "FF";

    /// <summary>
    /// 入出力パラメータ　小数点以下桁数の最大値
    /// </summary>
    public const int CHANNEL_PARAM_DECIMAL_PLACES_MAX = 10;

    /// <summary>
    /// トレース実行状態確認の待機時間
    /// </summary>
    public const int TRACE_EXCUTED_STATUS_SLEEP_TIME = 500;

    /// <summary>
    /// トレース実行状態　トリガ待ち表示フォーマット
    /// </summary>
    public const string FORMAT_TRACE_EXCUTED_WAIT_FOR_TRIGGER = "Waiting for Trigger";

    /// <summary>
    /// トレース実行状態　バッファリング完了待ち表示フォーマット
    /// </summary>
    public const string FORMAT_TRACE_EXCUTED_WAIT_FOR_BUFFERING = "Waiting for Buffering Complete [{0}/{1}]";

    /// <summary>
    /// トレース実行状態　バッファ読み込み中表示フォーマット
    /// </summary>
    public const string FORMAT_TRACE_EXCUTED_WAIT_FOR_READ_BUFFER = "Waiting for Buffer Reading...  {0}%";

    /// <summary>
    /// スクロール失敗時の表示フォーマット
    /// </summary>
    public const string FORMAT_SCROLL_FAULT = "Failed {0}%";

    /// <summary>
    /// チャンネル選択　直接アドレス指定時のアナログ表示名フォーマット
    /// </summary>
    public const string FORMAT_CH_SELECT_DIRECTADDR_NAME_ANALOG = "{0}[{1}]({2})";

    /// <summary>
    /// チャンネル選択　直接アドレス指定時のデジタル表示名フォーマット
    /// </summary>
    public const string FORMAT_CH_SELECT_DIRECTADDR_NAME_DIGITAL = "{0}[{1}]";

    /// <summary>
    /// チャンネル選択　パラメータ指定時のアナログ表示名フォーマット
    /// </summary>
    public const string FORMAT_CH_SELECT_PARAMA_NAME_ANALOG = "{0}:{1}";

    /// <summary>
    /// グラフの既定の分割数
    /// </summary>
    public const int DEFAULT_GRAPH_DIV_COUNT = 10;

    /// <summary>
    /// 履歴の最大数
    /// </summary>
    public const int HISTORY_MAXIMUM = 16;

    /// <summary>
    /// 大容量データのサイズ
    /// </summary>
    public const byte LargeDataSize = 8;

    /// <summary>
    /// 範囲超過時の表示文字列
    /// </summary>
    public const string TEXT_OVER = "Over";

    /// <summary>
    /// サーボAMPの時間軸範囲　拡張定義値であるため、検索した最大値のインデックス設定用
    /// </summary>
    public static readonly double[] TimeExtRanges = new double[] { 
      (double)0.125 , (double)0.25  , (double)0.5   , (double)1.0, (double)2.0, (double)5.0, (double)10.0, (double)20.0, (double)50.0, (double)100.0
    , (double)200.0 , (double)500.0 , (double)1000.0, (double)2000.0, (double)5000.0 , (double)10000.0, (double)20000.0, (double)50000.0, (double)100000.0
    , (double)200000.0, (double)500000.0
    };

    /// <summary>
    /// サーボAMPの時間軸範囲　デジアナ表示に利用するため、他のモジュールと統一したテーブルを利用する
    /// </summary>
    public static readonly double[] TimeRanges = new double[] { 
      (double)1.0, (double)2.0, (double)5.0, (double)10.0, (double)20.0, (double)50.0, (double)100.0, (double)200.0, (double)500.0, (double)1000.0
    , (double)2000.0
    , (double)5000.0
    , (double)10000.0
    , (double)20000.0
    , (double)50000.0
    , (double)100000.0  // 100msec
    , (double)200000.0 // 200msec
    , (double)500000.0 // 500msec  時間軸設定　増幅無し　ここを選択したときは Value / 1000 しない
    };

    /// <summary>
    /// サンプリング周期 [ms]で表したときの既定値
    /// </summary>
    public static readonly ushort ScrollDefaultSamplingCycle = 200;
    /// <summary>
    /// Point count used for drive scroll; BufferingPointScroll is not related to the TraceMode
    /// table.
    /// </summary>
    public static readonly ushort BufferlingPointScroll = 1000;
  }

  /// <summary>
  /// SQLのFilter文字列のテンプレート等　定義クラス
  /// </summary>
  public static class SS06000FilterStr
  {
    /// <summary>
    /// アプリケーションアドレスのFilterを作る
    /// <param name="code">フィルター対象コードの値</param>
    /// </summary>
    public static string Create_SetupAppliAddress(string division, string code)
    {
      //改造２次 \700 改造指示 №431 対応
      return Create_SetupAppliAddress(string.Empty, division, code);
    }
    /// <summary>
    /// When ampid is given it has to be at least 8 characters: characters 0-3 are the main ID and
    /// 4-7 the sub ID; a shorter value throws.
    /// </summary>
    private static string Create_SetupAppliAddress(string ampid, string division, string code)
    {
      System.Text.StringBuilder sBuf = new System.Text.StringBuilder();
      if (ampid.Length > 0)
      {// [Ver.35]DDL利用箇所で呼び出す際には改めて引数が必要なため、引数が無い時は作成しない。
        // Quotes are escaped because the values are placed inside a DataTable.Select filter.
        sBuf.Append("AmpMainID = '" + EscapeValue(ampid.Substring(0, 4)) + "'");
        sBuf.Append(" And ");
        sBuf.Append("AmpSubID = '" + EscapeValue(ampid.Substring(4, 4)) + "'");
        sBuf.Append(" And ");
      }
      sBuf.Append("AppDivision = '" + EscapeValue(division) + "'");
      sBuf.Append(" And ");
      sBuf.Append("AppCode = '" + EscapeValue(code) + "'");

      return sBuf.ToString();
    }

    /// <summary>
    /// DDL利用箇所のFilter文字列を作成する
    /// </summary>
    /// <param name="kanriid">絞込み対象管理ID</param>
    public
    static string Create_EXTAmpTableItemValueDataTable(short kanriid)
    {
      return Create_EXTAmpTableItemValueDataTable(kanriid, string.Empty);
    }

    /// <summary>
    /// DDL利用箇所のFilter文字列を作成する
    /// </summary>
    /// <param name="kanriid">絞込み対象管理ID</param>
    /// <param name="value">絞込み対象値</param>
    public
    static string Create_EXTAmpTableItemValueDataTable(short kanriid, string value)
    {
      // kanriid is numeric, so it is placed without quotes; an empty value leaves out the
      // TableValue condition.
      string filter = "TableKanriID = " + kanriid;
      if (value.Length > 0)
      {   //改造２次 \700 改造指示 №431 対応
        filter += " And TableValue = '" + EscapeValue(value) + "'";
      }
      return filter;
    }

    /// <summary>
    /// Filter文字列に埋め込む値の引用符をエスケープする
    /// </summary>
    /// <param name="value">埋め込む値</param>
    internal static string EscapeValue(string value)
    {
      // A single quote is doubled, so O'X becomes O''X; null is passed through as it is.
      return value == null ? value : value.Replace("'", "''");
    }
  }
}
