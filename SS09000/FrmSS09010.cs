/*
 * Dialog that either reads the amplifier's EEPROM address range into a text file or writes such a
 * file back into amplifier memory, depending on TransferMode. PrepareLoad asks for a password only
 * in the write direction, and OnLoad then sets the title, the mode label and a default path under
 * FilePath. The Transfer button runs TransferToFile or TransferToAmp and treats any exception as a
 * logged failure. The form closes with OK only when the transfer succeeds. Both directions pass
 * requests of up to 32 one-byte items to the inherited Send, using the axis number parsed as hex.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Text;
using System.Windows.Forms;

using CalvaVik.SetupSystem.SS00000;
using CalvaVik.SetupSystem.SS00001;
using CalvaVik.SetupSystem.SS00002;
using CalvaVik.SetupSystem.SS00050;
using CalvaVik.SetupSystem.SS00051;
using CalvaVik.SetupSystem.SS00051.Services;
using CalvaVik.SetupSystem.SS00100;
using CalvaVik.SetupSystem.SS00140;

namespace CalvaVik.SetupSystem.SS09000
{
    /// <summary>
    /// フラッシュファイル転送（ダイレクトメモリ／サイドパネルから開く）
    /// アンプの EEPROM 領域（TBL_010_Amp の EEPROMFrom～EEPROMTo）をファイルへ保存し（ToFile）、
    /// ファイルの内容をアンプへ書き込む（ToAmp）。
    /// ファイルは 1 行に「アドレス(16進6桁):データ(1バイト2桁の16進)」を並べたテキスト。
    /// </summary>
    public class FrmSS09010 : FrmSS00101
    {
        /// <summary>1 回の読み込み要求で読むバイト数</summary>
        private const byte READ_BYTES = 32;
        /// <summary>1 回の書き込み要求に入れるサービス数（1 バイトずつ）</summary>
        private const int WRITE_BYTES = 32;

        private readonly Label lblMode = new Label();
        private readonly TextBox txtPath = new TextBox();
        private readonly Button btnRefer = new Button();
        private readonly Button btnTransfer = new Button();
        private readonly Button btnCancel = new Button();

        /// <summary>
        /// Defaults to writing to the amplifier. Set TransferMode before PrepareLoad and before the
        /// form is shown, because both read it.
        /// </summary>
        private FrmSS00140.TypeTransferMode tranMode = FrmSS00140.TypeTransferMode.ToAmp;

        public FrmSS09010()
        {
            // 基底の pnlBase（上端にアンプ/モータ型式）の下に並べる
            this.lblMode.SetBounds(12, 52, 400, 18);
            this.txtPath.SetBounds(12, 76, 320, 20);
            this.txtPath.Name = "txtPath";
            this.btnRefer.SetBounds(338, 74, 75, 23);
            this.btnRefer.Text = "Browse...";
            this.btnTransfer.SetBounds(257, 110, 75, 23);
            this.btnTransfer.Text = "Transfer";
            this.btnTransfer.Name = "btnTransfer";
            this.btnCancel.SetBounds(338, 110, 75, 23);
            this.btnCancel.Text = "Cancel";
            // Cancel closes the dialog through its DialogResult without a handler. Transfer sets
            // DialogResult itself only after success, so a failure leaves the dialog open.
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnRefer.Click += new EventHandler(btnRefer_Click);
            this.btnTransfer.Click += new EventHandler(btnTransfer_Click);
            this.pnlBase.Controls.AddRange(new Control[] { lblMode, txtPath, btnRefer, btnTransfer, btnCancel });
            this.AcceptButton = btnTransfer;
            this.CancelButton = btnCancel;
            this.ClientSize = new Size(425, 145);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
        }

        /// <summary>
        /// 処理モード
        /// </summary>
        public FrmSS00140.TypeTransferMode TransferMode
        {
            get { return this.tranMode; }
            set { this.tranMode = value; }
        }

        /// <summary>
        /// 表示前準備：アンプへ書き込むときはパスワードを確認する
        /// </summary>
        public override bool PrepareLoad()
        {
            // Only the write direction needs the password; reading to a file always proceeds.
            if (this.tranMode == FrmSS00140.TypeTransferMode.ToAmp)
            {
                return this.Axis.PasswordCheck(this);
            }
            return true;
        }

        /// <summary>
        /// 表示時：FilePath（フラッシュファイルのフォルダ）の下に軸ごとのファイル名を既定にする
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            string kind = SystemConstant.FILE_NAME[(int)SystemConstant.FILE_KBN.FLASH];
            this.Text = kind + " - " + this.Axis.AxisNo;
            this.lblMode.Text = (this.tranMode == FrmSS00140.TypeTransferMode.ToFile ? "Servo amplifier -> file" : "File -> servo amplifier");
            if (!string.IsNullOrEmpty(this.FilePath))
            {
                // The default is a file named "Axis" plus the axis number text and the flash
                // extension inside FilePath. With no FilePath the box stays as it was.
                this.txtPath.Text = Path.Combine(this.FilePath,
                    "Axis" + this.Axis.AxisNo + "." + SystemConstant.FILE_EXT[(int)SystemConstant.FILE_KBN.FLASH]);
            }
        }

        private void btnRefer_Click(object sender, EventArgs e)
        {
            FileDialog dlg;
            if (this.tranMode == FrmSS00140.TypeTransferMode.ToFile)
            {
                dlg = new SaveFileDialog();
            }
            else
            {
                dlg = new OpenFileDialog();
                // The open dialog requires an existing file because the write direction reads it;
                // the save dialog accepts new names.
                dlg.CheckFileExists = true;
            }
            using (dlg)
            {
                string ext = SystemConstant.FILE_EXT[(int)SystemConstant.FILE_KBN.FLASH];
                dlg.DefaultExt = ext;
                dlg.Filter = SystemConstant.FILE_NAME[(int)SystemConstant.FILE_KBN.FLASH] + "(*." + ext + ")|*." + ext;
                // Starts the dialog on the current path text, so the OnLoad default or an earlier
                // choice is offered again.
                dlg.FileName = this.txtPath.Text;
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    this.txtPath.Text = dlg.FileName;
                }
            }
        }

        private void btnTransfer_Click(object sender, EventArgs e)
        {
            string path = this.txtPath.Text;
            bool ok;
            try
            {
                // Hex parse errors, file I/O errors and any other exception fall into the catch,
                // so a bad file or path is reported the same way as a communication failure.
                ok = (this.tranMode == FrmSS00140.TypeTransferMode.ToFile) ? this.TransferToFile(path) : this.TransferToAmp(path);
            }
            catch (Exception err)
            {
                LogManager.WriteErrorLog(err);
                ok = false;
            }
            if (!ok)
            {
                MessageManager.Show(this, "The transfer failed.", this.Text, MessageManager.MessageType.Error);
                return;
            }
            // Setting DialogResult on the modal dialog closes it with OK.
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// EEPROM 領域をアンプから読み、ファイルへ書く
        /// </summary>
        private bool TransferToFile(string path)
        {
            var amp = this.Axis.TBL010Amp;
            // Without an amplifier table row the EEPROM range is unknown, so nothing is read.
            if (amp == null || amp.Rows.Count == 0)
            {
                return false;
            }
            int from = int.Parse(amp[0].EEPROMFrom, NumberStyles.HexNumber);
            int to = int.Parse(amp[0].EEPROMTo, NumberStyles.HexNumber);
            byte axisNo = byte.Parse(this.Axis.AxisNo, NumberStyles.HexNumber);

            var lines = new List<string>();
            // Reads the inclusive range in 32-byte blocks, with a shorter last block. For 0x1000
            // to 0x1045, blocks start at 0x1000, 0x1020 and 0x1040, and the last one reads to -
            // addr + 1 = 6 bytes.
            for (int addr = from; addr <= to; addr += READ_BYTES)
            {
                byte count = (byte)Math.Min(READ_BYTES, to - addr + 1);
                RequestProcess req = new RequestProcess(axisNo);
                req.SendService.Add(AddressParameterReadService.CreateSendServiceString(addr, 1, count));
                this.Send(req);
                if (req.Result != CommunicationResult.Success)
                {
                    return false;
                }
                string data = AddressParameterReadService.GetValueString(req.RecvService[0]);
                // Each byte should come back as two hex characters. A reply of any other length
                // aborts before anything is written to disk.
                if (data.Length != count * 2)
                {
                    return false;
                }
                // Writes one line per block: the start address as six hex digits, a colon, then
                // that block's data, so the block at 0x1020 begins "001020:".
                lines.Add(addr.ToString("X6") + ":" + data);
            }
            // The folder is created and the file written only after every block has been read, so
            // a failed read leaves any existing file unchanged.
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(path)));
            File.WriteAllLines(path, lines.ToArray(), Encoding.ASCII);
            return true;
        }

        /// <summary>
        /// ファイルの内容をアンプのメモリへ書く
        /// </summary>
        private bool TransferToAmp(string path)
        {
            byte axisNo = byte.Parse(this.Axis.AxisNo, NumberStyles.HexNumber);
            var services = new List<string>();
            foreach (string line in File.ReadAllLines(path, Encoding.ASCII))
            {
                // Blank lines are skipped. Any other line must be address:data with an even number
                // of data characters, or the whole transfer fails before anything is sent.
                if (line.Trim().Length == 0)
                {
                    continue;
                }
                string[] parts = line.Trim().Split(':');
                if (parts.Length != 2 || parts[1].Length % 2 != 0)
                {
                    return false;
                }
                int addr = int.Parse(parts[0], NumberStyles.HexNumber);
                for (int i = 0; i < parts[1].Length; i += 2)
                {
                    // The result is discarded; the parse exists only to throw on a pair that is
                    // not hex, which fails the transfer before any write request is sent.
                    byte.Parse(parts[1].Substring(i, 2), NumberStyles.HexNumber);
                    // Each byte becomes its own one-byte write at the line's address plus its
                    // offset, so "001020:0A0B" yields writes to 001020 and 001021.
                    services.Add(AddressParameterWriteService.CreateSendServiceString((addr + i / 2).ToString("X6"), 1, parts[1].Substring(i, 2)));
                }
            }
            // Sends the collected writes 32 per request, so 70 writes go out as 32, 32 and 6. A
            // failed request stops the loop, and groups already sent are not undone.
            for (int i = 0; i < services.Count; i += WRITE_BYTES)
            {
                RequestProcess req = new RequestProcess(axisNo);
                foreach (string service in services.GetRange(i, Math.Min(WRITE_BYTES, services.Count - i)))
                {
                    req.SendService.Add(service);
                }
                this.Send(req);
                if (req.Result != CommunicationResult.Success)
                {
                    return false;
                }
            }
            return true;
        }
    }
}
