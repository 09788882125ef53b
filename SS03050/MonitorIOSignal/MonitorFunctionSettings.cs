/*
 * Shows one row per function item from a DataMonitorIO, writes received hex values into those rows
 * by address, and switches the rows between read-only and edit mode with the edit and cancel
 * buttons. CreateDisplayData has to run first: it stores the data, rebuilds the rows and sets up
 * each row's edit control. Later updates use that stored data, since the table lookup needs it.
 * UpdateDisplayData and SetRcvData find the matching rows by address. editAction is the single
 * path for every mode change. It flips editMode, refreshes the controls and raises EditOperate,
 * whose handler can cancel and roll the change back.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using static CalvaVik.SetupSystem.SS00080.ApplicationAddressInfoManager;
using CalvaVik.SetupSystem.SS00100.Control;
using CalvaVik.SetupSystem.SS03050.Data;
using CalvaVik.SetupSystem.SS03050.UIParts;
using SS00080 = CalvaVik.SetupSystem.SS00080;
using Res = CalvaVik.SetupSystem.SS03050.Properties.Resources;

namespace CalvaVik.SetupSystem.SS03050.MonitorIOSignal {
    public partial class MonitorFunctionSettings : UserControl {
        /// <summary>
        /// The click handlers are attached after InitializeComponent because the buttons are only
        /// created there.
        /// </summary>
        public MonitorFunctionSettings() {
            InitializeComponent();
            this.btnEdit.Click += new EventHandler(btnEdit_Click);
            this.btnCancel.Click += new EventHandler(btnCancel_Click);
        }

        //選択中のモード別コントロールコレクションを返す
        public Control.ControlCollection FunctionItemControls { get { return this.pnlFunctionItemArea.Controls; } }

        //edit/cancelボタンのテキスト
        private readonly string ToEditText = Res.ButtonLabelToEdit;         //編集へ
        /// <summary>
        /// btnEdit shows this text while editMode is true. ToEditText is shown otherwise, as set in
        /// refreshEditState.
        /// </summary>
        private readonly string ToDecisionText = Res.ButtonLabelToDecide;   //決定へ

        //表示データ
        private DataMonitorIO dataMonitorIO;

        //編集モードフラグ
        private bool editMode = false;

        //ボタン操作時に呼び出すイベント
        public event EventHandler<EditOperateEventArgs> EditOperate;

        #region KeyArgsクラス
        //イベント発生時にハンドラに引き渡す為のクラス
        public class EditOperateEventArgs : CancelEventArgs {
            /// <summary>
            /// Because this derives from CancelEventArgs, a handler can set Cancel to undo the mode
            /// change in editAction. FunctionInputSignal holds the rows as they stand when the
            /// event is raised.
            /// </summary>
            public EditOperateEventArgs(Operation operate, List<FunctionSettingItem> infos) {
                this.Operate = operate;
                this.FunctionInputSignal = infos;
            }
            public Operation Operate { get; private set; }

            public List<FunctionSettingItem> FunctionInputSignal { get; private set; }
        }
        #endregion

        #region enum操作種別
        /// <summary>
        /// Dicide is sent when btnEdit is pressed in edit mode. Cancel comes from btnCancel or
        /// parameterEditCancel.
        /// </summary>
        public enum Operation {
            Cancel = 0,
            Edit = 1,
            Dicide = 2
        }
        #endregion

        #region #CreateDisplayData()
        //表示データから機能設定項目を作成する
        public void CreateDisplayData(DataMonitorIO data) {
            // This data must be stored before the rows are configured below, because
            // makeEditCtrlDetailInfo reads its TblItemMngr for table controls.
            this.dataMonitorIO = data;

            clearFunctionItem();

            // The infos are added last-to-first. Together with DockStyle.Top on each row, this
            // sets the on-screen order of the rows. ToList takes a snapshot of the reversed
            // sequence before any row is added.
            foreach (DataMonitorIO.FunctionItemInfos funcPrm in Enumerable.Reverse<DataMonitorIO.FunctionItemInfos>(this.dataMonitorIO.FunctionInfos).ToList()) {
                DataMonitorIO.FunctionItemInfos item = new DataMonitorIO.FunctionItemInfos();
                string FunctionName = funcPrm.FunctionSettingInfos.ParameterName;
                addFunctionItem(FunctionName, funcPrm);
            }

            //子コントロールに詳細情報を設定
            foreach (FunctionSettingItem funcItem in getFunctionItem()) {
                // Rows without an edit control get no detail setup.
                if (funcItem.EditItemCondition != null) {
                    AppAddrInfo info = funcItem.InfoCondition;
                    makeEditCtrlDetailInfo(info, funcItem.EditItemCondition);
                }
            }
        }
        #endregion

        #region #UpdateDisplayData メソッド
        /// <summary>
        /// Layout is suspended so that a batch of values is laid out once. The finally block
        /// resumes layout even if a SetRcvData call throws.
        /// </summary>
        public void UpdateDisplayData(Dictionary<int, string> rcvDatas) {
            this.SuspendLayout();
            try {
                foreach (var item in rcvDatas) {
                    SetRcvData(item.Key, item.Value);
                }
            } finally {
                this.ResumeLayout();
            }
        }
        #endregion

        #region #SetRcvData()
        /// <summary>
        /// rcvData is read as hex, so "1A" becomes 26. Text that is null or not valid hex becomes
        /// 0. The condition value is skipped while editing so that user input is not overwritten,
        /// but the status is always updated.
        /// </summary>
        public void SetRcvData(int addr, string rcvData) {
            UInt64 uValue;
            if (!UInt64.TryParse(rcvData, System.Globalization.NumberStyles.HexNumber,
                                 null, out uValue)) {
                uValue = 0;
            }
            if (!editMode) {
                // 編集中で無い時は、受信したデーターを、
                // Value、ビットマップで表示する
                setConditionData(addr, uValue);
            }
            // Any nonzero value counts as true: "00" gives false and "1A" gives true.
            bool StatusBool = (uValue == 0) ? false : true;
            setStatusData(addr, StatusBool);
        }
        #endregion

        #region #parameterEditCancel()
        //Keydownが送られてキャンセルの要求があったとき
        public void parameterEditCancel() {
            // Outside edit mode this does nothing, because editAction ignores Cancel unless
            // editing.
            editAction(Operation.Cancel);
        }
        #endregion

        #region ###btnEdit_Click()
        //編集状態にする
        private void btnEdit_Click(object sender, EventArgs e) {
            // One button serves both steps: it sends Edit when idle and Dicide when already
            // editing.
            Operation operate = (editMode ? Operation.Dicide : Operation.Edit);

            editAction(operate);
        }
        #endregion

        #region ###btnCancel_Click()
        //キャンセル操作
        private void btnCancel_Click(object sender, EventArgs e) {
            editAction(Operation.Cancel);
        }
        #endregion

        #region MonitorIO設定画面を操作するメソッド
        public void clearFunctionItem() {
            // After this, getFunctionItem returns an empty list until rows are added again.
            pnlFunctionItemArea.Controls.Clear();
        }

        /// <summary>
        /// Codex仕様の3項目のコントロールが入っているUserControlのインスタンスを、
        /// pnlFunctionItemAreaのコントロールページに追加する
        /// </summary>
        public void addFunctionItem(string itemTitle, DataMonitorIO.FunctionItemInfos infos) {
            var addControl = new FunctionSettingItem(itemTitle,
                                                    infos.IsEnableControlPosition,
                                                    infos.IsEnableControlVelocity,
                                                    infos.IsEnableControlTorque,
                                                    infos.FunctionSettingInfos, infos.FunctionStatusInfos);
            // Each row is docked to the top of the item area, so the rows stack vertically.
            addControl.Dock = DockStyle.Top;
            addControl.Status = false;   //comboBox編集時に変更を可能にする。
            pnlFunctionItemArea.Controls.Add(addControl);
            // pnlFunctionItemAreaに追加した直後にTapIndexを調整（負荷が少ないため）
            int tabindex = pnlFunctionItemArea.Controls.Count;
            foreach (FunctionSettingItem item in pnlFunctionItemArea.Controls) {
                item.TabIndex = tabindex;
                tabindex--;
            }
        }

        /// <summary>
        /// pnlFunctionItemAreaのコントロールのリストを返す
        /// </summary>
        public List<FunctionSettingItem> getFunctionItem() {
            var ret = new List<FunctionSettingItem>();
            // The panel must hold only FunctionSettingItem controls, because the foreach cast
            // would throw on any other control.
            foreach (FunctionSettingItem item in pnlFunctionItemArea.Controls) {
                ret.Add(item);
            }
            return ret;
        }

        /// <summary>
        /// pnlFunctionItemAreaのコントロールのうち、addrプロパティが addrと合致するものを検索し、
        /// 該当コントロールのparameterValueに valueを与える。
        /// </summary>
        private void setConditionData(int addr, decimal value) {
            // Every row whose condition address matches is updated, not just the first, so rows
            // that share an address all get the value. Controls that are not rows are skipped.
            foreach (var obj in pnlFunctionItemArea.Controls) {
                FunctionSettingItem item = obj as FunctionSettingItem;
                if (item != null) {
                    if (item.InfoCondition != null) {
                        if (item.InfoCondition.Address == addr) {
                            item.Condition = value;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// pnlFunctionItemAreaのコントロールのうち、addrプロパティが addrと合致するものを検索し、
        /// 該当コントロールの　trueまたはfalseに変えて処理を行う。（注意：numberでは処理ができない）
        /// </summary>
        private void setStatusData(int addr, bool sts) {
            FunctionSettingItem findItem;
            foreach (var obj in pnlFunctionItemArea.Controls) {
                findItem = obj as FunctionSettingItem;
                // Rows without status info are skipped. As in setConditionData, every matching row
                // is set.
                if (findItem != null && findItem.InfoStatus != null) {
                    if (findItem.InfoStatus.Address == addr) {
                        findItem.Status = sts;
                    }
                }
            }

        }
        #endregion

        #region editAction()
        /// <summary>
        /// editModeを反転（trueならfalse、falseならtrue）させ、
        /// 各ボックスの変更可否を切り変え、ボタンの表示を切り替える
        /// </summary>
        /// <returns>編集モードを操作したのでtrue</returns>
        private bool editAction(Operation operate) {
            // A request that would not change the mode returns true without raising the event.
            // That covers Edit while already editing, and Cancel or Dicide while not editing.
            if ((editMode && (operate == Operation.Edit))
                || (!editMode && (operate != Operation.Edit))) {
                //編集・通常へ移行しない
                return true;
            }
            // The mode flips and the display refreshes before the event is raised, so handlers see
            // the new mode. Setting Cancel restores the mode and makes this return false.
            editMode = !editMode;
            refreshEditState();

            /* ★決定時・キャンセル時にイベントを送り、それを受け取ったクラス側で
             * 決定・キャンセル時の処理を記入すること */
            if (EditOperate != null) {
                // The event is raised for every real transition, including entering edit mode. It
                // passes the current list of rows.
                var eventArg = new EditOperateEventArgs(operate, getFunctionItem());
                EditOperate(this, eventArg); 
                if (eventArg.Cancel) {
                    //指示を取りやめたケース
                    editMode = !editMode;
                    // Flipping back and refreshing again restores the read-only states and button
                    // text to what they were before the call.
                    refreshEditState();
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 編集状態の変更で表示を更新する
        /// </summary>
        private void refreshEditState() {
            List<FunctionSettingItem> edits = getFunctionItem();
            foreach (FunctionSettingItem edit in edits) {
                IParameterEditControl Ctrl = edit.EditItemCondition;
                if (Ctrl != null) {
                    // Edit controls are writable only while in edit mode. Rows without an edit
                    // control are left as they are.
                    Ctrl.ReadOnly = !editMode; 
                }
            }
            // The button text and the cancel button's state follow editMode. Cancel is usable only
            // while editing.
            this.btnEdit.Text = (editMode ? ToDecisionText : ToEditText);
            this.btnCancel.Enabled = editMode;
        }
        #endregion

        #region makeEditCtrlDetailInfo()
        // 各EditCtrlにそれぞれ設定すべき詳細項目を行う
        private void makeEditCtrlDetailInfo(AppAddrInfo info, IParameterEditControl editCtrl) {
            // Number controls start read-only and have no link or range. The name is hidden and
            // its width goes to the value, so a ValueWidth of 100 with a NameWidth of 60 becomes
            // 160. The early return keeps the table branch from running.
            var typeNumber = editCtrl as NumberParameterEdit;
            if (typeNumber != null) {
                // numberのみの処理
                typeNumber.ReadOnly = true;
                typeNumber.LinkEnabled = false;
                typeNumber.RangeVisible = false;
                typeNumber.UnitVisible = true;
                //トータルの幅を合わせる目的で名称を非表示にして表示幅足す
                typeNumber.NameVisible = false;
                typeNumber.ValueWidth += typeNumber.NameWidth;
                typeNumber.NameVisible = false;
                typeNumber.Dock = DockStyle.Fill;
                return;
            }
            var typeTable = editCtrl as TableParameterEdit;
            if (typeTable != null) {
                //TableParameterEdit専用のdisplayItem情報設定
                Int16 tableNo = Int16.Parse(info.Row.MasterCode);
                SS00080.DSTableItemManager.ContextTableItemsDataTable TableContext
                    = dataMonitorIO.TblItemMngr.GetContextTableItems(tableNo, null);
                // The display and value members name columns of the looked-up table, and that
                // table becomes the value source.
                typeTable.ValueSourceDisplayMember = TableContext.NameColumn.ColumnName;
                typeTable.ValueSourceValueMember = TableContext.ValueColumn.ColumnName;
                typeTable.ValueSource = TableContext;
                typeTable.ReadOnly = true;
                typeTable.LinkEnabled = false;
                typeTable.RangeVisible = false;
                typeTable.UnitVisible = true;
                //トータルの幅を合わせる目的で名称を非表示にして表示幅足す
                typeTable.ValueWidth += typeTable.NameWidth;
                typeTable.NameVisible = false;
                //トータルの幅を合わせる目的で単位を非表示にして表示幅足す
                typeTable.ValueWidth += typeTable.UnitWidth;
                typeTable.UnitVisible = false;
                typeTable.Dock = DockStyle.Fill;
            }
            return;
        }
        #endregion
    }
}
