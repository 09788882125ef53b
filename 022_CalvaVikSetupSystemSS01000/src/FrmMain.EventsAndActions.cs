/*
 * Keeps the main form's side menu, axis selector and child windows in step with the project, its
 * axes and their connection state. Axis events can arrive off the UI thread, so the event handlers
 * marshal them onto the form thread and hand off to the on… action methods. Those methods then
 * call the shared refresh routines: refreshMenuState, updateSideMenu and the axis selector
 * helpers. The side menu is built once in initSideMenu from the mSideMenuItems tree.
 * updateSideMenu then re-syncs that tree, showing only the items whose panel reports itself
 * enabled. chooseAxisExec lets the user pick one axis or a connection status, checks that the
 * choice is connected, and then runs a caller-supplied action.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CalvaVik.SetupSystem.SS00001;
using CalvaVik.SetupSystem.SS00001.Extensions;
using CalvaVik.SetupSystem.SS00001.WinForms;
using CalvaVik.SetupSystem.SS00002;
using CalvaVik.SetupSystem.SS00020;
using CalvaVik.SetupSystem.SS00090;
using CalvaVik.SetupSystem.SS00100;
using CalvaVik.SetupSystem.SS00500;
using CalvaVik.SetupSystem.SS01000.Properties;
using CalvaVik.SetupSystem.SS01001;
using CalvaVik.SetupSystem.SS01002;
using CalvaVik.SetupSystem.SS01012;
using CalvaVik.SetupSystem.SS01023;
using CalvaVik.SetupSystem.SS04200;
using CalvaVik.SetupSystem.SS09000;

namespace CalvaVik.SetupSystem.SS01000
{
  /// <summary> メインフォーム </summary>
  public partial class FrmMain : Form
  {


    #region " Events "

    /// <summary> 軸の接続状態変更通知 </summary>
    /// <param name="sender">送信元</param>
    /// <param name="e">イベント引数</param>
    private void axis_ConnectStateChanged(object sender, EventArgs e)
    {
      // Connection changes can be raised from a non-UI thread, and controls may only be touched on
      // the thread that created the form's handle.
      if (this.InvokeRequired)
      {
        MethodInvoker mi = null;
        mi = () => onAxisStateChanged((AxisManager)sender);
        // BeginInvoke queues the update and returns at once, so the raising thread never waits on
        // the UI. Because the call is queued, it can run after the form is closed;
        // onAxisStateChanged checks for that.
        this.BeginInvoke(mi);
      }
      else
      {
        onAxisStateChanged((AxisManager)sender);
      }
    }

    /// <summary> 軸選択変更の通知 </summary>
    /// <param name="sender">送信元</param>
    /// <param name="e">軸選択変更イベント引数</param>
    private void mFunctionManager_AxisSelectChanged(object sender, AxisChangedEventArgs e)
    {
      // Unlike the connection handler, this uses Invoke, which blocks the raising thread until the
      // UI refresh for the new selection has finished.
      if (this.InvokeRequired)
      {
        MethodInvoker mi = null;
        mi = () => onAxisSelectChanged();
        this.Invoke(mi);
      }
      else
      {
        onAxisSelectChanged();
      }
    }

    #endregion

    #region " Actions "

    /// <summary> 表示モード変更時の動作 </summary>
    private void onOperationLevelChanged()
    {
      // The form may already be disposed or may have no handle yet when this runs. Touching the
      // controls then would throw.
      if(this.IsDisposed || !this.IsHandleCreated) return;

      // ダイレクトメモリ表示制御
      setVisibleDirectMemoryMenu();

      // サイドメニュー再生成
      updateSideMenu();

      // 全子ウィンドウを閉じる
      this.mFunctionManager.ChildClose(typeof(FrmSS09000));
    }

    /// <summary> プロジェクト変更前の動作 </summary>
    /// <returns>変更後キャンセル:true/あるいは変更を続行するならfalse</returns>
    private bool onBeforeProjectChange()
    {
      bool isCancel = false;

      // The manager returns false when a child window refuses to close. In that case the project
      // change is cancelled, so no child window stays bound to the old project.
      if(!this.mFunctionManager.ChildClose(string.Empty, FrmSS00101.ChildCloseReason.DoubleOpenAxis))
      {
        isCancel = true;
      }

      return isCancel;
    }

    /// <summary> 現在プロジェクトの変更時の処理 </summary>
    private void onCurrentProjectChanged()
    {
      // These subscriptions target the project manager that is current at this moment. They are
      // made each time the current project changes.
      this.mFunctionManager.ProjectManager.ProjectSaved += new EventHandler(ProjectManager_ProjectSaved);
      this.mFunctionManager.ProjectManager.AxisInfo.ProjectDataChanged += new EventHandler<ProjectDataChangedEventArgs>(AxisInfo_ProjectDataChanged);

      // The selector is reset before it is synced, so that it is rebuilt from the new project's
      // axes before the current selection is applied to it.
      refreshMenuState();
      resetAxisSelector();
      syncAxisSelector();
      updateSideMenu();

      // Hooks connection events for every axis of the new project, so that later connects and
      // disconnects reach axis_ConnectStateChanged.
      listenAllAxisState();
      resetFormTitle();
    }

    /// <summary> プロジェクト保存時の処理 </summary>
    private void onProjectSaved()
    {
      resetFormTitle();
    }

    /// <summary> 軸割り当て変更の通知 </summary>
    private void onAxisAssignChanged()
    {
      // Assignment changes can arrive while the form is closing or before its handle exists. Both
      // cases are skipped.
      if(this.IsDisposed || !this.IsHandleCreated) return;

      resetAxisSelector();
      syncAxisSelector();
      refreshMenuState();

      listenAllAxisState();
    }

    /// <summary> 軸情報の変更の通知 </summary>
    /// <param name="e">軸情報変更イベント引数</param>
    private void onProjectDataChanged(ProjectDataChangedEventArgs e)
    {
      // Each action is handled differently. New closes every child window, Delete closes only the
      // windows of the deleted axis, and Update only refreshes that axis's selector entry.
      switch (e.Action)
      {
        case ProjectDataChangedEventArgs.DataChangedAction.Connected:
          // Removing the handler before adding it keeps exactly one subscription, even when
          // Connected is reported more than once for the same axis object.
          e.Axis.ConnectStateChanged -= new EventHandler(this.axis_ConnectStateChanged);
          e.Axis.ConnectStateChanged += new EventHandler(this.axis_ConnectStateChanged);
          break;

        case ProjectDataChangedEventArgs.DataChangedAction.New:
          this.mFunctionManager.ChildClose(string.Empty, FrmSS00101.ChildCloseReason.ProjectDataChanged);
          break;

        case ProjectDataChangedEventArgs.DataChangedAction.Delete:
          this.mFunctionManager.ChildClose(e.Axis.AxisNo, FrmSS00101.ChildCloseReason.ProjectDataChanged);
          break;

        case ProjectDataChangedEventArgs.DataChangedAction.Update:
          updateAxisSelector(e.Axis);
          break;

        default:
          break;
      }
    }

    /// <summary> 軸状態変更時処理 </summary>
    /// <param name="axis">状態を変更した軸</param>
    private void onAxisStateChanged(AxisManager axis)
    {
      // This also catches delegates queued with BeginInvoke that run after the form has been
      // closed.
      if(this.IsDisposed || !this.IsHandleCreated) return;

      // Windows that belong to a disconnected axis are closed before the menus refresh, so no open
      // window keeps working on an offline axis.
      if(!axis.IsConnected)
      {
        this.mFunctionManager.ChildClose(axis.AxisNo, FrmSS00101.ChildCloseReason.AxisDisconnected);
      }

      refreshMenuState();
      updateSideMenu();
      updateAxisSelector(axis);

      // The first axis to connect while nothing is selected becomes the current axis. A later
      // connection does not take the selection away from an axis that is already chosen.
      if(axis.IsConnected && this.mFunctionManager.CurrentAxis == null)
      {
        this.mFunctionManager.SelectAxis(axis.AxisNo);
      }
    }

    /// <summary> 機能軸選択変更時の動作 </summary>
    private void onAxisSelectChanged()
    {
      refreshMenuState();
      updateSideMenu();

      syncAxisSelector();
    }

    #endregion

    // ****************
    // メソッド

    #region " Side Menu "

    /// <summary> サイドメニューの初期化 </summary>
    private void initSideMenu()
    {
      // Sets the look of the tree: the row height, the indent, and face images and colours for
      // each button state. Sub-items can override these per node in registMenuItem.
      dFunctionMenu.Indent = 19;
      dFunctionMenu.ItemHeight = 40;
      dFunctionMenu.FullRowSelect = true;
      dFunctionMenu.BorderStyle = BorderStyle.None;

      dFunctionMenu.ExpandedImage = Resources.MenuGroup_Expanded;
      dFunctionMenu.CollapsedImage = Resources.MenuGroup_Collapsed;

      var face = Resources.FunctionMenuItemFace;
      var faceSub = Resources.FunctionMenuItemFaceSub;
      dFunctionMenu.FaceInfo.Size = face.Size;
      dFunctionMenu.FaceInfo.StatusImage[ButtonTreeFaceInfo.FaceStatus.Normal] = face;
      dFunctionMenu.FaceInfo.StatusColor[ButtonTreeFaceInfo.FaceStatus.Disabled] = SideMenuFace_DisableColor;
      dFunctionMenu.FaceInfo.StatusColor[ButtonTreeFaceInfo.FaceStatus.Selected] = SideMenuFace_SelectedColor;
      dFunctionMenu.FaceInfo.StatusColor[ButtonTreeFaceInfo.FaceStatus.Hovered] = SideMenuFace_HoverColor;

      // サイドメニュー定義
      dFunctionMenu.Nodes.Clear();

      // Top-level items are registered in display order. syncSideMenu later inserts the visible
      // nodes in this same order.
      registMenuItem(null, "Project", Resources.FuncMenuLabel_Project, Resources.MenuSymbol_Projoect, null, new ProjectPanel());                     // プロジェクト
      registMenuItem(null, "Communication", Resources.FuncMenuLabel_Communication, Resources.MenuSymbol_Communication, null, new CommunicationPanel());   // 通信設定
      registMenuItem(null, "Parameter", Resources.FuncMenuLabel_Parameter, Resources.MenuSymbol_Parameter, null, new ParameterPanel());               // パラメータ
      registMenuItem(null, "Monitor", Resources.FuncMenuLabel_Monitor, Resources.MenuSymbol_Monitor, null, new MonitorPanel());                     // モニタ
      registMenuItem(null, "Diagnose", Resources.FuncMenuLabel_Diagnose, Resources.MenuSymbol_Diagnose, null, new DiagnosePanel());                 // 診断・履歴
      registMenuItem(null, "TestOperation", Resources.FuncMenuLabel_TestOperation, Resources.MenuSymbol_TestOperation, null, new OperationPanel());     // テスト運転
      registMenuItem(null, "Adjustment", Resources.FuncMenuLabel_Adjustment, Resources.MenuSymbol_Adjustment, null, new AdjustmentPanel());           // 調整
      registMenuItem(null, "AutoTuning", Resources.FuncMenuLabel_AutoTuning, Resources.MenuSymbol_AutoTuning, null, new TuningPanel());               // オートチューニング
      registMenuItem(null, "Measurement", Resources.FuncMenuLabel_Measurement, Resources.MenuSymbol_Measurement, null, new MeasurementPanel());       // 計測機能
      registMenuItem(null, "DirectMemory", Resources.FuncMenuLabel_DirectMemory, Resources.MenuSymbol_DirectMemory, null, new DirectMemoryPanel());   // ダイレクトメモリ
      registMenuItem(null, "DataFile", Resources.FuncMenuLabel_DataFile, Resources.MenuSymbol_DataFile, null, new DataFilePanel());                 // データファイル

      // These resolve their parent by name, so the DataFile item must be registered before them.
      // Each is given the smaller sub-item face.
      registMenuItem("DataFile", "DataFile_Parameter", Resources.FuncMenuLabel_DataFile_Parameter, Resources.MenuSymbol_DataFile_Parameter, faceSub, new ParameterDataFilePanel());                   // データファイル/パラメータ
      registMenuItem("DataFile", "DataFile_FunctinoParameter", Resources.FuncMenuLabel_DataFile_FuncParameter, Resources.MenuSymbol_DataFile_FuncParameter, faceSub, new FuncParamDataFilePanel()); // データファイル/ファンクションパラメータ
      registMenuItem("DataFile", "DataFile_Diagnose", Resources.FuncMenuLabel_DataFile_Diagnose, Resources.MenuSymbol_DataFile_Diagnose, faceSub, new DiagnoseDataFilePanel());                       // データファイル/診断データ
      registMenuItem("DataFile", "DataFile_MeasureTrace", Resources.FuncMenuLabel_DataFile_MeasureTrace, Resources.MenuSymbol_DataFile_MeasureTrace, faceSub, new OperationTraceDataFilePanel());     // データファイル/計測トレースデータ
      registMenuItem("DataFile", "DataFile_MeasureScroll", Resources.FuncMenuLabel_DataFile_MeasureScroll, Resources.MenuSymbol_DataFile_MeasureScroll, faceSub, new OperationScrollDataFilePanel()); // データファイル/計測スクロールデータ
      registMenuItem("DataFile", "DataFile_MeasureAnalysis", Resources.FuncMenuLabel_DataFile_MeasureAnalysis, Resources.MenuSymbol_DataFile_MeasureAnalysis, faceSub, new SystemAnalysisDataFilePanel()); // データファイル/システム解析データ
      registMenuItem("DataFile", "DataFile_DriveRecorder", Resources.FuncMenuLabel_DataFile_DriveRecorder, Resources.MenuSymbol_DataFile_DriveRecorder, faceSub, new DriveRecorderDataFilePanel()); // データファイル/ドライブレコーダデータ
      registMenuItem("DataFile", "DataFile_DFT", Resources.FuncMenuLabel_DataFile_DFT, Resources.MenuSymbol_DataFile_DFT, faceSub, new DftDataFilePanel());                                       // データファイル/DFTデータ

      // クリック挙動の調整
      dFunctionMenu.MouseDown += (object sender, MouseEventArgs arg) => 
      {
        // On a parent node, a click anywhere in the row selects it. A click on the expand/collapse
        // toggle is left alone, so the toggle still only expands or collapses.
        TreeNode filterNode = dFunctionMenu.GetNodeAt(arg.Location);
        if(filterNode != null && 0 < filterNode.Nodes.Count)
        {
          // 親ノードならクリック判定を「トグル」マークであってもクリック領域を左右いっぱいにする。
          TreeViewHitTestInfo hitTest = dFunctionMenu.HitTest(arg.Location);
          if(hitTest.Location == TreeViewHitTestLocations.PlusMinus)
          {
            return;
          }

          // The custom open/close area is checked as well as the standard PlusMinus hit test,
          // since the button-style node may draw its own toggle.
          Rectangle? toggleArea = dFunctionMenu.GetNodeOpenCloseArea(filterNode);
          if(toggleArea != null)
          {
            if(toggleArea.Value.Contains(arg.Location) == true)
            {
              return;
            }
          }

          dFunctionMenu.SelectedNode = filterNode;
        }
      };

      // NODEの展開折りたたみによって、TreeViewのスクロール位置がリセットされるので、キープしてやる
      TreeNode beforeExpandTopNode = null;
      // Each handler pair shares a captured local. The Before handler saves the top visible node,
      // and the After handler restores it, because expanding, collapsing or selecting resets the
      // tree's scroll position.
      dFunctionMenu.BeforeExpand += (object sender, TreeViewCancelEventArgs arg) => 
      {
        beforeExpandTopNode = dFunctionMenu.TopNode;
      };
      dFunctionMenu.AfterExpand += (object sender, TreeViewEventArgs arg) => 
      {
        dFunctionMenu.TopNode = beforeExpandTopNode;
      };

      TreeNode beforeCollapseTopNode = null;
      dFunctionMenu.BeforeCollapse += (object sender, TreeViewCancelEventArgs arg) => 
      {
        beforeCollapseTopNode = dFunctionMenu.TopNode;
      };
      dFunctionMenu.AfterCollapse += (object sender, TreeViewEventArgs arg) => 
      {
        dFunctionMenu.TopNode = beforeCollapseTopNode;
      };

      TreeNode beforeSelectedTopNode = null;
      dFunctionMenu.BeforeSelect += (object sender, TreeViewCancelEventArgs arg) =>
      {
        beforeSelectedTopNode = dFunctionMenu.TopNode;
      };

      dFunctionMenu.AfterSelect += (object sender, TreeViewEventArgs arg) =>
      {
        // Selecting a node swaps its panel into the right-hand area. Only one panel is hosted at a
        // time, and the previous one is removed, not disposed.
        if(arg.Node != null)
        {
          FuncMenuItem menuItem = arg.Node.Tag as FuncMenuItem;
          if(menuItem != null)
          {
            try
            {
              // Redraw and layout are suspended during the swap to avoid flicker. The finally
              // block restores both even if adding the panel throws.
              dPanelAxisSplitter.SetRedraw(false);

              dPanelAxisSplitter.Panel2.SuspendLayout();
              dPanelAxisSplitter.Panel2.Controls.Clear();
              // Scrolling is reset to the origin so that the new panel appears from its top-left
              // corner, not at the scroll offset the previous panel left behind.
              dPanelAxisSplitter.Panel2.AutoScrollPosition = new Point(0, 0);

              menuItem.Panel.Location = new Point(0, 0);
              dPanelAxisSplitter.Panel2.Controls.Add(menuItem.Panel);
            }
            finally
            {
              dPanelAxisSplitter.Panel2.ResumeLayout();
              dPanelAxisSplitter.SetRedraw(true);
            }
          }
        }

        dFunctionMenu.TopNode = beforeSelectedTopNode;
      };

      // メニューを更新
      updateSideMenu();

      // データファイルメニューを初期状態では展開表示しておく
      TreeNode n = dFunctionMenu.Nodes["DataFile"] as TreeNode;
      // The DataFile node is absent when all of its items and children are disabled, so it can't
      // always be expanded.
      if(n != null)
      {
        n.Expand();
      }
    }

    /// <summary> サイドメニューアイテムの登録 </summary>
    /// <param name="parentName">親となるアイテム名</param>
    /// <param name="name">アイテム名</param>
    /// <param name="label">表示名テキスト</param>
    /// <param name="iconImage">アイコン画像</param>
    /// <param name="faceImage">面画像</param>
    /// <param name="panel">実行機能</param>
    private void registMenuItem(string parentName, string name, string label, Image iconImage, Image faceImage, PanelBase panel)
    {
      // Items go to the top-level list unless a top-level item matches parentName. If no item
      // matches, the new item is also added at top level. Only one level of nesting is resolved
      // here.
      List<FuncMenuItem> applyItems = this.mSideMenuItems;
      if(parentName != null)
      {
        foreach(FuncMenuItem parentItem in this.mSideMenuItems)
        {
          if(parentItem.Name == parentName)
          {
            if(parentItem.Childs == null) parentItem.Childs = new List<FuncMenuItem>();
            applyItems = parentItem.Childs;
            break;
          }
        }
      }

      // Names are only checked for duplicates among siblings of the same list. Two items under
      // different parents may share a name.
      if(applyItems.Exists(item => item.Name == name))
      {
        // 名前が既存と重複。設定が間違えてる。
        throw new SetupApplicationException("Item name dupulication.");
      }

      // 機能画面へのマネージャ設定
      panel.FunctionManager = this.mFunctionManager;

      // The panel is created once here and kept for the form's lifetime. It is reused on every
      // later selection.
      FuncMenuItem menuItem = new FuncMenuItem(name, label, iconImage, panel);
      if(faceImage != null)
      {
        menuItem.MenuNode.FaceInfo.Size = faceImage.Size;
        menuItem.MenuNode.FaceInfo.StatusImage[ButtonTreeFaceInfo.FaceStatus.Normal] = faceImage;
        menuItem.MenuNode.FaceInfo.StatusColor[ButtonTreeFaceInfo.FaceStatus.Disabled] = SideMenuFace_DisableColor;
        menuItem.MenuNode.FaceInfo.StatusColor[ButtonTreeFaceInfo.FaceStatus.Selected] = SideMenuFace_SelectedColor;
        menuItem.MenuNode.FaceInfo.StatusColor[ButtonTreeFaceInfo.FaceStatus.Hovered] = SideMenuFace_HoverColor;

      }

      applyItems.Add(menuItem);
    }

    /// <summary> 渡された画像に任意の色を重ねたイメージを返します </summary>
    /// <param name="orgImage">元となる画像</param>
    /// <param name="maskColor">マスクしたい色</param>
    /// <returns>マスクした画像</returns>
    private Image makeBlendedImage(Image orgImage, Color maskColor)
    {
      // Works on a copy, so the original image is unchanged. The colour's alpha decides how much
      // of the original shows through: an opaque colour covers it fully.
      Image outImage = new Bitmap(orgImage);
      using(Graphics g = Graphics.FromImage(outImage))
      {
        GraphicsUnit u = GraphicsUnit.Pixel;
        g.FillRectangle(new SolidBrush(maskColor), outImage.GetBounds(ref u));
      }

      return outImage;
    }

    /// <summary> サイドメニューの更新 </summary>
    private void updateSideMenu()
    {
      // The two suppressors stop painting while nodes are inserted and removed. They are released
      // in reverse order when the block ends.
      using(new RedrawSuppressor(dFunctionMenu))
      using(new TreeRedrawSuppressor(dFunctionMenu))
      {
        syncSideMenu(dFunctionMenu.Nodes, this.mSideMenuItems);

        // When the selected node was hidden, syncSideMenu clears the selection. The first visible
        // top node then becomes selected, which shows its panel.
        if(dFunctionMenu.SelectedNode == null && 0 < dFunctionMenu.Nodes.Count)
        {
          dFunctionMenu.SelectedNode = dFunctionMenu.Nodes[0];
        }
      }
    }

    /// <summary> サイドメニュー内容のツリーへの再生成 </summary>
    /// <param name="applyBranch">生成対象ツリー</param>
    /// <param name="syncItems">同期するサイドメニューアイテム</param>
    /// <returns>追加が行われたらtrue</returns>
    private bool syncSideMenu(TreeNodeCollection applyBranch, List<FuncMenuItem> syncItems)
    {
      // addCount is the insertion index for the next visible node, which keeps visible nodes in
      // registration order. Example: with items A on, B off and C on, A goes in at 0, B is
      // removed, and C goes in at 1.
      int addCount = 0;
      foreach(FuncMenuItem item in syncItems)
      {
        // RefreshItems is called on every item on each sync, and its result decides whether the
        // item is enabled.
        bool curEnable = item.Panel.RefreshItems(); // パネルの初期化中に、項目の切り替えが発生するので、ここで実行。

        bool childEnable = false;
        ButtonTreeNode menuNode = item.MenuNode;
        menuNode.Enabled = curEnable;
        menuNode.Name = item.Name;
        menuNode.Text = item.Label;
        menuNode.SymbolImage = item.IconImage;
        menuNode.Tag = item;

        if(item.Childs != null)
        {
          childEnable = syncSideMenu(menuNode.Nodes, item.Childs);
        }

        // A parent stays in the tree when its own panel is disabled but at least one child is
        // visible. The child recursion reports this through childEnable.
        if(curEnable || childEnable)
        {
          if(!applyBranch.Contains(menuNode))
          {
            applyBranch.Insert(addCount, menuNode);
          }
          ++addCount;
        }
        else
        {
          // The selection is cleared before the node is removed, so updateSideMenu can pick a new
          // one.
          if(dFunctionMenu.SelectedNode == menuNode) dFunctionMenu.SelectedNode = null;
          applyBranch.Remove(menuNode);
        }
      }

      // The result reports whether this branch has any node left, not whether a node was just
      // added.
      return 0 < applyBranch.Count;
    }

    #endregion

    #region " 軸選択ダイアログ "

    /// <summary> 軸選択ダイアログの表示と実行処理 </summary>
    /// <param name="chooseOption">選択オプション</param>
    /// <param name="axisProbe">候補抽出処理</param>
    /// <param name="execActoin">選択後の実行処理、第1引数は軸名, 接続ステータスの選択はstring.Empty</param>
    /// <returns> 選択キャンセルならfalse </returns>
    private bool chooseAxisExec(ChooseAxis chooseOption, Predicate<AxisManager> axisProbe, Action<string> execActoin)
    {
      // Flags tell the dialog whether to offer the Online and Offline status entries alongside
      // individual axes.
      bool withOnline = (chooseOption & ChooseAxis.WithOnline) == ChooseAxis.WithOnline;
      bool withOffline = (chooseOption & ChooseAxis.WithOffline) == ChooseAxis.WithOffline;

      List<AxisManager> applyAxises = new List<AxisManager>();
      // The caller's predicate decides which axes of the current project may be chosen.
      foreach(AxisManager axis in this.mFunctionManager.ProjectManager.AxisInfo.Values)
      {
        if(axisProbe(axis))
        {
          applyAxises.Add(axis);
        }
      }

      // 対象となる軸がない場合。
      if(applyAxises.Count <= 0)
      {
        // オフラインのみダイアログ表示は必要ないので選択肢がなければ終了
        if(!withOffline) return false;

        // オフラインを排除して他軸を表示
        withOnline = false;
      }

      // The current axis is passed as the initial selection. It stays null when no axis is
      // selected.
      ArrayList axisList = new ArrayList(applyAxises.Select(axis => axis.AxisNo).ToArray());
      string selectedAxis = null;
      if(this.mFunctionManager.CurrentAxis != null)
      {
        selectedAxis = this.mFunctionManager.CurrentAxis.AxisNo;
      }

      // 軸選択ダイアログの作成と実行
      using(FrmSS01023 dlgSelAxis = new FrmSS01023(axisList, selectedAxis, withOnline, withOffline))
      {
        DialogResult dlgResult = dlgSelAxis.ShowDialog(this);
        if(dlgResult != DialogResult.OK)
        {
          return false;
        }

        selectedAxis = dlgSelAxis.SelectedValue;
      }

      // ネットワーク接続ステータス選択の確認
      bool isConnected = true;
      // The dialog returns "Online", "Offline" or an axis number. "Online" needs at least one
      // candidate axis to be connected, and "Offline" needs no connection check.
      if(selectedAxis == "Online")
      {
        isConnected = applyAxises.Any(axis => axis.IsConnected == true);
      }
      else if(selectedAxis != "Offline")
      {
        // A value that matches none of the candidates gives FirstOrDefault's false, and so it is
        // treated as not connected.
        isConnected = applyAxises.Where(axis => axis.AxisNo == selectedAxis).Select(axis => axis.IsConnected).FirstOrDefault();
      }

      // An unconnected choice shows the MSG_01000_W002 warning and ends without running the
      // action.
      if(!isConnected)
      {
        MessageManager.Show(this, "MSG_01000_W002", this.mApplicationName, new string[0]);
        return false;
      }

      // The raw dialog value is passed on, so the action receives "Online", "Offline" or an axis
      // number.
      execActoin.Invoke(selectedAxis);

      return true;
    }

    #endregion

  }
}
