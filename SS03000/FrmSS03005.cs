/*
 * Shows the monitor values stored in a snapshot file in a grid, and lets the user choose which
 * values to show, switch a value between two radix displays and open parameter help. On first
 * show, openSnapShotFile asks for a file when FilePath is empty. It loads the file through
 * SnapShotFileManager, copies each MonitorData into dsSnapShot and binds a filtered DataView to
 * the grid. setParameterClassEnabled and loadPatternCode then run, and both depend on that load
 * having succeeded. Row state lives in TBL_SnapShot: Visible and ParamLevelEnabled drive the view
 * filter, and changeRadix rewrites DataType and ValueDisplayString in place. Changes from the
 * selection dialog or from a settings change are written into the same rows, so the bound view
 * refreshes without rebinding.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using CalvaVik.SetupSystem.SS00000;
using CalvaVik.SetupSystem.SS00001;
using CalvaVik.SetupSystem.SS00002;
using CalvaVik.SetupSystem.SS00070;
using CalvaVik.SetupSystem.SS00081;
using CalvaVik.SetupSystem.SS00080;
using CalvaVik.SetupSystem.SS00090;
using CalvaVik.SetupSystem.SS00100;
using CalvaVik.SetupSystem.SS00030;
using CalvaVik.SetupSystem.SS00100.Dialog;
using CalvaVik.SetupSystem.SS00050;

namespace CalvaVik.SetupSystem.SS03000{
  public partial class FrmSS03005 : CalvaVik.SetupSystem.SS00100.FrmSS00101
  {
    #region フィールド（private）

    /// <summary>
    /// Loaded file, assigned only after Open, Load and Close all succeed; its FileInfo and Monitor
    /// are read later by the display, help and pattern-code steps.
    /// </summary>
    private SnapShotFileManager snapShotFile;
    /// <summary>
    /// Table behind the grid; null until createSnapShotDataSet runs, so every handler that reads it
    /// relies on a successful load.
    /// </summary>
    private DSMonitor dsSnapShot = null;
    /// <summary>
    /// Grid DataSource over TBL_SnapShot; it re-applies its RowFilter when Visible or
    /// ParamLevelEnabled change in the underlying rows.
    /// </summary>
    private DataView viewMonitor;
    /// <summary>
    /// Filled by loadPatternCode from the amp ID and handed to a newly created help window.
    /// </summary>
    private string patternCode = string.Empty;
    /// <summary>
    /// One help window reused across help-button clicks; it is recreated only when null or
    /// disposed.
    /// </summary>
    private ParamHelpForm ParamHelpFormInstance;
    /// <summary>コンテキストメニューキャンセルフラグ</summary>
    private bool flgContextMenuCancel;
    #endregion

    public FrmSS03005()
    {
      InitializeComponent();
      // The designer leaves this column's Text empty with UseColumnTextForButtonValue set, so
      // assigning the resource text here labels every help button cell.
      this.colHelpButton.Text = global::CalvaVik.SetupSystem.SS03000.Properties.Resources.HelpButton_MoreDetail;
      // Handlers are wired once here, but the grid is not bound yet; binding happens in
      // setDispData after the file loads.
      this.initFormControls();      
    }

    protected override void OnShown(EventArgs e)
    {
      base.OnShown(e);
      // A cancelled file dialog or a load error closes the form before any display setup runs.
      if (!this.openSnapShotFile())
      {
        this.Close();
        return;
      }
      this.Text = base.GetFormTitle();
      // Both calls need the loaded data. loadPatternCode throws SetupApplicationException when the
      // amp ID has no match in the amp table.
      this.setParameterClassEnabled();
      this.loadPatternCode();
    }

    #region コントロール初期化処理
    /// <summary>
    /// 各コントロールのイベントハンドル登録を行います。
    /// </summary>
    private void initFormControls()
    {
      // The designer columns already carry DataPropertyName, so auto-generation is turned off to
      // keep the table's other columns (Value, Address, limits and others) out of the grid.
      dgvParamList.AutoGenerateColumns = false;
      this.dgvParamList.ContextMenuStrip = this.cmnu_trv;

      mnuItem_FileOpen.Click += new EventHandler(mnuItem_FileOpen_Click);
      mnuItem_Close.Click += new EventHandler(mnuItem_Close_Click);
      mnuItem_ParamSelect.Click += new EventHandler(mnuItem_ParamSelect_Click);
      btnFileOpen.Click += new EventHandler(btnFileOpen_Click);
      this.btnParamSelect.Click += new System.EventHandler(this.btnParamSelect_Click);
      this.dgvParamList.RowPrePaint += new DataGridViewRowPrePaintEventHandler(dgvParamList_RowPrePaint);
      this.dgvParamList.CellContentClick += new DataGridViewCellEventHandler(dgvParamList_CellContentClick);
      this.dgvParamList.MouseDown += new MouseEventHandler(dgvParamList_MouseDown);
      this.cmnu_trv.Opening += new CancelEventHandler(cmnu_trv_Opening);
      cmnuItemDecimal.Click += new EventHandler(cmnuItemDecimal_Click);
      cmnuItemHex.Click += new EventHandler(cmnuItemHex_Click);
    }

    /// <summary>
    /// Subscribed in openSnapShotFile. Recomputing ParamLevelEnabled makes the view's filter show
    /// or hide rows for the new operation level.
    /// </summary>
    private void appSetings_OperationLevelChanged(object sender, EventArgs e)
    {
      this.setParameterClassEnabled();
    }
    #endregion

    #region メニューイベント
    /// <summary>
    /// メニューの「ファイル(O)」-「開く(O)」が選択されたときのイベント
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void mnuItem_FileOpen_Click(object sender, EventArgs e)
    {
      this.openNewSnapShot();
    }    
 
    /// <summary>
    /// メニューの「ファイル(O)」-「閉じる(C)」が選択されたときのイベント
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void mnuItem_Close_Click(object sender, EventArgs e)
    {
      this.Close();      
    }

    /// <summary>
    /// メニューの「監視(I)」-「パラメータ選択(G)」が選択されたときのイベント
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void mnuItem_ParamSelect_Click(object sender, EventArgs e)
    {
      this.parameterSelection();
    }
    #endregion

    #region ボタンイベント   
    /// <summary>
    /// [開く]ボタン クリック イベント
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void btnFileOpen_Click(object sender, EventArgs e)
    {
      this.openNewSnapShot();
    }

    /// <summary>
    /// [パラメータ選択]ボタン クリック イベント
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void btnParamSelect_Click(object sender, System.EventArgs e)
    {
      this.parameterSelection();
    }

    #endregion

    #region DataGridViewイベント
    /// <summary>
    /// 表示領域更新前イベント
    /// </summary>
    /// <param name="sender">イベント発生元</param>
    /// <param name="e">イベント情報</param>
    private void dgvParamList_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
    {
      // Runs before each row paints, so the value cell's alignment follows the row's DataTypeCode
      // and current display text, including after a radix switch.
      SetValueAlign(dgvParamList.Rows[e.RowIndex]);
    }

    /// <summary>
    /// セルのコンテンツがクリックされた場合に発生するイベント
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void dgvParamList_CellContentClick(object sender, DataGridViewCellEventArgs e)
    {
      DataGridView grid = (DataGridView)sender;

      // 選択されたのがヘルプボタンか判定
      if (grid.Columns[e.ColumnIndex] == this.colHelpButton)
      {
        // showHelpForm reads the grid's CurrentRow, not e.RowIndex.
        this.showHelpForm();
      }
    }

    /// <summary>
    /// DataGridViewのマウスダウンイベント
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void dgvParamList_MouseDown(object sender, MouseEventArgs e)
    {
      if (e.Button == System.Windows.Forms.MouseButtons.Right)
      {
        // A right-click on a cell makes that cell current, so the context menu acts on the clicked
        // row. A hit on a header or an empty area sets the flag that cancels the menu.
        this.flgContextMenuCancel = false;
        DataGridView.HitTestInfo hti = ((DataGridView)sender).HitTest(e.X, e.Y);
        if (hti.Type.Equals(DataGridViewHitTestType.Cell))
        {
          ((DataGridView)sender).CurrentCell = ((DataGridView)sender)[hti.ColumnIndex, hti.RowIndex];
        }
        else
        {
          this.flgContextMenuCancel = true;
        }
      }
    }

    /// <summary>
    /// コンテキストメニュー表示イベント
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void cmnu_trv_Opening(object sender, CancelEventArgs e)
    {
      // The flag is reset only on a right mouse-down, and a null CurrentCell means no row to act
      // on; either case suppresses the menu.
      if (this.flgContextMenuCancel || this.dgvParamList.CurrentCell == null)
      {
        e.Cancel = true;
        return;
      }
      DataRow dr = ((DataRowView)this.dgvParamList.CurrentRow.DataBoundItem).Row;
      //数値でデータタイプ格納していない場合は終了する
      if (string.IsNullOrEmpty(CommonUtil.NullEmpty(dr[this.dsSnapShot.TBL_SnapShot.DataTypeColumn])))
      {
        e.Cancel = true;
        return;
      }
      // Exactly one item is visible: DataType "10" offers only the Hex item, and any other value
      // offers only the Decimal item. Both items call changeRadix, which picks the direction from
      // DataType itself.
      if (((string)dr[this.dsSnapShot.TBL_SnapShot.DataTypeColumn]) == "10")
      {
        this.cmnuItemDecimal.Visible = false;
        this.cmnuItemHex.Visible = true;
      }
      else
      {
        this.cmnuItemDecimal.Visible = true;
        this.cmnuItemHex.Visible = false;
      }
    }

    /// <summary>
    /// 右クリックメニュー「10 進数」をクリックした際のイベント
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void cmnuItemDecimal_Click(object sender, EventArgs e)
    {
      this.changeRadix();
    }

    /// <summary>
    /// 右クリックメニュー「16 進数」をクリックした際のイベント
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void cmnuItemHex_Click(object sender, EventArgs e)
    {
      this.changeRadix();
    }
    #endregion

    #region ファイル処理
    /// <summary>
    /// スナップショットファイルの展開を行います。
    /// </summary>
    /// <returns>展開結果</returns>
    private bool openSnapShotFile()
    {
      // A form opened without a path, as openNewSnapShot creates it, makes the user pick a file;
      // cancelling returns false.
      if (string.IsNullOrEmpty(this.FilePath))
      {
        if (this.selectSnapShotFile() == false)
        {
          return false;
        }
      }

      // The progress bar is shown modeless with MaxValue PROGRESS_WEIGHT_LOADFILE. It is disposed
      // when this using block ends, including on the early returns in the catch blocks.
      using (FrmProcessBar frmBar = new FrmProcessBar())
      {
        frmBar.Owner = this;
        frmBar.Text = this.Text;        
        frmBar.MaxValue = FrmSS03005.PROGRESS_WEIGHT_LOADFILE;
        frmBar.Show(this);

        try
        {
          using (SnapShotFileManager ss = new SnapShotFileManager())
          {
            ss.Open(FilePath, SnapShotFileManager.AccessMode.Read);
            ss.Load();
            ss.Close();

            snapShotFile = ss;
          }
        }
        catch (SetupApplicationException e)
        {
          // An application exception carries a ready user message. Any other exception is logged
          // and reported with the MSG_W030 message ID instead.
          MessageManager.Show(this, e.Message, this.Text, MessageManager.MessageType.Error);
          return false;
        }
        catch (Exception e)
        {
          LogManager.WriteErrorLog(e);
          MessageManager.Show(this, MsgID_FileLoadError, this.Text);
          return false;
        }
      }
      // 開いたファイルの情報を解析
      this.OpenKBN = OPEN_KBN.FILE;
      // Display setup runs only after a successful load, and the settings subscription comes last,
      // so a failed load attaches no handler.
      this.setDispData();
      ApplicationSettingsManager settings = ApplicationSettingsManager.Instance;
      settings.OperationLevelChanged += new EventHandler(appSetings_OperationLevelChanged);
      return true;
    }

    /// <summary>
    /// スナップショットファイル一覧を表示し、ファイル名を選択させます。
    /// </summary>
    /// <returns>選択結果</returns>
    private bool selectSnapShotFile()
    {
      DialogResult ret;

      // ファイル一覧より選択
      using (OpenFileDialog dialog = new OpenFileDialog())
      {
        dialog.CheckPathExists = true;
        dialog.CheckFileExists = true;
        // The default extension and the filter both come from the SnapShot file kind; the filter
        // array also passes the enum's default value to MakeFileFilter.
        dialog.DefaultExt = SystemConstant.FILE_EXT[(int)SystemConstant.FILE_KBN.SnapShot];
        dialog.Filter = CommonUtil.MakeFileFilter(new SystemConstant.FILE_KBN[] { SystemConstant.FILE_KBN.SnapShot, default(SystemConstant.FILE_KBN) });
        ret = dialog.ShowDialog(this);

        if (ret != DialogResult.OK)
        {
          return false;
        }
        // Stored on the form so loading and FrmSS03001 in parameterSelection use the same path.
        this.FilePath = dialog.FileName;
      }
      return true;
    }

    /// <summary>
    /// 表示用データの設定を行います。
    /// </summary>
    private void setDispData()
    {
      //サーボアンプ名、モータ名描画
      this.ampMotorTypeFlame.AmpTypeName = this.snapShotFile.FileInfo.AmpModel;
      // After the model names are shown, the grid binds to a view whose RowFilter is built from
      // the Visible and ParamLevelEnabled column names and keeps only rows where both equal 1. A
      // row therefore appears only when it is selected for display and its class is allowed at the
      // current operation level.
      this.ampMotorTypeFlame.MotorTypeName = this.snapShotFile.FileInfo.MotorModel;
      //スナップショットデータセットを作成
      this.createSnapShotDataSet();
      //Viewを作成
      this.viewMonitor = new DataView(this.dsSnapShot.TBL_SnapShot);
      //監視機能用のパラメータのみ抽出
      this.viewMonitor.RowFilter = this.dsSnapShot.TBL_SnapShot.VisibleColumn.ColumnName
      + "= 1 and " + this.dsSnapShot.TBL_SnapShot.ParamLevelEnabledColumn.ColumnName +" = 1";
      //DataGridのソースを設定
      this.dgvParamList.DataSource = this.viewMonitor;
    }
    /// <summary>
    /// スナップショット表示用のDataSetを作成します
    /// </summary>
    private void createSnapShotDataSet()
    {
      // Replaces any earlier table. Every row starts with Visible set to
      // MonitorInfo.VISIBLE.VISIBLE and ParamLevelEnabled true; setParameterClassEnabled narrows
      // the latter afterwards.
      this.dsSnapShot = new DSMonitor();
      DataRow newRow;
      foreach (SnapShotFileManager.MonitorData item in this.snapShotFile.Monitor.Values)
      {
        newRow = this.dsSnapShot.TBL_SnapShot.NewRow();
        newRow[this.dsSnapShot.TBL_SnapShot.IDColumn] = item.ParamID;
        newRow[this.dsSnapShot.TBL_SnapShot.SymbolColumn] = item.Symbol;
        newRow[this.dsSnapShot.TBL_SnapShot.NameColumn] = item.ParameterName;
        newRow[this.dsSnapShot.TBL_SnapShot.ValueDisplayStringColumn] = item.ValueDisplay;
        newRow[this.dsSnapShot.TBL_SnapShot.UnitColumn] = item.Unit;
        newRow[this.dsSnapShot.TBL_SnapShot.ValueColumn] = item.Value;
        newRow[this.dsSnapShot.TBL_SnapShot.DataTypeColumn] = item.DataType;
        newRow[this.dsSnapShot.TBL_SnapShot.AddressColumn] = item.Address;
        newRow[this.dsSnapShot.TBL_SnapShot.DataTypeCodeColumn] = item.DataTypeCode;
        newRow[this.dsSnapShot.TBL_SnapShot.LimitLowerColumn] = item.LimitLower;
        newRow[this.dsSnapShot.TBL_SnapShot.LimitUpperColumn] = item.LimitUpper;
        newRow[this.dsSnapShot.TBL_SnapShot.StandardValueColumn] = item.StandardValue;
        newRow[this.dsSnapShot.TBL_SnapShot.PointUnderLenColumn] = item.PointUnderLen;
        // A null HelpCode is stored as DBNull, which showHelpForm checks before converting it.
        newRow[this.dsSnapShot.TBL_SnapShot.HelpCodeColumn] = (object)item.HelpCode ?? DBNull.Value;
        newRow[this.dsSnapShot.TBL_SnapShot.ParamLevelEnabledColumn] = true;
        newRow[this.dsSnapShot.TBL_SnapShot.ParameterLevelColumn] = item.ParameterLevel;
        newRow[this.dsSnapShot.TBL_SnapShot.VisibleColumn] = (int)MonitorInfo.VISIBLE.VISIBLE;
        this.dsSnapShot.TBL_SnapShot.Rows.Add(newRow);
      }
    }

    /// <summary>
    /// パラメータ有効/無効を切り替えます
    /// </summary>
    private void setParameterClassEnabled()
    {
      //アプリケーションセッティングのインスタンスを取得
      ApplicationSettingsManager appSettings = ApplicationSettingsManager.Instance;
      // Class list for the current operation level's ParameterNo. A row stays enabled only when
      // its ParameterLevel exactly matches one of these class codes.
      ParameterClassInfo[] cls = appSettings.ParameterClassList.GetParameterClassArray(appSettings.OperationLevel.ParameterNo);
      HashSet<string> clsCds = new HashSet<string>(cls.Select((clsInfo) => { return clsInfo.ParameterClassCode; }));
      foreach (DSMonitor.TBL_SnapShotRow row in this.dsSnapShot.TBL_SnapShot.Rows)
      {
        // Writing into the bound rows is enough: the view re-applies its filter, and rows outside
        // the allowed classes leave the grid.
        row[this.dsSnapShot.TBL_SnapShot.ParamLevelEnabledColumn] = clsCds.Contains(row.ParameterLevel);
      }
    }

    /// <summary>
    /// 入力形式に合ったｾﾙ位置・整列にする
    /// </summary>
    /// <param name="viewrow">dataGridViewRow</param>
    private void SetValueAlign(DataGridViewRow viewrow)
    {
      //格納型ﾊｯｼｭﾃｰﾌﾞﾙ作成
      Hashtable dataTypes = DataTypeManager.CreateDataTypeCollection();

      // The data type collection is rebuilt on every call, which means once per row paint.
      DSMonitor.TBL_SnapShotRow row = (DSMonitor.TBL_SnapShotRow)((DataRowView)viewrow.DataBoundItem).Row;

      // ※「(UnKnown)」の場合-------------------------------------
      DataGridViewContentAlignment aligns = DataGridViewContentAlignment.MiddleRight;

      // A missing DataTypeCode leaves the cell style untouched; a code that is not in the
      // collection falls back to MiddleRight.
      if (row[((DSMonitor.TBL_SnapShotDataTable)row.Table).DataTypeCodeColumn.ColumnName] == DBNull.Value)
      {
        return;
      }

      DataTypeBase dataType = dataTypes[row.DataTypeCode] as DataTypeBase;
      if (dataType != null)
      {
        aligns = dataType.DataGridValueAlign;
      }

      // Only the current-value column is realigned; the other columns keep their designer styles.
      this.SetCellStyle(viewrow.Cells[this.colNowValue.Index], aligns);
    }

    /// <summary>
    /// 整列セット
    /// </summary>
    /// <param name="cell">対象セル</param>
    /// <param name="align">整列スタイル</param>
    private void SetCellStyle(DataGridViewCell cell, DataGridViewContentAlignment align)
    {
      // "(Unknown)" is always left-aligned whatever the data type. The style is assigned only when
      // it differs, so repeated pre-paints do not rewrite it.
      if ( cell.Value.Equals("(Unknown)") )
      {
        align = DataGridViewContentAlignment.MiddleLeft;        
      }
      if (cell.Style.Alignment != align)
      {
        cell.Style.Alignment = align;
      }
    }

    /// <summary>
    /// 新しいスナップショット画面を開きます。
    /// </summary>
    private void openNewSnapShot()
    {
      // The new form has an empty FilePath, so its own OnShown opens the file dialog. It is passed
      // to OnChildFormOpen instead of being shown here.
      FrmSS03005 frm = new FrmSS03005();
      this.OnChildFormOpen(new ChildFormOpenArgs(frm));
    }
    #endregion

    /// <summary>
    /// パラメータ監視表示選択画面表示
    /// </summary>
    private void parameterSelection()
    {
      // FrmSS03001 works on a converted copy of the snapshot table. Its Visible values are written
      // back only when it returns OK; otherwise the grid stays as it was.
      using (FrmSS03001 frmParameter = new FrmSS03001())
      {
        //監視上のパラメータ情報をセットする
        global::CalvaVik.SetupSystem.SS00081.DSParameter.TBL_ParameterInfoDataTable tblMonitor = this.cnvSnapShotToParameterInfo(this.dsSnapShot.TBL_SnapShot);
        frmParameter.MonitorParameter = tblMonitor;
        frmParameter.FilePath = this.FilePath;
        frmParameter.Owner = this;
        frmParameter.ShowDialog();
        if (frmParameter.DialogResult == DialogResult.OK)
        {
          //選択したパラメータを監視対象として表示
          this.updateVisibleSnapShot(tblMonitor);
        }
      }
    }

    /// <summary>
    /// スナップショットのパラメータ情報から、パラメータソース情報を作成する
    /// </summary>
    private CalvaVik.SetupSystem.SS00081.DSParameter.TBL_ParameterInfoDataTable cnvSnapShotToParameterInfo(DSMonitor.TBL_SnapShotDataTable srcTbl)
    {
      global::CalvaVik.SetupSystem.SS00081.DSParameter.TBL_ParameterInfoDataTable rtn = 
        new global::CalvaVik.SetupSystem.SS00081.DSParameter.TBL_ParameterInfoDataTable();

      //監視表示情報(有効/非有効)追加フィールドを生成
      DataColumn dc = new DataColumn(FrmSS03000.MonitorDisplayEnabledColumnName, typeof(bool));
      // Added at runtime under FrmSS03000.MonitorDisplayEnabledColumnName, and each row fills it
      // with the source row's ParamLevelEnabled value.
      dc.AllowDBNull = false;
      dc.DefaultValue = true;
      rtn.Columns.Add(dc);

      global::CalvaVik.SetupSystem.SS00081.DSParameter.TBL_ParameterInfoRow tblRow;
      foreach (DSMonitor.TBL_SnapShotRow row in srcTbl.Rows)
      {
        tblRow = (global::CalvaVik.SetupSystem.SS00081.DSParameter.TBL_ParameterInfoRow)rtn.NewRow();

        tblRow.ID = row.ID;
        tblRow[FrmSS03000.MonitorDisplayEnabledColumnName] = row.ParamLevelEnabled;
        tblRow.Visible = row.Visible;
        tblRow.Symbol = row.Symbol;
        tblRow.Name = row.Name;
        // Value, display string and DataType go to the Now* fields, so a radix switch already made
        // in this form carries over into the dialog.
        tblRow.NowValue = row.Value;
        tblRow.NowValueDisplayString = row.ValueDisplayString;
        tblRow.NowDataType = row.DataType;
        rtn.Rows.Add(tblRow);
      }
      return rtn;
    }

    /// <summary>
    /// 選択中パラメータをスナップショットに追加
    /// </summary>
    /// <param name="srcTbl"></param>
    private void updateVisibleSnapShot(global::CalvaVik.SetupSystem.SS00081.DSParameter.TBL_ParameterInfoDataTable srcTbl)
    {
      DSMonitor.TBL_SnapShotDataTable target = this.dsSnapShot.TBL_SnapShot;
      foreach (global::CalvaVik.SetupSystem.SS00081.DSParameter.TBL_ParameterInfoRow row in srcTbl.Rows)
      {
        // Each dialog row is matched back by a filter built as the ID column name, "=" and the ID;
        // ID 5, for example, gives "<column>=5". Only Visible is copied back.
        DSMonitor.TBL_SnapShotRow dstRow =
          (DSMonitor.TBL_SnapShotRow)target.Select(target.IDColumn.ColumnName + "=" + row.ID).FirstOrDefault();

        dstRow.Visible = row.Visible;
      }
    }

    /// <summary>
    /// 16進数/10進数の表示を切り替えます。
    /// </summary>
    private void changeRadix()
    {
      if (this.dgvParamList.CurrentRow == null)
      {
        return;
      }  
      DataRow currentRow = ((DataRowView)this.dgvParamList.CurrentRow.DataBoundItem).Row;

      // A value shown as "(Unknown)" or as the ErrString placeholder has nothing to convert, so
      // the row is left as it is.
      if (currentRow[dsSnapShot.TBL_SnapShot.ValueDisplayStringColumn].ToString().Equals("(Unknown)")
        || currentRow[dsSnapShot.TBL_SnapShot.ValueDisplayStringColumn].ToString().Equals(ErrString))
      {      
        return;
      }

      // 切り替え後の表示文字列
      string dspValue = null;
      // 切り替え後のデータ形式
      string radix = null;
      // DataType records the current display form and flips along with the text. "10" restores the
      // raw Value string and records "16"; "16" converts through ChangeHexDisplayVale and records
      // "10". The next context menu then offers the opposite item.
      switch ((string)currentRow[dsSnapShot.TBL_SnapShot.DataTypeColumn])
      {
        case "10":
          dspValue = (string)currentRow[dsSnapShot.TBL_SnapShot.ValueColumn];   
          radix = "16";
          break;
        case "16":
          dspValue = this.ChangeHexDisplayVale(currentRow);     
          radix = "10";
          break;
      }
      // ビューのバインド処理で表示を更新
      currentRow[dsSnapShot.TBL_SnapShot.ValueDisplayStringColumn] = dspValue;
      // Writing to the bound row updates the grid through the view, with no rebinding needed.
      currentRow[dsSnapShot.TBL_SnapShot.DataTypeColumn] = radix;
    }

    private string ChangeHexDisplayVale(DataRow row)
    {
      // An empty or whitespace Value yields an empty display string.
      if (row[dsSnapShot.TBL_SnapShot.ValueColumn] == null || row[dsSnapShot.TBL_SnapShot.ValueColumn].ToString().Trim().Length <= 0)
      {
        return string.Empty;
      }
      bool attachSign = true;

      byte pointUnderLen = 0;

      // DataTypeCode picks the conversion. "02" reads PointUnderLen and drops the sign, and "04"
      // drops the sign with no decimals. "80", "81" and "01" read PointUnderLen and keep the sign,
      // and "03" keeps the sign with no decimals. Any other code yields an empty string.
      switch (((string)row[dsSnapShot.TBL_SnapShot.DataTypeCodeColumn]))
      {
        case "02":
          pointUnderLen = (byte)row[dsSnapShot.TBL_SnapShot.PointUnderLenColumn];
          attachSign = false;
          break;
        case "04":
          attachSign = false;
          break;
        case "80":
        case "81":
        case "01":
          pointUnderLen = (byte)row[dsSnapShot.TBL_SnapShot.PointUnderLenColumn];
          break;
        case "03":
          break;
        default:
          return string.Empty;
      }

      // PointUnderLen is unboxed with a direct byte cast, so the column must hold a byte for the
      // codes that read it.
      return ConvertUtil.ToNumber((string)row[dsSnapShot.TBL_SnapShot.ValueColumn], pointUnderLen, attachSign).ToString();
    }

    /// <summary>
    /// パラメータヘルプフォームを起動する
    /// </summary>
    private void showHelpForm()
    {
      // Builds the help request from the current row; each optional field stays unset when its
      // column holds DBNull.
      DataRow currentRow = ((DataRowView)this.dgvParamList.CurrentRow.DataBoundItem).Row;
      ApplicationAddressInfoManager.AppAddrHelpItem target = new ApplicationAddressInfoManager.AppAddrHelpItem();
      target.Address = (int)currentRow[dsSnapShot.TBL_SnapShot.AddressColumn];
      target.DataType = currentRow[dsSnapShot.TBL_SnapShot.DataTypeCodeColumn].ToString();
      target.ParameterName = currentRow[dsSnapShot.TBL_SnapShot.NameColumn].ToString();
      if (!Convert.IsDBNull(currentRow[dsSnapShot.TBL_SnapShot.UnitColumn]))
        target.Unit = currentRow[dsSnapShot.TBL_SnapShot.UnitColumn].ToString();
      if (!Convert.IsDBNull(currentRow[dsSnapShot.TBL_SnapShot.LimitLowerColumn]))
        target.LimitLower = currentRow[dsSnapShot.TBL_SnapShot.LimitLowerColumn].ToString();
      if (!Convert.IsDBNull(currentRow[dsSnapShot.TBL_SnapShot.LimitUpperColumn]))
        target.LimitUpper = currentRow[dsSnapShot.TBL_SnapShot.LimitUpperColumn].ToString();
      if (!Convert.IsDBNull(currentRow[dsSnapShot.TBL_SnapShot.StandardValueColumn]))
        target.StandardValue = currentRow[dsSnapShot.TBL_SnapShot.StandardValueColumn].ToString();
      if (!Convert.IsDBNull(currentRow[dsSnapShot.TBL_SnapShot.SymbolColumn]))
        target.Symbol = currentRow[dsSnapShot.TBL_SnapShot.SymbolColumn].ToString();
      if (!Convert.IsDBNull(currentRow[dsSnapShot.TBL_SnapShot.HelpCodeColumn]))
        target.HelpCode = Convert.ToInt16(currentRow[dsSnapShot.TBL_SnapShot.HelpCodeColumn]);
      // On creation the help window gets the pattern code and the file's amp and motor data, with
      // the standard value and range hidden. Later clicks only pass the new item to
      // UpdataHelpForm, restore the window from minimized and bring it to the front.
      if ((ParamHelpFormInstance == null) || (ParamHelpFormInstance.IsDisposed))
      {
        ParamHelpFormInstance = new ParamHelpForm();
        this.ParamHelpFormInstance.PatternCode = this.patternCode;
        this.ParamHelpFormInstance.AmpID = this.snapShotFile.FileInfo.AmpID;
        this.ParamHelpFormInstance.AmpModel = this.snapShotFile.FileInfo.AmpModel;
        this.ParamHelpFormInstance.MotorModel = this.snapShotFile.FileInfo.MotorModel;
        this.ParamHelpFormInstance.ParameterHelpInfo = target;
        this.ParamHelpFormInstance.ShowStandardValue = false;
        this.ParamHelpFormInstance.ShowRange = false;
        this.ParamHelpFormInstance.Show(this);
      }
      else
      {//更新して表示
        this.ParamHelpFormInstance.UpdataHelpForm(target);
        if (this.ParamHelpFormInstance.WindowState == FormWindowState.Minimized)
          this.ParamHelpFormInstance.WindowState = FormWindowState.Normal;
        this.ParamHelpFormInstance.Activate();
      }
    }

    /// <summary>
    /// アンプIDからパターンコードを取得して、フィールドへ保存する
    /// </summary>
    private void loadPatternCode()
    {
      DSAmpInfo dataop = new DSAmpInfo();

      string ampId = this.snapShotFile.FileInfo.AmpID;
      // The amp ID is split into two 4-character parts, so "ABCD1234" gives "ABCD" and "1234". An
      // ID shorter than 8 characters makes Substring throw ArgumentOutOfRangeException.
      dataop.LoadTBL_010_Amp(ampId.Substring(0 , 4), ampId.Substring(4 , 4));

      // No matching amp row raises MSG_W501; otherwise the first row's PatternCode is kept.
      if (dataop.TBL_010_Amp.Count <= 0)
      {
        throw new global::CalvaVik.SetupSystem.SS00001.SetupApplicationException(
          MessageManager.GetMessage("MSG_W501"));
      }
      this.patternCode = dataop.TBL_010_Amp[0].PatternCode;
    }
  }
}
