/*
 * Origin search test-operation form built on FrmBaseSS04000. While an operation runs, it cancels
 * any open input edit and locks the set button and the three move condition controls. It unlocks
 * them when the operation ends. Continue result code "05", and codes "06" to "09", show a message
 * at most once per window load. That limit is tracked by isContinueMessageShowed, which LoadWindow
 * resets. Every code is then handed to the base.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using CalvaVik.SetupSystem.SS00001;
using CalvaVik.SetupSystem.SS00002;
using CalvaVik.SetupSystem.SS00050;
using CalvaVik.SetupSystem.SS00051.Services;
using CalvaVik.SetupSystem.SS00070;
using CalvaVik.SetupSystem.SS00080;
using CalvaVik.SetupSystem.SS00090;
using CalvaVik.SetupSystem.SS02000;
using CalvaVik.SetupSystem.SS00510;
using CalvaVik.SetupSystem.SS00510.Properties;

using CalvaVik.SetupSystem.SS00000;

namespace CalvaVik.SetupSystem.SS04000
{
    /// <summary>
	/// 原点サーチ動作
	/// </summary>
	public class FrmSS04030 : FrmBaseSS04000
    {
        #region Constant Value

        /// <summary>
        /// Passed to the base constructor; how the base uses it is decided there.
        /// </summary>
        private const string CODE_ACTIONSETTING_PREFIX = "4";

        #endregion

        #region Designer Fields

        private System.ComponentModel.IContainer components;

        #endregion

        #region Constructor

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FrmSS04030()
            : base(CODE_ACTIONSETTING_PREFIX)
        {
            InitializeComponent();
        }

        #endregion

        #region implements PrmBaseSS04000

        /// <summary>
        /// プリント情報用の機能名称
        /// </summary>
        protected override string WindowName
        {
            get
            {
                SystemConstant.Module_Type moduleType = SystemConstant.Module_Type.ORIGIN_SEARCH;
                return SystemConstant.GetModuleName(moduleType);
            }
        }

        /// <summary>
        /// 動作確認 動作区分
        /// </summary>
        protected override TestOperationTuningService.TestOperationTuningType TestOperationCode
        {
            get
            {
                return TestOperationTuningService.TestOperationTuningType.OriginSearch;
            }
        }

        /// <summary>
        /// ウィンドウロード処理
        /// </summary>
        /// <param name="isRetry"></param>
        protected override void LoadWindow(bool isRetry)
        {
            // 操作条件の入力確認をリセット
            isContinueMessageShowed = false;
            // The flag is reset before the base load runs, so a retry can show the continue
            // message again.
            base.LoadWindow(isRetry);
        }

        /// <summary>
        /// 継続確認中の結果区分による後処理
        /// </summary>
        /// <param name="code"></param>
        protected override void ContinueResultAction(string code)
		{
			// One flag covers both message groups. After "05" shows MSG_I062, a later "07" shows
			// nothing until the window loads again.
			switch (code)
			{
                case "05":
                    if(isContinueMessageShowed)
                    {
                        break;
                    }
                    isContinueMessageShowed = true;
                    MessageManager.Show("MSG_I062", Text, this.WindowName);
                    break;
                case "06":
                case "07":
                case "08":
                case "09":
                    if(isContinueMessageShowed)
                    {
                        break;
                    }
                    isContinueMessageShowed = true;
                    MessageManager.Show("MSG_04000_W002", Text, this.WindowName);
                    break;
			}
            // The base handling runs for every code, whether or not a message was shown.
            base.ContinueResultAction(code);
		}

        /// <summary>
        /// [動作確認][移動条件]入力画面終了処理
        /// </summary>
        protected override void MoveStartExtraProc()
        {
            if (btnInputCanncel.Enabled)
            {
                // Clicking cancel discards a pending edit before the inputs are locked; if cancel
                // is disabled, nothing is pending.
                btnInputCanncel.PerformClick();
            }
            btnSet.Enabled = false;
            movecon1.Enabled = false;
            movecon2.Enabled = false;
            movecon3.Enabled = false;
        }

        /// <summary>
        /// 動作確認停止処理後の追加処理
        /// </summary>
        /// <param name="st"></param>
        protected override void MoveEndExtraProc(FrmBaseSS04000.StopType st)
        {
            // The inputs are re-enabled whatever stop type ended the operation.
            btnSet.Enabled = true;
            movecon1.Enabled = true;
            movecon2.Enabled = true;
            movecon3.Enabled = true;
        }

        /// <summary>
        /// メニューストリップ - ヘルプ - オペレーションマニュアル
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベントデータ</param>
        protected override void mnuHelpManual_Click(object sender, System.EventArgs e)
        {
            try
            {
                // A failure to open the manual is logged and reported as MSG_E000 rather than
                // thrown.
                WebManager.Instance.Exce_HelpPage(this, Resources_OperatingManual.Manual_TestOriginSearch);
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog(ex);
                MessageManager.Show(this, "MSG_E000", this.Text);
            }
        }
        #endregion

        #region Finalizer

        /// <summary>
        /// 終了処理(Disposeのオーバーライド)
        /// </summary>
        /// <param name="disposing">.NET内部で使用するDispose用(user呼び出しの場合はtrue)</param>
        protected override void Dispose(bool disposing)
        {
            // Only managed disposal releases the designer container.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Designer

        /// <summary>
        /// デザイナで生成される画面の初期化処理
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSS04030));
            this.grpMoveCon.SuspendLayout();
            this.pnlBase.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnStop
            // 
            resources.ApplyResources(this.btnStop, "btnStop");
            // 
            // FrmSS04030
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "FrmSS04030";
            this.grpMoveCon.ResumeLayout(false);
            this.pnlBase.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
