/*
 * Base UserControl for the wizard pages of the FrmSS01061_FreqResTuning host. PrepareLoad must run
 * first: it stores the host, and the Axis, TuningInfo and AppAddrInfo properties all read through
 * that host. The public Page* methods and NotifyAxisStateChanged forward to virtual On* hooks that
 * subclasses override, and the navigation properties let a page report what it allows. The
 * parameter helpers fall into two groups. ReadAppParameter, WriteAppParameter and ReadParameter go
 * through AxisUtils and throw SetupApplicationException on failure, while WriteParameter and Send
 * use the communication manager and log failed requests as hex dumps.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using CalvaVik.SetupSystem.SS00001;
using CalvaVik.SetupSystem.SS00001.Extensions;
using CalvaVik.SetupSystem.SS00050;
using CalvaVik.SetupSystem.SS00051.Services;
using System.Globalization;
using CalvaVik.SetupSystem.SS00070;
using CalvaVik.SetupSystem.SS00080;
using CalvaVik.SetupSystem.SS00090;

namespace CalvaVik.SetupSystem.SS01061.WizardPages
{
    [ToolboxItem(false)]
    public partial class PageBase : UserControl
    {
        /// <summary>
        /// Holds the axis number once it has been parsed from the host's hex string, so AxisNo
        /// parses it only once per PrepareLoad.
        /// </summary>
        private byte? cacheAxisNo = null;

        public PageBase()
        {
            InitializeComponent();
        }


        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public FrmSS01061_FreqResTuning WizardHost { get; private set; }


        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool AllowNavigateBack
        {
            get { return true; }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool AllowNavigateNext
        {
            get { return true; }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool AllowNavigateEnd
        {
            get { return true; }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool NeedCloseConfirm
        {
            get
            {
                // Close confirmation is needed only while an axis object exists and reports itself
                // connected.
                return this.Axis != null && this.Axis.IsConnected;
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool NeedParamRestore
        {
            get { return true; }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool NeedPositionTuning
        {
            get { return false; }  //Default is false
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool IsCompleteTuning
        {
            get { return false; }
        }


        public void PrepareLoad(FrmSS01061_FreqResTuning wizHost)
        {
            this.WizardHost = wizHost;
            // Clears the cached number so AxisNo parses it again from the new host's axis rather
            // than returning a value from a previous host.
            this.cacheAxisNo = null;
            this.OnPrepareLoad();
        }

        /// <summary>
        /// The page hook's bool result is passed unchanged to the caller, and the default hook
        /// returns true. PageLeaving works the same way.
        /// </summary>
        public bool PageEntering(PageBase prevPage, FrmSS01061_FreqResTuning.Navigate reason)
        {
            return this.OnPageEntering(prevPage, reason);
        }

        public void PageEntered(PageBase prevPage, FrmSS01061_FreqResTuning.Navigate reason)
        {
            this.OnPageEntered(prevPage, reason);
        }

        public bool PageLeaving(PageBase nextPage, FrmSS01061_FreqResTuning.Navigate reason)
        {
            return this.OnPageLeaving(nextPage, reason);
        }

        public void PageLeaved(PageBase nextPage, FrmSS01061_FreqResTuning.Navigate reason)
        {
            this.OnPageLeaved(nextPage, reason);
        }

        /// <summary>
        /// Returns the page hook's answer. The default hook returns false.
        /// </summary>
        public bool NotifyAxisStateChanged()
        {
            return this.OnAxisStateChanged();
        }


        protected AxisManager Axis
        {
            get { return this.WizardHost.Axis; }
        }

        protected byte AxisNo
        {
            get 
            {
                if (!this.cacheAxisNo.HasValue)
                {
                    // Axis.AxisNo is parsed as hex, so "0A" gives 10 and "1F" gives 31. A string
                    // that is not hex, or a value above FF, makes byte.Parse throw.
                    this.cacheAxisNo = byte.Parse(this.Axis.AxisNo, NumberStyles.HexNumber);
                }
                return this.cacheAxisNo.Value; 
            }
        }

        protected Data.TuningCommonInfo TuningInfo
        {
            get { return this.WizardHost.TuningInfo; }
        }

        protected ApplicationAddressInfoManager AppAddrInfo
        {
            get { return this.WizardHost.AppAddrInfo; }
        }


        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // The font reset is skipped while the control is hosted by the designer.
            if (!this.BelongControlDesignMode())
            {
                this.ResetFontFamilyKnowns();
            }
        }

        protected override Point ScrollToControl(Control activeControl)
        {
            if (this.AutoScroll)
            {
                // With AutoScroll on, returning the current position keeps the view where it is
                // when a child control gets focus.
                return this.AutoScrollPosition;
            }
            else
            {
                return base.ScrollToControl(activeControl);
            }
        }

        protected bool WriteParameter(string address, string value, byte len)
        {
            // Parses the axis number directly instead of using the cached AxisNo.
            var proc = new RequestProcess(byte.Parse(this.Axis.AxisNo, NumberStyles.HexNumber));
            proc.SendService.Add(AddressParameterWriteService.CreateSendServiceString(address, len, value));

            // Send logs any failure, and the result is then checked here to give the caller a
            // bool.
            Send(proc);

            if (proc.Result != CommunicationResult.Success)
            {
                return false;
            }
            return true;
        }

        protected void Send(RequestProcess req)
        {
            ApplicationSettingsManager.Instance.CommunicationManager.EntryRequestProcess(req);

            // Only non-successful requests are logged. The log has the result name on its own
            // line, then the last command and the error packet when they are present.
            if (req.Result != CommunicationResult.Success)
            {
                var log = new StringBuilder();

                log.Append("[" + req.Result.ToString() + "]");
                log.AppendLine();

                if (req.LastSendCommand != null)
                {
                    var cmd = new StringBuilder();
                    // Each character is logged as the two-digit hex of its low byte and is also
                    // echoed as text. For example, "A1" logs "41 31 (A 1 )". The byte cast drops
                    // the high bits of characters above 0xFF.
                    foreach (var c in req.LastSendCommand.ToCharArray())
                    {
                        log.Append(((byte)c).ToString("X2"));
                        log.Append(" ");
                        cmd.Append(c);
                        cmd.Append(" ");
                    }
                    log.Append("(" + cmd.ToString() + ")");
                    log.AppendLine();
                }

                if (req.ErrorPacket != null)
                {
                    var resp = new StringBuilder();
                    // Error packet bytes are logged as hex and as characters with no spacing in
                    // the text part. For example, bytes 0x4E 0x47 log "4E 47 (NG)".
                    foreach (var c in req.ErrorPacket)
                    {
                        log.Append(c.ToString("X2"));
                        log.Append(" ");
                        resp.Append((char)c);
                    }
                    log.Append("(" + resp.ToString() + ")");
                }

                LogManager.WriteComErrorLog(log.ToString());
            }
        }


        /// <summary>
        /// Runs at the end of PrepareLoad, after WizardHost is set, so overrides can already use
        /// Axis and TuningInfo.
        /// </summary>
        protected virtual void OnPrepareLoad()
        {
        }

        protected virtual bool OnPageEntering(PageBase prevPage, FrmSS01061_FreqResTuning.Navigate reason)
        {
            return true;
        }

        protected virtual void OnPageEntered(PageBase prevPage, FrmSS01061_FreqResTuning.Navigate reason)
        {
        }

        protected virtual bool OnPageLeaving(PageBase nextPage, FrmSS01061_FreqResTuning.Navigate reason)
        {
            return true;
        }

        protected virtual void OnPageLeaved(PageBase nextPage, FrmSS01061_FreqResTuning.Navigate reason)
        {
        }

        protected virtual bool OnAxisStateChanged()
        {
            return false;
        }


        
        protected decimal ReadAppParameter(ApplicationAddressInfoManager.AppAddrInfo addrInfo)
        {
 	        // A null result from AxisUtils is treated as a failed read.
 	        var val = AxisUtils.ReadParameterValue(this.AxisNo, addrInfo);
            if(!val.HasValue)
            {
                throw new SetupApplicationException(Properties.Resources.Msg_ErrAmpRead);
            }
            return val.Value;
        }

        protected void WriteAppParameter(ApplicationAddressInfoManager.AppAddrInfo addrInfo, decimal value)
        {
            // A false return from AxisUtils is turned into an exception, so callers see only
            // success or a throw.
            var ret = AxisUtils.WriteParameterValue(this.AxisNo, addrInfo, value);
            if (!ret)
            {
                throw new SetupApplicationException(Properties.Resources.Msg_ErrAmpWrite);
            }
        }


        protected string ReadParameter(int readAddr, byte readDataLen)
        {
            var ret = AxisUtils.ReadParameter(this.AxisNo, readAddr, readDataLen);
            // Both null and an empty string count as a failed read.
            if(string.IsNullOrEmpty(ret))
            {
                throw new SetupApplicationException(Properties.Resources.Msg_ErrAmpRead);
            }
            return ret;
        }
    }
}
