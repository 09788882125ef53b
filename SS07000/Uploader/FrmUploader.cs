/*
 * Drives one upload of the selected data to a device over a serial port. On load it fills the
 * read-only summary boxes from UploadInfo, hands UploadInfo and a progress callback to the
 * UploadSequence, sizes the progress bar from it and lists the ports that can be opened.
 * Connecting opens the chosen port and asks the sequence to confirm the device; sending runs the
 * sequence over that port and closes the form with OK on success. SPort is the shared state:
 * updateControlEnable derives every button's enabled state and the connect caption from whether it
 * is open.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using CalvaVik.SetupSystem.SS00000;
using CalvaVik.SetupSystem.SS00001;
using CalvaVik.SetupSystem.SS00030;
using CalvaVik.SetupSystem.SS07000;
using CalvaVik.SetupSystem.SS07000.Data;
using CalvaVik.SetupSystem.SS07000.Uploader;

using System.IO.Ports;

namespace CalvaVik.SetupSystem.SS07000.Uploader
{
    /// <summary>
    /// SVSのデータ送信フォームを表示するクラスです。
    /// </summary>
    public partial class FrmUploader : Form
    {
        private const int SIZE_FLASH_SECTOR = 4096; // Flashセクタのサイズ
        /// <summary>
        /// Sixteen sectors: 4096 × 16 = 65,536 bytes.
        /// </summary>
        private const int SIZE_RW_BUF = (SIZE_FLASH_SECTOR * 16); // 転送処理用データバッファのサイズ

        #region メンバ変数

        /// <summary>
        /// Open only between a successful connect and closeComPort, which nulls it; refreshComPort
        /// also reassigns it while probing ports.
        /// </summary>
        private SerialPort SPort;
        /// <summary>
        /// Created once per form and used for the progress maximum, the device check in openComPort
        /// and the transfer in btnExecute_Click.
        /// </summary>
        private UploadSequence SeqUploadMng = new UploadSequence();
        #endregion

        #region コンストラクタ

        /// <summary>
        /// フォームクラスの新しいインスタンスを初期化します。
        /// </summary>
        public FrmUploader()
        {
            InitializeComponent();
            this.initControl();
        }

        #endregion
        #region プロパティ

        /// <summary>
        /// 送信情報を取得または設定します。
        /// </summary>
        public UploaderCommonInfo UploadInfo { get; set; }

        #endregion
        #region イベントオーバーライド

        /// <summary>
        /// Loadイベントをオーバーライドします。
        /// 画面表示情報を設定するなどの初期化処理を行います。
        /// </summary>
        /// <param name="e">イベントデータを格納しているEventArgs</param>
        protected override void OnLoad(EventArgs e)
        {
            // UploadInfo must be set before the form loads, because both summary builders iterate
            // its UploadDataInfos.
            this.txtDataKind.Text = this.getStringDataName();
            this.txtBinFile.Text = this.getStringDataPath();
            // The sequence receives UploadInfo before initProgressBar reads its maximum, and the
            // port list is filled last so updateControlEnable sees the final count.
            this.initSeqUploadMng();
            this.initProgressBar();
            this.refreshComPort();
        }

        /// <summary>
        /// Closedイベントをオーバーライドします。
        /// </summary>
        /// <param name="e">イベントデータを格納しているEventArgs</param>
        protected override void OnClosed(EventArgs e)
        {
            // Releases the port whenever the form closes, including after a successful send.
            this.closeComPort();

            // ベースのイベントを実行
            base.OnClosed(e);
        }
        #endregion

        #region イベントメソッド

        /// <summary>
        /// [再検索]ボタンのClickイベントハンドラです。
        /// </summary>
        /// <param name="sender">イベント発生元オブジェクト</param>
        /// <param name="e">イベントデータを格納しているEventArgs</param>
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            this.refreshComPort();
        }

        /// <summary>
        /// [接続]ボタンのClickイベントハンドラです。
        /// </summary>
        /// <param name="sender">イベント発生元オブジェクト</param>
        /// <param name="e">イベントデータを格納しているEventArgs</param>
        private void btnConnect_Click(object sender, EventArgs e)
        {
            // Toggles the connection; the caption and enabled states are then recomputed from
            // whether the port actually ended up open.
            if (this.isComportOpen())
            {
                this.closeComPort();
            }
            else
            {
                this.openComPort();
            }
            this.updateControlEnable();
        }

        /// <summary>
        /// [送信]ボタンのClickイベントハンドラです。
        /// </summary>
        /// <param name="sender">イベント発生元オブジェクト</param>
        /// <param name="e">イベントデータを格納しているEventArgs</param>
        private void btnExecute_Click(object sender, EventArgs e)
        {
            // Both buttons are disabled during the transfer; finally re-enables them and
            // updateControlEnable then corrects them from the real port state.
            this.btnExecute.Enabled = false;
            this.btnConnect.Enabled = false;
            try
            {
                // データ送信を実行
                bool isPerform = this.SeqUploadMng.ExecDataUpload(this.SPort);

                // A false result shows the failure message and returns with the port still open,
                // so the user can send again without reconnecting.
                if (!isPerform)
                {
                    // エラーが発生時は表示して終了
                    MessageBox.Show(
                        this,
                        Properties.Resources.Msg_UploadFail,
                        this.Text,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error);

                    return;
                }

                // 完了時はプログレスバーを最大にしてフォームを閉じる
                this.barProgress.Value = this.barProgress.Maximum;
                // DialogResult OK tells the caller the upload finished; the finally block still
                // runs after Close.
                this.DialogResult = DialogResult.OK;
                this.Close();

            }
            catch
            {
                // エラーを表示
                MessageBox.Show(
                    this,
                    Properties.Resources.Msg_UploadFail,
                    this.Text,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);

                // After an exception the port is closed, so updateControlEnable in finally
                // disables sending until the user connects again.
                this.closeComPort();
            }
            finally
            {
                this.btnConnect.Enabled = true;
                this.btnExecute.Enabled = true;
                this.updateControlEnable();
            }
        }

        #endregion

        #region その他メソッド

        /// <summary>
        /// コントロールの初期化
        /// </summary>
        private void initControl()
        {
            this.btnRefresh.Click += new EventHandler(this.btnRefresh_Click);
            this.btnConnect.Click += new EventHandler(this.btnConnect_Click);
            this.btnExecute.Click += new EventHandler(this.btnExecute_Click);

            this.updateControlEnable();
        }

        /// <summary>
        /// プログレスバーの初期化を行う（最大値セット）
        /// </summary>
        private void initProgressBar()
        {
            this.barProgress.Maximum = this.SeqUploadMng.GetSeqMaximum();
            this.barProgress.Value = 0;
        }

        /// <summary>
        /// コントロール使用可／不可を更新します。
        /// </summary>
        private void updateControlEnable()
        {
            bool isOpen = this.isComportOpen();
            bool hasPort = this.cmbPortSelect.Items.Count > 0 ? true : false;

            // While connected the port list is frozen and refresh is off; connect needs at least
            // one listed port, and send needs an open port.
            this.btnRefresh.Enabled = !isOpen;
            this.btnConnect.Enabled = hasPort;
            this.btnExecute.Enabled = isOpen;
            this.cmbPortSelect.Enabled = !isOpen;

            string connectText = ApplicationResourceManager.GetString("SS01020_001");
            string disconnectText = ApplicationResourceManager.GetString("SS01020_002");
            // The same button shows the disconnect caption while open and the connect caption
            // otherwise.
            this.btnConnect.Text = isOpen ? disconnectText : connectText;
        }

        /// <summary>
        /// データの名称を取得する
        /// </summary>
        /// <returns>データ名</returns>
        private string getStringDataName()
        {
            // Joins the names of selected entries in list order, e.g. two selected entries named A
            // and B give A, B.
            List<string> dataNames = new List<string>();
            foreach (UploadDataInfo uploadData in this.UploadInfo.UploadDataInfos)
            {
                if (uploadData.IsSelected == false)
                {
                    continue;
                }

                dataNames.Add(uploadData.DataName);
            }

            return string.Join(", ", dataNames.ToArray());
        }

        /// <summary>
        /// バイナリファイル名の取得を行う。
        /// </summary>
        /// <returns>ファイル名のデータ</returns>
        private string getStringDataPath()
        {
            List<string> pairs = new List<string>();

            foreach (UploadDataInfo data in this.UploadInfo.UploadDataInfos)
            {
                if (data.IsSelected == false)
                {
                    continue;
                }

                pairs.Add(data.FilePath);
            }

            string result = string.Empty;
            {
                // One selected file shows its full path; several show only the file names, e.g.
                // dir\a.binfw and dir\b.binmot give a.binfw, b.binmot. At least one entry must be
                // selected, since the single-file branch reads pairs[0].
                if (pairs.Count > 1)
                {
                    string[] fileNames = pairs.Select((item) =>
                    {
                        return Path.GetFileName(item);
                    }).ToArray();

                    result = string.Join(", ", fileNames);
                }
                else
                {
                    result = pairs[0];
                }

                return result;
            }
        }
        /// <summary>
        /// COMポートが開いている
        /// </summary>
        /// <returns>openしている</returns>
        private bool isComportOpen()
        {
            return (this.SPort != null) && this.SPort.IsOpen;
        }
        /// <summary>
        /// COMポートの再検索
        /// </summary>
        private void refreshComPort()
        {
            this.cmbPortSelect.Items.Clear();

            // port情報検索
            string[] names = System.IO.Ports.SerialPort.GetPortNames();

            // Each port name is probed by opening and immediately closing it; ports that fail to
            // open, e.g. one already in use, are left out of the list.
            foreach (string name in names)
            {
                this.SPort = new SerialPort();
                this.SPort.PortName = name;
                try
                {
                    this.SPort.Open();
                }
                catch
                {
                    continue;
                }

                // 使用可データを追加
                this.SPort.Close();
                this.cmbPortSelect.Items.Add(name);
            }

            // コンボボックスを設定
            if (this.cmbPortSelect.Items.Count > 0)
            {
                // The first usable port is preselected, which openComPort relies on when it reads
                // SelectedItem.
                this.cmbPortSelect.SelectedIndex = 0;
            }

            this.updateControlEnable();
        }

        /// <summary>
        /// COMポートを開く
        /// </summary>
        private void openComPort()
        {
            if (this.isComportOpen())
            {
                return;
            }

            // 通信設定
            this.SPort = new SerialPort();

            this.SPort.BaudRate = 115200;
            this.SPort.Parity = Parity.None;
            this.SPort.DataBits = 8;
            this.SPort.StopBits = StopBits.One;
            this.SPort.Handshake = Handshake.RequestToSend;

            this.SPort.PortName = this.cmbPortSelect.SelectedItem.ToString();

            // Reads and writes that wait longer than 3000 ms throw TimeoutException, which during
            // the device check lands in the catch below.
            this.SPort.WriteTimeout = 3000;
            this.SPort.ReadTimeout = 3000;

            // The CursorChanger is given the wait cursor and is disposed when the block exits,
            // including on the early returns.
            using (CursorChanger cursor = new CursorChanger(this, Cursors.WaitCursor))
            {

                try
                {
                    this.SPort.Open();

                    // 接続対象か確認
                    bool isConnect = this.SeqUploadMng.CheckConnectAmp(this.SPort);

                    // Opening alone is not enough: the port stays connected only if the sequence
                    // confirms the device on it; otherwise it is closed and a not-supported
                    // message shown.
                    if (isConnect == false)
                    {
                        // 対象ドライバでないのでメッセージを表示
                        MessageBox.Show(
                            this,
                            Properties.Resources.Msg_UploadNotSupport,
                            this.Text,
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Error);

                        this.closeComPort();
                        return; // 接続失敗のため終了
                    }
                }
                catch (Exception ex)
                {
                    // Any exception from opening or checking, such as a missing port or a timeout,
                    // shows its message and closes the port again.
                    MessageBox.Show(this, ex.Message, this.Text);
                    this.closeComPort();
                    return;
                }
            }
        }

        /// <summary>
        /// オープン済みのCOMポートをクローズします。
        /// </summary>
        private void closeComPort()
        {
            // Does nothing when no port is open; exceptions from Close are ignored, and SPort is
            // cleared so later checks read it as disconnected.
            if (!this.isComportOpen())
            {
                return;
            }

            try
            {
                // ポートをクローズ
                this.SPort.Close();
            }
            catch
            {
            }
            this.SPort = null;
        }

        /// <summary>
        /// アップロードシーケンスの初期化
        /// ・アップロード情報の設定
        /// ・進捗通知の設定
        /// </summary>
        private void initSeqUploadMng()
        {
            // アップロード内容格納
            this.SeqUploadMng.UploadInfo = this.UploadInfo;

            // Progressバーの設定
            this.SeqUploadMng.Progress = new DirectProgressNotifier<int>((value) =>
            {
                // The bar only moves forward: a value of 0 resets it, while a value below the
                // current one is ignored, e.g. at 40 a report of 30 is dropped and a report of 0
                // resets it.
                if (value == 0 || (this.barProgress.Value < value))
                {
                    this.barProgress.Value = value;
                }
            });

        }
        #endregion
    }
}
