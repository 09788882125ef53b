/*
 * Runs the caption upload wizard as a modal form for one axis, hosting four pages in dPagePanel,
 * highlighting the matching step label and enabling the navigation buttons from the current page's
 * Allow flags. The required order is: the constructor builds the page list, the caller sets Axis
 * and calls PrepareLoad, and the form is then shown modally, where OnLoad prepares the pages again
 * and enters the first page. Each page change goes through moveWizardPage: the old page can refuse
 * in PageLeaving and the new page in PageEntering before anything on screen changes. A loss of
 * connection on the axis closes the wizard unless the current page handles it itself.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using CalvaVik.SetupSystem.SS00001;
using CalvaVik.SetupSystem.SS00001.Extensions;
using CalvaVik.SetupSystem.SS00001.WinForms;
using CalvaVik.SetupSystem.SS00002;
using CalvaVik.SetupSystem.SS00090;
using CalvaVik.SetupSystem.SS00510;
using CalvaVik.SetupSystem.SS00510.Properties;
using CalvaVik.SetupSystem.SS07000.Data;
using CalvaVik.SetupSystem.SS07000.WizardPages;
using ApplicationResourceSet = CalvaVik.SetupSystem.SS00000.ApplicationResourceManager;
using CommonImages = CalvaVik.SetupSystem.SS00000.CommonImages;

namespace CalvaVik.SetupSystem.SS07000
{
    /// <summary>
    /// SigmaWin+ - Caption Upload Wizard フォーム
    /// </summary>
    /// <remarks>
    /// キャプション アップロード機能の Wizard ページを管理するアブスト ウィザードを起動する Form であり、<para/>
    /// この Form からは基本的にページ単位の情報や状態にアクセスしないこと。<para/>
    /// また、ページに対してコントローラーのインスタンス生成などを行わないこと。
    /// </remarks>
    public partial class FrmUploadWizard : Form
    {
        /// <summary>
        /// Set once through the Axis setter, which also subscribes to ConnectStateChanged;
        /// OnFormClosed unsubscribes.
        /// </summary>
        private AxisManager axisManager;
        /// <summary>
        /// Position in this list must equal the PageIndex value, because BackPage and NextPage are
        /// cast to int and used directly as list indexes.
        /// </summary>
        private List<PageInfo> pageList;
        /// <summary>
        /// Null until moveWizardPage succeeds for the first time; RefreshNavigateControls,
        /// OnFormClosing and onAxisStateChanged all treat null as no page shown.
        /// </summary>
        private PageInfo currentPage;

        /// <summary>
        /// Taken from dStep_1's designer colors, because updateWizardStep later resets inactive
        /// labels, including dStep_1, to Color.Empty.
        /// </summary>
        private readonly Color activeStepBackColor;
        private readonly Color activeStepForeColor;

        #region Construction / Initialization

        public FrmUploadWizard()
        {
            // Must run first: the colors read below come from the designer values of dStep_1,
            // before any step highlighting has changed them.
            InitializeComponent();

            // Designer はこの Fromで Wizardページの配置をしていないため、ここで初期化する。
            // デザイン時の Step の色を、アクティブな Step の色として取得している。
            this.activeStepBackColor = dStep_1.BackColor;
            this.activeStepForeColor = dStep_1.ForeColor;

            // initWizard records the designer Text as InitialTitle before OnLoad appends the axis
            // number to it.
            this.initWizard();
            this.initWizardPages();
        }

        /// <summary>
        /// ウィザードの各ページの読み込み準備を行います。<para/>
        /// 準備に失敗した場合、戻り値は false になります。
        /// </summary>
        public bool PrepareLoad()
        {
            // Returns false after showing a message if any page's PrepareLoad throws a
            // SetupApplicationException; other exception types pass to the caller.
            return this.preLoadWizard();
        }

        #endregion

        #region Properties

        public AxisManager Axis
        {
            get { return this.axisManager; }
            // Assigning a different manager once one is set throws InvalidOperationException; the
            // same instance passes the check.
            set
            {
                if (this.axisManager != null && this.axisManager != value)
                {
                    throw new InvalidOperationException("Not possible to change axis.");
                }

                this.axisManager = value;
                this.axisManager.ConnectStateChanged += axisManager_ConnectStateChanged;
            }
        }

        /// <summary>
        /// The designer title without the axis suffix; it is also the caption of the message boxes
        /// shown by showErrorMessage.
        /// </summary>
        public string InitialTitle { get; private set; }

        /// <summary>
        /// A new instance replaces this on every preLoadWizard call.
        /// </summary>
        public UploaderCommonInfo CommonInfo { get; private set; }

        #endregion

        #region Overrides

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // 実行時限定の設計
            if (!this.Modal)
            {
                // Only the modal case is supported: OnFormClosing relies on DialogResult to tell a
                // user cancel from a normal end.
                throw new InvalidOperationException("Is not assumed to start in the modeless.");
            }

            // 実行時限定の設計
            if (this.Axis == null)
            {
                throw new InvalidOperationException("It supports only bind with the axis.");
            }

            if (!this.DesignMode)
            {
                this.Icon = CommonImages.ApplicationIcon;
            }

            // The window title becomes InitialTitle followed by the resource string SS00000_001,
            // formatted with the axis number and wrapped in parentheses.
            var axisNoText = ApplicationResourceSet.GetString("SS00000_001", new[] { this.Axis.AxisNo });
            this.Text = this.InitialTitle + "(" + axisNoText + ")";

            // Runs after the title is set, so the title is already final when a page is first
            // entered.
            this.loadWizard();
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);

            // A close that base.OnFormClosing or another handler already cancelled is left alone,
            // so the page gets no leave callbacks.
            if (e.Cancel)
            {
                return;
            }

            if (this.currentPage != null)
            {
                // 完了ではない場合、ユーザー命令による終了であるか確認する
                if (!this.currentPage.Page.AllowNavigateEnd && this.DialogResult == DialogResult.Cancel)
                {
                    // While the page forbids ending, a close with a Cancel result is refused
                    // outright, without asking the page.
                    e.Cancel = true;
                    return;
                }

                // The target is null because leaving through Exit opens no next page; a false
                // result keeps the form open.
                bool isMove = this.currentPage.Page.PageLeaving(null, Navigate.Exit);
                if (!isMove )
                {
                    e.Cancel = true;
                    return;
                }

                this.currentPage.Page.PageLeaved(null, Navigate.Exit);
            }
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            base.OnFormClosed(e);

            // Without this, later connection changes would still call into the closed form.
            this.axisManager.ConnectStateChanged -= this.axisManager_ConnectStateChanged;
        }

        #endregion

        #region Service Events

        private void axisManager_ConnectStateChanged(object sender, EventArgs e)
        {
            // このイベントはスキャン スレッドで捕らえるましょう。
            MethodInvoker onUi = null;
            // ConnectStateChanged may be raised off the UI thread, so the handling is posted with
            // BeginInvoke, which returns without waiting.
            if (this.InvokeRequired)
            {
                if (onUi == null)
                {
                    onUi = () => this.onAxisStateChanged();
                }
                this.BeginInvoke(onUi);
                return;
            }

            this.onAxisStateChanged();
            return;
        }

        #endregion

        #region Events

        private void dTopMenu_HelpManual_Click(object sender, EventArgs e)
        {
            try
            {
                // Any failure while opening the manual is logged and reported as MSG_E000, under
                // the current window title.
                WebManager.Instance.Exce_HelpPage(this, Resources_OperatingManual.Manual_DataUploader);
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog(ex);
                MessageManager.Show(this, "MSG_E000", this.Text, new string[0]);
            }
        }

        private void dNavigate_Back_Click(object sender, EventArgs e)
        {
            // The click does nothing unless RefreshNavigateControls left the button enabled for
            // the current page.
            if (!this.NavigateBackEnabled)
            {
                return;
            }

            this.NavigateBack();
        }

        private void dNavigate_Next_Click(object sender, EventArgs e)
        {
            if (!this.NavigateNextEnabled)
            {
                return;
            }

            this.NavigateNext();
        }

        private void dNavigate_Exit_Click(object sender, EventArgs e)
        {
            if (!this.NavigateExitEnabled)
            {
                return;
            }

            this.NavigateExit();
        }

        #endregion

        #region Navigate command enable / disable

        /// <summary>
        /// These read the button state that RefreshNavigateControls sets, so the Enabled flags are
        /// the single source of the current permissions.
        /// </summary>
        private bool NavigateBackEnabled { get { return this.dNavigate_Back.Enabled; } }
        private bool NavigateNextEnabled { get { return this.dNavigate_Next.Enabled; } }
        private bool NavigateExitEnabled { get { return this.dNavigate_Exit.Enabled; } }

        #endregion

        #region Axis State

        private void onAxisStateChanged()
        {
            // 無通信(切断)
            if (this.Axis.IsConnected)
            {
                // Only a disconnect is acted on; any change that leaves the axis connected is
                // ignored.
                return;
            }

            // ページでハンドリングするケース
            if (this.currentPage != null)
            {
                // True means the page took care of the disconnect itself; false, or no current
                // page, falls through to closing the wizard.
                bool handling = this.currentPage.Page.NotifyAxisStateChanged();
                if (handling)
                {
                    return;
                }
            }

            // ウィザードにハンドルさせるか、ウィザードで主導で対応する場合
            this.NavigateExit();
        }

        #endregion

        #region Methods

        private void initWizard()
        {
            // Captured before OnLoad changes Text, so the title suffix is appended only once.
            this.InitialTitle = this.Text;

            this.dTopMenu_HelpManual.Click += dTopMenu_HelpManual_Click;
            this.dNavigate_Back.Click += dNavigate_Back_Click;
            this.dNavigate_Next.Click += dNavigate_Next_Click;
            this.dNavigate_Exit.Click += dNavigate_Exit_Click;
        }

        private void initWizardPages()
        {
            //
            // 物理的な(画面上の)表示の並び順や、ウィザードの進む順序などを作成する。
            // ※順序を固定されていると勘違いしないこと
            // 
            // ----------------------------------------
            // - Page01: Setting
            // 
            this.pageList = new List<PageInfo>();
            // Each entry gives its step label and its Back and Next targets. From CaptionUpload
            // (index 1), Back leads to Setting (0) and Next to WaitReboot (2). Every Back target
            // is Setting, and the last page's Next target is Complete, its own index.
            this.pageList.Add(new PageInfo(new PageSettings(),
                                           this.dStep_1,
                                           PageIndex.Setting,
                                           PageIndex.CaptionUpdate));
            this.pageList.Add(new PageInfo(new PageCaptionUpload(),
                                           this.dStep_2,
                                           PageIndex.Setting,
                                           PageIndex.WaitReboot));
            this.pageList.Add(new PageInfo(new PageWaitReboot(),
                                           this.dStep_3,
                                           PageIndex.Setting,
                                           PageIndex.Complete));
            this.pageList.Add(new PageInfo(new PageCompleted(),
                                           this.dStep_4,
                                           PageIndex.Setting,
                                           PageIndex.Complete));
        }

        public void RefreshNavigateControls()
        {
            // IndexOf(null) returns -1, so before the first page is shown all four flags start
            // false.
            int currentPageIndex = this.pageList.IndexOf(this.currentPage) ;
            bool enabled = (0 <= currentPageIndex &&  currentPageIndex < this.pageList.Count);

            // 現在表示中のページに、Nextページがある場合、とくにUploadingなど特殊なページでは
            // wizard直下でのナビ操作を抑制するよう設計されている。
            bool allowTopMenu = enabled;
            bool allowNavigateBack = enabled;
            bool allowNavigateNext = enabled;
            bool allowNavigateEnd = enabled;

            if (this.currentPage != null)
            {
                PageBase currentPageBase = this.currentPage.Page;

                // Each flag can only be cleared by the page, never set: for example, a page with
                // AllowNavigateNext false disables Next even when its index is valid.
                if (!currentPageBase.AllowTopMenu) { allowTopMenu = false; }
                if (!currentPageBase.AllowNavigateBack) { allowNavigateBack = false; }
                if (!currentPageBase.AllowNavigateNext) { allowNavigateNext = false; }
                if (!currentPageBase.AllowNavigateEnd) { allowNavigateEnd = false; }
            }

            this.dTopMenu.Enabled = allowTopMenu;
            this.dNavigate_Back.Enabled = allowNavigateBack;
            this.dNavigate_Next.Enabled = allowNavigateNext;
            this.dNavigate_Exit.Enabled = allowNavigateEnd;
        }

        public bool NavigateBack()
        {
            int currentPageIdx = this.pageList.IndexOf(this.currentPage);
            // Example: on WaitReboot (index 2), BackPage is Setting, so the target is pageList[0].
            int nowBackPageIdx = currentPageIdx < 0 ? -1 : (int)this.pageList[currentPageIdx].BackPage;

            // Returns false without moving when there is no current page or the target index falls
            // outside the list.
            if(currentPageIdx < 0 || nowBackPageIdx < 0 || this.pageList.Count <= nowBackPageIdx ){
                return false;
            }

            PageInfo nowBackPage = this.pageList[nowBackPageIdx];

            // The result is false if either page refused the change or an exception was reported
            // by moveWizardPage.
            var isMove = this.moveWizardPage(nowBackPage, Navigate.Back);
            return isMove;
        }

        public bool NavigateNext()
        {
            int currentPageIdx = this.pageList.IndexOf(this.currentPage);
            // Example: on Setting (index 0), NextPage is CaptionUpdate, so the target is
            // pageList[1].
            int nowNextPageIdx = currentPageIdx < 0 ? -1 : (int)this.pageList[currentPageIdx].NextPage;

            if (currentPageIdx < 0 || nowNextPageIdx < 0 || this.pageList.Count <= nowNextPageIdx)
            {
                return false;
            }

            PageInfo nowNextPage = this.pageList[nowNextPageIdx];

            var isMove = this.moveWizardPage(nowNextPage, Navigate.Next);
            return isMove;
        }

        public void NavigateExit()
        {
            // Goes through OnFormClosing, so the current page can still veto the exit;
            // DialogResult is not changed here.
            this.Close();
            return;
        }

        private bool preLoadWizard()
        {
            // 作業する上で必要な情報を初期化
            // ※これは prepareLoad の一部であるが、
            // 個々のページ特有のものではないので、ここに実装しています。
            this.CommonInfo = new UploaderCommonInfo();

            try
            {
                // If one page throws, the loop stops and the pages after it are not prepared.
                foreach (PageInfo pageInfo in this.pageList)
                {
                    // ページのUI要素を構築したりし、データの一貫性をサポートするあらゆる準備を行います。
                    pageInfo.Page.PrepareLoad(this);

                    // A null alternative means a click on an inert area of the page moves focus to
                    // the page itself.
                    this.setClickFocusing(pageInfo.Page, null);
                }
                return true;
            }
            catch (SetupApplicationException ex)
            {
                // エラーの種別に応じて、メッセージの種類を決定します。
                MessageManager.MessageType messageType;
                // Only SetupApplicationException is caught; any other exception type propagates.
                // MessageManager has no fatal type, so every level shows as Error.
                switch (ex.ErrorType)
                {
                    case SetupApplicationException.ErrorLevel.Warning:
                        messageType = MessageManager.MessageType.Error;
                        break;
                    default:
                        messageType = MessageManager.MessageType.Error;
                        break;
                }

                MessageManager.Show(ex.Message, this.Text, messageType);
                return false;
            }
        }

        private void loadWizard()
        {
            // PreLoadWizard で、PrepareLoadに成功している状態である。
            foreach (PageInfo pageInfo in this.pageList)
            {
                // ページのUI要素を構築したりし、データの一貫性をサポートするあらゆる準備を行います。
                pageInfo.Page.PrepareLoad(this);
            }

            // The first page is entered with Navigate.Unknown and no page to leave. The result is
            // ignored: if entry is refused, currentPage stays null and NavigateBack and
            // NavigateNext return false.
            this.moveWizardPage(this.pageList[0], Navigate.Unknown);
        }

        /// <summary>
        /// Runs in two phases. First the vetoes: PageLeaving on the old page, then PageEntering on
        /// the new page. An exception from either is logged, shown, and returns false with the
        /// screen unchanged. Then the swap, under suspended redraw and layout, followed by
        /// PageLeaved and PageEntered, which are not caught here.
        /// </summary>
        private bool moveWizardPage(PageInfo movePage, Navigate operate)
        {
            PageBase fromPage = null;

            try
            {
                if (this.currentPage != null)
                {
                    fromPage = this.currentPage.Page;

                    bool isLeaved = fromPage.PageLeaving(movePage.Page, operate);
                    if (!isLeaved)
                    {
                        return false;
                    }
                }

                // fromPage is null on the first entry, which the page receives as the previous
                // page.
                bool isEntered = movePage.Page.PageEntering(fromPage, operate);
                if (!isEntered)
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                this.showErrorMessage(ex);
                return false;
            }

            using (new RedrawSuppressor(this.dPagePanel))
            using (new LayoutSuspender(this.dPagePanel))
            {
                // ページを移せ
                // Clear でページが Dispose されず、 master 側で表示しない命令に対して、そのページは破棄されずに移動される。
                movePage.Page.Dock = DockStyle.Fill;
                // The page removed here stays in pageList and is added back when navigation
                // returns to it.
                this.dPagePanel.Controls.Clear();
                this.dPagePanel.Controls.Add(movePage.Page);

                // Set before the two calls below, because RefreshNavigateControls reads
                // currentPage.
                this.currentPage = movePage;

                this.updateWizardStep(movePage);
                this.RefreshNavigateControls();

                if (fromPage != null)
                {
                    // The leave and enter notifications come after the swap, so both pages see the
                    // new page as the current one.
                    fromPage.PageLeaved(movePage.Page, operate);
                }

                movePage.Page.PageEntered(fromPage, operate);

                return true;
            }
        }

        private void updateWizardStep(PageInfo movePage)
        {
            using (new RedrawSuppressor(this.dStepPanel))
            {
                // The label that matches movePage.Step gets the captured active colors; every
                // other label is reset to Color.Empty and so takes its colors from dStepPanel.
                foreach (Control stepCtrl in this.dStepPanel.Controls.OfType<Control>())
                {
                    if (stepCtrl == movePage.Step)
                    {
                        stepCtrl.BackColor = this.activeStepBackColor;
                        stepCtrl.ForeColor = this.activeStepForeColor;
                    }
                    else
                    {
                        stepCtrl.BackColor = Color.Empty;
                        stepCtrl.ForeColor = Color.Empty;
                    }
                }
            }
        }

        private void setClickFocusing(Control baseCtrl, Control alterCtrl)
        {
            // Without an alternative control, the base control itself receives focus.
            Control focusCtrl = alterCtrl ?? baseCtrl;

            EventHandler clickHandler = (s, a) =>
            {
                // Validate(true) validates the control that is losing focus; focus moves only if
                // that validation succeeds, so a click on an empty area commits pending input or
                // keeps the user on an invalid field.
                bool isValid = this.Validate(true);
                if (isValid)
                {
                    focusCtrl.Focus();
                }
            };

            Action<Control> validateAction = ctrl =>
            {
                // Only these non-input control types get the handler, so the click behavior of
                // input controls stays as it is.
                if (ctrl is Label || ctrl is GroupBox || ctrl is PictureBox || ctrl is Panel || ctrl is UserControl)
                {
                    ctrl.Click += clickHandler;
                }
            };

            baseCtrl.ApplyDescendant(validateAction);
        }

        private void showErrorMessage(Exception ex)
        {
            LogManager.WriteErrorLog(ex);
            // A SetupApplicationException shows its own message; any other exception shows the
            // generic MSG_E000 text.
            var knownEx = ex as SetupApplicationException;
            if (knownEx != null)
            {
                MessageBox.Show(this, knownEx.Message, this.InitialTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                MessageBox.Show(this, MessageManager.GetMessage("MSG_E000", new string[0]),
                                this.InitialTitle,
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion

        #region Inner Type PageInfo, PageIndex, Navigate

        /// <summary>
        /// Pairs a page with its step label and its Back and Next targets; the targets are
        /// PageIndex values read as pageList positions.
        /// </summary>
        private class PageInfo
        {
            public PageInfo(PageBase page, Label step, PageIndex BackPage, PageIndex NextPage)
            {
                this.Page = page;
                this.Step = step;
                this.BackPage = BackPage;
                this.NextPage = NextPage;
            }

            public PageBase Page { get; private set; }
            public Label Step { get; private set; }
            public PageIndex BackPage { get; private set; }
            public PageIndex NextPage { get; private set; }
        }

        /// <summary>
        /// The values 0 to 3 must stay in the same order as the pages added in initWizardPages.
        /// </summary>
        private enum PageIndex
        {
            Setting,
            CaptionUpdate,
            WaitReboot,
            Complete
        };

        /// <summary>
        /// Passed to every page callback. Unknown marks the first entry and Exit marks closing the
        /// form.
        /// </summary>
        public enum Navigate
        {
            Unknown,
            Back,
            Next,
            Exit,
        };

        #endregion
    }
}
