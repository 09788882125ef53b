/*
 * Builds and runs the main form's side menu. initSideMenu styles the dFunctionMenu tree and
 * registers the top-level function items, plus a nested group under the data-file item, through
 * registMenuItem. registMenuItem stores each item in mSideMenuItems, not directly in the tree.
 * updateSideMenu then calls syncSideMenu, which asks each item's panel through RefreshItems
 * whether it applies and inserts or removes tree nodes to match. The visible tree is therefore
 * always derived from the item list, so registration must come before the first update. Selecting
 * a node places that item's panel in the right half of dPanelAxisSplitter, and handlers keep the
 * tree's scroll position steady. The file also holds the axis-choice dialog flow, the help lookup
 * and Dispose.
 */
using CalvaVik.SetupSystem.SS00000;
using CalvaVik.SetupSystem.SS00001;
using CalvaVik.SetupSystem.SS00001.Extensions;
using CalvaVik.SetupSystem.SS00001.WinForms;
using CalvaVik.SetupSystem.SS00002;
using CalvaVik.SetupSystem.SS00010;
using CalvaVik.SetupSystem.SS00020;
using CalvaVik.SetupSystem.SS00030;
using CalvaVik.SetupSystem.SS00090;
using CalvaVik.SetupSystem.SS00500;
using CalvaVik.SetupSystem.SS00510;
using CalvaVik.SetupSystem.SS01002;
using CalvaVik.SetupSystem.SS01023;
using CalvaVik.SetupSystem.SS09000;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace CalvaVik.SetupSystem.SS01000
{
  /// <summary>
  /// メインパネル
  /// </summary>
  public partial class FrmMain : Form
  {
    #region サイドメニュー部分
    
    /// <summary>
    /// サイドメニュー
    /// </summary>
    private void initSideMenu()
    {
      #region サイドメニュー・レイアウト初期化

      dFunctionMenu.ExpandedImage = Properties.Resources.MenuGroup_Expanded;
      dFunctionMenu.CollapsedImage = Properties.Resources.MenuGroup_Collapsed;

      // Top-level items pass null as their face image and keep the menu-wide face set here. Only
      // the data-file children get the separate sub-face image.
      var faceOrgImage = Properties.Resources.FunctionMenuItemFace;
      var faceOrgImage_Sub = Properties.Resources.FunctionMenuItemFaceSub;
      // The face size is taken from the resource image, so changing the bitmap changes the button
      // size.
      dFunctionMenu.FaceInfo.Size = faceOrgImage.Size;
      dFunctionMenu.FaceInfo.StatusImage[ButtonTreeFaceInfo.FaceStatus.Normal]   = faceOrgImage;
      dFunctionMenu.FaceInfo.StatusColor[ButtonTreeFaceInfo.FaceStatus.Disable] = SideMenuFace_DisableColor;
      dFunctionMenu.FaceInfo.StatusColor[ButtonTreeFaceInfo.FaceStatus.Selected] = SideMenuFace_SelectedColor;
      dFunctionMenu.FaceInfo.StatusColor[ButtonTreeFaceInfo.FaceStatus.Hover]    = SideMenuFace_HoverColor;
      
      // 目次を削除
      dFunctionMenu.Nodes.Clear();

      // プロジェクト
      registMenuItem(
        null, PANELNAME_Project,
        Properties.Resources.FuncMenuLabel_Project, Properties.Resources.MenuSymbol_Projoect,
        null,
        new ProjectPanel()
      );

      // 通信設定
      registMenuItem(
        null, PANELNAME_Communication,
        Properties.Resources.FuncMenuLabel_Communication, Properties.Resources.MenuSymbol_Communication,
        null,
        new CommunicationPanel()
      );

      // パラメータ
      registMenuItem(
        null, PANELNAME_Parameter,
        Properties.Resources.FuncMenuLabel_Parameter, Properties.Resources.MenuSymbol_Parameter,
        null,
        new ParameterPanel()
      );

      // 監視
      registMenuItem(
        null, PANELNAME_Monitor,
        Properties.Resources.FuncMenuLabel_Monitor, Properties.Resources.MenuSymbol_Monitor,
        null,
        new MonitorPanel()
      );

      // 診断
      registMenuItem(
        null, PANELNAME_Diagnose,
        Properties.Resources.FuncMenuLabel_Diagnose, Properties.Resources.MenuSymbol_Diagnose,
        null,
        new DiagnosePanel()
      );

      // テスト運転
      registMenuItem(
        null, PANELNAME_TestOperation,
        Properties.Resources.FuncMenuLabel_TestOperation, Properties.Resources.MenuSymbol_TestOperation,
        null,
        new OperationPanel()
      );

      // 機能調整
      registMenuItem(
        null, PANELNAME_Adjustment,
        Properties.Resources.FuncMenuLabel_Adjustment, Properties.Resources.MenuSymbol_Adjustment,
        null,
        new AdjustmentPanel()
      );

      // 自動調整
      registMenuItem(
        null, PANELNAME_AutoTuning,
        Properties.Resources.FuncMenuLabel_AutoTuning, Properties.Resources.MenuSymbol_AutoTuning,
        null,
        new TuningPanel()
      );

      // 計測
      registMenuItem(
        null, PANELNAME_Measurement,
        Properties.Resources.FuncMenuLabel_Measurement, Properties.Resources.MenuSymbol_Measurement,
        null,
        new MeasurementPanel()
      );

      // 点線情報
      registMenuItem(
        null, PANELNAME_PointData,
        Properties.Resources.FuncMenuLabel_PointData, Properties.Resources.MenuSymbol_PointData,
        null,
        new PointDataPanel()
      );

      // 各種ツール
      registMenuItem(
        null, PANELNAME_Tools,
        Properties.Resources.FuncMenuLabel_Tools, Properties.Resources.MenuSymbol_Tools,
        null,
        new ToolsPanel()
      );

      // ダイレクトメモリ
      registMenuItem(
        null, PANELNAME_DirectMemory,
        Properties.Resources.FuncMenuLabel_DirectMemory, Properties.Resources.MenuSymbol_DirectMemory,
        null,
        new DirectMemoryPanel()
      );

      // ファイルパネル
      registMenuItem(
        null, PANELNAME_DataFile,
        Properties.Resources.FuncMenuLabel_DataFile, Properties.Resources.MenuSymbol_DataFile,
        null,
        new DataFilePanel()
      );
      {
        // パラメータ
        registMenuItem(
          PANELNAME_DataFile, PANELNAME_DataFile_Parameter,
          Properties.Resources.FuncMenuLabel_DataFile_Parameter, Properties.Resources.MenuSymbol_DataFile_Parameter,
          faceOrgImage_Sub,
          new ParameterDataFilePanel()
        );

        // 診断
        registMenuItem(
          PANELNAME_DataFile, PANELNAME_DataFile_Diagnose,
          Properties.Resources.FuncMenuLabel_DataFile_Diagnose, Properties.Resources.MenuSymbol_DataFile_Diagnose,
          faceOrgImage_Sub,
          new DiagnoseDataFilePanel()
        );

        // 運転データトレース
        registMenuItem(
          PANELNAME_DataFile, PANELNAME_DataFile_MeasureTrace,
          Properties.Resources.FuncMenuLabel_DataFile_MeasureTrace, Properties.Resources.MenuSymbol_DataFile_MeasureTrace,
          faceOrgImage_Sub,
          new OperationTraceDataFilePanel()
        );

        // 走行波形スクロール
        registMenuItem(
          PANELNAME_DataFile, PANELNAME_DataFile_MeasureScroll,
          Properties.Resources.FuncMenuLabel_DataFile_MeasureScroll, Properties.Resources.MenuSymbol_DataFile_MeasureScroll,
          faceOrgImage_Sub,
          new OperationScrollDataFilePanel()
        );

        // 解析
        registMenuItem(
          PANELNAME_DataFile, PANELNAME_DataFile_MeasureAnalysis,
          Properties.Resources.FuncMenuLabel_DataFile_MeasureAnalysis, Properties.Resources.MenuSymbol_DataFile_MeasureAnalysis,
          faceOrgImage_Sub,
          new SystemAnalysisDataFilePanel()
        );

        // 能動記録
        registMenuItem(
          PANELNAME_DataFile, PANELNAME_DataFile_DriveRecorder,
          Properties.Resources.FuncMenuLabel_DataFile_DriveRecorder, Properties.Resources.MenuSymbol_DataFile_DriveRecorder,
          faceOrgImage_Sub,
          new DriveRecorderDataFilePanel()
        );

        // DFT解析
        registMenuItem(
          PANELNAME_DataFile, PANELNAME_DataFile_DFT,
          Properties.Resources.FuncMenuLabel_DataFile_DFT, Properties.Resources.MenuSymbol_DataFile_DFT,
          faceOrgImage_Sub,
          new DftDataFilePanel()
        );

        // パラメータ比較結果
        registMenuItem(
          PANELNAME_DataFile, PANELNAME_DataFile_ParamCompResult,
          Properties.Resources.FuncMenuLabel_DataFile_ParamCompResult, Properties.Resources.MenuSymbol_DataFile_ParamCompResult,
          faceOrgImage_Sub,
          new ParamCompResultDataFilePanel()
        );

        // 監視スナップショット
        registMenuItem(
          PANELNAME_DataFile, PANELNAME_DataFile_MonitorSnapShot,
          Properties.Resources.FuncMenuLabel_DataFile_MonitorSnapShot, Properties.Resources.MenuSymbol_DataFile_MonitorSnapShot,
          faceOrgImage_Sub,
          new MonitorSnapShotPanel()
        );

        // 点線数情報
        registMenuItem(
          PANELNAME_DataFile, PANELNAME_DataFile_PointData,
          Properties.Resources.FuncMenuLabel_DataFile_PointData, Properties.Resources.MenuSymbol_DataFile_PointData,
          faceOrgImage_Sub,
          new PointDataFilePanel()
        );
      }
      #endregion


      #region サイドメニュー・イベント設定

      // サイドメニュー・クリックイベント
      dFunctionMenu.MouseDown += (sender, arg) =>
      {
        // Only nodes with children are handled here, and they are selected on mouse down anywhere
        // on the row. Leaf nodes are left to the tree's default selection behaviour.
        var node = dFunctionMenu.GetNodeAt(arg.Location);
        if ((node != null) && (0 < node.Nodes.Count))
        {
          var hitTest = dFunctionMenu.HitTest(arg.Location);
          // A click on the plus/minus glyph must only toggle expansion, so selection is skipped.
          if (hitTest.Location == TreeViewHitTestLocations.PlusMinus)
          {
            return;
          }

          // A null area means the node has no custom open/close region, so the click falls through
          // to selection. A click inside the region only toggles the group.
          var nodeOpenCloseArea = dFunctionMenu.GetNodeOpenCloseArea(node);
          if (nodeOpenCloseArea != null)
          {
            if (nodeOpenCloseArea.Value.Contains(arg.Location))
            {
              return;
            }
          }

          dFunctionMenu.SelectedNode = node;
        }
      };

      #region ノード展開/折り畳み時のスクロール位置制御
      
      // スクロールバーの上移動を禁止
      TreeNode beforeExpandTopNode = null;
      // The captured locals live as long as the handlers and are shared between each Before/After
      // pair. The Before event records the first visible node and the After event restores it, so
      // expanding a group never scrolls the list.
      dFunctionMenu.BeforeExpand += (sender, arg) =>
      {
        beforeExpandTopNode = dFunctionMenu.TopNode;
      };
      dFunctionMenu.AfterExpand += (sender, arg) =>
      {
        dFunctionMenu.TopNode = beforeExpandTopNode;
      };

      TreeNode beforeCollapseTopNode = null;
      dFunctionMenu.BeforeCollapse += (sender, arg) =>
      {
        beforeCollapseTopNode = dFunctionMenu.TopNode;
      };
      dFunctionMenu.AfterCollapse += (sender, arg) =>
      {
        dFunctionMenu.TopNode = beforeCollapseTopNode;
      };

      // The top node captured here is restored at the end of AfterSelect. This undoes any
      // scrolling the tree does to bring the selected node into view.
      TreeNode beforeSelectedTopNode = null;
      dFunctionMenu.BeforeSelect += (sender, arg) =>
      {
        beforeSelectedTopNode = dFunctionMenu.TopNode;
      };
      #endregion
      
      // サイドメニュー ノード選択後イベント
      dFunctionMenu.AfterSelect += (sender, arg) =>
      {
        if (arg.Node != null)
        {
          // Tag is set to the FuncMenuItem in syncSideMenu. Nodes without one show no panel but
          // still get the scroll restore below.
          var menu = arg.Node.Tag as FuncMenuItem;
          if (menu != null)
          {
            try
            {
              // Redraw and layout are suspended while panels are swapped, and the finally block
              // restores both even if adding the panel throws.
              dPanelAxisSplitter.SetRedraw(false);

              dPanelAxisSplitter.Panel2.SuspendLayout();
              // Clearing only detaches the previous panel. Each panel instance is created once at
              // registration and re-added on every selection, so its state carries over between
              // visits.
              dPanelAxisSplitter.Panel2.Controls.Clear();
              // 前パネルでスクロールさせている場合、後パネルを適切な位置に表示できないので、
              // 初期化しておく。
              dPanelAxisSplitter.Panel2.AutoScrollPosition = new Point(0, 0);
              // The panel is reset to the origin along with the scroll position, so it is not
              // placed at an offset left by a previous visit.
              menu.Panel.Location = new Point(0, 0);
              dPanelAxisSplitter.Panel2.Controls.Add(menu.Panel);
            }
            finally
            {
              dPanelAxisSplitter.Panel2.ResumeLayout();
              dPanelAxisSplitter.SetRedraw(true);
            }
          }
        }

        // This runs whether or not a panel was shown.
        dFunctionMenu.TopNode = beforeSelectedTopNode;
      };
      #endregion


      // サイドメニュー更新
      updateSideMenu();

      // ファイルパネル展開
      var dataFileNode = dFunctionMenu.Nodes[PANELNAME_DataFile];
      // The key lookup returns null when the data-file node was removed because neither it nor any
      // of its children applies.
      if (dataFileNode != null)
      {
        dataFileNode.Expand();
      }
    }



    /// <summary>
    /// サイドメニューへの項目登録
    /// </summary>
    /// <param name="parentName">
    /// 大項目名<br/>
    /// nullが指定された場合、トップレベルに表示されます。
    /// </param>
    /// <param name="name">項目名</param>
    /// <param name="label">表示ラベル文字列</param>
    /// <param name="iconImage">表示アイコン</param>
    /// <param name="faceImage">ボタンの背景画像</param>
    /// <param name="panel">焦点があたった時に表示されるパネル</param>
    private void registMenuItem(string parentName, string name, string label, Image iconImage, Image faceImage, PanelBase panel)
    {
      // 親項目を選択
      var applySideMenuItems = mSideMenuItems;
      // Parents are searched only among top-level items, so the menu is at most two levels deep.
      // An unknown parentName falls through and the item is added at the top level.
      if (parentName != null)
      {
        foreach (var item in mSideMenuItems)
        {
          if (item.Name == parentName)
          {
            // Childs is created lazily, so null means "no children" and syncSideMenu skips the
            // recursion for that item.
            if (item.Childs == null)
            {
              item.Childs = new List<FuncMenuItem>();
            }

            applySideMenuItems = item.Childs;
            break;
          }
        }
      }
      // 名称重複禁止
      if (applySideMenuItems.Exists((item) => item.Name == name))
      {
        // Duplicates are checked only within the target branch, so the same name may appear under
        // different parents. The check throws before the panel is touched.
        throw new SetupApplicationException("Item name dupulication.");
      }

      // Every registered panel shares the form's single function manager.
      panel.FunctionManager = mFunctionManager;

      var menuItem = new FuncMenuItem(name, label, iconImage, panel);
      
      // Only items given a face image get their own face settings. Otherwise the node keeps the
      // FaceInfo that FuncMenuItem gives it.
      if (faceImage != null)
      {
        menuItem.MenuNode.FaceInfo.Size = faceImage.Size;
        menuItem.MenuNode.FaceInfo.StatusImage[ButtonTreeFaceInfo.FaceStatus.Normal]   = faceImage;
        menuItem.MenuNode.FaceInfo.StatusColor[ButtonTreeFaceInfo.FaceStatus.Disable] = SideMenuFace_DisableColor;
        menuItem.MenuNode.FaceInfo.StatusColor[ButtonTreeFaceInfo.FaceStatus.Selected] = SideMenuFace_SelectedColor;
        menuItem.MenuNode.FaceInfo.StatusColor[ButtonTreeFaceInfo.FaceStatus.Hover]    = SideMenuFace_HoverColor;
      }

      // Registration order is display order; syncSideMenu walks this list in sequence.
      applySideMenuItems.Add(menuItem);
    }

    /// <summary>
    /// ボタンイメージの色付け
    /// </summary>
    /// <param name="orgImage">元絵</param>
    /// <param name="maskColor">オーバーライドする色</param>
    /// <returns>色付けされたイメージ</returns>
    private Image makeBlendedImage(Image orgImage, Color maskColor)
    {
      // The source image is copied, so orgImage is left unchanged and the caller owns the returned
      // bitmap.
      var result = new Bitmap(orgImage);

      using (var graph = Graphics.FromImage(result))
      {
        var pixel = GraphicsUnit.Pixel;
        // The whole bitmap is painted with maskColor, so its alpha sets the blend. An opaque
        // colour gives a solid rectangle, while alpha 128 lets about half of the original show
        // through.
        graph.FillRectangle(new SolidBrush(maskColor), result.GetBounds(ref pixel));
      }

      return result;
    }

    /// <summary>
    /// サイドメニュー更新
    /// </summary>
    private void updateSideMenu()
    {
      // Both suppressors wrap the sync, so the many node inserts and removals repaint once when
      // they are disposed.
      using (new RedrawSuppressor(dFunctionMenu))
      using (new TreeRedrawSuppressor(dFunctionMenu))
      {
        syncSideMenu(dFunctionMenu.Nodes, mSideMenuItems);

        // 選択がかからない場合，最上位ノードに選択を合わせる。
        // 初期状態で，プロジェクト：接続していないが，表示状態の場合，初期選択がかからなかった。
        if ((dFunctionMenu.SelectedNode == null) && (0 < dFunctionMenu.Nodes.Count))
        {
          // Falls back to the first visible node, and that selection fires AfterSelect to show its
          // panel.
          dFunctionMenu.SelectedNode = dFunctionMenu.Nodes[0];
        }
      }
    }
    /// <summary>
    /// サイドメニュー:同期
    /// </summary>
    /// <param name="applyBranch"></param>
    /// <param name="syncItems"></param>
    /// <returns></returns>
    private bool syncSideMenu(TreeNodeCollection applyBranch, List<FuncMenuItem> syncItems)
    {

      // displayIndex counts the nodes kept so far in this branch, so a node that becomes enabled
      // again returns to its registration position. For items A, B and C with B hidden, A sits at
      // 0 and C at 1. When B is enabled later it is inserted at 1, ahead of C.
      int displayIndex = 0;
      foreach (FuncMenuItem menuItem in syncItems)
      {
        // RefreshItems runs on every panel at each sync, including children of a parent whose own
        // panel is disabled.
        var itemEnable = menuItem.Panel.RefreshItems();
        var childsEnable = false;
        // The node object belongs to the item and is reused, so Contains and Remove below work on
        // that same instance.
        var applyNode = menuItem.MenuNode;

        // メニューノードに反映
        applyNode.Enabled = itemEnable;
        applyNode.Name = menuItem.Name;
        applyNode.Text = menuItem.Label;
        applyNode.SymbolImage = menuItem.IconImage;
        applyNode.Tag = menuItem;

        // 子メニュー検査
        if (menuItem.Childs != null)
        {
          // The recursion reports whether any child stayed visible. A disabled parent with a
          // visible child is kept in the tree but remains Enabled = false.
          childsEnable = syncSideMenu(applyNode.Nodes, menuItem.Childs);
        }

        /*
          * パス・スルー
          * 自分に同期対象がある場合は同期状態にする。
          * 無い場合は子の状態で決定する。
          */
        if (itemEnable || childsEnable)
        {
          // まだツリーに接続されていない場合は追加
          if (!applyBranch.Contains(applyNode))
          {
            applyBranch.Insert(displayIndex, applyNode);
          }

          // 表示順インデックスを進める
          displayIndex++;
        }
        else
        {
          // 選択ノードになっていれば選択を外す。
          if (dFunctionMenu.SelectedNode == applyNode)
          {
            // The selection is cleared before removal, so updateSideMenu's fallback can select the
            // first remaining node.
            dFunctionMenu.SelectedNode = null;
          }
          // 同期対象が無い場合はツリーから解放
          applyBranch.Remove(applyNode);
        }
      }

      // Returns whether this branch has any nodes after the pass, which is how the caller's parent
      // decides to stay visible.
      return 0 < applyBranch.Count;
    }
    #endregion

    #region ■■■ 他処理へ引き継ぐ処理 ■■■
    /// <summary>
    /// 軸選択
    /// </summary>
    /// <param name="chooseOption"></param>
    /// <param name="axisProbe"></param>
    /// <param name="execActoin"></param>
    /// <returns></returns>
    private bool chooseAxisExec(ChooseAxis chooseOption, Predicate<AxisManager> axisProbe, Action<string> execActoin)
    {
      // オプション展開
      var withOnline  = (chooseOption & ChooseAxis.WithOnline)  == ChooseAxis.WithOnline;
      // ChooseAxis is used as flags, so both online and offline may be allowed at once.
      var withOffline = (chooseOption & ChooseAxis.WithOffline) == ChooseAxis.WithOffline;

      // プローブを使って軸情報を収集
      var probeAxesInfo = new List<AxisManager>();
      // The probe decides which project axes qualify. The dialog lists only those axes.
      foreach (var axis in mFunctionManager.ProjectManager.AxisInfo.Values)
      {
        if (axisProbe(axis))
        {
          probeAxesInfo.Add(axis);
        }
      }

      // 存在条件を満たしていない場合は終了
      if (probeAxesInfo.Count <= 0)
      {
        // With no qualifying axes, the dialog still opens if offline is allowed, but with the
        // online choice turned off. Otherwise the method returns false without showing anything.
        if (withOffline)
        {
          // オフラインが許可されている場合、オンラインを除外して軸選択を実施
          withOnline = false;
        }
        else
        {
          return false;
        }
      }

      // ダイアログ表示
      var axesNo = new ArrayList(probeAxesInfo.Select((axis) => axis.AxisNo).ToArray());
      string selectedAxis = null;
      
      if (mFunctionManager.CurrentAxis != null)
      {
        // The current axis, if any, is passed as the dialog's initial selection.
        selectedAxis = mFunctionManager.CurrentAxis.AxisNo;
      }

      using (var dlg = new FrmSS01023(axesNo, selectedAxis, withOnline, withOffline))
      {
        // Cancelling the dialog returns false and execActoin is not called.
        if (dlg.ShowDialog(this) != DialogResult.OK)
        {
          return false;
        }

        selectedAxis = dlg.SelectedValue;
      }

      // 軸機能へ引き継ぐ軸の存在を確認する
      var connectedAxisMatched = true;
      // The dialog's value is "Online", "Offline" or an axis number. "Online" requires at least
      // one probed axis to be connected.
      if (selectedAxis == "Online")
      {
        // 接続中軸
        connectedAxisMatched = probeAxesInfo.Any((axis) => axis.IsConnected);
      }
      else if (selectedAxis != "Offline")
      {
        // 選択軸
        connectedAxisMatched = probeAxesInfo.Where((axis) => axis.AxisNo == selectedAxis).Select((axis) => axis.IsConnected).FirstOrDefault();
      }

      // A missing connection shows a warning and returns false before the action runs.
      if (connectedAxisMatched == false)
      {
        MessageManager.Show(this, "MSG_01000_W002", mApplicationName);
        return false;
      }
      
      // The action receives the dialog's raw value, so it must handle "Online", "Offline" and axis
      // numbers.
      execActoin(selectedAxis);

      return true;
    }

    #endregion

    private void showHelpManualForPanel()
    {
      try
      {
        // The help page is looked up by the selected node's name. A missing selection or a name
        // absent from dicHelpManual throws, and the catch turns that into a logged error and a
        // generic message.
        var panelName = dFunctionMenu.SelectedNode.Name;
        WebManager.Instance.Exce_HelpPage(this, this.dicHelpManual[panelName]);
      }
      catch (Exception exp)
      {
        LogManager.WriteErrorLog(exp);
        MessageManager.Show(this, "MSG_E000", this.mApplicationName);
      }
    }

    /// <summary>
    /// 使用中のリソースをすべてクリーンアップします。
    /// </summary>
    /// <param name="disposing">マネージ リソースを破棄する場合は true</param>
    protected override void Dispose(bool disposing)
    {
      // The designer components are disposed only when called from Dispose(), not from a
      // finalizer. The base call always runs.
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }
  }
}
