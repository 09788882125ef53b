/*
 * A modal wizard form that takes one bound axis through a fixed chain of frequency-response pages
 * and reports how it ended through DialogResult. The caller sets Axis, calls PrepareLoad (password
 * check, title, shared TuningInfo and AppAddrInfo, each page's PrepareLoad) and then shows the
 * form modally, where OnLoad opens the first page. Next moves inside pageList by each entry's
 * NextPage. Back and Exit only set isCloseFactor and a DialogResult, which closes the modal form.
 * OnFormClosing then confirms, notifies the page, copies working files into the temporary folder
 * and may write a standard parameter value. If the axis disconnects, the wizard ends unless the
 * current page suppresses it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Linq;
using CalvaVik.SetupSystem.SS00000;
using CalvaVik.SetupSystem.SS00001;
using CalvaVik.SetupSystem.SS00001.Extensions;
using CalvaVik.SetupSystem.SS00001.WinForms;
using CalvaVik.SetupSystem.SS00002;
using CalvaVik.SetupSystem.SS00070;
using CalvaVik.SetupSystem.SS00080;
using CalvaVik.SetupSystem.SS00090;
using CalvaVik.SetupSystem.SS00100;
using CalvaVik.SetupSystem.SS00510;
using CalvaVik.SetupSystem.SS00510.Properties;
using CalvaVik.SetupSystem.SS01061.Data;
using CalvaVik.SetupSystem.SS01061.Properties;
using CalvaVik.SetupSystem.SS01061.WizardPages;


namespace CalvaVik.SetupSystem.SS01061
{
    /// <summary>
    /// 周波数応答測定の操作フォームです。
    /// </summary>
    public class FrmSS01061_FreqResTuning : Form
    {
        /// <summary>発生しうる具体的なエラーが存在しないエラー・メッセージIDを指定してください。</summary>
        private const string MsgID_ErrUnknown = "MSG_E000";
        /// <summary>データベースの内容が不正な場合のエラー・メッセージIDです。</summary>
        private const string MsgID_ErrIllegalDB = "MSG_E020";

        #region fields

        /// <summary>アクティブなステップの背景色。</summary>
        private readonly Color activeStepBackColor;
        /// <summary>アクティブなステップの文字色。</summary>
        private readonly Color activeStepForeColor;
        /// <summary>起動時のタイトル。</summary>
        private string initialTitle;
        /// <summary>ウィザードのページ一覧。</summary>
        private List<PageInfo> pageList;
        /// <summary>現在表示しているページ。</summary>
        private PageInfo currentPage;
        /// <summary>処理の対象とする軸マネージャー。</summary>
        private AxisManager axisManager;
        /// <summary>遷移先のページ。</summary>
        private PageIndex destPage;
        /// <summary>エラーで終了したか。</summary>
        private bool isError;
        /// <summary>フォームを閉じる要因。</summary>
        private Navigate isCloseFactor;

        #endregion

        /// <summary>
        /// 後処理が開始可能な状態であるか判定します。
        /// </summary>
        /// <param name="axisMng">対象の軸マネージャーを指定します。</param>
        /// <param name="errMsg">後処理が不可であればエラー・メッセージを返します。可能であればnullが返ります。</param>
        /// <returns>後処理が開始可能であれば true ／ 不可能であれば false ／ を返します。</returns>
        public static bool IsAmpStatusExecutable(AxisManager axisMng, out string errMsg)
        {
            // The two rows are looked up by fixed key pairs in TBL500. The method only checks that
            // they are present; it does not evaluate their values.
            DSAmpInfo.TBL_500_SetupApplicationAddressRow mstrcdr, spec2;
            {
                // [Pr6.01] の行を取得。
                mstrcdr = axisMng.TBL500SetupApplicationAddress.SelectRow("601", "000");

                // エラーチェック

                if (mstrcdr == null || mstrcdr.IsMasterCodeNull()) {	// 返還時のエラー判定

                    // The first row must exist and also carry a master code. Either failure
                    // returns the illegal-database message.
                    errMsg = MessageManager.GetMessage(MsgID_ErrIllegalDB);
                    return false;	// 処理を終了する。
                }
            }
            {
                // [Pr18.0] の行を取得。
                spec2 = axisMng.TBL500SetupApplicationAddress.SelectRow("180", "001");

                // エラーチェック
                if (spec2 == null) {	// 返還時のエラー判定
                    // For the second row only its existence is checked; its master code is not
                    // examined.
                    errMsg = MessageManager.GetMessage(MsgID_ErrIllegalDB);
                    return false;	// 処理を終了する。
                }
            }

            // Success is signalled by a null errMsg together with true, so callers can show errMsg
            // only when false comes back.
            errMsg = null;
            return true;	// 処理を終了する。

        }

        #region events

        /// <summary>
        /// このフォーム内の操作で、モーダルな子フォームを起動する必要が生じた時に発生します。
        /// 発行する方は <see cref="ChildFormOpenArgs.Launched"/> を設定してください。
        /// </summary>
        public event EventHandler<ChildFormOpenArgs> RequireModalLaunch;

        /// <summary>
        /// このフォーム内の操作で、非モーダルな子フォームを起動する必要が生じた時に発生します。
        /// 発行する方は <see cref="ChildFormOpenArgs.Launched"/> を設定してください。
        /// </summary>
        public event EventHandler<ChildFormOpenArgs> RequireModelessLaunch;

        #endregion
            
        #region ctor etc

        /// <summary>
        /// インスタンスを初期化します。
        /// </summary>
        public FrmSS01061_FreqResTuning()
        {
            // This must run first, because the designer gives dStep_1 the highlighted colours and
            // the next lines capture them as the active-step colours.
            InitializeComponent();

            // アクティブ時とそうでない時のステップの色。
            this.activeStepBackColor = this.dStep_1.BackColor;
            // updateWizardStep reuses these two captured colours for whichever step label belongs
            // to the page now shown.
            this.activeStepForeColor = this.dStep_1.ForeColor;

            // 先ず、フレームを初期化。
            this.initWizard();
            // 次にウィザードの各ページを初期化。
            this.initWizardPages();
        }

        #endregion

        #region properties

        /// <summary>
        /// 処理の対象とする軸マネージャーを取得します。
        /// </summary>
        public AxisManager Axis
        {
            // The backing field stays null until a caller assigns it, and OnLoad refuses to show
            // the form while it is null.
            get { return this.axisManager; }
            set
            {
                // An axis can be bound only once. Assigning a different instance afterwards
                // throws, so the form stays tied to one axis for its whole life.
                if (this.axisManager != null && this.axisManager != value) {
                    throw new InvalidOperationException("Not possible to change axis.");
                }

                this.axisManager = value;
                // The value must not be null, because the handler is attached to it at once.
                // OnFormClosed detaches the handler again.
                this.axisManager.ConnectStateChanged += this.axisManager_ConnectStateChanged;
            }
        }

        /// <summary>
        /// 遷移先のページを取得します。
        /// </summary>
        public PageIndex DestinationPage
        {
            // This is set by loadWizard and NavigateNext only. Back and Exit leave it unchanged.
            get { return this.destPage; }
        }

        /// <summary>
        /// "< Back" ボタンが有効であるか。
        /// </summary>
        public bool NavigateBackEnabled
        {
            // This reflects the value last set by RefreshNavigateControls, and the Back click
            // handler checks it before acting.
            get { return this.dNavigate_Back.Enabled; }
        }

        /// <summary>
        /// "Next >" ボタンが有効であるか。
        /// </summary>
        public bool NavigateNextEnabled
        {
            // The Next click handler checks this before calling NavigateNext.
            get { return this.dNavigate_Next.Enabled; }
        }

        /// <summary>
        /// "Exit" ボタンが有効であるか。
        /// </summary>
        public bool NavigateExitEnabled
        {
            get { return this.dNavigate_Exit.Enabled; }
            // Pages can disable or enable Exit directly through this setter, but the next
            // RefreshNavigateControls call overwrites it from the page flags.
            set { this.dNavigate_Exit.Enabled = value; }
        }

        /// <summary>
        /// 周波数特性の為の共通情報を取得します。
        /// </summary>
        public TuningCommonInfo TuningInfo { get; private set; }

        /// <summary>UI用のアドレス情報を取得します。</summary>
        public ApplicationAddressInfoManager AppAddrInfo { get; private set; }

        #endregion

        #region methods - GUI

        /// <summary>
        /// 起動時の処理をします。
        /// </summary>
        public bool PrepareLoad()
        {
	        // The password check comes first. If it fails, a warning is shown and no page is
	        // prepared. PrepareLoad must be called before the form is shown, because TuningInfo
	        // and AppAddrInfo are created in preLoadWizard.
	        if (!this.Axis.PasswordCheck(this))
	        {
		        MessageManager.Show(Resources.Msg_ErrCantExecProtect, this.Text, MessageManager.MessageType.Warning);
		        return false;
	        }
            // This returns false if any page fails its preparation, and in that case the caller
            // should not show the form.
            return this.preLoadWizard();
        }

        /// <summary>
        /// 現在表示しているページに合わせてナビゲート ボタンを再描画します。
        /// </summary>
        public void RefreshNavigateControls()
        {
            // IndexOf gives -1 when currentPage is null or not in the list, and then all three
            // buttons end up disabled.
            var pageIndex = this.pageList.IndexOf(this.currentPage);
            var isPageInRange = (0 <= pageIndex && pageIndex < this.pageList.Count);

            var enableBack = isPageInRange;
            var enableNext = isPageInRange;
            var enableExit = isPageInRange;

            // The page flags can only turn buttons off. A page that allows everything keeps the
            // in-range defaults, which are all true.
            if (this.currentPage != null) {
                var page = this.currentPage.Page;
                if (!page.AllowNavigateBack) { enableBack = false; }
                if (!page.AllowNavigateNext) { enableNext = false; }
                if (!page.AllowNavigateEnd) { enableExit = false; }
            }

            this.dNavigate_Back.Enabled = enableBack;
            this.dNavigate_Next.Enabled = enableNext;
            this.dNavigate_Exit.Enabled = enableExit;
        }

        #endregion

        #region methods - wizard

        /// <summary>
        /// 一つ前に戻ります。
        /// </summary>
        /// <remarks>
        /// 別スレッドから呼び出される可能性が御座います。
        /// </remarks>
        public void NavigateBack()
        {
            // Calls from other threads are run synchronously on the UI thread through Invoke, then
            // this call returns.
            if (this.InvokeRequired) {
                MethodInvoker action = () => this.NavigateBack();
                this.Invoke(action);
                return;
            }

            // Back does not move within pageList. It closes the modal form with Retry when the
            // page needs its parameters restored and No otherwise, and OnFormClosing reads
            // isCloseFactor.
            this.isCloseFactor = Navigate.Back;
            if (this.currentPage.Page.NeedParamRestore) {
                this.DialogResult = DialogResult.Retry;
            } else {
                this.DialogResult = DialogResult.No;
            }
        }

        /// <summary>
        /// エラーにより終了します。
        /// </summary>
        /// <remarks>
        /// このメソッドでは DialogResult に <see cref="DialogResult.Abort"/> を設定します。
        /// </remarks>
        public void NavigateExit_Error()
        {
            if (this.InvokeRequired) {
                MethodInvoker action = () => this.NavigateExit_Error();
                this.Invoke(action);
                return;
            }

            // isError makes OnFormClosing skip the exit confirmation dialog. Abort marks the close
            // as caused by an error.
            this.isError = true;
            this.isCloseFactor = Navigate.Exit;
            this.DialogResult = DialogResult.Abort;
        }

        /// <summary>
        /// 一つ先へ移動します。
        /// </summary>
        /// <returns>移動できれば <c>true</c> を ／ 移動できなければ <c>false</c> を返します。</returns>
        public bool NavigateNext()
        {
            // When called from another thread, the method runs on the UI thread and returns true
            // without passing on the inner result.
            if (this.InvokeRequired) {
                MethodInvoker action = () => this.NavigateNext();
                this.Invoke(action);
                return true;
            }

            // 移動する所持がなければ戻る。
            var index = this.pageList.IndexOf(this.currentPage);
            // The target comes from the current entry's NextPage, cast to a list index. For
            // example, from SettingChange (index 1) NextPage is Reboot, which is 2. From Complete
            // (index 7) NextPage is PTuning, which is 8 and equals Count, so the next line returns
            // false and the last page cannot advance.
            var nextIndex = (int)this.pageList[index].NextPage;
            if (index < 0 || nextIndex < 0) { return false; }
            if (this.pageList.Count <= nextIndex) { return false; }

            // destPage is updated before the move is attempted, so it keeps the requested target
            // even when the old or new page refuses the move.
            this.destPage = (PageIndex)nextIndex;
            var movePage = this.pageList[nextIndex];
            return this.moveWizardPage(movePage, Navigate.Next);
        }

        /// <summary>
        /// ウィザードの終了に継続するように準備します。
        /// </summary>
        /// <remarks>
        /// このメソッドを呼び出せば DialogResult が設定される。
        /// </remarks>
        public void NavigateExit()
        {
            if (this.InvokeRequired) {
                MethodInvoker action = () => this.NavigateExit();
                this.Invoke(action);
                return;
            }

            // Position tuning takes precedence over the other flags. OK closes with close factor
            // Next, so OnFormClosing does not ask for exit confirmation.
            if (this.currentPage.Page.NeedPositionTuning) {
                this.isCloseFactor = Navigate.Next;
                this.DialogResult = DialogResult.OK;
                return;
            }

            this.isCloseFactor = Navigate.Exit;
            // The result is chosen in this order: Abort when parameters need restoring, then Yes
            // for completed tuning, otherwise Cancel.
            if (this.currentPage.Page.NeedParamRestore) {
                this.DialogResult = DialogResult.Abort;
            } else if (this.currentPage.Page.IsCompleteTuning) {
                this.DialogResult = DialogResult.Yes;
            } else {
                this.DialogResult = DialogResult.Cancel;
            }
        }

        #endregion

        #region methods - others

        /// <summary>
        /// 指定のモーダル子フォームを起動します。
        /// </summary>
        /// <param name="funcForm">起動する子フォームを指定します。</param>
        /// <returns><c>true</c> で成功／ <c>false</c> で失敗。</returns>
        public bool LaunchModalFunction(FrmSS00101 funcForm)
        {
            // With no subscriber the result is false. A subscriber reports success only by setting
            // Launched on the args it receives.
            var retVal = false;
            if (this.RequireModalLaunch != null) {
                var args = new ChildFormOpenArgs(funcForm);
                this.RequireModalLaunch(this, args);
                retVal = args.Launched;
            }

            return retVal;
        }

        /// <summary>
        /// 指定のモードレス子フォームを起動します。
        /// </summary>
        /// <param name="funcForm">起動する子フォームを指定します。</param>
        /// <returns><c>true</c> で成功／ <c>false</c> で失敗。</returns>
        public bool LaunchModelessFunction(FrmSS00101 funcForm)
        {
            // This follows the same contract as the modal variant, but goes through
            // RequireModelessLaunch.
            var retVal = false;
            if (this.RequireModelessLaunch != null) {
                var args = new ChildFormOpenArgs(funcForm);
                this.RequireModelessLaunch(this, args);
                retVal = args.Launched;
            }

            return retVal;
        }

        #endregion

        #region protected method

        /// <summary>
        /// <see cref="Form.OnLoad" /> を参照してください。
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            // base.OnLoad runs first so that Load subscribers see the form before the checks below
            // can throw.
            base.OnLoad(e);

            // The form has to be shown with ShowDialog, because the navigation methods close it by
            // setting DialogResult.
            if (!this.Modal) {
                throw new InvalidOperationException("Is not assumed to start in the modeless.");
            }
            if (this.Axis == null) {
                throw new InvalidOperationException("It supports only bind with the axis.");
            }

            if (!this.DesignMode) {
                this.Icon = CommonImages.ApplicationIcon;
            }

            // The first page is opened only after both checks have passed and the icon has been
            // set.
            this.loadWizard();
        }

        /// <summary>
        /// <see cref="Form.OnFormClosing"/> を参照してください。
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // base.OnFormClosing runs first so that FormClosing subscribers can cancel. If one
            // did, none of the page handling below runs.
            base.OnFormClosing(e);

            if (e.Cancel) { return; }
            if (this.currentPage != null) {
                // "Exit" が許可されていない時に Cancel ボタンで終了が指示されれば。
                if (!this.currentPage.Page.AllowNavigateEnd && DialogResult == DialogResult.Cancel) {
                    e.Cancel = true;
                    return;
                }

                // A Cancel that reaches this point is treated like Exit, and it is turned into
                // Abort when the page needs its parameters restored.
                if (DialogResult == DialogResult.Cancel) {
                    // この判定は、この時点では [X] ボタンか Cancel ボタンが判定できない為。
                    this.isCloseFactor = Navigate.Exit;
                    // パラメータの復元が必要であれば Abort とする。
                    if (this.currentPage.Page.NeedParamRestore) {
                        DialogResult = DialogResult.Abort;
                    } else {
                        DialogResult = DialogResult.Cancel;
                    }
                }

                // 作業画面でキャンセルすれば確認ダイアログを表示。
                if (this.currentPage.Page.NeedCloseConfirm && this.isCloseFactor == Navigate.Exit && !this.isError) {
                    // The last page picks the exit text and every other page picks the cancel
                    // text. For example, at index 7, 7 + 1 = 8 is not less than Count 8, so
                    // Msg_ConfirmExit is used. Answering No cancels the close.
                    var currentIndex = this.pageList.IndexOf(this.currentPage);
                    var msg = (this.pageList.Count <= currentIndex + 1) ? Resources.Msg_ConfirmExit : Resources.Msg_ConfirmCancel;
                    DialogResult ret = MessageBox.Show(this, msg, this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (ret != DialogResult.Yes) {
                        e.Cancel = true;
                        return;
                    }
                }

                // ページを閉じようとするのを通知し、手続が継続できなければ中止する。
                try {
                    // null is passed as the next page because nothing follows. A false return
                    // cancels the close. An exception does not cancel it but turns the result into
                    // Abort.
                    var retVal = this.currentPage.Page.PageLeaving(null, this.isCloseFactor);
                    if (!retVal) {
                        e.Cancel = true;
                        return;
                    }
                } catch {
                    // 例外が発生すれば Abort として終了する。
                    this.DialogResult = DialogResult.Abort;
                }

                {
                    // A copy failure changes the result to Abort, but it does not stop the form
                    // from closing.
                    if (!this.copyTemporaryFile()) {
                        this.DialogResult = DialogResult.Abort;
                    }
                }

                // ページを離れるのを通知。
                this.currentPage.Page.PageLeaved(null, this.isCloseFactor);

                // 周波数分解能の値が 4 であれば、標準値を書き込む。
                if (this.TuningInfo.mFrequencyResolution != null) {
                    // The standard value is written back only when the resolution value is 4 and
                    // the axis is still connected. If StandardValue does not parse, number stays 0
                    // and 0 is written. A failed write throws from inside FormClosing.
                    var val = this.TuningInfo.mFrequencyResolution.value;
                    if ((int)val == 4 && this.Axis.IsConnected) {
                        var mVal = this.TuningInfo.mFrequencyResolution.row;
                        var number = 0m;
                        try { number = decimal.Parse(mVal.StandardValue); } catch { }
                        var retVal = AxisUtils.WriteParameterValue(this.Axis.AxisNumber, mVal, number);
                        if (!retVal) {
                            throw new SetupApplicationException(Resources.Msg_ErrAmpWrite);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// <see cref="Form.OnFormClosed"/> を参照してください。
        /// </summary>
        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            base.OnFormClosed(e);
            // This removes the handler that the Axis setter added. OnLoad has already ensured that
            // axisManager is set.
            this.axisManager.ConnectStateChanged -= this.axisManager_ConnectStateChanged;
        }

        #endregion

        #region private methods - GUI

        /// <summary>
        /// ウィザード フレームの初期化を施します。
        /// </summary>
        private void initWizard()
        {
            // The designer title is kept so that preLoadWizard always builds the suffixed title
            // from it and never appends twice. showErrorMessage also uses it as the caption.
            this.initialTitle = this.Text;

            // These subscriptions are made once here. The click handlers still recheck the Enabled
            // properties before navigating.
            this.dTopMenu_HelpManual.Click += this.dTopMenu_HelpManual_Click;

            this.dNavigate_Back.Click += this.dNavigate_Back_Click;
            this.dNavigate_Next.Click += this.dNavigate_Next_Click;
            this.dNavigate_Exit.Click += this.dNavigate_Exit_Click;
        }

        #endregion

        #region private methods - wizard

        /// <summary>
        /// ウィザード形式をセットアップします。
        /// </summary>
        private void initWizardPages()
        {
            // Entries must stay in the same order as the PageIndex values, because loadWizard and
            // NavigateNext index this list by casting PageIndex to int. Two ExtensionsSysAnaPage
            // instances fill consecutive slots. Several pages share one step label, for example
            // the first three share dStep_1.
            this.pageList = new List<PageInfo>() {
                new PageInfo(new ConditionSettingPage(),     this.dStep_1,  PageIndex.ConditionSetting,         PageIndex.SettingChange),
                new PageInfo(new SettingChangePage(),        this.dStep_1,  PageIndex.ConditionSetting,         PageIndex.Reboot),
                new PageInfo(new RebootPage(),               this.dStep_1,  PageIndex.ConditionSetting,         PageIndex.NormalSystemAnalysis),
                new PageInfo(new NormalSysAnaPage(),         this.dStep_2,  PageIndex.ConditionSetting,         PageIndex.ExtensionsSystemAnalysis1),
                new PageInfo(new ExtensionsSysAnaPage(),     this.dStep_3,  PageIndex.ConditionSetting,         PageIndex.ExtensionsSystemAnalysis2),
                new PageInfo(new ExtensionsSysAnaPage(),     this.dStep_4,  PageIndex.ConditionSetting,         PageIndex.Recommended),
                new PageInfo(new RecommendedPage(),          this.dStep_4,  PageIndex.ConditionSetting,         PageIndex.Complete),
                new PageInfo(new CompletePage(),             this.dStep_5,  PageIndex.ConditionSetting,         PageIndex.PTuning),
            };
        }
        /// <summary>
        /// ページを開く時に専用に初期化する。
        /// </summary>
        private bool preLoadWizard()
        {
            // The suffix is fetched using the axis's AxisNo and appended in parentheses to the
            // saved designer title.
            var addition = ApplicationResourceManager.GetString("SS00000_001", this.Axis.AxisNo);
            this.Text = this.initialTitle + "(" + addition + ")";

            // Both shared objects are recreated here, before any page's PrepareLoad runs, so the
            // pages see fresh instances through the form.
            this.TuningInfo = new TuningCommonInfo();
            // The manager is built over TBL500 and limited to these three key values.
            this.AppAddrInfo = new ApplicationAddressInfoManager(axisManager.TBL500SetupApplicationAddress, new string[] {
                "150",
                "180",
                "601",
            });

            // Pages are prepared in list order and each receives this form. The first failure
            // shows a message and returns false, so later pages are left unprepared.
            foreach (var pg in this.pageList) {
                try {
                    pg.Page.PrepareLoad(this);
                    // With no alternative control, clicks on the page's passive areas move focus
                    // to the page itself.
                    this.setClickFocusing(pg.Page, null);
                } catch (SetupApplicationException ex) {
                    // The exception's ErrorType decides between a warning and an error message.
                    // Any other exception is logged and reported through a generic message ID.
                    var msgType = (ex.ErrorType == SetupApplicationException.ErrorLevel.Warning) ?
                        MessageManager.MessageType.Warning : MessageManager.MessageType.Error;
                    MessageManager.Show(ex.Message, this.Text, msgType);
                    return false;
                } catch (Exception ex) {
                    LogManager.WriteErrorLog(ex);
                    MessageManager.Show("MSG_W062", this.Text, this.Text);
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// ウィザードの表示を開始して、実行中の状態に移行します。
        /// </summary>
        private void loadWizard()
        {
            // The wizard always starts at ConditionSetting, which is index 0. Navigate.Unknown is
            // passed because no button caused this move.
            this.destPage = PageIndex.ConditionSetting;
            this.moveWizardPage(this.pageList[(int)this.destPage], Navigate.Unknown);
        }

        /// <summary>
        /// 指定のページへ遷移する。
        /// </summary>
        /// <param name="movePage">移動先のページ情報を指定する。</param>
        /// <param name="operate">どのナビでインスタンスが作成されたか。</param>
        /// <returns>移動できれば <c>true</c> を  ／ その他のエラーの場合 ／ <c>false</c> を返して継続不能での失敗を通知する。</returns>
        private bool moveWizardPage(PageInfo movePage, Navigate operate)
        {
            // The move has two phases: the old page may veto leaving and the new page may veto
            // entering. A veto returns false with nothing on screen changed.
            PageBase oldPage = null;
            try {
                if (this.currentPage != null) {
                    oldPage = this.currentPage.Page;
                    try {
                        var retVal = oldPage.PageLeaving(movePage.Page, operate);
                        if (!retVal) { return false; }
                    } catch {
                        // ページを離れる時にエラーが起きたとき。
                        this.NavigateExit_Error();
                        return false;
                    }
                }

                // ページに入場の可否を問い合わせる。
                var continuable = movePage.Page.PageEntering(oldPage, operate);
                if (!continuable) { return false; }
            } catch (Exception ex) {
                // Exceptions from PageEntering, or from the null check path, are logged and shown,
                // and the current page stays displayed.
                this.showErrorMessage(ex);
                return false;
            }

            // Redraw and layout are suspended so that the panel swap and the step recolouring
            // appear as a single change.
            using (new RedrawSuppressor(this.dPagePanel)) {
                using (new LayoutSuspender(this.dPagePanel)) {
                    // ページを移動する。
                    movePage.Page.Dock = DockStyle.Fill;
                    this.dPagePanel.Controls.Clear();
                    this.dPagePanel.Controls.Add(movePage.Page);
                    // currentPage must be updated before RefreshNavigateControls, because that
                    // method reads it to set the buttons.
                    this.currentPage = movePage;

                    this.updateWizardStep(movePage);

                    // ナビゲート ボタンの有効無効を再描画。
                    this.RefreshNavigateControls();

                    // The notifications come after the swap: the old page hears it has been left
                    // first, then the new page hears it has been entered. Both receive the same
                    // operate value.
                    if (oldPage != null) {
                        oldPage.PageLeaved(movePage.Page, operate);       // 前のページに終了を通知。
                    }
                    movePage.Page.PageEntered(oldPage, operate);        // 次のページに始動を通知。
                }
            }

            return true;
        }

        /// <summary>
        /// ステップ表示をページ移動に合わせて、アクティブを変更する。
        /// </summary>
        private void updateWizardStep(PageInfo movePage)
        {
            // Only the label of the target page gets the captured active colours. All other
            // controls get Color.Empty, so they fall back to the step panel's colours.
            using (new RedrawSuppressor(this.dStepPanel)) {
                foreach (Control ctrl in this.dStepPanel.Controls.OfType<Control>()) {
                    if (ctrl == movePage.Step) {
                        ctrl.BackColor = this.activeStepBackColor;
                        ctrl.ForeColor = this.activeStepForeColor;
                    } else {
                        ctrl.BackColor = Color.Empty;
                        ctrl.ForeColor = Color.Empty;
                    }
                }
            }
        }

        #endregion

        #region private events

        /// <summary>
        /// 軸の状態が変わったのを受信します。
        /// </summary>
        private void axisManager_ConnectStateChanged(object sender, EventArgs e)
        {
            // BeginInvoke queues the work without blocking the thread that raised the event,
            // unlike the Invoke used by the navigation methods.
            if (this.InvokeRequired) {
                MethodInvoker action = () => this.onAxisStateChanged();
                this.BeginInvoke(action);
            } else {
                this.onAxisStateChanged();
            }
        }

        /// <summary>
        /// 軸の状態変更を受信します。
        /// </summary>
        private void onAxisStateChanged()
        {
            // Only a transition to disconnected matters here, and a reconnect is ignored.
            if (this.Axis.IsConnected) { return; }

            if (this.currentPage != null) {
                // A page that returns true keeps the wizard open. Otherwise NavigateExit applies
                // the same DialogResult rules as the Exit button.
                var suppressExit = this.currentPage.Page.NotifyAxisStateChanged();
                if (suppressExit) { return; }
            }

            this.NavigateExit();
        }

        #endregion

        #region private events

        private void dTopMenu_HelpManual_Click(object sender, EventArgs e)
        {
            try {
                // Failures to open the manual are logged and shown as the unknown-error message,
                // and the wizard stays open.
                WebManager.Instance.Exce_HelpPage(this, Resources_OperatingManual.Manual_FreqResTuning);
            } catch (Exception ex) {
                LogManager.WriteErrorLog(ex);
                MessageManager.Show(this, MsgID_ErrUnknown, this.Text);
            }
        }

        private void dNavigate_Back_Click(object sender, EventArgs e) {
            // Each handler acts only while its button is enabled, as decided by
            // RefreshNavigateControls.
            if (this.NavigateBackEnabled) { this.NavigateBack(); }
        }
        private void dNavigate_Next_Click(object sender, EventArgs e) {
            // The result of NavigateNext is ignored here. A refused move simply leaves the current
            // page shown.
            if (this.NavigateNextEnabled) { this.NavigateNext(); }
        }
        private void dNavigate_Exit_Click(object sender, EventArgs e) {
            if (this.NavigateExitEnabled) { this.NavigateExit(); }
        }

        #endregion

        #region private others

        /// <summary>
        /// 指定のコントロールに対するフォーカス取得処理を追加する。
        /// </summary>
        /// <param name="baseCtrl">対象コントロールに対する基点となるコントロールを指定する。</param>
        /// <param name="alterCtrl">
        /// これが <c>null</c> で無ければ、フォーカスが使用されるのは <paramref name="baseCtrl"/>
        /// ではなくこのコントロールからになる。</param>
        private void setClickFocusing(Control baseCtrl, Control alterCtrl)
        {
            // Clicking a passive area first validates with Validate(true). Focus moves to the
            // page, or to alterCtrl, only when validation succeeds, so pending input edits are
            // committed first.
            var focusCtrl = alterCtrl ?? baseCtrl;
            EventHandler clickHandler = (s, a) => {
                var success = this.Validate(true);
                if (success) { focusCtrl.Focus(); }
            };

            Action<Control> setValidate = (ctrl) => {
                // Only labels, group boxes, picture boxes, panels and user controls get the
                // handler. Input controls keep their normal focus behaviour.
                if (ctrl is Label || ctrl is GroupBox ||
                    ctrl is PictureBox || ctrl is Panel || ctrl is UserControl) {
                    ctrl.Click += clickHandler;
                }
            };
            // ApplyDescendant supplies the controls under baseCtrl to setValidate.
            baseCtrl.ApplyDescendant(setValidate);
        }

        /// <summary>
        /// エラーを表示します。
        /// </summary>
        private void showErrorMessage(Exception ex)
        {
            // The exception is logged before anything is shown. A SetupApplicationException shows
            // its own message, and anything else shows the unknown-error text under the designer
            // title.
            LogManager.WriteErrorLog(ex);

            // エラー表示と終了処理
            var setupApEx = ex as SetupApplicationException;
            if (setupApEx != null) {
                MessageBox.Show(this, setupApEx.Message, this.initialTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            } else {
                MessageBox.Show(this, MessageManager.GetMessage(MsgID_ErrUnknown),          this.initialTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion

        #region private other methods

        /// <summary>
        /// マスターフォルダのファイルをテンポラリフォルダにコピーする。
        /// </summary>
        /// <returns>正常であれば <c>true</c> ／ エラーの場合は <c>false</c>を返す。</returns>
        private bool copyTemporaryFile()
        {
            // This is a fixed list of file names. Files missing from the master folder are skipped
            // without error, and existing files in the temporary folder are overwritten.
            var masterFileNames = new string[] {
                // 周波数応答（拡張）
                Resources.NameFreqExtInputFile01,Resources.NameFreqExtInputFile02,Resources.NameFreqExtInputFile03,
                Resources.NameFreqExtOutputFile01,Resources.NameFreqExtOutputFile02,
                Resources.NameFreqExtOutputFile03,Resources.NameFreqExtOutputFile04,
                Resources.NameFreqExtOutputFile05,Resources.NameFreqExtOutputFile06,
                Resources.NameFreqExtOutputFile07,Resources.NameFreqExtOutputFile08,
                Resources.NameFreqExtOutputFile09,
                // 周波数応答（通常）
                Resources.NameFreqNmlInputFile01,Resources.NameFreqNmlInputFile02,Resources.NameFreqNmlInputFile03,
                Resources.NameFreqNmlOutputFile01,Resources.NameFreqNmlOutputFile02,
                Resources.NameFreqNmlOutputFile03,Resources.NameFreqNmlOutputFile04,
            };

            // マスターフォルダとテンポラリフォルダのパスを生成。
            var masterPath = Path.Combine(ApplicationSettingsManager.Instance.DataFolder, "freqA");
            // Both folders are resolved under DataFolder. The temporary folder is created only
            // when the master folder exists.
            var tempPath = Path.Combine(ApplicationSettingsManager.Instance.DataFolder, Resources.Name_Directory_Temporary);

            // マスターフォルダが無ければコピーの必要なし。
            if (!Directory.Exists(masterPath)) { return true; }
            // テンポラリフォルダが無く、かつ、マスターフォルダが在れば作成する。
            if (!Directory.Exists(tempPath)) { Directory.CreateDirectory(tempPath); }

            foreach (var fileName in masterFileNames) {
                var mFullPath = Path.Combine(masterPath, fileName);
                var tFullPath = Path.Combine(tempPath, fileName);
                if (System.IO.File.Exists(mFullPath)) {
                    try {
                        System.IO.File.Copy(mFullPath, tFullPath, true);
                    } catch {
                        // The first copy that fails shows its file name and returns false, and the
                        // remaining files are not copied.
                        MessageManager.Show("MSG_W031", this.Text, fileName);
                        return false;
                    }
                }
            }

            // True is also returned when some or all of the listed files were absent.
            return true;
        }

        #endregion

        #region boilerplate

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here. The pages and the axis handler are not
            // released in this method.
            if (disposing && (this.components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// フォーム上のコントロールを初期化します。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSS01061_FreqResTuning));
            this.dTopMenu = new System.Windows.Forms.MenuStrip();
            this.dTopMenu_Help = new System.Windows.Forms.ToolStripMenuItem();
            this.dTopMenu_HelpManual = new System.Windows.Forms.ToolStripMenuItem();
            this.dStepPanel = new System.Windows.Forms.Panel();
            this.dStep_5 = new System.Windows.Forms.Label();
            this.dStep_4 = new System.Windows.Forms.Label();
            this.dStep_3 = new System.Windows.Forms.Label();
            this.dStep_2 = new System.Windows.Forms.Label();
            this.dStep_1 = new System.Windows.Forms.Label();
            this.dNavigatePanel = new System.Windows.Forms.Panel();
            this.dNavigate_Exit = new System.Windows.Forms.Button();
            this.dNavigate_Next = new System.Windows.Forms.Button();
            this.dNavigate_Back = new System.Windows.Forms.Button();
            this.dNavi_Separator = new System.Windows.Forms.Label();
            this.dPagePanel = new System.Windows.Forms.Panel();
            this.dTopMenu.SuspendLayout();
            this.dStepPanel.SuspendLayout();
            this.dNavigatePanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // dTopMenu
            // 
            this.dTopMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dTopMenu_Help});
            resources.ApplyResources(this.dTopMenu, "dTopMenu");
            this.dTopMenu.Name = "dTopMenu";
            // 
            // dTopMenu_Help
            // 
            this.dTopMenu_Help.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dTopMenu_HelpManual});
            this.dTopMenu_Help.Name = "dTopMenu_Help";
            resources.ApplyResources(this.dTopMenu_Help, "dTopMenu_Help");
            // 
            // dTopMenu_HelpManual
            // 
            this.dTopMenu_HelpManual.Image = global::CalvaVik.SetupSystem.SS01061.Properties.Resources.ToolIcon_HelpManual;
            this.dTopMenu_HelpManual.Name = "dTopMenu_HelpManual";
            resources.ApplyResources(this.dTopMenu_HelpManual, "dTopMenu_HelpManual");
            // 
            // dStepPanel
            // 
            this.dStepPanel.BackColor = System.Drawing.Color.AliceBlue;
            this.dStepPanel.Controls.Add(this.dStep_5);
            this.dStepPanel.Controls.Add(this.dStep_4);
            this.dStepPanel.Controls.Add(this.dStep_3);
            this.dStepPanel.Controls.Add(this.dStep_2);
            this.dStepPanel.Controls.Add(this.dStep_1);
            resources.ApplyResources(this.dStepPanel, "dStepPanel");
            this.dStepPanel.Name = "dStepPanel";
            // 
            // dStep_5
            // 
            resources.ApplyResources(this.dStep_5, "dStep_5");
            this.dStep_5.Name = "dStep_5";
            // 
            // dStep_4
            // 
            resources.ApplyResources(this.dStep_4, "dStep_4");
            this.dStep_4.Name = "dStep_4";
            // 
            // dStep_3
            // 
            resources.ApplyResources(this.dStep_3, "dStep_3");
            this.dStep_3.Name = "dStep_3";
            // 
            // dStep_2
            // 
            resources.ApplyResources(this.dStep_2, "dStep_2");
            this.dStep_2.Name = "dStep_2";
            // 
            // dStep_1
            // 
            this.dStep_1.BackColor = System.Drawing.Color.DodgerBlue;
            resources.ApplyResources(this.dStep_1, "dStep_1");
            this.dStep_1.ForeColor = System.Drawing.Color.White;
            this.dStep_1.Name = "dStep_1";
            // 
            // dNavigatePanel
            // 
            this.dNavigatePanel.Controls.Add(this.dNavigate_Exit);
            this.dNavigatePanel.Controls.Add(this.dNavigate_Next);
            this.dNavigatePanel.Controls.Add(this.dNavigate_Back);
            this.dNavigatePanel.Controls.Add(this.dNavi_Separator);
            resources.ApplyResources(this.dNavigatePanel, "dNavigatePanel");
            this.dNavigatePanel.Name = "dNavigatePanel";
            // 
            // dNavigate_Exit
            // 
            resources.ApplyResources(this.dNavigate_Exit, "dNavigate_Exit");
            this.dNavigate_Exit.Name = "dNavigate_Exit";
            this.dNavigate_Exit.UseVisualStyleBackColor = true;
            // 
            // dNavigate_Next
            // 
            resources.ApplyResources(this.dNavigate_Next, "dNavigate_Next");
            this.dNavigate_Next.Name = "dNavigate_Next";
            this.dNavigate_Next.UseVisualStyleBackColor = true;
            // 
            // dNavigate_Back
            // 
            resources.ApplyResources(this.dNavigate_Back, "dNavigate_Back");
            this.dNavigate_Back.Name = "dNavigate_Back";
            this.dNavigate_Back.UseVisualStyleBackColor = true;
            // 
            // dNavi_Separator
            // 
            this.dNavi_Separator.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.dNavi_Separator, "dNavi_Separator");
            this.dNavi_Separator.Name = "dNavi_Separator";
            // 
            // dPagePanel
            // 
            resources.ApplyResources(this.dPagePanel, "dPagePanel");
            this.dPagePanel.Name = "dPagePanel";
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dPagePanel);
            this.Controls.Add(this.dNavigatePanel);
            this.Controls.Add(this.dStepPanel);
            this.Controls.Add(this.dTopMenu);
            this.MainMenuStrip = this.dTopMenu;
            this.Name = "FrmSS01061_FreqResTuning";
            this.dTopMenu.ResumeLayout(false);
            this.dTopMenu.PerformLayout();
            this.dStepPanel.ResumeLayout(false);
            this.dNavigatePanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.MenuStrip dTopMenu;
        private System.Windows.Forms.ToolStripMenuItem dTopMenu_Help;
        private System.Windows.Forms.Panel dStepPanel;
        /// <summary>
        /// The designer colours of this label become the active-step colours that the constructor
        /// captures.
        /// </summary>
        private System.Windows.Forms.Label dStep_1;
        private System.Windows.Forms.Label dStep_2;
        private System.Windows.Forms.Label dStep_3;
        private System.Windows.Forms.Label dStep_4;
        private System.Windows.Forms.Label dStep_5;
        private System.Windows.Forms.Panel dNavigatePanel;
        private System.Windows.Forms.Panel dPagePanel;
        private System.Windows.Forms.Label dNavi_Separator;
        private System.Windows.Forms.Button dNavigate_Back;
        private System.Windows.Forms.Button dNavigate_Next;
        private System.Windows.Forms.Button dNavigate_Exit;
        private System.Windows.Forms.ToolStripMenuItem dTopMenu_HelpManual;

        #endregion

        #region classes

        /// <summary>
        /// フレームが参照するページの1つに関する情報を保持します。
        /// </summary>
        private class PageInfo
        {
            /// <summary>
            /// 入力を元にインスタンスを初期化します。
            /// </summary>
            public PageInfo(PageBase page, Label step, PageIndex BackPage, PageIndex NextPage)
            {
                // NextPage is later cast to int and used as a pageList index. A value at or past
                // the list's end, such as PTuning, marks a page with no successor.
                this.Page = page;
                this.Step = step;
                this.BackPage = BackPage;
                this.NextPage = NextPage;
            }

            /// <summary>ページを取得します。</summary>
            public PageBase Page { get; private set; }
            /// <summary>ページ上のステップ表示を示すラベルを取得します。</summary>
            public Label Step { get; private set; }
            /// <summary>後方に移動する先のページのインデックスを取得します。 </summary>
            public PageIndex BackPage { get; private set; }
            /// <summary>前方に移動する先のページのインデックスを取得します。 </summary>
            public PageIndex NextPage { get; private set; }
        }

        #endregion

        #region types

        /// <summary>
        /// ナビゲート操作の種類を示すのに使用します。
        /// </summary>
        public enum Navigate
        {
            /// <summary>次のページが指定されていない状態を示す値です。</summary>
            Unknown,
            /// <summary>前のページに戻ったことを示す値です。</summary>
            Back,
            /// <summary>次のページに進んだことを示す値です。</summary>
            Next,
            /// <summary>ウィザードを終了したことを示す値です。</summary>
            Exit,
        }

        /// <summary>
        /// ページ遷移で使用する各ページに対応する値です。
        /// </summary>
        public enum PageIndex
        {
            /// <summary>「1.条件設定」</summary>
            ConditionSetting,
            /// <summary>「2.パラメータ設定変更」</summary>
            SettingChange,
            /// <summary>「3.ドライブ再起動」</summary>
            Reboot,
            /// <summary>「4.通常機能候補抽出」</summary>
            NormalSystemAnalysis,
            /// <summary>「5.拡張機能候補抽出」の1ページ目。</summary>
            ExtensionsSystemAnalysis1,
            /// <summary>「5.拡張機能候補抽出」の2ページ目。</summary>
            ExtensionsSystemAnalysis2,
            /// <summary>「6.機能選択」</summary>
            Recommended,
            /// <summary>「7.結果」</summary>
            Complete,
            /// <summary>「Pチューニングへの引継ぎ」</summary>
            PTuning,
        }

        #endregion
    }
}
