/*
 * Moves a servo axis's parameter set between the connected device and a parameter file, in the
 * direction held by tranMode. In ToFile mode, btnTransfer_Click reads every parameter into a copy
 * of the axis table and hands it to ParameterFileManager.Save. In ToAmp mode it loads the file
 * into its own DSParameter and maps each value onto a copy of the axis table. It then writes the
 * result to the device, plus any remapped "add" parameters, and sorts mismatched, out-of-range,
 * deleted and disabled addresses into two error lists. The bar field is shared by whichever
 * transfer is running, and errorListManager collects entries during GetTransferParameter and
 * getAddTransferParameters until Reflect copies them into tblErrorList and tblRemovedList. Axes
 * whose IsSafetyModule is true take separate read and write paths, with one request per address
 * instead of batched requests.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

using CalvaVik.SetupSystem.SS00000;
using CalvaVik.SetupSystem.SS00001;
using CalvaVik.SetupSystem.SS00002;
using CalvaVik.SetupSystem.SS00030;
using CalvaVik.SetupSystem.SS00050;
using CalvaVik.SetupSystem.SS00051.Services;
using CalvaVik.SetupSystem.SS00070;
using CalvaVik.SetupSystem.SS00080;
using CalvaVik.SetupSystem.SS00081;
using CalvaVik.SetupSystem.SS00090;
using CalvaVik.SetupSystem.SS00090.Safety;
using CalvaVik.SetupSystem.SS00100.Dialog;
using CalvaVik.SetupSystem.SS00100.Utils;
using CalvaVik.SetupSystem.SS00140.Properties;

namespace CalvaVik.SetupSystem.SS00140 {
	/// <summary>
	/// パラメータ転送フォームクラス
	/// </summary>
	public partial class FrmSS00140 : CalvaVik.SetupSystem.SS00100.FrmSS00101
	{
        /// <summary>
        /// パラメータ転送方向
        /// </summary>
		public enum TypeTransferMode
		{
			/// <summary>ファイルへ転送</summary>
			ToFile,
			/// <summary>アンプへ転送</summary>
			ToAmp
		}

        /// <summary>
        /// Prepended to values shown in the error lists to mark them as hexadecimal text;
        /// getDisplayHexIfOutOfRange and AddRowError decide when it applies.
        /// </summary>
        private const string hexPrefix = "0x";
        /// <summary>
        /// Message IDs resolved through MessageManager. Each of these four is used only on branches
        /// taken when Axis.IsSafetyModule is true.
        /// </summary>
        private const string MsgID_ConfirmParameterUpdate = "MSG_Q800";
        private const string MsgID_ErrorWriteParamSafety = "MSG_E800";
        private const string MsgID_InfoParameterUpdateFinish = "MSG_00140_I001";
        private const string MsgID_WarningEditPermission_Readonly = "MSG_W801";

		/// <summary>現在処理モード</summary>
        protected TypeTransferMode tranMode = TypeTransferMode.ToAmp;
		/// <summary>進捗バー表示用フォーム</summary>
		private FrmProcessBar bar;
        /// <summary>
        /// Accumulates error-list entries across one ToAmp transfer. It is not cleared between
        /// clicks; only the two DataTables it writes into are cleared.
        /// </summary>
        private ErrorListManager errorListManager = new ErrorListManager();

        /// <summary>
        /// コンストラクタ
        /// </summary>
		public FrmSS00140()
        {
            // The two DataTables handed to the manager are created inside InitializeComponent, so
            // this call must come first or the manager would hold nulls.
            this.InitializeComponent();

            // Registers both designer tables under their ErrorListKind so that Reflect knows which
            // table receives which dictionary.
            this.errorListManager.ErrorListTable = this.tblErrorList;
            this.errorListManager.RemovedListTable = this.tblRemovedList;
		}

        /// <summary>
        /// Gate run before the form loads; returning false stops it. Writing to the device needs
        /// the axis password, while saving to a file needs no check.
        /// </summary>
        public override bool PrepareLoad()
        {
            // Safety-module axes get the extra read-only warning text passed into the same
            // password prompt.
            if (this.tranMode == TypeTransferMode.ToAmp)
            {
                //安全機能ドライバで Read Only /////////////////////////////////
                if (this.Axis.IsSafetyModule)
                {
                    var message = MessageManager.GetMessage(MsgID_WarningEditPermission_Readonly);
                    return this.Axis.PasswordCheck(this, message);
                }
                return this.Axis.PasswordCheck(this);
            }

            return true;
        }

		/// <summary>
		/// 処理モード
		/// </summary>
		public TypeTransferMode TransferMode
		{
			// The hook runs only when the value really changes. Assigning the current mode again
			// does nothing, and writing tranMode directly skips the hook altogether.
			set
			{
				if( this.tranMode != value )
				{
					this.tranMode = value;
					// Passes the already stored value, so an override that reads TransferMode sees
					// the new mode.
					this.OnTransferModeChanged( tranMode );
				}
			}
			get
			{
				return this.tranMode;
			}
		}

		/// <summary>
		/// 処理モードが変更された時に発生する
		/// </summary>
		/// <param name="newMode">変更後の処理モード</param>
		protected virtual void OnTransferModeChanged( TypeTransferMode newMode )
		{
		}

		/// <summary>
		/// アンプへ転送ボタンクリック時にチェックするために継承して使用
		/// </summary>
		/// <returns>エラーならFALSE</returns>
		protected virtual bool OnCheckToAmp()
		{
			// Default lets every ToAmp transfer proceed. Overrides return false to stop before the
			// file dialog opens, after the error tables have already been cleared.
			return true;
		}

		/// <summary>
		/// アンプへ転送時に使用する抽出条件
		/// </summary>
		/// <returns>抽出条件</returns>
		protected virtual string OnGetToAmpCondition()
		{
			// The returned text is appended after " IN " in DataTable filters and parsed by
			// ParamLevel.SatifiesCondition, so a non-empty result must be a parenthesised list
			// such as "(1,2)". Empty means no level filter, and null aborts the transfer with
			// MSG_00140_E004.
			return string.Empty;
		}

		#region イベント
		/// <summary>
		/// 転送ボタンクリック
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		/// <remarks></remarks>
		private void btnTransfer_Click(object sender, EventArgs e)
		{
			// Stays null on the ToFile path. On the ToAmp path it is filled by OnGetToAmpCondition
			// and passed unchanged to every filter built later.
			string condition = null;

			// Any exception escaping either transfer ends up in the catch below. The form then
			// stays open because DialogResult is never set.
			try
			{
				// The ToFile branch needs no error-list handling; TransferToFile reports its own
				// failures by message.
				if( this.tranMode == TypeTransferMode.ToFile )
				{
					//パラメータをファイルへ転送する
					string path = this.ShowFileDialog();

					// Null means the user cancelled the dialog, so nothing is read from the
					// device.
					if( path == null )
					{
						return;
					}

					//転送処理を行う
					this.TransferToFile( path );
				}
				else
				{
                    // Both tables are emptied before a new ToAmp run because
                    // ErrorListManager.AddRow skips any address already present in the table.
                    // Leftover rows would hide new entries at the same address.
                    this.tblErrorList.Clear();
                    this.tblRemovedList.Clear();

					//アンプへ転送する場合はエラーチェック
					if( !this.OnCheckToAmp() )
					{
						return;
					}

					// On this path the dialog is an OpenFileDialog that requires an existing file.
					string path = this.ShowFileDialog();

					if( path == null )
					{
						return;
					}

					//転送抽出条件取得
					condition = this.OnGetToAmpCondition();

					//抽出条件未取得時アンプリストを表示
					if( condition == null )
					{
						// Only null aborts here; an empty condition is valid and means every
						// parameter level.
						MessageManager.Show( "MSG_00140_E004",this.Text );
						return;
					}

                    // Safety-module axes need an explicit Yes before anything is written; any
                    // other answer returns quietly.
                    if (this.Axis.IsSafetyModule)
                    {
                        var simpleMessage = MessageManager.GetMessage(FrmSS00140.MsgID_ConfirmParameterUpdate);
                        DialogResult result = MessageBox.Show(this, simpleMessage, this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                        if (result != DialogResult.Yes)
                        {
                            return;
                        }
                    }

                    //アンプへ転送処理を行う
                    //Safety変更による影響 //Errを表示させたいため。
                    bool safetyReloadEr = this.TransferToAmp(condition, path);

                    // Runs whether or not TransferToAmp succeeded, so entries gathered before a
                    // failed write still reach the tables and dialogs below.
                    this.errorListManager.Reflect();

                    //転送完了時メッセージ
                    if (this.tranMode == TypeTransferMode.ToAmp)
                    {
						// Transfer データがあったら表示させたい。
                        if (tblErrorList.Rows.Count > 0 || tblRemovedList.Rows.Count > 0)
                        {
                            // The application setting chooses between the detailed two-list dialog
                            // and a summary dialog. Either one appears only when at least one
                            // table has rows.
                            if (ApplicationSettingsManager.Instance.IsDispNonTransferParameter)
                            {
                                // FrmSS00141 gets both whole DataSets, so it sees the tables that
                                // Reflect has just filled.
                                using (var frm = new FrmSS00141())
                                {
                                    frm.ErrorList = this.dsErrorList;
                                    frm.RemovedList = this.dsRemovedList;
                                    frm.WindowName = this.Text;
                                    frm.ShowDialog();
                                }
                            }
                            else
                            {
                                //「アンプへ転送は完了しましたが～」
                                using (var frm = new FrmSS00142())
                                {
                                    // The summary dialog receives only the window title, not the
                                    // lists.
                                    frm.WindowName = this.Text;
                                    frm.ShowDialog();
                                }
                            }
                        }
                    }

                    // Safety だったら 「Write Complete」を表示させ。
                    // Load Parameter
                    if (this.Axis.IsSafetyModule)
                    {
                        // The completion message and the read-back only happen after a successful
                        // write. A failed safety write has already shown MSG_E800 inside
                        // sendWriteParameterSafety.
                        if (safetyReloadEr)
                        {
                            var simpleMessage = MessageManager.GetMessage(FrmSS00140.MsgID_InfoParameterUpdateFinish);
                            MessageBox.Show(this, simpleMessage, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            this.ShowParamList();
                        }
		            }
                }
            }
            catch (Exception err)
			{
				// Logs the exception, shows the generic transfer error and returns before
				// DialogResult is set.
				LogManager.WriteErrorLog( err );
				MessageManager.Show( "MSG_00140_E001",this.Text );
				return;
			}
            // Reached whenever no exception escaped, including runs where a transfer method
            // returned early after showing its own message. The modal form then closes with OK.
            this.DialogResult = DialogResult.OK;
        }

		#endregion イベント

		#region ファイルへ転送
        /// <summary>
		/// ファイル選択ダイアログを表示する
		/// </summary>
		/// <returns></returns>
		private string ShowFileDialog()
		{
			// Builds a Save dialog in ToFile mode and an Open dialog in ToAmp mode, then applies
			// shared settings through the FileDialog base type.
			FileDialog fileDialog = null;

			if( this.tranMode == TypeTransferMode.ToFile )
			{
				// Saving may create a new file; an existing file needs confirmation before it is
				// overwritten.
				fileDialog = new SaveFileDialog();
				( ( SaveFileDialog) fileDialog).CreatePrompt   = false;
				( ( SaveFileDialog) fileDialog).OverwritePrompt = true;
				( ( SaveFileDialog) fileDialog).ShowHelp		 = false;
				( ( SaveFileDialog) fileDialog).ValidateNames	 = true;
				fileDialog.CheckFileExists = false;

			}
			else
			{
				// Loading needs exactly one existing file.
				fileDialog = new OpenFileDialog();
				( ( OpenFileDialog) fileDialog).Multiselect	 = false;
				fileDialog.CheckFileExists = true;
			}

			// The dialog is disposed when the method returns, after FileName has been read.
			using (fileDialog)
			{
				fileDialog.AddExtension = true;
				fileDialog.CheckPathExists = true;
				// The default extension and the filter text both come from SystemConstant arrays
				// indexed by FILE_KBN.Parameter, so the dialog always offers that single file
				// type.
				fileDialog.DefaultExt = SystemConstant.FILE_EXT[(int)SystemConstant.FILE_KBN.Parameter];
				fileDialog.DereferenceLinks = false;
				// Produces the standard "Label(*.ext)|*.ext" filter string from the same two
				// arrays.
				fileDialog.Filter = SystemConstant.FILE_NAME[ (int)SystemConstant.FILE_KBN.Parameter ] + "(*." + SystemConstant.FILE_EXT[ (int)SystemConstant.FILE_KBN.Parameter ] + ")|*." + SystemConstant.FILE_EXT[ (int)SystemConstant.FILE_KBN.Parameter ];
				fileDialog.FilterIndex = 0;
				fileDialog.RestoreDirectory = false;
				fileDialog.ShowHelp = false;
				fileDialog.Title = "";

				// Only Cancel counts as abandoning the dialog; any other result returns the chosen
				// path.
				if( fileDialog.ShowDialog() == DialogResult.Cancel )
				{
					return null;
				}

                return fileDialog.FileName;
            }
		}

		/// <summary>
		/// ファイルへ保存
		/// </summary>
		/// <param name="path">保存先パス</param>
		private void TransferToFile(string path)
		{
            // Stays null if copying the axis table throws. Save is still called with whatever it
            // holds.
            DSParameter newTable = null;

            // Assigning the field lets ReloadAllParameter and its helpers move the same progress
            // form. Both the bar and the file manager are disposed when the block ends.
            using (this.bar = new FrmProcessBar())
            using (var sfmng = new ParameterFileManager())
            {
                // The scale is 0..100. Reading fills up to 95, and Save is given the step value 5
                // for the rest.
                this.bar.MaxValue = 100;
                // Owning the bar keeps it above this form while the reads run on the UI thread.
                this.AddOwnedForm(this.bar);
                this.bar.Text = this.Text;
                this.bar.Show();
                this.bar.Value = 0;

                //プロパティファイルにデータセットする
                this.SetFileInfo(sfmng);

                //ファイル操作
                try
                {
                    // If the file cannot be opened, the method logs, shows MSG_W031 and returns
                    // before anything is read from the device.
                    sfmng.Open(path, false);
                }
                catch (Exception e)
                {
                    LogManager.WriteErrorLog(e);
                    MessageManager.Show("MSG_W031", this.Text);
                    return;
                }

                //最新のパラメータDSを返す。
                try
                {
                    // Reads go into a copy, so refreshed values never touch the axis's own table.
                    // The 95 is the bar position the read phase ends at.
                    newTable = (DSParameter)base.Axis.ParameterTable.DSParameter.Copy();
                    if( ! this.ReloadAllParameter(newTable , 95) )
                    {
                        // A communication failure on the normal path returns without saving and
                        // without a message of its own.
                        return;
                    }
                }
                catch (SafetyParameterReadException ex)
                {
                    // Safety read failures carry a throw point code ("E1" or "E2" from the
                    // reader), which is shown in MSG_W800. Control then continues on to Save.
                    LogManager.WriteErrorLog(ex);
                    MessageManager.Show("MSG_W800", this.Text, ex.ThrowPoint);
                }
                catch (Exception e)
                {
                    LogManager.WriteErrorLog(e);
                    MessageManager.Show("MSG_W700", this.Text);
                }
			
                //所定の位置に書き込みを行う
                try
                {
                    // Saves the possibly refreshed copy together with the axis number.
                    sfmng.Save(
                        this.bar,
                        5,
                        newTable,
                        base.Axis.AxisNo
                        );
                }
                catch (Exception e)
                {
                    // Save failures are logged and shown as MSG_W031, the same message used for an
                    // open failure.
                    LogManager.WriteErrorLog(e);
                    MessageManager.Show("MSG_W031", this.Text);
                }
            }
		}

		/// <summary>
		/// ファイル保存用情報の生成
		/// </summary>
		/// <param name="mng">ファイル保存クラス</param>
		private void SetFileInfo(ParameterFileManager mng)
		{
			// Copies the axis identity, software and module versions and the application and
			// database versions into the file header. The timestamp is taken at the moment of
			// saving.
			mng.Name				= base.Axis.AxisName;
			mng.Date				= DateTime.Now;
			mng.AmpID				= base.Axis.AmpId;
			mng.AmpType	    		= base.Axis.AmpModel;
			mng.MotorType   		= base.Axis.MotorModel;
			mng.SoftVersion 		= base.Axis.SoftwareVertion;
			mng.ModuleVersion		= base.Axis.ModuleVersion;
			mng.SetupVersion        = ApplicationSettingsManager.Instance.ApplicationVersion;
			mng.DatabaseVersion     = ApplicationSettingsManager.Instance.DatabaseVersion;

			// The variable decimal places and units are stored so that TransferToAmp can rebuild
			// the same ParameterTable layout through GetParameterDataSet.
			mng.VariableDecimal1Point		= base.Axis.VariableDecimalPlace1;
			mng.VariableDecimal1Unit        = base.Axis.VariableUnit1;
			mng.VariableDecimal2Point       = base.Axis.VariableDecimalPlace2;
			mng.VariableDecimal2Unit        = base.Axis.VariableUnit2;
		}

		/// <summary>
		/// 全パラメータを読み直す
		/// </summary>
		/// <param name="ds">パラメーターを読み出すバッファ</param>
		/// <param name="maxvalue">進捗バーの最大値</param>
		/// <returns>成功/失敗</returns>
		private bool ReloadAllParameter(DSParameter ds, int maxvalue)
		{
            // Safety modules are read one address at a time, while other axes are read in batched
            // contiguous ranges. Both paths fill NowValue in ds and end with the bar at maxvalue.
            if (this.Axis.IsSafetyModule)
            {
                return this.reloadAllParameter_Safety(ds, maxvalue);
            }
            else
            {
                return this.reloadAllParameter_Normal(ds, maxvalue);
            }
        }

        /// <summary>
        /// 通常全パラメータを読み直す
        /// </summary>
        /// <param name="ds">パラメーターを読み出すバッファ</param>
        /// <param name="maxvalue">進捗バーの最大値</param>
        /// <returns>成功/失敗</returns>
        private bool reloadAllParameter_Normal(DSParameter ds, int maxvalue)
        {
            RequestProcess process = new RequestProcess(byte.Parse(base.Axis.AxisNo, NumberStyles.HexNumber));

            // Spreads the rows over the bar steps still left, rounding up. Example: bar at 0,
            // maxvalue 95 and 1000 rows gives 1000 / 95 = 10 remainder 50, so 11 counted addresses
            // per step.
            int datarowDiv = maxvalue - this.bar.Value;
            // When the bar is already at or past maxvalue, no step is ever taken because
            // divcounter cannot reach int.MaxValue.
            int addDiv = int.MaxValue;
            if (datarowDiv > 0)
            {
                addDiv = ds.TBL_ParameterInfo.Rows.Count / datarowDiv;
                if (ds.TBL_ParameterInfo.Rows.Count % datarowDiv != 0)
                {
                    addDiv++;
                }
            }

            //検索条件の設定(領域区分：通常パラメータのみ File Importと同じ抽出条件)
            byte firstLen = 0;
            string firstAddress = "";
            int divcounter = 0;
            System.Collections.ArrayList saverow = new ArrayList();
            // Selects area-1 rows, rows with a GroupID, and area-2/3 rows with a DummyAddress.
            // They are sorted by address so that neighbouring addresses can share one read
            // request.
            DataRow[] dr = ds.TBL_ParameterInfo.Select(
                string.Format("{0}=1 Or ({1} not is null)Or ({0} In (2,3) And {2} IS NOT NULL)", ds.TBL_ParameterInfo.AreaKbnColumn.ColumnName, ds.TBL_ParameterInfo.GroupIDColumn, ds.TBL_ParameterInfo.DummyAddressColumn.ColumnName),
                ds.TBL_ParameterInfo.AddressColumn.ColumnName);

            // Holds the last address seen as six-digit hex text. A second row at the same address
            // is skipped, so only the first row at each address is read and stored.
            string inputAdd = "";
            // The address the current batch expects next. -1 means no batch has started, which
            // turns off the gap test for the first row.
            int nextAddress = -1;
            foreach (DataRow item in dr)
            {
                CalvaVik.SetupSystem.SS00081.DSParameter.TBL_ParameterInfoRow row = (CalvaVik.SetupSystem.SS00081.DSParameter.TBL_ParameterInfoRow)item;

                if (!inputAdd.Equals(row.Address.ToString("X6")))
                {
                    inputAdd = row.Address.ToString("X6");
                    // The first distinct address opens the first batch and fixes its element
                    // length.
                    if (firstAddress.Length < 1)
                    {
                        firstAddress = row.Address.ToString("X6");
                        firstLen = byte.Parse(row.DataLen);
                    }
                    //長さが違う場合でも,15件溜まった場合も送る。
                    if (firstLen.Equals(byte.Parse(row.DataLen)) == false || saverow.Count >= 15 || (nextAddress >= 0 && row.Address != nextAddress))
                    {
                        // A batch is sent when the element length changes, when 15 rows are
                        // already queued, or when an address gap appears. Example: length-2 rows
                        // at 0x100, 0x102 and 0x104 form one batch, and a row at 0x108 (expected
                        // 0x106) flushes those three first.
                        process = new RequestProcess(byte.Parse(base.Axis.AxisNo, NumberStyles.HexNumber));
                        // One request asks for count elements of firstLen bytes each, starting at
                        // firstAddress.
                        process.SendService.Add(AddressParameterReadService.CreateSendServiceString(firstAddress, firstLen, (byte)saverow.Count));
                        base.Send(process);
                        if (process.Result != CommunicationResult.Success)
                        {
                            // The first failed exchange abandons the whole read. Rows already
                            // filled keep their new values.
                            return false;
                        }
                        // Fills the queued rows before a new batch starts at the current row.
                        this.SetDataRowReadValue(saverow, process, firstLen);
                        firstAddress = row.Address.ToString("X6");
                        firstLen = byte.Parse(row.DataLen);
                        saverow.Clear();
                    }
                    // firstLen now belongs to the batch that contains this row, so this is the
                    // address right after it.
                    nextAddress = row.Address + firstLen;
                    saverow.Add(row);

                    // Counts distinct addresses, not table rows, so the bar normally ends below
                    // maxvalue and is set to it at the end.
                    divcounter++;
                    if (divcounter >= addDiv)
                    {
                        this.bar.Value += 1;
                        divcounter = 0;
                    }
                }
            }

            //残り分の送信
            if (saverow.Count > 0)
            {
                // Sends whatever is still queued once the loop has passed the last row.
                process = new RequestProcess(byte.Parse(base.Axis.AxisNo, NumberStyles.HexNumber));

                process.SendService.Add(AddressParameterReadService.CreateSendServiceString(firstAddress, firstLen, (byte)saverow.Count));
                base.Send(process);
                if (process.Result != CommunicationResult.Success)
                {
                    return false;
                }

                this.SetDataRowReadValue(saverow, process, firstLen);
            }

			// Leaves the bar exactly at maxvalue whatever the rounding above produced.
			if( this.bar.Value != maxvalue )
            {
                this.bar.Value = maxvalue;
            }

            return true;
        }

        /// <summary>パラメータ読み直し</summary>
        /// <param name="ds">パラメータ</param>
        /// <param name="maxvalue">進捗</param>
        /// <returns>処理結果</returns>
        private bool reloadAllParameter_Safety(DSParameter ds, int maxvalue)
        {
            // The callback spreads a 0..1 fraction over the bar range still left. Example: bar at
            // 0, maxvalue 95 and progress 0.5 gives 0 + (int)(95 * 0.5) = 47.
            int baseProg = this.bar.Value;
            int lodingProg = maxvalue - baseProg;
            var notifier = new DirectProgressNotifier<double>((progress)=>
            {
                // Clamping keeps bar.Value inside baseProg..maxvalue even if a fraction outside
                // 0..1 is reported.
                if (progress < 0)
                {
                    progress = 0;
                }
                if (1 < progress)
                {
                    progress = 1;
                }
                this.bar.Value = baseProg + (int)(lodingProg * progress);
            });

            return this.reloadAllParameter_Safety(ds, notifier);
        }

        /// <summary>パラメータ読み直し</summary>
        /// <param name="ds">パラメータ</param>
        /// <param name="notifier">進捗報告方法</param>
        /// <returns>処理結果</returns>
        private bool reloadAllParameter_Safety(DSParameter ds, IProgressNotifier<double> notifier)
        {
            // 対象パラメータ用意
            var paramTable = ds.TBL_ParameterInfo;
            // The same row set as the normal path (area 1, a GroupID, or area 2/3 with a
            // DummyAddress), built with explicit byte values.
            string cond = string.Format(
                "({0} = {1}) or ({2} is not null) or ({0} in ({3},{4}) and {5} is not null)",
                paramTable.AreaKbnColumn,
                (byte)1,
                paramTable.GroupIDColumn,
                (byte)2,
                (byte)3,
                paramTable.DummyAddressColumn);

            var sort = paramTable.AddressColumn.ColumnName;

            var targetRows = paramTable.Select(cond, sort) as DSParameter.TBL_ParameterInfoRow[];

            // Reports once every countUp addresses. With fewer than 100 rows this is 0, so every
            // address reports.
            int countUp = targetRows.Length / 100;

            // One request object is reused for every address through Reset(true). It is disposed
            // in the finally block even when a read throws.
            RequestProcess process = new RequestProcess(this.Axis.AxisNumber);
            try
            {
                // アドレス毎に読み込み
                {
                    int loopCnt = 0;
                    int targetIndex = 0;
                    // The service object is reused too; only Address and Size change between
                    // reads.
                    var service = new SafetyMemoryReadService();
                    while (targetIndex < targetRows.Length)
                    {
                        DSParameter.TBL_ParameterInfoRow headRow = targetRows[targetIndex];

                        // パラメータの値を読んで格納
                        service.Address = headRow.Address;
                        service.Size = Convert.ToByte(headRow.DataLen); 
                        service.Count = 1;
                        process.Reset(true);
                        process.SendService.Add(service.Make());
                        this.Send(process);
                        if (process.Result != CommunicationResult.Success)
                        {
                            // A communication failure is thrown as "E1". TransferToFile catches it
                            // and shows the code in MSG_W800.
                            throw new SafetyParameterReadException("E1");
                        }

                        SafetyMemoryReadService.ReadData read = service.Parse(process.RecvService[0]);
                        if (read == null)
                        {
                            // A reply that Parse cannot turn into data is thrown as "E2".
                            throw new SafetyParameterReadException("E2");
                        }

                        // Every row sharing the head row's address gets the same value, timestamp
                        // and version. This grouping depends on the rows being sorted by address.
                        while ((targetIndex < targetRows.Length) && (targetRows[targetIndex].Address == headRow.Address))
                        {
                            targetRows[targetIndex].NowValue = read.Values[0];
                            targetRows[targetIndex].TimeStamp = read.TimeStamp;
                            targetRows[targetIndex].SetupVersion = read.Version;
                            targetIndex++;
                        }

                        loopCnt++;
                        if (countUp <= loopCnt)
                        {
                            // The fraction of rows handled so far, which the callback turns into a
                            // bar position.
                            double delayApparent = (double)targetIndex / (double)targetRows.Length;
                            notifier.Report(delayApparent);

                            loopCnt = 0;
                        }
                    }
                }
            }
            finally
            {
                process.Dispose();
            }

            // The final report puts the bar at the caller's maxvalue.
            notifier.Report(1);
            return true;
        }

        /// <summary>
		/// DataRowにパラメーターの値をセットする
		/// </summary>
		/// <param name="saverow">保存用行</param>
		/// <param name="req">受信データ</param>
		/// <param name="datalen">読み出したパラメーターサイズ</param>
		private void SetDataRowReadValue(System.Collections.ArrayList saverow , RequestProcess req, byte datalen)
		{
			// The parsed values start at index 1, so row i takes values[i + 1].
			string[] values = AddressParameterReadService.ParseRecieveData( datalen , req.RecvService[0] );
			// Rows were queued in ascending, contiguous address order, exactly as the batch
			// request covered them, so position alone pairs each row with its value.
			for(int i = 0 ; i < saverow.Count ; i++ )
			{
				((DataRow)saverow[i])[ "NowValue" ] = values[ i + 1 ];
			}
		}
		#endregion ファイルへ転送

		#region アンプへ転送
		/// <summary>
		/// ファイルからアンプへ転送
		/// </summary>
		/// <param name="condition">抽出条件</param>
		/// <param name="path">送信元ファイルパス</param>
		protected virtual bool TransferToAmp(string condition, string path)
        {
            // These are filled inside the try block and used after the file manager is closed.
            DSParameter parameterTable;
            DSParameter.TBL_ParameterInfoDataTable addData;

            // Assigning the field keeps one progress form shared with the write helpers. It is
            // disposed when the using block ends, on every return.
            using (bar = new FrmProcessBar())
            {
                // Both delegates are created inline in the GetTransferParameter call, so they
                // exist only when that conversion runs.
                System.Func<bool> addNeeded = null;
                System.Func<bool> delNeeded = null;

                {
                    bar.MaxValue = 100;
                    this.AddOwnedForm(bar);
                    bar.Text = this.Text;
                    bar.Show();
                    bar.Value = 0;

                    // Close is called in the finally block below, which is entered only after Open
                    // has succeeded.
                    ParameterFileManager mng = new ParameterFileManager();
                    try
                    {
                        // The second argument is true here and false in TransferToFile.
                        mng.Open(path, true);
                    }
                    catch (Exception e)
                    {
                        LogManager.WriteErrorLog(e);
                        MessageManager.Show("MSG_W030", this.Text);
                        return false;
                    }

                    parameterTable = null;
                    addData = null;
                    try
                    {
                        // The value returned by LoadFileInfo is later passed to LoadParameter.
                        int EEPROMLen = 0;
                        //プロパティファイルからファイル情報のDataSetを作成
                        try
                        {
                            EEPROMLen = mng.LoadFileInfo();
                        }
                        catch (SetupApplicationException aex)
                        {
                            // The exception text itself is shown as the message, not a message ID.
                            MessageManager.Show(aex.Message, this.Text, MessageManager.MessageType.Error);
                            return false;
                        }
                        bar.Value += 1;

                        //転送ファイルのアンプ枝番を取得
						ApplicationSettingsManager mngAppSetting = ApplicationSettingsManager.Instance;
                        // Left empty when the file's amp ID is on the extra list;
                        // GetParameterDataSet reads it only for non-special amps.
                        DSAmpInfo dsamp = new DSAmpInfo();
                        if( ! mngAppSetting.IsExtraAmpList( mng.AmpID ) )
                        {
                            // アンプIDは8文字に揃えて主番と枝番に分ける
                            string ampIdString = mng.AmpID.PadRight(8, '0');
                            // The ID is padded to eight characters and split into two halves of
                            // four. Example: "ABCD12" becomes "ABCD1200", which gives "ABCD" and
                            // "1200".
                            dsamp.LoadTBL_010_Amp(ampIdString.Substring(0, 4), ampIdString.Substring(4, 4));
                            if (dsamp.TBL_010_Amp.Count <= 0)
                            {
                                // An ID with no amp record stops the transfer with MSG_W501.
                                MessageManager.Show("MSG_W501", this.Text);
                                return false;
                            }
                        }

                        // Runs after the amp lookup and before any parameter data is built from
                        // the file.
                        if (this.CheckImport(mng) == false)
						{
							return false;
						}

                        //ファイルのデータからパラメータDataSetを作成
                        try
                        {
                            // Any exception while building the file-side table is logged and shown
                            // as MSG_E021.
                            parameterTable = this.GetParameterDataSet(mng, dsamp);							
						}
						catch (Exception e)
						{
							LogManager.WriteErrorLog(e);
							MessageManager.Show("MSG_E021", this.Text);
							return false;
						}
						// One bar step is added after each of the first stages.
						bar.Value += 1;

						//パラメータ情報の格納
						try
						{
							// Fills parameterTable with the file's stored values.
							mng.LoadParameter(bar, 1, parameterTable, EEPROMLen);
						}
						catch(SetupApplicationException aex)
						{
							LogManager.WriteErrorLog( aex );
							MessageManager.Show(aex.Message,this.Text,MessageManager.MessageType.Error);
							return false;
						}

						//変換頑張る。
						if( !this.Axis.IsSpecialAmp )
						{
							// Special amps skip conversion and write the file table exactly as
							// loaded. On that path addData stays null.
							parameterTable = this.GetTransferParameter(
								parameterTable, 
                                this.Axis.ParameterTable, 
                                condition, 
                                ref addData,
                                addNeeded = () => { return !this.isSameAmpID(mng); },
                                delNeeded = () => { return this.compareSubAmpID(mng, 2) >= 0; });
							// GetTransferParameter has already shown its own message before
							// returning null.
							if (parameterTable == null)
							{
								return false;
							}
						}

					}
					finally
					{
						// Runs on every path out of the try block, including the early returns.
						mng.Close();
					}

					//転送データ作成 ここまで終了してから
					bool er = false;

					//ファイルからアンプへデータの転送
					er = WriteFileToAmp(parameterTable, bar, condition);

					// Add処理用データがあったら処理しましょう
					if( er && addData != null )
					{
						// Add parameters are written only after the main write succeeded, and only
						// when getAddTransferParameters produced a table.
						er = this.WriteAddParameter( addData, bar ); 
					}
					// The bar is set to full whether or not the writes succeeded.
					bar.Value = bar.MaxValue;
					//アンプのデータを再変換するわけではないので。
					if( ! this.Axis.IsSpecialAmp )
					{
						// Raised only on the path that ran GetTransferParameter against
						// this.Axis.ParameterTable.
						this.Axis.ParameterTable.RaiseEventTableChange();
					}
					// Returns true only when every write it attempted succeeded.
					return er;
				}
			}
		}

		/// <summary>
		/// 取り込み可能チェック
		/// </summary>
		/// <param name="mng">ファイル管理クラス</param>
		/// <returns>エラーならFALSE</returns>
		protected virtual bool CheckImport( ParameterFileManager mng )
		{
			//AmpTypeが不一致
			if( !base.Axis.AmpId.Substring( 0, 4 ).Equals( mng.AmpID.Substring( 0, 4 ) ) )
			{
				// The first four characters of the axis ID and the file ID must match. An ID
				// shorter than four characters makes Substring throw, which reaches
				// btnTransfer_Click's catch.
				MessageManager.Show("MSG_W502",this.Text);
				return false;
			}

			//特殊アンプ枝番一致でない?
			if( this.Axis.IsSpecialAmp && !this.Axis.AmpId.Equals( mng.AmpID ) )
			{
				// Special amps also need the whole ID to match exactly.
				MessageManager.Show("MSG_W502",this.Text);		
				return false;
			}

			return true;
		}

		/// <summary>
		/// パラメータファイルからDataSetを作成する
		/// </summary>
		/// <param name="dsamp">アンプ情報DataSet</param>
		/// <param name="mng">パラメータ管理クラス</param>
		/// <returns>パラメータDataSet</returns>
		protected DSParameter GetParameterDataSet(ParameterFileManager mng,DSAmpInfo dsamp)
		{
			// For special amps these keep their defaults: an empty pattern code and an EEPROM
			// range of 0 to 0.
			string ppcode = "";	  //パターンコード
			int    eepfrom = 0;   //最初のEEPROMアドレス
			int    eepto = 0;	  //最後のEEPROMアドレス
			DataRow dr;
			if( !this.Axis.IsSpecialAmp )
			{
				// Only the first amp record is read; LoadTBL_010_Amp was called with the file's
				// padded ID.
				dr = dsamp.TBL_010_Amp.Rows[0];

				ppcode  = (string)dr[dsamp.TBL_010_Amp.PatternCodeColumn];
				// The EEPROM bounds are stored as hex text. Example: "1F0" parses to 496.
				eepfrom = int.Parse((string)dr[dsamp.TBL_010_Amp.EEPROMFromColumn],System.Globalization.NumberStyles.HexNumber);
				eepto	= int.Parse((string)dr[dsamp.TBL_010_Amp.EEPROMToColumn],System.Globalization.NumberStyles.HexNumber);
			}

			// The table is built from the file's amp ID and variable decimal settings, in the
			// language set in the application settings.
			ParameterTable ds = new ParameterTable(ppcode,mng.AmpID,eepfrom,eepto,ApplicationSettingsManager.Instance.DbLanguageCode,mng.VariableDecimal1Point,mng.VariableDecimal1Unit,mng.VariableDecimal2Point,mng.VariableDecimal2Unit);
			// Address aux rows are loaded too, because AddRowError reads group and ID text from
			// TBL_AddressAux.
			ds.Load();
			ds.LoadAddressAux();
			return ds.DSParameter;
		}

        /// <summary>転送用のパラメータを作成する</summary>
        /// <param name="dsFrom">コピー元の情報が満載なやつ</param>
        /// <param name="toTable">コピー先になるやつ</param>
        /// <param name="condition">コピーする条件</param>
        /// <param name="addData">Add転送用のパラメータ</param>
        /// <param name="additionalNeeded">追加すべきパラメータが存在するか</param>
        /// <param name="deletedParamNeeded">Deletedされたって警告すべきパラメータが存在するか</param>
        /// <returns>転送用のパラメータ</returns>
        protected DSParameter GetTransferParameter(DSParameter dsFrom, ParameterTable toTable , string condition,ref DSParameter.TBL_ParameterInfoDataTable addData,
            System.Func<bool> additionalNeeded, System.Func<bool> deletedParamNeeded)
        {
            // Aux rows are loaded into the axis table before copying, so the copy carries them for
            // the error-list display.
            toTable.LoadAddressAux();
            // All changes go into this copy, and the copy is what gets written to the device. The
            // axis table's own values stay as they were.
            var taregetTable = (DSParameter)toTable.DSParameter.Copy();

            Hashtable hashType = null;
            Hashtable hashTypeFrom = null;
            try
            {
                // Type handlers keyed by data type code for each side. Failing to build either one
                // logs, shows MSG_E021 and returns null.
                hashType = DataTypeManager.CreateDataTypeCollection(toTable.PatternCode, toTable.AmpID , toTable.LanguageCode);
                // The file side is keyed by its main and sub IDs joined together.
                hashTypeFrom =DataTypeManager.CreateDataTypeCollection(dsFrom.PatternCode, dsFrom.AmpMainID + dsFrom.AmpSubID , dsFrom.LanguageCode);
            }
            catch (Exception e)
            {
                LogManager.WriteErrorLog(e);
                MessageManager.Show("MSG_E021", this.Text);
                return null;
            }

            //抽出条件は、対象は領域区分 = 1のもの
            string con = taregetTable.TBL_ParameterInfo.AreaKbnColumn + "=1";

            //ファイルインポートの場合は、追加条件があり
            if (condition.Length > 0)
            {
                // The caller's list is added as an IN clause, for example "... And <level column>
                // IN (1,2)".
                con += " And " + taregetTable.TBL_ParameterInfo.ParameterLevelColumn.ColumnName + " IN " + condition;
            }

            // Only target rows passing the filter get values from the file. Before the loop,
            // RegisterIncompatibleParametersToErrorList compares both tables on a copy of the
            // target.
            DataRow[] imports = taregetTable.TBL_ParameterInfo.Select(con, taregetTable.TBL_ParameterInfo.AddressColumn.ColumnName);

            // 互換がなくなったパラメータエラーリストへ登録
            this.RegisterIncompatibleParametersToErrorList(dsFrom, (DSParameter)taregetTable.Copy(), hashType, con, deletedParamNeeded);

            //加工する
            foreach(DataRow item in imports)
            {
                // A file row matches on address and data length. When the target row has a
                // parameter code, the code and data type code must match as well.
                CalvaVik.SetupSystem.SS00081.DSParameter.TBL_ParameterInfoRow ParameterInfoRow = (CalvaVik.SetupSystem.SS00081.DSParameter.TBL_ParameterInfoRow)item;
                string ch = dsFrom.TBL_ParameterInfo.AddressColumn.ColumnName + "=" + ParameterInfoRow.Address.ToString()
                    + " And " + dsFrom.TBL_ParameterInfo.DataLenColumn.ColumnName + "='" + ParameterInfoRow.DataLen + "'";

                //パラメータコードがある場合はコードとデータタイプも一致条件に加える
                if (ParameterInfoRow[taregetTable.TBL_ParameterInfo.ParameterCodeColumn] != DBNull.Value)
                {
                    ch += " And " + dsFrom.TBL_ParameterInfo.ParameterCodeColumn.ColumnName + "='" + ParameterInfoRow.ParameterCode + "'" +
                        " And " + dsFrom.TBL_ParameterInfo.DataTypeCodeColumn.ColumnName + "='" + ParameterInfoRow.DataTypeCode + "'";
                }
                DataRow[] rows = dsFrom.TBL_ParameterInfo.Select(ch);

                //そもそもFromにない場合は Empty に
                if (rows.Length < 1)
                {
                    // An empty NowValue keeps the row out of WriteFileToAmp, whose filter needs a
                    // non-empty value. The row is also listed as OutOfRange.
                    ParameterInfoRow.NowValue = string.Empty;
                    this.AddRowError(ErrorKind.OutOfRange, ParameterInfoRow.Address, ParameterInfoRow.Name, MessageManager.GetMessage("MSG_00140_W001"), dsFrom, taregetTable, hashType);
                }
                else
                {
                    // When several file rows match, the first one's value is used.
                    ParameterInfoRow.NowValue = ((DSParameter.TBL_ParameterInfoRow)rows[0]).NowValue;
                }
            }

            //親アドレスを読み込む
            DsTableTypeData tableDataSet = ((DataTypeTable)hashType["10"]).TableDataSet;
            // Parent parameters are read live from the device into the target copy, replacing the
            // file's values for those addresses. A communication failure aborts with
            // MSG_00140_E002.
            if (this.ReadParentAddress(tableDataSet, taregetTable) == false)
            {
                MessageManager.Show("MSG_00140_E002", this.Text);
                return null;
            }

            //親アドレスをチェック
            if (this.CheckParentAddress((DataTypeTable)hashType["10"], taregetTable) == false)
            {
                MessageManager.Show("MSG_00140_E003", this.Text);
                return null;
            }

            // Cannot Forwarded の状態ここで固める。
            KeyValuePair<DSParameter.TBL_ParameterInfoDataTable, DSParameter.TBL_ParameterInfoDataTable> parameterTablePair = this.CheckItemVisible(tableDataSet, taregetTable);
            // The file side is evaluated with its own type tables, on a copy so that dsFrom is
            // left unchanged.
            DsTableTypeData tableDataSetFrom = ((DataTypeTable)hashTypeFrom["10"]).TableDataSet;
            //"visible" only from subside.
            KeyValuePair<DSParameter.TBL_ParameterInfoDataTable, DSParameter.TBL_ParameterInfoDataTable> parameterFromPair
                = this.CheckItemVisible(tableDataSetFrom, (DSParameter)dsFrom.Copy());

            // Disabled target rows are matched against the file side's enabled rows here.
            RegisterDisabledParametersToErrorList(parameterFromPair, parameterTablePair, (DSParameter)dsFrom.Copy(), (DSParameter)taregetTable.Copy(), hashType, con);

            // Add パラメータの取得
            DSParameter.TBL_ParameterInfoDataTable returnAdd = this.getAddTransferParameters(hashType, dsFrom, taregetTable, condition);

            if (additionalNeeded.Invoke())
            {
                addData = returnAdd;
            }

            // 転送物に対して、範囲外になっている行に対してエラー処理
            this.CheckItemRange(hashType, taregetTable, con ,dsFrom);

            // 転送データを作成完了
            return taregetTable;
        }

        /// <summary>ファイルにあるAmpIDが、PCにあるAmpIDと同じ構成だったらTrue</summary>
        /// <param name="mng">ファイルから読んだやつ</param>
        /// <returns>同じならTrue</returns>
        protected bool isSameAmpID(ParameterFileManager mng)
        {
            // A plain exact comparison of the two full ID strings.
            if (this.Axis.AmpId.Equals(mng.AmpID))
            {
                return true;
            }

            return false;
        }

        /// <summary>PCにあるSubAmpIDとファイルにあるSubAmpIDの比較</summary>
        /// <param name="mng">ファイルから読んだやつ</param>
        /// <param name="upperMaskDigit">比較する末尾の桁数</param>
        /// <returns>PC側の末尾とファイル側の末尾の比較結果</returns>
        protected int compareSubAmpID(ParameterFileManager mng, int upperMaskDigit)
        {
            // Takes the last upperMaskDigit characters. A string shorter than that makes Substring
            // throw.
            System.Func<string, string> tailDigit = (x) =>
            {
                return x.Substring(x.Length - upperMaskDigit);
            };

            string ampFile = tailDigit(this.Axis.AmpId);
            string ampAxis = tailDigit(mng.AmpID);
            // Example with the last two characters: axis "…12" and file "…10" gives
            // "12".CompareTo("10") > 0, so delNeeded is true.
            return ampFile.CompareTo(ampAxis);
        }

        /// <summary>
        /// Builds a byte-address map of the area-1 parameters on both sides. Addresses where a
        /// parameter exists on only one side become Additional or Deleted entries, filtered by
        /// parameter level.
        /// </summary>
        private void RegisterIncompatibleParametersToErrorList(DSParameter dsFrom, DSParameter dsTo, System.Collections.Hashtable hashType, string condition,
            System.Func<bool> deletedParamNeeded)
        {
            // Rows without a parameter code become reserved elements, and the rest carry type,
            // code, name and level. Only area-1 elements are kept, and the query is lazy, so it
            // runs again each time it is enumerated.
            System.Func<DSParameter, IEnumerable<ByteMapElement>> makeSortedMemmap = (ds) =>
            {
                DataRow[] dr = ds.TBL_ParameterInfo.Select("", ds.TBL_ParameterInfo.AddressColumn.ColumnName);

                var rows = dr.Select((r) =>
                {
                    DSParameter.TBL_ParameterInfoRow row = (DSParameter.TBL_ParameterInfoRow)r;

                    if (row.IsParameterCodeNull())
                    {
                        return ByteMapElement.ReservedArea(row.Address, int.Parse(row.DataLen), row.AreaKbn);
                    }
                    else
                    {
                        if (row.IsParameterLevelNull())
                        {
                            return new ByteMapElement(row.Address, int.Parse(row.DataLen), row.AreaKbn, row.DataTypeCode,
                            row.ParameterCode, row.Name, ByteMapElement.NotSpecifiedParameterLevel);
                        }
                        else
                        {
                            return new ByteMapElement(row.Address, int.Parse(row.DataLen), row.AreaKbn, row.DataTypeCode,
                            row.ParameterCode, row.Name, row.ParameterLevel);
                        }
                    }
                })
                .Where((x) => x.AreaKbn == 1);

                return rows;
            };

            // Returns the first address and the last byte covered. Example: a final element at
            // 0x200 with length 4 gives 0x203. An empty sequence makes First throw.
            System.Func<IEnumerable<ByteMapElement>, KeyValuePair<int, int>> getBound = (rs) =>
            {
                int first = rs.First().Address;
                ByteMapElement last = rs.Last();
                int end = last.Address + last.DataLen;
                return new KeyValuePair<int, int>(first, end - 1);
            };

            var iFrom = makeSortedMemmap(dsFrom);
            var iTo = makeSortedMemmap(dsTo);

            KeyValuePair<int, int> boundFrom = getBound(iFrom);
            KeyValuePair<int, int> boundTo = getBound(iTo);

            // make memmap
            System.Func<IEnumerator<ByteMapElement>, Dictionary<int, ByteMapElement>> makeMap = (e) =>
            {
                // A sequence with fewer than two elements returns an empty map.
                if (e == null)
                {
                    throw new ArgumentNullException();
                }

                Dictionary<int, ByteMapElement> dict = new Dictionary<int, ByteMapElement>();
                if (!e.MoveNext())
                {
                    return dict;
                }
                ByteMapElement lastRow = e.Current;
                if (!e.MoveNext())
                {
                    return dict;
                }

                // Addresses still inside the previous element's span map to that element, and
                // anything beyond it becomes a one-unit reserved cell.
                System.Func<int, ByteMapElement, ByteMapElement> makeError = (a, last) => 
                {
                    return (a >= last.Address + last.DataLen) ? ByteMapElement.ReservedArea(a) : last;
                };

                // Both maps cover the union of the two ranges, so every address in the target map
                // also exists as a key in the source map.
                int bottom = Math.Min(boundFrom.Key, boundTo.Key);
                int ceil = Math.Max(boundFrom.Value, boundTo.Value);
                Dictionary<int, ByteMapElement> memMap = new Dictionary<int, ByteMapElement>(ceil - bottom + 1);

                for (int i = bottom; i <= ceil; i++)
                {
                    // Once the enumerator has no current element, the remaining addresses are
                    // filled from the last element or marked reserved.
                    if (e.Current == null)
                    {
                        memMap[i] = makeError.Invoke(i, lastRow);
                        continue;
                    }

                    // A gap before the next element start is filled from the previous element's
                    // span.
                    if (i < e.Current.Address)
                    {
                        memMap[i] = makeError.Invoke(i, lastRow);
                        continue;
                    }

                    // At an element's start the element is recorded. Any further elements at the
                    // same or a lower address are then skipped, so duplicate addresses keep only
                    // the first.
                    if (i == e.Current.Address)
                    {
                        lastRow = e.Current;
                        memMap[i] = lastRow;
                        while (e.MoveNext() && e.Current.Address <= i)
                        {
                        }

                        continue;
                    }
                }

                return memMap;
            };

            Dictionary<int, ByteMapElement> memmapFrom = makeMap.Invoke(iFrom.AsEnumerable().GetEnumerator());
            Dictionary<int, ByteMapElement> memmapTo = makeMap.Invoke(iTo.AsEnumerable().GetEnumerator());

            Dictionary<int, ByteMapElement> deletedParam = new Dictionary<int, ByteMapElement>();
            Dictionary<int, ByteMapElement> additionalParam = new Dictionary<int, ByteMapElement>();

            // searching for row changes...
            memmapTo.ToList().ForEach((x) =>
            {
                // Uses the start address of the target element covering this byte, then looks that
                // start up in the file map.
                int toAddress = x.Value.Address;
                ByteMapElement toValue = x.Value;
                int fromAddress = memmapFrom[toAddress].Address;
                ByteMapElement fromValue = memmapFrom[toAddress];
                // Reserved in the file but a real parameter in the target means the target needs a
                // value the file lacks.
                if (fromValue.IsReservedArea() && toValue.IsNotReservedArea() && !additionalParam.ContainsKey(toAddress))
                {
                    additionalParam[toAddress] = toValue;
                }
                // A real parameter in the file but reserved in the target means the file value has
                // nowhere to go; it is keyed by the file element's start.
                if (fromValue.IsNotReservedArea() && toValue.IsReservedArea() && !deletedParam.ContainsKey(fromAddress))
                {
                    deletedParam[fromAddress] = fromValue;
                }
            });

            additionalParam.ToList().ForEach((x) =>
            {
                // Only levels named in the transfer condition are reported.
                if (x.Value.ParameterLevel.SatifiesCondition(condition))
                {
                    AddRowError(ErrorKind.Additional, x.Value.Address, x.Value.Name, MessageManager.GetMessage("MSG_00140_W001"),
                    dsFrom, dsTo, hashType);
                }
            });

            // Deleted entries are raised only when the caller's amp ID comparison asks for them.
            if (deletedParamNeeded.Invoke())
            {
                deletedParam.ToList().ForEach((x) =>
                {
                    if (x.Value.ParameterLevel.SatifiesCondition(condition))
                    {
                        AddRowError(ErrorKind.Deleted, x.Value.Address, x.Value.Name, MessageManager.GetMessage("MSG_00140_W004"),
                        dsFrom, dsTo, hashType);
                    }
                });
            }
        }

        private DSParameter.TBL_ParameterInfoRow copyDataRow(DSParameter.TBL_ParameterInfoRow r)
        {
            // Copies the row into an empty clone of its table, so the copy can be changed without
            // touching the source row or its table.
            DataTable d = r.Table.Clone();
            d.ImportRow(r);

            return (DSParameter.TBL_ParameterInfoRow)d.Rows[0];
        }

        private KeyValuePair<string, string> getDisplayGroupAndParamId(IEnumerable<DSParameter.TBL_AddressAuxRow> rows)
        {
            // When a group name is present, the parameter ID is shown as two-digit hex. Example:
            // "26" becomes "1A". In that case an empty ID makes int.Parse throw.
            System.Func<KeyValuePair<string, string>, KeyValuePair<string, string>> conv = (pair) =>
            {
                string groupId = pair.Key;
                string paramId = pair.Value;

                if (!string.IsNullOrEmpty(groupId))
                {
                    paramId = int.Parse(paramId).ToString("X2");
                }

                return new KeyValuePair<string, string>(groupId, paramId);
            };

            string groupId = string.Empty;
            string paramId = string.Empty;
            // Only the first aux row at the address is used. With no rows, both parts stay empty.
            if (rows.Count() > 0)
            {
                var row = rows.First();
                if (!row.IsGroupNameNull())
                {
                    groupId = row.GroupName.ToString();
                }
                if (!row.IsGroupParamIDNull())
                {
                    paramId = row.GroupParamID.ToString();
                }
            }

            return conv.Invoke(new KeyValuePair<string, string>(groupId, paramId));
        }

        /// <summary>
        /// Returns the text for a row's value. Valid values use the type's display form, invalid
        /// ones are shown as raw hex with the prefix, and a null value gives empty text.
        /// </summary>
        private string getDisplayHexIfOutOfRange(DSParameter.TBL_ParameterInfoRow row, System.Collections.Hashtable typeTbl)
        {
            System.Func<DSParameter.TBL_ParameterInfoRow, System.Collections.Hashtable, string> fetchParamInHex = (r, tbl) =>
            {
                DataTypeBase type = (DataTypeBase)tbl[r.DataTypeCode];
                return type.GetParameterDisplayColumn(r);
            };

            System.Func<DSParameter.TBL_ParameterInfoRow, System.Collections.Hashtable, string> fetchValueInHex = (r, tbl) =>
            {
                DataTypeBase type = (DataTypeBase)tbl[r.DataTypeCode];
                return type.GetNowValueAsHex(r);
            };

            string result = string.Empty;

            if (!row.IsNowValueNull())
            {
                DataTypeBase type = (DataTypeBase)typeTbl[row.DataTypeCode];

                // おかしくない場合
                if (type.CheckEnableString(row))
                {
                    // 文字列で表示
                    string regular = fetchParamInHex.Invoke(row, typeTbl);
                    // Hex-type values get the prefix unless NowDataType is "10". A null
                    // NowDataType still gets the prefix.
                    if (type.GetType() == typeof(DataTypeHex))
                    {
                        // HEX形式の場合は。単位なしかどうか
                        // 符号付きHEXは、固定小数点形式に含まれているが、16進表示される
                        if (!row.IsNowDataTypeNull() && row.NowDataType == "10")
                        {
                        }
                        else
                        {
                            // ※0x 補完すること
                            regular = hexPrefix + regular;
                        }
                    }
                    // デシマル形式の場合、パラメータタイプが単位なし出ないならば0x補
                    if (type.GetType() == typeof(DataTypeDecimal))
                    {
                        // Decimal-type values get the prefix only when NowDataType is present and
                        // is not "10".
                        if (!row.IsNowDataTypeNull() && row.NowDataType != "10")
                        {
                            // ※0x 補完すること
                            regular = hexPrefix + regular;
                        }
                    }

                    result = regular;
                }
                else
                {
                    // Values that fail the type check are shown as raw hex, with no type-specific
                    // formatting.
                    result = hexPrefix + fetchValueInHex.Invoke(row, typeTbl);
                }
            }

            return result;
        }

        /// <summary>
        /// Builds the source and destination texts for one address according to the error kind,
        /// then records the entry. Several kinds read the destination value live from the device,
        /// so each call may cost a round trip.
        /// </summary>
        private void AddRowError(ErrorKind errorKind, int address, string paramName, string msg , DSParameter dsSource, DSParameter dsDestination
            ,System.Collections.Hashtable dataTypeTable)
        {
            // Puts the file's value into a copy of the destination row, so it is rendered with the
            // destination's length and type. A null file value is shown as "0", and no prefix is
            // added.
            System.Func<IEnumerable<DSParameter.TBL_ParameterInfoRow>, IEnumerable<DSParameter.TBL_ParameterInfoRow>, string> readNowValueFrom = (srcRows, destRows) =>
            {
                string lastHexExpression = string.Empty;
                if (srcRows.Any() && destRows.Any())
                {
                    var srcRow = srcRows.First();
                    var destRow = destRows.First();

                    DSParameter.TBL_ParameterInfoRow lastRow = this.copyDataRow(destRow);
                    if (srcRow.IsNowValueNull())
                    {
                        lastRow.NowValue = "0";
                    }
                    else
                    {
                        lastRow.NowValue = srcRow.NowValue;
                    }
                    DataTypeBase type = new DataTypeBase();
                    lastHexExpression = type.GetNowValueAsHex(lastRow);
                }
                return lastHexExpression;
            };

            System.Func<IEnumerable<DSParameter.TBL_ParameterInfoRow>, System.Collections.Hashtable, string> readNowValueFromToRow =
                (rows, typeTbl) =>
                {
                    string lastHexExpression = string.Empty;
                    if (rows.Any())
                    {
                        var row = rows.First();
                        lastHexExpression = this.getDisplayHexIfOutOfRange(row, typeTbl);
                    }
                    return lastHexExpression;
                };

            // アンプから値を読んでくる
            System.Func<int, byte, string> fetchValueFromAmp = (addr, len) =>
            {

                // Reads one element at the address live from the device. It gives empty text when
                // the exchange fails, and index 1 holds the first value.
                string result = string.Empty;

                RequestProcess process = new RequestProcess(byte.Parse(this.Axis.AxisNo, NumberStyles.HexNumber));
                process.SendService.Add(AddressParameterReadService.CreateSendServiceString(addr.ToString("X6"), len, (byte)1));

                this.Send(process);
                if (process.Result == CommunicationResult.Success)
                {
                    result = AddressParameterReadService.ParseRecieveData(len, process.RecvService[0])[1];
                }

                return result;
            };

            System.Func<IEnumerable<DSParameter.TBL_ParameterInfoRow>, IEnumerable<DSParameter.TBL_ParameterInfoRow>, string> readNowValueTo =
                (srcRows, destRows) =>
                {
                    // Stores the live value straight into destRow. The only caller, the Deleted
                    // case, receives a copied target table from
                    // RegisterIncompatibleParametersToErrorList.
                    string lastHexExpression = string.Empty;
                    if (srcRows.Any() && destRows.Any())
                    {
                        var srcRow = srcRows.First();
                        var destRow = destRows.First();

                        // The copy of the file row is used only for its DataLen, so the read
                        // length follows the file's definition.
                        DSParameter.TBL_ParameterInfoRow lastRow = this.copyDataRow(srcRow);

                        destRow.NowValue = fetchValueFromAmp.Invoke(destRow.Address, byte.Parse(lastRow.DataLen));
                        // 読み取り結果の解決がうまくいかなかった場合は、ここで Empty が入っている. and HEXモードだと考える。
                        DataTypeBase type = new DataTypeBase();
                        lastHexExpression = hexPrefix + type.GetNowValueAsHex(destRow);
                    }
                    return lastHexExpression;
                };

            System.Func<IEnumerable<DSParameter.TBL_ParameterInfoRow>, string> readNowValueToToRow =
                (rows) =>
                {
                    // Works on a copy, so the live device value never enters the table being
                    // transferred.
                    string lastHexExpression = string.Empty;
                    if (rows.Any())
                    {
                        var row = rows.First();
                        DSParameter.TBL_ParameterInfoRow lastRow = this.copyDataRow(row);

                        string raw = fetchValueFromAmp.Invoke(lastRow.Address, byte.Parse(lastRow.DataLen));
                        lastRow.NowValue = raw;
                        lastHexExpression = this.getDisplayHexIfOutOfRange(lastRow, dataTypeTable);
                    }

                    return lastHexExpression;
                };

            //// 以下ロジック
            var srcRows = from p in dsSource.TBL_ParameterInfo.AsEnumerable() where p.Address == address select p;
            var destRows = from p in dsDestination.TBL_ParameterInfo.AsEnumerable() where p.Address == address select p;

            var refSrcRows = from p in dsSource.TBL_AddressAux.AsEnumerable() where p.Address == address select p;
            var refDestRows = from p in dsDestination.TBL_AddressAux.AsEnumerable() where p.Address == address select p;

            switch (errorKind)
            {
                // Group text comes from the destination's aux rows. The source is the file value
                // in display form, and the destination is read live from the device.
                case ErrorKind.OutOfRange:
                case ErrorKind.CannotForwarding:
                    {
                        var refRows = getDisplayGroupAndParamId(refDestRows);
                        string groupId = refRows.Key;
                        string paramId = refRows.Value;
                        string srcHexExpression = readNowValueFromToRow.Invoke(srcRows, dataTypeTable);
                        string destHexExpression = readNowValueToToRow.Invoke(destRows);

                        this.errorListManager.Add(ErrorListKind.ErrorList, errorKind, address, paramName, msg, groupId, paramId, srcHexExpression, destHexExpression);
                    }
                    break;

                // The source text is the file value formatted in the destination row's layout.
                case ErrorKind.Additional:
                    {
                        // 必要なパラメータがありません。
                        // 上記パラメータは集計元ファイルには定義されていたが、集計先には存在しない。

                        var refRows = getDisplayGroupAndParamId(refDestRows);
                        string groupId = refRows.Key;
                        string paramId = refRows.Value;
                        string srcHexExpression = readNowValueFrom.Invoke(srcRows, destRows);
                        string destHexExpression = readNowValueToToRow.Invoke(destRows);

                        this.errorListManager.Add(ErrorListKind.ErrorList, errorKind, address, paramName, msg, groupId, paramId, srcHexExpression, destHexExpression);
                    }
                    break;

                // Group text comes from the source side, because the parameter no longer exists in
                // the target. The entry goes to the removed list.
                case ErrorKind.Deleted:
                    {
                        // 保存されていません。
                        // 上記パラメータは集計元ファイルには定義されていたが、集計先ファイル(転送可能な範疇)には存在しない。

                        var refRows = getDisplayGroupAndParamId(refSrcRows);
                        string groupId = refRows.Key;
                        string paramId = refRows.Value;
                        string srcHexExpression = readNowValueFromToRow.Invoke(srcRows, dataTypeTable);
                        string destHexExpression = readNowValueTo.Invoke(srcRows, destRows);

                        this.errorListManager.Add(ErrorListKind.RemovedList, errorKind, address, paramName, msg, groupId, paramId, srcHexExpression, destHexExpression);
                    }
                    break;

                // Also goes to the removed list, where ErrorListContainer.Add keeps it from being
                // replaced by a later Deleted entry.
                case ErrorKind.Disabling:
                    {
                        // 無効化されます。
                        // 上記パラメータは集計元(ファイル)・集計先(アンプ)共に定義されており、親パラメータの設定及びUnit変更に伴い集計先で無効化された。

                        var refRows = getDisplayGroupAndParamId(refSrcRows);
                        string groupId = refRows.Key;
                        string paramId = refRows.Value;
                        string srcHexExpression = readNowValueFromToRow.Invoke(srcRows, dataTypeTable);
                        string destHexExpression = readNowValueToToRow.Invoke(destRows);

                        this.errorListManager.Add(ErrorListKind.RemovedList, errorKind, address, paramName, msg, groupId, paramId, srcHexExpression, destHexExpression);
                    }
                    break;
            }
        }

        /// <summary>
        /// 親アドレスを読み込む
        /// </summary>
        /// <param name="dsTable">各データタイプのデータテーブル</param>
        /// <param name="dsTo">PCのパラメータテーブル</param>
        private bool ReadParentAddress(DsTableTypeData dsTable, DSParameter dsTo)
        {
            // Sorted by parent address, so each distinct parent is read only once. parentadd
            // remembers the last one handled.
            DataRow[] dr = dsTable.TBL_120_RelationDisableValue.Select("", dsTable.TBL_120_RelationDisableValue.ParentParameterAddressColumn.ColumnName);
            int parentadd = -1;
            foreach (DataRow item in dr)
            {
                DsTableTypeData.TBL_120_RelationDisableValueRow row = (DsTableTypeData.TBL_120_RelationDisableValueRow)item;

                if (parentadd != row.ParentParameterAddress)
                {
                    DataRow[] dr2 = dsTo.TBL_ParameterInfo.Select(dsTo.TBL_ParameterInfo.AddressColumn.ColumnName + "=" + row.ParentParameterAddress);
                    // Parents missing from the target table are skipped but still remembered as
                    // handled.
                    if (dr2.Length > 0)
                    {
                        //読み込みプロセスの生成
                        RequestProcess process = new RequestProcess(byte.Parse(base.Axis.AxisNo, NumberStyles.HexNumber));
                        byte len = byte.Parse(((DSParameter.TBL_ParameterInfoRow)dr2[0]).DataLen);
                        process.SendService.Add(AddressParameterReadService.CreateSendServiceString(((DSParameter.TBL_ParameterInfoRow)dr2[0]).Address.ToString("X6"), len, (byte)1));

                        base.Send(process);

                        // Any failed read stops the method at once, leaving parents read so far
                        // already updated.
                        if (process.Result != CommunicationResult.Success)
                        {
                            return false;
                        }
                        ((DSParameter.TBL_ParameterInfoRow)dr2[0]).NowValue = AddressParameterReadService.ParseRecieveData(len, process.RecvService[0])[1];
                    }
                    parentadd = (int)row.ParentParameterAddress;
                }
            }

            //親テーブルの読み込み
            dr = dsTable.TBL_122_ParentTableItemValue.Select("", dsTable.TBL_122_ParentTableItemValue.ParentAddressColumn.ColumnName);
            // The second relation table is walked the same way, starting again with no parent
            // remembered.
            parentadd = -1;
            foreach (DataRow item in dr)
            {
                DsTableTypeData.TBL_122_ParentTableItemValueRow row = (DsTableTypeData.TBL_122_ParentTableItemValueRow)item;
                if (parentadd != row.ParentAddress)
                {
                    DataRow[] dr2 = dsTo.TBL_ParameterInfo.Select(dsTo.TBL_ParameterInfo.AddressColumn.ColumnName + "=" + row.ParentAddress);
                    if (dr2.Length > 0)
                    {
                        //読み込みプロセスの生成
                        RequestProcess process = new RequestProcess(byte.Parse(base.Axis.AxisNo, NumberStyles.HexNumber));
                        byte len = byte.Parse(((DSParameter.TBL_ParameterInfoRow)dr2[0]).DataLen);
                        process.SendService.Add(AddressParameterReadService.CreateSendServiceString(((DSParameter.TBL_ParameterInfoRow)dr2[0]).Address.ToString("X6"), len, (byte)1));

                        base.Send(process);

                        if (process.Result != CommunicationResult.Success)
                        {
                            return false;
                        }
                        ((DSParameter.TBL_ParameterInfoRow)dr2[0]).NowValue = AddressParameterReadService.ParseRecieveData(len, process.RecvService[0])[1];
                    }
                    parentadd = (int)row.ParentAddress;
                }
            }
            return true;
        }

		/// <summary>
		/// 各親子関係テーブルからオーバーチェックを行う
		/// </summary>
		/// <param name="typeTable">データタイプテーブル</param>
		/// <param name="dsTo">PCのパラメータテーブル</param>
		private bool CheckParentAddress(DataTypeTable typeTable, DSParameter dsTo)
		{
            // Uses the same parent grouping as ReadParentAddress, so it checks exactly the values
            // that were just read.
            DsTableTypeData dsTable = typeTable.TableDataSet;
			DataRow[] dr = dsTable.TBL_120_RelationDisableValue.Select("" , dsTable.TBL_120_RelationDisableValue.ParentParameterAddressColumn.ColumnName);
			int parentadd = -1;
			foreach(DataRow item in dr)
			{
				DsTableTypeData.TBL_120_RelationDisableValueRow row = (DsTableTypeData.TBL_120_RelationDisableValueRow)item;
				if(parentadd != row.ParentParameterAddress)
				{
					DataRow[] dr2 = dsTo.TBL_ParameterInfo.Select(dsTo.TBL_ParameterInfo.AddressColumn.ColumnName + "=" + row.ParentParameterAddress);
					if( dr2.Length > 0 )
                    {
                        // The first parent whose value fails the type check makes the whole check
                        // fail.
                        if (!typeTable.CheckEnableString((DSParameter.TBL_ParameterInfoRow)dr2[0]))
						{
							return false;
						}
					}
					parentadd = (int)row.ParentParameterAddress;
				}
			}

			//親テーブル
			dr = dsTable.TBL_122_ParentTableItemValue.Select("" , dsTable.TBL_122_ParentTableItemValue.ParentAddressColumn.ColumnName);
			parentadd = -1;
			foreach(DataRow item in dr)
			{
				DsTableTypeData.TBL_122_ParentTableItemValueRow row = (DsTableTypeData.TBL_122_ParentTableItemValueRow)item;
				if( parentadd != row.ParentAddress )
				{
					DataRow[] dr2 = dsTo.TBL_ParameterInfo.Select(dsTo.TBL_ParameterInfo.AddressColumn.ColumnName + "=" + row.ParentAddress);
					if( dr2.Length > 0 )
					{
                        if (!typeTable.CheckEnableString((DSParameter.TBL_ParameterInfoRow)dr2[0]))
						{
							return false;
						}
					}
					parentadd = (int)row.ParentAddress;
				}
			}
			return true;

		}

		/// <summary>
		/// 親パラメータの値により子パラメータが無効化されるかを調べる
		/// </summary>
		/// <param name="dsTable">データタイプのデータテーブル</param>
		/// <param name="dsTo">対象のパラメータ</param>
		/// <returns>無効化されるパラメータと、無効化されないパラメータの組</returns>
		private System.Collections.Generic.KeyValuePair<DSParameter.TBL_ParameterInfoDataTable, DSParameter.TBL_ParameterInfoDataTable> CheckItemVisible(DsTableTypeData dsTable, DSParameter dsTo)
		{
			//新しい変換用Paramを作る
			DSParameter dsParams = (DSParameter)dsTo.Clone();
			// Clone copies only the schema, so both DataSets start empty and are filled by
			// ImportRow. Disabled children go to dsParams, and children left enabled go to dsMask.
			DSParameter dsMask = (DSParameter)dsTo.Clone();

			// Every relation row is evaluated, including repeats for the same parent, so a child
			// can be imported more than once.
			DataRow[] drSourceRows = dsTable.TBL_120_RelationDisableValue.Select("", dsTable.TBL_120_RelationDisableValue.ParentParameterAddressColumn.ColumnName);
            foreach(DataRow item in drSourceRows)
			{
				DsTableTypeData.TBL_120_RelationDisableValueRow row = (DsTableTypeData.TBL_120_RelationDisableValueRow)item;

				//親パラメータを探す
				DataRow[] dr2;
                dr2 = dsTo.TBL_ParameterInfo.Select(dsTo.TBL_ParameterInfo.AddressColumn + "=" + row.ParentParameterAddress);
				if( dr2.Length >= 1 )
				{
					// A parent with an empty value disables nothing, and its child goes into
					// neither set.
					string parentNowValue = ((DSParameter.TBL_ParameterInfoRow)dr2[0]).NowValue;
					if( parentNowValue.Length >= 1 )
					{
						//無効化Flgで順次チェックする
						bool fl = false;
						// Disable values are packed two characters each. Example: "0105" is
						// checked as "01" and then "05", so a parent value "05" matches.
						string val = row.DisableParameterValue;

                        // 無効化値は2文字ずつ並んでいる
                        for (int i = 0; i < val.Length; i += 2)
						{
							if(val.Substring(i,2).Equals(parentNowValue))
							{
								fl = true;
								break;
							}
						}

                        if( fl )
                        {
                            //子パラメータを非表示にする
                            DataRow[] drChildParents = dsTo.TBL_ParameterInfo.Select(
                                dsTo.TBL_ParameterInfo.AddressColumn
                                + "=" + row.ChildParameterAddress
                                + " And " + dsTo.TBL_ParameterInfo.NowValueColumn.ColumnName + " is not null"
                                );

                            // Set when a disabled child that has a value is of data type "10",
                            // which triggers the recursive disabling below.
                            bool childFlag = false;
                            foreach (DataRow eel1 in drChildParents)
                            {
                                DSParameter.TBL_ParameterInfoRow childParent = (DSParameter.TBL_ParameterInfoRow)eel1;


                                if( childParent.NowValue.Length > 0 )
                                {
                                    // Marks the row in dsTo itself, not in a copy. Callers pass
                                    // the target copy or a copy of the file table.
                                    childParent.Visible = 0;
                                    if (childParent.DataTypeCode.Equals("10"))
                                    {
                                        childFlag = true;
                                    }
                                }
                            }

                            if (childFlag)
                            {
                                // 子パラメータにぶら下がるパラメータも無効化する
                                this.RelationChildEnable(row.ChildParameterAddress, dsTable.TBL_120_RelationDisableValue,
                                    dsTable.TBL_122_ParentTableItemValue, dsTo.TBL_ParameterInfo, dsParams);
                            }

                            // Every row at the child address is imported, including rows without a
                            // value.
                            DataRow[] drChildsValue = dsTo.TBL_ParameterInfo.Select(
                                dsTo.TBL_ParameterInfo.AddressColumn
                                + "=" + row.ChildParameterAddress
                                );
                            foreach (DataRow eel2 in drChildsValue)
                            {
                                DSParameter.TBL_ParameterInfoRow childParent2 = (DSParameter.TBL_ParameterInfoRow)eel2;
                                dsParams.TBL_ParameterInfo.ImportRow(childParent2);
                            }
                        }
						else
						{
							//無効化されない場合はマスク側に入れる
                            DataRow[] drChild = dsTo.TBL_ParameterInfo.Select(dsTo.TBL_ParameterInfo.AddressColumn + "=" + row.ChildParameterAddress);
                            // Children left enabled go to the mask table. The file-side result
                            // uses this table to decide which Disabling entries to report.
                            foreach (DataRow item2 in drChild)
                            {
                                DSParameter.TBL_ParameterInfoRow sendrow2 = (DSParameter.TBL_ParameterInfoRow)item2;
                                dsMask.TBL_ParameterInfo.ImportRow(sendrow2);
                            }
						}
					}
				}
			}

            return new KeyValuePair<DSParameter.TBL_ParameterInfoDataTable, DSParameter.TBL_ParameterInfoDataTable>(dsParams.TBL_ParameterInfo, dsMask.TBL_ParameterInfo);
		}

        private void RegisterDisabledParametersToErrorList(
            KeyValuePair<DSParameter.TBL_ParameterInfoDataTable, DSParameter.TBL_ParameterInfoDataTable> paramsPairFrom,
            KeyValuePair<DSParameter.TBL_ParameterInfoDataTable, DSParameter.TBL_ParameterInfoDataTable> paramsPairTo,
            DSParameter dsFrom,
            DSParameter dsTo,
            Hashtable hashTypes,
            string condition)
        {
            // Each disabled target row passing the filter is marked in the manager, which later
            // drops its other entries in Reflect. It is reported as Disabling only when the file
            // side had that address enabled.
            paramsPairTo.Key.Select(condition).Cast<DSParameter.TBL_ParameterInfoRow>().ToList().ForEach((r) =>
            {
                this.errorListManager.Disable(r.Address);

                paramsPairFrom.Value.Select(paramsPairFrom.Value.AddressColumn + "=" + r.Address).Cast<DSParameter.TBL_ParameterInfoRow>().ToList().ForEach(x =>
                {
                    // Called once for each matching file row, but the container is keyed by
                    // address, so repeats collapse into one entry.
                    AddRowError(ErrorKind.Disabling, r.Address, r.Name, MessageManager.GetMessage("MSG_00140_W004"), dsFrom, dsTo, hashTypes);
                });
            });
        }

        /// <summary>
        /// 使用可能な範囲のレンジチェックを行う
        /// </summary>
        /// <param name="hashTypes">データタイプ</param>
        /// <param name="dsTo">送信先</param>
        /// <param name="con">フィルタ条件</param>
        /// <param name="dsFrom">送信元</param>
        private void CheckItemRange(Hashtable hashTypes, DSParameter dsTo, string con, DSParameter dsFrom)
        {
            // Only rows with a value and a parameter code are checked, in address order.
            DataRow[] dr = dsTo.TBL_ParameterInfo.Select(
                con + " And " + dsTo.TBL_ParameterInfo.NowValueColumn.ColumnName + " <> '' And " + dsTo.TBL_ParameterInfo.ParameterCodeColumn.ColumnName + " <> ''",
                dsTo.TBL_ParameterInfo.AddressColumn.ColumnName
                );
            foreach (DataRow item in dr)
            {
                DSParameter.TBL_ParameterInfoRow row = (DSParameter.TBL_ParameterInfoRow)item;
                DataTypeBase typechk = (DataTypeBase)hashTypes[row.DataTypeCode];
                if (typechk.CheckEnableString(row) == false)
                {
                    // Clearing the value keeps the row out of WriteFileToAmp. The W003 entry
                    // replaces any earlier error entry at the same address.
                    row.NowValue = string.Empty;

                    AddRowError(ErrorKind.OutOfRange, row.Address, row.Name, MessageManager.GetMessage("MSG_00140_W003"), dsFrom, dsTo ,hashTypes);

                }
            }
        }

		/// <summary>
		/// 子の有効化をチェックする
		/// </summary>
		/// <param name="parentAddress">親アドレス</param>
		/// <param name="tbl120"></param>
		/// <param name="tbl122"></param>
		/// <param name="tblTo"></param>
		/// <param name="disabledParameters"></param>
		private void RelationChildEnable(int parentAddress,
            DsTableTypeData.TBL_120_RelationDisableValueDataTable tbl120,
            DsTableTypeData.TBL_122_ParentTableItemValueDataTable tbl122,
            DSParameter.TBL_ParameterInfoDataTable tblTo,
            DSParameter disabledParameters)
		{

            // Clears and collects every descendant of parentAddress. It relies on the relation
            // data having no cycles, since no visited set is kept.
            DataRow[] drSourceRows = tbl120.Select(tbl120.ParentParameterAddressColumn.ColumnName + "=" + parentAddress);
            foreach(DataRow item in drSourceRows)
            {
                DsTableTypeData.TBL_120_RelationDisableValueRow r120 = (DsTableTypeData.TBL_120_RelationDisableValueRow)item;

                DataRow[] dr = tblTo.Select(
                    tblTo.AddressColumn.ColumnName + "=" + r120.ChildParameterAddress
                    + " And " + tblTo.NowValueColumn.ColumnName + " is not null ");
                foreach (DataRow item2 in dr)
                {
                    DSParameter.TBL_ParameterInfoRow row = (DSParameter.TBL_ParameterInfoRow)item2;
                    if (row.NowValue.Length > 0)
                    {
                        // Only values that are not already empty are cleared.
                        row.NowValue = string.Empty;
                    }
                }

                DataRow[] dr2 = tblTo.Select(tblTo.AddressColumn.ColumnName + "=" + r120.ChildParameterAddress);
                foreach (DataRow item2 in dr2)
                {
                    DSParameter.TBL_ParameterInfoRow sendrow = (DSParameter.TBL_ParameterInfoRow)item2;
                    // Every row at the child address is collected, with or without a value.
                    disabledParameters.TBL_ParameterInfo.ImportRow(sendrow);
                }

                this.RelationChildEnable(r120.ChildParameterAddress, tbl120, tbl122, tblTo, disabledParameters);
            }

            // Table-item children are found through their master code rather than an address,
            // limited to data type "10".
            drSourceRows = tbl122.Select(tbl122.ParentAddressColumn.ColumnName + "=" + parentAddress);
            foreach(DataRow item in drSourceRows)
            {
                DsTableTypeData.TBL_122_ParentTableItemValueRow r122 = (DsTableTypeData.TBL_122_ParentTableItemValueRow)item;

                DataRow[] dr = tblTo.Select(
                    tblTo.DataTypeCodeColumn.ColumnName + "=10"
                    + " And " + tblTo.MasterCodeColumn.ColumnName + "=" + r122.ChildKanriID
                    + " And " + tblTo.NowValueColumn.ColumnName + " is not null "
                , tblTo.AddressColumn.ColumnName);
                int childParameterAddress = -1;
                foreach (DataRow item2 in dr)
                {
                    DSParameter.TBL_ParameterInfoRow row = (DSParameter.TBL_ParameterInfoRow)item2;
                    if (row.NowValue.Length > 0)
                    {
                        row.NowValue = string.Empty;
                    }
                    // Recurses once for each distinct address; rows come sorted by address, so
                    // repeats sit next to each other.
                    if (childParameterAddress != row.Address)
                    {
                        //子中の子の一覧を
                        RelationChildEnable(row.Address, tbl120, tbl122, tblTo, disabledParameters);
                        childParameterAddress = row.Address;
                    }
                }

                //ここが子だよ~
                DataRow[] dr2 = tblTo.Select(
                    tblTo.DataTypeCodeColumn.ColumnName + "=10"
                    + " And " + tblTo.MasterCodeColumn.ColumnName + "=" + r122.ChildKanriID
                , tblTo.AddressColumn.ColumnName);
                foreach (DataRow item2 in dr2)
                {
                    DSParameter.TBL_ParameterInfoRow sendrow = (DSParameter.TBL_ParameterInfoRow)item2;
                    disabledParameters.TBL_ParameterInfo.ImportRow(sendrow);
                }
            }
		}

		#endregion アンプへ転送

		#region 書き込み
		/// <summary>
		/// ファイル→アンプへ転送連続処理
		/// </summary>
		/// <param name="ds">転送データ</param>
		/// <param name="bar">プログレスバー</param>
		/// <param name="opv">抽出条件</param>
		protected bool WriteFileToAmp(DSParameter ds, FrmProcessBar bar, string opv)
		{
            // プロセスバーのページ経過について。
            // 80まではこっち、残り20くらいはAdd処理に伝えたいというコードになっているので・・・

            // Normal書き込みの時に１パラメータ１通信に対して、
            // 安全機能書き込みは１アドレス、複数パラメータ、TwoByteWriteの場合、複数Write要求。。
            // 書き込み条件の設定
            DSParameter.TBL_ParameterInfoDataTable table = ds.TBL_ParameterInfo;
            // Writes only area-1 rows whose value is not empty, so rows cleared by earlier checks
            // are skipped.
            string con = string.Format("{0}=1 And {1}<>''",table.AreaKbnColumn , table.NowValueColumn);
            string sort = table.AddressColumn.ColumnName + " ASC";

            if (0 < opv.Length)
            {
                con += " And " + table.ParameterLevelColumn.ColumnName + " IN " + opv;
            }

            DSParameter.TBL_ParameterInfoRow[] targetParams = table.Select(con, sort) as DSParameter.TBL_ParameterInfoRow[];
            // With nothing to write, MSG_W200 is shown and false is returned, which also skips the
            // add-parameter phase.
            if (targetParams == null || targetParams.Length < 1)
            {
                MessageManager.Show("MSG_W200",this.Text);
                return false;
            }

            //add addparamter cover the rest from 80.
            int writeEnd = (int)(bar.MaxValue * 0.8);

            // Rows per bar step, rounded up. Example: bar at 2 and 300 rows gives 78 steps and 300
            // / 78 = 3 remainder 66, so 4 rows per step.
            int dataRowDiv = writeEnd - bar.Value;
            int countUp = int.MaxValue;
            if (dataRowDiv > 0)
            {
                countUp = targetParams.Length / dataRowDiv;
                if (targetParams.Length % dataRowDiv != 0)
                {
                    countUp++;
                }
            }

            bool result = false;
            if (this.Axis.IsSafetyModule)
            {
                // A second, independent set of rows from a copy of the table, with the same filter
                // and sort. The two arrays line up index by index for the write helper.
                DSParameter.TBL_ParameterInfoRow[] sendParams = table.Copy().Select(con, sort) as DSParameter.TBL_ParameterInfoRow[];
                result = this.sendWriteParameterSafety(targetParams, sendParams, bar, countUp);
            }
            else
            {
                result = this.sendWriteParameterNormal(targetParams, bar, countUp);
            }

            // The bar is set to the phase end even when the write stopped early.
            bar.Value = writeEnd;

            return result;
		}

		/// <summary>
		/// 追加したパラメータを書き込む
		/// </summary>
		/// <param name="sendData">送信データ</param>
		/// <param name="bar">進捗バー</param>
		/// <returns>成功=true 失敗=false</returns>
		protected bool WriteAddParameter( DSParameter.TBL_ParameterInfoDataTable sendData , FrmProcessBar bar )
		{
            //添加地址的用意
            string con = "";
            // An empty filter selects every row of the add table, in address order.
            string sort = sendData.AddressColumn.ColumnName + " ASC";

            DSParameter.TBL_ParameterInfoRow[] targetParams = sendData.Select(con, sort) as DSParameter.TBL_ParameterInfoRow[];

            //add addparamter cover the rest from 80.
            int writeStart = bar.MaxValue;

            int dataRowDiv = writeStart - bar.Value;
            int countUp = int.MaxValue;
            if (dataRowDiv > 0)
            {
                countUp = targetParams.Length / dataRowDiv;
                if (targetParams.Length % dataRowDiv != 0)
                {
                    countUp++;
                }
            }

            bool result = false;
            if (this.Axis.IsSafetyModule)
            {
                DSParameter.TBL_ParameterInfoRow[] sendParams = sendData.Copy().Select(con, sort) as DSParameter.TBL_ParameterInfoRow[];
                result = this.sendWriteParameterSafety(targetParams, sendParams, bar, countUp);
            }
            else
            {
                result = this.sendWriteParameterNormal(targetParams, bar, countUp);
            }

            // The bar is set to MaxValue, mirroring WriteFileToAmp.
            bar.Value = writeStart;

            return result;
		}

        /// <summary>
        /// Sends one write per row, with the address in unpadded hex. The first failed exchange
        /// returns false without a message of its own.
        /// </summary>
        private bool sendWriteParameterNormal(DSParameter.TBL_ParameterInfoRow[] sendParams, FrmProcessBar bar, int countUp)
        {
            int counter = 0;

            foreach (DSParameter.TBL_ParameterInfoRow item in sendParams)
            {
                //書き込みプロセスの生成
                RequestProcess process = new RequestProcess(this.Axis.AxisNumber);
                process.SendService.Add(AddressParameterWriteService.CreateSendServiceString(item.Address.ToString("X"), byte.Parse(item.DataLen), item.NowValue));
                this.Send(process);
                if (process.Result != CommunicationResult.Success)
                {
                    return false;
                }

                counter++;
                //countUp回毎に進捗バー追加
                if (counter >= countUp)
                {
                    counter = 0;
                    bar.Value += 1;
                }
            }

            return true;
        }

        private bool sendWriteParameterSafety(DSParameter.TBL_ParameterInfoRow[] firstSendParams, DSParameter.TBL_ParameterInfoRow[] secondSendParams, FrmProcessBar bar, int countUp)
        {
            // Mismatched inputs throw "E8" before the try block. The exception therefore passes up
            // to btnTransfer_Click's catch instead of the handlers here.
            if (firstSendParams == null || secondSendParams == null || firstSendParams.Length != secondSendParams.Length)
            {
                throw new SafetyParameterWriteException("E8");
            }

            try
            {
                int counter = 0;
                int lastParsedAddress = -1;
                for (int i = 0; i < firstSendParams.Length; i++)
                {
                    DSParameter.TBL_ParameterInfoRow firstRow = firstSendParams[i];
                    DSParameter.TBL_ParameterInfoRow secondRow = secondSendParams[i];

                    // Rows are sorted by address, so each address is written once, using the first
                    // row found there. The progress counter counts addresses.
                    if (lastParsedAddress != firstRow.Address)
                    {
                        lastParsedAddress = firstRow.Address;
                        SafetyUtils.WriteParameterValueSafety(
                            this.Axis.AxisNumber,
                            firstRow, 
                            secondRow, 
                            (paramRow) => paramRow.NowValue);

                        counter++;
                        //countUp回毎に進捗バー追加
                        if (counter >= countUp)
                        {
                            counter = 0;
                            bar.Value += 1;
                        }
                    }
                }
            }
            catch (SafetyParameterWriteException e)
            {
                // Safety write failures show MSG_E800 with the exception's throw point. Any other
                // exception uses the fixed code "E0".
                LogManager.WriteErrorLog(e);

                string simpleMessage = MessageManager.GetMessage(MsgID_ErrorWriteParamSafety, e.ThrowPoint);
                MessageManager.Show(this, simpleMessage, this.Text, MessageManager.MessageType.Error);
                return false;
            }
            catch (Exception e)
            {
                LogManager.WriteErrorLog(e);

                string simpleMessage = MessageManager.GetMessage(MsgID_ErrorWriteParamSafety, "E0");
                MessageManager.Show(this, simpleMessage, this.Text, MessageManager.MessageType.Error);
                return false;
            }
            
            return true;
        }

		#endregion 書き込み
		#region 追加添加パラメーター
		/// <summary>
		/// 書き込みアドレスを取得するメソッド
		/// </summary>
		/// <returns>AddItemのList オーダーは、コード通り</returns>
		private List<AddItem> getAddTransferAddress()
		{
			// Looks up code pairs of the "111" category. An even code i gives the source address
			// and i + 1 the destination address. Example: i = 4 looks up "004" and "005".
			List<AddItem> ret = new List<AddItem>();
			DSAmpInfo.TBL_500_SetupApplicationAddressDataTable tbl = base.Axis.TBL500SetupApplicationAddress;

			// 100 pairs, covering codes "000" to "199".
			int limit = 100;
			int increment = 2;
			for (int i = 0; i < limit * increment; i += increment)
			{
				int address = tbl.SelectAddress("111", string.Format("{0:D3}", i));
				int putAddress = tbl.SelectAddress("111", string.Format("{0:D3}", i + 1));

				// SelectAddress returns -1 for a missing code, and a pair is kept only when both
				// halves exist.
				if (address != -1 && putAddress != -1)
				{
					ret.Add(new AddItem(address, putAddress, i));
				}
			}

			// Sorted by FromAddress through AddItem.CompareTo.
			ret.Sort();
			return ret;
		}

		/// <summary>
		/// 書き込み行を取得する
		/// </summary>
		/// <param name="hashType">型</param>
		/// <param name="dsFrom">Fromのパラメータ行群</param>
		/// <param name="dsTo">Toのパラメータ行群</param>
		/// <param name="con">抽出条件</param>
		/// <returns>追加転送用のパラメータテーブル</returns>
		private DSParameter.TBL_ParameterInfoDataTable getAddTransferParameters(
            System.Collections.Hashtable hashType,
            DSParameter dsFrom,
            DSParameter dsTo,
			string con)
		{
			// Returns null when no pairs exist, and TransferToAmp then skips WriteAddParameter.
			List<AddItem> itemList = this.getAddTransferAddress();

			// 得られなかった だから、Nullが戻る。
			if (itemList.Count == 0)
			{
				return null;
			}

			// 親パラメータの値を転送先から取得する
			System.Func<int, string> fetchRefValue = (parentAddr) =>
			{
				// Gives the target table's current value for a parent address, or null when the
				// target has no such row.
				DSParameter.TBL_ParameterInfoRow r = dsTo.TBL_ParameterInfo.FirstOrDefault(param => param.Address == parentAddr);
				return (null == r) ? null : r.NowValue;
			};


			// An empty table with the file table's schema, filled one imported row at a time.
			DSParameter.TBL_ParameterInfoDataTable tbl =
				dsFrom.TBL_ParameterInfo.Clone() as DSParameter.TBL_ParameterInfoDataTable;

			((DataTypeTable)hashType["10"]).RequireParamValue += fetchRefValue;

			// The finally block detaches the handler, so the shared type table does not keep a
			// reference to this lambda.
			try
			{
				foreach (var item in itemList)
				{
					// Looks for an area-1 file row at the pair's source address.
					string ch = dsFrom.TBL_ParameterInfo.AreaKbnColumn + " =1 And " + dsFrom.TBL_ParameterInfo.AddressColumn.ColumnName + " = " + item.FromAddress;
					DSParameter.TBL_ParameterInfoRow[] dr = dsFrom.TBL_ParameterInfo.Select(ch, dsFrom.TBL_ParameterInfo.AddressColumn.ColumnName) as DSParameter.TBL_ParameterInfoRow[];
					// With no source row, a CannotForwarding entry is recorded at the destination
					// address. The name comes from the TBL500 row for the destination code.
					if (dr == null || dr.Length <= 0)
					{
						// Add行が存在しない
						DSAmpInfo.TBL_500_SetupApplicationAddressRow rowAmp =
							base.Axis.TBL500SetupApplicationAddress.SelectRow("111", string.Format("{0:D3}", item.FromCode + 1));

						this.AddRowError(ErrorKind.CannotForwarding, item.ToAddress, rowAmp.ParameterName, MessageManager.GetMessage("MSG_00140_W005"),
							dsFrom, dsTo, hashType);

						continue;
					}

					// Axisが保持しているParameterInfoから、出力先のParameterを出します。
					errorListManager.Add(item);
					// The destination row must have the source row's length, and also its data
					// type code when the source has one.
					ch = dsTo.TBL_ParameterInfo.AddressColumn + " = " + item.ToAddress + " And " + dsTo.TBL_ParameterInfo.DataLenColumn + "='" + dr[0].DataLen + "'";
					if (!dr[0].IsDataTypeCodeNull())
					{
						ch += " And " + dsTo.TBL_ParameterInfo.DataTypeCodeColumn.ColumnName + " ='" + dr[0].DataTypeCode + "'";
					}

					DSParameter.TBL_ParameterInfoRow[] sendrowFmAmp = dsTo.TBL_ParameterInfo.Select(ch, dsTo.TBL_ParameterInfo.AddressColumn.ColumnName) as DSParameter.TBL_ParameterInfoRow[];

					// The item was registered as forwarded just above, so it is unregistered
					// before the failure is recorded. Otherwise DropOrphan would treat the address
					// as forwarded.
					if (null == sendrowFmAmp || 0 >= sendrowFmAmp.Length)
					{
						//---------------------------
						//	範囲外項目エラー処理
						//---------------------------
						this.errorListManager.Remove(x => x.ToAddress == item.ToAddress);
						this.AddRowError(ErrorKind.CannotForwarding, item.ToAddress, dr[0].Name, MessageManager.GetMessage("MSG_00140_W005"),
							dsFrom, dsTo, hashType);

						continue;
					}

					// データがあったので、行を持ってくる。
					tbl.ImportRow(sendrowFmAmp[0]);

					// The row just imported is the last one in the table; it takes the source
					// value.
					DSParameter.TBL_ParameterInfoRow sendrow = tbl.Rows[tbl.Rows.Count - 1] as DSParameter.TBL_ParameterInfoRow;
					sendrow.NowValue = dr[0].NowValue;
					// パラメータ範囲外の場合はリストに追加しない
					DataTypeBase chType = (DataTypeBase)hashType[sendrowFmAmp[0].DataTypeCode];
					// The value is checked with the destination row's type handler. Failing rows
					// are unregistered, reported and removed from the add table.
					if (!chType.CheckEnableString(sendrow))
					{
						//---------------------------
						//	範囲外項目エラー処理
						//---------------------------
						this.errorListManager.Remove(x => x.ToAddress == item.ToAddress);
						this.AddRowError(ErrorKind.CannotForwarding, sendrow.Address, sendrow.Name, MessageManager.GetMessage("MSG_00140_W005"),
							dsFrom, dsTo, hashType);

						tbl.RemoveTBL_ParameterInfoRow(sendrow);

						continue;
					}
				}
			}

			finally
			{
				((DataTypeTable)hashType["10"]).RequireParamValue -= fetchRefValue;
			}

			return tbl;
		}
		#endregion 追加添加パラメーター

        /// <summary>パラメータ読み込みのお知らせ</summary>
        private void ShowParamList()
        {
            try
            {
                // Reloads and shows the axis parameters after a successful safety write, including
                // disabled parameters, under a title built from the axis info.
                var options = new ParamUtils.ShowLoadOption();

                options.Progress.Title = Resources.Title_ParamTransferResultReadProgress;
                options.ParamList.ShowDisableParam = true;
                options.ParamList.FormInit += (form) =>
                {
                    form.Text = string.Format(Resources.Title_ParamTransferResultParams , AxisUtils.GetAxisInfoString(this.Axis));
                    form.Caption = Resources.Msg_InfoParamTransferResultNotify;
                };
                ParamUtils.ShowLoadParameters(this, this.Axis, options);
            }
            catch (Exception ex)
            {
                // Read-back failures are logged and reported at information level without
                // propagating, so the transfer result stands.
                LogManager.WriteErrorLog(ex);
                string emessage = Resources.Msg_ErrParamTransferReadbackFailed;
                MessageManager.Show(this, emessage, this.Text, MessageManager.MessageType.Information);
            }
        }

        #region エラーリスト管理クラス

        /// <summary>エラーリスト管理クラス</summary>
        private class ErrorListManager
        {
            /// <summary>
            /// Maps each list kind to the DataTable that Reflect fills.
            /// </summary>
            private Dictionary<ErrorListKind, DataTable> errorListTables = new Dictionary<ErrorListKind, DataTable>();
            private DataTable tblErrorList;
            private DataTable tblRemovedList;

            private ErrorListContainer errorListContainer = new ErrorListContainer();
            /// <summary>
            /// Add items that will really be written. DropOrphan uses their destination addresses.
            /// </summary>
            private List<AddItem> forwardList = new List<AddItem>();
            /// <summary>
            /// Addresses collected by Disable and applied only inside Reflect.
            /// </summary>
            private List<int> disableAddresses = new List<int>();

            /// <summary>
            /// Live views of the container's dictionaries.
            /// </summary>
            public Dictionary<int, ErrorListContainer.ErrorListItem> ErrorList
            {
                get
                {
                    return this.errorListContainer.ErrorList;
                }
            }

            public Dictionary<int, ErrorListContainer.ErrorListItem> RemovedList
            {
                get
                {
                    return this.errorListContainer.RemovedList;
                }
            }

            public ErrorListManager()
            { }

            /// <summary>
            /// Setting the table also registers it for Reflect. Reflect looks tables up by kind, so
            /// both tables must be set before it runs.
            /// </summary>
            public DataTable ErrorListTable
            {
                set
                {
                    this.tblErrorList = value;
                    this.errorListTables[ErrorListKind.ErrorList] = value;
                }

                get
                {
                    return this.tblErrorList;
                }
            }

            public DataTable RemovedListTable
            {
                set
                {
                    this.tblRemovedList = value;
                    this.errorListTables[ErrorListKind.RemovedList] = value;
                }

                get
                {
                    return this.tblRemovedList;
                }
            }

            public void Add(ErrorListKind errorListKind, ErrorKind errorKind, int address, string parameterName, string message, string groupId,
                string paramId, string sourceValue, string destinationValue)
            {
                this.errorListContainer.Add(errorListKind, errorKind, address, parameterName, message, groupId, paramId, sourceValue, destinationValue);
            }

            /// <summary>
            /// Deferred so that entries added after the call can still be dropped when Reflect
            /// runs.
            /// </summary>
            public void Disable(int address)
            {
                disableAddresses.Add(address);
            }

            public void Add(AddItem item)
            {
                this.forwardList.Add(item);
            }

            /// <summary>
            /// The matches are copied to a list first, so forwardList is not changed while the lazy
            /// query is reading it.
            /// </summary>
            public void Remove(System.Predicate<AddItem> condition)
            {
                IEnumerable<AddItem> rm = this.forwardList.Where((x) => condition.Invoke(x));
                rm.ToList().ForEach((x) =>
                {
                    this.forwardList.Remove(x);
                });
            }

            /// <summary>
            /// DropOrphan and its merge run first, then disabled addresses remove entries, and only
            /// then are rows written out. A merged cannot-forward entry can therefore still be
            /// dropped by a disable.
            /// </summary>
            public void Reflect()
            {
                errorListContainer.DropOrphan(this.forwardList);
                this.disableAddresses.ToList().ForEach((x) =>
                {
                    this.errorListContainer.Disable(x);
                });

                this.errorListContainer.ErrorList.ToList().ForEach((p) =>
                {
                    var item = p.Value;
                    this.AddRow(this.errorListTables[ErrorListKind.ErrorList], item.Address, item.ParameterName, item.Message, item.Group,
                        item.ID, item.SourceValue, item.DestinationValue);
                });

                this.errorListContainer.RemovedList.ToList().ForEach((p) =>
                {
                    var item = p.Value;
                    this.AddRow(this.errorListTables[ErrorListKind.RemovedList], item.Address, item.ParameterName, item.Message, item.Group,
                        item.ID, item.SourceValue, item.DestinationValue);
                });
            }

            /// <summary>エラーリストに行を追加</summary>
            /// <param name="table">処理対象のDataTable</param>
            /// <param name="address">パラメータのAddress</param>
            /// <param name="paramName">パラメータのName</param>
            /// <param name="msg">メッセージ文</param>
            /// <param name="group">Desc用Group</param>
            /// <param name="paramId">Desc用ID</param>
            /// <param name="sourceValue">元からあった値</param>
            /// <param name="destValue">書き込まれた値</param>
            private void AddRow(DataTable table, int address, string paramName, string msg, string group,
                string paramId, string sourceValue, string destValue)
            {
                // An address already in the table is skipped, so the first row written for an
                // address wins.
                if (0 < table.Select("Address = '" + address.ToString("X6") + "'").Length)
                {
                    return;
                }
                DataRow dtrow = table.NewRow();

                // Stored as six-digit uppercase hex. Example: 0x1A2 becomes "0001A2", the same
                // form the duplicate check searches for.
                dtrow["Address"] = address.ToString("X6");
                dtrow["ParameterName"] = paramName;
                dtrow["Message"] = msg;
                dtrow["Group"] = group;
                dtrow["ID"] = paramId;
                dtrow["SourceValue"] = sourceValue;
                dtrow["DestinationValue"] = destValue;

                table.Rows.Add(dtrow);
            }
        }

        #endregion エラーリスト管理クラス END

        #region エラーリスト保持クラス

        /// <summary>エラーリスト保持クラス</summary>
        private class ErrorListContainer
        {
            /// <summary>エラーリストの項目</summary>
            public class ErrorListItem
            {
                /// <summary>
                /// Immutable once built; the container replaces an item instead of changing it.
                /// </summary>
                private readonly ErrorKind errorKind;
                public ErrorKind ErrorKind
                {
                    get
                    {
                        return this.errorKind;
                    }
                }

                private readonly int address;
                public int Address
                {
                    get
                    {
                        return this.address;
                    }
                }

                private readonly string parameterName = string.Empty;
                public string ParameterName
                {
                    get
                    {
                        return this.parameterName;
                    }
                }

                private readonly string message = string.Empty;
                public string Message
                {
                    get
                    {
                        return this.message;
                    }
                }

                private readonly string group = string.Empty;
                public string Group
                {
                    get
                    {
                        return this.group;
                    }
                }

                private readonly string id = string.Empty;
                public string ID
                {
                    get
                    {
                        return this.id;
                    }
                }

                private readonly string sourceValue = string.Empty;
                public string SourceValue
                {
                    get
                    {
                        return this.sourceValue;
                    }
                }

                private readonly string destinationValue = string.Empty;
                public string DestinationValue
                {
                    get
                    {
                        return this.destinationValue;
                    }
                }

                public ErrorListItem(ErrorKind errorKind, int address, string parameterName, string message, string group, string id,
                    string sourceValue, string destinationValue)
                {
                    this.errorKind = errorKind;
                    this.address = address;
                    this.parameterName = parameterName;
                    this.message = message;
                    this.group = group;
                    this.id = id;
                    this.sourceValue = sourceValue;
                    this.destinationValue = destinationValue;
                }

                /// <summary>
                /// Compares every field except errorKind.
                /// </summary>
                public override bool Equals(object obj)
                {
                    if (null == obj)
                    {
                        return false;
                    }

                    ErrorListItem rhs = obj as ErrorListItem;
                    if (null == rhs)
                    {
                        return false;
                    }

                    return (this.address == rhs.address)
                        && (this.parameterName == rhs.parameterName)
                        && (this.message == rhs.message)
                        && (this.group == rhs.group)
                        && (this.id == rhs.id)
                        && (this.sourceValue == rhs.sourceValue)
                        && (this.destinationValue == rhs.destinationValue)
                        ;
                }

                public override int GetHashCode()
                {
                    // XORs the hash codes of all fields, so every string must be non-null.
                    return (this.address ^ this.parameterName.GetHashCode() ^ this.message.GetHashCode() ^ this.group.GetHashCode() ^
                        this.id.GetHashCode() ^ this.sourceValue.GetHashCode() ^ this.destinationValue.GetHashCode()).GetHashCode();
                }

                /// <summary>
                /// Joins the fields with commas, putting the message last.
                /// </summary>
                public override string ToString()
                {
                    return string.Join(",", new string[]
                    {
                        this.errorKind.ToString(),
                        this.address.ToString(),
                        this.parameterName,
                        this.group,
                        this.id,
                        this.sourceValue,
                        this.destinationValue,
                        this.message
                    });
                }
            }

            /// <summary>
            /// Each dictionary is keyed by address, so a later Add at the same address replaces the
            /// earlier item, except for the Disabling rule below.
            /// </summary>
            private Dictionary<int, ErrorListItem> errorList = new Dictionary<int, ErrorListItem>();
            private Dictionary<int, ErrorListItem> removedList = new Dictionary<int, ErrorListItem>();
            private Dictionary<int, ErrorListItem> cannotForwardingList = new Dictionary<int, ErrorListItem>();

            public Dictionary<int, ErrorListItem> ErrorList
            {
                get
                {
                    return this.errorList;
                }
            }

            public Dictionary<int, ErrorListItem> RemovedList
            {
                get
                {
                    return this.removedList;
                }
            }

            public void Add(ErrorListKind errorListKind, ErrorKind errorKind, int address, string parameterName, string message, string groupId,
                string paramId, string sourceValue, string destinationValue)
            {
                switch (errorListKind)
                {
                    case ErrorListKind.ErrorList:
                        // Cannot-forward entries are kept aside. They reach errorList only through
                        // DropOrphan or mergeErrorList, and only where no other entry holds the
                        // address.
                        if (errorKind == ErrorKind.CannotForwarding)
                        {
                            // 転送不可は別リストに保持し、後からの警告で上書きする
                            this.cannotForwardingList[address] = new ErrorListContainer.ErrorListItem(
                                errorKind, address, parameterName, message, groupId, paramId, sourceValue, destinationValue);
                        }
                        else
                        {
                            this.errorList[address] = new ErrorListContainer.ErrorListItem(
                                errorKind, address, parameterName, message, groupId, paramId, sourceValue, destinationValue);
                        }
                        break;

                    case ErrorListKind.RemovedList:
                        // An existing Disabling entry is never replaced by Deleted, while every
                        // other pairing replaces. Example: Disabling and then Deleted keeps
                        // Disabling, but Deleted and then Disabling ends as Disabling.
                        if (this.removedList.ContainsKey(address))
                        {
                            ErrorKind lastError = this.removedList[address].ErrorKind;
                            ErrorKind nowError = errorKind;

                            // Disabling 状態の行は Deleted で上書きしない
                            if ((lastError == ErrorKind.Disabling) &&(nowError == ErrorKind.Deleted))
                            {
                                break;
                            }

                            this.removedList[address] = new ErrorListContainer.ErrorListItem(
                                errorKind, address, parameterName, message, groupId, paramId, sourceValue, destinationValue);
                        }
                        else
                        {
                            this.removedList[address] = new ErrorListContainer.ErrorListItem(
                                errorKind, address, parameterName, message, groupId, paramId, sourceValue, destinationValue);
                        }
                        break;
                }
            }

            /// <summary>
            /// Removes any error entry at the address. A removed-list entry is removed too, unless
            /// it is a Disabling one.
            /// </summary>
            public void Disable(int address)
            {
                if (this.errorList.ContainsKey(address))
                {
                    this.errorList.Remove(address);
                }

                if (this.removedList.ContainsKey(address) && (this.removedList[address].ErrorKind != ErrorKind.Disabling))
                {
                    this.removedList.Remove(address);
                }
            }

            /// <summary>
            /// For errors at a forwarded add destination, the cannot-forward entry wins if one
            /// exists; otherwise the error is dropped. The work is done on a copy, so the
            /// dictionary being read is left unchanged.
            /// </summary>
            public void DropOrphan(List<AddItem> forwardList)
            {
                var errors = new Dictionary<int, ErrorListItem>(this.errorList);
                this.errorList.ToList().ForEach((e) =>
                {
                    // Add でOutOfRangeとなり、Cannot forward以外が残った場合は優先度が低いのでErrorを削除
                    if (forwardList.Any((f) => (f.ToAddress == e.Key)))
                    {
                        if (this.cannotForwardingList.Any(c => (c.Key == e.Key)))
                        {
                            errors[e.Key] = this.cannotForwardingList[e.Key];
                        }
                        else
                        {
                            errors.Remove(e.Key);
                        }
                    }
                });

                this.errorList = errors;
                this.mergeErrorList();
            }

            /// <summary>
            /// Adds every cannot-forward entry whose address has no other error.
            /// </summary>
            private void mergeErrorList()
            {
                var errors = new Dictionary<int, ErrorListItem>(this.errorList);
                this.cannotForwardingList.ToList().ForEach((c) =>
                {
                    if (this.errorList.ContainsKey(c.Key))
                    {
                        return;
                    }

                    errors[c.Key] = c.Value;
                });

                this.errorList = errors;
            }
        }

        #endregion エラーリスト保持クラス

        #region 書き込みアドレスClass

        /// <summary>Add行の書き込み用クラス</summary>
        private class AddItem : IComparable
        {
            /// <summary>
            /// Source address, destination address, and the even code the pair was found under.
            /// </summary>
            public readonly int FromAddress;
            public readonly int ToAddress;
            public readonly int FromCode;

            public AddItem(int FromAddress, int ToAddress, int FromCode)
            {
                this.FromAddress = FromAddress;
                this.ToAddress = ToAddress;
                this.FromCode = FromCode;
            }

            public int CompareTo(object obj)
            {
                // Orders by FromAddress. The argument must be an AddItem, or the cast throws.
                return FromAddress - ((AddItem)obj).FromAddress;
            }
        }

        #endregion 書き込みアドレスClass END

        /// <summary>パラメータレベルを表すクラス</summary>
        private class ParamLevel
        {
            public static string NotSpecifiedParameterLevel = string.Empty;

            private readonly string parameterLevel = string.Empty;
            public string Value
            {
                get
                {
                    return this.parameterLevel;
                }
            }

            public ParamLevel(string parameterLevel)
            {
                this.parameterLevel = parameterLevel;
            }

            public static ParamLevel NotSpecified()
            {
                return new ParamLevel();
            }

            /// <summary>
            /// Finds the first case-insensitive occurrence of the literal "ParameterLevel IN". It
            /// strips quotes, parentheses and spaces from the text after it, then compares each
            /// comma-separated item exactly. Example: "... ParameterLevel IN ('1','3')" gives "1"
            /// and "3", so level "3" matches.
            /// </summary>
            public bool SatifiesCondition(string condition)
            {
                string pattern = "ParameterLevel IN";

                int keywordHead = condition.IndexOf(pattern, StringComparison.InvariantCultureIgnoreCase);
                string lastSrc = new string(condition.Skip(keywordHead + pattern.Length).ToArray());
                string[] vals = (lastSrc).Replace("'","").Replace("(", "").Replace(")", "").Replace(" ", "").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                return vals.Any((x) => x == this.parameterLevel);
            }

            public bool IsNotSpecified()
            {
                // True when the level equals the static marker NotSpecified() instances are built
                // with.
                return (this.parameterLevel == ParamLevel.NotSpecifiedParameterLevel);
            }

            /// <summary>
            /// Leaves the field at its initializer, which is the value IsNotSpecified tests for.
            /// </summary>
            private ParamLevel()
            {
                return;
            }

            public override bool Equals(object obj)
            {
                if (null == obj)
                {
                    return false;
                }

                
                ParamLevel rhs = obj as  ParamLevel;
                if (null == rhs)
                {
                    return false;
                }

                // Two levels are equal when their strings are equal.
                return (this.parameterLevel == rhs.parameterLevel);
            }

            public override int GetHashCode()
            {
                return this.parameterLevel.GetHashCode();
            }

            public override string ToString()
            {
                return this.parameterLevel;
            }
        }

        /// <summary>メモリマップの要素に対応するクラス</summary>
        /// <remarks>ToStringとか補佐データがデバッグ用に実装してある</remarks>
        private class ByteMapElement
        {
            /// <summary>アドレス単位</summary>
            private static int minimalDataLen = 1;
            public const byte Kbn = 1;

            /// <summary>パラメータレベル未指定を表す値</summary>
            public static string NotSpecifiedParameterLevel = ParamLevel.NotSpecifiedParameterLevel;
            
            /// <summary>パラメータのアドレス</summary>
            private readonly int address;
            public int Address
            {
                get
                {
                    return this.address;
                }
            }

            /// <summary>パラメータのサイズ</summary>
            private readonly int dataLen = minimalDataLen;
            public int DataLen
            {
                get
                {
                    return this.dataLen;
                }
            }

            /// <summary>領域区分</summary>
            private readonly byte areaKbn = 1;
            public byte AreaKbn
            {
                get
                {
                    return this.areaKbn;
                }
            }

            /// <summary>パラメータタイプ</summary>
            private readonly string dataTypeCode = string.Empty;
            public string DataTypeCode
            {
                get
                {
                    return this.dataTypeCode;
                }
            }

            /// <summary>パラメータのコード</summary>
            private readonly string parameterCode = string.Empty;
            public string ParameterCode
            {
                get
                {
                    return this.parameterCode;
                }
            }

            /// <summary>パラメータの名称</summary>
            private readonly string name = string.Empty;
            public string Name
            {
                get
                {
                    return this.name;
                }
            }

            /// <summary>
            /// Elements built by the reserved-area constructor keep this level.
            /// </summary>
            private readonly ParamLevel parameterLevel = ParamLevel.NotSpecified();
            public ParamLevel ParameterLevel
            {
                get
                {
                    return this.parameterLevel;
                }
            }


            /// <summary>コンストラクタ</summary>
            /// <param name="address">アドレス空間上のアドレス</param>
            /// <param name="dataLen">シリアルバス上のアドレス単位でのサイズ</param>
            /// <param name="areaKbn">区分</param>
            private ByteMapElement(int address, int dataLen,byte areaKbn)
            {
                // Leaves type, code, name and level at their initial values, which is the state
                // IsReservedArea tests for.
                this.address = address;
                this.dataLen = dataLen;
                this.areaKbn = areaKbn;
            }

            /// <summary>
            /// Used for every row that has a parameter code.
            /// </summary>
            public ByteMapElement(int address, int dataLen, byte areaKbn, string dataTypeCode, string parameterCode, string name, string parameterLevel)
            {
                this.address = address;
                this.dataLen = dataLen;
                this.areaKbn = areaKbn;
                this.dataTypeCode = dataTypeCode;
                this.parameterCode = parameterCode;
                this.name = name;
                this.parameterLevel = new ParamLevel(parameterLevel);
            }

            /// <summary>予約エリアに対応するByteMapElementのインスタンスを作る</summary>
            /// <param name="address">アドレス空間上のアドレス</param>
            /// <param name="dataLen">シリアルバス上のアドレス単位でのサイズ</param>
            /// <param name="areaKbn">区分</param>
            /// <returns>予約エリアに対応するByteMapElement</returns>
            public static ByteMapElement ReservedArea(int address, int dataLen, byte areaKbn)
            {
                return new ByteMapElement(address, dataLen, areaKbn);
            }

            /// <summary>長さを取らない予約エリアに対応するByteMapElementのインスタンスを作る</summary>
            /// <param name="address">アドレス空間上のアドレス</param>
            /// <returns>予約エリアに対応するByteMapElement</returns>
            public static ByteMapElement ReservedArea(int address)
            {
                // A one-unit reserved cell of area 1, used to fill gaps in the byte map.
                return new ByteMapElement(address, minimalDataLen, 1);
            }

            /// <summary>当該クラスのインスタンスがParameterInfo上の予約エリアに対応している場合に真</summary>
            /// <returns>予約エリアに対応しているか</returns>
            public bool IsReservedArea()
            {
                // Reserved means every descriptive field still holds its initial value and no
                // parameter level is set.
                return (   (this.dataTypeCode == string.Empty)
                    && (this.parameterCode == string.Empty)
                    && (this.name == string.Empty)
                    && this.parameterLevel.IsNotSpecified());
            }

            /// <summary>当該クラスのインスタンスがParameterInfo上の予約エリアに対応していない場合に真</summary>
            /// <returns>予約エリアに対応していないか</returns>
            public bool IsNotReservedArea()
            {
                return !this.IsReservedArea();
            }

            public override bool Equals(object obj)
            {
                if (null == obj)
                {
                    return false;
                }

                ByteMapElement rhs = obj as ByteMapElement;
                if (null == rhs)
                {
                    return false;
                }

                return (this.address == rhs.address)
                    && (this.dataLen == rhs.dataLen)
                    && (this.areaKbn == rhs.areaKbn)
                    && (this.dataTypeCode == rhs.dataTypeCode)
                    && (this.parameterCode == rhs.parameterCode)
                    && (this.name == rhs.name)
                    && (this.parameterLevel == rhs.parameterLevel)
                    ;
            }

            public override int GetHashCode()
            {
                return (this.address ^ this.dataLen ^ this.areaKbn ^ this.dataTypeCode.GetHashCode() ^ this.parameterCode.GetHashCode() ^ this.name.GetHashCode() ^ this.parameterLevel.GetHashCode()).GetHashCode();
            }

            /// <summary>
            /// A comma-separated dump of every field.
            /// </summary>
            public override string ToString()
            {
                return string.Join(
                    ",",
                    new string[]
                    {
                        this.address.ToString(),
                        this.dataLen.ToString(),
                        this.areaKbn.ToString("X2"),
                        this.dataTypeCode,
                        this.parameterCode,
                        this.parameterLevel.ToString(),
                        this.name
                    });
            }
        }

		/// <summary>
		/// エラー種類
		/// </summary>
		private enum ErrorKind
		{
			/// <summary>範囲外項目</summary>
			OutOfRange,
			/// <summary>追加必要</summary>
			Additional,
			/// <summary>保存されません</summary>
			Deleted,
			/// <summary>無効化</summary>
			Disabling,
			/// <summary>Cannot Forward</summary>
			CannotForwarding
        }

        /// <summary>
        /// Picks both the container dictionary and the DataTable an entry goes to. Deleted and
        /// Disabling entries go to the removed list, and every other kind to the error list.
        /// </summary>
        private enum ErrorListKind
        {
            /// <summary>Error</summary>
            ErrorList,
            /// <summary>Removed</summary>
            RemovedList
        }
    }
}
