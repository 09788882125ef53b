/*
 * Declares the tree nodes that the parameter list editor shows. Each kind of node works out its
 * own row filter over the parameter info table and tells its editor panel which rows to show.
 * UpdateNode builds a node's filter strings and reports whether any row matches. OnNodeSelect
 * applies the filter, and OnNodeLeave records state that is used the next time the node is
 * selected. The file also holds a helper that detaches the form's memory-written handler for a
 * limited scope, the column lists used for export, and a TreeNode subclass that carries drawing
 * data.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using CalvaVik.SetupSystem.SS00000;
using CalvaVik.SetupSystem.SS00001;
using CalvaVik.SetupSystem.SS00002;
using CalvaVik.SetupSystem.SS00020;
using CalvaVik.SetupSystem.SS00070;
using CalvaVik.SetupSystem.SS00080;
using CalvaVik.SetupSystem.SS00100;
using CalvaVik.SetupSystem.SS00100.Interfaces;
using CalvaVik.SetupSystem.SS02000.ParameterEditControls;
using CalvaVik.SetupSystem.SS03050;
using CrystalDecisions.CrystalReports.Engine;
using CalvaVik.SetupSystem.SS04200;
using CalvaVik.SetupSystem.SS00090;
using CalvaVik.SetupSystem.SS00081;

namespace CalvaVik.SetupSystem.SS02000
{
    /// <summary>
    /// パラメータ一覧編集
    /// </summary>
    public partial class FrmParamListEdit : FrmSS00101, IParameterEditHost, IFunctionSituationListener
    {
        /// <summary>
        /// Explicit interface implementation, so hosted editors can call the form's base
        /// exclusive-message display through IParameterEditHost.
        /// </summary>
        void IParameterEditHost.ShowExclusiveMessage()
        {
            base.ShowExclusiveMessage();
        }

        /// <summary>
        /// Runs every cleanup action stored in mRelationCleanupActions. The form keys are read but
        /// not used here.
        /// </summary>
        private void RelationEditForm_Closed(object s, EventArgs a)
        {
            foreach (var entry in mRelationCleanupActions)
            {
                var form = entry.Key;
                var cleanup = entry.Value;
                cleanup();
            }
            //再度リレーション編集はできないので除去
            mRelationCleanupActions.Clear();
        }

        #region パラメータエディットノードの基底クラス定義
        /// <summary>
        /// コードタイプ
        /// </summary>
        public enum ParameterEditCategory
        {
            /// <summary>
            /// Only None has an explicit value, so Motor, Group and Maintenance take the implicit
            /// values 1, 2 and 3.
            /// </summary>
            None = 0,
            Motor,
            Group,
            Maintenance
        }
        /// <summary>
        /// パラメータエディットノード:基底クラス
        /// </summary>
        private class ParameterEditNode :GroupMenuTreeNode
        {
            /// <remarks>新しいツリービューの使用により不要になる</remarks>
            public string Caption { set; get; }
            /// <remarks>新しいツリービューの使用により不要になる</remarks>
            public ParameterEditCategory Category { set; get; }
            /// <summary>
            /// 項目ID（グループID）
            /// </summary>
            /// <remarks>新しいツリービューの使用により不要になる</remarks>
            public int ItemID { set; get; }
            /// <summary>
            /// The editor panel that the subclasses cast to their own editor type; a node whose
            /// panel is some other type skips its selection and leave work.
            /// </summary>
            public ParameterEditorBase EditorPanel { set; get; }
            /// <summary>
            /// Source of TBL_ParameterInfo, which UpdateNode queries. It must be set before
            /// UpdateNode is called, or the subclass overrides fail when they dereference it.
            /// </summary>
            public ParameterTable PatameterTable { set; get; }
            /// <summary>
            /// Returns whether the node has anything to show. The base version always answers true,
            /// and subclasses override it to also rebuild their filters.
            /// </summary>
            public virtual bool  UpdateNode()
            {
                return true;
            }
            /// <summary>
            /// Empty hooks that the tree's select and leave handling can call; subclasses chain to
            /// them.
            /// </summary>
            public virtual void OnNodeSelect() { }
            public virtual void OnNodeLeave() { }
        }
        /// <summary>
        /// グループパラメータ編集のツリーノードのクラス定義
        /// </summary>
        private class TableParameterEditNode : ParameterEditNode, ITableReportable
        {
            #region プロパティ

            /// <summary>
            /// グループのフィルタ文
            /// </summary>
            public string GroupFilter { set; get; }
            /// <summary>
            /// 帳票のフィルタ文
            /// </summary>
            public string ReportFilter { set; get; }
            #endregion

            /// <summary>
            /// 前回選択されていたインデックス
            /// 前回の記録がない場合は０または－１
            /// </summary>
            private int mSelectedIndex;

            /// <summary>
            /// Rebuilds GroupFilter and ReportFilter for this group and returns true only when at
            /// least one row passes GroupFilter.
            /// </summary>
            public override bool UpdateNode()
            {
                var appMan = ApplicationSettingsManager.Instance;
                var table = PatameterTable.DSParameter.TBL_ParameterInfo;

                // The parameter classes allowed at the current operation level become an SQL-style
                // IN list. For example, class codes A and B give 'A','B'.
                var pcs = appMan.ParameterClassList.GetParameterClassArray(appMan.OperationLevel.ParameterNo);
                string delim = "";
                StringBuilder whereSql = new StringBuilder();
                foreach (ParameterClassInfo pc in pcs)
                {
                    whereSql.Append(delim);
                    whereSql.Append("'").Append(pc.ParameterClassCode).Append("'");
                    delim = ",";
                }
                // Restricts the rows to this node's ItemID and to the allowed parameter levels.
                string filter = table.GroupIDColumn.ColumnName + " = " + ItemID +
                    "  and "+ table.ParameterLevelColumn + " in("+ whereSql.ToString() + ")";

                // In the editor, EditVisible overrides Visible whenever EditVisible is not null,
                // so a row can be hidden in the editor and still appear in reports. ReportFilter
                // checks Visible only.
                GroupFilter = filter + " and ISNULL(" + table.EditVisibleColumn + "," + table.VisibleColumn + ") = 1";
                ReportFilter= filter + " and " + table.VisibleColumn+" = 1";
                DataRow[] drs = table.Select(GroupFilter);

                return (0 < drs.Length);
            }

            /// <summary>
            /// Applies GroupFilter to the group panel and reselects the row that was selected when
            /// this node was last left.
            /// </summary>
            public override void OnNodeSelect()
            {
                base.OnNodeSelect();

                TableEditor editor = EditorPanel as TableEditor;
                if (editor == null) return;
                CtrlGroupPanel panel = editor.GroupPanel;
                DataGridView dgv = panel.DataGridView;
                try
                {
                    ((ISupportInitialize)dgv).BeginInit();
                    dgv.SuspendLayout();

                    // The row count is read after this assignment, so the index is compared with
                    // the rows that the new filter leaves.
                    panel.FilterString = GroupFilter;

                    // With no rows nothing is selected. Otherwise the stored index is clamped. For
                    // example, -1 becomes 0, and a stored 7 with 5 rows becomes 4.
                    if (0 < dgv.Rows.Count)
                    {
                        //前回選択していたインデックスが無い場合
                        if (mSelectedIndex < 0)
                        {
                            mSelectedIndex = 0;
                        }
                        else
                            //行数以上で記録されていた場合
                            if (dgv.Rows.Count <= mSelectedIndex)
                            {
                                //最後尾にする
                                mSelectedIndex = dgv.Rows.Count - 1;
                            }
                        //選択状態にする
                        dgv.Rows[mSelectedIndex].Selected = true;
                        dgv.Rows[mSelectedIndex].Cells[0].Selected = true;
                    }
                }
                finally
                {
                    // Runs in finally so that layout and initialization are resumed even if
                    // filtering or selection throws.
                    dgv.ResumeLayout();
                    ((ISupportInitialize)dgv).EndInit();
                }
            }

            /// <summary>
            /// Stores the index of the first selected row so that OnNodeSelect can restore it. With
            /// no selection, the last stored value is kept.
            /// </summary>
            public override void OnNodeLeave()
            {
                TableEditor editor = EditorPanel as TableEditor;
                if (editor != null && 0 < editor.GroupPanel.DataGridView.SelectedRows.Count)
                {
                    //前回選択のインデックスを記録しておく
                    mSelectedIndex = editor.GroupPanel.DataGridView.SelectedRows[0].Index;
                }
                base.OnNodeLeave();
            }


        }
        /// <summary>
        /// メンテナンスコードの編集ツリーノード定義
        /// </summary>
        private class MaintenanceTableParameterEditNode : ParameterEditNode, ITableReportable
        {
            #region プロパティ

            /// <summary>
            /// グループのフィルタ文
            /// </summary>
            public string GroupFilter { set; get; }
            /// <summary>
            /// 帳票のフィルタ文
            /// </summary>
            public string ReportFilter { set; get; }
            #endregion

            /// <summary>
            /// The filter is fixed at AreaKbn = 1 and is assigned before the level check, so both
            /// filter strings are set even when the method returns false.
            /// </summary>
            public override bool UpdateNode()
            {
                var appMan = ApplicationSettingsManager.Instance;
                var table = PatameterTable.DSParameter.TBL_ParameterInfo;

                // The report uses exactly the same rows as the editor.
                GroupFilter = table.AreaKbnColumn + " = 1";
                ReportFilter = GroupFilter;

                //メンテナンスレベルでなければ未対応
                if (!appMan.OperationLevel.Maintenance) return false;

                DataRow[] drs = table.Select(GroupFilter);

                return (0 < drs.Length);
            }

            /// <summary>
            /// Hands GroupFilter to the maintenance panel only while its default filter is empty. A
            /// default that is already set is never overwritten by later selections.
            /// </summary>
            public override void OnNodeSelect()
            {
                base.OnNodeSelect();

                MaintenanceTableEditor editor = EditorPanel as MaintenanceTableEditor;
                if (editor != null)
                {
                    if (editor.MaintPanel.DefualtFilterString.Length <= 0)
                        editor.MaintPanel.DefualtFilterString = GroupFilter;
                }
            }
        }
        #endregion

        #region 帳票に参加するテーブルエディタのインターフェース
        /// <summary>
        /// 帳票に参加するテーブル形式編集のインターフェース
        /// </summary>
        private interface ITableReportable
        {
            /// <summary>
            /// Lets callers read the report filter from either table node type without knowing
            /// which class it is.
            /// </summary>
            string ReportFilter { get; }
        }

        #endregion

        #region MemoryWriteSilencer

        /// <summary>
        /// パラメータ書き込みを無視するプロセッサ
        /// </summary>
        public class MemoryWriteSilenser : DisposeProcessor
        {
            /// <summary>
            /// コンストラクタ。オブザーバーを解除し、破棄時に再登録する
            /// </summary>
            /// <param name="owner">無視するオブザーバーを所有するUIオブジェクト</param>
            public MemoryWriteSilenser(FrmParamListEdit owner)
                :base( ()=>{
                    // The lambda passed to DisposeProcessor adds back the same handler that the
                    // constructor body removes. Delegate equality on target and method makes
                    // removal with a new delegate instance work.
                    ApplicationSettingsManager.Instance.CommunicationManager.MemoryWritten
                        += new EventHandler<SetupSystem.SS00050.CommunicationThreadManager.MemoryWrittenEventArgs>(owner.CommunicationManager_MemoryWritten);
                } )
            {
                ApplicationSettingsManager.Instance.CommunicationManager.MemoryWritten
                    -= new EventHandler<SetupSystem.SS00050.CommunicationThreadManager.MemoryWrittenEventArgs>(owner.CommunicationManager_MemoryWritten);
            }
        }

        #endregion

        /// <summary>パラメータ・エクスポートの項目一覧</summary>
        private static readonly string[] EXPORT_COLUMN_NAMES = new string[] {"Address", "GroupName", "ID", "Symbol", "Name", "ParameterLevelName", "NowValue", "Unit", "LimitLower", "LimitUpper", "StandardValue", "Visible", "ParameterCode", "RebootFlg", "CheckProperty" };
        /// <summary>サフティパラメータ・エクスポートの項目一覧</summary>
        private static readonly string[] ExportColumnNames_Safety = new string[] {"Address", "GroupName", "ID", "Symbol", "Name", "ParameterLevelName", "NowValue", "Unit", "LimitLower", "LimitUpper", "StandardValue", "Visible", "ParameterCode", "RebootFlg", "CheckProperty", "TimeStamp", "SetupVersion" };
    }

    /// <summary>
    /// TreeNode that carries padding, icons and coloured label runs for custom drawing. It only
    /// holds the data; this class does no drawing itself.
    /// </summary>
    public class GroupMenuTreeNode : TreeNode
    {
        /// <summary>
        /// 周囲の余白
        /// </summary>
        public Padding Padding { set; get; }
        /// <summary>
        /// アイコン
        /// </summary>
        public Image Image { set; get; }
        /// <summary>
        /// 子ノードを持っている状態でのアイコン
        /// </summary>
        public Image ExpandedImage { set; get; }
        /// <summary>
        /// 子ノードを持っていない状態でのアイコン
        /// </summary>
        public Image CollapsedImage { set; get; }
        /// <summary>
        /// ラベルの文字列とその描画設定
        /// </summary>
        public LabelText[] Labels { set; get; }

        /// <summary>
        /// ラベルのテキストを描画するために必要な情報
        /// </summary>
        public class LabelText
        {
            /// <summary>
            /// ラベルの文字列
            /// </summary>
            public string Text { set; get; }
            /// <summary>
            /// ラベルの文字の色
            /// </summary>
            public Color Color { set; get; }
            /// <summary>
            /// ノードが選択されているときのラベルの文字の色
            /// </summary>
            public Color SelectedColor { set; get; }
        }
    }
}
