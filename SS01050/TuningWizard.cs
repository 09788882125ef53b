/*
 * Hosts a multi-step tuning-condition wizard as a modal form bound to one axis. The constructor
 * builds a fixed list of nine pages, each tied to one of five step labels. OnLoad requires modal
 * display and an assigned Axis, then passes this form to every page and enters the first one.
 * Every page change goes through moveWizardPage: the current page is asked to leave and the target
 * to enter, the target is swapped into the panel, the step labels and buttons are refreshed, and
 * then the post-move callbacks run. Closing runs the same leave protocol with Navigate.Exit. An
 * axis disconnect is marshalled to the UI thread and closes the wizard unless the current page
 * handles it.
 */
namespace CalvaVik.SetupSystem.SS01050
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Globalization;
    using System.Linq;
    using System.Windows.Forms;
    using CalvaVik.SetupSystem.SS00000;
    using CalvaVik.SetupSystem.SS00001;
    using CalvaVik.SetupSystem.SS00001.Extensions;
    using CalvaVik.SetupSystem.SS00001.WinForms;
    using CalvaVik.SetupSystem.SS00002;
    using CalvaVik.SetupSystem.SS00080;
    using CalvaVik.SetupSystem.SS00090;
    using CalvaVik.SetupSystem.SS00100;
    using CalvaVik.SetupSystem.SS00510;
    using CalvaVik.SetupSystem.SS01050.Data;
    using CalvaVik.SetupSystem.SS01050.WizardPages;
    using CalvaVik.SetupSystem.SS03010;

    /// <summary>
    /// チューニング条件設定ウィザード画面を表現するフォームです。
    /// </summary>
    public class TuningWizard : Form
    {
        #region "Constructor"

        /// <summary>
        /// <see cref="TuningWizard"/> クラスの新しいインスタンスを初期化します。
        /// </summary>
        public TuningWizard()
        {
            // Designer setup must run first so that dStep_1 exists with its designed colours
            // before they are captured below.
            this.InitializeComponent();

            // ステップスタイルの事前取得
            this.activeStepBackColor = this.dStep_1.BackColor;
            // dStep_1 is designed with the highlight colours (DodgerBlue background, white text).
            // They are saved here because updateWizardStep resets inactive labels to Color.Empty
            // and needs these values to re-highlight the active step.
            this.activeStepForeColor = this.dStep_1.ForeColor;

            // 本処理
            this.initWizard();
            // initWizard must capture the designer title before loadWizard appends the axis number
            // to it. Pages are only created here; they are prepared in OnLoad, once Axis is known.
            this.initWizardPages();
        }

        #endregion

        #region "Properties"

        /// <summary>
        /// このフォームに関連づく軸を取得または設定します。
        /// </summary>
        /// <exception cref="InvalidOperationException">setアクセサで、 このフォームに対してすでに軸が登録されていたのに、
        /// 異なる軸を新規登録しようとした場合にスローされます。</exception>
        /// <remarks>
        /// <para>
        /// setアクセサで、このフォームに対してすでに軸が登録されていた場合は変更できません。
        /// 軸を変更する場合は画面インスタンスを破棄した後、新規に画面を表示してください。
        /// </para>
        /// </remarks>
        public AxisManager Axis
        {
            get
            {
                return this.axisMngr;
            }

            set
            {
                // Only the first assignment, or a repeat of the same instance, is accepted; any
                // different instance after that throws.
                if ((this.axisMngr != null) && !object.ReferenceEquals(this.axisMngr, value))
                {
                    throw new InvalidOperationException("Not possible to change axis.");
                }

                this.axisMngr = value;
                // The subscription is removed in OnFormClosed, so the axis stops calling back into
                // a closed form.
                this.axisMngr.ConnectStateChanged += this.axisMngr_ConnectStateChanged;
            }
        }

        /// <summary>
        /// アラームリセットボタンの使用状態を取得します。
        /// </summary>
        /// <value>
        /// アラームリセットボタンが使用可能である場合は <c>true</c> 。
        /// 使用不能である場合は <c>false</c> 。
        /// </value>
        public bool AlarmResetEnabled
        {
            get
            {
                // Reflects the state last written by RefreshNavigateControls; dAlarmReset_Click
                // checks it before acting.
                return this.dAlarmReset.Enabled;
            }
        }

        /// <summary>
        /// 戻るボタンの使用状態を取得します。
        /// </summary>
        /// <value>
        /// 戻るボタンが使用可能である場合は <c>true</c> 。
        /// 使用不能である場合は <c>false</c> 。
        /// </value>
        public bool NaviBackEnabled
        {
            get
            {
                // The Back, Next and Exit properties read the button state, so they report
                // whatever RefreshNavigateControls decided for the current page.
                return this.dNavi_Back.Enabled;
            }
        }

        /// <summary>
        /// 次へボタンの使用状態を取得します。
        /// </summary>
        /// <value>
        /// 次へボタンが使用可能である場合は <c>true</c> 。
        /// 使用不能である場合は <c>false</c> 。
        /// </value>
        public bool NaviNextEnabled
        {
            get
            {
                return this.dNavi_Next.Enabled;
            }
        }

        /// <summary>
        /// 終了ボタンの使用状態を取得します。
        /// </summary>
        /// <value>
        /// 終了ボタンが使用可能である場合は <c>true</c> 。
        /// 使用不能である場合は <c>false</c> 。
        /// </value>
        public bool NaviExitEnabled
        {
            get
            {
                return this.dNavi_Exit.Enabled;
            }
        }

        /// <summary>
        /// このフォームが扱うチューニング情報を取得します。
        /// </summary>
        public TuningCommonInfo TuningInfo
        {
            // Null until loadWizard creates a new instance during OnLoad; it is replaced on each
            // load.
            get;
            private set;
        }

        /// <summary>
        /// このフォームが扱うTBL500アプリケーションアドレス情報を取得します。
        /// </summary>
        public ApplicationAddressInfoManager AppAddrInfo
        {
            // Null before load; loadWizard builds it from the axis' TBL500 table together with the
            // codes 180, 301 and 302.
            get;
            private set;
        }

        /// <summary>
        /// 画面の終了結果を取得または設定します。
        /// </summary>
        public Result WizardResult
        {
            // Starts as Result.None in initWizard. OnFormClosing treats any other value as an
            // explicit exit through NavigateExit and then skips the close confirmation.
            get;
            private set;
        }

        #endregion

        #region "Public custom methods"

        /// <summary>
        /// 指定した軸のAMPステータスが操作可能であるかどうか判断します。
        /// </summary>
        /// <param name="axisMngr">AMPステータスの判断対象となる軸情報を指定します。</param>
        /// <param name="errMsg">エラー メッセージを受け取る変数を指定します。</param>
        /// <returns>
        /// 指定した軸のAMPステータスが操作可能である場合は <c>true</c> を返します。
        /// 操作不能である場合は <c>false</c> を返します。
        /// </returns>
        public static bool IsAmpStatusExecutable(AxisManager axisMngr, out string errMsg)
        {
            // [変更するとき(SYSTEM_ADDR.ID=＋000'H] [ﾏｽﾀｺｰﾄﾞ 301]
            DSAmpInfo.TBL_500_SetupApplicationAddressRow masterCodeRow =
                axisMngr.TBL500SetupApplicationAddress.SelectRow("301", "000");
            // A missing row for code 301 / address 000, or a null master code, ends the check here
            // with the text for MSG_E020.
            if (masterCodeRow == null || masterCodeRow.IsMasterCodeNull())
            {
                // DBスキーマエラー
                errMsg = MessageManager.GetMessage(MsgID_ErrIllegalDB);
                return false;
            }

            // AMPステータスの値を取得する
            byte axisNo = byte.Parse(axisMngr.AxisNo, System.Globalization.NumberStyles.HexNumber);
            // The axis number string is parsed as hexadecimal, so for example "0A" is read as axis
            // 10.
            string ampStatus = AxisUtils.ReadParameter(axisNo, masterCodeRow);

            // AMPステータスが操作可能かどうか確認
            if (ampStatus == AmpStatus_Executable)
            {
                // Only the exact string "01" counts as executable. Every other value falls through
                // and is turned into a display name for the message.
                errMsg = null;
                return true;
            }

            // AMPステータス情報を出力対象テーブルから読み出し
            short masterCode = short.Parse(masterCodeRow.MasterCode);
            // AmpId is split at index 4: the first four characters form the charset id and the
            // remainder the address, so an 8-character id gives two 4-character parts. An id
            // shorter than four characters makes Substring throw ArgumentOutOfRangeException.
            string charsetID = axisMngr.AmpId.Substring(0, 4);
            string systemEncAddr = axisMngr.AmpId.Substring(4);

            var ampInfo = new DSAmpInfo();
            ampInfo.LoadTBL_121_AmpTableItemValue(charsetID, systemEncAddr, masterCode, ampStatus);

            // AMPステータス情報から表示名を取得する
            if (ampInfo.EXT_TBL_121_AmpTableItemValue.Count <= 0)
            {
                // With no row matching this status value, a generic cannot-execute message is used
                // instead of a status name.
                errMsg = Properties.Resources.Msg_ErrCantExecAmpStatus;
                return false;
            }

            // Otherwise the name of the first matching row becomes the message, and the result
            // stays false because the status is not executable.
            errMsg = ampInfo.EXT_TBL_121_AmpTableItemValue[0].TableValueNameString;
            return false;
        }

        /// <summary>
        /// 画面を読み込む準備を行います。
        /// </summary>
        /// <returns>
        /// 読み込む準備が出来た場合は <c>true</c> 。
        /// 準備できなかった場合は <c>false</c> 。
        /// </returns>
        public bool PrepareLoad()
        {
            // プロテクト状態であるならば画面を閉じる
            bool can = this.Axis.PasswordCheck(this);
            // PasswordCheck receives this form as owner and requires Axis to be assigned already.
            // When it refuses, the error is shown here; the check result is returned unchanged
            // either way.
            if (!can)
            {
                MessageManager.Show(
                    Properties.Resources.Msg_ErrCantExecProtect,
                    this.Text,
                    MessageManager.MessageType.Error);
            }

            return can;
        }

        /// <summary>
        /// 画面のナビゲートボタンの使用状態を再描画します。
        /// </summary>
        public void RefreshNavigateControls()
        {
            // Button states come from two layers. The first is list position plus the PageInfo
            // deny flags; the second is the page's own Allow flags, which can only disable a
            // button, never re-enable it.
            int index = this.pageList.IndexOf(this.currentPage);
            // When currentPage is null, as before the first move, IndexOf returns -1 and inRang is
            // false. The && chains below then stop before currentPage is dereferenced, so all
            // three buttons are disabled.
            bool inRang = (0 <= index) && (index < this.pageList.Count);

            // アラームリセットボタンの使用状態
            bool visibleReset = true;
            bool enabledReset = true;

            // フォーカス中のフォームによって制御
            // プラットフォーム共通使用状況
            bool defaultEnableBack = inRang && (index != 0) && !this.currentPage.DenyBack;
            // Back is off at index 0 and on pages built with denyBack. Next is off on the last
            // page: with nine pages, index 8 equals Count - 1, so only Exit can remain enabled.
            bool defaultEnableNext = inRang && (index != (this.pageList.Count - 1)) && !this.currentPage.DenyNext;
            bool defaultEnableExit = inRang && !this.currentPage.DenyExit;
            if (this.currentPage != null)
            {
                // フォーカス中のページによる使用状態
                var page = this.currentPage.Page;
                // Each check here can only turn a state off; a page cannot enable a button that
                // its position or PageInfo has already disabled.
                if (page.AllowAlarmReset == false)
                {
                    enabledReset = false;
                }

                if (page.AllowNavigateBack == false)
                {
                    defaultEnableBack = false;
                }

                if (page.AllowNavigateNext == false)
                {
                    defaultEnableNext = false;
                }

                if (page.AllowNavigateEnd== false)
                {
                    defaultEnableExit = false;
                }

                // Visibility of the alarm reset button is decided independently of its enabled
                // state, so a hidden button may still report enabled.
                if (! page.VisibleAlramResetBottan)
                {
                    visibleReset = false;
                }
            }

            // 画面へ反映
            this.dAlarmReset.Enabled = enabledReset;
            // These writes are what the Navi*Enabled properties, and through them the click
            // handlers, read back.
            this.dNavi_Back.Enabled = defaultEnableBack;
            this.dNavi_Next.Enabled = defaultEnableNext;
            this.dNavi_Exit.Enabled = defaultEnableExit;
            this.dAlarmReset.Visible = visibleReset;
        }

        /// <summary>
        /// アラームリセットを実行します。
        /// </summary>
        public void AlarmReset()
        {
            // A temporary alarm-history form runs its alarm clear with this wizard as owner and is
            // disposed as soon as the call returns.
            using (var alarmForm = new FrmAlarmHistory())
            {
                // 重要パラメータ(ｱﾗｰﾑﾘｾｯﾄ)は開く時チェックを行うが
                // 警告メッセージのOKボタンの押下で開くので警告を無視して開かせる
                alarmForm.OpenKBN = FrmAlarmHistory.OPEN_KBN.AMP;
                alarmForm.Axis = this.Axis;
                // The clear runs against the wizard's own axis.
                alarmForm.CallAlarmClear(this);
            }
        }

        /// <summary>
        /// 戻るボタンに対する動作を行います。
        /// </summary>
        /// <returns>
        /// 戻る動作が成功した場合は <c>true</c> 。
        /// 失敗した場合は <c>false</c> 。
        /// </returns>
        public bool NavigateBack()
        {
            int index = this.pageList.IndexOf(this.currentPage);
            int backIndex = index - 1;
            // From the first page, index 0 gives backIndex -1, so nothing moves and false is
            // returned. Index -1, meaning no current page, is rejected as well. Unlike the click
            // handler, this does not check NaviBackEnabled.
            if ((index < 0) || (backIndex < 0) || (this.pageList.Count <= backIndex))
            {
                return false;
            }

            PageInfo backPageInfo = this.pageList[backIndex];
            // The result is false when the current page refuses to leave, the target refuses to
            // enter, or either call throws.
            bool result = this.moveWizardPage(backPageInfo, Navigate.Back);
            return result;
        }

        /// <summary>
        /// 次へボタンに対する動作を行います。
        /// </summary>
        /// <returns>
        /// 次へ動作が成功した場合は <c>true</c> 。
        /// 失敗した場合は <c>false</c> 。
        /// </returns>
        public bool NavigateNext()
        {
            int index = this.pageList.IndexOf(this.currentPage);
            int nextIndex = index + 1;
            // On the last page, index 8 gives nextIndex 9, which equals Count, so the move is
            // rejected. A page calling this directly is not stopped by a disabled Next button.
            if ((index < 0) || (nextIndex < 0) || (this.pageList.Count <= nextIndex))
            {
                return false;
            }

            PageInfo nextPageInfo = this.pageList[nextIndex];
            bool result = this.moveWizardPage(nextPageInfo, Navigate.Next);
            return result;
        }

        /// <summary>
        /// 画面を終了します。
        /// </summary>
        /// <param name="finishResult">終了した場合に外部に通知する終了結果を指定します。</param>
        public void NavigateExit(Result finishResult)
        {
            // The result must be stored before Close, because OnFormClosing reads it to decide
            // whether to confirm. If a page cancels the close, the stored result stays set.
            this.WizardResult = finishResult;
            this.Close();
        }

        /// <summary>
        /// 関連する子画面を表示します。
        /// </summary>
        /// <param name="funcForm">表示する子画面を指定します。</param>
        /// <returns>
        /// 画面を表示した場合は <c>true</c> 。
        /// 画面を表示できなかった場合は <c>false</c> 。
        /// </returns>
        public bool LaunchModalFunction(FrmSS00101 funcForm)
        {
            bool showResult = false;
            // With no subscriber, the child form is not shown and false is returned. Otherwise the
            // subscriber reports through args.Launched whether it opened the form.
            if (this.RequireModalLaunch != null)
            {
                var args = new ChildFormOpenArgs(funcForm);
                this.RequireModalLaunch(this, args);
                showResult = args.Launched;
            }

            return showResult;
        }

        #endregion

        #region "Overrides"

        /// <summary>
        /// <see cref="Form.OnLoad" /> イベントを発生させます。
        /// </summary>
        /// <param name="e">発生させるイベント情報を格納している <see cref="EventArgs" /> 。</param>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // Modal is true only under ShowDialog, so a call to Show fails here after the base
            // Load handlers have already run.
            if (!this.Modal)
            {
                throw new InvalidOperationException("Is not assumed to start in the modeless.");
            }

            // Axis must be assigned before showing, since loadWizard builds the title and address
            // data from it.
            if (this.Axis == null)
            {
                throw new InvalidOperationException("It supports only bind with the axis.");
            }

            // The icon is set only at run time; the designer leaves it null.
            if (!this.DesignMode)
            {
                this.Icon = CommonImages.ApplicationIcon;
            }

            this.loadWizard();
        }

        /// <summary>
        /// <see cref="Form.OnFormClosing" /> イベントを発生させます。
        /// </summary>
        /// <param name="e">イベントの情報が格納された <see cref="FormClosingEventArgs" /> 。</param>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // The base call runs first so FormClosing subscribers can cancel; a close they cancel
            // skips all page checks below.
            base.OnFormClosing(e);
            if (e.Cancel)
            {
                // キャンセル済み
                return;
            }

            if (this.currentPage != null)
            {
                // DenyExit comes from PageInfo and AllowNavigateEnd from the page itself. Either
                // one blocks every kind of close, including the window close box and NavigateExit.
                if (this.currentPage.DenyExit)
                {
                    // 抑止
                    e.Cancel = true;
                    return;
                }

                if (!this.currentPage.Page.AllowNavigateEnd)
                {
                    e.Cancel = true;
                    return;
                }

                // 明示的な終了指示でない場合は、保存したかどうか問う
                bool isByNavigateExit = (this.WizardResult != Result.None);
                // A close with WizardResult still None (close box, Exit button or axis disconnect)
                // asks for confirmation when the page needs it. NavigateExit with any other result
                // skips the question.
                bool requireCloseConfirm = (! isByNavigateExit)
                    && this.currentPage.Page.NeedCloseConfirm;
                if (requireCloseConfirm)
                {
                    // 終了してよいかの確認
                    DialogResult confirm = MessageBox.Show(
                        this,
                        Properties.Resources.Msg_ConfirmExit,
                        this.Text,
                        MessageBoxButtons.YesNo,
                        MessageBoxIcon.Question);
                    if (confirm != DialogResult.Yes)
                    {
                        e.Cancel = true;
                        return;
                    }
                }

                // 終了処理に伴うページ状態の保存
                bool entered = this.currentPage.Page.PageLeaving(null, Navigate.Exit);
                if (! entered)
                {
                    e.Cancel = true;
                    return;
                }

                // PageLeaved is reached only after every check above has passed, so this override
                // does no further cancelling.
                this.currentPage.Page.PageLeaved(null, Navigate.Exit);
            }
        }

        /// <summary>
        /// <see cref="Form.OnFormClosed" /> イベントを発生させます。
        /// </summary>
        /// <param name="e">イベントの情報が格納された <see cref="FormClosedEventArgs" /> 。</param>
        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            base.OnFormClosed(e);
            // Pairs with the subscription made in the Axis setter.
            this.axisMngr.ConnectStateChanged -= this.axisMngr_ConnectStateChanged;
        }

        #endregion

        #region "Private custom methods"

        private void initWizard()
        {
            // None here is what OnFormClosing reads as a close not requested through NavigateExit
            // with a result.
            this.WizardResult = Result.None;
            // The designer title is kept so that loadWizard can append the axis number to it.
            this.initialTitle = this.Text;

            // 天吊りボタンの操作を割当
            this.dTopMenu_HelpManual.Click += this.dTopMenu_HelpManual_Click;

            // 特殊ボタンの操作を割当
            this.dAlarmReset.Click += this.dAlarmReset_Click;

            // ナビゲートボタンの操作を割当
            this.dNavi_Back.Click += this.dNavi_Back_Click;
            this.dNavi_Next.Click += this.dNavi_Next_Click;
            this.dNavi_Exit.Click += this.dNavi_Exit_Click;
        }

        private void initWizardPages()
        {
            // List order is navigation order, and the Step label tells updateWizardStep which step
            // to highlight, so several pages share one step. The third argument true sets DenyBack
            // on the pages that open steps 2 and 5. Each entry holds its own instance, so the two
            // RebootPage entries are separate controls.
            this.pageList = new List<PageInfo>()
            {
                new PageInfo(new InitParameterPage(), this.dStep_1),
                new PageInfo(new RebootPage(), this.dStep_1), // 出力イメージ

                new PageInfo(new MachineConditionPage(), this.dStep_2, true),

                new PageInfo(new SpecInatiaPage(), this.dStep_3), // ｲﾅｰｼﾁｱ推定
                new PageInfo(new SpecResonancePage(), this.dStep_3), // 共振周波数
                new PageInfo(new SpecVibratePage(), this.dStep_3), // 振動値

                new PageInfo(new TuningReadyPage(), this.dStep_4), // ﾁｭｰﾆﾝｸﾞ実行待機

                new PageInfo(new RebootPage(), this.dStep_4), // 出力イメージ

                new PageInfo(new TuningSelectPage(), this.dStep_5, true),
            };
        }

        private void loadWizard()
        {
            // フォームへ軸情報を反映する
            string captionFormat = ApplicationResourceManager.GetString(
                "SS00000_001",
                this.Axis.AxisNo);
            // The resource string SS00000_001 is formatted with the axis number and appended in
            // parentheses to the designer title.
            this.Text = this.initialTitle + "(" + captionFormat + ")";

            // パブリックデータ
            this.TuningInfo = new TuningCommonInfo();
            // TuningInfo and AppAddrInfo are created before any page's PrepareLoad runs, so they
            // already exist when the pages receive this form.
            this.AppAddrInfo = new ApplicationAddressInfoManager(
                this.axisMngr.TBL500SetupApplicationAddress,
                new string[] { "180", "301", "302" });

            // 各ページに親フォームを引き渡す
            foreach (PageInfo page in this.pageList)
            {
                // Every page, including pages that may never be visited, is prepared with this
                // form and wired for click focusing before the first move.
                page.Page.PrepareLoad(this);

                // ページ内にクリック操作でフォーカスを受け取るように配線
                this.setClickFocusing(page.Page, null);
            }

            // ページ操作へ移行
            this.moveWizardPage(this.pageList[0], Navigate.Unknown);
        }

        /// <summary>
        /// Performs one transition in two phases. First comes a guarded negotiation in which the
        /// current page may refuse to leave and the target may refuse to enter. Then the target is
        /// swapped into the panel and the post-move callbacks run. Returns false with no visible
        /// change if either page refuses or an exception is thrown during negotiation; exceptions
        /// from the swap phase are not caught here.
        /// </summary>
        private bool moveWizardPage(PageInfo movePage, Navigate operate)
        {
            PageBase beforePage = null;
            try
            {
                // 移動前のページ処理
                // 対象ページは先頭ページを想定していない
                if (this.currentPage != null)
                {
                    // With no current page, as on the first move from loadWizard, the leave step
                    // is skipped and PageEntering receives null as the previous page.
                    beforePage = this.currentPage.Page;
                    bool leaved = beforePage.PageLeaving(movePage.Page, operate);
                    if (!leaved)
                    {
                        // ナビゲーションキャンセル
                        return false;
                    }
                }

                // 対象ページの開始処理
                bool entered = movePage.Page.PageEntering(beforePage, operate);

                // ナビゲーションキャンセル
                if (!entered)
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                // Exceptions from PageLeaving or PageEntering are logged and shown, and the
                // current page stays displayed.
                this.showErrorMessage(ex);
                return false;
            }

            // Redraw and layout are suspended during the swap so the panel is never painted empty
            // or half laid out.
            using (new RedrawSuppressor(this.dPagePanel))
            using (new LayoutSuspender(this.dPagePanel))
            {
                // フォームを切替
                movePage.Page.Dock = DockStyle.Fill;
                // Clear only takes the previous page out of the panel. PageInfo still holds it, so
                // the same instance is shown again when the user navigates back.
                this.dPagePanel.Controls.Clear();
                this.dPagePanel.Controls.Add(movePage.Page);
                // currentPage must change before RefreshNavigateControls, which reads it to
                // compute the new button states.
                this.currentPage = movePage;

                // ステップ描画を更新
                this.updateWizardStep(movePage);

                // 移動後のボタン表示を更新
                this.RefreshNavigateControls();

                // ページ処理後の呼び出し
                if (beforePage != null)
                {
                    // PageLeaved precedes PageEntered, and both run after the new page is
                    // displayed and the buttons are refreshed.
                    beforePage.PageLeaved(movePage.Page, operate);
                }

                movePage.Page.PageEntered(beforePage, operate);
            }

            return true;
        }

        private void updateWizardStep(PageInfo movePage)
        {
            using (var suppressor = new RedrawSuppressor(this.dStepPanel))
            {
                // ステップ画像の切替
                // Contorol.Enabled = false は同サイズのPictureBoxにすると効果が薄いため
                // 背景色と文字色を一度デフォルトに戻して再度セットしている
                foreach (var step in this.dStepPanel.Controls.OfType<Control>())
                {
                    // Only the label matching movePage.Step gets the saved highlight colours.
                    // Every other control in the step panel gets Color.Empty, which makes it take
                    // its parent's colours again.
                    if (object.ReferenceEquals(step, movePage.Step))
                    {
                        step.BackColor = this.activeStepBackColor;
                        step.ForeColor = this.activeStepForeColor;
                    }
                    else
                    {
                        // ステップ色固定の場合
                        step.BackColor = Color.Empty;
                        step.ForeColor = Color.Empty;
                    }
                }
            }
        }

        private void axisMngr_ConnectStateChanged(object sender, EventArgs e)
        {
            // The event may arrive on a non-UI thread. BeginInvoke queues the handling on the
            // form's thread without blocking the thread that raised it.
            if (this.InvokeRequired)
            {
                MethodInvoker action = () =>
                {
                    this.onAxisStateChanged();
                };

                this.BeginInvoke(action);
                return;
            }

            this.onAxisStateChanged();
        }

        private void onAxisStateChanged()
        {
            // Only a disconnect is handled; notifications while connected are ignored.
            if (this.Axis.IsConnected)
            {
                return;
            }

            // 子供の処理
            if (this.currentPage != null)
            {
                // The page gets the first chance to react. A true return ends handling here and
                // leaves the form open; false closes it with Result.None.
                bool requestExit = this.currentPage.Page.NotifyAxisStateChanged();
                if (requestExit)
                {
                    return;
                }
            }

            // このフォームの終了
            this.NavigateExit(Result.None);
        }

        /// <summary>
        /// マニュアルを見るボタンのクリックイベントです。
        /// </summary>
        /// <param name="sender">イベント発生元オブジェクト。</param>
        /// <param name="e">イベント。</param>
        private void dTopMenu_HelpManual_Click(object sender, EventArgs e)
        {
            try
            {
                // Failures opening the manual are logged and reported with MSG_E000 instead of
                // propagating out of the click handler.
                WebManager.Instance.Exce_HelpPage(this, SS00510.Properties.Resources_OperatingManual.Manual_ServoTuneConditionWizard);
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog(ex);
                MessageManager.Show(this, MsgID_ErrUnknown, this.Text);
            }
        }

        /// <summary>
        /// アラームリセットボタンのクリックイベントです。
        /// </summary>
        /// <param name="sender">イベント発生元オブジェクト。</param>
        /// <param name="e">イベント。</param>
        private void dAlarmReset_Click(object sender, EventArgs e)
        {
            // The alarm and navigation click handlers re-check the enabled state before acting, so
            // a disabled button never triggers its action.
            if (!this.AlarmResetEnabled)
            {
                return;
            }

            this.AlarmReset();
        }

        /// <summary>
        /// 戻るボタンのクリックイベントです。
        /// </summary>
        /// <param name="sender">イベント発生元オブジェクト。</param>
        /// <param name="e">イベント。</param>
        private void dNavi_Back_Click(object sender, EventArgs e)
        {
            if (!this.NaviBackEnabled)
            {
                return;
            }

            // The return value is ignored; a refused move simply leaves the current page shown.
            this.NavigateBack();
        }

        /// <summary>
        /// 次へボタンのクリックイベントです。
        /// </summary>
        /// <param name="sender">イベント発生元オブジェクト。</param>
        /// <param name="e">イベント。</param>
        private void dNavi_Next_Click(object sender, EventArgs e)
        {
            if (!this.NaviNextEnabled)
            {
                return;
            }

            this.NavigateNext();
        }

        /// <summary>
        /// 終了ボタンのクリックイベントです。
        /// </summary>
        /// <param name="sender">イベント発生元オブジェクト。</param>
        /// <param name="e">イベント。</param>
        private void dNavi_Exit_Click(object sender, EventArgs e)
        {
            if (!this.NaviExitEnabled)
            {
                return;
            }

            // The Exit button closes with Result.None, so OnFormClosing may still ask for
            // confirmation.
            this.NavigateExit(Result.None);
        }

        private void setClickFocusing(Control baseCtrl, Control alterCtrl)
        {
            // focusCtrl receives focus on a click. loadWizard passes null for alterCtrl, so here
            // it is always the page itself.
            Control focusCtrl = alterCtrl ?? baseCtrl;

            EventHandler clickHandler =
                new EventHandler((s, a) =>
                {
                    // Validation of the active control runs first, following the form's
                    // AutoValidate setting, and focus moves only when validation succeeds.
                    bool validSuccess = this.Validate(true);
                    if (validSuccess)
                    {
                        focusCtrl.Focus();
                    }
                });

            Action<Control> action = new Action<Control>(ctrl =>
            {
                // Only these five kinds of control get the handler, so a click on a label or an
                // empty area of a panel still validates and moves focus; other controls are left
                // unchanged.
                if (ctrl is Label
                    || ctrl is GroupBox
                    || ctrl is PictureBox
                    || ctrl is Panel
                    || ctrl is UserControl)
                {
                    ctrl.Click += clickHandler;
                }
            });

            baseCtrl.ApplyDescendant(action);
        }

        private void showErrorMessage(Exception ex)
        {
            LogManager.WriteErrorLog(ex);
            // The message of a SetupApplicationException is shown as it is; any other exception
            // shows only the generic MSG_E000 text. Both kinds are logged first.
            var setupEx = ex as SetupApplicationException;
            if (setupEx != null)
            {
                MessageBox.Show(
                    this,
                    setupEx.Message,
                    this.Text,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
            else
            {
                MessageBox.Show(
                    this,
                    MessageManager.GetMessage(MsgID_ErrUnknown),
                    this.Text,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
        }

        #endregion

        #region "Overrides"

        /// <summary>
        /// 使用されているリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は <c> true </c> を指定し、
        /// 破棄しない場合は <c> false </c> を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }
        #endregion

        #region "Designer Implementation"

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// このメソッドの内容をコード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TuningWizard));
            this.dStepPanel = new System.Windows.Forms.Panel();
            this.dStep_5 = new System.Windows.Forms.Label();
            this.dStep_4 = new System.Windows.Forms.Label();
            this.dStep_3 = new System.Windows.Forms.Label();
            this.dStep_2 = new System.Windows.Forms.Label();
            this.dStep_1 = new System.Windows.Forms.Label();
            this.dNavigatePanel = new System.Windows.Forms.Panel();
            this.dAlarmReset = new System.Windows.Forms.Button();
            this.dNavi_Exit = new System.Windows.Forms.Button();
            this.dNavi_Next = new System.Windows.Forms.Button();
            this.dNavi_Back = new System.Windows.Forms.Button();
            this.dNavi_Separator = new System.Windows.Forms.Label();
            this.dPagePanel = new System.Windows.Forms.Panel();
            this.dTopMenu = new CalvaVik.SetupSystem.SS00100.Control.SetupAppMenuStrip();
            this.dTopMenu_Help = new System.Windows.Forms.ToolStripMenuItem();
            this.dTopMenu_HelpManual = new System.Windows.Forms.ToolStripMenuItem();
            this.dStepPanel.SuspendLayout();
            this.dNavigatePanel.SuspendLayout();
            this.dTopMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // dStepPanel
            // 
            this.dStepPanel.AccessibleDescription = null;
            this.dStepPanel.AccessibleName = null;
            resources.ApplyResources(this.dStepPanel, "dStepPanel");
            this.dStepPanel.BackColor = System.Drawing.Color.AliceBlue;
            this.dStepPanel.BackgroundImage = null;
            this.dStepPanel.Controls.Add(this.dStep_5);
            this.dStepPanel.Controls.Add(this.dStep_4);
            this.dStepPanel.Controls.Add(this.dStep_3);
            this.dStepPanel.Controls.Add(this.dStep_2);
            this.dStepPanel.Controls.Add(this.dStep_1);
            this.dStepPanel.Font = null;
            this.dStepPanel.Name = "dStepPanel";
            // 
            // dStep_5
            // 
            this.dStep_5.AccessibleDescription = null;
            this.dStep_5.AccessibleName = null;
            resources.ApplyResources(this.dStep_5, "dStep_5");
            this.dStep_5.AutoEllipsis = true;
            this.dStep_5.Font = null;
            this.dStep_5.Name = "dStep_5";
            // 
            // dStep_4
            // 
            this.dStep_4.AccessibleDescription = null;
            this.dStep_4.AccessibleName = null;
            resources.ApplyResources(this.dStep_4, "dStep_4");
            this.dStep_4.AutoEllipsis = true;
            this.dStep_4.Font = null;
            this.dStep_4.Name = "dStep_4";
            // 
            // dStep_3
            // 
            this.dStep_3.AccessibleDescription = null;
            this.dStep_3.AccessibleName = null;
            resources.ApplyResources(this.dStep_3, "dStep_3");
            this.dStep_3.AutoEllipsis = true;
            this.dStep_3.Font = null;
            this.dStep_3.Name = "dStep_3";
            // 
            // dStep_2
            // 
            this.dStep_2.AccessibleDescription = null;
            this.dStep_2.AccessibleName = null;
            resources.ApplyResources(this.dStep_2, "dStep_2");
            this.dStep_2.AutoEllipsis = true;
            this.dStep_2.Font = null;
            this.dStep_2.Name = "dStep_2";
            // 
            // dStep_1
            // 
            this.dStep_1.AccessibleDescription = null;
            this.dStep_1.AccessibleName = null;
            resources.ApplyResources(this.dStep_1, "dStep_1");
            this.dStep_1.AutoEllipsis = true;
            this.dStep_1.BackColor = System.Drawing.Color.DodgerBlue;
            this.dStep_1.Font = null;
            this.dStep_1.ForeColor = System.Drawing.Color.White;
            this.dStep_1.Name = "dStep_1";
            // 
            // dNavigatePanel
            // 
            this.dNavigatePanel.AccessibleDescription = null;
            this.dNavigatePanel.AccessibleName = null;
            resources.ApplyResources(this.dNavigatePanel, "dNavigatePanel");
            this.dNavigatePanel.BackgroundImage = null;
            this.dNavigatePanel.Controls.Add(this.dAlarmReset);
            this.dNavigatePanel.Controls.Add(this.dNavi_Exit);
            this.dNavigatePanel.Controls.Add(this.dNavi_Next);
            this.dNavigatePanel.Controls.Add(this.dNavi_Back);
            this.dNavigatePanel.Controls.Add(this.dNavi_Separator);
            this.dNavigatePanel.Font = null;
            this.dNavigatePanel.Name = "dNavigatePanel";
            // 
            // dAlarmReset
            // 
            this.dAlarmReset.AccessibleDescription = null;
            this.dAlarmReset.AccessibleName = null;
            resources.ApplyResources(this.dAlarmReset, "dAlarmReset");
            this.dAlarmReset.BackgroundImage = null;
            this.dAlarmReset.Font = null;
            this.dAlarmReset.Name = "dAlarmReset";
            this.dAlarmReset.UseVisualStyleBackColor = true;
            // 
            // dNavi_Exit
            // 
            this.dNavi_Exit.AccessibleDescription = null;
            this.dNavi_Exit.AccessibleName = null;
            resources.ApplyResources(this.dNavi_Exit, "dNavi_Exit");
            this.dNavi_Exit.BackgroundImage = null;
            this.dNavi_Exit.Font = null;
            this.dNavi_Exit.Name = "dNavi_Exit";
            this.dNavi_Exit.UseVisualStyleBackColor = true;
            // 
            // dNavi_Next
            // 
            this.dNavi_Next.AccessibleDescription = null;
            this.dNavi_Next.AccessibleName = null;
            resources.ApplyResources(this.dNavi_Next, "dNavi_Next");
            this.dNavi_Next.BackgroundImage = null;
            this.dNavi_Next.Font = null;
            this.dNavi_Next.Name = "dNavi_Next";
            this.dNavi_Next.UseVisualStyleBackColor = true;
            // 
            // dNavi_Back
            // 
            this.dNavi_Back.AccessibleDescription = null;
            this.dNavi_Back.AccessibleName = null;
            resources.ApplyResources(this.dNavi_Back, "dNavi_Back");
            this.dNavi_Back.BackgroundImage = null;
            this.dNavi_Back.Font = null;
            this.dNavi_Back.Name = "dNavi_Back";
            this.dNavi_Back.UseVisualStyleBackColor = true;
            // 
            // dNavi_Separator
            // 
            this.dNavi_Separator.AccessibleDescription = null;
            this.dNavi_Separator.AccessibleName = null;
            resources.ApplyResources(this.dNavi_Separator, "dNavi_Separator");
            this.dNavi_Separator.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dNavi_Separator.Font = null;
            this.dNavi_Separator.Name = "dNavi_Separator";
            // 
            // dPagePanel
            // 
            this.dPagePanel.AccessibleDescription = null;
            this.dPagePanel.AccessibleName = null;
            resources.ApplyResources(this.dPagePanel, "dPagePanel");
            this.dPagePanel.BackgroundImage = null;
            this.dPagePanel.Font = null;
            this.dPagePanel.Name = "dPagePanel";
            // 
            // dTopMenu
            // 
            this.dTopMenu.AccessibleDescription = null;
            this.dTopMenu.AccessibleName = null;
            resources.ApplyResources(this.dTopMenu, "dTopMenu");
            this.dTopMenu.BackgroundImage = null;
            this.dTopMenu.Font = null;
            this.dTopMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dTopMenu_Help});
            this.dTopMenu.Name = "dTopMenu";
            // 
            // dTopMenu_Help
            // 
            this.dTopMenu_Help.AccessibleDescription = null;
            this.dTopMenu_Help.AccessibleName = null;
            resources.ApplyResources(this.dTopMenu_Help, "dTopMenu_Help");
            this.dTopMenu_Help.BackgroundImage = null;
            this.dTopMenu_Help.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dTopMenu_HelpManual});
            this.dTopMenu_Help.Name = "dTopMenu_Help";
            this.dTopMenu_Help.ShortcutKeyDisplayString = null;
            // 
            // dTopMenu_HelpManual
            // 
            this.dTopMenu_HelpManual.AccessibleDescription = null;
            this.dTopMenu_HelpManual.AccessibleName = null;
            resources.ApplyResources(this.dTopMenu_HelpManual, "dTopMenu_HelpManual");
            this.dTopMenu_HelpManual.BackgroundImage = null;
            this.dTopMenu_HelpManual.Image = global::CalvaVik.SetupSystem.SS01050.Properties.Resources.ToolIcon_HelpManual;
            this.dTopMenu_HelpManual.Name = "dTopMenu_HelpManual";
            this.dTopMenu_HelpManual.ShortcutKeyDisplayString = null;
            // 
            // TuningWizard
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.dPagePanel);
            this.Controls.Add(this.dNavigatePanel);
            this.Controls.Add(this.dStepPanel);
            this.Controls.Add(this.dTopMenu);
            this.Font = null;
            this.Icon = null;
            this.MainMenuStrip = this.dTopMenu;
            this.Name = "TuningWizard";
            this.dStepPanel.ResumeLayout(false);
            this.dNavigatePanel.ResumeLayout(false);
            this.dTopMenu.ResumeLayout(false);
            this.dTopMenu.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        #region "field"

        /// <summary>
        /// Message ids resolved through MessageManager.
        /// </summary>
        private const string MsgID_ErrUnknown = "MSG_E000";
        private const string MsgID_ErrIllegalDB = "MSG_E020";

        /// <summary>
        /// AMPステータスバイトの値「$01(_CM1B_AMP_STATUS_EXECUTABLE_)」
        /// </summary>
        private const string AmpStatus_Executable = "01";

        /// <summary>
        /// Highlight colours copied from dStep_1 in the constructor; being readonly, they can only
        /// be set there.
        /// </summary>
        private readonly Color activeStepBackColor;
        private readonly Color activeStepForeColor;

        /// <summary>
        /// ウィンドウタイトルの先頭文字列を保持します。
        /// </summary>
        private string initialTitle;

        /// <summary>
        /// Fixed navigation order built once in the constructor; indices into it drive Back and
        /// Next.
        /// </summary>
        private List<PageInfo> pageList;
        /// <summary>
        /// Null until the first successful moveWizardPage. Closing, button refresh and disconnect
        /// handling all read it.
        /// </summary>
        private PageInfo currentPage;
        /// <summary>
        /// Backing field of Axis; it can be assigned only once with a given instance.
        /// </summary>
        private AxisManager axisMngr;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel dStepPanel;
        private System.Windows.Forms.Label dStep_5;
        private System.Windows.Forms.Label dStep_4;
        private System.Windows.Forms.Label dStep_3;
        private System.Windows.Forms.Label dStep_2;
        private System.Windows.Forms.Label dStep_1;
        private System.Windows.Forms.Panel dNavigatePanel;
        private System.Windows.Forms.Button dAlarmReset;
        private System.Windows.Forms.Button dNavi_Exit;
        private System.Windows.Forms.Button dNavi_Next;
        private System.Windows.Forms.Button dNavi_Back;
        private System.Windows.Forms.Label dNavi_Separator;
        private System.Windows.Forms.Panel dPagePanel;
        private CalvaVik.SetupSystem.SS00100.Control.SetupAppMenuStrip dTopMenu;
        private System.Windows.Forms.ToolStripMenuItem dTopMenu_Help;
        private System.Windows.Forms.ToolStripMenuItem dTopMenu_HelpManual;

        #endregion

        #region "event"

        /// <summary>
        /// 子画面の表示要求時に発生します。
        /// </summary>
        public EventHandler<ChildFormOpenArgs> RequireModalLaunch;

        #endregion

        #region "type"

        /// <summary>
        /// 画面移動を表す列挙型です。
        /// </summary>
        public enum Navigate
        {
            /// <summary>
            /// 不明な移動を表します。
            /// </summary>
            Unknown,

            /// <summary>
            /// 戻る移動を表します。
            /// </summary>
            Back,

            /// <summary>
            /// 次へ移動を表します。
            /// </summary>
            Next,

            /// <summary>
            /// 終了による移動を表します。
            /// </summary>
            Exit,
        }

        /// <summary>
        /// 画面の終了結果を表す列挙体です。
        /// </summary>
        public enum Result
        {
            /// <summary>
            /// 一切何もなし。
            /// </summary>
            None,

            /// <summary>
            /// 内部同定ツールの起動要求を示す。
            /// </summary>
            LinkTuningInternal,

            /// <summary>
            /// 外部ツールの起動要求を示す。
            /// </summary>
            LinkTuningExternal,
        }

        /// <summary>
        /// Pairs a page with the step label it highlights and with navigation bans.
        /// RefreshNavigateControls and OnFormClosing apply these bans on top of the page's own
        /// flags, and every value is fixed at construction.
        /// </summary>
        private class PageInfo
        {
            /// <summary>
            /// Default: no navigation bans.
            /// </summary>
            public PageInfo(PageBase page, Label step)
                : this(page, step, false)
            {
            }

            /// <summary>
            /// Only denyBack can be set through this overload; Next and Exit stay allowed.
            /// </summary>
            public PageInfo(PageBase page, Label step, bool denyBack)
                : this(page, step, denyBack, false, false)
            {
            }

            public PageInfo(PageBase page, Label step, bool denyBack, bool denyNext, bool denyExit)
            {
                this.Page = page;
                this.Step = step;
                this.DenyBack = denyBack;
                this.DenyNext = denyNext;
                this.DenyExit = denyExit;
            }

            public PageBase Page
            {
                get;
                private set;
            }

            public Label Step
            {
                get;
                private set;
            }

            public bool DenyBack
            {
                get;
                private set;
            }

            public bool DenyNext
            {
                get;
                private set;
            }

            public bool DenyExit
            {
                get;
                private set;
            }
        }

        #endregion
    }
}
