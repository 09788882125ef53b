/*
 * Shows four measurement launch buttons plus a hint panel. Three of the buttons act on the
 * selected axis, while the scroll button becomes available when any axis in the project qualifies.
 * RefreshItems sets each button's Enabled state from connection, special-amp, NeedAddress and
 * SupportFunctionStatus flags, and shows the hint panel together with the drive recorder button.
 * It returns true when at least one button is enabled. Each click handler reads the state again
 * and repeats the matching condition before calling its FunctionManager.Exec_ method, so a click
 * does nothing when that condition no longer holds. Unlike the direct memory panel, no operator
 * level is checked.
 */
using System.Linq;

namespace CalvaVik.SetupSystem.SS01002 {
    /// <summary>統合ナビ画面ユーザーパネル(計測・実験)を表します。</summary>
    [System.ComponentModel.ToolboxItem(false)]
    public partial class MeasurementPanel : AxisPanelBase {
        /// <summary><see cref="MeasurementPanel"/> クラスのインスタンスを初期化します。</summary>
        public MeasurementPanel() {
            // デザイナ サポートに必要です。
            InitializeComponent();

            // イベントハンドラ登録
            this.dLbOperationTrace.ButtonClick += new System.EventHandler(this.dLbOperationTrace_Click);
            // Each LabelButton's ButtonClick event is wired once here, after InitializeComponent
            // has created the controls.
            this.dLbOperationScrolling.ButtonClick += new System.EventHandler(this.dLbOperationScrolling_Click);
            this.dLbSystemAnalysis.ButtonClick += new System.EventHandler(this.dLbSystemAnalysis_Click);
            this.dLbDriveRecorder.ButtonClick += new System.EventHandler(this.dLbDriveRecorder_ButtonClick);
        }

        /// <summary>パネルの表示内容を更新します。</summary>
        /// <returns>表示が更新された場合は <c>true</c>。このパネル固有の表示がない場合は <c>false</c>。</returns>
        public override bool RefreshItems() {
            // プロジェクトが無効なら何もしない(保険処理)
            if (FunctionManager.ProjectManager == null) {
                // Returning early leaves the buttons and the hint panel exactly as the previous
                // refresh set them.
                return false;
            }

            // 選択軸を取得
            var _CurrentAxis = FunctionManager.CurrentAxis;

            // 通信状態?
            if ((_CurrentAxis != null) && _CurrentAxis.IsConnected && !_CurrentAxis.IsSpecialAmp) {
                // 表示設定のみ更新する
                this.dLbOperationTrace.Enabled = _CurrentAxis.NeedAddress_OperationTrace && _CurrentAxis.SupportFunctionStatus.DriveTrace; //通信状態ならボタン有効
                // System analysis needs NeedAddress_SystemAnalysis plus at least one of four
                // support flags; with only SystemAnalysisClose true the button is enabled, and
                // with all four false it is disabled.
                this.dLbSystemAnalysis.Enabled = _CurrentAxis.NeedAddress_SystemAnalysis && 
                    (_CurrentAxis.SupportFunctionStatus.SystemIdentification || _CurrentAxis.SupportFunctionStatus.SystemAnalysisOpen || _CurrentAxis.SupportFunctionStatus.SystemAnalysisClose || _CurrentAxis.SupportFunctionStatus.SystemAnalysisCLoop); //通信状態ならボタン有効
                // The drive recorder button needs both the axis-level IsSupportDriveRecorder and
                // the SupportFunctionStatus.DriveRecorder flag.
                this.dLbDriveRecorder.Enabled = _CurrentAxis.IsSupportDriveRecorder && _CurrentAxis.SupportFunctionStatus.DriveRecorder; //通信状態でFW対応していればボタン有効
            } else {
                // 表示項目全て無効状態で更新する
                this.dLbOperationTrace.Enabled = false;
                this.dLbSystemAnalysis.Enabled = false;
                this.dLbDriveRecorder.Enabled = false;
            }

            // The hint panel is visible exactly when the drive recorder button is enabled, so it
            // is also hidden whenever the selected axis is missing, disconnected or a special amp.
            dHintPanel.Visible = this.dLbDriveRecorder.Enabled;

            //2019.3.19 MotionSimulation対応。MultiAxis.Enable=trueにする。
            var _MultiAxisEnable = false;
            // The scroll button ignores the selected axis; it is enabled if any axis in AxisInfo
            // is connected, is not a special amp, needs the scroll address and supports
            // DriveScroll. A null or empty AxisInfo leaves it disabled.
            var list = FunctionManager.ProjectManager.AxisInfo;
            if (list != null) {
                _MultiAxisEnable = list.Values.Any(axisMngr => axisMngr.IsConnected && !axisMngr.IsSpecialAmp && axisMngr.NeedAddress_OperationScroll && axisMngr.SupportFunctionStatus.DriveScroll);
            }
            this.dLbOperationScrolling.Enabled = _MultiAxisEnable;
            //2019.3.19 MotionSimulation対応。MultiAxis.Enable=trueにする。

            //どこか一つでも有効であればtrueを返す。これが無いとFunctionPanelCollectionのSelectPanel()でPanel.Visbilityがtrueにされない。
            return this.dLbOperationTrace.Enabled || this.dLbSystemAnalysis.Enabled || this.dLbOperationScrolling.Enabled || this.dLbDriveRecorder.Enabled;
        }

        /// <summary>操作トレース 起動ボタンクリック時の処理イベント</summary>
        private void dLbOperationTrace_Click(object sender, System.EventArgs e) {

            // 選択軸を取得
            var _CurrentAxis = FunctionManager.CurrentAxis;

            // The || short-circuits, so NeedAddress_OperationTrace is read only when an axis is
            // selected.
            if (_CurrentAxis == null || !_CurrentAxis.NeedAddress_OperationTrace) {
                return;
            }
            // 通信状態?
            if (!_CurrentAxis.IsConnected || _CurrentAxis.IsSpecialAmp || !_CurrentAxis.SupportFunctionStatus.DriveTrace) {
                // A disconnected axis, a special amp or missing DriveTrace support ends the
                // handler without launching, matching the condition RefreshItems uses for this
                // button.
                return;
            }

            // 操作トレース起動
            FunctionManager.Exec_OperationTrace(_CurrentAxis.AxisNo);
        }

        /// <summary>変位モニタ 起動ボタンクリック時の処理イベント</summary>
        private void dLbOperationScrolling_Click(object sender, System.EventArgs e) {
            //選択軸操作不問のため、選択軸の有無で判断しない。
            var enable = false;
            // This predicate matches the one in RefreshItems, so a click launches only in the same
            // state that enables the button; changing one of them without the other would make the
            // two disagree.
            var list = FunctionManager.ProjectManager.AxisInfo;
            if (list != null) {
                enable = list.Values.Any(axisMngr => axisMngr.IsConnected && !axisMngr.IsSpecialAmp && axisMngr.NeedAddress_OperationScroll && axisMngr.SupportFunctionStatus.DriveScroll);
            }
            if (enable) {
                // The scroll function is launched without an axis number, unlike the other three
                // launches.
                FunctionManager.Exec_OperationScroll();
            }
        }

        /// <summary>システム解析 起動ボタンクリック時の処理イベント</summary>
        private void dLbSystemAnalysis_Click(object sender, System.EventArgs e) {
            // 選択軸を取得
            var _CurrentAxis = FunctionManager.CurrentAxis;
            // Together with the next guard, this requires the same condition as RefreshItems: the
            // address is needed, the axis is connected and not a special amp, and at least one of
            // the four analysis support flags is set.
            if (_CurrentAxis == null || !_CurrentAxis.NeedAddress_SystemAnalysis) {
                return;
            }
            // 通信状態?
            if (!_CurrentAxis.IsConnected || _CurrentAxis.IsSpecialAmp || (!_CurrentAxis.SupportFunctionStatus.SystemIdentification &&
                !_CurrentAxis.SupportFunctionStatus.SystemAnalysisOpen && !_CurrentAxis.SupportFunctionStatus.SystemAnalysisClose && !_CurrentAxis.SupportFunctionStatus.SystemAnalysisCLoop)) {
                return;
            }
            //　システム解析 起動
            FunctionManager.Exec_SystemAnalysis(_CurrentAxis.AxisNo);
        }

        /// <summary>ドライブレコーダ＆オシロ 起動ボタンクリック時にに呼ばれます。</summary>
        private void dLbDriveRecorder_ButtonClick(object sender, System.EventArgs e) {
            // 選択軸を取得
            var _CurrentAxis = FunctionManager.CurrentAxis;
            // These guards mirror the drive recorder enable condition, and the launch uses the
            // axis number of the selection at click time.
            if (_CurrentAxis == null) {
                return;
            }
            // 通信状態?
            if (!_CurrentAxis.IsConnected || _CurrentAxis.IsSpecialAmp || !_CurrentAxis.IsSupportDriveRecorder || !_CurrentAxis.SupportFunctionStatus.DriveRecorder) {
                return;
            }
            //　ドライブレコーダー 起動
            FunctionManager.Exec_DriveRecorder(_CurrentAxis.AxisNo);
        }
    }
}
