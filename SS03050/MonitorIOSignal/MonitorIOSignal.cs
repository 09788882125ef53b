/*
 * Hosts an input-signal panel and an output-signal panel side by side, and drives both from
 * outside calls. CreateDisplayData must run first: it stores the DataMonitorIO, rebuilds the rows
 * of both panels, and makes each output condition editor a read-only display. After that,
 * UpdateDisplayData and updateForceOutputSelect push received key/value pairs into the panels. The
 * public events keep no handlers of their own and attach them directly to the output panel's
 * events.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

using CalvaVik.SetupSystem.SS00080;
using CalvaVik.SetupSystem.SS00100.Control;
using CalvaVik.SetupSystem.SS03050.Data;
using CalvaVik.SetupSystem.SS03050.Properties;
using CalvaVik.SetupSystem.SS03050.UIParts;
using AppAddrInfo = CalvaVik.SetupSystem.SS00080.ApplicationAddressInfoManager.AppAddrInfo;

namespace CalvaVik.SetupSystem.SS03050.MonitorIOSignal
{
    /// <summary>
    /// I/O信号モニタ画面
    /// </summary>
    public partial class MonitorIOSignal : UserControl
    {
        #region define/enum

        #endregion

        #region variable

        /// <summary>
        /// I/O信号データ
        /// </summary>
        private DataMonitorIO dataMonitorIO = null;

        #endregion

        #region constructor/destructor/disposer

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public MonitorIOSignal()
        {
            // The designer code creates the two signal panels and places them in the table layout
            // inside the outer panel.
            InitializeComponent();
        }

        #endregion

        #region method

        public void CreateDisplayData(DataMonitorIO data)
        {
            // Stored before any row is built, because makeEditCtrlDetailInfo reads TblItemMngr
            // from this field when it configures table editors.
            this.dataMonitorIO = data;

            // *********************************** 入力信号状態表示 *****************
            List<AppAddrInfo> inputSignalStatusInfos = dataMonitorIO.InputSignalStatusInfos.AsEnumerable().Reverse().ToList();
            // The list is reversed and the counter starts at its length, so the title numbers
            // match the original order; with items A, B, C the loop visits C, B, A with numbers 3,
            // 2, 1, and A is titled 1.
            int count = inputSignalStatusInfos.Count();

            // 入力信号状態情報クリア
            monitorInputSignal.ClearInputSignalStatusInfos();

            foreach (AppAddrInfo inputSignalStatusInfo in inputSignalStatusInfos)
            {
                // ユーザパラメータ番号
                string inputSignalStatusTitle = string.Format(Resources.InputSignalStatusTitle, count.ToString());

                // パラメータ(アプリケーションアドレス設定情報)
                bool existUnitMemory = inputSignalStatusInfo != null;

                // アドレス
                int addr = existUnitMemory ? inputSignalStatusInfo.Address : -1;

                // A null entry still gets a row, passed with existUnitMemory false and address -1.
                monitorInputSignal.AddInputSignalStatusInfos(inputSignalStatusTitle, existUnitMemory, addr);
                count--;
            }

            // *********************************** 出力信号状態表示 *****************
            {
                // The same reversal and countdown numbering as the input rows; count is reused
                // here and reset to the output list's length.
                List<DataMonitorIO.OutputSignalItemInfos> outputsignalStatusInfos = dataMonitorIO.OutputSignalInfos.AsEnumerable().Reverse().ToList();
                count = outputsignalStatusInfos.Count();

                // Clearing first lets this method be called again with new data without keeping
                // the earlier rows.
                monitorOutputSignal.ClearOutputStatusArea();

                string outputSignalStatusTitle;
                foreach (DataMonitorIO.OutputSignalItemInfos outputSignalStatusInfo in outputsignalStatusInfos)
                {
                    // ユーザパラメータ番号
                    outputSignalStatusTitle = string.Format(Resources.OutputSignalStatusTitle, count.ToString());

                    monitorOutputSignal.AddOutputStatusInfos(
                        outputSignalStatusTitle,
                        outputSignalStatusInfo);

                    count--;

                }
                // Runs only after every output row has been added, so the fetched list holds all
                // rows; rows without a condition edit control are skipped.
                List<OutputSignalStatus> outputSignalStatuses = monitorOutputSignal.GetOutputStatusInfos();
                foreach (OutputSignalStatus outputSignalStatus in outputSignalStatuses)
                {
                    IParameterEditControl editCtrl = outputSignalStatus.EditItemCondition;
                    if (editCtrl != null)
                    {
                        AppAddrInfo conditionInfo = outputSignalStatus.InfoCondition;
                        makeEditCtrlDetailInfo(conditionInfo, editCtrl);
                    }
                }
            }
        }

        public void ChangeOutputDisplayData(bool isForced)
        {
            // The flag is passed to the output panel unchanged.
            monitorOutputSignal.ChangeForceOutputMode(isForced);
        }

        public void UpdateDisplayData(Dictionary<int, string> rcvDatas)
        {
            // Layout of both panels is suspended for the whole batch, and the finally block
            // resumes it even if SetRcvData throws partway through.
            monitorInputSignal.SuspendLayout();
            monitorOutputSignal.SuspendLayout();
            try
            {
                foreach (var data in rcvDatas)
                {
                    // Every received pair is offered to both panels; each panel handles the key
                    // itself.
                    monitorInputSignal.SetRcvData(data.Key, data.Value);
                    monitorOutputSignal.SetRcvData(data.Key, data.Value);
                }
            }
            finally
            {
                monitorInputSignal.ResumeLayout();
                monitorOutputSignal.ResumeLayout();
            }

        }

        /// <summary>
        /// 出力信号設定の更新
        /// </summary>
        /// <param name="rcvDatas"></param>
        public void updateForceOutputSelect(Dictionary<int, string> rcvDatas)
        {
            // Same suspend/resume pattern as UpdateDisplayData, but only the output panel's
            // force-output selection is updated.
            monitorOutputSignal.SuspendLayout();
            try
            {
                foreach (var data in rcvDatas)
                {
                    monitorOutputSignal.SetForceOutputSelect(data.Key, data.Value);
                }
            }
            finally
            {
                monitorOutputSignal.ResumeLayout();
            }
        }


        public void parameterEditCancel()
        {
            // Forwards the cancel to the output panel.
            monitorOutputSignal.parameterEditCancel();
        }

        public event EventHandler<MonitorOutputSignal.EditOperateEventArgs> EventOutputConditionEditOperate
        {
            add
            {
                // Handlers are attached to the output panel's EditOperate event, so they are
                // raised with that panel's arguments.
                this.monitorOutputSignal.EditOperate += value;
            }
            remove
            {
                this.monitorOutputSignal.EditOperate -= value;
            }
        }


        public event EventHandler<EventArgs> EventOutputModeClick
        {
            add
            {
                // Subscriptions go straight to the output panel's ModeClick event.
                this.monitorOutputSignal.ModeClick += value;
            }
            remove
            {
                this.monitorOutputSignal.ModeClick -= value;
            }
         }

        /// <summary>
        /// ソース変更時イベントハンドラ
        /// </summary>
        public event EventHandler<ForcedOutputStatus.ForceOutputSelectEventArgs> EventChangeForceSelect
        {
            add
            {
                // Subscriptions go straight to the output panel's event of the same name.
                this.monitorOutputSignal.EventChangeForceSelect += value;
            }
            remove
            {
                this.monitorOutputSignal.EventChangeForceSelect -= value;
            }
        }
        #endregion

        #region private method
        /// <summary>
        /// 詳細パラメータ設定.
        /// </summary>
        /// <param name="info">選択したパラメータ情報</param>
        /// <param name="editCtrl">編集コントロール</param>
        private void makeEditCtrlDetailInfo(AppAddrInfo info, IParameterEditControl editCtrl)
        {
            // Only NumberParameterEdit and TableParameterEdit are configured; any other
            // IParameterEditControl is left as it is.
            NumberParameterEdit comboBoxParameterEdit = editCtrl as NumberParameterEdit;
            if (comboBoxParameterEdit != null)
            {
                // 編集不可、各情報非表示
                comboBoxParameterEdit.ReadOnly = true;
                // Both editor kinds become display-only: read-only, no link, and no range.
                comboBoxParameterEdit.LinkEnabled = false;
                comboBoxParameterEdit.RangeVisible = false;
                comboBoxParameterEdit.UnitVisible = true;
                // The name's width is added to the value before the name is hidden, so the value
                // takes over the space the name leaves.
                comboBoxParameterEdit.NameVisible = false;
                // パラメータ名称分の幅も足す
                comboBoxParameterEdit.ValueWidth += comboBoxParameterEdit.NameWidth;
                comboBoxParameterEdit.NameVisible = false;
                // 親パネルに合わせる
                comboBoxParameterEdit.Dock = DockStyle.Fill;
            }
            else
            {
                // This branch runs only for table editors, and it is the only one that needs info
                // and dataMonitorIO.
                TableParameterEdit comboBoxParameterEdit1 = editCtrl as TableParameterEdit;
                if (comboBoxParameterEdit1 != null)
                {
                    // 選択内容は文言を使用する
                    short paramId = short.Parse(info.Row.MasterCode);

                    // ドロップダウンリスト情報取得
                    DSTableItemManager.ContextTableItemsDataTable tableInfo =
                        dataMonitorIO.TblItemMngr.GetContextTableItems(paramId, (DSTableItemManager.ParamReader)null);

                    // パラメータ名称、値の数値情報に設定
                    comboBoxParameterEdit1.ValueSourceDisplayMember = tableInfo.NameColumn.ColumnName;
                    // Display and value members are set before ValueSource, so the binding already
                    // knows which table columns to use when the source is attached.
                    comboBoxParameterEdit1.ValueSourceValueMember = tableInfo.ValueColumn.ColumnName;

                    // Entries come from the table-item manager, looked up with the condition's
                    // MasterCode parsed as a short; short.Parse throws if that code is not
                    // numeric.
                    comboBoxParameterEdit1.ValueSource = tableInfo;
                    // 編集不可、各情報非表示
                    comboBoxParameterEdit1.ReadOnly = true;
                    comboBoxParameterEdit1.LinkEnabled = false;
                    comboBoxParameterEdit1.RangeVisible = false;
                    comboBoxParameterEdit1.UnitVisible = true;
                    // パラメータ名称分の幅も足す
                    comboBoxParameterEdit1.ValueWidth += comboBoxParameterEdit1.NameWidth;
                    comboBoxParameterEdit1.NameVisible = false;
                    // Unlike the number editor, the unit is also hidden here and its width added
                    // to the value; with value 100, name 80 and unit 20, the value ends up 200
                    // wide.
                    comboBoxParameterEdit1.ValueWidth += comboBoxParameterEdit1.UnitWidth;
                    comboBoxParameterEdit1.UnitVisible = false;
                    // 親パネルに合わせる
                    comboBoxParameterEdit1.Dock = DockStyle.Fill;
                }
            }
        }
        #endregion
    }
}
