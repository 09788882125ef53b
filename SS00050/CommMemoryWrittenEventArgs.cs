/*
 * Builds the memory-written notification for a finished request and describes which memory areas
 * it changed. TryCreate returns an instance only for a successful request that either sent an 80
 * write service or received a 1A response reporting a successful update, and null otherwise. The
 * areas are parsed from the request on first access to MemoryAreas and cached there, and
 * IsAreaWritten tests a range against them.
 */
using System;
using System.Collections.Generic;

using CalvaVik.SetupSystem.SS00051;

namespace CalvaVik.SetupSystem.SS00050
{
  internal class CommMemoryWrittenEventArgs : CommunicationThreadManager.MemoryWrittenEventArgs
  {
    private MemoryInfo[] memAreas;

    // インスタンスが生成できる場合は書込み要求
    public static CommunicationThreadManager.MemoryWrittenEventArgs TryCreate(RequestProcess request)
    {
      if (request.Result != CommunicationResult.Success)
        return null;

      // 80(アドレス指定パラメータ書き込みサービス)？
      bool written = false;
      foreach (string send in request.SendService)
      {
        // サービスコード取得
        string servicecode = Service.GetServiseCodeString(send);

        // 80(アドレス指定パラメータ書き込みサービス)？
        if (servicecode == SERVICECODE_ADDR)
        {
          written = true;
          break;
        }
      }
      // 書込み判定が未確定で受信式の場合は1A応答ならば更新完了判定する
      if (!written)
      {
        // Checked only when no 80 service was sent; the first successful 1A response is enough.
        foreach (string recv in request.RecvService)
        {
          // サービスコード取得
          string servicecode = Service.GetServiseCodeString(recv);

          // 1A(セーフティアドレス指定データ更新判定サービス)？
          if (servicecode == SERVICECODE_SAFE)
          {
            bool isWriteSuccessResponse = CalvaVik.SetupSystem.SS00051.Services.SafetyMemoryWriteDecisionService.IsWriteSuccessResponse(recv);
            if (isWriteSuccessResponse)
            {
              written = true;
              break;
            }
          }
        }
      }
      if (!written)
        return null;

      return new CommMemoryWrittenEventArgs(request);
    }

    private CommMemoryWrittenEventArgs(RequestProcess req)
    {
      this.Request = req;
    }

    public override MemoryInfo[] MemoryAreas
    {
      get
      {
        // Parsed once; later reads return the same array.
        if (memAreas == null)
          memAreas = parseRequest();

        return memAreas;
      }
    }

    public override bool IsAreaWritten(uint areaHead, uint areaSize)
    {
      // Both ranges are inclusive, e.g. a write at 0x100 of size 4 ends at 0x103, so an area
      // starting at 0x103 overlaps while one starting at 0x104 does not.
      uint wantTail = areaHead + areaSize - 1;

      foreach (MemoryInfo wtitten in this.MemoryAreas)
      {
        uint writtenHead = wtitten.Address;
        uint writtenTail = wtitten.Address + wtitten.Size - 1;

        bool forward = (writtenTail < areaHead);
        bool backward = (wantTail < writtenHead);

        // Overlap means the written range neither ends before the area starts nor starts after it
        // ends.
        if (!(forward || backward))
          return true;
      }
      return false;
    }

    private const string SERVICECODE_ADDR = "80";
    private const string SERVICECODE_SAFE = "1A";
    /// <summary>
    /// Positions in the ParseSendData result for the 80 service: address, element size and element
    /// count, each hexadecimal.
    /// </summary>
    private const int SERVICE_INDEX_ADDR = 1;
    private const int SERVICE_INDEX_ADDR_COUNT = 3;
    private const int SERVICE_INDEX_ADDR_SIZE = 2;

    private MemoryInfo[] parseRequest()
    { 
      var ret = new List<MemoryInfo>(this.Request.SendService.Count); 

      foreach (string send in this.Request.SendService)
      {
        // Exceptions for one entry are swallowed so the remaining entries are still parsed.
        try
        {
          string servicecode = Service.GetServiseCodeString(send);

          // 80サービスの場合
          if (servicecode == SERVICECODE_ADDR)
          {
            string[] datas = CalvaVik.SetupSystem.SS00051.Services.AddressParameterWriteService.ParseSendData(send);

            uint addr;
            uint datasize;
            uint count;
            // A field that is not valid hex skips this service instead of failing the whole parse.
            if (!uint.TryParse(datas[SERVICE_INDEX_ADDR], System.Globalization.NumberStyles.HexNumber, null, out addr))
              continue;
            if (!uint.TryParse(datas[SERVICE_INDEX_ADDR_SIZE], System.Globalization.NumberStyles.HexNumber, null, out datasize))
              continue;
            if (!uint.TryParse(datas[SERVICE_INDEX_ADDR_COUNT], System.Globalization.NumberStyles.HexNumber, null, out count))
              continue;


            // Area size is element size times count, e.g. size 2 and count 8 give 16.
            var written = new MemoryInfo(addr, datasize * count);

            ret.Add(written);
          }
        }
        catch {
        }
      }


      foreach (string recv in this.Request.RecvService)
      {
        try
        {
          string servicecode = Service.GetServiseCodeString(recv);
          // 1Aサービスの場合
          if (servicecode == SERVICECODE_SAFE)
          {
            // Only successful update statuses count; the area length is half the length of Value,
            // e.g. 8 characters give 4.
            var resp = CalvaVik.SetupSystem.SS00051.Services.SafetyMemoryWriteDecisionService.ParseStatus(recv);
            if (resp == null)
              continue;
            if (resp.Status != CalvaVik.SetupSystem.SS00051.Services.SafetyMemoryWriteDecisionService.UpdateStatus.Successful)
              continue;

            var written = new MemoryInfo((uint)resp.Address, (uint)resp.Value.Length / 2);

            ret.Add(written);
          }
        }
        catch
        {
        }
      }

      return ret.ToArray();
    }
  }
}
