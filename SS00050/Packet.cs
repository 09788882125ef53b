/*
 * Builds and validates the framed ASCII messages exchanged with amplifiers. A frame is STX, the
 * axis as one hex character, two control bytes, the service text, a four-digit hex CRC for safety
 * services, ETX and a BCC byte. MakeCommand assembles outgoing frames. CheckRecvComplete gathers
 * incoming bytes across calls until ETX and the BCC have arrived, then CheckPacket validates
 * length, BCC, axis, control bytes and service code in that order. GetCommandServise and
 * GetCommandCode extract parts of a reply.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;

using CalvaVik.SetupSystem.SS00051;

namespace CalvaVik.SetupSystem.SS00050 {
  /// <summary>
  /// 1コマンド分の送受信データクラス
  /// </summary>
  public static class Packet {
    // STX,Axis,Ctrl,Service[N],CRC[4],ETX,s[1]
    #region メソッド

    #region コマンド生成
    /// <summary>
    /// 指定軸、サービス列からフォーマットに則ったバイト列を返す。
    /// </summary>
    /// <param name="axis"></param>
    /// <param name="service"></param>
    /// <returns></returns>
    public static byte[] MakeCommand(byte axis, byte[] service) {
      // ヘッダからBCC迄を格納するバイト配列を定義
      string servicecode = GetServiceCode(service);
      bool isSafetyService = CalvaVik.SetupSystem.SS00051.Service.IsSafetyService(servicecode);
      // STX, axis, two control bytes, service, optional CRC, ETX and BCC, e.g. a 10-byte
      // non-safety service gives 16 bytes.
      int commandLength = 1 + 1 + 2 + service.Length + (isSafetyService ? 4 : 0) + 1 + 1;

      byte[] command = new byte[commandLength];

      // ヘッダ部の定義をセットする
      command[0] = 0x02;
      // Only the first hex character of the axis is used, e.g. 10 becomes 'A'.
      command[1] = Encoding.ASCII.GetBytes(axis.ToString("X"))[0];
      // Outgoing control bytes are ASCII "00"; replies must carry "80" instead (see
      // CheckCtrlField).
      command[2] = 0x30;
      command[3] = 0x30;
      // サービス部のセットをコピーして編集処理する
      Array.Copy(service, 0, command, 4, service.Length);

      // セーフティサービスの場合はCRCを付与する
      if (isSafetyService) {
        // The CRC covers the axis, control bytes and service, and is stored as four uppercase hex
        // characters just before ETX.
        ushort calculatedCrc = Crc16.Calc(command, 1, 3 + service.Length);		// axis, ctrl, service
        byte[] chkByte = Encoding.ASCII.GetBytes(calculatedCrc.ToString("X4"));
        Array.Copy(chkByte, 0, command, command.Length - 2 - 4, 4);
      }

      // チェックする文字列をセットする
      command[command.Length - 2] = 0x03;
      // BCCの作成
      byte bcc = 0;
      // BCC is the XOR of every byte after STX up to and including ETX; CheckBccField recomputes
      // it the same way.
      for (int i = 1; i <= command.Length - 2; i++) {
        bcc = (byte)(bcc ^ command[i]);
      }
      command[command.Length - 1] = bcc;

      return command;
    }
    /// <summary>
    /// 指定軸、サービス列からフォーマットに則ったバイト列を返す。
    /// </summary>
    /// <param name="axis"></param>
    /// <param name="service"></param>
    /// <returns></returns>
    public static byte[] MakeCommand(byte axis, string service) {
      return MakeCommand(axis, Encoding.ASCII.GetBytes(service));
    }
    /// <summary>
    /// 指定軸、サービス列からフォーマットに則った文字列を返す。
    /// </summary>
    /// <param name="axis"></param>
    /// <param name="service"></param>
    /// <returns></returns>
    public static string MakeCommandString(byte axis, byte[] service) {
      return Encoding.ASCII.GetString(Packet.MakeCommand(axis, service));
    }
    /// <summary>
    /// 指定軸、サービス列からフォーマットに則った文字列を返す。
    /// </summary>
    /// <param name="axis"></param>
    /// <param name="service"></param>
    /// <returns></returns>
    public static string MakeCommandString(byte axis, string service) {
      return Encoding.ASCII.GetString(Packet.MakeCommand(axis, Encoding.ASCII.GetBytes(service)));
    }
    #endregion

    #region 受信データの妥当性チェック
    /// <summary>
    /// 受信完了判定処理
    /// </summary>
    /// <param name="recv"></param>
    /// <param name="arlValidData"></param>
    /// <param name="sendAxis"></param>
    /// <returns></returns>
    public static CommunicationResult CheckRecvComplete(byte[] recv, ArrayList arlValidData, byte sendAxis) {
      // arlValidData carries bytes across calls, so a reply may arrive in any number of chunks; an
      // empty list means STX has not been seen yet.
      int header = 0;
      if (arlValidData.Count == 0) {
        // ストック中の受信データがないならSTXが取り込まれていないとして処理
        header = Array.IndexOf<byte>(recv, 0x02);
        if (header < 0) {
          return CommunicationResult.None;
        } else {
          arlValidData.Add(recv[header]);
          header++;
        }
      }

      bool isComplete = false;
      // Each step tests the last stored byte: until it is ETX, control codes other than ETX end
      // the reply with ReceiveDataError; the byte after ETX is the BCC, accepted whatever its
      // value, and completes the frame.
      for (int index = header; index <= recv.Length - 1; index++) {
        isComplete = ((byte)arlValidData[arlValidData.Count - 1] == 0x03);

        if (!isComplete) {
          if ((recv[index] >= 0x00 && recv[index] <= 0x02) ||
              (recv[index] >= 0x04 && recv[index] <= 0x1F)) {
            return CommunicationResult.ReceiveDataError;
          }
        }
        // 受信バッファの末尾に受信データを入れる
        arlValidData.Add(recv[index]);

        if (isComplete) {
          // Bytes after the BCC in the same chunk are ignored.
          return CheckPacket((byte[])arlValidData.ToArray(typeof(byte)), sendAxis);
        }
      }
      return CommunicationResult.None;
    }

    /// <summary>
    /// 受信完了判定処理
    /// </summary>
    /// <param name="recv"></param>
    /// <param name="responseBytes"></param>
    /// <param name="axis"></param>
    /// <returns></returns>
    public static CommunicationResult CheckRecvComplete(byte[] recv, uint recvLen, List<byte> responseBytes, byte axis)
    {
      // Same as the ArrayList overload, except that only the first recvLen bytes count and the
      // axis is passed as a number.
      int header = 0;
      if (responseBytes.Count == 0)
      {
        // ストック中の受信データがないならSTXが取り込まれていないとして処理
        header = Array.IndexOf<byte>(recv, 0x02);
        // An STX found at or past recvLen lies outside the valid data and is treated as absent.
        if (header < 0 || recvLen <= header)
        {
          return CommunicationResult.None;
        }
        else
        {
          responseBytes.Add(recv[header]);
          header++;
        }
      }

      bool isComplete = false;
      for (int index = header; index < recvLen; index++)
      {
        isComplete = (responseBytes[responseBytes.Count-1] == 0x03);

        if (!isComplete)
        {
          if ((recv[index] >= 0x00 && recv[index] <= 0x02) ||
              (recv[index] >= 0x04 && recv[index] <= 0x1F))
          {
            return CommunicationResult.ReceiveDataError;
          }
        }
        // 受信バッファの末尾に受信データを入れる
        responseBytes.Add(recv[index]);

        if (isComplete)
        {
          byte sendAxis = Convert.ToByte(Convert.ToChar(axis.ToString("X"))); // byteの"8"は16進数の8(10進：8)になってしまう
          return CheckPacket(responseBytes.ToArray(), sendAxis);
        }
      }
      return CommunicationResult.None;
    }
    #endregion

    #region 受信データをサービス情報に変換
    /// <summary>
    /// 応答のコードを切り出す
    /// </summary>
    /// <param name="command"></param>
    /// <returns></returns>
    public static string GetCommandCode(byte[] command) {
      // A frame shorter than 6 bytes has no code, giving null.
      if (command.Length < 4 + 2) {
        return null;
      } else {
        return Encoding.ASCII.GetString(command, 4, 2);
      }
    }
    /// <summary>
    /// 応答のサービス情報を切り出す。
    /// </summary>
    /// <param name="command"></param>
    public static byte[] GetCommandServise(byte[] command) {
      // コードを切り出す
      string servicecode = Packet.GetCommandCode(command);
      bool isSafetyService = CalvaVik.SetupSystem.SS00051.Service.IsSafetyService(servicecode);
      // Excludes the 4 header bytes, ETX, BCC and, for safety codes, the CRC; e.g. a 16-byte reply
      // without CRC gives 10 bytes starting at index 4.
      int servicesize = command.Length - (4 + 2) - (isSafetyService ? 4 : 0);

      byte[] service = new byte[servicesize];
      Array.Copy(command, 4, service, 0, service.Length);

      return service;
    }
    /// <summary>
    /// サービスよりサービスコードを切り出す。
    /// </summary>
    /// <param name="service"></param>
    /// <returns></returns>
    public static string GetServiceCode(byte[] service) {
      if (service.Length < 2) {
        return null;
      } else {
        return Encoding.ASCII.GetString(service, 0, 2);
      }
    }
    #endregion

    #endregion

    #region プライベートメソッド
    private static CommunicationResult CheckPacket(byte[] command, byte sendAxis) {
      // データ部のサイズのチェック
      if (command.Length < 8) {
        // 8 bytes is the shortest frame accepted: 4 header bytes, a 2-character code, ETX and BCC.
        return CommunicationResult.FormatError;
      }

      // Checks run in order and the first failure is returned; None from a check means it passed.
      CommunicationResult ret = CommunicationResult.None;
      ret = CheckBccField(command);
      if (ret != CommunicationResult.None) {
        return ret;
      }

      ret = Packet.CheckAxisField(command, sendAxis);
      if (ret != CommunicationResult.None) {
        return ret;
      }

      ret = Packet.CheckCtrlField(command);
      if (ret != CommunicationResult.None) {
        return ret;
      }

      ret = Packet.CheckServiceField(command);
      if (ret != CommunicationResult.None) {
        return ret;
      }
      return CommunicationResult.Success;
    }
    /// <summary>
    /// BCCチェック処理
    /// </summary>
    /// <param name="command"></param>
    /// <returns></returns>
    private static CommunicationResult CheckBccField(byte[] command) {
      // BCC計算
      byte bcc = 0x00;
      for (int index = 1; index <= command.Length - 2; index++) {
        bcc = (byte)(bcc ^ command[index]);
      }
      // 比較
      if (bcc != command[command.Length - 1]) {
        return CommunicationResult.CheckSumError;
      }
      return CommunicationResult.None;
    }
    /// <summary>
    /// 軸チェック
    /// </summary>
    /// <param name="command"></param>
    /// <param name="sendAxis"></param>
    /// <returns></returns>
    private static CommunicationResult CheckAxisField(byte[] command, byte sendAxis) {
      // sendAxis is the expected axis character, not the axis number.
      if (command[1] != sendAxis) {
        return CommunicationResult.ReceiveDataError;
      }
      return CommunicationResult.None;
    }
    /// <summary>
    /// ホストコントローラ識別子チェック
    /// </summary>
    /// <param name="command"></param>
    /// <returns></returns>
    private static CommunicationResult CheckCtrlField(byte[] command) {
      // Replies must carry 0x38 0x30 (ASCII "80") in the control bytes, unlike the "00" sent.
      if ((command[2] != 0x38) || (command[3] != 0x30)) {
        return CommunicationResult.ReceiveDataError;
      }
      return CommunicationResult.None;
    }
    /// <summary>
    /// サービス情報部チェック
    /// </summary>
    /// <param name="command"></param>
    /// <returns></returns>
    private static CommunicationResult CheckServiceField(byte[] command) {
      // サービスコードのチェック
      string servicecode = GetCommandCode(command);
      // An unknown code is a data error; a safety service also gets a CRC check, and the error
      // response code yields ServiceResponseError, which SendCommand does not retry.
      CalvaVik.SetupSystem.SS00051.IService seletedService = CalvaVik.SetupSystem.SS00051.Service.GetService(servicecode);
      // サービスコードが存在しない場合はエラーとする
      if (seletedService == null) {
        return CommunicationResult.ReceiveDataError;
      }
      // セーフティサービスの場合はCRCチェックをする
      bool isSafetyService = seletedService is ISafetyService;
      if (isSafetyService) {
        CommunicationResult res = CheckCrcField(command);
        if (res != CommunicationResult.None) {
          return res;
        }
      }

      // 受信データコード判定でレスポンスエラーのチェック
      if (servicecode.Equals(CalvaVik.SetupSystem.SS00051.Service.ErrorResponseService.ServiceCode)) {
        return CommunicationResult.ServiceResponseError;
      }

      return CommunicationResult.None;
    }
    /// <summary>
    /// CRC付きメッセージの検証
    /// </summary>
    /// <param name="command"></param>
    /// <returns></returns>
    private static CommunicationResult CheckCrcField(byte[] command) {
      // 最小電文長(STX/Axis/Ctrl/Code/CRC[4]/ETX/BCC)
      if (command.Length < 1 + 1 + 2 + 2 + 4 + 1 + 1) {
        // Shortest CRC frame is 14 bytes: STX, axis, 2 control bytes, 2-character code, 4 CRC
        // characters, ETX and BCC.
        return CommunicationResult.CheckSumError;
      }

      // メッセージ末尾に4桁で乗せられているCRC
      var srcByte = Encoding.ASCII.GetString(command, command.Length - 2 - 4, 4);
      ushort srcWord = 0;
      // A CRC field that is not hexadecimal counts as a checksum error.
      if (!ushort.TryParse(srcByte, NumberStyles.HexNumber, null, out srcWord)) {
        return CommunicationResult.CheckSumError;
      }

      // 対象は Axis からサービス末尾までとする
      ushort calcWord = Crc16.Calc(command, 1, command.Length - 1 - 4 - 1 - 1);
      // The computed CRC covers Length-7 bytes from index 1, e.g. in a 20-byte frame bytes 1 to
      // 13, with the CRC text at 14 to 17, ETX at 18 and BCC at 19.
      if (srcWord != calcWord) {
        return CommunicationResult.CheckSumError;
      }
      return CommunicationResult.None;
    }
    #endregion
  }
}
