/*
 * Holds the main form's side-menu definitions: three translucent face colors (alpha 50, 40 and
 * 16), a flags option for which axes an axis choice includes, and a menu item type. Each menu item
 * links a name, label, icon and panel to a tree node and optional child items.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using CalvaVik.SetupSystem.SS00020;
using CalvaVik.SetupSystem.SS01002;

namespace CalvaVik.SetupSystem.SS01000
{
  /// <summary> メインフォーム（サイドメニューと軸選択の定義） </summary>
  public partial class FrmMain : Form
  {
    // サイドメニュー面ブラシ用
    /// <summary> サイドメニュー用面-無効色 </summary>
    private static readonly Color SideMenuFace_DisableColor = Color.FromArgb(50, 64, 64, 64);
    /// <summary> サイドメニュー用面-選択色 </summary>
    private static readonly Color SideMenuFace_SelectedColor = Color.FromArgb(40, 0, 0, 255);
    /// <summary> サイドメニュー用面-ホバー色 </summary>
    private static readonly Color SideMenuFace_HoverColor = Color.FromArgb(16, 0, 0, 0);

    #region " Variables "

    #region " Definitions "
    /// <summary> 軸選択オプション </summary>
    [Flags]
    private enum ChooseAxis
    {
      /// <summary> 確認なし</summary>
      Only = 0x00,
      /// <summary> オフライン含む </summary>
      WithOffline = 0x01,
      /// <summary> オンライン含む </summary>
      WithOnline = 0x02
    }
    #endregion

    /// <summary> メニューアイテムクラス </summary>
    private class FuncMenuItem
    {
      public string Name;
      public string Label;
      public Image IconImage;
      public PanelBase Panel;
      /// <summary>
      /// Starts as null rather than an empty list, so code that walks child items must check for
      /// null before iterating.
      /// </summary>
      public List<FuncMenuItem> Childs;
      public ButtonTreeNode MenuNode;

      public FuncMenuItem(string name, string label, Image iconImage, PanelBase panel)
      {
        this.Name = name;
        this.Label = label;
        this.IconImage = iconImage;
        this.Panel = panel;
        this.Childs = null;
        // Every item gets its own new node at construction, so the node exists before the item is
        // added to any menu tree.
        this.MenuNode = new ButtonTreeNode();
      }
    }

    #endregion
  }
}
