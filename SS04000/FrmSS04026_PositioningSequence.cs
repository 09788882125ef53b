/*
 * Lets the user build a list of positioning steps, each a direction, up to four condition values
 * and a rest time, edit it in a grid bound to positioningList, keep it in the axis project data or
 * in a file, and run it on the connected axis. InitializeControls loads the four condition
 * descriptions from the application address table before the grid columns are set up, and
 * InitTestOperation then restores the saved steps. A run writes the current row's conditions to
 * the axis and sends a plus or minus request. Responses arrive on another thread, are passed to
 * the UI thread and dispatched by result code to continue, rest, stop or servo-off. The rest
 * timer's callback advances positioningListBinder.Position, which is the shared current step for
 * both editing and running, while currentState and positioningWorking decide which controls and
 * requests are allowed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

using CalvaVik.SetupSystem.SS00000;
using CalvaVik.SetupSystem.SS00001;
using CalvaVik.SetupSystem.SS00002;
using CalvaVik.SetupSystem.SS00051.Services;
using CalvaVik.SetupSystem.SS00070;
using CalvaVik.SetupSystem.SS00080;
using CalvaVik.SetupSystem.SS00090;
using CalvaVik.SetupSystem.SS00100.Control;
using CalvaVik.SetupSystem.SS00510;
using CalvaVik.SetupSystem.SS04000.Communication;
using CalvaVik.SetupSystem.SS04000.Positioning;
using CalvaVik.SetupSystem.SS04000.Properties;

namespace CalvaVik.SetupSystem.SS04000
{
    using static CommonUtil;
    using static MessageManager;

    /// <summary>
    /// [SS04026] 位置決め連続動作
    /// </summary>
    public class FrmSS04026_PositioningSequence : FrmBaseSS04002
    {
        /////////////////////////////////////////////////////////////////////////
        // 定数
        /////////////////////////////////////////////////////////////////////////

        /// <summary>機能アドレスコードの開始文字</summary>
        private const string AppAddrCodePrefix = "3";
        /// <summary>
        /// 位置決め動作での休止時間の初期値 [milliseconds]
        /// </summary>
        private const int DefaultRestTime = 1000;

        /// <summary>
        /// 位置決め指令を継続する時間 [milliseconds]
        /// </summary>
        private const int PositioningContinuePeriod = 50;

        /// <summary>
        /// 条件パラメータ情報のリスト
        /// (リストのインデックスは、確定時の条件の配列に対応する)
        /// </summary>
        private List<ConditionParamInfo> conditionParams;

        /// <summary>
        /// データグリッドビューにバインドされる一覧 (データテーブル)
        /// </summary>
        private BindingList<PositioningInfo> positioningList;
        /// <summary>
        /// positioningList に対するバインダ
        /// </summary>
        private BindingSource positioningListBinder;

        /// <summary>
        /// 位置決め動作一覧への項目の追加方法を保持する
        /// </summary>
        private SequenceItemAddMode currentAddMode;
        /// <summary>
        /// 現在の制御状態を保持する
        /// </summary>
        private RunningState currentState;
        /// <summary>
        /// 現在位置決め動作中のパラメータオブジェクトのインスタンスを保持する
        /// </summary>
        private PositioningOperate positioningWorking;

        /// <summary>
        /// 位置決め動作での休止時間の管理に用いるタイマ
        /// </summary>
        private System.Threading.Timer positioningRestTimer;

        /// <summary>
        /// 現在の入出力対象ファイルのパス (未指定なら null)
        /// </summary>
        private string currentFilePath;
        /// <summary>
        /// 位置決め条件一覧の変更の有無 (データテーブルのバインダに依らず、フォームの処理に伴い変更したらその都度セットされる)
        /// </summary>
        private bool positioningDataChanged;

        /// <summary>
        /// デザイン時に設定された選択行の背景色 (位置決め終了後に復元する)
        /// </summary>
        private Color designedSelectionColor = SystemColors.Highlight;

        /////////////////////////////////////////////////////////////////////////
        // コンストラクタ
        /////////////////////////////////////////////////////////////////////////

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FrmSS04026_PositioningSequence()
        {
            // The designer must build the controls first; the binder created below is attached to
            // the grid only later, in initControls, once the columns are configured.
            InitializeComponent();

            // positioningList is the only store of steps: the grid, file load and save, project
            // data and every add, insert, move and delete go through it, and the binder's Position
            // is also the row executed next during a run.
            positioningList = new BindingList<PositioningInfo>();
            positioningListBinder = new BindingSource();
            positioningListBinder.DataSource = positioningList;

            // A null positioningWorking means no run is in progress; startPositioning refuses to
            // start while it is set, and resetRunningState clears it.
            positioningWorking = null;
            // Created with no due time, so the timer stays idle until positioningRest arms it; its
            // callback positioningResume runs on a thread-pool thread, not on the UI thread.
            positioningRestTimer = new System.Threading.Timer(positioningResume);
        }

        /////////////////////////////////////////////////////////////////////////
        // FrmBaseSS04002 で定義している仮想プロパティ
        /////////////////////////////////////////////////////////////////////////

        /// <summary>
        /// 機能名称を取得する
        /// </summary>
        protected override string FunctionName
        {
            get
            {
                return SystemConstant.GetModuleName(SystemConstant.Module_Type.POSITION_OPERATION);
            }
        }

        /// <summary>
        /// 調整運転時に実行する調整運転の種類、初期サーボ状態
        /// </summary>
        protected override FrmBaseSS04002.TestOperationParameters TestOperationParams
        {
            get
            {
                // The test run starts with the servo off, so the servo radio buttons and run
                // buttons begin in their servo-off state until a ServoOn response is handled.
                return new FrmBaseSS04002.TestOperationParameters()
                {
                    TestType = TestOperationTuningService.TestOperationTuningType.PositionOperation,
                    InitialServoState = false,
                };
            }
        }

        /////////////////////////////////////////////////////////////////////////
        // オーバーライドした基本事項
        /////////////////////////////////////////////////////////////////////////

        /// <summary>
        /// <see cref="Form.OnFormClosing"/> をオーバーライドする
        /// </summary>
        /// <param name="e">イベント発生引数</param>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // Once the base class has committed to closing, a further FormClosing pass returns
            // early so the grid teardown below is not repeated.
            if (IsClosing)
            {
                return;
            }

            // Cancel can arrive already set, for example when validation of the active grid cell
            // fails; clearing it lets the base decide, so the form can close even while a cell
            // holds an invalid value.
            e.Cancel = false;

            base.OnFormClosing(e);

            // After the base has decided to close, the validator is unhooked and the pending edit
            // dropped, so no warning box appears while the form is torn down.
            if (IsClosing)
            {
                dSequenceList.CellValidating -= dSequenceList_CellValidating;
                dSequenceList.CancelEdit();
            }
        }

        /// <summary>
        /// <see cref="Form.OnFormClosed"/> をオーバーライドする
        /// </summary>
        /// <param name="e">イベント発生引数</param>
        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // The grid contents are written to the axis project data on every close, before and
            // regardless of any prompt about saving the file.
            storeProjectData();

            // Skipped when the form is aborting; otherwise the prompt offers no Cancel, because
            // the form has already closed and cannot be kept open.
            if (!IsAborting)
            {
                confirmSaveChanges(false);
            }

            base.OnFormClosed(e);
        }

        /// <summary>
        /// 画面部品を初期化する
        /// </summary>
        protected override void InitializeControls()
        {
            base.InitializeControls();

            // Order matters: initControls reads conditionParams[0] to [3] to configure the four
            // condition columns, so the parameter info must be loaded first.
            loadPositioningParameterInfo();

            initControls();
        }

        /// <summary>
        /// 調整運転を初期化する
        /// </summary>
        /// <param name="reLoad">再読み込みの場合はtrue</param>
        protected override bool InitTestOperation(bool reLoad)
        {
            if (!base.InitTestOperation(reLoad))
            {
                return false;
            }

            // resetRunningState reads TestOperator.ServoState, so it can only run after the base
            // has set up the test operation; it also leaves the Initializing state that kept every
            // operation control disabled.
            resetRunningState();

            // On a reload the existing list is kept and only control enabling is refreshed; the
            // parameter reads and project restore below run only on the first initialisation.
            if (reLoad)
            {
                updateConditionControlsEnabled();
                updateOperationControlsEnabled();
                return true;
            }

            // The axis number is held as a hexadecimal string, so for example "0A" becomes 10.
            var axisNo = byte.Parse(Axis.AxisNo, NumberStyles.HexNumber);

            // For each condition that has an address row, the axis's present value is read into
            // InitialValue; when the read yields no value, InitialValue keeps what it had, which
            // is null on the first load.
            foreach (var ci in conditionParams)
            {
                if (ci.AppAddrInfo != null)
                {
                    var val = AxisUtils.ReadParameterValue(axisNo, ci.AppAddrInfo);
                    if (val.HasValue)
                    {
                        ci.InitialValue = val.Value;
                    }
                }
            }

            // Restores loop settings and steps from project data; values are clamped to the
            // parameter ranges, so conditionParams must be complete by this point.
            restoreProjectData();

            // Guarantees at least one row, so the run buttons can be enabled once the servo is on.
            if (positioningList.Count < 1)
            {
                addPositioningInfo(makeDefaultItem());
            }

            return true;
        }

        /// <summary>
        /// 調整運転を終了する
        /// </summary>
        protected override void TermTestOperation()
        {
            // Change(-1, -1) disarms any pending rest before disposal, so no positioningResume
            // callback is scheduled during termination; nulling the field makes this block run
            // only once.
            if (positioningRestTimer != null)
            {
                positioningRestTimer.Change(-1, -1);
                positioningRestTimer.Dispose();
                positioningRestTimer = null;
            }

            base.TermTestOperation();
        }

        /// <summary>
        /// <see cref="TestOperationManager"/> のインスタンスを作成する
        /// </summary>
        /// <returns>作成した <see cref="TestOperationManager"/> クラスのインスタンス</returns>
        protected override TestOperationManager CreateTestOperator()
        {
            // Both handlers are attached to every manager the base creates, so responses and
            // errors from it reach this form.
            var testOpe = base.CreateTestOperator();

            testOpe.OperationResponseReceived += testOperator_OperationResponseReceived;
            testOpe.Error += testOperator_Error;

            return testOpe;
        }

        /////////////////////////////////////////////////////////////////////////
        // コンストラクタから分離した初期化メソッド
        /////////////////////////////////////////////////////////////////////////

        /// <summary>
        /// 機能アドレス情報から条件パラメータ情報を取得する
        /// </summary>
        private void loadPositioningParameterInfo()
        {
            // The list is rebuilt from scratch, and its index i is the contract used everywhere
            // else: column Condition(i+1), PositioningInfo.Conditions[i], the file's condition
            // slot i and the project data's condition[i].
            conditionParams = new List<ConditionParamInfo>();

            var addrTbl = Axis.TBL500SetupApplicationAddress;

            // The four rows are looked up under the positioning category with codes built from the
            // prefix, e.g. "3" + "10" gives "310"; any of them may be missing and is then null.
            var condAddrs = new[]
            {
                addrTbl.SelectRow(MemorySwitchCategory.位置決め動作.Code, $"{AppAddrCodePrefix}10"),  // 目標値
                addrTbl.SelectRow(MemorySwitchCategory.位置決め動作.Code, $"{AppAddrCodePrefix}20"),  // 速度
                addrTbl.SelectRow(MemorySwitchCategory.位置決め動作.Code, $"{AppAddrCodePrefix}30"),  // 加速度
                addrTbl.SelectRow(MemorySwitchCategory.位置決め動作.Code, $"{AppAddrCodePrefix}40"),  // 減速度
            };

            foreach (var addrInfo in condAddrs)
            {
                var condParam = new ConditionParamInfo();

                condParam.AppAddrInfo = addrInfo;
                // A missing row gets the unbounded range -decimal.MaxValue to decimal.MaxValue;
                // its column is hidden, it is never written to the axis and file validation is
                // switched off for it.
                if (addrInfo == null)
                {
                    condParam.MinimumValue = -decimal.MaxValue;
                    condParam.MaximumValue = decimal.MaxValue;
                }
                else
                {
                    // パラメータ名称は機能アドレスに対応する通信アドレスから得る
                    condParam.ParamName = GetParameterName(addrInfo.ParameterCode);
                    // Standard, lower and upper values are parsed by the row's own data type; the
                    // standard value becomes the default for new steps, and the limits drive cell
                    // validation, tooltips, file validation and project-data clamping.
                    condParam.StandardValue = AxisUtils.ParseNumericDataTypeValue(condParam.AppAddrInfo.StandardValue, condParam.AppAddrInfo);
                    condParam.MinimumValue = AxisUtils.ParseNumericDataTypeValue(condParam.AppAddrInfo.LimitLower, condParam.AppAddrInfo);
                    condParam.MaximumValue = AxisUtils.ParseNumericDataTypeValue(condParam.AppAddrInfo.LimitUpper, condParam.AppAddrInfo);
                    // DecimalPlaces later sets the column format, e.g. 2 gives "F2", so 1.5
                    // displays as 1.50.
                    condParam.DataLen = byte.Parse(condParam.AppAddrInfo.DataLen);
                    condParam.DecimalPlaces = byte.Parse(condParam.AppAddrInfo.PointUnderLen);
                }

                conditionParams.Add(condParam);
            }
        }

        /// <summary>
        /// UI コントロール全般の初期化処理
        /// </summary>
        private void initControls()
        {
            // 起動時に設定された選択色の情報
            designedSelectionColor = dSequenceList.DefaultCellStyle.SelectionBackColor;

            // 位置決め動作の準備
            dSequenceLoopOption.Checked = false;
            // Loop execution starts off with a count of 1; restoreProjectData may overwrite both
            // right afterwards, before the change handlers are attached.
            dSequenceLoopCount.Value = 1;

            dServoOffCase.Checked = true;

            // 選択を一行単位に設定
            dSequenceList.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            // セルの選択状態でのクリップボードへのコピーを無効にする (行単位で選択した存在しない行のデータがクリップボードにコピーされるのを防ぐ)
            dSequenceList.ClipboardCopyMode = DataGridViewClipboardCopyMode.Disable;

            // currentAddMode starts at its default AddTail, so the button shows the add caption
            // until the insert menu item is used.
            updateAddButtonText();

            SetAttentionMessage(Resources.Positioning_AttentionMessage);

            // ドラッグドロップ
            AllowDrop = true;

            // 条件カラムの制御
            var condCols = new[] { dSequenceList_Condition1Column, dSequenceList_Condition2Column, dSequenceList_Condition3Column, dSequenceList_Condition4Column };
            // The column array order must match conditionParams order; each column's Tag holds its
            // ConditionParamInfo so CellValidating can find the range from the column alone.
            for (int i = 0; i < condCols.Length; i++)
            {
                var col = condCols[i];
                var condParam = conditionParams[i];

                col.Tag = condParam;

                if (condParam.AppAddrInfo == null)
                {
                    col.Visible = false;
                    continue;
                }

                col.Visible = true;

                // The header combines the parameter name and unit, and the tooltip reuses that
                // header with the minimum and maximum formatted for the row's data type.
                col.HeaderText = string.Format(Resources.Positioning_ConditionCaption, condParam.ParamName, condParam.AppAddrInfo.Unit);
                col.HeaderCell.ToolTipText = string.Format(Resources.Positioning_ConditionTip, col.HeaderText, AxisUtils.ParameterToDecimalString(condParam.MinimumValue, condParam.AppAddrInfo), AxisUtils.ParameterToDecimalString(condParam.MaximumValue, condParam.AppAddrInfo));

                col.DefaultCellStyle.Format = "F" + condParam.DecimalPlaces;
            }

            // The rest-time tooltip shows 0 to int.MaxValue, the same range enforced in
            // CellValidating and in restoreProjectData.
            dSequenceList_RestTimeColumn.HeaderCell.ToolTipText = string.Format(Resources.Positioning_ConditionTip, dSequenceList_RestTimeColumn.HeaderText, 0, int.MaxValue);

            // データグリッドビューのコントロールをコードから初期化
            dSequenceList_DirectionColumn.Items.Add(new DirectionComboItem
            {
                Direction = PositioningInfo.DirectionType.Positive,
                Display = Resources.Positioning_Instruction_Positive
            });
            // Each combo item pairs a DirectionType with its display text; ValueMember and
            // DisplayMember below tell the column which property to store and which to show.
            dSequenceList_DirectionColumn.Items.Add(new DirectionComboItem
            {
                Direction = PositioningInfo.DirectionType.Negative,
                Display = Resources.Positioning_Instruction_Negative
            });
            dSequenceList_DirectionColumn.ValueMember = CommonUtil.GetPropertyName((DirectionComboItem o) => o.Direction);
            dSequenceList_DirectionColumn.DisplayMember = CommonUtil.GetPropertyName((DirectionComboItem o) => o.Display);
            // Property names come from lambdas rather than literals, so renaming a PositioningInfo
            // property keeps the bindings in step.
            dSequenceList_DirectionColumn.DataPropertyName = CommonUtil.GetPropertyName((PositioningInfo o) => o.Direction);
            dSequenceList_Condition1Column.DataPropertyName = CommonUtil.GetPropertyName((PositioningInfo o) => o.Condition1);
            dSequenceList_Condition2Column.DataPropertyName = CommonUtil.GetPropertyName((PositioningInfo o) => o.Condition2);
            dSequenceList_Condition3Column.DataPropertyName = CommonUtil.GetPropertyName((PositioningInfo o) => o.Condition3);
            dSequenceList_Condition4Column.DataPropertyName = CommonUtil.GetPropertyName((PositioningInfo o) => o.Condition4);
            dSequenceList_RestTimeColumn.DataPropertyName = CommonUtil.GetPropertyName((PositioningInfo o) => o.RestTime);

            // Auto-generation is turned off before the data source is set, so only the designer's
            // columns appear and the row-number column stays unbound.
            dSequenceList.AutoGenerateColumns = false;
            dSequenceList.DataSource = positioningListBinder;

            // 関連付けられているコントロールの表示を更新する
            updateMenuItemEnabled();
            // currentState still holds its default, Initializing, here, so
            // updateOperationControlsEnabled disables every servo and run control until
            // InitTestOperation resets the state.
            updateConditionControlsEnabled();
            updateOperationControlsEnabled();

            // イベントハンドラを単純に結びつけるコントロールはここに追加していく
            dSequenceAdd.Click += dSequenceAdd_Click;
            dSequenceRemove.Click += dSequenceDelete_Click;
            dSequenceUp.Click += dSequenceUp_Click;
            dSequenceDown.Click += dSequenceDown_Click;
            dSequenceAddMenu_Add.Click += dSequenceAddMenu_Add_Click;
            dSequenceAddMenu_Insert.Click += dSequenceAddMenu_Insert_Click;
            dSequenceLoopOption.CheckedChanged += dSequenceLoopOption_CheckedChanged;
            dSequenceLoopCount.ValueChanged += dSequenceLoopCount_ValueChanged;
            dAlwaysStartFromTop.CheckedChanged += dAlwaysStartFromTop_CheckedChanged;
            dServoOnCase.CheckedChanged += dServoOnCase_CheckedChanged;
            dServoOffCase.CheckedChanged += dServoOffCase_CheckedChanged;
            dSequenceExecSingle.CheckedChanged += dSequenceExecSingle_CheckedChanged;
            dSequenceExecStart.CheckedChanged += dSequenceExecStart_CheckedChanged;
            dSequenceExecStop.Click += dSequenceExecStop_Click;
            dSequenceList.CellFormatting += dSequenceList_CellFormatting;
            dSequenceList.DataError += dSequenceList_DataError;
            dSequenceList.CellPainting += dSequenceList_CellPainting;
            dSequenceList.SelectionChanged += dSequenceList_SelectionChanged;
            dSequenceList.CellValidating += dSequenceList_CellValidating;
            dSequenceList.CurrentCellDirtyStateChanged += dSequenceList_CurrentCellDirtyStateChanged;
            dSequenceList.KeyDown += dSequenceList_KeyDown;
            positioningListBinder.ListChanged += positioningListBinder_ListChanged;

            // ドラッグドロップ
            DragEnter += FrmSS04025_PositioningSequence_DragEnter;
            DragDrop += FrmSS04025_PositioningSequence_DragDrop;

            dTopMenu_File_Open.Click += dTopMenu_File_Open_Click;
            dTopMenu_File_Save.Click += dTopMenu_File_Save_Click;
            dTopMenu_File_SaveAs.Click += dTopMenu_File_SaveAs_Click;
            dTopMenu_File_Close.Click += dTopMenu_File_Close_Click;

            dTopMenu_HelpManual.Click += dTopMenu_HelpManual_Click;
        }

        /// <summary>
        /// 状態に応じてメニューの有効性を更新する
        /// </summary>
        private void updateMenuItemEnabled()
        {
            // File open and save are blocked only while positioning; they stay available while
            // waiting for servo or stop responses.
            bool isPositioning = (currentState == RunningState.Positioning);

            dTopMenu_File_Open.Enabled = !isPositioning;
            dTopMenu_File_Save.Enabled = !isPositioning;
            dTopMenu_File_SaveAs.Enabled = !isPositioning;
        }

        /// <summary>
        /// 状態に応じて位置決め動作一覧と位置決め条件一覧における各コントロールの有効性を更新する
        /// </summary>
        private void updateConditionControlsEnabled()
        {
            bool isPositioning = (currentState == RunningState.Positioning);

            // When the grid has no rows, SelectedRows is empty, so the short-circuits keep Rows[0]
            // and Rows[Count - 1] from being evaluated.
            bool hasSelection = (0 < dSequenceList.SelectedRows.Count);
            bool selectionIsTop = hasSelection && dSequenceList.SelectedRows.Contains(dSequenceList.Rows[0]);
            bool selectionIsBottom = hasSelection && dSequenceList.SelectedRows.Contains(dSequenceList.Rows[dSequenceList.Rows.Count - 1]);

            dSequenceAdd.Enabled = !isPositioning;
            dSequenceRemove.Enabled = isPositioning ? false : hasSelection;
            // Up is disabled when the first row is among the selection and Down when the last row
            // is, since the move methods shift nothing in those cases.
            dSequenceUp.Enabled = !isPositioning && hasSelection && !selectionIsTop;
            dSequenceDown.Enabled = !isPositioning && hasSelection && !selectionIsBottom;

            dSequenceLoopOption.Enabled = !isPositioning;
            dSequenceLoopCount.Enabled = !isPositioning && dSequenceLoopOption.Checked;
            dAlwaysStartFromTop.Enabled = !isPositioning;

            dSequenceList.Enabled = !isPositioning;
        }

        /// <summary>
        /// 状態に応じて位置決め動作一覧と位置決め条件一覧における各操作コントロールの有効性を更新する
        /// </summary>
        private void updateOperationControlsEnabled()
        {
            // While a request is outstanding, in Initializing or any waiting state, every servo
            // and run control is disabled so a second request cannot be sent before the response.
            bool busy = false;
            switch (currentState)
            {
                case RunningState.Initializing:
                case RunningState.ServoOffWaiting:
                case RunningState.ServoOnWaiting:
                case RunningState.StopWaiting:
                    busy = true;
                    break;
            }
            if (busy)
            {
                dServoOnCase.Enabled = false;
                dServoOffCase.Enabled = false;
                dSequenceExecSingle.Enabled = false;
                dSequenceExecStart.Enabled = false;
                dSequenceExecStop.Enabled = false;
                return;
            }

            bool hasData = (0 < positioningListBinder.Count);
            bool isPositioning = (currentState == RunningState.Positioning);
            bool servoIsOn = (TestOperator != null && TestOperator.ServoState);
            // positioningWorking is read only when isPositioning is true, which relies on it being
            // non-null whenever currentState is Positioning.
            bool execSingleActivated = isPositioning && positioningWorking.ExecuteMode == PositioningOperate.ExecuteModeKind.Single;
            bool execSequentialActivated = isPositioning && positioningWorking.ExecuteMode == PositioningOperate.ExecuteModeKind.Sequential;

            dServoOnCase.Enabled = true;
            dServoOffCase.Enabled = true;

            // The radio buttons are synced to the actual servo state with their handlers detached,
            // so this display update never sends a servo request.
            dServoOnCase.CheckedChanged -= dServoOnCase_CheckedChanged;
            dServoOffCase.CheckedChanged -= dServoOffCase_CheckedChanged;
            if (servoIsOn)
            {
                dServoOnCase.Checked = true;
            }
            else
            {
                dServoOffCase.Checked = true;
            }
            dServoOnCase.CheckedChanged += dServoOnCase_CheckedChanged;
            dServoOffCase.CheckedChanged += dServoOffCase_CheckedChanged;

            // Single and Start need at least one row and the servo on, and each is disabled while
            // the other mode is running; Stop is usable only during a run.
            dSequenceExecSingle.Enabled = hasData && servoIsOn && !execSequentialActivated;
            dSequenceExecStart.Enabled = hasData && servoIsOn && !execSingleActivated;
            dSequenceExecStop.Enabled = isPositioning;
        }

        /// <summary>
        /// リスト一覧に追加する項目の追加方法に関して、ボタンのキャプションを更新する
        /// </summary>
        private void updateAddButtonText()
        {
            if (currentAddMode == SequenceItemAddMode.InsertCurrent)
            {
                dSequenceAdd.Text = Resources.Positioning_Button_SequenceInsert;
            }
            else
            {
                dSequenceAdd.Text = Resources.Positioning_Button_SequenceAdd;
            }
        }

        /// <summary>
        /// 位置決め指令を実行する直前のフォームへの変更を行う
        /// </summary>
        /// <param name="posOpe"></param>
        private void updateFormPositioningStarted(PositioningOperate posOpe)
        {
            // Shows the starting loop count, locks the menus and list editing, and switches the
            // selection color so the executing row stands out.
            updateCurrentOperationCount(posOpe.CurrentContinueCount);
            updateMenuItemEnabled();
            updateConditionControlsEnabled();

            dSequenceList.RowHeadersDefaultCellStyle.SelectionBackColor = ExecutingSelectionColor;
            dSequenceList.DefaultCellStyle.SelectionBackColor = ExecutingSelectionColor;

            // 開始条件の行情報に移動する
            dSequenceList.CurrentCell = null;
            dSequenceList.CurrentCell = dSequenceList[0, positioningListBinder.Position];
        }

        /// <summary>
        /// 位置決め動作実行後の通常フォームへの復帰処理
        /// </summary>
        /// <param name="posOpe"></param>
        private void updateFormPositioningStopped(PositioningOperate posOpe)
        {
            // Unchecking the run boxes raises their CheckedChanged handlers, which turn AutoCheck
            // back on so the user can press them again.
            dSequenceExecSingle.Checked = false;
            dSequenceExecStart.Checked = false;
            updateMenuItemEnabled();
            updateConditionControlsEnabled();
            updateOperationControlsEnabled();

            dSequenceList.RowHeadersDefaultCellStyle.SelectionBackColor = designedSelectionColor;
            dSequenceList.DefaultCellStyle.SelectionBackColor = designedSelectionColor;

            // Layoutイベントでスタイルをリセット(セルに反映する)
            dSequenceList.PerformLayout();
        }

        /// <summary>
        /// 位置決め動作の実行時に、実行中の連続位置決め実施回数を途中経過としてUIに反映させる
        /// </summary>
        /// <param name="opCount"></param>
        private void updateCurrentOperationCount(long opCount)
        {
            // The count is shown in hexadecimal, e.g. 26 shows as "1A".
            dOperationCount.Value = opCount.ToString("X");
        }

        /// <summary>
        /// [開く] メニューのイベントハンドラ
        /// </summary>
        /// <param name="sender">イベント発生元のオブジェクト</param>
        /// <param name="e">イベント発生引数</param>
        private void dTopMenu_File_Open_Click(object sender, EventArgs e)
        {
            // confirmSaveChanges returns false only when the user picks Cancel, which abandons the
            // open.
            if (!confirmSaveChanges(true))
            {
                return;
            }

            openFile();
        }

        /// <summary>
        /// [上書き保存] メニューのイベントハンドラ
        /// </summary>
        /// <param name="sender">イベント発生元のオブジェクト</param>
        /// <param name="e">イベント発生引数</param>
        private void dTopMenu_File_Save_Click(object sender, EventArgs e)
        {
            if (this.currentFilePath == null)
            {
                // 今のデータが基づいたファイルが無ければ、上書きできるファイルが無いので、名前を付けて保存を促す
                saveAsFile();
                return;
            }

            // With an existing file, overwriting is confirmed first; any answer other than OK
            // leaves the file untouched.
            var ret = MessageManager.Show(this, "MSG_C102", this.Text, Resources.Positioning_DataFileName);

            if (ret != DialogResult.OK)
            {
                return;
            }

            savePositioningFile(this.currentFilePath);
        }

        /// <summary>
        /// [名前を付けて保存] メニューのイベントハンドラ
        /// </summary>
        /// <param name="sender">イベント発生元のオブジェクト</param>
        /// <param name="e">イベント発生引数</param>
        private void dTopMenu_File_SaveAs_Click(object sender, EventArgs e)
        {
            saveAsFile();
        }

        /// <summary>
        /// [閉じる] メニューのイベントハンドラ
        /// </summary>
        /// <param name="sender">イベント発生元のオブジェクト</param>
        /// <param name="e">イベント発生引数</param>
        private void dTopMenu_File_Close_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// [マニュアル] メニューのイベントハンドラ
        /// </summary>
        /// <param name="sender">イベント発生元のオブジェクト</param>
        /// <param name="e">イベント発生引数</param>
        private void dTopMenu_HelpManual_Click(object sender, EventArgs e)
        {
            try
            {
                // Failures to show the manual are logged and reported with a general error message
                // instead of being passed on.
                WebManager.Instance.Exce_HelpPage(this, SS00510.Properties.Resources_OperatingManual.Manual_TestPositioning);
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog(ex);
                MessageManager.Show(this, "MSG_E000", this.Text);
            }
        }

        /// <summary>
        /// 位置決め動作一覧の末尾または挿入位置に位置決め条件を追加するイベントハンドラ
        /// </summary>
        /// <param name="sender">イベント発生元のオブジェクト</param>
        /// <param name="e">イベント発生引数</param>
        private void dSequenceAdd_Click(object sender, EventArgs e)
        {
            // The main button follows the mode last chosen from its drop-down: insert at the
            // current row, or append to the end.
            if (currentAddMode == SequenceItemAddMode.InsertCurrent)
            {
                insertPositioningInfo(makeDefaultItem());
            }
            else
            {
                addPositioningInfo(makeDefaultItem());
            }
            positioningDataChanged = true;
        }

        /// <summary>
        /// 位置決め動作一覧から条件を削除するイベントハンドラ
        /// </summary>
        /// <param name="sender">イベント発生元のオブジェクト</param>
        /// <param name="e">イベント発生引数</param>
        private void dSequenceDelete_Click(object sender, EventArgs e)
        {
            if (dSequenceList.SelectedRows.Count < 1)
            {
                return;
            }

            // The bound items are collected into an array before removal, because removing rows
            // changes SelectedRows.
            var selectedDatas = dSequenceList.SelectedRows.Cast<DataGridViewRow>()
                                                          .Select(dgvRow => (PositioningInfo)dgvRow.DataBoundItem)
                                                          .ToArray();

            removePositioningInfo(selectedDatas);

            // Removing rows clears the grid selection; selecting the current cell's row again
            // keeps Delete, Up and Down usable.
            if (dSequenceList.CurrentCell != null)
            {
                dSequenceList.Rows[dSequenceList.CurrentCell.RowIndex].Selected = true;
            }

            positioningDataChanged = true;
        }

        /// <summary>
        /// 位置決め動作一覧の選択条件をひとつ上の順番に移動させるイベントハンドラ
        /// </summary>
        /// <param name="sender">イベント発生元のオブジェクト</param>
        /// <param name="e">イベント発生引数</param>
        private void dSequenceUp_Click(object sender, EventArgs e)
        {
            // Both moves run through sequenceListSelectedItemProcess, which holds back binder
            // notifications during the move and reselects the same items afterwards.
            sequenceListSelectedItemProcess(selectedDatas => moveUpPositioningInfo(selectedDatas));
        }

        /// <summary>
        /// 位置決め動作一覧の選択条件をひとつ下の順番に移動させるイベントハンドラ
        /// </summary>
        /// <param name="sender">イベント発生元のオブジェクト</param>
        /// <param name="e">イベント発生引数</param>
        private void dSequenceDown_Click(object sender, EventArgs e)
        {
            sequenceListSelectedItemProcess(selectedDatas => moveDownPositioningInfo(selectedDatas));
        }

        /// <summary>
        /// 順番編集モードを「末尾に追加」方式に設定するイベントハンドラ
        /// </summary>
        /// <param name="sender">イベント発生元のオブジェクト</param>
        /// <param name="e">イベント発生引数</param>
        private void dSequenceAddMenu_Add_Click(object sender, EventArgs e)
        {
            // Choosing a menu item both performs its action at once and makes it the main button's
            // mode for later clicks; nothing happens while positioning.
            bool isPositioning = (currentState == RunningState.Positioning);
            if (isPositioning)
            {
                return;
            }

            addPositioningInfo(makeDefaultItem());
            currentAddMode = SequenceItemAddMode.AddTail;
            updateAddButtonText();
            positioningDataChanged = true;
        }

        /// <summary>
        /// 順番編集モードを「挿入」方式に設定するイベントハンドラ
        /// </summary>
        /// <param name="sender">イベント発生元のオブジェクト</param>
        /// <param name="e">イベント発生引数</param>
        private void dSequenceAddMenu_Insert_Click(object sender, EventArgs e)
        {
            bool isPositioning = (currentState == RunningState.Positioning);
            if (isPositioning)
            {
                return;
            }

            insertPositioningInfo(makeDefaultItem());
            currentAddMode = SequenceItemAddMode.InsertCurrent;
            updateAddButtonText();
            positioningDataChanged = true;
        }

        /// <summary>
        /// 回数指定のチェック時のイベントハンドラ
        /// </summary>
        /// <param name="sender">イベント発生元のオブジェクト</param>
        /// <param name="e">イベント発生引数</param>
        private void dSequenceLoopOption_CheckedChanged(object sender, EventArgs e)
        {
            // Refreshes enabling because the loop count is editable only while this box is
            // checked.
            updateConditionControlsEnabled();
            positioningDataChanged = true;
        }

        /// <summary>
        /// 回数指定を指定する数値が変更されたときのイベントハンドラ
        /// </summary>
        /// <param name="sender">イベント発生元のオブジェクト</param>
        /// <param name="e">イベント発生引数</param>
        private void dSequenceLoopCount_ValueChanged(object sender, EventArgs e)
        {
            positioningDataChanged = true;
        }

        /// <summary>
        /// 先頭から開始の選択時のイベントハンドラ
        /// </summary>
        /// <param name="sender">イベント発生元のオブジェクト</param>
        /// <param name="e">イベント発生引数</param>
        private void dAlwaysStartFromTop_CheckedChanged(object sender, EventArgs e)
        {
            positioningDataChanged = true;
        }

        /// <summary>
        /// サーボオンの状態指示を押下したときのイベントハンドラ
        /// </summary>
        /// <param name="sender">イベント発生元のオブジェクト</param>
        /// <param name="e">イベント発生引数</param>
        private void dServoOnCase_CheckedChanged(object sender, EventArgs e)
        {
            // RadioButton raises CheckedChanged on both the newly checked and the newly unchecked
            // button; acting only on Checked sends one request per switch.
            if (dServoOnCase.Checked)
            {
                requestServoOn();
                updateConditionControlsEnabled();
                updateOperationControlsEnabled();
            }
        }

        /// <summary>
        /// サーボオフの状態指示を押下したときのイベントハンドラ
        /// </summary>
        /// <param name="sender">イベント発生元のオブジェクト</param>
        /// <param name="e">イベント発生引数</param>
        private void dServoOffCase_CheckedChanged(object sender, EventArgs e)
        {
            if (dServoOffCase.Checked)
            {
                // During a run, servo-off goes through requestStopAndServoOff, which stops first
                // and sends servo-off only once the stop is accepted.
                if (currentState == RunningState.Positioning)
                {
                    requestStopAndServoOff();
                }
                else
                {
                    requestServoOff();
                }
                updateConditionControlsEnabled();
                updateOperationControlsEnabled();
            }
        }

        /// <summary>
        /// 単独運転の状態指示が変更されたときのイベントハンドラ
        /// </summary>
        /// <param name="sender">イベント発生元のオブジェクト</param>
        /// <param name="e">イベント発生引数</param>
        private void dSequenceExecSingle_CheckedChanged(object sender, EventArgs e)
        {
            // Once a run starts, AutoCheck is turned off so a click cannot uncheck the box; code
            // unchecks it when the run ends, which reaches the line below and turns AutoCheck back
            // on. If startPositioning returns false, AutoCheck is left as it was.
            if (dSequenceExecSingle.Checked)
            {
                if (startPositioning(PositioningOperate.ExecuteModeKind.Single))
                {
                    // 外部からのチェック状態変更を防いでおく
                    dSequenceExecSingle.AutoCheck = false;
                }
                return;
            }

            // チェック状態を外部からは変更できるようにしておく
            dSequenceExecSingle.AutoCheck = true;
        }

        /// <summary>
        /// 連続運転の状態指示が変更されたときのイベントハンドラ
        /// </summary>
        /// <param name="sender">イベント発生元のオブジェクト</param>
        /// <param name="e">イベント発生引数</param>
        private void dSequenceExecStart_CheckedChanged(object sender, EventArgs e)
        {
            if (dSequenceExecStart.Checked)
            {
                if (startPositioning(PositioningOperate.ExecuteModeKind.Sequential))
                {
                    // 外部からのチェック状態変更を防いでおく
                    dSequenceExecStart.AutoCheck = false;
                }
                return;
            }

            // チェック状態を外部からは変更できるようにしておく
            dSequenceExecStart.AutoCheck = true;
        }

        /// <summary>
        /// 運転を停止するイベントハンドラ
        /// </summary>
        /// <param name="sender">イベント発生元のオブジェクト</param>
        /// <param name="e">イベント発生引数</param>
        private void dSequenceExecStop_Click(object sender, EventArgs e)
        {
            // Stop only sets StopWaiting; the run ends when the Stop response is handled.
            requestStop();
        }

        /// <summary>
        /// 選択した項目が変更されたら編集内容を確定するイベントハンドラ
        /// </summary>
        /// <param name="sender">イベント発生元のオブジェクト</param>
        /// <param name="e">イベント発生引数</param>
        private void dSequenceList_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // Guards against a dirty-state event on an empty grid, where CurrentCell could be
            // null.
            if (dSequenceList.Rows.Count <= 0)
            {
                return;
            }

            // データグリッドビューの割り込み編集
            if (dSequenceList.IsCurrentCellDirty)
            {
                // A combo box change normally stays uncommitted until the cell loses focus;
                // committing at once pushes the new direction into the bound PositioningInfo and
                // raises ItemChanged.
                if (dSequenceList.CurrentCell.ColumnIndex == dSequenceList_DirectionColumn.Index)
                {
                    // 方向のコンボボックスは選択した時点で値を確定する
                    dSequenceList.CommitEdit(DataGridViewDataErrorContexts.Commit);
                }
            }
        }

        /// <summary>
        /// 値の検証を行うイベントハンドラ
        /// </summary>
        /// <param name="sender">イベント発生元のオブジェクト</param>
        /// <param name="e">イベント発生引数</param>
        private void dSequenceList_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // Without a connection no range checks run, and whatever the binding accepts is
            // committed.
            if (!Axis.IsConnected)
            {
                return;
            }

            if (e.ColumnIndex == dSequenceList_Condition1Column.Index ||
                e.ColumnIndex == dSequenceList_Condition2Column.Index ||
                e.ColumnIndex == dSequenceList_Condition3Column.Index ||
                e.ColumnIndex == dSequenceList_Condition4Column.Index)
            {
                // 目標値、速度、加速度、減速度の値を確定するとき(カレントセルの変更時等)の値の検証処理
                var valStr = e.FormattedValue.ToString();

                decimal val;
                // Parsed with the current culture; text that is not a number cancels the edit and
                // keeps the cell in edit mode.
                if (!decimal.TryParse(valStr, out val))
                {
                    MessageBox.Show(this, Resources.Positioning_ConditionErr_InvalidNumber, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    e.Cancel = true;
                    return;
                }

                // The range comes from the column Tag set in initControls; e.g. with -1000 to
                // 1000, entering 1500 shows the out-of-range warning and the edit stays open.
                var condParam = (ConditionParamInfo)dSequenceList.Columns[e.ColumnIndex].Tag;

                if (val < condParam.MinimumValue || condParam.MaximumValue < val)
                {
                    var msg = string.Format(Resources.Positioning_ConditionErr_OutOfRange, AxisUtils.ParameterToDecimalString(condParam.MinimumValue, condParam.AppAddrInfo), AxisUtils.ParameterToDecimalString(condParam.MaximumValue, condParam.AppAddrInfo));
                    MessageBox.Show(this, msg, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    e.Cancel = true;
                    return;
                }
            }
            else if (e.ColumnIndex == dSequenceList_RestTimeColumn.Index)
            {
                // 休止時間の値を確定するとき(カレントセルの変更時等)の値の検証処理
                var valStr = e.FormattedValue.ToString();

                long val;
                // Rest time is parsed as long so values above int.MaxValue are reported as out of
                // range instead of as not a number.
                if (!long.TryParse(valStr, out val))
                {
                    MessageBox.Show(this, Resources.Positioning_ConditionErr_InvalidNumber, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    e.Cancel = true;
                    return;
                }

                if (val < 0 || int.MaxValue < val)
                {
                    var msg = string.Format(Resources.Positioning_ConditionErr_OutOfRange, 0, int.MaxValue);
                    MessageBox.Show(this, msg, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    e.Cancel = true;
                    return;
                }
            }
        }

        /// <summary>
        /// 不正な値での確定を防ぐ処理のイベントハンドラ
        /// </summary>
        /// <param name="sender">イベント発生元のオブジェクト</param>
        /// <param name="e">イベント発生引数</param>
        private void dSequenceList_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // Conversion errors from the binding are logged and reported; Cancel false with
            // ThrowException false drops the bad value without keeping the editor open or
            // throwing.
            if (e.Exception != null)
            {
                LogManager.WriteErrorLog(e.Exception);
            }

            MessageManager.Show(this, "MSG_E003", this.Text);
            e.Cancel = false;
            e.ThrowException = false;
        }

        /// <summary>
        /// 位置決め動作一覧の番号に行番号を描画するイベントハンドラ
        /// </summary>
        /// <param name="sender">イベント発生元のオブジェクト</param>
        /// <param name="e">イベント発生引数</param>
        private void dSequenceList_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Row numbers are derived from the display index, e.g. row index 0 shows 1, so moves
            // and deletes renumber the rows without storing a number.
            if (dSequenceList_NoColumn.Index == e.ColumnIndex && 0 <= e.RowIndex)
            {
                e.Value = e.RowIndex + 1;
            }
        }

        /// <summary>
        /// 位置決め動作一覧の表示描画を行うイベントハンドラ
        /// </summary>
        /// <param name="sender">イベント発生元のオブジェクト</param>
        /// <param name="e">イベント発生引数</param>
        private void dSequenceList_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // 位置決め実施中は行えないイベントの処理
            bool isPositioning = (currentState == RunningState.Positioning);
            // While positioning the default painting is kept, so the orange executing-selection
            // color shows.
            if (isPositioning)
            {
                return;
            }

            // カレントセルで選択した色の処理
            if (dSequenceList.CurrentCell != null && dSequenceList.CurrentCell.ColumnIndex == e.ColumnIndex && dSequenceList.CurrentCell.RowIndex == e.RowIndex)
            {
                // The current cell gets its own background; everything except the background is
                // then painted over it, and Handled suppresses the default painting.
                e.Graphics.FillRectangle(CurrentCellBgBrush, e.CellBounds);
                e.Paint(e.ClipBounds, e.PaintParts & ~DataGridViewPaintParts.Background);
                e.Handled = true;
            }
        }

        /// <summary>
        /// 制御状態に応じて設定の変更を制限するイベントハンドラ
        /// </summary>
        /// <param name="sender">イベント発生元のオブジェクト</param>
        /// <param name="e">イベント発生引数</param>
        private void dSequenceList_SelectionChanged(object sender, EventArgs e)
        {
            updateConditionControlsEnabled();
        }

        /// <summary>
        /// キーが入力されたときのイベントハンドラ
        /// </summary>
        /// <param name="sender">イベント発生元のオブジェクト</param>
        /// <param name="e">イベント発生引数</param>
        private void dSequenceList_KeyDown(object sender, KeyEventArgs e)
        {
            // Copying several rows temporarily switches copying on with header text, because the
            // grid otherwise keeps clipboard copying disabled.
            if (1 < dSequenceList.SelectedRows.Count)
            {
                // セルの選択モードで選択範囲の行数が複数の行の場合は、データグリッドビューの標準機能を利用して、クリップボードへ内容をコピーする
                if (e.Control && e.KeyCode == Keys.C)
                {
                    // カレントセルではなく、セルが複数の行で選択されてるとき
                    var defaultCopyMode = dSequenceList.ClipboardCopyMode;

                    // ヘッダー行のデータを含めてコピーするようにコピーモードを設定する
                    dSequenceList.ClipboardCopyMode = DataGridViewClipboardCopyMode.EnableAlwaysIncludeHeaderText;
                    // 選択範囲の内容をヘッダー付きで取得する
                    var selectionData = dSequenceList.GetClipboardContent();

                    // コピーモードを元に戻す
                    dSequenceList.ClipboardCopyMode = defaultCopyMode;

                    // 選択範囲のデータをクリップボードにコピーする
                    Clipboard.SetDataObject(selectionData);
                }

                return;
            }

            // カレントセルが見つからなかったら何もしない
            if (dSequenceList.CurrentCell == null)
            {
                return;
            }

            // ctrl + c (セルの文字列をクリップボードへコピー)
            if (e.Control && e.KeyCode == Keys.C)
            {
                // Single-cell copy uses the formatted text, so condition values are copied with
                // the column's decimal format.
                Clipboard.SetText(dSequenceList.CurrentCell.FormattedValue.ToString());
                e.Handled = true;
            }
            // ctrl + v (クリップボードのデータを編集対象テキストに張り付ける)
            else if (e.Control && e.KeyCode == Keys.V)
            {
                var pasteText = Clipboard.GetText();
                if (!string.IsNullOrEmpty(pasteText))
                {
                    // The temporary handler fills the editing TextBox with the clipboard text when
                    // BeginEdit shows it; combo box cells are not TextBoxes and get nothing.
                    DataGridViewEditingControlShowingEventHandler tempEventHandler = (s, a) =>
                    {
                        var tempTextBox = a.Control as TextBox;
                        if (tempTextBox != null)
                        {
                            tempTextBox.Text = pasteText;
                        }
                    };

                    // 編集はカレントセルに対して行われているので、カレントセルのコントロールにイベントをつなぐ
                    // 一時的な処理なので、try finally で確実にイベントハンドラを削除するようにしておく
                    try
                    {
                        dSequenceList.EditingControlShowing += tempEventHandler;
                        dSequenceList.BeginEdit(false);
                    }
                    finally
                    {
                        // Removed right after BeginEdit, so later edits started by the user are
                        // not overwritten with clipboard text.
                        dSequenceList.EditingControlShowing -= tempEventHandler;
                    }
                }
                e.Handled = true;
            }
            // ctrl + d (ひとつ上の行の同じカラムからセルの内容を張り付ける)
            else if (e.Control && e.KeyCode == Keys.D)
            {
                // 1 行目以外はひとつ上の行の同じカラムからセルの値を上書き
                if (0 < dSequenceList.CurrentCell.RowIndex && !dSequenceList.Columns[dSequenceList.CurrentCell.ColumnIndex].ReadOnly)
                {
                    var upperSelfCellValue = dSequenceList[dSequenceList.CurrentCell.ColumnIndex, dSequenceList.CurrentCell.RowIndex - 1].Value;
                    dSequenceList.CurrentCell.Value = upperSelfCellValue;
                }
                e.Handled = true;
            }
        }

        /// <summary>
        /// バインダーの値が変更されたときのイベントハンドラ
        /// </summary>
        /// <param name="sender">イベント発生元のオブジェクト</param>
        /// <param name="e">イベント発生引数</param>
        private void positioningListBinder_ListChanged(object sender, ListChangedEventArgs e)
        {
            // Only structural changes refresh enabling, since adding, deleting or moving rows
            // changes the row count and the top and bottom rules; value edits only mark the data
            // as changed, and other change types, such as resets, are ignored.
            switch (e.ListChangedType)
            {
                default:
                    return;
                case ListChangedType.ItemAdded:
                case ListChangedType.ItemDeleted:
                case ListChangedType.ItemMoved:
                    updateConditionControlsEnabled();
                    updateOperationControlsEnabled();
                    positioningDataChanged = true;
                    break;
                case ListChangedType.ItemChanged:
                    positioningDataChanged = true;
                    break;
            }
        }

        /// <summary>
        /// ドラッグ中の表示を行うイベントハンドラ
        /// </summary>
        /// <param name="sender">イベント発生元のオブジェクト</param>
        /// <param name="e">イベント発生引数</param>
        private void FrmSS04025_PositioningSequence_DragEnter(object sender, DragEventArgs e)
        {
            // Effect starts as None, so a drag during positioning or of an unsuitable file is
            // refused.
            e.Effect = DragDropEffects.None;

            bool isPositioning = (currentState == RunningState.Positioning);
            if (isPositioning)
            {
                return;
            }

            var path = getAcceptableFile(e);
            if (path != null)
            {
                e.Effect = DragDropEffects.Copy;
            }
        }

        /// <summary>
        /// ドロップしたファイルによってフォームの処理を変更するイベントハンドラ
        /// </summary>
        /// <param name="sender">イベント発生元のオブジェクト</param>
        /// <param name="e">イベント発生引数</param>
        private void FrmSS04025_PositioningSequence_DragDrop(object sender, DragEventArgs e)
        {
            bool isPositioning = (currentState == RunningState.Positioning);
            if (isPositioning)
            {
                return;
            }

            var path = getAcceptableFile(e);
            if (path == null)
            {
                return;
            }

            // After the user saves or declines to save, the dropped file replaces the list and the
            // run buttons are refreshed for the new row count.
            if (!confirmSaveChanges(true))
            {
                return;
            }

            openPositioningFile(path);
            updateOperationControlsEnabled();
        }

        /// <summary>
        /// 目的に合致する、使用可能なファイルかどうかを判別する
        /// </summary>
        /// <param name="e">ドラッグイベント引数</param>
        private string getAcceptableFile(DragEventArgs e)
        {
            if (!e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                return null;
            }

            // Returns null when the drop data is not a string array of paths.
            if (!(e.Data.GetData(DataFormats.FileDrop, false) is string[] files))
            {
                return null;
            }

            // A file qualifies when its extension matches exactly, compared case-sensitively, and
            // its first line, trimmed, equals "FILE_KBN:" followed by the positioning file kind's
            // enum name.
            var filterStr = "FILE_KBN:" + SystemConstant.FILE_KBN.PositioningOperation.ToString();
            var encoding = ApplicationSettingsManager.Instance.ApplicationEncoding;
            var extension = "." + SystemConstant.FILE_EXT[(int)SystemConstant.FILE_KBN.PositioningOperation];

            string result = null;

            // The first qualifying file wins; files that cannot be read are skipped by the empty
            // catch.
            foreach (string path in files)
            {
                string ext = Path.GetExtension(path);
                if (ext != extension)
                {
                    continue;
                }

                try
                {
                    using (var sr = new StreamReader(path, encoding))
                    {
                        string line = sr.ReadLine();
                        if (line == null)
                        {
                            continue;
                        }

                        line = line.Trim();
                        if (line == filterStr)
                        {
                            result = path;
                            break;
                        }
                    }
                }
                catch
                {
                }
            }

            return result;
        }

        /// <summary>テストオペレーション通信での応答通知を受け取ったときのイベントハンドラ</summary>
        private void testOperator_OperationResponseReceived(object sender, TestOperationManager.ResponseOperationEventArgs e)
        {
            // 別スレッドになるので、一旦コントロールのメソッド経由で処理する
            this.Invoke(new MethodInvoker(() =>
            {
                // Invoke runs the handling on the UI thread and blocks the communication thread
                // until it finishes, so responses are handled in arrival order.
                foreach (var rspData in e.ResponseData)
                {
                    onOperationResponse(rspData);
                }
            }));
        }

        /// <summary>テストオペレーション通信でエラーが発生したときのイベントハンドラ</summary>
        private void testOperator_Error(object sender, TestOperationManager.TestOperationErrorEventArgs e)
        {
            // Only errors reported without an exception object stop the manager and abort the
            // form; errors that carry an exception return here with no action.
            if (e.Exception != null)
            {
                return;
            }

            var testOpe = (TestOperationManager)sender;
            testOpe.StopRequest();

            AbortForm(GetMessage(MsgID_ErrorTestOeration, FunctionName));
        }

        /// <summary>
        /// 位置決め条件を追加する前にデフォルト値を設定した位置決め条件オブジェクトのインスタンスを作成する
        /// </summary>
        /// <returns>位置決め条件オブジェクトのインスタンス</returns>
        private PositioningInfo makeDefaultItem()
        {
            // Conditions default to each parameter's standard value, which stays 0 for a missing
            // row since its StandardValue is never set; direction defaults to positive and rest
            // time to 1000 ms.
            var newInfo = new PositioningInfo();
            newInfo.Direction = PositioningInfo.DirectionType.Positive;
            // パラメータの標準値を設定する
            for (int i = 0; i < conditionParams.Count; i++)
            {
                newInfo.Conditions[i] = conditionParams[i].StandardValue;
            }
            newInfo.RestTime = DefaultRestTime;
            return newInfo;
        }

        /// <summary>
        /// 位置決め条件オブジェクトのインスタンスを一覧に追加する
        /// </summary>
        /// <param name="posInfo">追加する位置決め条件オブジェクトのインスタンス (null は指定不可)</param>
        private void addPositioningInfo(PositioningInfo posInfo)
        {
            positioningList.Add(posInfo);
            // Moving Position to the new last row makes it current, which Insert mode uses as its
            // insertion point next time.
            positioningListBinder.Position = positioningList.Count - 1;
        }

        /// <summary>
        /// 位置決め条件オブジェクトのインスタンスを、一覧からカレント行を指しているインデックスに挿入する
        /// </summary>
        /// <param name="posInfo">追加する位置決め条件オブジェクトのインスタンス (null は指定不可)</param>
        private void insertPositioningInfo(PositioningInfo posInfo)
        {
            // Position is -1 when the list is empty, so the item goes in at 0; otherwise it is
            // placed before the current row, pushing that row down, and becomes current itself.
            var absPos = positioningListBinder.Position;
            if (absPos < 0)
            {
                absPos = 0;
            }
            positioningList.Insert(absPos, posInfo);
            positioningListBinder.Position = absPos;
        }

        /// <summary>
        /// 位置決め条件オブジェクトのインスタンスを一覧から削除する
        /// </summary>
        /// <param name="removeItems">削除するインスタンスの列挙子</param>
        private void removePositioningInfo(IEnumerable<PositioningInfo> removeItems)
        {
            // Each given item is removed by reference; an item not in the list is skipped by
            // Remove.
            foreach (var info in removeItems)
            {
                positioningList.Remove(info);
            }
        }

        /// <summary>
        /// 位置決め条件オブジェクトのインスタンスを一覧から指定した位置からひとつ前に移動する
        /// </summary>
        /// <param name="moveItems">移動するインスタンスの並び (持つ並び順に依らず、一覧におけるひとつ前に並ぶ順に移動する)</param>
        private void moveUpPositioningInfo(IEnumerable<PositioningInfo> moveItems)
        {
            // 同時に移動すると重複するため、並びが最初に出現する順に移動していく
            var orderedInfos = moveItems.Select(posInfo => new { Data = posInfo, Index = positioningList.IndexOf(posInfo) })
                                        .OrderBy(posInfo => posInfo.Index);

            try
            {
                // Notifications are held back on the list itself so each RemoveAt and Insert pair
                // is not reported; ResetBindings in finally sends one reset even if a move throws.
                positioningList.RaiseListChangedEvents = false;

                foreach (var posInfo in orderedInfos)
                {
                    // Index -1 means the item is no longer in the list.
                    if (posInfo.Index < 0)
                    {
                        continue;
                    }
                    // Sorted ascending, a selected first row comes first, so the break leaves
                    // every selected row in place.
                    if (posInfo.Index <= 0)
                    {
                        break;
                    }
                    positioningList.RemoveAt(posInfo.Index);
                    positioningList.Insert(posInfo.Index - 1, posInfo.Data);
                }
            }
            finally
            {
                positioningList.RaiseListChangedEvents = true;
                positioningList.ResetBindings();
            }
        }

        /// <summary>
        /// 位置決め条件オブジェクトのインスタンスをひとつ次の順番に移動し、順番を入れ替える
        /// </summary>
        /// <param name="moveItems">移動するインスタンスの並び (持つ並び順に依らず、一覧におけるひとつ後に並ぶ順に移動する)</param>
        private void moveDownPositioningInfo(IEnumerable<PositioningInfo> moveItems)
        {
            // 同時に移動すると重複するため、一覧の後ろに並ぶ順に移動していく
            var orderedInfos = moveItems.Select(posInfo => new { Data = posInfo, Index = positioningList.IndexOf(posInfo) })
                                        .OrderByDescending(posInfo => posInfo.Index);

            try
            {
                positioningList.RaiseListChangedEvents = false;

                var maxIndex = positioningList.Count - 1;
                foreach (var posInfo in orderedInfos)
                {
                    if (posInfo.Index < 0)
                    {
                        continue;
                    }
                    if (maxIndex <= posInfo.Index)
                    {
                        break;
                    }

                    positioningList.RemoveAt(posInfo.Index);
                    positioningList.Insert(posInfo.Index + 1, posInfo.Data);
                }
            }
            finally
            {
                positioningList.RaiseListChangedEvents = true;
                positioningList.ResetBindings();
            }
        }

        /// <summary>
        /// 位置決め動作の開始処理
        /// </summary>
        /// <param name="execMode">実行する際の単独か連続か</param>
        private bool startPositioning(PositioningOperate.ExecuteModeKind execMode)
        {
            // Returning false while a run exists keeps a second start from replacing it.
            if (positioningWorking != null)
            {
                return false;
            }

            // 位置決め動作の情報を作成する
            positioningWorking = new PositioningOperate();

            positioningWorking.ExecuteMode = execMode;

            positioningWorking.LoopExecute = dSequenceLoopOption.Checked;
            if (positioningWorking.LoopExecute)
            {
                // The up/down maximum is int.MaxValue, so the cast fits; a LoopCount of 0 means no
                // limit in positioningResume.
                positioningWorking.LoopCount = (int)dSequenceLoopCount.Value;
            }

            positioningWorking.CurrentContinueCount = 0;

            // A Sequential run starts at the top only when that option is checked; Single runs,
            // and Sequential runs without it, start at the current row.
            if (dAlwaysStartFromTop.Checked && execMode == PositioningOperate.ExecuteModeKind.Sequential)
            {
                positioningListBinder.MoveFirst();
            }

            // When a write fails no direction request has been sent; the state is reset and the
            // form aborted with the cannot-execute warning.
            if (!positioningInstruction())
            {
                resetRunningState();
                AbortForm(GetMessage(MsgID_WarningCantExec, FunctionName));
                return false;
            }

            updateFormPositioningStarted(positioningWorking);

            return true;
        }

        /// <summary>
        /// 位置決め動作での位置決め指令時の関連処理を行う
        /// </summary>
        private bool positioningInstruction()
        {
            // The step is taken from binder.Current, so Position must point at a valid row.
            var posInfo = (PositioningInfo)positioningListBinder.Current;

            var axisNo = byte.Parse(Axis.AxisNo, NumberStyles.HexNumber);
            var condVals = posInfo.Conditions;

            // Hidden conditions are skipped; the first failed write returns at once, leaving any
            // earlier conditions already written and no direction sent.
            for (int i = 0; i < conditionParams.Count; i++)
            {
                var condParam = conditionParams[i];
                if (condParam.AppAddrInfo == null)
                {
                    continue;
                }

                if (!AxisUtils.WriteParameterValue(axisNo, condParam.AppAddrInfo, condVals[i]))
                {
                    return false;
                }
            }

            // requestPlusPositioning and requestMinusPositioning set currentState to Positioning,
            // which the response handlers check.
            if (posInfo.Direction == PositioningInfo.DirectionType.Negative)
            {
                requestMinusPositioning();
            }
            else
            {
                requestPlusPositioning();
            }

            return true;
        }

        /// <summary>
        /// 位置決め動作での休止処理
        /// </summary>
        private void positioningRest()
        {
            var posInfo = (PositioningInfo)positioningListBinder.Current;
            // Arms the timer once, with period -1, for this row's rest time, e.g. 1000 resumes
            // after one second; the next step is taken only in positioningResume.
            positioningRestTimer.Change(posInfo.RestTime, -1);
        }

        /// <summary>
        /// 連続位置決め指令の継続
        /// </summary>
        /// <param name="obj">登録した <see cref="System.Threading.Timer"/> のコールバック関数に渡される状態オブジェクト</param>
        private void positioningResume(object obj)
        {
            // Once closing has begun the callback does nothing, since Invoke on a closing form
            // could fail.
            if (IsClosing)
            {
                return;
            }

            this.Invoke(new MethodInvoker(() =>
            {
                // 位置決め中以外なら移動しない
                if (currentState != RunningState.Positioning || !TestOperator.ServoState)
                {
                    return;
                }

                var lastIndex = positioningListBinder.Count - 1;

                // 末尾の要求であれば戻す
                if (lastIndex <= positioningListBinder.Position)
                {
                    // Reaching the end of the list counts one completed pass in Sequential mode;
                    // Single mode leaves the counter unchanged.
                    if (positioningWorking.ExecuteMode != PositioningOperate.ExecuteModeKind.Single)
                    {
                        // 末尾へ至った時点で 2 周目以降の開始として
                        // 繰り返し回数に流用しているカウンタ値を UI に表示
                        positioningWorking.CurrentContinueCount++;
                    }

                    updateCurrentOperationCount(positioningWorking.CurrentContinueCount);

                    positioningListBinder.MoveFirst();

                    // LoopExecute off stops after the first pass. With LoopCount 3 the counter
                    // reaches 3 at the third end and 3 <= 3 stops, so the list runs three times.
                    // LoopCount 0 never stops here.
                    if (!positioningWorking.LoopExecute || (positioningWorking.LoopCount != 0 && positioningWorking.LoopCount <= positioningWorking.CurrentContinueCount))
                    {
                        requestStop();
                        return;
                    }
                }
                else
                {
                    // 末尾で無ければ次に移動
                    positioningListBinder.MoveNext();
                }

                // 単独運転の位置決め
                if (positioningWorking.ExecuteMode == PositioningOperate.ExecuteModeKind.Single)
                {
                    requestStop();
                    return;
                }

                // 位置決め指令を続ける
                if (!positioningInstruction())
                {
                    // A failed write during a run resets the state and aborts the form, as at
                    // start.
                    resetRunningState();
                    AbortForm(GetMessage(MsgID_WarningCantExec, FunctionName));
                }

                updateOperationControlsEnabled();
            }));
        }

        /// <summary>
        /// 実行状態をリセットし、アイドル状態を作る
        /// </summary>
        private void resetRunningState()
        {
            // The idle state follows the servo's actual state rather than the last request made.
            currentState = TestOperator.ServoState ? RunningState.ServoOn : RunningState.ServoOff;
            positioningWorking = null;
        }

        /// <summary>
        /// サーボオンをリクエストする
        /// </summary>
        private void requestServoOn()
        {
            // Each request sets its waiting state right after sending; it changes again only when
            // onOperationResponse handles the matching response.
            TestOperator.RequestOperation(TestOperationManager.Operation.ServoOn);
            currentState = RunningState.ServoOnWaiting;
        }

        /// <summary>
        /// サーボオフをリクエストする
        /// </summary>
        private void requestServoOff()
        {
            TestOperator.RequestOperation(TestOperationManager.Operation.ServoOff);
            currentState = RunningState.ServoOffWaiting;
        }

        /// <summary>
        /// 正方向で位置決めをリクエストする
        /// </summary>
        private void requestPlusPositioning()
        {
            TestOperator.RequestOperation(TestOperationManager.Operation.Plus);
            currentState = RunningState.Positioning;
        }

        /// <summary>
        /// 負方向で位置決めをリクエストする
        /// </summary>
        private void requestMinusPositioning()
        {
            TestOperator.RequestOperation(TestOperationManager.Operation.Minus);
            currentState = RunningState.Positioning;
        }

        /// <summary>
        /// 位置決め継続をリクエストする
        /// </summary>
        private void requestPositioningContinue()
        {
            // Continue is repeated every 50 ms; the callback returns true for any result code
            // except "0C", and, as the comments in requestStopAndServoOff show, returning true
            // keeps the request repeating.
            TestOperator.RequestOperation(TestOperationManager.Operation.Continue, PositioningContinuePeriod, rspCode =>
            {
                var ret = rspCode != "0C";
                return ret;
            });
        }

        /// <summary>
        /// 停止をリクエストする
        /// </summary>
        private void requestStop()
        {
            TestOperator.RequestOperation(TestOperationManager.Operation.Stop);
            currentState = RunningState.StopWaiting;
        }

        /// <summary>
        /// 停止とサーボオフをリクエストする
        /// </summary>
        private void requestStopAndServoOff()
        {
            // The stop is repeated every 500 ms until "00" comes back; servo-off is then sent once
            // from the callback without changing currentState.
            TestOperator.RequestOperation(TestOperationManager.Operation.Stop, 500, rspCode =>
            {
                if (rspCode == "00")
                {
                    TestOperator.RequestOperation(TestOperationManager.Operation.ServoOff);
                    // 停止を受け付けたら要求を打ち切る
                    return false;
                }
                else
                {
                    // 受け付けられるまで要求し続ける
                    return true;
                }
            });
            currentState = RunningState.StopWaiting;
        }

        /// <summary>
        /// モータ制御の応答通知を受けたときの処理
        /// </summary>
        private void onOperationResponse(TestOperationManager.ResponseData rspData)
        {
            // Responses to any other operation are ignored.
            switch (rspData.RequestOperation)
            {
                default: return;
                case TestOperationManager.Operation.ServoOn:
                    onOperationResponse_ServoOn(rspData);
                    break;
                case TestOperationManager.Operation.ServoOff:
                    onOperationResponse_ServoOff(rspData);
                    break;
                case TestOperationManager.Operation.Plus:
                case TestOperationManager.Operation.Minus:
                    onOperationResponse_PlusMinus(rspData);
                    break;
                case TestOperationManager.Operation.Continue:
                    onOperationResponse_Continue(rspData);
                    break;
                case TestOperationManager.Operation.Stop:
                    onOperationResponse_Stop(rspData);
                    break;
            }
        }

        /// <summary>
        /// サーボオンの応答処理
        /// </summary>
        private void onOperationResponse_ServoOn(TestOperationManager.ResponseData rspData)
        {
            // Any code other than "00" sends servo-off, which sets ServoOffWaiting.
            switch (rspData.ResultCode)
            {
                default:
                    requestServoOff();
                    break;
                case "00":
                    currentState = RunningState.ServoOn;
                    break;
            }

            updateOperationControlsEnabled();
        }

        /// <summary>
        /// サーボオフの応答処理
        /// </summary>
        private void onOperationResponse_ServoOff(TestOperationManager.ResponseData rspData)
        {
            // Any code other than "00" sends servo-off again, so the form keeps asking until it
            // succeeds.
            switch (rspData.ResultCode)
            {
                default:
                    requestServoOff();
                    break;
                case "00":
                    currentState = RunningState.ServoOff;
                    break;
            }

            updateOperationControlsEnabled();
        }

        /// <summary>
        /// 正負方向位置決めの応答処理
        /// </summary>
        private void onOperationResponse_PlusMinus(TestOperationManager.ResponseData rspData)
        {
            // Responses arriving after the run has ended or while a stop is pending are ignored.
            if (currentState != RunningState.Positioning)
            {
                return;
            }

            bool isNormal = true;
            switch (rspData.ResultCode)
            {
                // "00" starts the repeated Continue, "0C" starts the rest timer, "09" stops, "07"
                // and "08" end the run with servo-off, and any other code aborts the form without
                // refreshing the controls.
                case "00":
                    // 位置決め継続コマンドを送る
                    requestPositioningContinue();
                    break;
                case "0C":
                    // 休止してから再開
                    positioningRest();
                    break;
                case "09":
                    // 停止する
                    requestStop();
                    break;
                case "07":
                case "08":
                    // サーボオフする
                    var posOpe = positioningWorking;
                    resetRunningState();
                    requestServoOff();
                    updateFormPositioningStopped(posOpe);
                    break;
                default:
                    isNormal = false;
                    AbortForm(GetMessage(MsgID_WarningCantExec, FunctionName));
                    break;
            }

            if (isNormal)
            {
                updateOperationControlsEnabled();
            }
        }

        /// <summary>
        /// 位置決め継続の応答処理
        /// </summary>
        private void onOperationResponse_Continue(TestOperationManager.ResponseData rspData)
        {
            if (currentState != RunningState.Positioning)
            {
                return;
            }

            switch (rspData.ResultCode)
            {
                // Any code not listed aborts the form; "00" leaves the motion running.
                default:
                    AbortForm(GetMessage(MsgID_WarningCantExec, FunctionName));
                    break;
                case "00":
                    // 実行を続ける 
                    break;
                case "0C":
                    // 休止してから再開
                    positioningRest();
                    break;
                case "09":
                    // 停止して終了
                    requestStop();
                    updateOperationControlsEnabled();
                    break;
            }
        }

        /// <summary>
        /// 停止の応答処理
        /// </summary>
        private void onOperationResponse_Stop(TestOperationManager.ResponseData rspData)
        {
            switch (rspData.ResultCode)
            {
                default:
                    AbortForm(GetMessage(MsgID_WarningCantExec, FunctionName));
                    break;
                case "00":
                    // positioningWorking is saved first because resetRunningState clears it; the
                    // form then returns to its idle state matching the servo.
                    var posOpe = positioningWorking;
                    resetRunningState();
                    updateFormPositioningStopped(posOpe);
                    break;
                case "07":
                case "08":
                    // A stop answered with "07" or "08" ends the run and is followed by servo-off.
                    var stoppedOpe = positioningWorking;
                    resetRunningState();
                    requestServoOff();
                    updateFormPositioningStopped(stoppedOpe);
                    break;
            }
        }

        /// <summary>
        /// 位置決め条件一覧で選択した項目に対する処理を行い、処理後も同じ項目を選択状態にする
        /// </summary>
        /// <param name="selectedItemProcessor">一覧の項目を位置決め条件オブジェクトの列挙として受け取る関数 (戻り値なし)</param>
        private void sequenceListSelectedItemProcess(Action<IEnumerable<PositioningInfo>> selectedItemProcessor)
        {
            // With no selection there is nothing to move, and the data is not marked as changed.
            if (dSequenceList.SelectedRows.Count < 1)
            {
                return;
            }

            var selectedDatas = dSequenceList.SelectedRows.Cast<DataGridViewRow>()
                                                          .Select(dgvRow => (PositioningInfo)dgvRow.DataBoundItem)
                                                          .ToArray();
            try
            {
                // Binder notifications are held back so the grid does not rebuild in the middle of
                // a move; ResetBindings(false) in finally refreshes it once even on failure.
                positioningListBinder.RaiseListChangedEvents = false;

                selectedItemProcessor(selectedDatas);
            }
            finally
            {
                positioningListBinder.RaiseListChangedEvents = true;
                positioningListBinder.ResetBindings(false);
            }

            try
            {
                // 選択状態の復元中は選択変更イベントを処理しない
                dSequenceList.SelectionChanged -= dSequenceList_SelectionChanged;
                // Selection is restored by item identity, since the moved items now sit at new
                // indices; the handler is detached so each row change does not refresh the
                // buttons.
                foreach (DataGridViewRow dgvRow in dSequenceList.Rows)
                {
                    dgvRow.Selected = selectedDatas.Contains(dgvRow.DataBoundItem);
                }
            }
            finally
            {
                dSequenceList.SelectionChanged += dSequenceList_SelectionChanged;

                // Buttons are refreshed once, in finally, because the selection may now include
                // the top or bottom row.
                updateConditionControlsEnabled();
            }

            positioningDataChanged = true;
        }

        /// <summary>
        /// 指定したパラメータコードに対応するパラメータ名称文字列を取得する
        /// </summary>
        /// <param name="paramCode">通信アドレスのパラメータコード</param>
        private string GetParameterName(string paramCode)
        {
            // 名称テーブルからパラメータ名称を取得する
            var t904 = new DS901DataName();
            // The lookup uses the first amp row's pattern and main ID with the current database
            // language; an empty string is returned when no name row is found.
            t904.LoadTBL_901_DataName((byte)3,
                                      Axis.TBL010Amp[0].PatternCode,
                                      Axis.TBL010Amp[0].AmpMainID,
                                      paramCode,
                                      ApplicationSettingsManager.Instance.DbLanguageCode);

            if (t904.TBL_901_DataName.Count <= 0)
            {
                return string.Empty;
            }

            return t904.TBL_901_DataName[0].NameString;
        }

        /// <summary>
        /// 登録するきっかけとなったファイルが存在し、登録してからデータに変更があった場合の処理
        /// </summary>
        /// <param name="allowCancel">キャンセルを選択できる状態で表示する場合は true を指定する</param>
        /// <returns>
        /// trueなら、正常に処理を終了したことを返す
        /// falseは、何らかの処理でキャンセルされたことを表す
        /// </returns>
        private bool confirmSaveChanges(bool allowCancel)
        {
            // With no file or no change it returns true at once. Yes saves and returns true on
            // success; a failed save asks again; No returns true; Cancel, or closing the box,
            // returns false.
            bool result = true;
            if (this.currentFilePath != null && this.positioningDataChanged)
            {
                // 直接の入力処理でファイルが選択されてパスが記録されていて、
                // そのファイルから読み込んだ情報から変更された
                var message = GetMessage("MSG_Q101", Resources.Positioning_DataFileName);
                var btns = allowCancel ? MessageBoxButtons.YesNoCancel : MessageBoxButtons.YesNo;
                DialogResult ret = DialogResult.No;
                while (true)
                {
                    ret = MessageBox.Show(this, message, Text, btns, MessageBoxIcon.Question);
                    // ファイルがすでにロックされている時など、エラーで保存できなかった場合は再度確認する
                    if (ret != DialogResult.Yes)
                    {
                        break;
                    }
                    result = savePositioningFile(this.currentFilePath);
                    if (result)
                    {
                        return result;
                    }
                }
                result = (ret == DialogResult.No);
            }
            return result;
        }

        /// <summary>
        /// ファイルを開く処理
        /// </summary>
        private void openFile()
        {
            using (var dialog = new OpenFileDialog())
            {
                dialog.CheckPathExists = true;
                dialog.CheckFileExists = true;
                // The dialog offers the positioning file kind first and an all-files choice after
                // it.
                dialog.Filter = MakeFileFilter(new[] { SystemConstant.FILE_KBN.PositioningOperation, SystemConstant.FILE_KBN.All });
                dialog.FilterIndex = 0;

                var result = dialog.ShowDialog(this);
                if (result != DialogResult.OK)
                {
                    return;
                }

                // The return value is not needed here because openPositioningFile already reports
                // its own errors.
                openPositioningFile(dialog.FileName);

                updateOperationControlsEnabled();
            }
        }

        /// <summary>
        /// 名前を付けて保存の処理
        /// </summary>
        private void saveAsFile()
        {
            using (var dialog = new SaveFileDialog())
            {
                dialog.Filter = MakeFileFilter(new[] { SystemConstant.FILE_KBN.PositioningOperation, SystemConstant.FILE_KBN.All });
                dialog.FilterIndex = 0;

                var result = dialog.ShowDialog(this);
                if (result != DialogResult.OK)
                {
                    return;
                }

                // A successful save makes the new path the file used by later plain saves.
                savePositioningFile(dialog.FileName);
            }
        }

        /// <summary>
        /// 指定したパスのファイルから一覧を読み込む
        /// </summary>
        /// <param name="filePath">読み込むファイルのパス</param>
        private bool openPositioningFile(string filePath)
        {
            bool succeed = true;
            try
            {
                using (var fileMngr = new PositioningFileManager())
                {
                    // Raised while reading; a file whose amp ID shares fewer than its first four
                    // characters with the connected axis is rejected with a warning.
                    fileMngr.InformationReaded += (s, e) =>
                    {
                        // アンプIDの先頭 4 桁が接続中の軸と一致しないファイルは読み込まない
                        var fileAmpId = fileMngr.AmpID ?? "";
                        var fileAmpIdHead = fileAmpId.Substring(0, 4);
                        var axisAmpIdHead = Axis.AmpId.Substring(0, 4);

                        e.Cancel = (fileAmpIdHead != axisAmpIdHead);
                        if (e.Cancel)
                        {
                            e.CancelMessage = GetMessage("MSG_W502");
                        }
                    };

                    // パラメータの範囲を設定しておく
                    for (int i = 0; i < conditionParams.Count; i++)
                    {
                        var condParam = conditionParams[i];

                        var condValidate = fileMngr.ConditionValidate[i];
                        condValidate.Validation = (condParam.AppAddrInfo != null);
                        if (condParam.AppAddrInfo != null)
                        {
                            condValidate.Maximum = condParam.MaximumValue;
                            condValidate.Minimum = condParam.MinimumValue;
                        }
                    }

                    // データファイルを読み込む
                    fileMngr.Open(filePath, ApplicationSettingsManager.Instance.ApplicationEncoding, PositioningFileManager.AccessMode.Read);
                    fileMngr.Read();

                    // 得られた情報をフォームに展開する
                    dSequenceLoopOption.Checked = fileMngr.LoopSequence;
                    dSequenceLoopCount.Value = fileMngr.LoopCount;
                    dAlwaysStartFromTop.Checked = fileMngr.AlwaysStartFromTop;

                    positioningList.Clear();
                    foreach (var posInfo in fileMngr.Positioning)
                    {
                        positioningList.Add(new PositioningInfo(posInfo));
                    }
                }
            }
            catch (SetupApplicationException sae)
            {
                MessageManager.Show(this, sae.Message, Text, MessageManager.MessageType.Error);
                succeed = false;
            }
            catch (Exception e)
            {
                LogManager.WriteErrorLog(e);
                MessageManager.Show(this, "MSG_W030", this.Text);
                succeed = false;
            }

            if (succeed)
            {
                // Only a successful load changes the current path and clears the changed flag, so
                // a failed load leaves both as they were.
                this.currentFilePath = filePath;
                this.positioningDataChanged = false;
            }
            return succeed;
        }

        /// <summary>
        /// 指定したパスに一覧を保存し、このファイルを入出力のデフォルトとして利用する
        /// </summary>
        /// <param name="filePath">保存するファイルのパス</param>
        private bool savePositioningFile(string filePath)
        {
            bool succeed = true;
            try
            {
                using (var fileMngr = new PositioningFileManager())
                {
                    // Header fields describe the connected axis and the application; the loop
                    // settings and condition addresses below are all assigned before the file is
                    // opened for writing.
                    fileMngr.Date = DateTime.Now;
                    fileMngr.AppVersion = ApplicationSettingsManager.Instance.ApplicationVersion;
                    fileMngr.DatabaseVersion = ApplicationSettingsManager.Instance.DatabaseVersion;
                    fileMngr.AxisNo = byte.Parse(Axis.AxisNo, NumberStyles.HexNumber);
                    fileMngr.AxisName = Axis.AxisName;
                    fileMngr.AmpID = Axis.AmpId;
                    fileMngr.AmpModel = Axis.AmpModel;
                    fileMngr.MotorModel = Axis.MotorModel;
                    fileMngr.SoftVer = Axis.SoftwareVertion;
                    fileMngr.ModuleVer = Axis.ModuleVersion;

                    for (int i = 0; i < conditionParams.Count; i++)
                    {
                        var condParam = conditionParams[i];
                        var ci = fileMngr.Conditions[i];
                        // A slot with no address row is written with address 0 and an empty
                        // symbol, keeping the four-slot layout.
                        if (condParam.AppAddrInfo == null)
                        {
                            ci.Address = 0;
                            ci.Symbol = string.Empty;
                        }
                        else
                        {
                            ci.Address = condParam.AppAddrInfo.Address;
                            ci.Symbol = condParam.AppAddrInfo.Symbol;
                        }
                    }

                    fileMngr.LoopSequence = dSequenceLoopOption.Checked;
                    fileMngr.LoopCount = (int)dSequenceLoopCount.Value;
                    fileMngr.AlwaysStartFromTop = dAlwaysStartFromTop.Checked;

                    fileMngr.Open(filePath, ApplicationSettingsManager.Instance.ApplicationEncoding, PositioningFileManager.AccessMode.Write);
                    fileMngr.Write(positioningList);
                }
            }
            catch (SetupApplicationException sae)
            {
                MessageManager.Show(this, sae.Message, Text, MessageManager.MessageType.Error);
                succeed = false;
            }
            catch (Exception e)
            {
                LogManager.WriteErrorLog(e);
                MessageManager.Show(this, "MSG_W031", this.Text);
                succeed = false;
            }

            if (succeed)
            {
                // Only a successful save changes the current path and clears the changed flag.
                this.currentFilePath = filePath;
                this.positioningDataChanged = false;
            }
            return succeed;
        }

        /// <summary>
        /// プロジェクトデータの格納処理
        /// </summary>
        private void storeProjectData()
        {
            // 軸の調整運転情報を取得する
            var testOpeData = Axis.TestOperationDatas;

            // 調整運転情報のデータをフォーム上の設定に変更する
            testOpeData.LoopSequence = dSequenceLoopOption.Checked ? "1" : "0";
            testOpeData.LoopCount = dSequenceLoopCount.Value.ToString();
            testOpeData.AlwaysStartFromTop = dAlwaysStartFromTop.Checked ? "1" : "0";

            // 位置決め条件の一覧を作り直す
            var listCond = new List<TestOperationData.PositioningConditionDatas>();

            if (positioningList.Count > 0)
            {
                TestOperationData.PositioningConditionDatas condDatas;
                foreach (var posInfo in positioningList)
                {
                    condDatas = new TestOperationData.PositioningConditionDatas();
                    condDatas.direction = posInfo.Direction == PositioningInfo.DirectionType.Negative ? "1" : "0";
                    condDatas.condition = new string[posInfo.Conditions.Length];
                    for (int i = 0; i < posInfo.Conditions.Length; i++)
                    {
                        condDatas.condition[i] = posInfo.Conditions[i].ToString();
                    }
                    condDatas.restTime = posInfo.RestTime.ToString();
                    listCond.Add(condDatas);
                }
            }

            // The condition list is rebuilt from scratch each time, so rows deleted in the grid
            // vanish from the project data too.
            testOpeData.PositioningCondition = listCond;

            Axis.TestOperationDatas = testOpeData;
        }

        /// <summary>
        /// プロジェクトデータの復帰処理
        /// </summary>
        private void restoreProjectData()
        {
            var testOpeData = Axis.TestOperationDatas;

            decimal val = 0;
            // Any number other than zero counts as checked; empty or non-numeric text leaves the
            // control as it was.
            if (!string.IsNullOrEmpty(testOpeData.LoopSequence) && decimal.TryParse(testOpeData.LoopSequence, out val))
            {
                dSequenceLoopOption.Checked = (val != 0);
            }
            if (!string.IsNullOrEmpty(testOpeData.LoopCount) && decimal.TryParse(testOpeData.LoopCount, out val))
            {
                // 範囲外の値は範囲内に収める
                if (val > dSequenceLoopCount.Maximum)
                {
                    val = dSequenceLoopCount.Maximum;
                }
                else if (val < dSequenceLoopCount.Minimum)
                {
                    val = dSequenceLoopCount.Minimum;
                }

                dSequenceLoopCount.Value = val;
            }
            if (!string.IsNullOrEmpty(testOpeData.AlwaysStartFromTop) && decimal.TryParse(testOpeData.AlwaysStartFromTop, out val))
            {
                dAlwaysStartFromTop.Checked = (val != 0);
            }

            if (testOpeData.PositioningCondition != null)
            {
                foreach (var posInfo in testOpeData.PositioningCondition)
                {
                    var item = makeDefaultItem();

                    // 正転/逆転
                    decimal dirVal = 0;
                    item.Direction = PositioningInfo.DirectionType.Positive;
                    // Any number other than zero becomes Negative; empty or non-numeric text keeps
                    // Positive.
                    if (!string.IsNullOrEmpty(posInfo.direction) && decimal.TryParse(posInfo.direction, out dirVal))
                    {
                        item.Direction = dirVal == 0 ? PositioningInfo.DirectionType.Positive : PositioningInfo.DirectionType.Negative;
                    }

                    // パラメータ
                    for (int i = 0; i < conditionParams.Count; i++)
                    {
                        dirVal = 0;
                        // Values are clamped to the parameter range, e.g. a maximum of 1000 turns
                        // a stored "1500" into 1000; unreadable text keeps the standard value from
                        // makeDefaultItem.
                        if (!string.IsNullOrEmpty(posInfo.condition[i]) && decimal.TryParse(posInfo.condition[i], out dirVal))
                        {
                            // 範囲外の値は範囲内に収める
                            if (dirVal > conditionParams[i].MaximumValue)
                            {
                                dirVal = conditionParams[i].MaximumValue;
                            }
                            else if (dirVal < conditionParams[i].MinimumValue)
                            {
                                dirVal = conditionParams[i].MinimumValue;
                            }

                            item.Conditions[i] = dirVal;
                        }
                    }

                    // 休止時間
                    item.RestTime = DefaultRestTime;
                    dirVal = 0;
                    // Rest time is clamped to 0 to int.MaxValue and the cast truncates, so a
                    // stored "1500.7" becomes 1500.
                    if (!string.IsNullOrEmpty(posInfo.restTime) && decimal.TryParse(posInfo.restTime, out dirVal))
                    {
                        // 範囲外の値は範囲内に収める
                        if (dirVal > int.MaxValue)
                        {
                            dirVal = int.MaxValue;
                        }
                        else if (dirVal < 0)
                        {
                            dirVal = 0;
                        }
                        item.RestTime = (int)dirVal;
                    }

                    // Restored steps are appended after any rows already in the list.
                    positioningList.Add(item);
                }
            }
        }

        /////////////////////////////////////////////////////////////////////////
        // 予約済みメソッドのオーバーライド
        /////////////////////////////////////////////////////////////////////////

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true、破棄しない場合は false。</param>
        protected override void Dispose(bool disposing)
        {
            // components holds only designer-owned components; the rest timer is released in
            // TermTestOperation, not here.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>Visual Studio で生成されたコード</summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSS04026_PositioningSequence));
            this.dOperationControlGroup = new System.Windows.Forms.GroupBox();
            this.dSequenceExecStop = new System.Windows.Forms.Button();
            this.dSequenceExecStart = new System.Windows.Forms.CheckBox();
            this.dSequenceExecSingle = new System.Windows.Forms.CheckBox();
            this.dServoOffCase = new System.Windows.Forms.RadioButton();
            this.dServoOnCase = new System.Windows.Forms.RadioButton();
            this.dOperationConditionGroup = new System.Windows.Forms.GroupBox();
            this.dAlwaysStartFromTop = new System.Windows.Forms.CheckBox();
            this.dSequenceLoopCountCaption = new System.Windows.Forms.Label();
            this.dSequenceLoopCount = new System.Windows.Forms.NumericUpDown();
            this.dSequenceLoopOption = new System.Windows.Forms.CheckBox();
            this.dOperationConditionControlPanel = new System.Windows.Forms.Panel();
            this.dSequenceAdd = new CalvaVik.SetupSystem.SS00020.SplitButton();
            this.dSequenceAddMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.dSequenceAddMenu_Add = new System.Windows.Forms.ToolStripMenuItem();
            this.dSequenceAddMenu_Insert = new System.Windows.Forms.ToolStripMenuItem();
            this.dSequenceDown = new System.Windows.Forms.Button();
            this.dSequenceUp = new System.Windows.Forms.Button();
            this.dSequenceRemove = new System.Windows.Forms.Button();
            this.dSequenceList = new System.Windows.Forms.DataGridView();
            this.dSequenceList_NoColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dSequenceList_DirectionColumn = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.dSequenceList_Condition1Column = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dSequenceList_Condition2Column = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dSequenceList_Condition3Column = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dSequenceList_Condition4Column = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dSequenceList_RestTimeColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dOperationCount = new CalvaVik.SetupSystem.SS04000.CtrlMonitorData();
            this.dTopMenu = new CalvaVik.SetupSystem.SS00100.Control.SetupAppMenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dTopMenu_File_Open = new System.Windows.Forms.ToolStripMenuItem();
            this.dTopMenu_File_Save = new System.Windows.Forms.ToolStripMenuItem();
            this.dTopMenu_File_SaveAs = new System.Windows.Forms.ToolStripMenuItem();
            this.dTopMenu_File_Separator = new System.Windows.Forms.ToolStripSeparator();
            this.dTopMenu_File_Close = new System.Windows.Forms.ToolStripMenuItem();
            this.dTopMenu_Help = new System.Windows.Forms.ToolStripMenuItem();
            this.dTopMenu_HelpManual = new System.Windows.Forms.ToolStripMenuItem();
            this.dActionSelectGroup.SuspendLayout();
            this.dMonitorGroup.SuspendLayout();
            this.dEndAlarmGroup.SuspendLayout();
            this.dMessagePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dAttentionPicture)).BeginInit();
            this.dStatusLampPanel.SuspendLayout();
            this.pnlBase.SuspendLayout();
            this.dOperationControlGroup.SuspendLayout();
            this.dOperationConditionGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dSequenceLoopCount)).BeginInit();
            this.dOperationConditionControlPanel.SuspendLayout();
            this.dSequenceAddMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dSequenceList)).BeginInit();
            this.dTopMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // dMonitorGroup
            // 
            this.dMonitorGroup.Controls.Add(this.dOperationCount);
            this.dMonitorGroup.Controls.SetChildIndex(this.dStatusLampPanel, 0);
            this.dMonitorGroup.Controls.SetChildIndex(this.dParamMonitor1, 0);
            this.dMonitorGroup.Controls.SetChildIndex(this.dParamMonitor2, 0);
            this.dMonitorGroup.Controls.SetChildIndex(this.dParamMonitor3, 0);
            this.dMonitorGroup.Controls.SetChildIndex(this.dOperationCount, 0);
            // 
            // dMessagePanel
            // 
            resources.ApplyResources(this.dMessagePanel, "dMessagePanel");
            // 
            // pnlBase
            // 
            this.pnlBase.Controls.Add(this.dOperationConditionGroup);
            this.pnlBase.Controls.Add(this.dOperationControlGroup);
            resources.ApplyResources(this.pnlBase, "pnlBase");
            this.pnlBase.Controls.SetChildIndex(this.dMessagePanel, 0);
            this.pnlBase.Controls.SetChildIndex(this.dOperationControlGroup, 0);
            this.pnlBase.Controls.SetChildIndex(this.ampMotorTypeFlame, 0);
            this.pnlBase.Controls.SetChildIndex(this.dActionSelectGroup, 0);
            this.pnlBase.Controls.SetChildIndex(this.dMonitorGroup, 0);
            this.pnlBase.Controls.SetChildIndex(this.dOperationConditionGroup, 0);
            // 
            // dOperationControlGroup
            // 
            this.dOperationControlGroup.Controls.Add(this.dSequenceExecStop);
            this.dOperationControlGroup.Controls.Add(this.dSequenceExecStart);
            this.dOperationControlGroup.Controls.Add(this.dSequenceExecSingle);
            this.dOperationControlGroup.Controls.Add(this.dServoOffCase);
            this.dOperationControlGroup.Controls.Add(this.dServoOnCase);
            resources.ApplyResources(this.dOperationControlGroup, "dOperationControlGroup");
            this.dOperationControlGroup.Name = "dOperationControlGroup";
            this.dOperationControlGroup.TabStop = false;
            // 
            // dSequenceExecStop
            // 
            this.dSequenceExecStop.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.dSequenceExecStop.ForeColor = System.Drawing.Color.White;
            this.dSequenceExecStop.Image = global::CalvaVik.SetupSystem.SS04000.Properties.Resources.ButtonIcon_PositioningStop;
            resources.ApplyResources(this.dSequenceExecStop, "dSequenceExecStop");
            this.dSequenceExecStop.Name = "dSequenceExecStop";
            this.dSequenceExecStop.UseVisualStyleBackColor = false;
            // 
            // dSequenceExecStart
            // 
            resources.ApplyResources(this.dSequenceExecStart, "dSequenceExecStart");
            this.dSequenceExecStart.Image = global::CalvaVik.SetupSystem.SS04000.Properties.Resources.ButtonIcon_PositioningStart;
            this.dSequenceExecStart.Name = "dSequenceExecStart";
            this.dSequenceExecStart.UseVisualStyleBackColor = true;
            // 
            // dSequenceExecSingle
            // 
            resources.ApplyResources(this.dSequenceExecSingle, "dSequenceExecSingle");
            this.dSequenceExecSingle.Image = global::CalvaVik.SetupSystem.SS04000.Properties.Resources.ButtonIcon_PositioningStep;
            this.dSequenceExecSingle.Name = "dSequenceExecSingle";
            // 
            // dServoOffCase
            // 
            resources.ApplyResources(this.dServoOffCase, "dServoOffCase");
            this.dServoOffCase.Name = "dServoOffCase";
            this.dServoOffCase.TabStop = true;
            this.dServoOffCase.UseVisualStyleBackColor = true;
            // 
            // dServoOnCase
            // 
            resources.ApplyResources(this.dServoOnCase, "dServoOnCase");
            this.dServoOnCase.Name = "dServoOnCase";
            this.dServoOnCase.TabStop = true;
            this.dServoOnCase.UseVisualStyleBackColor = true;
            // 
            // dOperationConditionGroup
            // 
            this.dOperationConditionGroup.Controls.Add(this.dAlwaysStartFromTop);
            this.dOperationConditionGroup.Controls.Add(this.dSequenceLoopCountCaption);
            this.dOperationConditionGroup.Controls.Add(this.dSequenceLoopCount);
            this.dOperationConditionGroup.Controls.Add(this.dSequenceLoopOption);
            this.dOperationConditionGroup.Controls.Add(this.dOperationConditionControlPanel);
            this.dOperationConditionGroup.Controls.Add(this.dSequenceList);
            resources.ApplyResources(this.dOperationConditionGroup, "dOperationConditionGroup");
            this.dOperationConditionGroup.Name = "dOperationConditionGroup";
            this.dOperationConditionGroup.TabStop = false;
            // 
            // dAlwaysStartFromTop
            // 
            resources.ApplyResources(this.dAlwaysStartFromTop, "dAlwaysStartFromTop");
            this.dAlwaysStartFromTop.Checked = true;
            this.dAlwaysStartFromTop.CheckState = System.Windows.Forms.CheckState.Checked;
            this.dAlwaysStartFromTop.Name = "dAlwaysStartFromTop";
            this.dAlwaysStartFromTop.UseVisualStyleBackColor = true;
            // 
            // dSequenceLoopCountCaption
            // 
            resources.ApplyResources(this.dSequenceLoopCountCaption, "dSequenceLoopCountCaption");
            this.dSequenceLoopCountCaption.Name = "dSequenceLoopCountCaption";
            // 
            // dSequenceLoopCount
            // 
            resources.ApplyResources(this.dSequenceLoopCount, "dSequenceLoopCount");
            this.dSequenceLoopCount.Maximum = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.dSequenceLoopCount.Name = "dSequenceLoopCount";
            // 
            // dSequenceLoopOption
            // 
            resources.ApplyResources(this.dSequenceLoopOption, "dSequenceLoopOption");
            this.dSequenceLoopOption.Name = "dSequenceLoopOption";
            this.dSequenceLoopOption.UseVisualStyleBackColor = true;
            // 
            // dOperationConditionControlPanel
            // 
            this.dOperationConditionControlPanel.Controls.Add(this.dSequenceAdd);
            this.dOperationConditionControlPanel.Controls.Add(this.dSequenceDown);
            this.dOperationConditionControlPanel.Controls.Add(this.dSequenceUp);
            this.dOperationConditionControlPanel.Controls.Add(this.dSequenceRemove);
            resources.ApplyResources(this.dOperationConditionControlPanel, "dOperationConditionControlPanel");
            this.dOperationConditionControlPanel.Name = "dOperationConditionControlPanel";
            // 
            // dSequenceAdd
            // 
            this.dSequenceAdd.DropDownMenu = this.dSequenceAddMenu;
            resources.ApplyResources(this.dSequenceAdd, "dSequenceAdd");
            this.dSequenceAdd.Name = "dSequenceAdd";
            this.dSequenceAdd.SelectedIndex = 0;
            this.dSequenceAdd.UseVisualStyleBackColor = true;
            // 
            // dSequenceAddMenu
            // 
            this.dSequenceAddMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dSequenceAddMenu_Add,
            this.dSequenceAddMenu_Insert});
            this.dSequenceAddMenu.Name = "dSequenceAddMenu";
            resources.ApplyResources(this.dSequenceAddMenu, "dSequenceAddMenu");
            // 
            // dSequenceAddMenu_Add
            // 
            this.dSequenceAddMenu_Add.Name = "dSequenceAddMenu_Add";
            resources.ApplyResources(this.dSequenceAddMenu_Add, "dSequenceAddMenu_Add");
            // 
            // dSequenceAddMenu_Insert
            // 
            this.dSequenceAddMenu_Insert.Name = "dSequenceAddMenu_Insert";
            resources.ApplyResources(this.dSequenceAddMenu_Insert, "dSequenceAddMenu_Insert");
            // 
            // dSequenceDown
            // 
            resources.ApplyResources(this.dSequenceDown, "dSequenceDown");
            this.dSequenceDown.Name = "dSequenceDown";
            this.dSequenceDown.UseVisualStyleBackColor = true;
            // 
            // dSequenceUp
            // 
            resources.ApplyResources(this.dSequenceUp, "dSequenceUp");
            this.dSequenceUp.Name = "dSequenceUp";
            this.dSequenceUp.UseVisualStyleBackColor = true;
            // 
            // dSequenceRemove
            // 
            resources.ApplyResources(this.dSequenceRemove, "dSequenceRemove");
            this.dSequenceRemove.Name = "dSequenceRemove";
            this.dSequenceRemove.UseVisualStyleBackColor = true;
            // 
            // dSequenceList
            // 
            this.dSequenceList.AllowUserToAddRows = false;
            this.dSequenceList.AllowUserToDeleteRows = false;
            this.dSequenceList.AllowUserToResizeRows = false;
            resources.ApplyResources(this.dSequenceList, "dSequenceList");
            this.dSequenceList.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dSequenceList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dSequenceList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dSequenceList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dSequenceList_NoColumn,
            this.dSequenceList_DirectionColumn,
            this.dSequenceList_Condition1Column,
            this.dSequenceList_Condition2Column,
            this.dSequenceList_Condition3Column,
            this.dSequenceList_Condition4Column,
            this.dSequenceList_RestTimeColumn});
            this.dSequenceList.Name = "dSequenceList";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dSequenceList.RowHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dSequenceList.RowTemplate.Height = 21;
            this.dSequenceList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            // 
            // dSequenceList_NoColumn
            // 
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            this.dSequenceList_NoColumn.DefaultCellStyle = dataGridViewCellStyle3;
            this.dSequenceList_NoColumn.Frozen = true;
            resources.ApplyResources(this.dSequenceList_NoColumn, "dSequenceList_NoColumn");
            this.dSequenceList_NoColumn.Name = "dSequenceList_NoColumn";
            this.dSequenceList_NoColumn.ReadOnly = true;
            this.dSequenceList_NoColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dSequenceList_DirectionColumn
            // 
            resources.ApplyResources(this.dSequenceList_DirectionColumn, "dSequenceList_DirectionColumn");
            this.dSequenceList_DirectionColumn.Name = "dSequenceList_DirectionColumn";
            // 
            // dSequenceList_Condition1Column
            // 
            resources.ApplyResources(this.dSequenceList_Condition1Column, "dSequenceList_Condition1Column");
            this.dSequenceList_Condition1Column.Name = "dSequenceList_Condition1Column";
            this.dSequenceList_Condition1Column.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dSequenceList_Condition2Column
            // 
            resources.ApplyResources(this.dSequenceList_Condition2Column, "dSequenceList_Condition2Column");
            this.dSequenceList_Condition2Column.Name = "dSequenceList_Condition2Column";
            this.dSequenceList_Condition2Column.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dSequenceList_Condition3Column
            // 
            resources.ApplyResources(this.dSequenceList_Condition3Column, "dSequenceList_Condition3Column");
            this.dSequenceList_Condition3Column.Name = "dSequenceList_Condition3Column";
            this.dSequenceList_Condition3Column.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dSequenceList_Condition4Column
            // 
            resources.ApplyResources(this.dSequenceList_Condition4Column, "dSequenceList_Condition4Column");
            this.dSequenceList_Condition4Column.Name = "dSequenceList_Condition4Column";
            this.dSequenceList_Condition4Column.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dSequenceList_RestTimeColumn
            // 
            resources.ApplyResources(this.dSequenceList_RestTimeColumn, "dSequenceList_RestTimeColumn");
            this.dSequenceList_RestTimeColumn.Name = "dSequenceList_RestTimeColumn";
            this.dSequenceList_RestTimeColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dOperationCount
            // 
            this.dOperationCount.DataRow = null;
            this.dOperationCount.DecimalPlace = 0;
            resources.ApplyResources(this.dOperationCount, "dOperationCount");
            this.dOperationCount.MaxValue = new decimal(new int[] {
            -1,
            -1,
            0,
            0});
            this.dOperationCount.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.dOperationCount.MonitorCommand = null;
            this.dOperationCount.Name = "dOperationCount";
            this.dOperationCount.ParameterDataType = CalvaVik.SetupSystem.SS00020.DataType.UInt;
            this.dOperationCount.RowAmp = null;
            this.dOperationCount.TabStop = false;
            this.dOperationCount.Unit = "";
            this.dOperationCount.Value = "0";
            // 
            // dTopMenu
            // 
            this.dTopMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.dTopMenu_Help});
            resources.ApplyResources(this.dTopMenu, "dTopMenu");
            this.dTopMenu.Name = "dTopMenu";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dTopMenu_File_Open,
            this.dTopMenu_File_Save,
            this.dTopMenu_File_SaveAs,
            this.dTopMenu_File_Separator,
            this.dTopMenu_File_Close});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            resources.ApplyResources(this.fileToolStripMenuItem, "fileToolStripMenuItem");
            // 
            // dTopMenu_File_Open
            // 
            this.dTopMenu_File_Open.Name = "dTopMenu_File_Open";
            resources.ApplyResources(this.dTopMenu_File_Open, "dTopMenu_File_Open");
            // 
            // dTopMenu_File_Save
            // 
            this.dTopMenu_File_Save.Name = "dTopMenu_File_Save";
            resources.ApplyResources(this.dTopMenu_File_Save, "dTopMenu_File_Save");
            // 
            // dTopMenu_File_SaveAs
            // 
            this.dTopMenu_File_SaveAs.Name = "dTopMenu_File_SaveAs";
            resources.ApplyResources(this.dTopMenu_File_SaveAs, "dTopMenu_File_SaveAs");
            // 
            // dTopMenu_File_Separator
            // 
            this.dTopMenu_File_Separator.Name = "dTopMenu_File_Separator";
            resources.ApplyResources(this.dTopMenu_File_Separator, "dTopMenu_File_Separator");
            // 
            // dTopMenu_File_Close
            // 
            this.dTopMenu_File_Close.Name = "dTopMenu_File_Close";
            resources.ApplyResources(this.dTopMenu_File_Close, "dTopMenu_File_Close");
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
            this.dTopMenu_HelpManual.Image = global::CalvaVik.SetupSystem.SS04000.Properties.Resources.ToolIcon_HelpManual;
            this.dTopMenu_HelpManual.Name = "dTopMenu_HelpManual";
            resources.ApplyResources(this.dTopMenu_HelpManual, "dTopMenu_HelpManual");
            // 
            // FrmSS04026_PositioningSequence
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dTopMenu);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            this.MainMenuStrip = this.dTopMenu;
            this.Name = "FrmSS04026_PositioningSequence";
            this.Controls.SetChildIndex(this.dTopMenu, 0);
            this.Controls.SetChildIndex(this.pnlBase, 0);
            this.dActionSelectGroup.ResumeLayout(false);
            this.dMonitorGroup.ResumeLayout(false);
            this.dEndAlarmGroup.ResumeLayout(false);
            this.dEndAlarmGroup.PerformLayout();
            this.dMessagePanel.ResumeLayout(false);
            this.dMessagePanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dAttentionPicture)).EndInit();
            this.dStatusLampPanel.ResumeLayout(false);
            this.pnlBase.ResumeLayout(false);
            this.dOperationControlGroup.ResumeLayout(false);
            this.dOperationConditionGroup.ResumeLayout(false);
            this.dOperationConditionGroup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dSequenceLoopCount)).EndInit();
            this.dOperationConditionControlPanel.ResumeLayout(false);
            this.dSequenceAddMenu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dSequenceList)).EndInit();
            this.dTopMenu.ResumeLayout(false);
            this.dTopMenu.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Designer-managed fields; the code above wires their events and enabling at run time
        /// rather than in InitializeComponent.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox dOperationControlGroup;
        private System.Windows.Forms.GroupBox dOperationConditionGroup;
        private System.Windows.Forms.RadioButton dServoOnCase;
        private System.Windows.Forms.RadioButton dServoOffCase;
        private System.Windows.Forms.Panel dOperationConditionControlPanel;
        private System.Windows.Forms.CheckBox dSequenceLoopOption;
        private System.Windows.Forms.DataGridView dSequenceList;
        protected System.Windows.Forms.Button dSequenceDown;
        protected System.Windows.Forms.Button dSequenceUp;
        protected System.Windows.Forms.Button dSequenceRemove;
        /// <summary>
        /// Shows the current loop count, written by updateCurrentOperationCount as a hexadecimal
        /// string.
        /// </summary>
        private CalvaVik.SetupSystem.SS04000.CtrlMonitorData dOperationCount;
        private System.Windows.Forms.NumericUpDown dSequenceLoopCount;
        private System.Windows.Forms.Label dSequenceLoopCountCaption;
        private System.Windows.Forms.Button dSequenceExecStop;
        private System.Windows.Forms.CheckBox dSequenceExecStart;
        private System.Windows.Forms.DataGridViewTextBoxColumn dSequenceList_NoColumn;
        private System.Windows.Forms.DataGridViewComboBoxColumn dSequenceList_DirectionColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn dSequenceList_Condition1Column;
        private System.Windows.Forms.DataGridViewTextBoxColumn dSequenceList_Condition2Column;
        private System.Windows.Forms.DataGridViewTextBoxColumn dSequenceList_Condition3Column;
        private System.Windows.Forms.DataGridViewTextBoxColumn dSequenceList_Condition4Column;
        private System.Windows.Forms.DataGridViewTextBoxColumn dSequenceList_RestTimeColumn;
        private CalvaVik.SetupSystem.SS00100.Control.SetupAppMenuStrip dTopMenu;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem dTopMenu_File_Open;
        private System.Windows.Forms.ToolStripMenuItem dTopMenu_File_SaveAs;
        private System.Windows.Forms.ToolStripSeparator dTopMenu_File_Separator;
        private System.Windows.Forms.ToolStripMenuItem dTopMenu_File_Close;
        private System.Windows.Forms.ToolStripMenuItem dTopMenu_File_Save;
        private System.Windows.Forms.ContextMenuStrip dSequenceAddMenu;
        private System.Windows.Forms.ToolStripMenuItem dSequenceAddMenu_Add;
        private System.Windows.Forms.ToolStripMenuItem dSequenceAddMenu_Insert;
        private System.Windows.Forms.CheckBox dSequenceExecSingle;
        /// <summary>
        /// Split button whose caption follows currentAddMode and whose drop-down holds the add and
        /// insert items.
        /// </summary>
        private CalvaVik.SetupSystem.SS00020.SplitButton dSequenceAdd;
        private System.Windows.Forms.CheckBox dAlwaysStartFromTop;
        private System.Windows.Forms.ToolStripMenuItem dTopMenu_Help;
        private System.Windows.Forms.ToolStripMenuItem dTopMenu_HelpManual;

        #endregion

        /// <summary>カレントセルの背景色</summary>
        private static readonly Brush CurrentCellBgBrush = Brushes.LightSeaGreen;
        /// <summary>位置決め実行中に表示される選択行の背景色</summary>
        private static readonly Color ExecutingSelectionColor = Color.Orange;

        /// <summary>
        /// パラメータ情報入れ物
        /// </summary>
        private class ConditionParamInfo
        {
            /// <summary>機能アドレス情報</summary>
            public DSAmpInfo.TBL_500_SetupApplicationAddressRow AppAddrInfo;
            /// <summary>パラメータ名称</summary>
            public string ParamName;
            /// <summary>機能アドレスに設定された初期値</summary>
            public decimal? InitialValue;
            /// <summary>パラメータの標準値</summary>
            public decimal StandardValue;
            /// <summary>パラメータの範囲</summary>
            public decimal MinimumValue;
            /// <summary>パラメータの範囲</summary>
            public decimal MaximumValue;
            /// <summary>パラメータのデータ長 [byte]</summary>
            public byte DataLen;
            /// <summary>パラメータに対する小数点以下の桁数 [位]</summary>
            public byte DecimalPlaces;
        }

        /// <summary>
        /// 方向のコンボボックスに表示する項目
        /// </summary>
        private class DirectionComboItem
        {
            /// <summary>
            /// 正逆どちらかの指示
            /// </summary>
            public PositioningInfo.DirectionType Direction { get; set; }
            /// <summary>
            /// 項目として表示するもの
            /// </summary>
            public string Display { get; set; }
        }

        /// <summary>
        /// 制御状態のリスト
        /// </summary>
        private enum RunningState
        {
            /// <summary>初期化中</summary>
            Initializing,
            /// <summary>サーボオフ</summary>
            ServoOff,
            /// <summary>サーボオン</summary>
            ServoOn,
            /// <summary>サーボオフの応答が戻るまで</summary>
            ServoOffWaiting,
            /// <summary>サーボオンの応答が戻るまで</summary>
            ServoOnWaiting,
            /// <summary>位置決め動作中</summary>
            Positioning,
            /// <summary>位置決め停止の応答が戻るまで</summary>
            StopWaiting,
        }

        /// <summary>
        /// 項目の追加方法の列挙型
        /// </summary>
        private enum SequenceItemAddMode
        {
            /// <summary>末尾</summary>
            AddTail,
            /// <summary>選択位置に挿入する</summary>
            InsertCurrent
        }

        /// <summary>
        /// 位置決め動作に関する情報
        /// </summary>
        private class PositioningOperate
        {
            /// <summary>
            /// 位置決め指令を実行する際には、単独または連続で実行を行うか
            /// </summary>
            public ExecuteModeKind ExecuteMode;
            /// <summary>
            /// 実行を繰り返すかどうか
            /// </summary>
            public bool LoopExecute;
            /// <summary>
            /// 位置決め動作一覧の最後にたどり着いたら、一覧の先頭に戻り、
            /// さらに繰り返す回数を指定する
            /// (0 の場合は回数を制限せずに繰り返す)
            /// </summary>
            public int LoopCount;
            /// <summary>
            /// 位置決め動作の実行中に一覧の末尾に達した回数
            /// </summary>
            public long CurrentContinueCount;

            /// <summary>
            /// 位置決め動作時の送信形式
            /// </summary>
            public enum ExecuteModeKind
            {
                /// <summary>単独運転</summary>
                Single,
                /// <summary>連続運転</summary>
                Sequential,
            }
        }
    }
}
