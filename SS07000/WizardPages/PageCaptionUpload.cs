/*
 * Upload caption page, where leaving the page starts or abandons the amplifier data upload. When
 * the user goes anywhere other than Next, a cancel-mode request is sent and the move is always
 * allowed. On Next, a set-mode request must succeed before the axis is disconnected and
 * FrmUploader is shown modally over the wizard. Axis-state changes are always reported as handled
 * with true.
 */
using System.Drawing;
using System.Windows.Forms;
using CalvaVik.SetupSystem.SS00050;
using CalvaVik.SetupSystem.SS00002;
using CalvaVik.SetupSystem.SS00051.Services;
using CalvaVik.SetupSystem.SS07000.Uploader;

namespace CalvaVik.SetupSystem.SS07000.WizardPages {
    public partial class PageCaptionUpload : PageBase {
        public PageCaptionUpload() {
            InitializeComponent();
        }

        protected override bool OnPageEntering(PageBase prevPage, FrmUploadWizard.Navigate reason) {
            return true;
        }

        protected override void OnPageEntered(PageBase prevPage, FrmUploadWizard.Navigate reason) {
        }

        protected override bool OnPageLeaving(PageBase prevPage, FrmUploadWizard.Navigate reason) {

            // The result of the cancel request is not checked, so leaving goes ahead either way.
            if (reason != FrmUploadWizard.Navigate.Next) {
                // キャンセル
                cancelAmpUploadMode();
                return true;
            }

            // The user stays on this page if the set-mode request fails to communicate or returns
            // a non-Success status.
            if(!setAmpUploadMode()) {
                return false;
            }

            // 切断
            Axis.DisConnect();

            // AMPデータアップロード
            using(FrmUploader frm = new FrmUploader()) {
                frm.UploadInfo = this.CommonInfo;
                frm.Icon = WizardHost.Icon;

                // アップロードウィンドウの表示位置をウィザードに合わせる
                // （つまり、ウィザードの中央に配置する）

                // アップロード画面の位置
                Point posFrmUp = new Point();
                // This centres the uploader on the wizard. With Left 100, Width 600 and an
                // uploader 400 wide, X = 100 + (600-400)/2 = 200. An uploader wider than the
                // wizard gets a negative offset.
                posFrmUp.X = this.WizardHost.Left + (this.WizardHost.Width - frm.Width) / 2;
                posFrmUp.Y = this.WizardHost.Top + (this.WizardHost.Height - frm.Height) / 2;

                // ディスプレイを取得
                Screen screen = Screen.FromControl(this.WizardHost);

                // 作業領域外の場合、修正
                if(posFrmUp.X < screen.WorkingArea.X) {
                    posFrmUp.X = screen.WorkingArea.X;
                }
                if(posFrmUp.Y < screen.WorkingArea.Y) {
                    posFrmUp.Y = screen.WorkingArea.Y;
                }

                // Manual start position is needed, or Location would be ignored when the form is
                // shown.
                frm.StartPosition = FormStartPosition.Manual;
                frm.Location = posFrmUp;
                // ShowDialog blocks until the uploader closes, and only then is leaving allowed.
                frm.ShowDialog(WizardHost);
            }

            return true;
        }

        protected override bool OnAxisStateChanged() {
            return true;
        }

        /// <summary>
        /// A communication failure is only written to the log by Send, while a bad status also
        /// shows MSG_W063 with the error text in parentheses. On success the first received service
        /// is parsed.
        /// </summary>
        private bool setAmpUploadMode() {
            RequestProcess rp = new RequestProcess(this.Axis.AxisNumber);

            // アップロードモード設定要求
            string reqData = DataUploadService.CreateSetModeServiceData();
            rp.SendService.Add(reqData);
            Send(rp);

            // 通信成功？
            if(rp.Result != CommunicationResult.Success) {
                return false;
            }

            // データ解析
            DataUploadService.ReadData rcvData = DataUploadService.ParseRecieveData(
                rp.RecvService[0],
                DataUploadService.Operation.SetMode);

            if(rcvData.Status != DataUploadService.StatusCode.Success) {
                string strErr = GetMessageErrStatus(rcvData.Status);

                MessageManager.Show("MSG_W063",
                    this.WizardHost.InitialTitle,
                    this.WizardHost.InitialTitle,
                    string.Format("({0})", strErr));
                return false;
            }

            return true;
        }

        /// <summary>
        /// Send logs this request if it fails, but no result is returned to the caller.
        /// </summary>
        private void cancelAmpUploadMode() {
            RequestProcess rp = new RequestProcess(this.Axis.AxisNumber);

            // アップロードモード解除要求
            string reqData = DataUploadService.CreateCancelServiceData();
            rp.SendService.Add(reqData);
            Send(rp);
        }
    }
}
