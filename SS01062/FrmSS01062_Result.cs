/*
 * Shows the outcome of a positioning tuning run by hosting one of two result pages in a window.
 * The caller sets ResultInfo before the window loads. PrepareLoad first binds both pages to this
 * window as their host. OnLoad then picks the finish page or the error page from ResultInfo.Result
 * and asks that page to enter. OnShown tells the page it has been entered. A missing result, a
 * refused or failing page entry, or any axis state change sends the window to NavigateError.
 */
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using CalvaVik.SetupSystem.SS00000;
using CalvaVik.SetupSystem.SS00001;
using CalvaVik.SetupSystem.SS00002;
using CalvaVik.SetupSystem.SS01062.Data;

namespace CalvaVik.SetupSystem.SS01062
{
    /// <summary>
    /// M1528 結果ビューのウィンドウです。
    /// </summary>
    public partial class FrmSS01062_Result : FrmSS01062_Base
    {
        /// <summary>
        /// 閉じるボタンを無効にするクラススタイル
        /// </summary>
        private const int CS_NOCLOSE = 0x0200;

        #region public プロパティ

        /// <summary>
        /// 位置決めチューニングの結果情報
        /// </summary>
        public TuningResultInfo ResultInfo { get; set; }
        #endregion

        #region コンストラクタ

        /// <summary>
        /// FrmSS01062_Result クラスのデフォルト コンストラクタです。
        /// </summary>
        public FrmSS01062_Result()
        {
            // The designer code adds both result pages to Controls, and OnLoad later replaces them
            // with the one page that fits the result.
            this.InitializeComponent();
        }
        #endregion

        #region Overrides

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // OR-ing keeps the base class styles and adds the Win32 class style that disables
                // the window's close button, so the title bar cannot close the result view.
                cp.ClassStyle = cp.ClassStyle | CS_NOCLOSE;
                return cp;
            }
        }

        /// <summary>
        /// OnLoadイベント
        /// </summary>
        /// <param name="e"></param>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            //リソースよりアイコン取得
            this.Icon = CommonImages.ApplicationIcon;

            // タイトルを設定する
            string axisName = ApplicationResourceManager.GetString("SS00000_001", Axis.AxisNo);
            // The window title is the dialog title with the axis name in parentheses, built the
            // same way as in PrepareLoad.
            this.Text = Properties.Resources.Title_PositionTuningDialog + "(" + axisName + ")";   // {0}：軸No

            // 表示するページ
            if(ResultInfo != null)
            {
                // Clearing removes both designer-added pages, so only the page chosen below stays
                // on the window.
                Controls.Clear();
                switch (ResultInfo.Result)
                {
                    case TuningResultInfo.ResultKind.OK:
                        resultPage = this.resultPageFinish;
                        this.Controls.Add(this.resultPageFinish);
                        break;
                    // StartError, RetryError and any unlisted kind all show the error page, and
                    // only that page is handed ResultInfo; the finish page gets no result data.
                    case TuningResultInfo.ResultKind.StartError:
                    case TuningResultInfo.ResultKind.RetryError:
                    default:
                        this.resultPageError.ResultDuringTuning = ResultInfo;
                        resultPage = this.resultPageError;
                        this.Controls.Add(this.resultPageError);
                        break;
                }
            }
            else
            {
                // With no result there is no page to show, so the user is warned and the view
                // navigates to error; the return skips PageEntering, and resultPage stays unset.
                MessageManager.Show(MsgID_WarningCantExec, this.Text, Properties.Resources.Title_PositionTuningDialog);    // {0}：View({1}：位置決め不良チューニング)を起動できません
                this.NavigateError();
                return;
            }

            // 内包のページのOnLoad処理の発行
            try
            {
                // Null is passed as the previous page because this window opens straight onto its
                // page, and a false answer means the page refused entry.
                if (this.resultPage.PageEntering(null, PageNavigate) == false)
                {
                    this.NavigateError();
                    return;
                }
            }
            catch (Exception ex)
            {
                // Any other exception is logged and reported with the same can't-start warning
                // before navigating to error.
                LogManager.WriteErrorLog(ex);
                MessageManager.Show(MsgID_WarningCantExec, this.Text, Properties.Resources.Title_PositionTuningDialog);    // {0}：View({1}：位置決め不良チューニング)を起動できません
                this.NavigateError();
                return;
            }
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);

            try
            {
                // Entry completes only after the window is visible, using the same null previous
                // page and PageNavigate reason as PageEntering.
                this.resultPage.PageEntered(null, PageNavigate);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// このビューが開く前に内包のコントロールの準備処理を発行します。
        /// ※事前に画面遷移（SetupNavigationのFunctionKindをVIew）に持つ処理は該当のビューでは行なわないでください。
        /// </summary>
        /// <returns>処理状態</returns>
        public override bool PrepareLoad()
        {
            // タイトルを設定する
            string axisName = ApplicationResourceManager.GetString("SS00000_001", Axis.AxisNo);
            // The title is built here because this runs before OnLoad, when the window's Text has
            // not been set yet.
            string title = Properties.Resources.Title_PositionTuningDialog + "(" + axisName + ")";                                // {0}：軸No

            bool stateOperationEnable = false;
            try
            {
                // Both pages are prepared because the page to show is chosen only later in OnLoad
                // from ResultInfo.
                this.resultPageFinish.PrepareLoad(this);
                this.resultPageError.PrepareLoad(this);

                // Reached only when both pages prepared without throwing; any exception leaves the
                // result false.
                stateOperationEnable = true;
            }
            catch (SetupApplicationException ex)
            {
                //エラーメッセージを表示し、ビューを開けない
                MessageManager.MessageType messageType;
                // The exception's ErrorLevel picks a warning or error dialog, and its message is
                // shown as it is, without logging.
                if (ex.ErrorType == SetupApplicationException.ErrorLevel.Warning)
                    messageType = MessageManager.MessageType.Warning;
                else
                    messageType = MessageManager.MessageType.Error;
                MessageManager.Show(ex.Message, title, messageType);
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog(ex);
                MessageManager.Show(MsgID_WarningCantExec, title, Properties.Resources.Title_PositionTuningDialog);         // {0}：View({1}：位置決め不良チューニング)を起動できません
            }

            // The result is true only if both pages prepared without an exception.
            return stateOperationEnable;
        }

        /// <summary>
        /// Any change in the axis state ends this view through the error navigation, whatever the
        /// current page.
        /// </summary>
        protected override void OnAxisStateChanged()
        {
            NavigateError();
        }
        #endregion

        #region private プロパティ

        /// <summary>
        /// 現在表示しているページ
        /// </summary>
        private WizardPages.BaseResultPage resultPage { get; set; }

        #endregion
    }
}
