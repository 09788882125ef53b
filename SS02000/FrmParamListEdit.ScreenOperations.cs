/*
 * Handles the edit form's close-time save prompt, the reload prompts raised when the drive memory
 * or the loaded file changes outside the form, edit-permission notices, opening of child file-edit
 * forms, the operation log and disposal. canFormClose asks parameterModifiedCheck whether anything
 * is pending, then writes to the drive or saves the file depending on OpenKBN. canFormClose and
 * the two reload confirmations share checkingExternalUpdate, so while one of their dialogs is open
 * the reload confirmations return at once. memoryWritten and fileTimeStamp hold the outside-change
 * state, and each prompt resets them once the change has been reported.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using System.Data;
using System.ComponentModel;
using System.IO;
using CalvaVik.SetupSystem.SS00002;
using CalvaVik.SetupSystem.SS00090;
using CalvaVik.SetupSystem.SS00030;
using CalvaVik.SetupSystem.SS00051;
using CalvaVik.SetupSystem.SS00081;
using CalvaVik.SetupSystem.SS00100;
using CalvaVik.SetupSystem.SS00100.Interfaces;
using CalvaVik.SetupSystem.SS00510;
using CalvaVik.SetupSystem.SS02000.ParameterEditControls;

namespace CalvaVik.SetupSystem.SS02000
{
	/// <summary>
	/// パラメータ編集フォーム
	/// </summary>
	public partial class FrmParamListEdit : FrmSS00101, IParameterEditHost, IFunctionSituationListener
	{
		#region 画面操作メソッド

		/// <summary>
		/// フォームを閉じます。
		/// </summary>
		/// <param name="allowCancel">変更保存確認でのCancel操作許可</param>
		/// <returns>成功した場合はtrue。</returns>
		private bool canFormClose(bool allowCancel)
		{
			DialogResult mbr;		// MessageBoxResult
			DialogResult dr;		// DialogResult

			// ret becomes false only on Cancel, on a declined safety-module close, or on a failed
			// write or save; isAutoClose, set by editPermissionCheck before it calls Close, skips
			// every prompt.
			bool ret = true;
			if (isAutoClose)
			{
				return ret;
			}

			// パラメータ の修正有無
			bool isParameterModified = parameterModifiedCheck();
			if (isParameterModified)
			{
				// If OpenKBN is neither AMP nor FILE, no dialog is shown and the close proceeds.
				try
				{
					// 外部ファイル or メモリ更新チェック中は他の処理をさせない
					checkingExternalUpdate = true;

					// Without allowCancel only Yes/No is offered, so the user can choose whether
					// to save but cannot stop the close.
					MessageBoxButtons MBB;
					// Cancel操作を受け入れる時
					if (allowCancel)
					{
						MBB = MessageBoxButtons.YesNoCancel;
					}
					// Cancel操作を不許可の時(設定反映前)
					else
					{
						MBB = MessageBoxButtons.YesNo;
					}

					String str;

					//変更中のパラメータが有ります。このまま閉じてもよろしいですか。
					if (OpenKBN == OPEN_KBN.AMP)
					{
                        // A disconnected or missing axis lets the close go ahead with no prompt,
                        // and any unsaved edits are dropped; the finally block still resets the
                        // guard.
                        if (this.Axis == null || !this.Axis.IsConnected)
                        {
                            return ret;  // 通信切断時は判定無し
                        }

                        //安全軸確定操作だけ別扱い
                        if (mParameterEditInfo.IsSafetyModule)
                        {
							//フォームを閉じるか確認
							str = MessageManager.GetMessage(MsgID_ConfirmFormClose);
							// For a safety module there is no save option: Yes closes, any other
							// answer keeps the form open.
							dr = MessageBox.Show(this, str, this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
							if (dr != DialogResult.Yes)
							{
								ret = false;
							}
						}
						else
						{
							str = MessageManager.GetMessage(MsgID_ConfirmSaveChangesToAmp_P, MODULE_NAME);
							// The drive-memory warning is appended once, and memoryWritten is
							// cleared so confirmAmpMemoryUpdateReload will not report the same
							// write again.
							if (isAmpMemoryUpdated())
							{
								//上書きの注意を追加
								str = str + Environment.NewLine + Environment.NewLine;
								str += MessageManager.GetMessage(MsgID_InfoRiskParamOverwrite);
							
								//メモリ書き込みフラグを倒す
								memoryWritten = false;
							}

							// No leaves ret true and discards the edits; Yes takes
							// writeAmpParameter's result, so a failed write keeps the form open.
							mbr = MessageBox.Show(this, str, this.Text, MBB, MessageBoxIcon.Question);
							switch (mbr)
							{
								// 変更しない
								case DialogResult.No:
									break;
								// 変更を保存する
								case DialogResult.Yes:
									// ドライバへ書き込む
									ret = writeAmpParameter(false);
									break;
								// キャンセルされた
								case DialogResult.Cancel:
									ret = false;
									break;
								default:
									break;
							}
						}
					}
					else if (OpenKBN == OPEN_KBN.FILE)
					{
						str = MessageManager.GetMessage(MsgID_ConfirmSaveChangesToFile_P, MODULE_NAME);
						if (isLoadedFileChanged())
						{
							//上書きの注意を追加
							str = str + Environment.NewLine + Environment.NewLine;
							str += MessageManager.GetMessage(MsgID_InfoRiskFileOverwrite);
						}

						mbr = MessageBox.Show(this, str, this.Text, MBB, MessageBoxIcon.Question);
						switch (mbr)
						{
							// 変更しない
							case DialogResult.No:
								break;
							// 変更を保存する
							case DialogResult.Yes:
								//ファイルへ保存する
								ret = saveDataFile(FilePath,false);
								break;
							// キャンセルされた
							case DialogResult.Cancel:
								ret = false;
								break;
							default:
								break;
						}
					}
				}
				finally
				{
					// This runs even after the early return for a disconnected axis.
					checkingExternalUpdate = false;
				}
			}
			return ret;
		}

		/// <summary>
		/// パラメータの修正有無チェック
		/// </summary>
		/// <returns>修正有りならtrue</returns>
		private bool parameterModifiedCheck()
		{
			// With no table loaded, nothing counts as modified.
			if (mParameterEditInfo == null || mParameterEditInfo.ParameterTable == null)
			{
				return false;
			}

			// The filter treats a null input as equal to the current value: Now=10, Input=null
			// gives '10'<>'10', which is false; Now=10, Input=12 is true; both null give ''<>'',
			// which is false.
			DSParameter.TBL_ParameterInfoDataTable dt = mParameterEditInfo.ParameterTable.DSParameter.TBL_ParameterInfo;
			// 現在値と入力値が異なる行を抽出
			DataRow[] readOnlyEditDataRow = dt.Select("ISNULL(" + dt.NowValueColumn + ",'') <> ISNULL(" + dt.InputValueColumn + ",ISNULL(" + dt.NowValueColumn + ",''))");

            // モーター変更要求有無の判定
            bool IsMotorChange = false;
            // A motor change is pending when ChangeMotor is set and there is either no current
            // motor or a different display text; only the display texts are compared.
            if (mParameterEditInfo != null && mParameterEditInfo.ChangeMotor != null)
            {
                if (mParameterEditInfo.CurrentMotor == null || mParameterEditInfo.CurrentMotor.GetDisplayText() != mParameterEditInfo.ChangeMotor.GetDisplayText())
                {
                    IsMotorChange = true;   //モーチェン要求有
                }
            }

			// Any changed row decides the result; only when there is none does the motor-change
			// state decide it.
			if (0 < readOnlyEditDataRow.Length)
			{
				// パラメータ変更有り
				return true;
			}
            else
            {
                //モーターチェン要求有無を返す
                return IsMotorChange;
            }
		}

		/// <summary>
		/// ドライバのメモリ書き換え時再ロード確認
		/// </summary>
		/// <returns>成功した場合はtrue。</returns>
		private bool confirmAmpMemoryUpdateReload()
		{
			DialogResult mbr;		// MessageBoxResult
			// The guard stops this prompt from opening while another prompt is running or after
			// the form has closed.
			bool ret = false;

			// パラメータ外部ファイル or メモリ更新チェック中は他の処理をさせない
			if (checkingExternalUpdate || isClosed)
			{
				return ret;
			}

			try
			{
				checkingExternalUpdate = true;

				// ドライバメモリの書き換え有無
				bool isMemUpdated = isAmpMemoryUpdated();
				// The finally block clears memoryWritten whether the user reloads or declines, so
				// each write is reported at most once.
				if (isMemUpdated)
				{
					String str = MessageManager.GetMessage(MsgID_ConfirmReloadAmpMemory);
					mbr = MessageBox.Show(this, str, this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
					switch (mbr)
					{
						// リロードする
						case DialogResult.Yes:
							// Yes reloads the drive parameters and returns true; No leaves the
							// edits in place.
							loadAmpParameterAndRefresh(false);
							ret = true;
							break;
						case DialogResult.No:
						default:
							break;
					}
				}
			}
			finally
			{
				// 書き換えフラグを倒しておく
				memoryWritten = false;

				checkingExternalUpdate = false;
			}
			return ret;
		}

		/// <summary>
		/// ドライバのメモリ書き換え有無チェック
		/// </summary>
		/// <returns>成功した場合はtrue。</returns>
		private bool isAmpMemoryUpdated()
		{
			// メモリをリロードするのはドライバへ接続している時 
			if (this.OpenKBN != OPEN_KBN.AMP || this.Axis == null)
			{
				return false;
			}

			// The result is meaningful only in AMP mode with an axis present; otherwise it is
			// always false.
			return memoryWritten;
		}

		/// <summary>
		/// 外部ファイル更新確認
		/// </summary>
		/// <returns></returns>
		private bool confirmChangedFileReload()
		{
			DialogResult mbr;		// MessageBoxResult
			bool ret = false;
			
			// パラメータ外部ファイル or メモリ更新チェック中は他の処理をさせない
			if (checkingExternalUpdate || isClosed)
			{
				return ret;
			}

			try
			{
				checkingExternalUpdate = true;

				// The flow mirrors the drive-memory check, but the file timestamp takes the place
				// of the memoryWritten flag.
				bool isFileUpdated = isLoadedFileChanged();
				if (isFileUpdated)
				{
					String str = MessageManager.GetMessage(MsgID_ConfirmReloadModifiedFile);
					mbr = MessageBox.Show(this, str, this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
					switch (mbr)
					{
						// リロードする
						case DialogResult.Yes:
							loadDataFileAndRefresh(FilePath,false);
							ret = true;
							break;
						case DialogResult.No:
						default:
							// 次にフォーカス判定からメッセージを出さない様にタイムスタンプを更新する
							try
							{
								// When a reload is declined, the stored time moves to the file's
								// current write time so the same change is not reported again; if
								// reading it throws, the old time stays and the prompt can repeat.
								fileTimeStamp = File.GetLastWriteTime(FilePath);
							}
							catch { }
							break;
					}
				}
			}
			finally
			{
				checkingExternalUpdate = false;
			}
			return ret;
		}

		/// <summary>
		/// 外部ファイル更新を検出
		/// </summary>
		/// <returns></returns>
		private bool isLoadedFileChanged()
		{
			// 情報が揃っていない時はfalse
			if (this.OpenKBN != OPEN_KBN.FILE || mParamFileManager == null || mParameterEditInfo == null || string.IsNullOrEmpty(FilePath))
			{
				return false;
			}

			// A deleted file is not treated as a change.
			if (!File.Exists(FilePath))
			{
				return false;
			}

			// Any difference counts, whether the file's time is earlier or later than the stored
			// one.
			return !File.GetLastWriteTime(FilePath).Equals(fileTimeStamp);
		}

		/// <summary>
		/// 編集権限変更時の処理
		/// </summary>
		private bool editPermissionCheck()
		{
			// The flag is consumed here, so each permission change is announced only once.
			if (this.editPermissionChangedFlg)
			{
				//権限変更のフラグを下す
				this.editPermissionChangedFlg = false;

				//現在編集可能な状態なら
				if (mParameterWritable)
				{
					//自動クローズ扱いにする
					isAutoClose = true;

					//ドライバのメモリ書き込みフラグを倒す
					this.memoryWritten = false;

					//メッセージを表示しつつ開いていたパラメータ編集パネルを閉じる
					string msg = MessageManager.GetMessage(MsgID_WarningEditPermission_readOnly, this.Axis.AxisNo);
					// this.Axis must be non-null here because AxisNo is read without a check.
					MessageBox.Show(this, msg, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
					this.Close();
				}
				else
				{
					//パラメータが編集可能な状態になった事を表示する
					string msg = MessageManager.GetMessage(MsgID_WarningEditPermission_editable, this.Axis.AxisNo);
					MessageBox.Show(this, msg, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
				// Returns true whenever a permission change was handled, whether the form closed
				// or stayed open.
				return true;
			}
			return false;
		}

		#endregion

		#region 子フォームオープン

		/// <summary>
		/// 子パラメータ編集フォームをオープンする。
		/// </summary>
		/// <param name="filepath">ファイルパス</param>
		/// <param name="dfi">プロジェクトファイル情報</param>
		private void openDataFileForm(string filepath, DataFileInfo dfi)
		{
			// ファイル編集用のフォームを生成する
			FrmParamListEdit form = new FrmParamListEdit();
			// The new form is set to FILE mode and handed to OnChildFormOpen listeners; this
			// method does not show it.
			form.OpenKBN = OPEN_KBN.FILE;
			form.FilePath = filepath;
			form.ProjectFileInfo = dfi;
			// フォームのオープンイベントを発行する
			OnChildFormOpen(new ChildFormOpenArgs(form));
		}

		#endregion

		#region パラメータ操作ログ

		/// <summary>
		/// パラメータ操作ログを追加します。
		/// </summary>
		/// <param name="logText">パラメータ操作ログ</param>
		private void addLog(string logText)
		{
			// スレッドセーフ
			System.Windows.Forms.MethodInvoker act = null;
			// Off the UI thread, the method re-runs itself through a synchronous Invoke and
			// returns.
			if (this.InvokeRequired)
			{
				if (act == null)
				{
					act =
						delegate
						{
							this.addLog(logText);
						};
				}

				this.Invoke(act);
				return;
			}

			// 最大行数を超えたら上から順に削除します。

			if (0 < dLog.TextLength)
			{
				// A newline is added only between entries, so the log never starts with a blank
				// line.
				dLog.AppendText(Environment.NewLine);
			}

			dLog.AppendText(logText);

			if (PARAMETER_HISTORY_MAX < dLog.Lines.Length)
			{
				dLog.SelectionStart = 0;
				dLog.SelectionLength = dLog.GetFirstCharIndexFromLine(dLog.Lines.Length - PARAMETER_HISTORY_MAX);
				try
				{
					// The box is made writable only for the deletion, and the finally block
					// restores ReadOnly and Enabled.
					dLog.Enabled = false;
					dLog.ReadOnly = false;
					dLog.SelectedText = string.Empty;
				}
				finally
				{
					dLog.ReadOnly = true;
					dLog.Enabled = true;
				}
			}

			// 最終行を表示
			dLog.SelectionStart = dLog.TextLength;
			dLog.ScrollToCaret();
		}

		/// <summary>
		/// パラメータ操作ログを削除します。
		/// </summary>
		private void delLog()
		{

			try
			{
				// The same writable-then-restore pattern that addLog uses for trimming applies
				// here.
				dLog.Enabled = false;
				dLog.ReadOnly = false;
				dLog.Text = string.Empty;
			}
			finally
			{
				dLog.ReadOnly = true;
				dLog.Enabled = true;
			}
		}

		/// <summary>
		/// ログクリアボタンの有効状態を切り替えます。
		/// </summary>
		private void enableLogClearButton()
		{
			// 選択されているタブが「ログ」タブのとき有効にします。
			if (this.dAssistanceTabHost.SelectedTab != null)
			{
				// When no tab is selected, the button keeps its current state.
				if (this.dAssistanceTabHost.SelectedTab == this.dLogTab)
				{
					dLogClearButton.Enabled = true;
				}
				else
				{
					dLogClearButton.Enabled = false;
				}
			}
		}

		#endregion

		#region IDisposable メンバ

		/// <summary>
		/// アプリケーションで使用されているリソースを解放するために、<br/>
		/// 実行時にアプリケーションによってコールされます。
		/// </summary>
		/// <param name="disposing">マネージ リソースが破棄される場合 true。アンマネージ リソースだけを破棄する場合は false</param>
		protected override void Dispose(bool disposing)
		{
			// Designer components are disposed only on an explicit dispose; the base class is
			// always called.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#endregion
	}
}
