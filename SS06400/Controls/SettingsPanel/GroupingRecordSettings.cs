/*
 * Shows grouping-record settings in grouped panels, plus a load panel and an edit/cancel panel.
 * The two properties below keep them linked: the edit/cancel panel is visible only while both
 * flags are on.
 */
using System.Windows.Forms;
using CalvaVik.SetupSystem.SS06000.Data;
using System.ComponentModel;

namespace CalvaVik.SetupSystem.SS06400.Controls.SettingsPanel
{
  //SS06460	グルーピングシーケンス	データ	2.0
  public partial class GroupingRecordSettings : EditableRecordSettings
  {
    #region 生成/破棄

    // コンストラクタ
    public GroupingRecordSettings()
    {
      // Creates the panels and places the base class's controls in them; the properties below read
      // these panels, so it must run first.
      InitializeComponent();
    }

    // Dispose
    protected override void Dispose( bool disposing )
    {
      if ( disposing && ( components != null ) )
      {
        components.Dispose();
      }
      base.Dispose( disposing );
    }

    #endregion

    [DefaultValue( true ), Category( "GroupingRecordSettings" ), Description( "トレース設定の編集コントロールを表示するか否かを設定・取得する" )]
    public override bool ShowEditControls
    {
      get { return dOperationPanel.Visible; }
      set
      {
        dOperationPanel.Visible = value;
        dDonePanel.Visible = ( value && ShowApplyCancelControls );
      }
    }

    [DefaultValue( true ), Category( "GroupingRecordSettings" ), Description( "トレース設定の編集・キャンセルコントロールを表示するか否かを設定・取得する" )]
    public bool ShowApplyCancelControls
    {
      get { return dDonePanel.Visible; }
      set
      {
        bool visible = ( value && ShowEditControls );
        if ( visible != dDonePanel.Visible )
        {
          dDonePanel.Visible = visible;
          // Resizes by the panel's height, e.g. 200 becomes 230 for a 30-pixel panel; the check
          // above stops repeated sets from resizing twice.
          Height = Height + ( visible ? dDonePanel.Height : -dDonePanel.Height );
        }
      }
    }
  }
}
