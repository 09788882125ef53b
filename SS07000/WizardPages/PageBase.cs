/*
 * Base user control for the pages of the upload wizard. PrepareLoad must run first: it stores the
 * wizard host and clears the cached axis number, and Axis, AxisNo, CommonInfo and the upload
 * page's dialog code all read through WizardHost. The public PageEntering, PageEntered,
 * PageLeaving, PageLeaved and NotifyAxisStateChanged methods only forward to protected virtual
 * hooks. By default those hooks allow every move and report false for axis-state changes. Send and
 * GetMessageErrStatus are helpers that subclasses share for talking to the axis and for turning
 * status codes into messages.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Globalization;
using CalvaVik.SetupSystem.SS00001;
using CalvaVik.SetupSystem.SS00050;
using CalvaVik.SetupSystem.SS00051.Services;
using CalvaVik.SetupSystem.SS00090;
using CalvaVik.SetupSystem.SS00070;
using CalvaVik.SetupSystem.SS07000.Data;

namespace CalvaVik.SetupSystem.SS07000.WizardPages {
    [ToolboxItem(false)]
    public partial class PageBase : UserControl {
        /// <summary>キャッシュ用 軸番号</summary>
        private Nullable<byte> cacheAxisNo = null;

        public PageBase() {
            InitializeComponent();
        }

        /// <summary>書込みウィザードホストを指す</summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public FrmUploadWizard WizardHost { get; private set; }

        /// <summary>メニュー使用可否</summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool AllowTopMenu {
            get { return true; }
        }

        /// <summary>戻るボタン有効無効</summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool AllowNavigateBack {
            get { return true; }
        }

        /// <summary>次へボタン有効無効</summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool AllowNavigateNext {
            get { return true; }
        }

        /// <summary>終了ボタン有効無効</summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool AllowNavigateEnd {
            get { return true; }
        }

        public void PrepareLoad(FrmUploadWizard wizHost) {
            WizardHost = wizHost;
            // Clearing the cache makes AxisNo parse again from the host's current axis after each
            // PrepareLoad, instead of keeping a number from an earlier host.
            this.cacheAxisNo = null;

            OnPrepareLoad();
        }

        public bool PageEntering(PageBase prevPage, FrmUploadWizard.Navigate reason) {
            return OnPageEntering(prevPage, reason);
        }

        public void PageEntered(PageBase prevPage, FrmUploadWizard.Navigate reason) {
            OnPageEntered(prevPage, reason);
        }

        public bool PageLeaving(PageBase nextPage, FrmUploadWizard.Navigate reason) {
            return OnPageLeaving(nextPage, reason);
        }

        public void PageLeaved(PageBase nextPage, FrmUploadWizard.Navigate reason) {
            OnPageLeaved(nextPage, reason);
        }

        public bool NotifyAxisStateChanged() {
            return OnAxisStateChanged();
        }


        protected AxisManager Axis {
            get { return WizardHost.Axis; }
        }

        protected byte AxisNo {
            get {
                if(!this.cacheAxisNo.HasValue) {
                    // Axis.AxisNo is read as a hex string, so "1F" gives 31. Text that is not hex,
                    // or a value above FF, makes byte.Parse throw. The parse runs once per
                    // PrepareLoad.
                    this.cacheAxisNo = byte.Parse(Axis.AxisNo, NumberStyles.HexNumber);
                }
                return this.cacheAxisNo.Value;
            }
        }

        protected UploaderCommonInfo CommonInfo {
            get { return WizardHost.CommonInfo; }
        }

        protected virtual void OnPrepareLoad() {
        }
        protected virtual bool OnPageEntering(PageBase prevPage, FrmUploadWizard.Navigate reason) {
            return true;
        }
        protected virtual void OnPageEntered(PageBase prevPage, FrmUploadWizard.Navigate reason) {
        }
        protected virtual bool OnPageLeaving(PageBase nextPage, FrmUploadWizard.Navigate reason) {
            return true;
        }
        protected virtual void OnPageLeaved(PageBase nextPage, FrmUploadWizard.Navigate reason) {
        }
        protected virtual bool OnAxisStateChanged() {
            // Pages that don't override this hook report false from NotifyAxisStateChanged.
            return false;
        }

        protected void Send(RequestProcess req) {
            ApplicationSettingsManager.Instance.CommunicationManager.EntryRequestProcess(req);
            // Only failed requests are logged. Callers must still check req.Result themselves,
            // because Send neither throws nor returns a status.
            if(req.Result != CommunicationResult.Success) {
                StringBuilder strLog = new StringBuilder();

                strLog.Append("[");
                strLog.Append(req.Result.ToString());
                strLog.Append("]");
                strLog.AppendLine();

                // 送信データ
                if(req.LastSendCommand != null) {
                    // Each sent char is cast to a byte, which keeps its low 8 bits. The bytes are
                    // logged as hex and followed by the characters in parentheses, so "AB" logs
                    // "41 42 (A B )".
                    StringBuilder sbHex = new StringBuilder();
                    foreach(char c in req.LastSendCommand.ToCharArray()) {
                        strLog.Append(((byte)c).ToString("X2"));
                        strLog.Append(" ");
                        sbHex.Append(c);
                        sbHex.Append(" ");
                    }
                    strLog.Append("(");
                    strLog.Append(sbHex.ToString());
                    strLog.Append(")");
                    strLog.AppendLine();
                }

                // エラーパケット
                if(req.ErrorPacket != null) {
                    // The error packet is logged the same way, but its characters are not spaced
                    // and no line break follows. {0x30,0x31} logs "30 31 (01)".
                    StringBuilder sbHex = new StringBuilder();
                    foreach(byte b in req.ErrorPacket) {
                        strLog.Append(b.ToString("X2"));
                        strLog.Append(" ");
                        sbHex.Append((char)b);
                    }
                    strLog.Append("(");
                    strLog.Append(sbHex.ToString());
                    strLog.Append(")");
                }

                LogManager.WriteComErrorLog(strLog.ToString());
            }
        }

        /// <summary>
        /// Success maps to an empty string. Codes without their own message are put into
        /// Msg_StatusOther as hex with at least two digits, so 0x1A becomes "1A".
        /// </summary>
        protected string GetMessageErrStatus(DataUploadService.StatusCode sts) {
            string strErr = string.Empty;

            switch(sts){
            case DataUploadService.StatusCode.Failed:
                strErr = Properties.Resources.Msg_StatusCodeFaild;
                break;
            case DataUploadService.StatusCode.NotSupported:
                strErr = Properties.Resources.Msg_StatusNotSupport;
                break;
            case DataUploadService.StatusCode.Success:
                break;
            default:
                strErr = string.Format(Properties.Resources.Msg_StatusOther, ((int)sts).ToString("X2"));
                break;
            }

            return strErr;
        }
    }
}
