// Stand-in for the servo amplifier device (NOT part of the product): the safety memory of the safety-module axis,
// read (89), written in two stages (88) and committed by the write decision (1A), and the parameter checksum.
using System;
using System.Collections.Generic;

namespace AmpStandIn
{
  public sealed partial class StandInAmplifier
  {
    /// <summary>パラメータのチェックサム（DB の 110/500, 2 bytes）: パラメータ領域のほかのバイトの和の下位 16 ビット</summary>
    public const int AddrSafetyCheckSum = 0x03FE;
    /// <summary>書き込み判定(1A00)を受けてから EEPROM への書き込みが終わるまでの時間 ms</summary>
    public const int SafetyWriteMillis = 100;

    private sealed partial class Axis
    {
      public string SetupVersion = "---";    // セットアップ機能バージョン通知(1C)で受けた版
      public readonly string[] SafetyStage = new string[3];   // 書き込み(88)の第1・第2ステージで受けた アドレス+サイズ+個数+値
      public int SafetyWriteStatus;          // 書き込み判定の状態: 0 なし, 01 実行中, 02 成功, 03 失敗
      public long SafetyWriteUntil;          // 実行中(01)が終わる時刻 ms
      public int SafetyWriteAddress;
      public string SafetyWriteValue = "";
      // アドレスごとの最後の書き込みの時刻とそのときのセットアップ機能バージョン（書かれていないアドレスは 0 と "---"）
      public readonly Dictionary<int, KeyValuePair<ulong, string>> SafetyStamps = new Dictionary<int, KeyValuePair<ulong, string>>();
    }

    /// <summary>89 安全メモリ読み出し / 88 安全メモリ書き込み / 1A 書き込み判定（セーフティモジュール付きの軸だけ）</summary>
    private string SafetyMemory(Axis a, string code, string data)
    {
      if (code == "89") return SafetyMemoryRead(a, data);
      if (code == "88") return SafetyMemoryWrite(a, data);
      switch (data.Length < 2 ? "" : data.Substring(0, 2))
      {
        case "00":
          // 実行: 第1・第2ステージが同じアドレス・サイズ・値なら書き込む（違えば失敗 03）。保護中は 80 と同じく 06
          if (!a.SafetyEditable) return Error("06");
          if (a.SafetyStage[1] == null || a.SafetyStage[2] == null) return Error("07");
          int size;
          Hex(a.SafetyStage[1], 0, 6, out a.SafetyWriteAddress);
          Hex(a.SafetyStage[1], 6, 2, out size);
          a.SafetyWriteValue = a.SafetyStage[1].Substring(10);
          a.SafetyWriteStatus = a.SafetyStage[1] == a.SafetyStage[2] ? 2 : 3;
          a.SafetyWriteUntil = clock.ElapsedMilliseconds + SafetyWriteMillis;
          if (a.SafetyWriteStatus == 2)
          {
            for (int i = 0; i < size; i++) a.Memory[a.SafetyWriteAddress + i] = Convert.ToByte(a.SafetyWriteValue.Substring(i * 2, 2), 16);
            a.SafetyStamps[a.SafetyWriteAddress] = new KeyValuePair<ulong, string>(
              (ulong)(DateTime.UtcNow - new DateTime(1970, 1, 1)).TotalMilliseconds, a.SetupVersion);
          }
          return "1A00";
        case "01":
          // 状態: 状態, アドレス, 値, 時刻, チェックサム, 版
          int status = a.SafetyWriteStatus != 0 && clock.ElapsedMilliseconds < a.SafetyWriteUntil ? 1 : a.SafetyWriteStatus;
          KeyValuePair<ulong, string> stamp = SafetyStamp(a, a.SafetyWriteAddress);
          return "1A01" + status.ToString("X2") + a.SafetyWriteAddress.ToString("X6") + a.SafetyWriteValue
            + stamp.Key.ToString("X16") + SafetyCheckSum(a).ToString("X4") + stamp.Value;
        case "02":
          // 完了通知: 受けたステージと判定を捨てる
          a.SafetyStage[1] = a.SafetyStage[2] = null;
          a.SafetyWriteStatus = 0;
          a.SafetyWriteValue = "";
          return "1A02";
        default: return Error("05");
      }
    }

    /// <summary>89: アドレス6桁+サイズ2桁+個数2桁。応答は値（サイズ x 2 桁ずつ）、時刻16桁、版3文字</summary>
    private string SafetyMemoryRead(Axis a, string data)
    {
      int addr, size, count;
      if (data.Length != 10 || !Hex(data, 0, 6, out addr) || !Hex(data, 6, 2, out size) || !Hex(data, 8, 2, out count)
          || (size != 1 && size != 2 && size != 4 && size != 8) || count == 0) return Error("05");
      RefreshRegisters(a);
      KeyValuePair<ulong, string> stamp = SafetyStamp(a, addr);
      return "89" + MemoryHex(a, addr, size * count) + stamp.Key.ToString("X16") + stamp.Value;
    }

    /// <summary>88: アドレス6桁+サイズ2桁+個数01+値+ステージ(01/02)。受けたステージを覚えて、受けたとおりに返す（保護中は 80 と同じく 06）</summary>
    private static string SafetyMemoryWrite(Axis a, string data)
    {
      int addr, size, count, stage, v;
      if (data.Length < 12 || !Hex(data, 0, 6, out addr) || !Hex(data, 6, 2, out size) || !Hex(data, 8, 2, out count)
          || count != 1 || data.Length != 12 + size * 2 || !Hex(data, data.Length - 2, 2, out stage) || stage < 1 || stage > 2
          || addr + size > SafetyParameterArea) return Error("05");
      for (int i = 0; i < size; i++)
      {
        if (!Hex(data, 10 + i * 2, 2, out v)) return Error("05");
      }
      if (!a.SafetyEditable) return Error("06");
      if (stage == 1) a.SafetyStage[2] = null;   // 第1ステージから受け直す
      a.SafetyStage[stage] = data.Substring(0, data.Length - 2);
      return "88" + data;
    }

    private static KeyValuePair<ulong, string> SafetyStamp(Axis a, int addr)
    {
      KeyValuePair<ulong, string> stamp;
      return a.SafetyStamps.TryGetValue(addr, out stamp) ? stamp : new KeyValuePair<ulong, string>(0, "---");
    }

    /// <summary>パラメータ領域（チェックサム自身を除く）のバイトの和の下位 16 ビット</summary>
    private static int SafetyCheckSum(Axis a)
    {
      int sum = 0;
      for (int i = 0; i < SafetyParameterArea; i++)
      {
        byte b;
        if (i != AddrSafetyCheckSum && i != AddrSafetyCheckSum + 1 && a.Memory.TryGetValue(i, out b)) sum += b;
      }
      return sum & 0xFFFF;
    }

    /// <summary>セーフティモジュール付きの軸はチェックサムをパラメータ領域の今の内容に合わせておく</summary>
    private static void UpdateSafetyCheckSum(Axis a)
    {
      if (a.SafetyModule) WriteValue(a, AddrSafetyCheckSum, 2, SafetyCheckSum(a));
    }
  }
}
