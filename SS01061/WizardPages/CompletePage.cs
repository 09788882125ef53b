/*
 * Shows the final page of a tuning wizard and turns the button the user picks into answers for the
 * wizard host. Each click handler records the choice in operationKind before asking the host to
 * navigate, and the overridden properties for close confirmation, parameter restore, position
 * tuning and tuning completion are all derived from that one field. Entering the page clears the
 * choice, and once entry completes the buttons are enabled according to whether position tuning
 * can continue. Leaving with no choice made while position tuning could continue writes an
 * interruption file, and a failed write raises an exception.
 */
using System;
using System.Windows.Forms;

using CalvaVik.SetupSystem.SS01061.Util;
using CalvaVik.SetupSystem.SS00001;
using CalvaVik.SetupSystem.SS00070;

namespace CalvaVik.SetupSystem.SS01061.WizardPages
{
    public partial class CompletePage : PageBase
    {
        /// <summary>
        /// Set only by the click handlers and reset to None on page entry; None means the page is
        /// being left by some route other than its own buttons.
        /// </summary>
        private enum Operation
        {
            None,               // なし
            Back,               // [戻る]
            Next,               // [次へ]
            Cancel,             // [キャンセル]
            Complete,           // [完了]
        }

        private Operation operationKind = Operation.None;   // 操作選択

        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public CompletePage()
        {
            InitializeComponent();

            initializeControls();
        }

        /// <summary>
        /// TABキーによるナビゲーションが許可されているかどうかを返します。
        /// </summary>
        public override bool AllowNavigateBack
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// TABキーによるナビゲーションが許可されているかどうかを返します。
        /// </summary>
        public override bool AllowNavigateNext
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// 閉じるボタンによるナビゲーションが許可されているかどうかを返します。
        /// </summary>
        public override bool AllowNavigateEnd
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// 終了警告を出すかどうかを返します。
        /// </summary>
        public override bool NeedCloseConfirm
        {
            get
            {
                // Confirmation is asked for only until one of the page's buttons is pressed; after
                // any click this is false.
                return operationKind == Operation.None ? true : false;
            }
        }

        /// <summary>
        /// パラメータ復帰保存が必要かどうかを返します。
        /// </summary>
        public override bool NeedParamRestore
        {
            get
            {
                bool param_restore = false;

                // Back and Cancel both ask for parameters to be restored; Next, Complete and None
                // do not.
                if ( operationKind == Operation.Back
                  || operationKind == Operation.Cancel )
                {
                    param_restore = true;
                }

                return param_restore;
            }
        }

        /// <summary>
        /// 位置決め動特補正が必要かどうかを返します。
        /// </summary>
        public override bool NeedPositionTuning
        {
            get
            {
                return operationKind == Operation.Next ? true : false;
            }
        }

        /// <summary>
        /// すべての動特調整の完了かどうかを返します。
        /// </summary>
        public override bool IsCompleteTuning
        {
            get
            {
                return operationKind == Operation.Complete ? true : false;
            }
        }

        /// <summary>
        /// ページ入場時に通知を受けるイベント。
        /// </summary>
        protected override bool OnPageEntering(PageBase prevPage, FrmSS01061_FreqResTuning.Navigate reason)
        {
            // Reset so that a choice left from an earlier visit does not change the property
            // answers for this visit.
            operationKind = Operation.None;

            // The explanation is shown only when position tuning can continue, the same case in
            // which Next and Cancel are enabled.
            dExplain.Visible = enabledPositionTuning();

            return true;
        }

        /// <summary>
        /// ページ入場完了時に通知を受けるイベント。
        /// </summary>
        protected override void OnPageEntered(PageBase prevPage, FrmSS01061_FreqResTuning.Navigate reason)
        {
            setEnableOperation();
        }

        /// <summary>
        /// ページ退場時に通知を受けるイベント。
        /// </summary>
        protected override bool OnPageLeaving(PageBase nextPage, FrmSS01061_FreqResTuning.Navigate reason)
        {
            bool positionTuning = enabledPositionTuning();

            // Both must hold: continuing is possible and no button was pressed, for example when
            // the page is left by closing the window.
            if ( positionTuning && operationKind == Operation.None )
            {
                // すべて未設定のままで画面を閉じた場合は、
                // 位置決め動特補正中に割り込んだ情報ファイルを
                // 作成する。
                bool result = ATuningUtility.CreateFreqInterruptionFile(WizardHost.Text);
                if ( !result )
                {
                    // A failed write is reported by throwing; this method has no path that returns
                    // false.
                    throw new Exception();
                }
            }

            return true;
        }

        protected override bool OnAxisStateChanged()
        {
            return true;
        }

        #region イベントハンドラ

        /// <summary>
        /// [戻る]ボタンをクリックしたときの動作を記述します。
        /// </summary>
        private void btnBack_Click(object sender, EventArgs e)
        {
            // The choice is stored before navigating so that OnPageLeaving and the properties
            // already see it while the host moves away.
            operationKind = Operation.Back;
            WizardHost.NavigateBack();
        }

        /// <summary>
        /// [次へ]ボタンをクリックしたときの動作を記述します。
        /// </summary>
        private void btnNext_Click(object sender, EventArgs e)
        {
            operationKind = Operation.Next;
            // Next exits the wizard rather than moving to a later page; NeedPositionTuning then
            // reports true.
            WizardHost.NavigateExit();
        }

        /// <summary>
        /// [キャンセル]ボタンをクリックしたときの動作を記述します。
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            operationKind = Operation.Cancel;
            WizardHost.NavigateExit();
        }

        /// <summary>
        /// [完了]ボタンをクリックしたときの動作を記述します。
        /// </summary>
        private void btnComplete_Click(object sender, EventArgs e)
        {
            operationKind = Operation.Complete;
            WizardHost.NavigateExit();
        }

        #endregion

        #region 内部メソッド

        /// <summary>
        /// 位置決め時のパラメータ保存方法の制限があるかどうか。
        /// </summary>
        private bool IsPositionTuningOnlyPTP
        {
            get
            {
                // The setting is read on every call, so a changed value takes effect the next time
                // buttons are enabled or the page is left.
                ApplicationSettingsManager settings_manager = ApplicationSettingsManager.Instance;
                return settings_manager.SupportPositionTuningOnlyPTP;
            }
        }
        /// <summary>
        /// コントロールを初期化します。
        /// </summary>
        private void initializeControls()
        {
            initControlsHandler();
        }

        /// <summary>
        /// 各コントロールのハンドラを初期化します。
        /// </summary>
        private void initControlsHandler()
        {
            // Calling this more than once would attach each handler again and run it once per
            // attachment on every click.
            btnBack.Click += new EventHandler(this.btnBack_Click);
            btnNext.Click += new EventHandler(this.btnNext_Click);
            btnCancel.Click += new EventHandler(this.btnCancel_Click);
            btnComplete.Click += new EventHandler(this.btnComplete_Click);
        }

        /// <summary>
        /// 有効なボタンを決定します。
        /// </summary>
        private void setEnableOperation()
        {
            bool positionTuning = enabledPositionTuning();

            btnBack.Enabled = true;
            // Next/Cancel and Complete are mutually exclusive: exactly one of the two groups is
            // usable, while Back always is.
            btnNext.Enabled = positionTuning;
            btnCancel.Enabled = positionTuning;
            btnComplete.Enabled = !positionTuning;  // [次へ]及び[キャンセル]が無効の場合は、
                                                    // [完了]を有効にする

            // 「閉じる」ボタンは無効にしておいて、[キャンセル]で対応する。
            WizardHost.NavigateExitEnabled = false;
        }

        /// <summary>
        /// 位置決め動特補正の継続が可能かどうか。
        /// </summary>
        /// <returns>
        /// <c>true</c>: 可能。<br/>
        /// <c>false</c>: 不可能。
        /// </returns>
        private bool enabledPositionTuning()
        {
            // 位置決め動特補正保存が一箇所しか設定できない場合
            if ( IsPositionTuningOnlyPTP )
            {
                // 位置決め動特補正が未処理の場合は継続可能
                if ( TuningInfo.mConditions.Count > 0 &&
                     TuningInfo.mConditions[0].value == 0 )
                {
                    // Example: with the only-PTP setting on, conditions whose first value is 0
                    // give true; a first value of 1, or an empty list, gives false.
                    return true;
                }
                return false;
            }
            // Without the only-PTP restriction, continuing position tuning is always possible.
            return true;
        }

        #endregion

    }
}
