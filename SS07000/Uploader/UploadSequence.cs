/*
 * Uploads data files to a device's flash memory over a serial port, then updates a management area
 * and sends a reboot command. ExecDataUpload runs three stages in order: for each file, erase its
 * sectors and stream it out, then read it back chunk by chunk and compare; then read the
 * management area, bump per-file counters, append a CRC, rewrite and verify it; then reboot. Each
 * device command is a text line built by one of the *CommandSend methods, whose reply is parsed on
 * a short-lived thread through the shared fields execCommand, cmdResult and cmdRReadInfo. A
 * running count of processed steps goes to Progress, and GetSeqMaximum returns the total this
 * count reaches on a clean run.
 */
namespace CalvaVik.SetupSystem.SS07000.Uploader {
    using System;
    using System.IO;
    using System.IO.Ports;
    using System.Linq;
    using System.Threading;
    using System.Windows.Forms;
    using CalvaVik.SetupSystem.SS07000.Data;
    using CalvaVik.SetupSystem.SS00030;


    public class UploadSequence {
        /// <summary>
        /// Outcome of one command exchange. Most values come from the device's status line in
        /// recvResult; TIMEOUT and EXCEPTION also come from local read failures.
        /// </summary>
        private enum ResultEWCommand {
            SUCCESS = 0,
            FILE_TRANSFER,
            PARAM_ERROR,
            VERIFY,
            NO_CORRESPOND,
            TIMEOUT,
            HW_ERROR,
            EXCEPTION
        }
        /// <summary>
        /// Request and result of an "r" command: readSize is how many bytes recvData must read, and
        /// buf receives them.
        /// </summary>
        private class ResultRCommandInfo {
            public int readSize;
            public byte[] buf;
        }
        /// <summary>
        /// Selects how read() parses the reply. The letters match the command strings "e", "w", "r"
        /// and "b".
        /// </summary>
        private enum ExecCommand {
            None = 0,
            E,
            W,
            R,
            B
        }
        /// <summary>
        /// Used for both reads by recvData and recvResult; SerialPort.ReadTimeout is in
        /// milliseconds.
        /// </summary>
        public const int WRITE_TIMEOUT = 3000;
        public const int READ_TIMEOUT = 3000;

        /// <summary>
        /// Erase works per sector, and file data is sent and verified in chunks of this same size.
        /// That is why GetSeqMaximum can count one erase, one write and one verify step per sector.
        /// </summary>
        private const int SIZE_FLASH_SECTOR = 0x1000;
        private const int SIZE_RW_BUF = SIZE_FLASH_SECTOR;
        private const int SIZE_MANAGEMENTAREA = SIZE_FLASH_SECTOR;
        /// <summary>
        /// Attempts per operation in every retry loop; a loop that runs out leaves its counter
        /// equal to this value, which the callers test as failure.
        /// </summary>
        private const int COUNT_RETRY = 3;

        private UploaderCommonInfo info;

        /// <summary>
        /// Progress counter shared by every stage. Retry loops restore a saved copy before each
        /// attempt, so steps from a failed attempt are not counted twice.
        /// </summary>
        private int numOfProcSectors = 0;

        /// <summary>
        /// Must be set before the reply thread starts, because read() picks its parser from it.
        /// </summary>
        private ExecCommand execCommand = ExecCommand.None;
        /// <summary>
        /// Written by the reply thread and read by the sender after Join.
        /// </summary>
        private ResultEWCommand cmdResult = ResultEWCommand.SUCCESS;
        /// <summary>
        /// Replaced by readCommandSend before each "r" command; recvData fills its buffer.
        /// </summary>
        private ResultRCommandInfo cmdRReadInfo = null;

        //========================================================
        public UploadSequence() {
        }

        //========================================================
        public UploaderCommonInfo UploadInfo {
            get { return this.info; }
            set { this.info = value; }
        }
        //========================================================
        public SerialPort SPort { get; set; }
        //========================================================
        public IProgressNotifier<int> Progress { get; set; }
        //========================================================
        public int GetSeqMaximum() {
            // Must match the increments made by ExecDataUpload. Example: a 5000-byte file takes 2
            // sectors, so it adds 6. A missing file has size 0 and adds nothing.
            int sum = 0;
            foreach(UploadDataInfo di in this.UploadInfo.UploadDataInfos) {
                long sizePrg = this.getSizeProgram(di.FilePath);
                int numSector = this.getNumSector(sizePrg);
                sum += numSector * 3; //Erase + Write + Verify
            }
            // チェックサム領域データは読込み１回＋　書込み＆検証１回ずつ（・・・+４を算出）
            sum += 4;
            // The extra 4 are the management area steps: one read, one erase sector, one write and
            // one verify.
            return sum;
        }
        //========================================================
        public bool CheckConnectAmp(SerialPort sPort) {
            // Declared outside the loop so that after it, a value of COUNT_RETRY means no attempt
            // got the expected reply.
            int execCount = 0;
            for(execCount = 0; execCount < COUNT_RETRY; execCount++) {

                try {
                    // Sends only the port's NewLine to prompt a reply. Exceptions, including read
                    // timeouts, are swallowed so the next attempt runs.
                    sPort.WriteLine("");
                    // サーボアンプからのリターンメッセージ
                    // { "read error try again \n",
                    //   "read error type B1 \n, ", .....
                    //   "0xFB\n"  }
                    string result = sPort.ReadLine().Replace("\r", "").Replace("\n", "");
                    // Both line endings are stripped above, so this matches whatever NewLine
                    // setting the port uses.
                    if(result == "0xFB") {
                        // リトライした場合、リターンメッセージから正常命令受付（0xFB）を返却し内容をチェックすること
                        break;
                    }
                } catch(System.Exception) {

                }
            }
            if(execCount == COUNT_RETRY) {
                return false;
            }
            return true;
        }

        //========================================================
        public bool ExecDataUpload(SerialPort sPort) {
            // Progress is also used without a null check, so it must be set before calling this,
            // as well as UploadInfo.
            if(this.info == null) {
                return false;
            }

            this.SPort = sPort;

            //ﾌﾟﾛｸﾞﾚｽｶｳﾝﾄを初期化
            this.numOfProcSectors = 0;
            // Reports 0 so the display restarts before the first erase.
            this.Progress.Report(this.numOfProcSectors);

            // データファイルをアップロード
            if(!this.uploadDataFile()) {
                return false;
            }

            // 管理領域更新
            if(!this.updateManagementArea()) {
                return false;
            }

            // 再起動
            if(!this.sendRebootOperation()) {
                return false;
            }

            return true;
        }

        //========================================================
        private bool uploadDataFile() {
            // Stops at the first file that fails, so the management area is updated only after
            // every file is written and verified.
            foreach(UploadDataInfo sdi in this.UploadInfo.UploadDataInfos) {
                // データファイルのアップロード
                if(!this.uploadDataFile(sdi)) {
                    return false;
                }
            }
            return true;
        }
        //========================================================
        private bool uploadDataFile(UploadDataInfo info) {
            int addr = info.Address;
            long sizePrg = this.getSizeProgram(info.FilePath);
            bool flg = false;

            // Saved so each erase+write retry starts counting from the same point.
            int procSectorsBk = this.numOfProcSectors;
            // Erase and write are retried together, because a write needs freshly erased sectors.
            // Verification is not part of this loop; verifyFileData retries each chunk itself.
            for(int execCount = 0; execCount < COUNT_RETRY; execCount++) {
                // Erase Secter
                this.numOfProcSectors = procSectorsBk;
                flg = this.eraseData(addr, sizePrg);
                if(flg == true) {
                    // オペレーション書込み送信(Write)
                    flg = this.writeFileData(addr, info.FilePath);
                    if(flg == true) {
                        break;
                    }
                }
            }
            if(flg == false) {
                return flg;
            }

            // データを読込み、書込んだデータと一致チェックする
            flg = this.verifyFileData(addr, info.FilePath);
            if(flg == false) {
                return flg;
            }
            return true;
        }

        //========================================================
        private bool writeFileData(int addr, string filePath) {
            // Each attempt reopens the file, so the stream always starts at offset 0.
            FileStream fs = new FileStream(filePath, FileMode.Open, FileAccess.Read);

            bool flg = false;
            try {
                flg = this.writeCommandSend(addr, fs);
                if(flg == true) {
                    return true;
                }
            } catch {
            } finally {
                fs.Close();
            }
            return false;
        }
        //========================================================
        private bool verifyFileData(int addr, string filePath) {
            FileStream fs = new FileStream(filePath, FileMode.Open, FileAccess.Read);
            try {
                long sizePrg = fs.Length;
                int readSize = 0;
                while(readSize < sizePrg) {
                    // Allocated fresh each pass, so a short final chunk leaves zeros past rsize.
                    // verifyData's device buffer has zeros in the same places, which lets the
                    // full-length comparison succeed.
                    byte[] buf = new byte[SIZE_RW_BUF];
                    // ﾌﾟﾛｸﾞﾗﾑを分割して読込み（SIZE_RW_BUFづつ読込み）
                    int rsize = fs.Read(buf, 0, buf.Length);
                    if(rsize == 0) {
                        break;
                    }
                    // Chunks are SIZE_RW_BUF long and contiguous. Example: the second chunk of a
                    // file at 0x10000 is read back from 0x11000.
                    int rdAddr = addr + readSize;
                    bool verifyFlg = false;
                    // Only the failing chunk is re-read. Exceptions count as a failed attempt.
                    for(int execCount = 0; execCount < COUNT_RETRY; execCount++) {
                        try {
                            verifyFlg = this.verifyData(rdAddr, rsize, buf);
                            if(verifyFlg == true) {
                                break;
                            }
                        } catch {
                        }
                    }
                    if(verifyFlg == false) {
                        return false;
                    }

                    readSize += rsize;

                    //ﾌﾟﾛｸﾞﾚｽｶｳﾝﾄのｲﾝｸﾘﾒﾝﾄ
                    this.numOfProcSectors++;
                    this.Progress.Report(this.numOfProcSectors);
                }

            } finally {
                fs.Close();
            }
            return true;
        }

        //========================================================
        private bool updateManagementArea() {
            // The area is one sector, so the erase and the write-back each cover exactly one
            // sector.
            int addr = this.UploadInfo.ManagementAddress;
            int size = SIZE_MANAGEMENTAREA;
            byte[] wbuf = new byte[size];

            // サーバ内の管理領域を読込み
            bool flg = false;
            // The current contents must be read first, because only the counters of uploaded files
            // and the CRC change; every other byte is written back as read.
            flg = this.readMananmentArea(addr, size, wbuf);
            if(flg == false) {
                return false;
            }


            // 変更ファイル更新回数をインクリメント
            foreach(var di in this.UploadInfo.UploadDataInfos) {
                // Each file's counter is 2 bytes at offset ID*2, in BitConverter's byte order.
                // Example: ID 3 uses bytes 6 and 7; a count of 5 becomes 6. An ID whose offset
                // reaches past the buffer throws IndexOutOfRangeException.
                int sidx = di.ID * 2;
                byte[] byteCnt = new byte[] { wbuf[sidx], wbuf[sidx + 1] };
                ushort cnt = BitConverter.ToUInt16(byteCnt, 0);
                // In an unchecked context, 0xFFFF wraps to 0.
                cnt++;
                byte[] byteCnt2 = BitConverter.GetBytes(cnt);

                wbuf[sidx + 0] = byteCnt2[0];
                wbuf[sidx + 1] = byteCnt2[1];
            }

            // CRC値を算出
            ushort crcValue = this.calcCRCForDataUpload(wbuf, SIZE_MANAGEMENTAREA - 2);
            byte[] crcValue2 = BitConverter.GetBytes(crcValue);
            wbuf[SIZE_MANAGEMENTAREA - 2] = crcValue2[0];
            wbuf[SIZE_MANAGEMENTAREA - 1] = crcValue2[1];


            // 管理データ書込み操作
            flg = this.writeMananmentArea(addr, size, wbuf);
            if(flg == false) {
                return false;
            }


            // 書込み＆検証
            flg = this.verifyMananmentArea(addr, size, wbuf);
            if(flg == false) {
                return false;
            }

            return true;
        }
        //========================================================
        private bool readMananmentArea(int addr, int size, byte[] rbuf) {
            // Retries up to COUNT_RETRY times, with exceptions treated as failed attempts. The
            // progress step is counted once, only after success.
            int execCount = 0;
            // サーボアンプ内部フラッシュメモリ内の管理領域データを読込み
            for(execCount = 0; execCount < COUNT_RETRY; execCount++) {
                try {
                    if(this.readCommandSend(addr, size, rbuf) == true) {
                        break;
                    }
                } catch {
                }
            }
            if(execCount == COUNT_RETRY) {
                return false;
            }
            this.numOfProcSectors++;
            this.Progress.Report(this.numOfProcSectors);

            return true;
        }
        //========================================================
        private bool writeMananmentArea(int addr, int size, byte[] wbuf) {
            bool flg = false;
            // Restored before each attempt. The erase and write both count steps, and this keeps
            // failed attempts out of the total.
            int procSectorsBk = this.numOfProcSectors;

            int execCount = 0;
            for(execCount = 0; execCount < COUNT_RETRY; execCount++) {
                // 該当データ先頭アドレスからセクター削除
                this.numOfProcSectors = procSectorsBk;
                // The int size is widened to long. SIZE_MANAGEMENTAREA is one sector, so one erase
                // is sent.
                flg = this.eraseData(addr, size);

                // オペレーション書込み送信(Write)
                if(flg == true) {
                    flg = this.writeCommandSend(addr, size, wbuf);
                    if(flg == true) {
                        break;
                    }
                }
            }
            if(execCount == COUNT_RETRY) {
                return false;
            }
            return true;
        }
        //========================================================
        private bool verifyMananmentArea(int addr, int size, byte[] tgtbuf) {
            int execCount = 0;
            // Unlike the file verify loop, there is no try/catch here, so an exception from the
            // port leaves this method.
            for(execCount = 0; execCount < COUNT_RETRY; execCount++) {
                // データチェック
                if(this.verifyData(addr, size, tgtbuf) == true) {
                    // 成功したらﾙｰﾌﾟを抜ける
                    break;
                }
            }
            if(execCount == COUNT_RETRY) {
                return false;
            }

            this.numOfProcSectors++;
            this.Progress.Report(this.numOfProcSectors);

            return true;
        }
        //========================================================
        private ushort calcCRCForDataUpload(byte[] buf, int size) {
            // Bitwise CRC-16 processed least significant bit first: each byte is XORed into the
            // low bits, then 8 shift steps apply the polynomial whenever the dropped bit is 1. The
            // register starts at 0xFFFF, and the result is XORed with 0xFFFF.
            uint polynomialTable = 0x8408;
            uint crcInit = 0xFFFF;
            uint crcXorOut = 0xFFFF;

            uint crc16 = crcInit;
            for(int i = 0; i < size; i++) {
                crc16 = crc16 ^ buf[i];
                for(int j = 0; j < 8; j++) {
                    if((crc16 & 0x0001) != 0) {
                        crc16 = (crc16 >> 1) ^ polynomialTable;
                    } else {
                        crc16 = crc16 >> 1;
                    }
                }
            }
            // The value fits in 16 bits because the register starts at 16 bits, the polynomial is
            // under 0x10000, and shifts only move bits right.
            return (ushort)(crc16 ^ crcXorOut);
        }

        //========================================================
        private bool sendRebootOperation() {
            int execCount = 0;
            for(execCount = 0; execCount < COUNT_RETRY; execCount++) {
                // rebootCommandSend fails only when writing the command throws. The reply is read,
                // but its status is not checked.
                if(rebootCommandSend() == true) {
                    break;
                }
            }
            if(execCount == COUNT_RETRY) {
                return false;
            }
            return true;
        }
        //========================================================
        private bool eraseData(int addr, long size) {
            // ファイルに対するセクター数
            int numSector = this.getNumSector(size);

            // ファイルをｾｸﾀｰｻｲｽﾞ分割し、指定の領域をｾｸﾀｰ削除
            for(int secCount = 0; secCount < numSector; secCount++) {
                try {
                    // セクター削除操作
                    int tgtAddr = addr + (SIZE_FLASH_SECTOR * secCount);
                    if(this.eraseCommandSend(tgtAddr) == false) {
                        return false;
                    }
                } catch {
                    return false;
                }

                //ﾌﾟﾛｸﾞﾚｽｶｳﾝﾄのｲﾝｸﾘﾒﾝﾄ
                this.numOfProcSectors++;
                this.Progress.Report(this.numOfProcSectors);
            }

            return true;
        }
        //========================================================
        private bool verifyData(int addr, int size, byte[] tgtbuf) {
            // サーボアンプ内部フラッシュメモリ内のデータを１セクタづつ読込み
            byte[] buf = new byte[SIZE_RW_BUF];
            // readCommandSend copies only size bytes, so the rest of buf stays zero.
            if(this.readCommandSend(addr, size, buf) == false) {
                return false;
            }
            bool areEqual = tgtbuf.SequenceEqual(buf);
            if(areEqual == false) {
                return false;
            }

            return true;
        }
        //========================================================
        private bool eraseCommandSend(int address) {
            // Addresses are sent as "0x" plus 8 uppercase hex digits. Example: 4096 becomes "e
            // 0x00001000".
            string addressString = "0x" + address.ToString("X8");
            Thread tr = new Thread(read);
            string execCmd = string.Format("e {0}", addressString);
            this.execCommand = ExecCommand.E;
            this.SPort.Write(execCmd + "\r\n");

            // Start then immediate Join, so the call is synchronous. The thread only runs read(),
            // which reports through cmdResult.
            tr.Start();
            tr.Join();

            if(this.cmdResult != ResultEWCommand.SUCCESS) {
                return false;
            }
            return true;
        }
        //========================================================
        private bool writeCommandSend(int address, FileStream fs) {
            // The whole file length is declared in the command. The loop below must then send
            // exactly that many bytes before the reply is read.
            long size = fs.Length;

            string addressString = "0x" + address.ToString("X8");
            string sizeString = "0x" + size.ToString("X8");
            string cmdString = string.Format("w {0} {1}", addressString, sizeString);
            Thread tr = new Thread(read);
            this.execCommand = ExecCommand.W;
            this.SPort.Write(cmdString + "\r\n");

            // SIZE_RW_BUFづつ読込んで送信
            byte[] buf = new byte[SIZE_RW_BUF];
            int readSize = 0;
            while(readSize < size) {
                int rbytes = fs.Read(buf, 0, buf.Length);
                if(rbytes == 0) {
                    break;
                }

                readSize += rbytes;
                // Each chunk read counts as one step. With SIZE_RW_BUF equal to the sector size,
                // this matches the write count in GetSeqMaximum.
                this.SPort.Write(buf, 0, rbytes);

                //ﾌﾟﾛｸﾞﾚｽｶｳﾝﾄのｲﾝｸﾘﾒﾝﾄ
                this.numOfProcSectors++;
                this.Progress.Report(this.numOfProcSectors);
            }

            // The status reply is read only after the whole payload has gone out.
            tr.Start();
            tr.Join();

            if(this.cmdResult != ResultEWCommand.SUCCESS) {
                return false;
            }

            return true;
        }
        //========================================================
        private bool writeCommandSend(int address, int size, byte[] wbuf) {
            string addressString = "0x" + address.ToString("X8");
            string sizeString = "0x" + size.ToString("X8");
            string cmdString = string.Format("w {0} {1}", addressString, sizeString);
            Thread tr = new Thread(read);
            this.execCommand = ExecCommand.W;
            this.SPort.Write(cmdString + "\r\n");
            // Sends size bytes from wbuf, so wbuf must hold at least size bytes.
            this.SPort.Write(wbuf, 0, size);

            tr.Start();
            tr.Join();

            if(this.cmdResult != ResultEWCommand.SUCCESS) {
                return false;
            }

            //ﾌﾟﾛｸﾞﾚｽｶｳﾝﾄのｲﾝｸﾘﾒﾝﾄ
            this.numOfProcSectors++;
            this.Progress.Report(this.numOfProcSectors);

            return true;
        }
        //========================================================
        private bool readCommandSend(int address, int size, byte[] buf) {
            string addressString = "0x" + address.ToString("X8");
            string sizeString = "0x" + size.ToString("X8");
            string cmdString = string.Format("r {0} {1}", addressString, sizeString);
            Thread tr = new Thread(read);
            this.execCommand = ExecCommand.R;
            this.SPort.Write(cmdString + "\r\n");

            // Must be in place before the thread starts, because recvData reads readSize and fills
            // buf.
            this.cmdRReadInfo = new ResultRCommandInfo();
            this.cmdRReadInfo.readSize = size;
            this.cmdRReadInfo.buf = new byte[size];

            tr.Start();
            tr.Join();

            if(this.cmdResult != ResultEWCommand.SUCCESS) {
                return false;
            }

            // buf転記
            Array.Copy(this.cmdRReadInfo.buf, buf, size);

            return true;
        }
        //========================================================
        private bool rebootCommandSend() {
            Thread tr = new Thread(read);
            this.execCommand = ExecCommand.B;
            try {
                // Only a failed write returns false. The reply below is awaited, and the method
                // returns true whatever status it carries.
                this.SPort.Write("b\r\n");
            } catch {
                return false;
            }
            tr.Start();
            tr.Join();
            return true;
        }
        //========================================================
        private void read() {
            this.cmdResult = ResultEWCommand.SUCCESS;
            // R replies are raw data bytes. Every other command, W included through default, gets
            // a single status line.
            switch(this.execCommand) {
                case ExecCommand.R:
                    this.cmdResult = this.recvData();
                    break;
                case ExecCommand.E:
                case ExecCommand.B:
                default:
                    this.cmdResult = this.recvResult();
                    break;
            }
        }
        //========================================================
        private ResultEWCommand recvData() {
            ResultEWCommand ret = ResultEWCommand.EXCEPTION;
            int bufIdx = 0;
            if(cmdRReadInfo == null) {
                return ResultEWCommand.EXCEPTION;
            }
            this.SPort.ReadTimeout = WRITE_TIMEOUT;
            try {
                // Reads exactly readSize bytes one at a time. A read timeout inside the loop
                // throws TimeoutException before the count is reached, giving TIMEOUT.
                for(bufIdx = 0; bufIdx < cmdRReadInfo.readSize; bufIdx++) {
                    int ch = this.SPort.ReadByte();
                    if(ch < 0) {
                        break;
                    }
                    cmdRReadInfo.buf[bufIdx] = (byte)(ch & 0xFF);
                }
                // The byte count alone decides success. There is no status line after the data.
                ret = bufIdx == cmdRReadInfo.readSize ? ResultEWCommand.SUCCESS : ResultEWCommand.TIMEOUT;
            } catch(TimeoutException) {
                if(bufIdx != cmdRReadInfo.readSize) {
                    ret = ResultEWCommand.TIMEOUT;
                } else {
                    ret = ResultEWCommand.SUCCESS;
                }
            } catch(Exception) {
                ret = ResultEWCommand.EXCEPTION;
            }
            return ret;
        }
        //========================================================
        private ResultEWCommand recvResult() {
            ResultEWCommand ret = ResultEWCommand.EXCEPTION;
            this.SPort.ReadTimeout = WRITE_TIMEOUT;
            try {
                // ReadLine removes only the port's NewLine, so each case below keeps a trailing
                // "\r". The cases match only while the device ends lines with "\r" plus that
                // NewLine.
                string str = this.SPort.ReadLine();
                switch(str) {
                    case "0x00\r":
                        ret = ResultEWCommand.SUCCESS;
                        break;
                    case "0xFF\r":
                        ret = ResultEWCommand.FILE_TRANSFER;
                        break;
                    case "0xFE\r":
                        ret = ResultEWCommand.PARAM_ERROR;
                        break;
                    case "0xFC\r":
                        ret = ResultEWCommand.VERIFY;
                        break;
                    case "0xFB\r":
                        ret = ResultEWCommand.NO_CORRESPOND;
                        break;
                    case "0xFA\r":
                        ret = ResultEWCommand.TIMEOUT;
                        break;
                    case "0xF8\r":
                        ret = ResultEWCommand.HW_ERROR;
                        break;
                    // Any other line, including an unexpected echo, counts as EXCEPTION.
                    default:
                        ret = ResultEWCommand.EXCEPTION;
                        break;
                }
            } catch(TimeoutException) {
                ret = ResultEWCommand.TIMEOUT;
            } catch(Exception) {
                ret = ResultEWCommand.EXCEPTION;
            }
            return ret;
        }
        //========================================================
        /// <summary>
        /// ファイルに対するセクター数を算出
        /// </summary>
        /// <param name="size">対象ファイルサイズ</param>
        /// <returns></returns>
        private int getNumSector(long size) {
            // Ceiling division. Example: 8192 gives 2, 8193 gives 3, and 0 gives 0.
            int numSector = (int)(size / SIZE_FLASH_SECTOR);
            numSector += (size % SIZE_FLASH_SECTOR) == 0 ? 0 : 1;

            return numSector;
        }
        //========================================================
        /// <summary>
        /// ファイルサイズ取得
        /// </summary>
        /// <param name="file">対象ファイル</param>
        /// <returns></returns>
        private long getSizeProgram(string file) {
            // A missing file counts as size 0, so its sectors add nothing to GetSeqMaximum or to
            // the erase count.
            if(!File.Exists(file)) {
                return 0;
            }
            FileInfo fi = new FileInfo(file);
            return fi.Length;
        }

    }
}
