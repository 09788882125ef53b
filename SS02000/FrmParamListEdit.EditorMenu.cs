using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Linq;
using System.Drawing;
using CalvaVik.SetupSystem.SS00001;
using CalvaVik.SetupSystem.SS00001.Extensions;
using CalvaVik.SetupSystem.SS00002;
using CalvaVik.SetupSystem.SS00030;
using CalvaVik.SetupSystem.SS00050;
using CalvaVik.SetupSystem.SS00051;
using CalvaVik.SetupSystem.SS00070;
using CalvaVik.SetupSystem.SS00080;
using CalvaVik.SetupSystem.SS00081;
using CalvaVik.SetupSystem.SS00090;
using CalvaVik.SetupSystem.SS00091;
using CalvaVik.SetupSystem.SS00100;
using CalvaVik.SetupSystem.SS00140;
using CalvaVik.SetupSystem.SS01012;
using CalvaVik.SetupSystem.SS02000.ParameterEditControls;
using CalvaVik.SetupSystem.SS02000.Properties;
using CalvaVik.SetupSystem.SS02040;
using CalvaVik.SetupSystem.SS02050;
using CalvaVik.SetupSystem.SS03050;
using SS00000 = CalvaVik.SetupSystem.SS00000;
using SS00100 = CalvaVik.SetupSystem.SS00100.Interfaces;

namespace CalvaVik.SetupSystem.SS02000
{
	/// <summary>
	/// ユーザー定数編集画面
	/// </summary>
	public partial class FrmParamListEdit : FrmSS00101, IParameterEditHost, SS00100.Interfaces.IFunctionSituationListener
	{
		#region メソッド

		#region 「編集メニュー」を準備する
		/// <summary>
		/// 「編集メニュー」を準備します。
		/// </summary>
		private void prepareEditorMenu()
		{
			// Rebuilds the whole editor menu from scratch: the current node is left, sizes are
			// saved, the old panels are disposed, and then the motor node, one node per group and
			// the maintenance node are created in that order. updateEditorMenu adds them to the
			// tree in the same order.
			try {
				dParameterEditMenu.BeginUpdate();
				// The selection handler is detached while nodes are torn down and rebuilt. It is
				// reattached just before updateEditorMenu, so only the final selection made there
				// reaches it.
				dParameterEditMenu.AfterSelect -= dParameterEditMenu_AfterSelect;
				if (mSelectedNode != null) {
					mSelectedNode.OnNodeLeave();
					mSelectedNode = null;
				}

				// Column widths are read from the existing grid panels, so they must be saved
				// before those panels are disposed below. restoreGridSizeSettings applies them to
				// the new panels at the end.
				rememberSizeSettings();
				rememberGridSizeSettings();

				// All group nodes share one TableEditor, so that panel is disposed once per group
				// node.
				this.mTableEditorNodes.ForEach(node => node.EditorPanel.Dispose());
				this.mTableEditorNodes.Clear();

				// Gives room for two text lines with 20% spacing. For example, a font height of 12
				// gives 12 × 2 × 1.2 + 0.1 = 28.9, which rounds up to an item height of 29.
				float rowHeight = dParameterEditMenu.Font.GetHeight() * 2.0f * 1.2f + 0.1f;
				dParameterEditMenu.ItemHeight = (int)Math.Ceiling(rowHeight);
				dParameterEditMenu.ImageList = new ImageList();

				// The motor node is created only when motor editing is supported, and it uses item
				// ID 0.
				if (this.isSupportMotorParamEdit()) {
					ParameterEditControls.MotorParameterEditor motorParameterEditPanel = new ParameterEditControls.MotorParameterEditor();
					motorParameterEditPanel.Dock = DockStyle.Fill;
					motorParameterEditPanel.ParameterEditInfo = this.mParameterEditInfo;
					motorParameterEditPanel.PutLog += this.ParameterEditor_PutLog;
					motorParameterEditPanel.InitEditor(this);
					ParameterEditNode motorParameterEditNode = new ParameterEditNode();
					this.initEditorNode(motorParameterEditNode, Resources.EditMenu_MotorParameter, motorParameterEditPanel, ParameterEditCategory.Motor,
						0, Resources.EditMenuIcon_MotorParam);
					this.mTableEditorNodes.Add(motorParameterEditNode);
				}

				// Group names are loaded for the amp's main and sub ID in the database language.
				// Each loaded row becomes one group node below.
				DSAmpInfo dsAmpInfo = new DSAmpInfo();
				dsAmpInfo.LoadTBL_200_GroupName(this.mParameterEditInfo.AmpMainID,
					this.mParameterEditInfo.AmpSubID, (int)ApplicationSettingsManager.Instance.DbLanguageCode);

				//I/Oコントロールの値は初期化しておく
				DSParameter.TBL_ParameterInfoDataTable paramInfoTable = this.mParameterEditInfo.ParameterTable.DSParameter.TBL_ParameterInfo;
				foreach (DataRow row in paramInfoTable.Rows) {
					row[paramInfoTable.InputValueColumn] = DBNull.Value;
					row[paramInfoTable.InputValueDisplayStringColumn] = DBNull.Value;
				}
				//パラメータ表示列に「入力値」は変更されたかを示す"変更確認列"も含むので、
				//表示パラメータがない場合でも連動の為行を変更する必要がある

				TableEditor groupEditorPanel = new TableEditor();
				// This single panel is shared by every group node. The nodes differ only by the
				// group ID and caption passed to initEditorNode.
				groupEditorPanel.Dock = DockStyle.Fill;
				groupEditorPanel.ParameterEditInfo = this.mParameterEditInfo;
				groupEditorPanel.PutLog += this.ParameterEditor_PutLog;
				groupEditorPanel.IsSafetyModule = this.mParameterEditInfo.IsSafetyModule;
				groupEditorPanel.InitEditor(this);

				foreach (DSAmpInfo.TBL_200_GroupNameRow groupNameRow in dsAmpInfo.TBL_200_GroupName.Rows) {
					// This is an unboxing cast, so the column value must be stored as a byte, or
					// an InvalidCastException is thrown.
					byte groupID = (byte)groupNameRow[dsAmpInfo.TBL_200_GroupName.GroupIDColumn];
					string groupName = groupNameRow[dsAmpInfo.TBL_200_GroupName.GroupNameColumn].ToString();

					TableParameterEditNode groupEditorNode = new TableParameterEditNode();
					this.initEditorNode(groupEditorNode, groupName, groupEditorPanel, ParameterEditCategory.Group,
						groupID, Resources.EditMenuIcon_GroupParam);
					this.mTableEditorNodes.Add(groupEditorNode);
				}

				MaintenanceTableEditor mainEditorPanel = new MaintenanceTableEditor();
				mainEditorPanel.Dock = DockStyle.Fill;
				mainEditorPanel.ParameterEditInfo = this.mParameterEditInfo;
				mainEditorPanel.PutLog += this.ParameterEditor_PutLog;
				mainEditorPanel.IsSafetyModule = mParameterEditInfo.IsSafetyModule;
				mainEditorPanel.InitEditor(this);
				MaintenanceTableParameterEditNode mainEditorNode = new MaintenanceTableParameterEditNode();
				// Item IDs only need to be unique within a category, because getEditorMenuNode
				// filters by category first. The -1 here therefore never clashes with motor ID 0
				// or a group ID.
				this.initEditorNode(mainEditorNode, MAINTENANCE_GROUP_NAME, mainEditorPanel, ParameterEditCategory.Maintenance,
					-1, Resources.EditMenuIcon_Maintenance);
				this.mTableEditorNodes.Add(mainEditorNode);
				this.dParameterEditMenu.AfterSelect += dParameterEditMenu_AfterSelect;

				// Passes false because BeginUpdate is already active in this method.
				this.updateEditorMenu(false);

				// Runs last, because the grid panels it sizes are created above.
				this.restoreGridSizeSettings();
			} finally {
				// Runs even when building fails, so the tree is never left in update mode.
				dParameterEditMenu.EndUpdate();
				dParameterEditMenu.Refresh();
			}
		}
		#endregion

		#region 「編集メニュー」を更新する
		/// <summary>
		/// 「編集メニュー」を更新します。
		/// </summary>
		/// <param name="suppressRedraw">再描画を抑制する場合<c>true</c>に設定します。</param>
		private void updateEditorMenu(bool suppressRedraw)
		{
			try {
				// Callers that already hold BeginUpdate, such as prepareEditorMenu, pass false so
				// update mode is not nested here.
				if (suppressRedraw) {
					this.dParameterEditMenu.BeginUpdate();
				}
				dParameterEditMenu.Nodes.Clear();
				foreach (var editorNode in mTableEditorNodes) {
					// A node whose UpdateNode returns false is left out of the tree but stays in
					// mTableEditorNodes. A later call can show it again.
					if (editorNode.UpdateNode()) {
						dParameterEditMenu.Nodes.Add(editorNode);
					}
				}
				// Reselects the remembered category and item ID, which selectChangeEditorMenu
				// stores, so the same item stays selected after a rebuild. The lookup runs over
				// mTableEditorNodes.
				dParameterEditMenu.SelectedNode = this.getEditorMenuNode(mSelectedCategory, mSelectedItemID);
				// Null when the remembered item no longer exists. The fallback then takes the
				// first group node, which is still null when no groups were loaded.
				if (dParameterEditMenu.SelectedNode == null) {
					//選択中の項目が見つからない場合は、グループの先頭ノードを選択します。
					dParameterEditMenu.SelectedNode = this.getEditorMenuNode(ParameterEditCategory.Group, null);
				}
			} finally {
				if (suppressRedraw) {
					dParameterEditMenu.EndUpdate();
					dParameterEditMenu.Refresh();
				}
			}
		}
		#endregion

		#region 「編集メニュー」で選択されている項目を変更する。
		/// <summary>
		/// 「編集メニュー」で選択されている項目を変更する。
		/// </summary>
		/// <param name="selectedNode">選択項目</param>
		private void selectChangeEditorMenu(TreeNode selectedNode)
		{
			// The previous node is told it is being left before any state changes.
			if (mSelectedNode != null) {
				mSelectedNode.OnNodeLeave();
			}

			// A null selection, or a node that is not a ParameterEditNode, clears the current
			// selection.
			ParameterEditNode newEditorNode = selectedNode as ParameterEditNode;
			if (newEditorNode == null) {
				mSelectedNode = null;
				base.ResumeLayout();
				return;
			}

			mSelectedNode = newEditorNode;
			mSelectedCategory = newEditorNode.Category;
			// Remembered so updateEditorMenu can select the same item again after the menu is
			// rebuilt.
			mSelectedItemID = newEditorNode.ItemID;

			// Focus is captured before the panels are swapped, because adding a panel and entering
			// the editor may move focus. It is given back to the menu in the finally block.
			bool suppressFocus = dParameterEditMenu.ContainsFocus;

			try {
				// Redraw and layout are both held off while the panel is swapped, and both are
				// resumed in the finally block even if a step throws.
				this.SetRedraw(false);
				base.SuspendLayout();

				if (newEditorNode.EditorPanel != null) {
					dParameterCaptionLabel.Text = newEditorNode.Caption;

					// Group nodes share one panel, so moving between groups skips this block. The
					// info pane is not rebuilt and EnterEditor is not called again; only the
					// caption changes and OnNodeSelect runs.
					if (!ReferenceEquals(newEditorNode.EditorPanel.Parent, this.dParameterEditPanel)) {
						this.updateInfoPane(newEditorNode);
						this.refreshInfoPane();
						// Each editor currently shown gets LeaveEditor before Controls.Clear
						// removes it. Clear does not dispose the controls; prepareEditorMenu
						// disposes them on the next rebuild.
						foreach (Control control in this.dParameterEditPanel.Controls) {
							ParameterEditorBase editor = control as ParameterEditorBase;
							if (editor != null) {
								editor.LeaveEditor();
							}
						}
						this.dParameterEditPanel.Controls.Clear();
						this.dParameterEditPanel.Controls.Add(newEditorNode.EditorPanel);

						newEditorNode.EditorPanel.EnterEditor();
					}
				}
				// Runs for every ParameterEditNode, even when the panel was not swapped or is
				// null.
				mSelectedNode.OnNodeSelect();
			} finally {
				base.ResumeLayout();
				this.SetRedraw(true);
				if (suppressFocus) {
					dParameterEditMenu.Focus();
				}
			}
		}
		#endregion

		#region 編集メニューのノードを取得します。
		/// <summary>
		/// 編集メニューのノードを取得します。
		/// </summary>
		/// <param name="cateory">ノード分類</param>
		/// <param name="itemID">アイテムID</param>
		/// <returns>編集メニューのノード。取得できない場合、<c>null</c>。</returns>
		private ParameterEditNode getEditorMenuNode(ParameterEditCategory cateory, int? itemID)
		{
			// Keeps list order. For example, (Group, null) returns the first group node, which
			// comes from the first row of the group name table.
			var node_L = this.mTableEditorNodes.Where(node => node.Category == cateory);
			if (itemID != null) {
				return node_L.Where(node => node.ItemID == itemID).FirstOrDefault();
			} else {
				return node_L.FirstOrDefault();
			}
		}
		#endregion

		#region 表示内容を更新します。

		/// <summary>
		/// 表示内容を更新します。
		/// </summary>
		/// <param name="editorNode">編集メニューノード</param>
		private void updateInfoPane(ParameterEditNode editorNode)
		{
			//参考情報タブをすべて外す
			dAssistanceTabHost.TabPages.Clear();

			// Tabs are added in the panel's SubPanels enumeration order, and the log tab, when
			// supported, is always added last.
			if (editorNode.EditorPanel.SubPanels != null) {
				//編集コントロールが参考情報タブの追加を要求した場合ページに追加
				foreach (KeyValuePair<string, Control> subPanelPair in editorNode.EditorPanel.SubPanels) {
					string title = subPanelPair.Key;
					Control subPanel = subPanelPair.Value;
					subPanel.Dock = DockStyle.Fill;
					TabPage tabPage = new TabPage(title);
					tabPage.Padding = new Padding(4);
					tabPage.Controls.Add(subPanel);
					dAssistanceTabHost.TabPages.Add(tabPage);
				}
			}

			//ログタブの必要があるなら追加する。
			if (editorNode.EditorPanel.SupportLog)
			{ 
				// dLogTab is one tab reused across nodes. It is added again after every Clear
				// above instead of being created anew.
				dAssistanceTabHost.TabPages.Add(dLogTab);

				dLogClearButton.Visible = true;
				this.enableLogClearButton();
			}
		}
		#endregion

		#region 表示内容の再表示
		/// <summary>
		/// 参考情報領域の表示状態を更新します。
		/// </summary>
		private void refreshInfoPane()
		{
			// The info pane can only be used when there are editor nodes and at least one tab.
			// Otherwise its toolbar button is disabled and the lower pane is forced closed.
			bool enabled = true;
			if (this.mTableEditorNodes.Count <= 0) {
				enabled = false;
			} else if (this.dAssistanceTabHost.TabCount < 1) {
				enabled = false;
			}

			this.dToolbarItem_InfoPane.Enabled = enabled;
			if (enabled) {
				// When usable, the pane's visibility follows the toolbar check state, and the
				// bottom line is shown only while the pane is open.
				this.dParameterEditArea.Panel2Collapsed = !(this.dToolbarItem_InfoPane.Checked);
				this.dParameterAriaBottomLine.Visible = !(this.dParameterEditArea.Panel2Collapsed);

				if (this.mSelectedNode != null && this.mSelectedNode.EditorPanel != null) {
					// Tells the current editor whether its sub panels are visible.
					mSelectedNode.EditorPanel.SubPanelEnable = dToolbarItem_InfoPane.Checked;
				}
			} else {
				this.dParameterEditArea.Panel2Collapsed = true;
				this.dParameterAriaBottomLine.Visible = !(this.dParameterEditArea.Panel2Collapsed);
			}
		}
		#endregion

		#region サイズ設定
		/// <summary>
		/// サイズ設定を記憶します。
		/// </summary>
		private void rememberSizeSettings()
		{
			var settings = ApplicationSettingsManager.Instance;
			if (settings.SizeSettings == null) {
				return;
			}
			var groupParamSettings = settings.SizeSettings.GroupParameter;

			// When the form is maximized or minimized, RestoreBounds supplies its normal size, so
			// that size is what gets stored.
			groupParamSettings.Size = (this.WindowState == FormWindowState.Normal) ? this.Size : this.RestoreBounds.Size;
			groupParamSettings.GroupMenuWidth = this.dParameterEditMenu.Width;
			groupParamSettings.InfoAreaVisible = this.dToolbarItem_InfoPane.Checked;
			// Stored as a ratio so it carries over to a different height. For example, a splitter
			// at 300 of height 600 saves 0.5, which restores to 400 on an 800-high area.
			groupParamSettings.InfoAreaDistanceRate = (double)this.dParameterEditArea.SplitterDistance / this.dParameterEditArea.Height;
		}

		/// <summary>
		/// サイズ設定を復元します。
		/// </summary>
		private void restoreSizeSettings()
		{
			var settings = ApplicationSettingsManager.Instance;
			if (settings.SizeSettings == null) {
				return;
			}
			var groupParamSettings = settings.SizeSettings.GroupParameter;

			// Without a positive stored size, nothing else is restored either: menu width, pane
			// visibility and splitter all stay as designed.
			if (groupParamSettings.Size == null || !groupParamSettings.Size.Value.IsPositive()) {
				return;
			}
			this.Size = groupParamSettings.Size.Value;
			// A lifted comparison with null is false, so the first test already rules out a null
			// width.
			if (0 < groupParamSettings.GroupMenuWidth && groupParamSettings.GroupMenuWidth != null) {
				this.dParameterEditMenu.Width = groupParamSettings.GroupMenuWidth.Value;
			}
			if (groupParamSettings.InfoAreaVisible != null) {
				this.dToolbarItem_InfoPane.Checked = groupParamSettings.InfoAreaVisible.Value;
			}
			// Only ratios from 0 to 1 are applied. A value outside that range leaves the splitter
			// where it is.
			if (0.0 <= groupParamSettings.InfoAreaDistanceRate && groupParamSettings.InfoAreaDistanceRate != null) {
				if (groupParamSettings.InfoAreaDistanceRate <= 1.0 && groupParamSettings.InfoAreaDistanceRate != null) {
					this.dParameterEditArea.SplitterDistance = (int)(this.dParameterEditArea.Height * groupParamSettings.InfoAreaDistanceRate.Value);
				}
			}
		}
		#endregion

		#region グリッドのサイズ設定
		/// <summary>
		/// サイズ設定を記憶します。
		/// </summary>
		private void rememberGridSizeSettings()
		{
			var settings = ApplicationSettingsManager.Instance;
			if (settings.SizeSettings == null) {
				return;
			}
			var groupParamSettings = settings.SizeSettings.GroupParameter;

			// Copies only the widths the grid reports. A column reported as null keeps its
			// previously saved width instead of being cleared.
			var settingPanelColumn = new Action<SizeSettings.GroupParamSettings.ColumnsSettings, CtrlGroupPanel>((container, gridPanel) =>
			{
				var columnSizes = gridPanel.GetColumnSizes();
				if (columnSizes == null) {
					return;
				}

				//未設定の列は保存しません。
				if (columnSizes.Reboot != null) {
					container.Reboot = columnSizes.Reboot;
				}
				if (columnSizes.CheckProperty != null) {
					container.CheckProperty = columnSizes.CheckProperty;
				}
				if (columnSizes.GroupName != null) {
					container.GroupName = columnSizes.GroupName;
				}
				if (columnSizes.ID != null) {
					container.ID = columnSizes.ID;
				}
				if (columnSizes.ParamClass != null) {
					container.ParamClass = columnSizes.ParamClass;
				}
				if (columnSizes.Address != null) {
					container.Address = columnSizes.Address;
				}
				if (columnSizes.Symbol != null) {
					container.Symbol = columnSizes.Symbol;
				}
				if (columnSizes.Name != null) {
					container.Name = columnSizes.Name;
				}
				if (columnSizes.Unit != null) {
					container.Unit = columnSizes.Unit;
				}
				if (columnSizes.PresentValue != null) {
					container.PresentValue = columnSizes.PresentValue;
				}
				if (columnSizes.InputValue != null) {
					container.InputValue = columnSizes.InputValue;
				}
				if (columnSizes.StandardValue != null) {
					container.StandardValue = columnSizes.StandardValue;
				}
				if (columnSizes.MinimumValue != null) {
					container.MinimumValue = columnSizes.MinimumValue;
				}
				if (columnSizes.MaximumValue != null) {
					container.MaximumValue = columnSizes.MaximumValue;
				}
				if (columnSizes.SafetyTimestamp != null) {
					container.SafetyTimestamp = columnSizes.SafetyTimestamp;
				}
				if (columnSizes.SafetyVersion != null) {
					container.SafetyVersion = columnSizes.SafetyVersion;
				}
			});

			// The first TableEditor found is the one panel all group nodes share.
			var editor1 = this.mTableEditorNodes.OfType<TableParameterEditNode>()
				.Select(node => node.EditorPanel as TableEditor)
				.Where(editor => editor != null)
				.FirstOrDefault();
			if (editor1 != null) {
				settingPanelColumn(groupParamSettings.GroupColumns, editor1.GroupPanel);
			}

			// Maintenance column widths are stored separately from group column widths.
			var editor2 = this.mTableEditorNodes.OfType<MaintenanceTableParameterEditNode>()
				.Select(node => node.EditorPanel as MaintenanceTableEditor)
				.Where(editor => editor != null)
				.FirstOrDefault();
			if (editor2 != null) {
				settingPanelColumn(groupParamSettings.MaintenanceColumns, editor2.MaintPanel);
			}
		}

		/// <summary>
		/// サイズ設定を復元します。
		/// </summary>
		private void restoreGridSizeSettings()
		{
			var settings = ApplicationSettingsManager.Instance;
			if (settings.SizeSettings == null) {
				return;
			}
			var groupParamSettings = settings.SizeSettings.GroupParameter;

			// Uses the same guards as restoreSizeSettings plus a positive menu width, so column
			// widths are applied only once form sizes have been saved.
			if (!groupParamSettings.Size.HasValue
				|| !groupParamSettings.Size.Value.IsPositive()
				|| !(0 < groupParamSettings.GroupMenuWidth)) {
				return;
			}

			var settingPanelColumn = new Action<CtrlGroupPanel, SizeSettings.GroupParamSettings.ColumnsSettings>((gridPanel, container) =>
			{
				// Every stored value is copied over, including nulls.
				var columnSizes = new CtrlGroupPanel.ColumnSizes();

				columnSizes.Reboot = container.Reboot;
				columnSizes.CheckProperty = container.CheckProperty;
				columnSizes.GroupName = container.GroupName;
				columnSizes.ID = container.ID;
				columnSizes.ParamClass = container.ParamClass;
				columnSizes.Address = container.Address;
				columnSizes.Symbol = container.Symbol;
				columnSizes.Name = container.Name;
				columnSizes.Unit = container.Unit;
				columnSizes.PresentValue = container.PresentValue;
				columnSizes.InputValue = container.InputValue;
				columnSizes.StandardValue = container.StandardValue;
				columnSizes.MinimumValue = container.MinimumValue;
				columnSizes.MaximumValue = container.MaximumValue;
				columnSizes.SafetyTimestamp = container.SafetyTimestamp;
				columnSizes.SafetyVersion = container.SafetyVersion;

				gridPanel.SetColumnSizes(columnSizes);
			});

			var editor1 = this.mTableEditorNodes.OfType<TableParameterEditNode>()
				.Select(node => node.EditorPanel as TableEditor)
				.Where(editor => editor != null)
				.FirstOrDefault();
			if (editor1 != null) {
				settingPanelColumn(editor1.GroupPanel, groupParamSettings.GroupColumns);
			}

			var editor2 = this.mTableEditorNodes.OfType<MaintenanceTableParameterEditNode>()
				.Select(node => node.EditorPanel as MaintenanceTableEditor)
				.Where(editor => editor != null)
				.FirstOrDefault();
			if (editor2 != null) {
				settingPanelColumn(editor2.MaintPanel, groupParamSettings.MaintenanceColumns);
			}
		}
		#endregion

		/// <summary>
		/// Rebuilds mExportColumns from the first maintenance editor's grid. The list is cleared
		/// first, so without a maintenance editor it ends up empty.
		/// </summary>
		private void storeExportColumns()
		{
			CtrlMaintenancePanel maintPanel = null;
			foreach (var node in this.mTableEditorNodes) {
				var editor = node.EditorPanel as MaintenanceTableEditor;
				if (editor != null) {
					maintPanel = editor.MaintPanel;
					break;
				}
			}

			this.mExportColumns.Clear();

			if (maintPanel == null) return;

			string[] exportColumns = null;
			// Safety modules export a different set of column names.
			if (this.mParameterEditInfo.IsSafetyModule) {
				exportColumns = ExportColumnNames_Safety;
			} else {
                exportColumns = EXPORT_COLUMN_NAMES;
			}

			for (int i = 0; i < exportColumns.Length; i++) {
                DataGridViewColumn column;
				// Three names get new unbound column objects whose DataPropertyName is the export
				// name. Every other name is looked up in the grid as "col" plus the name, so
				// "Address" becomes "colAddress".
				if (exportColumns[i].Equals("ParameterCode")){
					column = new DataGridViewColumn();
					column.Name = "colParamterCode";
					column.HeaderText = "パラメータコード";
					column.DataPropertyName = exportColumns[i];
				}
				else if (exportColumns[i].Equals("RebootFlg")) {
					column = new DataGridViewColumn();
					column.Name = "colRebootFlg";
					column.HeaderText = "電源再投入";
					column.DataPropertyName = exportColumns[i];
				}
				else if (exportColumns[i].Equals("CheckProperty")) {
					column = new DataGridViewColumn();
					column.Name = "colCheckProperty";
					column.HeaderText = "自動機属性";
					column.DataPropertyName = exportColumns[i];
				}
				else {
					column = maintPanel.GridColumns["col" + exportColumns[i]];
				}
				this.mExportColumns.Add(column);
			}
		}

		#region アンプパラメータ領域の読み込みを行います
		/// <summary>
		/// アンプパラメータ領域の読み込みを行います
		/// </summary>
		/// <param name="isWrite">書込動作を目的としたパラメータの読み取りであれば <c>true</c> 、読込動作であれば <c>false</c> を指定します。</param>
		/// <returns>正常に読み込みが終了した場合は <c>true</c> 、致命的なエラーが発生した場合は <c>false</c> を返します。</returns>
		private bool loadAmpParameterAndRefresh(bool isWrite) {
			// On failure, writing is disabled both in this form and in the shared edit info that
			// the editors receive.
			bool ok = this.loadAmpParameter(isWrite);
			if (!ok) {
				this.mParameterWritable = false;
				this.mParameterEditInfo.ParameterWritable = false;
			}

			// Read, export and print items follow the load result. Write-related items follow
			// mParameterWritable, which can be false even after a successful load.
			this.dMenuItem_ExportCsv.Enabled = ok;
			this.dMenuItem_PrintPreview.Enabled = ok;
			this.dMenuItem_Print.Enabled = ok;
			this.dMenuItem_Amp.Enabled = ok;
			this.dMenuItem_AmpParamRead.Enabled = ok;
			this.dMenuItem_AmpParamWrite.Enabled = this.mParameterWritable;
			this.dMenuItem_Utility.Enabled = ok;
			this.dMenuItem_ParamTransferAtoF.Enabled = ok;
			this.dMenuItem_ParamTransferFtoA.Enabled = this.mParameterWritable;
			this.dMenuItem_PasswordSetting.Enabled = this.mParameterWritable;
			this.dMenuItem_ParamCompare.Enabled = ok;

			this.syncToolbarState();

			return ok;
		}
		#endregion

		#region アンプパラメータ領域の読み込みを行います（内部関数）
		/// <summary>
		/// アンプパラメータ領域の読み込みを行います（内部関数）
		/// </summary>
		/// <param name="isWrite">書込動作を目的としたパラメータの読み取りであれば <c>true</c> 、読込動作であれば <c>false</c> を指定します。</param>
		/// <returns>正常に読み込みが終了した場合は <c>true</c> 、致命的なエラーが発生した場合は <c>false</c> を返します。</returns>
		private bool loadAmpParameter(bool isWrite)
		{
			DSParameter dsParameter = this.mParameterEditInfo.ParameterTable.DSParameter;
			DSParameter.TBL_ParameterInfoDataTable paramInfoTable = dsParameter.TBL_ParameterInfo;

			try {
				// カーソルを変更
				this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

				// The progress bar is owned by this form and disposed when the using block ends.
				using (SS00030.FrmProcessBar dProcessBar = new SS00030.FrmProcessBar()) {
					this.AddOwnedForm(dProcessBar);
					dProcessBar.Text = SS00000.ApplicationResourceManager.GetString("SS02000_010");

					StringBuilder loadQueryString = new StringBuilder();
					// For a write, only changed rows are selected, with a null input treated as
					// equal to the current value. For example, current value '10' with a null
					// input compares '10' with '10' and is skipped, while input '12' is selected.
					// For a read, the empty filter selects every row.
					if (isWrite) {
						loadQueryString.Append("ISNULL(" + paramInfoTable.NowValueColumn + ",'')")
							.Append("<>")
							.Append("ISNULL(" + paramInfoTable.InputValueColumn + ",")
							.Append("ISNULL(" + paramInfoTable.NowValueColumn + ",'')")
							.Append(")")
							;
					}
					DataRow[] rows = paramInfoTable.Select(loadQueryString.ToString(), paramInfoTable.AddressColumn.ColumnName + " ASC");

					// The progress bar range is the number of selected rows, taken in ascending
					// address order.
					dProcessBar.MaxValue = rows.Length;
					dProcessBar.Show(this);
					dProcessBar.Value = 0;

					// Init mode is ended in the outer finally block, even on early returns and
					// exceptions.
					dsParameter.BeginInit();
					paramInfoTable.BeginInit();

					// When writing with a motor file, motor parameters are handled before the
					// address requests.
					if (isWrite && this.mParameterEditInfo.MotorFile != null) {
						this.loadAmpMotorParameter(dProcessBar, this.mParameterEditInfo.MotorFile);
					}
					// The result is checked only after input values are cleared and the checksum
					// is loaded, so those steps run even when the requests fail.
					var isAddrReqOk = this.sendAddressRequest(dProcessBar, rows);

					//I/Oコントロールの値は初期化しておく
					foreach (DataRow row in paramInfoTable.Rows) {
						row[paramInfoTable.InputValueColumn] = DBNull.Value;
						row[paramInfoTable.InputValueDisplayStringColumn] = DBNull.Value;
					}
					//パラメータ表示列に「入力値」は変更されたかを示す"変更確認列"も含むので、
					//表示パラメータがない場合でも連動の為行を変更する必要がある

					if (this.mParameterEditInfo.IsSafetyModule) {
						this.dCheckSum.Text = loadCheckSum();
					}

					// Returning here still runs the outer finally block, which ends init mode and
					// restores the cursor.
					if (!isAddrReqOk) return false;
					try {
						// A failure while building display columns is logged and shown as a
						// message, and the load then reports failure.
						this.mParameterEditInfo.ParameterTable.EditRowDisplayColumn(dProcessBar, dProcessBar.MaxValue);
					} catch (Exception ex) {
						LogManager.WriteErrorLog(ex);
						MessageManager.Show(this, "MSG_E021", this.Text);
						return false;
					}
				}

				return true;
			}
			catch (Exception ex) {
				// Any other exception is logged and shown, and the load reports failure.
				LogManager.WriteErrorLog(ex);
				MessageManager.Show(this, ex, this.Text);
				return false;
			}
			finally {
				try {
					// Every exit path resets the written flag, ends init mode and reloads cached
					// motor and system data. Exceptions from these steps are swallowed, so the
					// cursor is restored afterwards.
					this.memoryWritten = false;

					dsParameter.EndInit();
					paramInfoTable.EndInit();
					this.cacheMotorInfoAddr();
					loadSystemInfo();
					motorParamInit();
				} catch { }
				// カーソルをもとに戻す
				this.Cursor = System.Windows.Forms.Cursors.Default;
			}
		}
		#endregion

		#endregion
	}
}
