/*
 * A user control that displays output signals as rows in two panels: one with condition and status
 * values, one for forced output. Received hex strings are routed to rows by address. A private
 * editMode flag is toggled by the edit and cancel buttons through editAction. While it is set,
 * condition values from received data are ignored and the condition editors are unlocked. The host
 * is expected to call ClearOutputStatusArea and then AddOutputStatusInfos once per item before
 * feeding data. It must also answer ModeClick by calling ChangeForceOutputMode, because the mode
 * button only raises that event.
 */
namespace CalvaVik.SetupSystem.SS03050.MonitorIOSignal {
    using System;
    using System.Windows.Forms;
    using System.Drawing;
    using System.Collections.Generic;

    /// <summary>
    /// Both status panels start with one designer-placed row each, and every later row is appended
    /// by AddOutputStatusInfos, so both panels hold only their own row type unless a caller adds
    /// something else through OutputSignalStatusControls.
    /// </summary>
    public class MonitorOutputSignal : UserControl {
        /// <summary>
        /// 出力信号モニタ　出力条件の編集操作時イベント処理
        /// </summary>
        public class EditOperateEventArgs : System.ComponentModel.CancelEventArgs {
            /// <summary>
            /// The list is built by GetOutputStatusInfos, so handlers receive the live row controls
            /// and can read or change their condition values directly.
            /// </summary>
            public EditOperateEventArgs(Operation operate, List<UIParts.OutputSignalStatus> infos) {
                Operate = operate;
                OutputSignalCondition = infos;
            }
            public Operation Operate { get; private set; }
            public List<UIParts.OutputSignalStatus> OutputSignalCondition { get; private set; }
        }

        /// <summary>
        /// 編集操作指示
        /// </summary>
        public enum Operation {
            /// <summary>
            /// editAction acts on Edit only while not editing, and on Cancel or Dicide only while
            /// editing; any other combination is ignored.
            /// </summary>
            Cancel,
            Edit,
            Dicide,
        }

        /// <summary>
        /// Starts false. Until the first accepted transition, the edit button text and the cancel
        /// button's enabled state come from designer resources rather than from refreshEditState.
        /// </summary>
        private bool editMode;

        /// <summary>
        /// Both labels are read once, when the control is constructed.
        /// </summary>
        private readonly string ToEditText = Properties.Resources.ButtonLabelToEdit;
        private readonly string ToDecisionText = Properties.Resources.ButtonLabelToDecide;

        /// <summary>
        /// Handlers are attached after InitializeComponent because the buttons do not exist before
        /// it runs.
        /// </summary>
        public MonitorOutputSignal() {
            InitializeComponent();
            btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            btnForcedMode.Click += new System.EventHandler(this.btnForcedMode_Click);
        }

        #region パブリックメソッド
        /// <summary>
        /// 出力状態表示エリアのItemsコレクションを返却。
        /// </summary>
        public Control.ControlCollection OutputSignalStatusControls {
            // This is the panel's live collection. Rows added or removed through it directly
            // change which rows receive data and which editors are locked.
            get { return this.pnlOutputSignalStatus.Controls; }
        }
        /// <summary>
        /// 出力信号モニタ　出力条件の編集操作時イベント
        /// </summary>
        public event EventHandler<EditOperateEventArgs> EditOperate;
        /// <summary>
        /// Raised with this control as sender and the button's own click arguments.
        /// </summary>
        public event EventHandler<EventArgs> ModeClick;
        /// <summary>
        /// Raised for each forced-output row's selection change, with that row as sender.
        /// </summary>
        public event EventHandler<CalvaVik.SetupSystem.SS03050.UIParts.ForcedOutputStatus.ForceOutputSelectEventArgs> EventChangeForceSelect;

        /// <summary>
        /// 表示モード(強制出力/通常の出力モード)を変更します。
        /// パネル単位で表示ON/OFFを切り替えます。
        /// </summary>
        /// <param name="isForceMode"></param>
        public void ChangeForceOutputMode(bool isForceMode) {
            // Layout is suspended so that the title, button text and three panel visibilities
            // change in one pass. The edit panel is hidden in forced mode, but editMode is left as
            // it is.
            this.SuspendLayout();
            // Each text is picked from resources by mode. For example, in forced mode the button
            // shows the text for returning to normal mode.
            lblOutputConditionTitle.Text = isForceMode ? Properties.Resources.ForcedOutputTitle : Properties.Resources.OutputConditionTitle;
            btnForcedMode.Text = isForceMode ? Properties.Resources.BtnToNormalOutputModeText : Properties.Resources.BtnToForceOutputModeText;
            pnlOutputSignalStatus.Visible = !isForceMode;
            pnlForcedOutputStatus.Visible = isForceMode;
            pnlOutputConditionEdit.Visible = !isForceMode;
            this.ResumeLayout();
        }

        /// <summary>
        /// 出力状態エリアの表示をクリアします。
        /// </summary>
        public void ClearOutputStatusArea() {
            // This also removes the items placed by the designer, so only rows added afterwards
            // remain.
            pnlOutputSignalStatus.Controls.Clear();
            pnlForcedOutputStatus.Controls.Clear();
        }

        /// <summary>
        /// 出力状態エリアに表示を追加する
        /// </summary>
        /// <param name="itemTitle">項目エリアのタイトル</param>
        /// <param name="infos">表示情報</param>
        public void AddOutputStatusInfos(string itemTitle, Data.DataMonitorIO.OutputSignalItemInfos infos) {
            // Normal row for the item, built from its condition and status address infos; infos
            // must not be null, or reading its fields throws.
            CalvaVik.SetupSystem.SS03050.UIParts.OutputSignalStatus outputStatus
              = new SetupSystem.SS03050.UIParts.OutputSignalStatus(
                                                      itemTitle,
                                                      infos.AddrInfoCondition,
                                                      infos.AddrInfoStatus);
            outputStatus.Dock = DockStyle.Top;
            // Rows start off and only change when SetRcvData matches their status address.
            outputStatus.Status = false;
            pnlOutputSignalStatus.Controls.Add(outputStatus);
            // Tab indexes run opposite to collection order. With 3 items, the first gets 3 and the
            // newest gets 1. Top-docked controls later in the collection are laid out higher, so
            // tabbing goes top to bottom.
            int i = pnlOutputSignalStatus.Controls.Count;
            // This cast throws if the panel holds any control that is not an OutputSignalStatus.
            foreach (UIParts.OutputSignalStatus output in pnlOutputSignalStatus.Controls) {
                output.TabIndex = i;
                --i;
            }
            
            // Forced row for the same item. Its forced output address is matched by
            // SetForceOutputSelect, and its forced status address by SetRcvData.
            UIParts.ForcedOutputStatus forcedStatus
              = new UIParts.ForcedOutputStatus(
                                  itemTitle,
                                  infos.AddrInfoForcedOutput,
                                  infos.AddrInfoForcedStatus);
            forcedStatus.Dock = DockStyle.Top;
            forcedStatus.Status = false;
            // Forced-select changes from each row are relayed through this control's
            // EventChangeForceSelect.
            forcedStatus.EventChangeForceSelect += forcedOutputStatus_EventChangeForceSelect;
            pnlForcedOutputStatus.Controls.Add(forcedStatus);
            // Same reverse numbering as the status panel. This cast also throws on any other
            // control type.
            i = pnlForcedOutputStatus.Controls.Count;
            foreach (UIParts.ForcedOutputStatus forcedOutput in pnlForcedOutputStatus.Controls) {
                forcedOutput.TabIndex = i;
                --i;
            }
        }

        /// <summary>
        /// 出力情報を取得する
        /// </summary>
        /// <returns>出力情報</returns>
        public List<UIParts.OutputSignalStatus> GetOutputStatusInfos() {
            List<UIParts.OutputSignalStatus> conditions = new List<UIParts.OutputSignalStatus>();
            // Returns the controls themselves, not copies. The panel must hold only
            // OutputSignalStatus controls.
            foreach (UIParts.OutputSignalStatus condition in pnlOutputSignalStatus.Controls) {
                conditions.Add(condition);
            }
            return conditions;
        }

        /// <summary>
        /// 受信データをセットする
        /// </summary>
        /// <param name="addr">アドレス</param>
        /// <param name="rcvData">受信データ（16進で数値変換可能な文字列）</param>
        public void SetRcvData(int addr, string rcvData) {
            ulong value = 0;
            // Input is hex with no prefix. For example, "1A" gives 26 and a status of true. Null
            // or unparsable text becomes 0, which reads as off.
            if (!ulong.TryParse(rcvData, System.Globalization.NumberStyles.HexNumber, null, out value)) {
                value = 0;
            }
            // While editing, incoming condition values are not applied, so the user's unconfirmed
            // input is not overwritten. Status is always updated.
            if (!editMode) {
                // The ulong widens to decimal. For example, "FF" sets 255 on every row whose
                // condition address equals addr.
                setConditionData(addr, value);
            }

            // Any non-zero value means on. The same address is matched against both the normal and
            // forced status rows.
            bool sts = value != 0 ? true : false;
            // For example, "0" gives false and "FF" gives true, applied to every matching row in
            // both panels.
            setStatusData(addr, sts);
        }

        /// <summary>
        /// 受信データをセットする
        /// </summary>
        /// <param name="addr">アドレス</param>
        /// <param name="rcvData">受信データ（16進で数値変換可能な文字列）</param>
        public void SetForceOutputSelect(int addr, string rcvData) {
            // Same parsing as SetRcvData: null or non-hex text counts as 0, so "zz" clears the
            // selection.
            ulong value = 0;
            if (!ulong.TryParse(rcvData, System.Globalization.NumberStyles.HexNumber, null, out value)) {
                value = 0;
            }

            // Any non-zero value marks the forced output as selected.
            bool sts = value != 0 ? true : false;
            // Unlike condition data, selection updates are applied regardless of editMode.
            setForceOutputSelect(addr, sts);
        }

        #region 編集状態への応答メソッド
        /// <summary>
        /// 編集中止処理
        /// </summary>
        public void parameterEditCancel() {
            // This has no effect unless the control is in edit mode.
            editAction(Operation.Cancel);
        }
        #endregion パブリックメソッド
        #endregion

        #region 内部メソッド
        #region イベント処理メソッド
        /// <summary>
        /// 編集ボタンのクリック処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnEdit_Click(object sender, EventArgs e) {
            // The same button starts editing and then confirms it. Its label is switched in
            // refreshEditState.
            Operation operate = editMode ? Operation.Dicide : Operation.Edit;
            // The bool result of editAction is discarded here, as by every caller in this class.
            editAction(operate);
        }
        /// <summary>
        /// 入力内容取消ボタンのクリック処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e) {
            // Once refreshEditState has run, this button is disabled outside edit mode. In any
            // case, editAction ignores Cancel while not editing.
            editAction(Operation.Cancel);
        }

        /// <summary>
        /// 表示モード切替ボタンのクリック処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnForcedMode_Click(object sender, EventArgs e) {
            // This control does not switch modes itself. The subscriber is expected to call
            // ChangeForceOutputMode.
            if (ModeClick != null) ModeClick(this, e);
        }

        /// <summary>
        /// Each row added by AddOutputStatusInfos is wired to this handler.
        /// </summary>
        private void forcedOutputStatus_EventChangeForceSelect(object sender, CalvaVik.SetupSystem.SS03050.UIParts.ForcedOutputStatus.ForceOutputSelectEventArgs e) {
            // The original row is passed as sender, not this control.
            if (EventChangeForceSelect != null) EventChangeForceSelect(sender, e);
        }
        #endregion

        /// <summary>
        /// 出力条件の状態をセットする
        /// </summary>
        /// <param name="addr">アドレス</param>
        /// <param name="value">出力条件値</param>
        private void setConditionData(int addr, decimal value) {
            // Uses "as" instead of a casting foreach, so controls of other types are skipped
            // rather than throwing. Every row with a matching address is updated, not just the
            // first.
            foreach (object obj in pnlOutputSignalStatus.Controls) {
                UIParts.OutputSignalStatus item = obj as UIParts.OutputSignalStatus;
                if (item == null) continue;
                // Rows without address info are skipped, so a row with no condition address never
                // receives data.
                if (item.InfoCondition == null) continue;

                if (item.InfoCondition.Address == addr) {
                    item.Condition = value;
                }
            }
        }

        /// <summary>
        /// 出力信号の状態をセットする
        /// </summary>
        /// <param name="addr">アドレス</param>
        /// <param name="sts">出力状態</param>
        private void setStatusData(int addr, bool sts) {
            // The two panels are checked independently against different address infos (InfoStatus
            // and InfoForcedStatus). One addr can therefore light rows in both panels, whichever
            // panel is visible.
            foreach (object obj in pnlOutputSignalStatus.Controls) {
                UIParts.OutputSignalStatus item = obj as UIParts.OutputSignalStatus;
                if (item == null) continue;
                if (item.InfoStatus == null) continue;

                if (item.InfoStatus.Address == addr) {
                    item.Status = sts;
                }
            }
            foreach (object obj in pnlForcedOutputStatus.Controls) {
                UIParts.ForcedOutputStatus item = obj as UIParts.ForcedOutputStatus;
                if (item == null) continue;
                if (item.InfoForcedStatus == null) continue;

                if (item.InfoForcedStatus.Address == addr) {
                    item.Status = sts;
                }
            }
        }


        /// <summary>
        /// 出力信号の状態をセットする
        /// </summary>
        /// <param name="addr">アドレス</param>
        /// <param name="sts">出力状態</param>
        private void setForceOutputSelect(int addr, bool sts) {
            // Only the forced panel is searched, matching on the forced output address rather than
            // the forced status address.
            foreach (object obj in pnlForcedOutputStatus.Controls) {
                UIParts.ForcedOutputStatus item = obj as UIParts.ForcedOutputStatus;
                if (item == null) continue;
                if (item.InfoForcedOutput == null) continue;

                if (item.InfoForcedOutput.Address == addr) {
                    item.ForceOutputSelect = sts;
                }
            }
        }


        /// <summary>
        /// 入力状態制御
        /// </summary>
        /// <param name="operate">操作</param>
        /// <returns>true:正常処理</returns>
        private bool editAction(Operation operate) {
            // Only two transitions pass these guards: Edit while not editing, and Cancel or Dicide
            // while editing. Edit while editing, or Cancel and Dicide while not editing, return
            // true and do nothing, so calling this repeatedly is harmless.
            if (editMode && operate == Operation.Edit) return true;
            if (!editMode && operate != Operation.Edit) return true;
            // 入力状態を反転
            editMode = !editMode;
            refreshEditState();
            if (EditOperate != null) {
                // 入力状態の反転を通知
                EditOperateEventArgs e = new EditOperateEventArgs(operate, GetOutputStatusInfos());
                EditOperate(this, e);
                // A handler that sets Cancel undoes the transition: the flag is flipped back, the
                // editors and buttons are refreshed again, and false is returned. With no
                // subscriber, the transition always stands.
                if (e.Cancel) {
                    editMode = !editMode;
                    refreshEditState();
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 表示の更新を行う
        /// </summary>
        private void refreshEditState() {
            // Only rows in the normal status panel have their condition editors locked or
            // unlocked. Forced rows are not touched.
            List<UIParts.OutputSignalStatus> items = GetOutputStatusInfos();
            foreach (UIParts.OutputSignalStatus output in items) {
                // Only condition editors that implement IParameterEditControl are locked or
                // unlocked. Other editors keep their current state.
                CalvaVik.SetupSystem.SS00100.Control.IParameterEditControl control = output.EditItemCondition as CalvaVik.SetupSystem.SS00100.Control.IParameterEditControl;
                if (control != null) {
                    control.ReadOnly = !editMode;
                }
            }
            // The same button reads as the decide label while editing and the edit label
            // otherwise, matching the Operation chosen in btnEdit_Click.
            btnEdit.Text = editMode ? ToDecisionText : ToEditText;
            // Cancel is only available while editing.
            btnCancel.Enabled = editMode;
        }
        #endregion

        #region コンポーネント デザイナで生成されたコード
        /// <summary>
        /// Stays null unless the designer creates non-visual components, in which case Dispose
        /// releases them.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// base.Dispose also disposes the child controls still in this control's collections.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout, text and docking come mostly from the resource file through ApplyResources. The
        /// order of the Controls.Add calls on this control sets the z-order that docked panels are
        /// laid out by.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MonitorOutputSignal));
            this.pnlMonitorOutputSignalTitle = new System.Windows.Forms.Panel();
            this.lblMonitorOutputSignalTitle = new System.Windows.Forms.Label();
            this.layoutOutputSingnalTitle = new System.Windows.Forms.TableLayoutPanel();
            this.lblOutputConditionTitle = new System.Windows.Forms.Label();
            this.lblOutputSignalTitle = new System.Windows.Forms.Label();
            this.lblOutputSignalStatusTitle = new System.Windows.Forms.Label();
            this.pnlOutputSignalStatus = new System.Windows.Forms.Panel();
            this.outputSignalStatus = new CalvaVik.SetupSystem.SS03050.UIParts.OutputSignalStatus();
            this.pnlModeCtrl = new System.Windows.Forms.Panel();
            this.btnForcedMode = new System.Windows.Forms.Button();
            this.pnlOutputConditionEdit = new System.Windows.Forms.Panel();
            this.layoutParentOutputConditionEdit = new System.Windows.Forms.TableLayoutPanel();
            this.layoutOutputConditionEdit = new System.Windows.Forms.TableLayoutPanel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnEdit = new System.Windows.Forms.Button();
            this.pnlForcedOutputStatus = new System.Windows.Forms.Panel();
            this.forcedOutputStatus = new CalvaVik.SetupSystem.SS03050.UIParts.ForcedOutputStatus();
            this.pnlMonitorOutputSignalTitle.SuspendLayout();
            this.layoutOutputSingnalTitle.SuspendLayout();
            this.pnlOutputSignalStatus.SuspendLayout();
            this.pnlModeCtrl.SuspendLayout();
            this.pnlOutputConditionEdit.SuspendLayout();
            this.layoutParentOutputConditionEdit.SuspendLayout();
            this.layoutOutputConditionEdit.SuspendLayout();
            this.pnlForcedOutputStatus.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlMonitorOutputSignalTitle
            // 
            this.pnlMonitorOutputSignalTitle.AccessibleDescription = null;
            this.pnlMonitorOutputSignalTitle.AccessibleName = null;
            resources.ApplyResources(this.pnlMonitorOutputSignalTitle, "pnlMonitorOutputSignalTitle");
            this.pnlMonitorOutputSignalTitle.BackgroundImage = null;
            this.pnlMonitorOutputSignalTitle.Controls.Add(this.lblMonitorOutputSignalTitle);
            this.pnlMonitorOutputSignalTitle.Font = null;
            this.pnlMonitorOutputSignalTitle.Name = "pnlMonitorOutputSignalTitle";
            // 
            // lblMonitorOutputSignalTitle
            // 
            this.lblMonitorOutputSignalTitle.AccessibleDescription = null;
            this.lblMonitorOutputSignalTitle.AccessibleName = null;
            resources.ApplyResources(this.lblMonitorOutputSignalTitle, "lblMonitorOutputSignalTitle");
            this.lblMonitorOutputSignalTitle.Name = "lblMonitorOutputSignalTitle";
            // 
            // layoutOutputSingnalTitle
            // 
            this.layoutOutputSingnalTitle.AccessibleDescription = null;
            this.layoutOutputSingnalTitle.AccessibleName = null;
            resources.ApplyResources(this.layoutOutputSingnalTitle, "layoutOutputSingnalTitle");
            this.layoutOutputSingnalTitle.BackgroundImage = null;
            this.layoutOutputSingnalTitle.Controls.Add(this.lblOutputConditionTitle, 1, 0);
            this.layoutOutputSingnalTitle.Controls.Add(this.lblOutputSignalTitle, 0, 0);
            this.layoutOutputSingnalTitle.Controls.Add(this.lblOutputSignalStatusTitle, 2, 0);
            this.layoutOutputSingnalTitle.Font = null;
            this.layoutOutputSingnalTitle.Name = "layoutOutputSingnalTitle";
            // 
            // lblOutputConditionTitle
            // 
            this.lblOutputConditionTitle.AccessibleDescription = null;
            this.lblOutputConditionTitle.AccessibleName = null;
            resources.ApplyResources(this.lblOutputConditionTitle, "lblOutputConditionTitle");
            this.lblOutputConditionTitle.Font = null;
            this.lblOutputConditionTitle.Name = "lblOutputConditionTitle";
            // 
            // lblOutputSignalTitle
            // 
            this.lblOutputSignalTitle.AccessibleDescription = null;
            this.lblOutputSignalTitle.AccessibleName = null;
            resources.ApplyResources(this.lblOutputSignalTitle, "lblOutputSignalTitle");
            this.lblOutputSignalTitle.Font = null;
            this.lblOutputSignalTitle.Name = "lblOutputSignalTitle";
            // 
            // lblOutputSignalStatusTitle
            // 
            this.lblOutputSignalStatusTitle.AccessibleDescription = null;
            this.lblOutputSignalStatusTitle.AccessibleName = null;
            resources.ApplyResources(this.lblOutputSignalStatusTitle, "lblOutputSignalStatusTitle");
            this.lblOutputSignalStatusTitle.Font = null;
            this.lblOutputSignalStatusTitle.Name = "lblOutputSignalStatusTitle";
            // 
            // pnlOutputSignalStatus
            // 
            this.pnlOutputSignalStatus.AccessibleDescription = null;
            this.pnlOutputSignalStatus.AccessibleName = null;
            resources.ApplyResources(this.pnlOutputSignalStatus, "pnlOutputSignalStatus");
            this.pnlOutputSignalStatus.BackgroundImage = null;
            this.pnlOutputSignalStatus.Controls.Add(this.outputSignalStatus);
            this.pnlOutputSignalStatus.Font = null;
            this.pnlOutputSignalStatus.Name = "pnlOutputSignalStatus";
            // 
            // outputSignalStatus
            // 
            this.outputSignalStatus.AccessibleDescription = null;
            this.outputSignalStatus.AccessibleName = null;
            resources.ApplyResources(this.outputSignalStatus, "outputSignalStatus");
            this.outputSignalStatus.BackgroundImage = null;
            this.outputSignalStatus.Condition = null;
            this.outputSignalStatus.Font = null;
            this.outputSignalStatus.Name = "outputSignalStatus";
            this.outputSignalStatus.Status = false;
            // 
            // pnlModeCtrl
            // 
            this.pnlModeCtrl.AccessibleDescription = null;
            this.pnlModeCtrl.AccessibleName = null;
            resources.ApplyResources(this.pnlModeCtrl, "pnlModeCtrl");
            this.pnlModeCtrl.BackgroundImage = null;
            this.pnlModeCtrl.Controls.Add(this.btnForcedMode);
            this.pnlModeCtrl.Font = null;
            this.pnlModeCtrl.Name = "pnlModeCtrl";
            // 
            // btnForcedMode
            // 
            this.btnForcedMode.AccessibleDescription = null;
            this.btnForcedMode.AccessibleName = null;
            resources.ApplyResources(this.btnForcedMode, "btnForcedMode");
            this.btnForcedMode.BackgroundImage = null;
            this.btnForcedMode.Font = null;
            this.btnForcedMode.Name = "btnForcedMode";
            this.btnForcedMode.UseVisualStyleBackColor = true;
            // 
            // pnlOutputConditionEdit
            // 
            this.pnlOutputConditionEdit.AccessibleDescription = null;
            this.pnlOutputConditionEdit.AccessibleName = null;
            resources.ApplyResources(this.pnlOutputConditionEdit, "pnlOutputConditionEdit");
            this.pnlOutputConditionEdit.BackgroundImage = null;
            this.pnlOutputConditionEdit.Controls.Add(this.layoutParentOutputConditionEdit);
            this.pnlOutputConditionEdit.Font = null;
            this.pnlOutputConditionEdit.Name = "pnlOutputConditionEdit";
            // 
            // layoutParentOutputConditionEdit
            // 
            this.layoutParentOutputConditionEdit.AccessibleDescription = null;
            this.layoutParentOutputConditionEdit.AccessibleName = null;
            resources.ApplyResources(this.layoutParentOutputConditionEdit, "layoutParentOutputConditionEdit");
            this.layoutParentOutputConditionEdit.BackgroundImage = null;
            this.layoutParentOutputConditionEdit.Controls.Add(this.layoutOutputConditionEdit, 1, 0);
            this.layoutParentOutputConditionEdit.Font = null;
            this.layoutParentOutputConditionEdit.Name = "layoutParentOutputConditionEdit";
            // 
            // layoutOutputConditionEdit
            // 
            this.layoutOutputConditionEdit.AccessibleDescription = null;
            this.layoutOutputConditionEdit.AccessibleName = null;
            resources.ApplyResources(this.layoutOutputConditionEdit, "layoutOutputConditionEdit");
            this.layoutOutputConditionEdit.BackgroundImage = null;
            this.layoutOutputConditionEdit.Controls.Add(this.btnCancel, 3, 0);
            this.layoutOutputConditionEdit.Controls.Add(this.btnEdit, 1, 0);
            this.layoutOutputConditionEdit.Font = null;
            this.layoutOutputConditionEdit.Name = "layoutOutputConditionEdit";
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleDescription = null;
            this.btnCancel.AccessibleName = null;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.BackgroundImage = null;
            this.btnCancel.Font = null;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnEdit
            // 
            this.btnEdit.AccessibleDescription = null;
            this.btnEdit.AccessibleName = null;
            resources.ApplyResources(this.btnEdit, "btnEdit");
            this.btnEdit.BackgroundImage = null;
            this.btnEdit.Font = null;
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.UseVisualStyleBackColor = true;
            // 
            // pnlForcedOutputStatus
            // 
            this.pnlForcedOutputStatus.AccessibleDescription = null;
            this.pnlForcedOutputStatus.AccessibleName = null;
            resources.ApplyResources(this.pnlForcedOutputStatus, "pnlForcedOutputStatus");
            this.pnlForcedOutputStatus.BackgroundImage = null;
            this.pnlForcedOutputStatus.Controls.Add(this.forcedOutputStatus);
            this.pnlForcedOutputStatus.Font = null;
            this.pnlForcedOutputStatus.Name = "pnlForcedOutputStatus";
            // 
            // forcedOutputStatus
            // 
            this.forcedOutputStatus.AccessibleDescription = null;
            this.forcedOutputStatus.AccessibleName = null;
            resources.ApplyResources(this.forcedOutputStatus, "forcedOutputStatus");
            this.forcedOutputStatus.BackgroundImage = null;
            this.forcedOutputStatus.Font = null;
            this.forcedOutputStatus.Name = "forcedOutputStatus";
            this.forcedOutputStatus.Status = false;
            // 
            // MonitorOutputSignal
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.pnlOutputConditionEdit);
            this.Controls.Add(this.pnlModeCtrl);
            this.Controls.Add(this.pnlForcedOutputStatus);
            this.Controls.Add(this.pnlOutputSignalStatus);
            this.Controls.Add(this.layoutOutputSingnalTitle);
            this.Controls.Add(this.pnlMonitorOutputSignalTitle);
            this.Font = null;
            this.Name = "MonitorOutputSignal";
            this.pnlMonitorOutputSignalTitle.ResumeLayout(false);
            this.layoutOutputSingnalTitle.ResumeLayout(false);
            this.pnlOutputSignalStatus.ResumeLayout(false);
            this.pnlModeCtrl.ResumeLayout(false);
            this.pnlOutputConditionEdit.ResumeLayout(false);
            this.layoutParentOutputConditionEdit.ResumeLayout(false);
            this.layoutOutputConditionEdit.ResumeLayout(false);
            this.pnlForcedOutputStatus.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Panel pnlMonitorOutputSignalTitle;
        private System.Windows.Forms.Label lblMonitorOutputSignalTitle;
        private System.Windows.Forms.TableLayoutPanel layoutOutputSingnalTitle;
        private System.Windows.Forms.Label lblOutputSignalStatusTitle;
        private System.Windows.Forms.Label lblOutputSignalTitle;
        private System.Windows.Forms.Panel pnlOutputSignalStatus;
        private System.Windows.Forms.Label lblOutputConditionTitle;
        /// <summary>
        /// Designer-placed row in the normal status panel. It stays there until
        /// ClearOutputStatusArea is called and takes part in tab numbering and data matching until
        /// then.
        /// </summary>
        private CalvaVik.SetupSystem.SS03050.UIParts.OutputSignalStatus outputSignalStatus;
        private System.Windows.Forms.Panel pnlModeCtrl;
        private System.Windows.Forms.Panel pnlOutputConditionEdit;
        private System.Windows.Forms.Button btnForcedMode;
        private System.Windows.Forms.TableLayoutPanel layoutOutputConditionEdit;
        private System.Windows.Forms.Button btnEdit;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Panel pnlForcedOutputStatus;
        /// <summary>
        /// Designer-placed row in the forced panel, not wired to
        /// forcedOutputStatus_EventChangeForceSelect. It is removed by ClearOutputStatusArea.
        /// </summary>
        private CalvaVik.SetupSystem.SS03050.UIParts.ForcedOutputStatus forcedOutputStatus;
        private System.Windows.Forms.TableLayoutPanel layoutParentOutputConditionEdit;
        #endregion
    }
}
