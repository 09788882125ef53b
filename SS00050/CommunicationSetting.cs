/*
 * Holds process-wide tuning values for serial and Ethernet communication: the serial frame format
 * (8 data bits, even parity, one stop bit), retry counts, and timeouts in milliseconds.
 * AmpStatusManager reads CONNECTION_CHECK_TIME and NETWORK_CONNECTION_CHECK_TIME and converts them
 * to ticks to decide when an axis is overdue. The fields are static but not readonly, so an
 * assignment anywhere changes the value for every later reader in the process.
 */
namespace CalvaVik.SetupSystem.SS00050 {
    using System.IO.Ports;
    
    
    internal static class CommunicationSetting {
        
        //--------- COMポート通信時の設定 -------------------------------------------
        //データ通信ビット数[bit]
        internal static int PORT_DATA_BITS = 8; 
        
        //パリティ
        internal static Parity PORT_PARITY = Parity.Even;
        
        //ストップビットのサイズ
        internal static StopBits PORT_STOP_BITS = StopBits.One; 
        
        //--------- 伝送時の設定 -----------------------------------------------
        //データ送信失敗時の再送回数[回]
        internal static byte RETRY_COUNT = 2;
        
        //1フレーム送信時のタイムアウト時間[ms]
        internal static int FRAME_TIMEOUT = 50;
        
        //レスポンスなしと判断するまでのタイムアウト[ms]
        internal static int NO_RESPONSE_TIMEOUT = 300;
        
        //ステータスリクエストの発行間隔[ms]。この時間空いていたらAmp接続切れとして扱う
        internal static int CONNECTION_CHECK_TIME = 3000;
        
        //--------- Ethernet通信時の設定 -------------------------------------------
        //送信待ち時間(ms)
        internal static int NETWORK_SEND_TIMEOUT = 22000;
        
        //受信待ち時間(ms)
        internal static int NETWORK_RECEIVE_TIMEOUT = 22000;
        
        //ステータスリクエストの発行間隔[ms]。この時間空いていたらAmp接続切れとして扱う
        internal static int NETWORK_CONNECTION_CHECK_TIME = 3000;
        
        //データ送信失敗時の再送回数[回]
        internal static byte NETWORK_RETRY_COUNT = 3;
        
        //ping送信時の送信待ち時間(ms
        internal static int NETWORK_PING_CHECK_TIME = 500;
        
        //ping送信失敗時の再送時間[回]
        internal static byte NETWORK_PING_RETRY_COUNT = 3;
    }
}
