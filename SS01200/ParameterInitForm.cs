/*
 * A progress dialog that runs parameter initialization for one axis without blocking the UI.
 * PrepareLoad allows launch only after a passing password check and a Yes to the confirmation.
 * OnLoad repaints and queues ParamInitOperator.Execute on the thread pool, and the outcome is
 * posted back to the UI thread in finishParameterInit. On success, that method shows the read-back
 * parameter list and raises ParamInitCompleted; on failure, it shows a warning naming the error
 * point; in both cases it disposes the operator and closes. While initOperator is non-null,
 * closing is refused. ExclusiveForms and IsNewFormOpen keep conflicting screens for the same axis
 * from opening alongside it.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using CalvaVik.SetupSystem.SS00001;
using CalvaVik.SetupSystem.SS00002;
using CalvaVik.SetupSystem.SS00090;
using CalvaVik.SetupSystem.SS00100;
using CalvaVik.SetupSystem.SS00100.Interfaces;
using CalvaVik.SetupSystem.SS00100.Utils;
using CalvaVik.SetupSystem.SS00100.Dialog;
using CalvaVik.SetupSystem.SS01200.ParamInit;

namespace CalvaVik.SetupSystem.SS01200
{
    /// <summary>
    /// パラメータ初期化実行画面
    /// </summary>
    public partial class ParameterInitForm
        : FrmSS00101, IFunctionSituationNotifier
    {
        #region IFunctionSituationNotifier メンバ

        /// <summary>
        /// 機能状態に変化が生じた時に発生するイベント(IFunctionSituationNotifier）
        /// </summary>
        public event EventHandler<FunctionSituationEventArgs> FunctionSituation;

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ParameterInitForm()
        {
            InitializeComponent();
        }

        #endregion

        #region 一括起動制約

        /// <summary>
        /// 画面形態
        /// </summary>
        private const FORM_TYPE SelfFormType = FORM_TYPE.ParamInit;

        /// <summary>
        /// 一括起動で起動禁止となる画面形態
        /// </summary>
        public override FORM_TYPE ExclusiveForms
        {
            // SelfFormType is included so that a second parameter-initialization screen on the
            // same axis is also barred; the trailing 0 adds nothing to the combination.
            get { return 
                FORM_TYPE.TestOperation | 
                FORM_TYPE.Tuning | 
                FORM_TYPE.Autotuning | 
                FORM_TYPE.ListParameter | 
                FORM_TYPE.FuncParameter | 
                FORM_TYPE.BackupRecover |
                SelfFormType |
                0; }
        }

        /// <summary>
        /// 他画面の起動を制御する
        /// </summary>
        /// <param name="openingForm">起動をチェックする画面</param>
        /// <returns>起動可能な場合はtrue / それ以外はfalse</returns>
        public override bool IsNewFormOpen(FrmSS00101 openingForm)
        {
            // 一括起動制約にかかわらず非表示で起動する画面を起動禁止にしない

            // 通常の起動要求であり、
            // モータが等価でありかつ自画面と同一であれば起動禁止にする
            if (openingForm.OpenKBN == OPEN_KBN.AMP
                && openingForm.Axis != null && openingForm.Axis.AxisNo == Axis.AxisNo
                && (openingForm.ExclusiveForms & SelfFormType) == SelfFormType)
            {
                // ただし画面型式が完全に一致する場合は除外する
                if (!openingForm.GetType().Equals(this.GetType()))
                    ShowExclusiveMessage();
                // Example: an AMP-kind form for the same axis whose ExclusiveForms include
                // ParamInit is refused. Another ParameterInitForm is refused silently, and any
                // other type first gets the exclusion message. Forms for other axes, other open
                // kinds, or with a null Axis pass through.
                return false;
            }

            return true;
        }

        #endregion

        #region パラメータ初期化

        /// <summary>
        /// 画面の初期化処理を実行して利用可能かどうかを判定する
        /// （サブクラスで個別処理を実装するメソッド）
        /// </summary>
        /// <returns>画面を利用可能な場合はtrue / それ以外はfalse</returns>
        public override bool PrepareLoad()
        {
            // 編集非許可で起動禁止
            string passwordUnderMessage = Properties.Resources.Msg_ErrLaunchNotPermit;
            // The launch-not-permitted message is passed into the check, and a false result stops
            // the form from opening.
            bool passwordResult = Axis.PasswordCheck(this, passwordUnderMessage);
            if (!passwordResult)
                return false;

            // 確認
            string confirmMessage = Properties.Resources.Msg_ConfParamInitExecute;
            // Any answer other than Yes cancels before the form is shown or the axis is touched.
            var confirmResult = MessageBox.Show(confirmMessage, Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (confirmResult != DialogResult.Yes)
                return false;

            return true;
        }

        /// <summary>
        /// 起動されたときに実行する処理
        /// </summary>
        /// <param name="e">EventArgs</param>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Refresh forces an immediate repaint, so the progress content is drawn before
            // initialization starts.
            Refresh();
            startParameterInit();
        }

        /// <summary>
        /// OnFormClosingイベント処理
        /// </summary>
        /// <param name="e">イベント引数</param>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);

            // 初期化動作中は画面を閉じられないようにする
            if (initOperator != null)
                e.Cancel = true;
        }

        /// <summary>
        /// パラメータ初期化を開始する
        /// </summary>
        private void startParameterInit()
        {
            // Assigning initOperator before queuing makes OnFormClosing refuse to close from this
            // point on.
            initOperator = new ParamInitOperator(Axis);
            ThreadPool.QueueUserWorkItem((_) => {
                // 初期化を実行する
                // 例外が発生した時にスレッド実行のままだとアプリケーションが死ぬので
                // 内部でキャッチしてUIスレッドに通知する
                Exception initEx = null;
                try
                {
                    // Execute blocks this pool thread for the whole polling run.
                    initOperator.Execute();
                }
                catch (Exception ex)
                {
                    // initEx stays null on success, and its value later selects the success or
                    // failure branch.
                    initEx = ex;
                }

                // BeginInvoke posts the completion to the UI thread without waiting, so the worker
                // finishes immediately.
                BeginInvoke(new Action(() => {
                    // UIスレッド側で呼ぶ
                    finishParameterInit(initEx);
                }));
            });
        }

        /// <summary>
        /// パラメータ初期化の完了通知
        /// </summary>
        /// <param name="ex">初期化に失敗した場合の例外</param>
        private void finishParameterInit(Exception ex)
        {
            try
            {
                // 初期化中に切断した場合この画面が表示されたままの時がある
                // この画面の処理を一旦停止させて切断ダイアログを表示することでこちらの操作を抑止する
                dProcessingImage.Enabled = false;
                Visible = false;

                if (ex == null)
                {
                    // 成功時は初期化後のパラメータリストを表示
                    showParametersList();

                    // 処理完了を通知
                    notifyInitCompleted();
                }
                else
                {
                    ParamInitException pex = ex as ParamInitException;
                    // An exception that is not a ParamInitException, such as
                    // ObjectDisposedException, is labelled E0; otherwise a label such as E4 fills
                    // the {0} placeholder in the message.
                    string point = (pex == null) ? "E0" : pex.ErrorPoint;

                    string errMessage = string.Format(Properties.Resources.Msg_ErrParameterInitFailed, point);
                    MessageManager.Show(this, errMessage, Text, MessageManager.MessageType.Warning);
                }

                // パラメータ初期化処理を後始末
                initOperator.Dispose();
                // initOperator must be null before Close, or OnFormClosing would cancel the close.
                initOperator = null;
            }
            finally
            {
                // Runs on both the success and failure paths, so the dialog is always asked to
                // close.
                Close();
            }
        }

        /// <summary>
        /// パラメータ初期化の完了を通知する
        /// </summary>
        private void notifyInitCompleted()
        {
            if (FunctionSituation != null)
            {
                // Raised only on success, with the ParamInitCompleted kind and this form's axis
                // number.
                var info = new FunctionSituationEventArgs(FunctionSituationKind.ParamInitCompleted, AxisNo);
                FunctionSituation(this, info);
            }
        }

        /// <summary>
        /// 初期化後のパラメータ一覧を表示する
        /// </summary>
        private void showParametersList()
        {
            try
            {
                ParamUtils.ShowLoadOption loadOption = new ParamUtils.ShowLoadOption();
                loadOption.Progress.Title = Properties.Resources.Title_ParamInitResultReadProgress;
                // Disabled parameters are included, and the FormInit handler titles the list
                // window with the axis description and the completion caption.
                loadOption.ParamList.ShowDisableParam = true;
                loadOption.ParamList.FormInit += (form) => {
                    form.Text = string.Format(Properties.Resources.Title_ParamInitResultParameters, AxisUtils.GetAxisInfoString(Axis));
                    form.Caption = Properties.Resources.Msg_InfoParamInitResultNotify;
                };

                ParamUtils.ShowLoadParameters(this, Axis, loadOption);
            }
            catch (Exception ex)
            {
                // A read-back failure is logged and reported only as information. The
                // initialization itself still counts as successful, so the completion notice is
                // raised afterwards.
                LogManager.WriteErrorLog(ex);
                MessageManager.Show(this, Properties.Resources.Msg_ErrParamInitReadbackFailed, Text, MessageManager.MessageType.Information);
            }
        }

        /// <summary>
        /// パラメータ初期化実行用オブジェクト
        /// </summary>
        private ParamInitOperator initOperator;

        #endregion
    }
}
