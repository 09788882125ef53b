/*
 * Watches completed requests and reports writes made with the 80 service that touch memory ranges
 * registered as filters. OnAfterSend collects matching writes into mWrittenMemories and, unless a
 * batch is open, raises MemoryWritten right away. BeginBatch holds the event back and EndBatch
 * raises it once for everything collected.
 */
using System;
using System.Collections.Generic;

using CalvaVik.SetupSystem.SS00051;
using CalvaVik.SetupSystem.SS00051.Services;

namespace CalvaVik.SetupSystem.SS00050.Listener
{
  public class MemoryWriteListener : CommandListener
  {
    /// <summary>
    /// Memory range to watch on one axis, registered through AddFilter.
    /// </summary>
    private class FilterInfo
    {
      public byte AxisNo;
      public uint Address;
      public uint Size;

      public FilterInfo(byte axisno, uint address, uint size)
      {
        AxisNo = axisno;
        Address = address;
        Size = size;
      }
    }

    private List<FilterInfo> mAddrFilters = new List<FilterInfo>();
    private List<MemoryWrittenInfo> mWrittenMemories = new List<MemoryWrittenInfo>();


    /// <summary>メモリ書き込み通知イベント</summary>
    new public event EventHandler<MemoryWrittenArgs> MemoryWritten;

    // 送信要求の実行前
    public void OnBeforeSned(RequestProcess requesr)
    {
    }

    // 送信要求の実行後
    public void OnAfterSend(RequestProcess request)
    {
      // 正常終了以外はリターン
      if (request.Result != CommunicationResult.Success)
        return;

      // 送信要求
      foreach (string send in request.SendService)
      {
        // サービスコード取得
        string servicecode = Service.GetServiseCodeString(send);

        // 80(アドレス指定パラメータ書き込みサービス)？
        if (servicecode == "80")
        {
          // Without filters nothing is collected, so no writes are reported.
          if (0 < mAddrFilters.Count)
          {
            // 80サービスの場合、フィルタ対象情報をストック
            filteringStock(request.Axis, send);
          }
        }
      }

      // バッチ処理中フラグがONなら、イベント発行しない(バッファに保持するだけ）
      if (!this.mBatchProcessing)
      {
        notifyWritten();
      }
    }

    /// <summary>
    /// フィルタ対象情報をバッファにストック
    /// </summary>
    /// <param name="axis"></param>
    /// <param name="command"></param>
    private void filteringStock(byte axis, string command)
    {

      // Any parse error, such as a non-hex field or value text shorter than expected, silently
      // drops the whole command.
      try
      {
        // データ抽出
        string[] datas = AddressParameterWriteService.ParseSendData(command);

        // フィルタ対象判定
        bool check = false;
        uint datasize = 0;
        uint onesize = 0;
        uint dataHead = 0;
        uint written = 0;
        // アドレスを元にフィルタ
        foreach (var filter in mAddrFilters)
        {
          // アドレスを元にフィルタ
          if (filter.AxisNo == axis)
          {
            // データ情報をまだ取得していない場合は取得
            if (!check)
            {
              // The command is parsed only when the first filter for the same axis is met, then
              // reused for later filters.
              dataHead = uint.Parse(datas[1], System.Globalization.NumberStyles.HexNumber);
              onesize = uint.Parse(datas[2], System.Globalization.NumberStyles.HexNumber);
              datasize = uint.Parse(datas[3], System.Globalization.NumberStyles.HexNumber);
              written = onesize * datasize;
              check = true;
            }

            // 範囲チェック
            if (dataHead <= filter.Address + filter.Size && filter.Address <= (dataHead + written))
            {
              // 対象となるメモリエリアのアドレスと値を登録
              var info = new MemoryWrittenInfo();
              // Bounds compare inclusively, e.g. a 4-byte write at 0x100 still matches a filter
              // starting at 0x104; each matching filter adds its own entry, so one write can be
              // stored more than once.
              info.AxisNo = axis;
              info.Address = dataHead;
              info.DataSize = onesize;
              info.DataValues = new ulong[datasize];
              int indexofvalue = 0;
              // Each value takes onesize*2 hex characters, e.g. size 2 splits "00010002" into 1
              // and 2.
              int oneParamlen = (int)onesize * 2;
              string dataStrings = datas[4];
              for (int hexindex = 0; hexindex < dataStrings.Length; hexindex += oneParamlen)
              {
                string valueString = dataStrings.Substring(hexindex, oneParamlen);
                info.DataValues[indexofvalue++] = ulong.Parse(valueString, System.Globalization.NumberStyles.HexNumber);
              }
              mWrittenMemories.Add(info);
            }
          }
        }
      }
      catch (Exception)
      {
      }
    }

    /// <summary>
    /// バッチ開始
    /// 送信時に書き込みイベントを発行しない
    /// </summary>
    public void BeginBatch()
    {
      // Events are held back until EndBatch while OnAfterSend keeps collecting.
      mBatchProcessing = true;
    }
    private bool mBatchProcessing = false;

    /// <summary>
    /// バッチ終了
    /// </summary>
    public void EndBatch()
    {
      mBatchProcessing = false;
      // Raises one event for everything collected during the batch.
      notifyWritten();
    }

    /// <summary>
    /// 検出するメモリアドレスを追加
    /// </summary>
    /// <param name="addr"></param>
    /// <param name="size"></param>
    public void AddFilter(byte axisno, uint address, uint size)
    {
      this.mAddrFilters.Add(new FilterInfo(axisno, address, size));
    }

    /// <summary>
    /// 検出するメモリアドレスのフィルタをクリア
    /// </summary>
    public void ResetFilter()
    {
      mAddrFilters.Clear();
    }

    private void notifyWritten()
    {
      if (0 < mWrittenMemories.Count)
      {
        if (MemoryWritten != null)
        {
          var args = new MemoryWrittenArgs();
          // Handlers get the listener's own list, which is cleared right after they return, so
          // they must copy entries they want to keep.
          args.WrittenInfos = mWrittenMemories;
          MemoryWritten(this, args);
        }
        // Collected entries are dropped even when nobody subscribed.
        mWrittenMemories.Clear();
      }
    }
  }
}
