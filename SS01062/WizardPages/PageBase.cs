/*
 * Serves as the base user control for the tuning wizard's pages. PrepareLoad binds a page to its
 * host window, which supplies the axis, tuning and address info, so it must run before those
 * properties are used. The host then drives the page through PageEntering, PageEntered,
 * PageLeaving, PageLeaved and NotifyAxisStateChanged, each forwarding to a virtual hook whose
 * default allows the step or does nothing. Helper methods read and write servo amplifier
 * parameters for the page's axis and throw SetupApplicationException when a read or write fails.
 * WriteParameter and Send pass requests to the shared communication manager, and Send writes
 * failed requests to the communication error log as hex dumps.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Globalization;
using CalvaVik.SetupSystem.SS00001;
using CalvaVik.SetupSystem.SS00001.Extensions;
using CalvaVik.SetupSystem.SS00002;
using CalvaVik.SetupSystem.SS00050;
using CalvaVik.SetupSystem.SS00051.Services;
using CalvaVik.SetupSystem.SS00070;
using CalvaVik.SetupSystem.SS00080;
using CalvaVik.SetupSystem.SS00090;
using CalvaVik.SetupSystem.SS00510;
using CalvaVik.SetupSystem.SS01062.Data;

namespace CalvaVik.SetupSystem.SS01062.WizardPages
{
    /// <summary>
    /// M1528 ページの基底クラスです。
    /// </summary>
    public partial class PageBase : UserControl
    {
        #region コンストラクタ

        /// <summary>
        /// PageBase クラスのデフォルト コンストラクタです。
        /// </summary>
        public PageBase()
        {
            this.InitializeComponent();
        }
        #endregion

        #region public プロパティ

        /// <summary>
        /// ホスト
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public FrmSS01062_Base WizardHost { get; private set; }
        #endregion

        #region 属性

        /// <summary>
        /// リセットの許可
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool AllowAlarmReset { get { return false; } }

        /// <summary>
        /// 後方へ戻るの許可
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool AllowNavigateBack { get { return false; } }

        /// <summary>
        /// 次へ進むの許可
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool AllowNavigateNext { get { return false; } }

        /// <summary>
        /// 終了の許可
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool AllowNavigateEnd { get { return false; } }

        /// <summary>
        /// 終了に閉じる確認が必要かどうか
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool NeedCloseConfirm {
            // True only when an axis manager exists and reports a connection; with no axis it is
            // false.
            get
            {
                // ダイアログが開いた時に軸が接続されているか
                return Axis != null ? Axis.IsConnected : false; 
            }
        }
        #endregion

        #region ページ遷移用メソッド

        public void PrepareLoad(FrmSS01062_Base wizHost)
        {
            this.WizardHost = wizHost;
            // Clearing the cache makes AxisNo parse the new host's axis number on its next read.
            this.cacheAxisNo = null;

            // The hook runs after WizardHost is set, so overrides can already use Axis, TuningInfo
            // and AppAddrInfo.
            OnPrepareLoad();
        }

        public bool PageEntering(PageBase prevPage, TuningCommonInfo.Navigate reason)
        {
            // A false result tells the host not to enter the page; the result window then
            // navigates to error.
            return OnPageEntering(prevPage, reason);
        }

        public void PageEntered(PageBase prevPage, TuningCommonInfo.Navigate reason)
        {
            OnPageEntered(prevPage, reason);
        }

        public bool PageLeaving(PageBase nextPage, TuningCommonInfo.Navigate reason)
        {
            return OnPageLeaving(nextPage, reason);
        }

        public void PageLeaved(PageBase nextPage, TuningCommonInfo.Navigate reason)
        {
            OnPageLeaved(nextPage, reason);
        }

        public bool NotifyAxisStateChanged()
        {
            // Returns the hook's answer, which is false unless a subclass overrides it.
            return OnAxisStateChanged();
        }
        #endregion

        #region protected プロパティ

        /// <summary>
        /// 軸情報の管理クラス
        /// </summary>
        protected AxisManager Axis
        {
            // Depends on WizardHost, so reading this before PrepareLoad has set the host throws a
            // NullReferenceException.
            get { return WizardHost.Axis; }
        }

        // キャッシュ - アドレス計算用
        private byte? cacheAxisNo;

        /// <summary>
        /// 軸番号
        /// </summary>
        protected byte AxisNo
        {
            get
            {
                if (cacheAxisNo == null)
                {
                    // The axis number text is parsed as hexadecimal once and cached, for example
                    // "1A" gives 26 and "0F" gives 15; text above FF throws an OverflowException
                    // from byte.Parse.
                    cacheAxisNo = byte.Parse(Axis.AxisNo, NumberStyles.HexNumber);
                }
                return cacheAxisNo.Value;
            }
        }

        /// <summary>
        /// チューニング共通情報
        /// </summary>
        protected TuningCommonInfo TuningInfo
        {
            get { return WizardHost.TuningInfo; }
        }

        /// <summary>
        /// アプリケーション固有アドレス情報の管理クラス
        /// </summary>
        protected ApplicationAddressInfoManager AppAddrInfo
        {
            get { return WizardHost.AppAddrInfo; }
        }
        #endregion

        #region base override

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // デザイン時は動かさなくていい
            if (!ControlExtension.BelongControlDesignMode(this))
            {
                // 動かなくていいかもしれないけど一応
                this.ResetFontFamilyKnowns();
            }
        }

        protected override Point ScrollToControl(Control activeControl)
        {
            if (AutoScroll)
            {
                // With AutoScroll on, the current position is returned, so focusing a child
                // control does not scroll the page to bring it into view.
                return AutoScrollPosition;
            }
            else
            {
                return base.ScrollToControl(activeControl);
            }
        }
        #endregion


        #region サーボアンプ機能

        /// <summary>
        /// パラメータへの値書き込み処理
        /// </summary>
        /// <param name="address">アドレス</param>
        /// <param name="value">値</param>
        /// <param name="len">データ長</param>
        /// <returns></returns>
        protected bool WriteParameter(string address,string value, byte len)
        {
            // The axis number is parsed from the hex text on every call rather than read from the
            // cached AxisNo.
            RequestProcess request = new RequestProcess(byte.Parse(Axis.AxisNo, NumberStyles.HexNumber));
            request.SendService.Add(AddressParameterWriteService.CreateSendServiceString(address,len,value));

            this.Send(request);

            // Send logs the failure but does not throw, so success is judged here from the
            // request's Result.
            if (CommunicationResult.Success != request.Result)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 送信
        /// </summary>
        protected void Send(RequestProcess req)
        {
            // The request's Result is read after this call returns, and any value other than
            // Success is treated as a failure.
            ApplicationSettingsManager.Instance.CommunicationManager.EntryRequestProcess(req);
            if (CommunicationResult.Success != req.Result)
            {
                // The log entry starts with the result name in brackets on its own line.
                StringBuilder sb = new StringBuilder();
                sb.Append("[");
                sb.Append(req.Result.ToString());
                sb.Append("]");
                sb.AppendLine();
                if (req.LastSendCommand != null)
                {
                    StringBuilder sb2 = new StringBuilder();
                    foreach (char c in req.LastSendCommand.ToCharArray())
                    {
                        // Each character of the last command is logged as two hex digits of its
                        // low byte, followed by the characters in parentheses, for example "AB"
                        // gives "41 42 (A B )".
                        sb.Append(((byte)c).ToString("X2"));
                        sb.Append(" ");
                        sb2.Append(c);
                        sb2.Append(" ");
                    }
                    sb.Append("(");
                    sb.Append(sb2.ToString());
                    sb.Append(")");
                    sb.AppendLine();
                }
                if (req.ErrorPacket != null)
                {
                    StringBuilder sb2 = new StringBuilder();
                    // Error packet bytes are logged in hex with spaces, while their characters are
                    // joined without separators.
                    foreach (byte b in req.ErrorPacket)
                    {
                        sb.Append(b.ToString("X2"));
                        sb.Append(" ");
                        sb2.Append((char)b);
                    }
                    sb.Append("(");
                    sb.Append(sb2.ToString());
                    sb.Append(")");
                }
                // Nothing is logged on success, and callers must check req.Result themselves.
                LogManager.WriteComErrorLog(sb.ToString());
            }
        }
        #endregion

        #region virtual メソッド

        protected virtual void OnPrepareLoad() { }

        /// <summary>
        /// Entering is allowed unless a subclass overrides this.
        /// </summary>
        protected virtual bool OnPageEntering(PageBase prevPage, TuningCommonInfo.Navigate reason)
        {
            return true;
        }

        protected virtual void OnPageEntered(PageBase prevPage, TuningCommonInfo.Navigate reason)
        { }

        /// <summary>
        /// Leaving is allowed unless a subclass overrides this.
        /// </summary>
        protected virtual bool OnPageLeaving(PageBase nextPage, TuningCommonInfo.Navigate reason)
        {
            return true;
        }

        protected virtual void OnPageLeaved(PageBase nextPage, TuningCommonInfo.Navigate reason)
        { }

        protected virtual bool OnAxisStateChanged()
        {
            // False by default, meaning the axis state change is not handled by the page.
            return false;
        }
        #endregion

        #region サーボアンプ機能(共通)

        /// <summary>
        /// サーボアンプパラメータの値取得
        /// </summary>
        protected decimal ReadAppParameter(ApplicationAddressInfoManager.AppAddrInfo addrInfo)
        {
            // A null value from AxisUtils is treated as a failed read and turned into a
            // SetupApplicationException, which the result window's PrepareLoad shows to the user
            // as a message.
            decimal? value = AxisUtils.ReadParameterValue(AxisNo, addrInfo);

            if(value == null)
            {
                throw new SetupApplicationException(Properties.Resources.Msg_ErrAmpRead);
            }
            return value.Value;
        }

        /// <summary>
        /// サーボアンプパラメータへの値書き込み処理
        /// </summary>
        protected void WriteAppParameter(ApplicationAddressInfoManager.AppAddrInfo addrInfo, decimal value)
        {
            // A false result from AxisUtils is turned into a SetupApplicationException carrying
            // the amplifier write error message.
            bool result = AxisUtils.WriteParameterValue(AxisNo, addrInfo, value);

            if (!result)
            {
                throw new SetupApplicationException(Properties.Resources.Msg_ErrAmpWrite);
            }
        }


        /// <summary>
        /// 読み込み処理
        /// </summary>
        /// <param name="readAddr">アドレス</param>
        /// <param name="readDataLen">データ長</param>
        /// <returns></returns>
        protected string ReadParameter(int readAddr, byte readDataLen)
        {
            string value = AxisUtils.ReadParameter(AxisNo, readAddr, readDataLen);

            // Both a null and an empty string count as a failed read.
            if (string.IsNullOrEmpty(value))
            {
                throw new SetupApplicationException(Properties.Resources.Msg_ErrAmpRead);
            }
            return value;
        }
        #endregion
    }
}
