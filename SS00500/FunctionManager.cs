/*
 * Coordinates the setup application around three pieces of shared state: the current
 * ProjectManager, the selected AxisManager and the list of open child windows. Menu commands look
 * up an axis by its number in ProjectManager.AxisInfo, bind it to a function form and open the
 * form through execFuncModeless or execFuncModal. Both helpers run isFuncExecutable, wire the
 * form's events back to this class, place it on the main window's screen and record it in the
 * child list. A project change runs in a fixed order: the cancellable BeforeProjectChange event,
 * ConfirmSaveChangedProject, disconnecting all axes, replacing the ProjectManager, then the
 * CurrentProjectChanged and DataFileChanged events. MainForm must be assigned before commands run,
 * because message titles, dialog owners and screen placement are all taken from it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Text;
using CalvaVik.SetupSystem.SS00000;
using CalvaVik.SetupSystem.SS00002;
using CalvaVik.SetupSystem.SS00050;
using CalvaVik.SetupSystem.SS01020;
using CalvaVik.SetupSystem.SS00090;
using CalvaVik.SetupSystem.SS00091;
using CalvaVik.SetupSystem.SS00070;
using CalvaVik.SetupSystem.SS00001;
using CalvaVik.SetupSystem.SS00100;

using CalvaVik.SetupSystem.SS01050;
using CalvaVik.SetupSystem.SS00100.Interfaces;
using CalvaVik.SetupSystem.SS01060;
using CalvaVik.SetupSystem.SS07000;
using CalvaVik.SetupSystem.SS01061;
using CalvaVik.SetupSystem.SS01062;
using CalvaVik.SetupSystem.SS04000;

namespace CalvaVik.SetupSystem.SS00500
{
	/// <summary>
	/// 機能管理クラス
	/// </summary>
	/// <remarks>
	/// システムの制御クラス
	/// </remarks>
	public class FunctionManager
	{
		// ==========================================================================================
		// Const
		// ==========================================================================================
		private readonly string AXIS_FORMAT;			// 軸名称表示書式
		/// <summary>
		/// Format string for an axis label, with the axis number as argument {0}. It is loaded once
		/// in the constructor and is also nested inside AXIS_FORMAT by GetAxisLabel.
		/// </summary>
		private readonly string AXIS_NAME;				// 軸名称


		// ==========================================================================================
		// IEvent
		// ==========================================================================================
		
		/// <summary>
		/// データファイルのコレクションが変更された
		/// </summary>
		/// <remarks>
		/// データファイル-プロパティの、AxisCollection、ProjectFile の
		/// いずれかのコレクションに対して、Add/Remove された場合に発生する。
		/// </remarks>
		public event EventHandler DataFileChanged;

		/// <summary>
		/// プロジェクトの変更開始時の動作
		/// </summary>
		/// <remarks>
		/// 以下の機能実行中の場合はキャンセルする
		///		・ServoTuningAssistWizard を実行中
		/// </remarks>
		public event CancelEventHandler BeforeProjectChange;

		/// <summary>
		/// プロジェクトの軸アサインに変更があった
		/// </summary>
		/// <remarks>
		/// プロジェクトの軸アサイン設定の変更(軸の削除,追加)が発生した場合に発生する。
		/// </remarks>
		public event EventHandler ProjectAxisChanged;

		/// <summary>
		/// 現在のプロジェクトが変更された
		/// </summary>
		public event EventHandler CurrentProjectChanged;

		/// <summary>
		/// 選択軸情報が変更された
		/// </summary>
		/// <remarks>
		/// ユーザが軸ツリー上の選択を行うと発生する。
		/// </remarks>
		public event EventHandler<AxisChangedEventArgs> AxisSelectChanged;

		/// <summary>
		/// 選択軸の接続状態が変更された
		/// </summary>
		public event EventHandler CurrentAxisConnectStateChanged;


		// ==========================================================================================
		// Variable
		// ==========================================================================================
		private ProjectManager mProjectSetting;				// プロジェクト設定
		/// <summary>
		/// Title used for every message box shown here. It is filled only when MainForm is
		/// assigned, so messages shown before that get a null title.
		/// </summary>
		private string mApplicationTitle;					// アプリケーションタイトル
		private Form mMainForm;								// メインフォーム
		/// <summary>
		/// Selected axis. When it changes through SelectAxis or Exec_ShowConnectSetting,
		/// CurrentAxis_ConnectStateChanged is moved from the old axis to the new one, so only this
		/// axis's connection changes are forwarded.
		/// </summary>
		private AxisManager mCurrentAxis;							// 現在選択中の軸設定
		/// <summary>
		/// Open child forms. WindowListSave adds an entry only once. Entries are removed on
		/// FormClosed, on Disposed, on a Close notice from AppOpenCloseChanged, or right after a
		/// modal form returns.
		/// </summary>
		private List<Form> mChildWindowLists = new List<Form>();	// 子ウィンドウ管理リスト

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public FunctionManager()
		{
			// Both format strings are read from application resources once, so a resource change
			// later does not affect labels built by this instance.
			this.AXIS_NAME = ApplicationResourceManager.GetString("SS00000_001");
			this.AXIS_FORMAT = ApplicationResourceManager.GetString("SS00000_004");
		}

		/// <summary>
		/// プロジェクト管理クラスを取得する
		/// </summary>
		public ProjectManager ProjectManager
		{
			// Null until Exec_NewProject or an Exec_OpenProject overload has run. Most commands
			// below read AxisInfo from it without a null check, so one of those must be called
			// first.
			get { return this.mProjectSetting; }
		}

		/// <summary>
		/// メインフォームを設定/取得する
		/// </summary>
		/// <remarks>
		/// 設定すると Title を設定する。
		/// </remarks>
		public Form MainForm
		{
			get { return this.mMainForm; }
			set
			{
				this.mMainForm = value;
				// The title is read here rather than in the constructor, so it exists only once a
				// main form does.
				this.mApplicationTitle = ApplicationResourceManager.GetString("SS00000_000");
			}
		}

		/// <summary>
		/// 展開されている子ウィンドウを取得する
		/// </summary>
		public Form[] ChildForms
		{
			// Returns a copy. Loops that close forms iterate this copy, because closing fires
			// FormClosed, which removes the form from mChildWindowLists while the loop is still
			// running.
			get { return this.mChildWindowLists.ToArray(); }
		}

		/// <summary>
		/// 選択軸情報
		/// </summary>
		public AxisManager CurrentAxis
		{
			get { return this.mCurrentAxis; }
		}

		#region ユーザインタフェース命令

		/// <summary>
		/// [プロジェクト-新規プロジェクトの作成] 命令
		/// </summary>
		/// <returns>true:新規プロジェクトの作成を継続する / false:新規プロジェクトの作成を中止する</returns>
		public bool Exec_NewProject()
		{
			// 事前通知
			CancelEventArgs e = new CancelEventArgs();
			// Subscribers can set Cancel, for example while a wizard must not lose its project.
			// Nothing has changed yet at this point.
			this.NotifyBeforeProjectChange(e);
			if (e.Cancel) return false;		// プロジェクト変更要求はキャンセル

			// プロジェクト編集の有無確認
			bool futherProc = this.ConfirmSaveChangedProject();				// 次の処理を継続するかの状態を取得する

			// False when the user chose Cancel, or when the save they asked for failed. The
			// current project then stays loaded and connected.
			if (!futherProc) return false;

			// 軸の全切断
			this.Exec_DisConnectAllAxis();

			// 内部状態初期化
			this.mProjectSetting = new ProjectManager();
			// The selection is dropped without raising AxisSelectChanged. Listeners learn about
			// the reset through CurrentProjectChanged instead.
			this.mCurrentAxis = null;

			// 選択軸変更イベント
			this.NotifyCurrentProjectChanged(new EventArgs());

			// ファイルツリーの一覧構成変更
			this.NotifyDataFileChanged(new EventArgs());

			// 次の処理を継続することの応答
			return true;
		}

		/// <summary>
		/// [プロジェクト-プロジェクトファイルを開く] 命令
		/// </summary>
		/// <returns>true:プロジェクトファイルを開く / false:プロジェクトファイルを開かない</returns>
		public bool Exec_OpenProject()
		{
			// 事前通知
			CancelEventArgs ce = new CancelEventArgs();
			// Same cancellable pre-check as Exec_NewProject. Returning false here leaves the
			// current project untouched.
			this.NotifyBeforeProjectChange(ce);
			if (ce.Cancel) return false;				// プロジェクト変更要求はキャンセル

			// プロジェクト編集の有無確認
			bool futherProc = this.ConfirmSaveChangedProject();				// 次の処理を継続するかの状態を取得する

			// Axes are disconnected before the file dialog opens. If the user then cancels the
			// dialog, the old project stays loaded but its axes remain disconnected.
			if (!futherProc) return false;

			// 軸の全切断
			this.Exec_DisConnectAllAxis();

			// プロジェクトファイルを開く			
			using (OpenFileDialog ofd = new OpenFileDialog())
			{
				ofd.AddExtension = true;
				ofd.CheckFileExists = true;
				ofd.CheckPathExists = true;
				// FILE_EXT and FILE_NAME are indexed by the integer value of a FILE_KBN member, so
				// both arrays run parallel to that enum.
				ofd.DefaultExt = SystemConstant.FILE_EXT[(int)SystemConstant.FILE_KBN.Project].ToString();
				// The filter follows the dialog syntax of a display text and a pattern joined by
				// "|", giving "Name(*.ext)|*.ext" with a single entry.
				ofd.Filter = SystemConstant.FILE_NAME[(int)SystemConstant.FILE_KBN.Project]
					+ "(*." + SystemConstant.FILE_EXT[(int)SystemConstant.FILE_KBN.Project].ToString()
					+ ")|*." + SystemConstant.FILE_EXT[(int)SystemConstant.FILE_KBN.Project].ToString();
				ofd.Multiselect = false;
				ofd.RestoreDirectory = true;
				ofd.ValidateNames = true;

				if (ofd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
				{
					try
					{
						// The path overload does the actual load. Application exceptions show
						// their own message text; any other exception is logged, and a generic
						// message key is shown.
						Exec_OpenProject(ofd.FileName);
						return true;
					}
					catch (CalvaVik.SetupSystem.SS00001.SetupApplicationException ex)
					{
						MessageManager.Show(ex.Message, this.mApplicationTitle, MessageManager.MessageType.Error);
						return false;
					}
					catch (Exception ex)
					{
						LogManager.WriteErrorLog(ex);
						MessageManager.Show("MSG_W030", this.mApplicationTitle);
						return false;
					}
				}
			}
			// Reached when the dialog returns anything other than OK.
			return false;
		}

		/// <summary>
		/// [プロジェクト-プロジェクトファイルを開く] 命令
		/// </summary>
		/// <param name="strFilePath"></param>
		public void Exec_OpenProject(string strFilePath)
		{
			// 内部状態初期化
			string axisNumber = null;
			// The axis number that was selected before the load, so the same number can be
			// selected again in the new project.
			if (this.mCurrentAxis != null) axisNumber = this.mCurrentAxis.AxisNo;

			// 軸の全切断
			this.Exec_DisConnectAllAxis();

			// GetFullPath turns a relative path into an absolute one before it reaches
			// ProjectManager.
			this.mProjectSetting = new ProjectManager(Path.GetFullPath(strFilePath));
			// Cleared before the events below, so listeners see no selected axis while they
			// rebuild for the new project.
			mCurrentAxis = null;

			// 選択軸変更イベント
			this.NotifyCurrentProjectChanged(new EventArgs());

			// ファイルツリーの一覧構成変更
			this.NotifyDataFileChanged(new EventArgs());

			// Picks the axis whose number matches the old selection. When there was no old
			// selection, it picks the first axis enumerated. Example: old "3" and a new project
			// with "1" and "2" leave null, so the selection stays empty.
			string newAxisNumber = null;
			foreach (AxisManager axis in this.mProjectSetting.AxisInfo.Values)
			{
				if (axis.AxisNo == axisNumber || axisNumber == null)
				{
					newAxisNumber = axis.AxisNo;
					break;
				}
			}
			// SelectAxis compares against the already cleared field, so AxisSelectChanged fires
			// only when an axis is actually found.
			SelectAxis(newAxisNumber);

		}

		/// <summary>
		/// [システム設定-機能オペレーションレベルの変更...] 命令
		/// </summary>
		public void Exec_OperationLevelChange()
		{
			// オープン中、パラメータ編集中のチェック
			foreach (AxisManager axis in this.mProjectSetting.AxisInfo.Values)
			{
				// Any connected axis flagged IsSpecialAmp blocks the level change and shows a
				// warning. Unconnected axes do not count.
				if (axis.IsConnected && axis.IsSpecialAmp)
				{
					MessageManager.Show("MSG_01010_W002", this.mApplicationTitle);
					return;
				}
			}

			// Shown modally and disposed by the using block once closed.
			using (var frm = new CalvaVik.SetupSystem.SS01021.FrmSS01021())
			{
				frm.ShowDialog();
			}
		}
		/// <summary>
		/// [プロジェクト-ファイルの追加] 命令
		/// </summary>
		public void Exec_AddFile()
		{
			using (OpenFileDialog ofd = new OpenFileDialog())
			{
				// プロジェクトファイルを開く
				ofd.AddExtension = true;
				ofd.CheckFileExists = true;
				ofd.CheckPathExists = true;
				// The first filter entry is the Parameter kind, which makes it the dialog's
				// default filter.
				ofd.DefaultExt = "*.*";
				ofd.Filter = SystemConstant.FILE_NAME[(int)SystemConstant.FILE_KBN.Parameter]
					+ "(*." + SystemConstant.FILE_EXT[(int)SystemConstant.FILE_KBN.Parameter] + ")|*."
					+ SystemConstant.FILE_EXT[(int)SystemConstant.FILE_KBN.Parameter];

				// Adds one filter entry for each raw FILE_NAME/FILE_EXT index from 3 to 8
				// inclusive, which is six entries after the Parameter entry.
				for (int type = 3; type <= 8; type++)
				{
					ofd.Filter += "|" + SystemConstant.FILE_NAME[type] + "(*."
						+ SystemConstant.FILE_EXT[type] + ")|*."
						+ SystemConstant.FILE_EXT[type];
				}
				ofd.Multiselect = false;
				ofd.RestoreDirectory = true;
				ofd.ValidateNames = true;

				if (ofd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
				{
					ApplicationSettingsManager asm = ApplicationSettingsManager.Instance;

					// 文字列を取得
					string str = string.Empty;
					// Only the first line is read, using the application's configured encoding.
					// The file kind is taken from that line alone.
					using (StreamReader sr = new StreamReader(ofd.FileName, asm.ApplicationEncoding))
					{
						str = sr.ReadLine();
					}

					// ファイル区分の判定を行う
					if (str == null || str.IndexOf("FILE_KBN:") < 0)
					{
						LogManager.WriteErrorLog("FILE_KBN NotFound");
						MessageManager.Show("MSG_W035", this.mApplicationTitle);
						return;
					}
					// Keeps the text after the marker, cut at the first comma. Example: "x
					// FILE_KBN:Parameter,rest" becomes "Parameter,rest" and then "Parameter". A
					// comma at index 0 is not cut, so Enum.Parse below fails.
					str = str.Substring(str.IndexOf("FILE_KBN:") + ("FILE_KBN:").Length);
					if (str.IndexOf(",") > 0)
					{
						str = str.Substring(0, str.IndexOf(","));
					}

					SystemConstant.FILE_KBN fileKbn = new SystemConstant.FILE_KBN();
					try
					{
						// Enum.Parse matches FILE_KBN member names case-sensitively. Text it
						// cannot parse is logged and reported with the same warning as a missing
						// marker.
						fileKbn = (SystemConstant.FILE_KBN)Enum.Parse(typeof(SystemConstant.FILE_KBN), str);
					}
					catch
					{
						LogManager.WriteErrorLog("FILE_KBN Invalid[" + str + "]");
						MessageManager.Show("MSG_W035", this.mApplicationTitle);
						return;
					}

					// ツリーにノードを追加
					FileInfo fi = new FileInfo(ofd.FileName);
					string axis = null;

					DataFileInfo sfdi = new DataFileInfo(fileKbn, fi.Name, axis);
					// Only the file name is registered. The file itself is not copied anywhere
					// here. An empty axis keeps AddDataFile from adding an axis folder to the
					// path.
					AddDataFile(fileKbn, fi.Name, "");

				}
			}
		}

		/// <summary>
		/// [プロジェクト-プロジェクトの上書き保存] 命令
		/// </summary>
		/// <returns>true:保存成功 / false:保存失敗</returns>
		public bool Exec_SaveProjectFile()
		{
			ApplicationSettingsManager asm = ApplicationSettingsManager.Instance;

			// フルパスを取得し、プロジェクトファイルの存在確認
			if (!File.Exists(mProjectSetting.FilePath))
			{
				// 存在しないため、新規保存
				return this.Exec_SaveProjectFileAsNewName();
			}

			// 存在するため、上書き保存
			try
			{
				// Reached only when the project already exists on disk. A project that was never
				// saved goes to Save As instead, so the user is asked for a name.
				FileInfo fi = new FileInfo(mProjectSetting.FilePath);

				// Any save exception is logged and reported, and false is returned, so
				// ConfirmSaveChangedProject aborts the pending project change.
				mProjectSetting.Save(fi.FullName);
			}
			catch (Exception ex)
			{
				LogManager.WriteErrorLog(ex);
				MessageManager.Show("MSG_W031", this.mApplicationTitle);
				return false;
			}
			return true;
		}

		/// <summary>
		/// [プロジェクト-名前を付けてプロジェクトを保存...] 命令
		/// </summary>
		/// <returns>true:保存成功 / false:保存失敗</returns>
		public bool Exec_SaveProjectFileAsNewName()
		{
			using (SaveFileDialog sfd = new SaveFileDialog())
			{
				ApplicationSettingsManager asm = ApplicationSettingsManager.Instance;

				sfd.AddExtension = true;
				sfd.CheckPathExists = true;
				sfd.DefaultExt = SystemConstant.FILE_EXT[(int)SystemConstant.FILE_KBN.Project].ToString();
				sfd.Filter = SystemConstant.FILE_NAME[(int)SystemConstant.FILE_KBN.Project]
					+ "(*." + SystemConstant.FILE_EXT[(int)SystemConstant.FILE_KBN.Project].ToString() + ")"
					+ "|*." + SystemConstant.FILE_EXT[(int)SystemConstant.FILE_KBN.Project].ToString();
				sfd.RestoreDirectory = true;
				sfd.FileName = mProjectSetting.ProjectName;
				// The save runs in sfd_FileOk while the dialog is still open. A failure there
				// cancels the close, so the dialog returns OK only after a successful save.
				sfd.FileOk += new System.ComponentModel.CancelEventHandler(this.sfd_FileOk);

				if (sfd.ShowDialog() == System.Windows.Forms.DialogResult.OK) return true;
			}
			return false;
		}

		/// <summary>
		/// [ツール-全軸接続] 命令
		/// </summary>
		/// <param name="showMsg">接続失敗時にメッセージを表示する</param>
		/// <returns>true:全軸接続成功 / false:接続失敗あり</returns>
		public bool Exec_ConnectingAllAxis(bool showMsg)
		{
			string errMsg;
			// Connects all axes through the out-parameter overload, which collects one line per
			// failure. Only this wrapper decides whether to show the collected text.
			bool connected = this.Exec_ConnectingAllAxis(out errMsg);
			if (!connected)
			{
				if (showMsg)
				{
					MessageManager.Show(this.mMainForm, errMsg, this.mApplicationTitle, MessageManager.MessageType.Error);
				}
			}
			return connected;
		}

		/// <summary>
		/// [ツール-全軸接続] 命令
		/// </summary>
		/// <param name="errMsg">接続失敗時のメッセージ</param>
		/// <returns>true:全軸接続成功 / false:接続失敗あり</returns>
		public bool Exec_ConnectingAllAxis(out string errMsg)
		{
			bool result = true;
			errMsg = null;

			// With no axes there is nothing to connect, so the result is true and errMsg stays
			// null.
			if (this.mProjectSetting.AxisInfo.Count <= 0) return result;

			StringBuilder sb = new StringBuilder();
			foreach (AxisManager axis in this.mProjectSetting.AxisInfo.Values)
			{
				// Axes that are already connected are skipped, so calling this again only retries
				// the ones that failed.
				if (axis.IsConnected) continue;

				try
				{
					// 接続先情報の確認
					if (!this.isReadyConnectInfo(axis))
					{
						// Missing connection settings are turned into the same exception type as a
						// failed connect, so they are reported through the same per-axis line.
						throw new SetupApplicationException(MessageManager.GetMessage("MSG_01010_W001"));
					}

					try
					{
						axis.Connect();
						// The main form is repainted after each successful connect, so the UI
						// updates while the loop goes on.
						this.MainForm.Refresh();
					}
					catch (SetupApplicationException ex)
					{
						// メッセージが空の場合は無視する
						bool ignore = ex.Message != null && ex.Message.Length == 0;
						if (!ignore) throw;
					}
				}
				catch (SetupApplicationException ex)
				{
					LogManager.WriteErrorLog(ex);
					// Adds one line per failing axis: the axis label formatted from resource
					// SS00000_001 with the axis number, two spaces, the message and a newline.
					sb.AppendFormat("{0}  {1}{2}",
						ApplicationResourceManager.GetString("SS00000_001", axis.AxisNo),
						ex.Message,
						Environment.NewLine);
					// The loop goes on with the remaining axes, so one failure does not stop the
					// others from being tried.
					result = false;
				}
			}

			if (!result)
			{
				errMsg = sb.ToString();
			}
			return result;
		}

		/// <summary>
		/// [ツール-全軸切断] 命令
		/// </summary>
		public void Exec_DisConnectAllAxis()
		{
			// Tolerates a null project, so it can be called before any project exists. All
			// disconnect errors are collected and reported in one message after the loop.
			bool error = false;

			if (this.mProjectSetting != null)
			{
				foreach (AxisManager axis in this.mProjectSetting.AxisInfo.Values)
				{
					if (axis.IsConnected)
					{
						try
						{
							axis.DisConnect();
						}
						catch (Exception ex)
						{
							LogManager.WriteErrorLog(ex);
							error = true;
						}
					}
				}
			}

			if (error)
			{
				MessageManager.Show(this.mMainForm, "MSG_E000", this.mApplicationTitle);
			}
		}

		/// <summary>
		/// [ツール-接続設定 完了時] 命令
		/// </summary>
		public void Exec_ShowConnectSetting()
		{
			// 変更を通知
			bool changed = false;
			bool clearSelectAxis = false;
			// The dialog is given the project's current axes in AxisList. After it closes, the
			// edited AxisList is compared with the project for each axis number from 1 to 15.
			using (FrmSS01020USB frm = new FrmSS01020USB())
			{
				foreach (AxisManager ad in this.mProjectSetting.AxisInfo.Values)
				{
					frm.AxisList.Add(ad.AxisNo, ad);
				}

				frm.Owner = mMainForm;
				frm.ShowDialog();

				// Count before the update. It detects the case where the project goes from no axes
				// to at least one.
				int cnt = this.mProjectSetting.AxisInfo.Count;

				try
				{
					ApplicationSettingsManager asm = ApplicationSettingsManager.Instance;
					for (int num = 1; num <= 15; num++)
					{
						// Axis keys are unpadded uppercase hex, for example 10 becomes "A" and 15
						// becomes "F".
						string nums = num.ToString("X");

						if (frm.AxisList.ContainsKey(nums))
						{
							// 接続アンプを軸に関連付ける
							if (!this.mProjectSetting.AxisInfo.ContainsKey(nums))
							{
								// Numbers new in the dialog are taken over. Numbers already in the
								// project keep the project's existing AxisManager.
								this.mProjectSetting.AxisInfo[nums] = frm.AxisList[nums];
								changed = true;
							}
						}
						else
						{
							// 接続アンプにない軸は削除する
							if (mProjectSetting.AxisInfo.ContainsKey(nums))
							{
								// 削除
								AxisManager axisMan = mProjectSetting.AxisInfo[nums];
								// Removing the selected axis forces a reselection below.
								if (axisMan == this.mCurrentAxis)
								{
									clearSelectAxis = true;
								}
								mProjectSetting.AxisInfo.Remove(nums);
								// A removed axis is disposed right after it leaves AxisInfo, so it
								// must not be used afterwards.
								axisMan.Dispose();
								changed = true;
							}
						}
					}

					// Going from zero axes to one or more also triggers the selection of the first
					// axis.
					if (cnt == 0 && this.mProjectSetting.AxisInfo.Count != 0)
					{
						// 0→1以上の場合状態更新
						clearSelectAxis = true;
					}
				}
				finally
				{
					// Runs in finally, so the event and the selection update still happen if the
					// loop throws partway through.
					if (changed)
						this.NotifyProjectAxisChanged(new EventArgs());


					// 状態の保持
					if (clearSelectAxis)
					{
						// 先頭の軸に対して接続状態を取得する
						AxisManager firstAxis = null;
						if (0 < this.mProjectSetting.AxisInfo.Count)
						{
							// First entry in AxisInfo.Values order. It stays null when every axis
							// was removed.
							firstAxis = this.mProjectSetting.AxisInfo.Values[0];
						}


						AxisManager old = this.mCurrentAxis;
						// 現在の接続先を監視から切り離す
						this.mCurrentAxis = firstAxis;

						// 現在の接続先を監視
						if (old != null)
						{
							// Moves the connect-state subscription from the old axis to the new
							// one. Unlike SelectAxis, AxisSelectChanged is raised here without
							// comparing old and new.
							old.ConnectStateChanged -= new EventHandler(CurrentAxis_ConnectStateChanged);
						}

						// 現在の接続先を監視
						if (this.mCurrentAxis != null)
						{
							this.mCurrentAxis.ConnectStateChanged += new EventHandler(CurrentAxis_ConnectStateChanged);
						}

						this.NotifyAxisSelectChanged(new AxisChangedEventArgs(old, this.mCurrentAxis));
					}
				}
			}
		}

		/// <summary>
		/// [パラメータ-パラメータ一覧編集...][パラメータ-パラメータ機能別編集...] 命令
		/// </summary>
		/// <param name="axisno">軸番</param>
		/// <param name="groupid">グループ</param>
		public void Exec_ParameterSetting(string axisno, string groupid)
		{
			// axisno is used as a key into AxisInfo, so it must be a number the project contains.
			CalvaVik.SetupSystem.SS02000.FrmParamListEdit frm = new CalvaVik.SetupSystem.SS02000.FrmParamListEdit();
			frm.OpenKBN = CalvaVik.SetupSystem.SS00100.FrmSS00101.OPEN_KBN.AMP;
			frm.Axis = this.mProjectSetting.AxisInfo[axisno];
			int gid;
			// The group editor is preselected only when groupid parses as an integer. Null, empty
			// or non-numeric input opens the editor's default view.
			if(groupid!=null && groupid.Length>0 && int.TryParse(groupid,out gid)) frm.SelectEditor(CalvaVik.SetupSystem.SS02000.FrmParamListEdit.ParameterEditCategory.Group,gid);

			// 必要に応じて開いているフォームとの連携を行う
			foreach (Form childForm in this.ChildForms)
			{
				// Every open compare form is bound. A recovery form is bound only when it belongs
				// to the same axis.
				CalvaVik.SetupSystem.SS02040.FrmParameterCompare pc = childForm as CalvaVik.SetupSystem.SS02040.FrmParameterCompare;
				if (pc != null)
				{
					frm.BindParameterCompare(pc);
				}
				else
				{
					CalvaVik.SetupSystem.SS02050.FrmSS02052 br = childForm as CalvaVik.SetupSystem.SS02050.FrmSS02052;
					if (br != null && br.Axis.AxisNo == axisno)
					{
						frm.BindBackupRecover(br);
					}
				}
			}

			// If opening is refused, execFuncModeless disposes the form, so it is not used after
			// this call.
			execFuncModeless(frm);
		}

		/// <summary>
		/// [パラメータ-パラメータをファイルまたはアンプからから転送...] 命令
		/// </summary>
		/// <param name="axisno">軸番</param>
		/// <param name="toFile">ファイルへ転送</param>
		public void Exec_ParameterTransfer(string axisno, bool toFile)
		{
			// Transfer direction comes from toFile. The modal form is disposed by using once
			// ShowDialog returns.
			using (CalvaVik.SetupSystem.SS02000.FrmSS02030 ptrans = new CalvaVik.SetupSystem.SS02000.FrmSS02030())
			{
				if (toFile)
				{
					ptrans.TransferMode = CalvaVik.SetupSystem.SS00140.FrmSS00140.TypeTransferMode.ToFile;
				}
				else
				{
					ptrans.TransferMode = CalvaVik.SetupSystem.SS00140.FrmSS00140.TypeTransferMode.ToAmp;
				}
				ptrans.OpenKBN = CalvaVik.SetupSystem.SS00100.FrmSS00101.OPEN_KBN.AMP;
				ptrans.Axis = this.mProjectSetting.AxisInfo[axisno];

				execFuncModal(ptrans);
			}
		}

		/// <summary>
		/// [パラメータ-パラメータ編集画面の比較値設定...] 命令
		/// </summary>
		/// <param name="axisno">軸番</param>
		public void Exec_ParameterComparer(string axisno)
		{
			// The new compare form is linked to every open list or function editor, whatever their
			// axis.
			CalvaVik.SetupSystem.SS02040.FrmParameterCompare frm = new CalvaVik.SetupSystem.SS02040.FrmParameterCompare();

			if (axisno != null)
			{
				// A null axisno opens the compare form with no fixed axis.
				frm.FixedAxis = this.mProjectSetting.AxisInfo[axisno];
			}

			// 必要に応じて開いているフォームとの連携を行う
			foreach (Form childForm in this.ChildForms)
			{
				CalvaVik.SetupSystem.SS02000.FrmParamListEdit pe = childForm as CalvaVik.SetupSystem.SS02000.FrmParamListEdit;
				if (pe != null)
				{
					pe.BindParameterCompare(frm);
				}
				else
				{
					CalvaVik.SetupSystem.SS02000.FrmParamFuncEdit fe = childForm as CalvaVik.SetupSystem.SS02000.FrmParamFuncEdit;
					if (fe != null)
					{
						fe.BindParameterCompare(frm);
					}
					else
					{
						// 機種の違うフォームで比較設定した場合、そちらの対応をクリアする
						CalvaVik.SetupSystem.SS02040.FrmParameterCompare pc = childForm as CalvaVik.SetupSystem.SS02040.FrmParameterCompare;
						if (pc != null)
						{
							// Binds the new and existing compare forms in both directions, each
							// told about the other.
							frm.BindParameterCompare(pc);	// 相手→自分
							pc.BindParameterCompare(frm);	// 自分→相手
						}
					}
				}
			}

			execFuncModeless(frm);
		}

		/// <summary>
		/// [パラメータ-パラメータ変換...] 命令
		/// </summary>
		/// <param name="axisno">軸番</param>
		public void Exec_ParameterConversion(string axisno)
		{
			using (var frm = new CalvaVik.SetupSystem.SS02100.FrmSS02100())
			{
				if (axisno != null)
				{
					// A null axisno is passed through as a null Axis, so the conversion form can
					// open without an amplifier.
					frm.Axis = this.mProjectSetting.AxisInfo[axisno];
				}
				else
				{
					frm.Axis = null;
				}
				execFuncModal(frm);
			}
		}

		/// <summary>
		/// [パラメータ-パラメータ保護設定...] 命令
		/// </summary>
		/// <param name="axisno">軸番</param>
		/// <param name="parent"></param>
		public void Exec_ParameterSetPassword(string axisno, Form parent)
		{
			AxisManager axis = this.mProjectSetting.AxisInfo[axisno];

			// Safety modules use the adapter check. When it fails, the edit-permission dialog
			// opens with a message caption on a blue background. Other axes use their own password
			// check against parent.
			if (axis.IsSafetyModule)
			{
				CalvaVik.SetupSystem.SS00090.Safety.SafetyEditProtectAdapter adapter =
					new CalvaVik.SetupSystem.SS00090.Safety.SafetyEditProtectAdapter(axis);
				if (adapter.Check() == false)
				{
					var message = MessageManager.GetMessage("MSG_I601");
					var backgroundColor = Color.Blue;

					bool pass =
						this.Exec_FunctionsParameterEditPermission(axisno, message, backgroundColor);
					if (pass == false)
					{
						return;
					}
				}
			}
			else if (axis.PasswordCheck(parent) == false)
			{
				return;
			}

			// Reached only after the checks above passed.
			axis.ChangePassword(parent);
		}

		/// <summary>
		/// [パラメータ-パラメータバックアップ][パラメータ-パラメータリカバリ] 命令
		/// </summary>
		/// <param name="axisno">軸番</param>
		/// <param name="isBackup">バックアップの場合は True / リカバリの場合は False</param>
		public void Exec_BackupRecover(string axisno, bool isBackup)
		{
			CalvaVik.SetupSystem.SS02050.FrmBaseSS02050 frm;

			if (isBackup)
			{
				// FrmSS02051 is for backup and FrmSS02052 for recovery. The cast further down is
				// safe because it runs only in the recovery case.
				frm = new CalvaVik.SetupSystem.SS02050.FrmSS02051();
			}
			else
			{
				frm = new CalvaVik.SetupSystem.SS02050.FrmSS02052();
			}
			frm.OpenKBN = CalvaVik.SetupSystem.SS00100.FrmSS00101.OPEN_KBN.AMP;
			frm.Axis = this.mProjectSetting.AxisInfo[axisno];

			if (!isBackup)
			{
				// リカバリの場合に、必要に応じて開いているフォームとの連携を行う
				foreach (Form childForm in this.ChildForms)
				{
					CalvaVik.SetupSystem.SS02000.FrmParamListEdit pc = childForm as CalvaVik.SetupSystem.SS02000.FrmParamListEdit;

					// Only AMP-mode list editors of the same axis are bound to the recovery form.
					// Otherwise a function editor meeting the same conditions is tried.
					if (pc != null && pc.OpenKBN == CalvaVik.SetupSystem.SS00100.FrmSS00101.OPEN_KBN.AMP && pc.Axis.AxisNo == axisno)
					{
						pc.BindBackupRecover((CalvaVik.SetupSystem.SS02050.FrmSS02052)frm);
					}
					else
					{
						CalvaVik.SetupSystem.SS02000.FrmParamFuncEdit pf = childForm as CalvaVik.SetupSystem.SS02000.FrmParamFuncEdit;
						if (pf != null && pf.OpenKBN == CalvaVik.SetupSystem.SS00100.FrmSS00101.OPEN_KBN.AMP && pf.Axis.AxisNo == axisno)
						{
							pf.BindBackupRecover((CalvaVik.SetupSystem.SS02050.FrmSS02052)frm);
						}
					}
				}
			}

			execFuncModeless(frm);
		}

		/// <summary>
		/// [パラメータ-機能別編集...] 命令
		/// </summary>
		/// <param name="axisno">軸番</param>
		public void Exec_FunctionsParameterSetting(string axisno)
		{
			CalvaVik.SetupSystem.SS02000.FrmParamFuncEdit frm = new CalvaVik.SetupSystem.SS02000.FrmParamFuncEdit();
			frm.OpenKBN = CalvaVik.SetupSystem.SS00100.FrmSS00101.OPEN_KBN.AMP;
			frm.Axis = this.mProjectSetting.AxisInfo[axisno];

			// 必要に応じて開いているフォームとの連携を行う
			foreach (Form childForm in this.ChildForms)
			{
				CalvaVik.SetupSystem.SS02040.FrmParameterCompare pc = childForm as CalvaVik.SetupSystem.SS02040.FrmParameterCompare;
				if (pc != null)
				{
					frm.BindParameterCompare(pc);
				}
				else
				{
					CalvaVik.SetupSystem.SS02050.FrmSS02052 br = childForm as CalvaVik.SetupSystem.SS02050.FrmSS02052;
					if (br != null && br.Axis.AxisNo == axisno)
					{
						frm.BindBackupRecover(br);
					}
				}
			}

			execFuncModeless(frm);
		}

		/// <summary>
		/// [パラメータ-機能別編集の編集許可...] 命令
		/// </summary>
		/// <param name="axisno">軸番</param>
		/// <returns>true:パラメータ許可中 / false:パラメータ編集中</returns>
		public bool Exec_FunctionsParameterEditPermission(string axisno)
		{
			// A null caption leaves the form's caption and colour unchanged.
			return this.Exec_FunctionsParameterEditPermission(axisno, null, Color.Empty);
		}

		/// <summary>
		/// [パラメータ-機能別編集の編集許可...] 命令
		/// </summary>
		/// <param name="axisno">軸番</param>
		/// <param name="captionText"></param>
		/// <param name="captionColor"></param>
		/// <returns>true:パラメータ許可中 / false:パラメータ編集中</returns>
		public bool Exec_FunctionsParameterEditPermission(string axisno, string captionText, Color captionColor)
		{
			using (CalvaVik.SetupSystem.SS01200.EditPermissionForm frm = new CalvaVik.SetupSystem.SS01200.EditPermissionForm())
			{
				frm.OpenKBN = CalvaVik.SetupSystem.SS00100.FrmSS00101.OPEN_KBN.AMP;
				// Opened modally, centred on its parent.
				frm.Axis = this.mProjectSetting.AxisInfo[axisno];
				frm.StartPosition = FormStartPosition.CenterParent;

				if (captionText != null)
				{
					frm.Caption = captionText;
					frm.CaptionColor = captionColor;
				}

				this.execFuncModal(frm);

				// Read after the modal dialog has closed but before using disposes the form.
				return frm.EditPermission;
			}
		}

		/// <summary>
		/// [パラメータ-機能別編集の初期化...] 命令
		/// </summary>
		/// <param name="axisno">軸番</param>
		public void Exec_FunctionsParameterInitialize(string axisno)
		{
			using (CalvaVik.SetupSystem.SS01200.ParameterInitForm frm = new CalvaVik.SetupSystem.SS01200.ParameterInitForm())
			{
				frm.OpenKBN = CalvaVik.SetupSystem.SS00100.FrmSS00101.OPEN_KBN.AMP;
				frm.Axis = this.mProjectSetting.AxisInfo[axisno];
				frm.StartPosition = FormStartPosition.CenterParent;

				this.execFuncModal(frm);
			}
		}

		/// <summary>
		/// [モニタ-モニタ▲トレース▲スクロール▲★表示...] 命令
		/// </summary>
		/// <param name="axisno">軸番</param>
		/// <param name="dfi">データファイル</param>
		public void Exec_Monitor(string axisno, DataFileInfo dfi)
		{
			CalvaVik.SetupSystem.SS03000.FrmSS03000 frm = new CalvaVik.SetupSystem.SS03000.FrmSS03000();
			frm.Axis = this.mProjectSetting.AxisInfo[axisno];
			if (dfi != null)
			{
				// The snapshot file is looked up in the temporary folder for the SnapShot kind and
				// this axis, combined with the stored file name.
				frm.FilePath = Path.Combine(ProjectManager.GetTempFilePath(SystemConstant.FILE_KBN.SnapShot, axisno), dfi.FILE_NAME);
				frm.ProjectFileInfo = dfi;
			}
			else
			{
				frm.ProjectFileInfo = null;
			}

			execFuncModeless(frm);
		}

		/// <summary>
		/// [モニタ-ＩＯモニタ▲▲▲表示...] 命令
		/// </summary>
		/// <param name="axisno">軸番</param>
		public void Exec_MonitorIO(string axisno)
		{
			CalvaVik.SetupSystem.SS03050.FrmMonitorIO frm = new CalvaVik.SetupSystem.SS03050.FrmMonitorIO();

			frm.OpenKBN = CalvaVik.SetupSystem.SS00100.FrmSS00101.OPEN_KBN.AMP;
			frm.Axis = this.mProjectSetting.AxisInfo[axisno];
			execFuncModeless(frm);
		}

		/// <summary>
		/// [モニタ-状態履歴表示] 命令
		/// </summary>
		/// <param name="axisno">軸番</param>
		public void Exec_StatusHistory(string axisno)
		{
			CalvaVik.SetupSystem.SS03040.FrmStatusHistory frm = new CalvaVik.SetupSystem.SS03040.FrmStatusHistory();
			frm.OpenKBN = CalvaVik.SetupSystem.SS00100.FrmSS00101.OPEN_KBN.AMP;
			frm.Axis = this.mProjectSetting.AxisInfo[axisno];
			execFuncModeless(frm);
		}

		/// <summary>
		/// [モニタ-スナップショット] 命令
		/// </summary>
		public void Exec_MonitorSnapShot()
		{
			// Opened without an axis or OpenKBN.
			CalvaVik.SetupSystem.SS03000.FrmSS03005 frm = new CalvaVik.SetupSystem.SS03000.FrmSS03005();
			execFuncModeless(frm);
		}

		/// <summary>
		/// [保護・異常・警告-アラームヒストリ表示] 命令
		/// </summary>
		/// <param name="axisno">軸番</param>
		public void Exec_AlarmHistory(string axisno)
		{
			CalvaVik.SetupSystem.SS03010.FrmAlarmHistory frm = new CalvaVik.SetupSystem.SS03010.FrmAlarmHistory();
			frm.OpenKBN = CalvaVik.SetupSystem.SS00100.FrmSS00101.OPEN_KBN.AMP;
			frm.Axis = this.mProjectSetting.AxisInfo[axisno];
			execFuncModeless(frm);
		}

		/// <summary>
		/// [保護・異常・警告-警告の表示...] 命令
		/// </summary>
		/// <param name="axisno">軸番</param>
		public void Exec_WarningInfo(string axisno)
		{
			CalvaVik.SetupSystem.SS03020.FrmWarningInfo frm = new CalvaVik.SetupSystem.SS03020.FrmWarningInfo();
			frm.OpenKBN = CalvaVik.SetupSystem.SS00100.FrmSS00101.OPEN_KBN.AMP;
			frm.Axis = this.mProjectSetting.AxisInfo[axisno];
			execFuncModeless(frm);
		}

		/// <summary>
		/// [保護・異常・警告-寿命予測項目の表示] 命令
		/// </summary>
		/// <param name="axisno">軸番</param>
		public void Exec_LifeExpectancy(string axisno)
		{
			CalvaVik.SetupSystem.SS03030.FrmLifeExpectancy frm = new CalvaVik.SetupSystem.SS03030.FrmLifeExpectancy();
			frm.OpenKBN = CalvaVik.SetupSystem.SS00100.FrmSS00101.OPEN_KBN.AMP;
			frm.Axis = this.mProjectSetting.AxisInfo[axisno];
			execFuncModeless(frm);
		}

		/// <summary>
		/// [システム設定-ジョグの運転...] 命令
		/// </summary>
		/// <param name="axisno">軸番</param>
		public void Exec_JogOperation(string axisno)
		{
			CalvaVik.SetupSystem.SS04000.FrmSS04010 frm = new CalvaVik.SetupSystem.SS04000.FrmSS04010();
			frm.OpenKBN = CalvaVik.SetupSystem.SS00100.FrmSS00101.OPEN_KBN.AMP;
			frm.Axis = this.mProjectSetting.AxisInfo[axisno];
			execFuncModeless(frm);
		}

		public void Exec_PositionOperation(string axisno)
		{
			CalvaVik.SetupSystem.SS04000.FrmSS04026_PositioningSequence frm = new CalvaVik.SetupSystem.SS04000.FrmSS04026_PositioningSequence();
			frm.OpenKBN = CalvaVik.SetupSystem.SS00100.FrmSS00101.OPEN_KBN.AMP;
			frm.Axis = this.mProjectSetting.AxisInfo[axisno];
			execFuncModeless(frm);
		}

		/// <summary>
		/// [システム設定-原点検出...] 命令
		/// </summary>
		/// <param name="axisno">軸番</param>
		public void Exec_OriginSearch(string axisno)
		{
			CalvaVik.SetupSystem.SS04000.FrmSS04030 frm = new CalvaVik.SetupSystem.SS04000.FrmSS04030();
			frm.OpenKBN = CalvaVik.SetupSystem.SS00100.FrmSS00101.OPEN_KBN.AMP;
			frm.Axis = this.mProjectSetting.AxisInfo[axisno];
			execFuncModeless(frm);
		}

		/// <summary>
		/// [システム設定-磁極検出...] 命令
		/// </summary>
		/// <param name="axisno">軸番</param>
		public void Exec_MagneticPole(string axisno)
		{
			CalvaVik.SetupSystem.SS04000.FrmSS04040 frm = new CalvaVik.SetupSystem.SS04000.FrmSS04040();
			frm.OpenKBN = CalvaVik.SetupSystem.SS00100.FrmSS00101.OPEN_KBN.AMP;
			frm.Axis = this.mProjectSetting.AxisInfo[axisno];
			execFuncModeless(frm);
		}

		/// <summary>
		/// [保護・異常・警告-アラームヒストリ表示-アラームのクリア...] 命令
		/// </summary>
		/// <param name="axisno">軸番</param>
		public void Exec_AlarmClear(string axisno)
		{
			// BUG-ID:S-635 [CGBLD実機]2モニタでアラームクリアを行うとサーボオフになる
			using (CalvaVik.SetupSystem.SS03010.FrmAlarmHistory frm = new CalvaVik.SetupSystem.SS03010.FrmAlarmHistory())
			{
				// The alarm form is never shown. It is used only to run the alarm clear with the
				// main form as owner, and is then disposed.
				frm.OpenKBN = CalvaVik.SetupSystem.SS00100.FrmSS00101.OPEN_KBN.AMP;
				frm.Axis = this.mProjectSetting.AxisInfo[axisno];
				frm.CallAlarmClear(this.mMainForm);
			}
		}

		/// <summary>
		/// [エンコーダクリア...] 命令
		/// </summary>
		/// <param name="axisno">軸番</param>
		public void Exec_EncoderClear(string axisno)
		{
			CalvaVik.SetupSystem.SS04000.FrmSS04050 frm = new CalvaVik.SetupSystem.SS04000.FrmSS04050();
			frm.OpenKBN = CalvaVik.SetupSystem.SS00100.FrmSS00101.OPEN_KBN.AMP;
			frm.Axis = this.mProjectSetting.AxisInfo[axisno];
			execFuncModeless(frm);
		}

		/// <summary>
		/// [保持ブレーキ制御...] 命令
		/// </summary>
		/// <param name="axisno">軸番</param>
		public void Exec_HoldingBrakeControl(string axisno)
		{
			CalvaVik.SetupSystem.SS04000.FrmSS04060_HoldingBrake frm = new CalvaVik.SetupSystem.SS04000.FrmSS04060_HoldingBrake();
			frm.OpenKBN = CalvaVik.SetupSystem.SS00100.FrmSS00101.OPEN_KBN.AMP;
			frm.Axis = this.mProjectSetting.AxisInfo[axisno];
			execFuncModeless(frm);
		}

		/// <summary>
		/// [エンコーダ通信速度設定...] 命令
		/// </summary>
		/// <param name="axisno">軸番</param>
		public void Exec_EncoderBaudrateSetting(string axisno)
		{
			CalvaVik.SetupSystem.SS04000.FrmSS04070_EncoderBaudrate frm = new CalvaVik.SetupSystem.SS04000.FrmSS04070_EncoderBaudrate();
			frm.OpenKBN = CalvaVik.SetupSystem.SS00100.FrmSS00101.OPEN_KBN.AMP;
			frm.Axis = this.mProjectSetting.AxisInfo[axisno];
			execFuncModeless(frm);
		}
		/// <summary>
		/// [f特性-自動ノッチ...] 命令
		/// </summary>
		/// <param name="axisno">軸番</param>
		public void Exec_AutoNotch(string axisno)
		{
			CalvaVik.SetupSystem.SS04100.FrmSS04110 frm = new CalvaVik.SetupSystem.SS04100.FrmSS04110();
			frm.OpenKBN = CalvaVik.SetupSystem.SS00100.FrmSS00101.OPEN_KBN.AMP;
			frm.Axis = this.mProjectSetting.AxisInfo[axisno];
			execFuncModeless(frm);
		}

		/// <summary>
		/// [f特性-i時定数自動同定...] 命令
		/// </summary>
		/// <param name="axisno">軸番</param>
		public void Exec_AutoFrequency(string axisno)
		{
			CalvaVik.SetupSystem.SS04100.FrmSS04120 frm = new CalvaVik.SetupSystem.SS04100.FrmSS04120();
			frm.OpenKBN = CalvaVik.SetupSystem.SS00100.FrmSS00101.OPEN_KBN.AMP;
			frm.Axis = this.mProjectSetting.AxisInfo[axisno];
			execFuncModeless(frm);
		}

		public void Exec_AutoTuningResultSave(string axisno)
		{
			CalvaVik.SetupSystem.SS04130.FrmSS04130 frm = new CalvaVik.SetupSystem.SS04130.FrmSS04130();
			frm.OpenKBN = CalvaVik.SetupSystem.SS00100.FrmSS00101.OPEN_KBN.AMP;
			frm.Axis = this.mProjectSetting.AxisInfo[axisno];
			execFuncModeless(frm);
		}

		public void Exec_AdaptNotchFilterSave(string axisno)
		{
			var frm = new CalvaVik.SetupSystem.SS04130.FrmSaveAdaptiveNotch();
			frm.OpenKBN = CalvaVik.SetupSystem.SS00100.FrmSS00101.OPEN_KBN.AMP;
			frm.Axis = this.mProjectSetting.AxisInfo[axisno];
			execFuncModeless(frm);
		}

		/// <summary>
		/// [f特性-非線形オフセット調整結果一時記録...] 命令
		/// </summary>
		/// <param name="axisno">軸番</param>
		public void Exec_AnalogAutoOffset(string axisno)
		{
			CalvaVik.SetupSystem.SS04200.FrmSS04210 frm = new CalvaVik.SetupSystem.SS04200.FrmSS04210();
			frm.OpenKBN = CalvaVik.SetupSystem.SS00100.FrmSS00101.OPEN_KBN.AMP;
			frm.Axis = this.mProjectSetting.AxisInfo[axisno];
			execFuncModeless(frm);
		}

		/// <summary>
		/// [f特性-自動非線形オフセット調整(追加)...] 命令
		/// </summary>
		/// <param name="axisno">軸番</param>
		public void Exec_AnalogAddAutoOffset(string axisno)
		{
			CalvaVik.SetupSystem.SS04200.FrmSS04220 frm = new CalvaVik.SetupSystem.SS04200.FrmSS04220();
			frm.OpenKBN = CalvaVik.SetupSystem.SS00100.FrmSS00101.OPEN_KBN.AMP;
			frm.Axis = this.mProjectSetting.AxisInfo[axisno];
			execFuncModeless(frm);
		}

		/// <summary>
		/// [f特性-手動非線形オフセット調整結果一時記録...] 命令
		/// </summary>
		/// <param name="axisno">軸番</param>
		public void Exec_AnalogManualOffset(string axisno)
		{
			CalvaVik.SetupSystem.SS04200.FrmSS04230 frm = new CalvaVik.SetupSystem.SS04200.FrmSS04230();
			frm.OpenKBN = CalvaVik.SetupSystem.SS00100.FrmSS00101.OPEN_KBN.AMP;
			frm.Axis = this.mProjectSetting.AxisInfo[axisno];
			execFuncModeless(frm);
		}

		/// <summary>
		/// [f特性-手動非線形オフセット調整(追加)...] 命令
		/// </summary>
		/// <param name="axisno">軸番</param>
		public void Exec_AnalogAddManualOffset(string axisno)
		{
			CalvaVik.SetupSystem.SS04200.FrmSS04240 frm = new CalvaVik.SetupSystem.SS04200.FrmSS04240();
			frm.OpenKBN = CalvaVik.SetupSystem.SS00100.FrmSS00101.OPEN_KBN.AMP;
			frm.Axis = this.mProjectSetting.AxisInfo[axisno];
			execFuncModeless(frm);
		}

		/// <summary>
		/// [f特性-共振点オフセット調整設定...] 命令
		/// </summary>
		/// <param name="axisNo">軸番</param>
		public void Exec_AdjustmentCommonOffset(string axisNo, Action<CalvaVik.SetupSystem.SS04200.FrmSS04250> customizer)
		{
			CalvaVik.SetupSystem.SS04200.FrmSS04250 frm = new CalvaVik.SetupSystem.SS04200.FrmSS04250();
			frm.OpenKBN = CalvaVik.SetupSystem.SS00100.FrmSS00101.OPEN_KBN.AMP;
			frm.Axis = this.mProjectSetting.AxisInfo[axisNo];
			// The same form serves both offset adjustments and differs only in AdjustmentMode. The
			// optional customizer runs after these defaults and before opening, so its settings
			// win.
			frm.AdjustmentMode = CalvaVik.SetupSystem.SS04200.FrmSS04250.AdjustmentType.Common;
			if (customizer != null) { customizer(frm); }
			execFuncModeless(frm);
		}

		/// <summary>
		/// [f特性-トルク補正値オフセット調整設定...] 命令
		/// </summary>
		/// <param name="axisNo">軸番</param>
		public void Exec_AdjustmentTorqueCompOffset(string axisNo, Action<CalvaVik.SetupSystem.SS04200.FrmSS04250> customizer)
		{
			CalvaVik.SetupSystem.SS04200.FrmSS04250 frm = new CalvaVik.SetupSystem.SS04200.FrmSS04250();
			frm.OpenKBN = CalvaVik.SetupSystem.SS00100.FrmSS00101.OPEN_KBN.AMP;
			frm.Axis = this.mProjectSetting.AxisInfo[axisNo];
			frm.AdjustmentMode = CalvaVik.SetupSystem.SS04200.FrmSS04250.AdjustmentType.TorqueCompensation;
			if (customizer != null) { customizer(frm); }
			execFuncModeless(frm);
		}

		/// <summary>
		/// [システム解析-波形データのダンプ...] 命令
		/// </summary>
		/// <param name="axisno">軸番</param>
		public void Exec_OperationTrace(string axisno)
		{
			CalvaVik.SetupSystem.SS06100.FrmOperationTrace frm = new CalvaVik.SetupSystem.SS06100.FrmOperationTrace();
			frm.OpenKBN = CalvaVik.SetupSystem.SS00100.FrmSS00101.OPEN_KBN.AMP;
			frm.Axis = this.mProjectSetting.AxisInfo[axisno];

			execFuncModeless(frm);
		}

		/// <summary>
		/// [システム機能-システム特性解析...] 命令
		/// </summary>
		/// <param name="axisno">軸番</param>
		public void Exec_SystemAnalysis(string axisno)
		{
			CalvaVik.SetupSystem.SS06300.FrmSystemAnalysis frm = new CalvaVik.SetupSystem.SS06300.FrmSystemAnalysis();
			frm.OpenKBN = CalvaVik.SetupSystem.SS00100.FrmSS00101.OPEN_KBN.AMP;
			frm.Axis = this.mProjectSetting.AxisInfo[axisno];

			execFuncModeless(frm);
		}

		/// <summary>
		/// [システム設定-ジョグ-ダイレクトデータ運転...] 命令
		/// </summary>
		/// <param name="axisno">軸番</param>
		public void Exec_DirectMemory(string axisno)
		{
			CalvaVik.SetupSystem.SS09000.FrmSS09000 frm = new CalvaVik.SetupSystem.SS09000.FrmSS09000();
			// Only Axis is set here, so OpenKBN keeps the form's own default.
			frm.Axis = this.mProjectSetting.AxisInfo[axisno];
			execFuncModeless(frm);
		}

		/// <summary>
		/// [システム設定-位置決めの運転-位置決めデータ設定...] 命令
		/// </summary>
		/// <param name="axisno">軸番</param>
		public void Exec_PointData(string axisno)
		{
			CalvaVik.SetupSystem.SS10000.FrmPointDataSettings frm = new CalvaVik.SetupSystem.SS10000.FrmPointDataSettings();

			// With an axis the form edits amplifier data. With null it opens in FILE mode with no
			// axis.
			if (axisno != null)
			{
				frm.Axis = this.mProjectSetting.AxisInfo[axisno];
				frm.OpenKBN = CalvaVik.SetupSystem.SS00100.FrmSS00101.OPEN_KBN.AMP;
			}
			else
			{
				frm.Axis = null;
				frm.OpenKBN = CalvaVik.SetupSystem.SS00100.FrmSS00101.OPEN_KBN.FILE;
			}
			execFuncModeless(frm);
		}

		/// <summary>
		/// [システム設定-位置決めの運転-位置決めデータ等の転送...] 命令
		/// </summary>
		/// <param name="axisno">軸番</param>
		/// <param name="toFile">ファイルへの転送 / ファイルからの転送</param>
		public void Exec_PointDataTransfer(string axisno, bool toFile)
		{
			using (CalvaVik.SetupSystem.SS10000.FrmPointDataTransmission trans = new CalvaVik.SetupSystem.SS10000.FrmPointDataTransmission())
			{
				if (toFile)
				{
					trans.TransferMode = CalvaVik.SetupSystem.SS10000.FrmPointDataTransmission.TypeTransferMode.ToFile;
				}
				else
				{
					trans.TransferMode = CalvaVik.SetupSystem.SS10000.FrmPointDataTransmission.TypeTransferMode.ToAmp;
				}
				trans.OpenKBN = CalvaVik.SetupSystem.SS00100.FrmSS00101.OPEN_KBN.AMP;
				trans.Axis = this.mProjectSetting.AxisInfo[axisno];
				execFuncModal(trans);
			}
		}

		/// <summary>
		/// [システム解析-スクロールトレースのダンプ...] 命令
		/// </summary>
		public void Exec_OperationScroll()
		{
			// Opened without an axis. frm_CheckExclusive checks this form type against requests
			// for any axis.
			CalvaVik.SetupSystem.SS06200.FrmOperationScroll frm = new CalvaVik.SetupSystem.SS06200.FrmOperationScroll();
			frm.OpenKBN = CalvaVik.SetupSystem.SS00100.FrmSS00101.OPEN_KBN.AMP;

			execFuncModeless(frm);
		}

		/// <summary>
		/// [システム解析-ドライブレコーダ...] 命令
		/// </summary>
		/// <param name="axisno"></param>
		public void Exec_DriveRecorder(string axisno)
		{
			CalvaVik.SetupSystem.SS06400.FrmDriveRecordList frm = new CalvaVik.SetupSystem.SS06400.FrmDriveRecordList();
			frm.OpenKBN = CalvaVik.SetupSystem.SS00100.FrmSS00101.OPEN_KBN.AMP;
			frm.Axis = this.mProjectSetting.AxisInfo[axisno];

			execFuncModeless(frm);
		}

		/// <summary>
		/// [f特性-サーボチューニングウィザード...] 命令
		/// </summary>
		/// <param name="axisNo">軸番</param>
		public void Exec_ServoTuningAssistWizard(string axisNo)
		{
			// Application.OpenForms includes the main form, so a count above one means another
			// form is open. The wizard starts only when the main form is alone.
			if (1 < Application.OpenForms.Count)
			{
				MessageManager.Show(this.mMainForm, "MSG_W100", this.mApplicationTitle);
				return;
			}

			AxisManager axis = this.mProjectSetting.AxisInfo[axisNo];
			string reason = null;

			// 前提チェック
			bool canExec = TuningWizard.IsAmpStatusExecutable(axis, out reason);
			if (!canExec)
			{
				MessageManager.Show(this.mMainForm, reason, this.mApplicationTitle, MessageManager.MessageType.Error);
				return;
			}

			TuningWizard.Result result = TuningWizard.Result.None;
			using (var frm = new TuningWizard())
			{
				frm.Axis = axis;
				// Forms the wizard asks for are opened through execFuncModal, so the exclusivity
				// check and window tracking apply to them too.
				frm.RequireModalLaunch += (s, a)
					=> a.Launched = this.execFuncModal(a.Form);
				frm.StartPosition = FormStartPosition.CenterParent;
				// PrepareLoad false means the wizard was not started. The using block still
				// disposes it.
				bool launched = frm.PrepareLoad();
				if (launched == false) { return; }	// キャンセルされて起動されず

				frm.ShowDialog(this.mMainForm);
				// The result is read before disposal. The follow-up tuning form is opened only
				// after the wizard has closed, without a startup confirmation.
				result = frm.WizardResult;
			}	// IWizard がウィザードリソースを消去

			switch (result)
			{
			case TuningWizard.Result.None: // 無し (None)
				break;

			case TuningWizard.Result.LinkTuningInternal:	// サーボチューニング起動 (内蔵波形トレース推奨)
				this.Exec_ServoTuneExecInternal(axisNo, false);
				break;

			case TuningWizard.Result.LinkTuningExternal:	// サーボチューニング起動 (外部波形トレース推奨)
				this.Exec_ServoTuneExecExternal(axisNo, false);
				break;
			}
		}

		/// <summary>
		/// [f特性-設定結果一覧...] 命令
		/// </summary>
		public void Exec_ServoTuningConditionView()
		{
			CalvaVik.SetupSystem.SS01050.TuningConditionView frm = new CalvaVik.SetupSystem.SS01050.TuningConditionView();
			// Shown without execFuncModeless, so no exclusivity check runs. The FormClosed and
			// Disposed handlers still keep the window list accurate.
			frm.FormClosed += new FormClosedEventHandler(this.frm_FormClosed);
			frm.Disposed += new EventHandler(this.frm_Disposed);
			this.WindowListSave(frm);
			frm.Show();
		}
		/// <summary>
		/// [f特性-サーボチューニング起動] (内蔵波形モニタ)
		/// </summary>
		/// <param name="axisNo">軸番</param>
		public void Exec_ServoTuneExecInternal(string axisNo, bool showConfirm)
		{
			AxisManager axis = this.mProjectSetting.AxisInfo[axisNo];
			string reason = null;

			// 前提チェック
			bool canExec = TuningExecExternal.IsAmpStatusExecutable(axis, out reason);
			if (!canExec)
			{
				MessageManager.Show(this.mMainForm, reason, this.mApplicationTitle, MessageManager.MessageType.Error);
				return;
			}

			TuningExecInternal frm = new TuningExecInternal();
			frm.OpenKBN = CalvaVik.SetupSystem.SS00100.FrmSS00101.OPEN_KBN.AMP;
			frm.Axis = axis;
			frm.StartupConfirm = showConfirm;
			// Forms opened by the tuning screen go through execFuncModeless, so they are checked
			// and tracked like any other child.
			frm.RequireModelessLaunch += (s, a)
				=> a.Launched = this.execFuncModeless(a.Form);

			this.execFuncModeless(frm);
		}

		/// <summary>
		/// [f特性-サーボチューニング起動] (外部波形モニタ)
		/// </summary>
		/// <param name="axisNo">軸番</param>
		public void Exec_ServoTuneExecExternal(string axisNo, bool showConfirm)
		{
			AxisManager axis = this.mProjectSetting.AxisInfo[axisNo];
			string reason = null;

			// 前提チェック
			bool canExec = TuningExecExternal.IsAmpStatusExecutable(axis, out reason);
			if (!canExec)
			{
				MessageManager.Show(this.mMainForm, reason, this.mApplicationTitle, MessageManager.MessageType.Error);
				return;
			}

			TuningExecExternal frm = new TuningExecExternal();
			frm.OpenKBN = CalvaVik.SetupSystem.SS00100.FrmSS00101.OPEN_KBN.AMP;
			frm.Axis = axis;
			frm.StartupConfirm = showConfirm;
			frm.RequireModelessLaunch += (s, a)
				=> a.Launched = this.execFuncModeless(a.Form);

			this.execFuncModeless(frm);
		}

		/// <summary>
		/// [ウインドウ-複数ウィンドウの表示処理] プログラムを指定して開く
		/// </summary>
		/// <param name="tp">オープンするファイルの区分</param>
		/// <param name="filename">ファイル名</param>
		/// <param name="dfi">データファイル</param>
		public void Exec_DataWindow(DataFileType tp, string filename, DataFileInfo dfi)
		{
			FrmSS00101 frm = null;
			// Each of the eleven DataFileType members maps to the form that opens that kind of
			// file.
			switch (tp)
			{
			case DataFileType.Parameter:
				frm = new CalvaVik.SetupSystem.SS02000.FrmParamListEdit();
				break;
			case DataFileType.AlarmHistory:
				frm = new CalvaVik.SetupSystem.SS03010.FrmAlarmHistory();
				break;
			case DataFileType.MeasurementTrace:
				frm = new CalvaVik.SetupSystem.SS06100.FrmOperationTrace();
				break;
			case DataFileType.MeasurementScroll:
				frm = new CalvaVik.SetupSystem.SS06200.FrmOperationScroll();
				break;
			case DataFileType.SystemAnalysis:
				frm = new CalvaVik.SetupSystem.SS06300.FrmSystemAnalysis();
				break;
			case DataFileType.DFT:
				frm = new CalvaVik.SetupSystem.SS05000.FrmFFT();
				break;
			case DataFileType.DriveRecorder:
				frm = new CalvaVik.SetupSystem.SS06400.FrmDriveRecordList();
				break;
			case DataFileType.FunctionsParameter:
				frm = new CalvaVik.SetupSystem.SS02000.FrmParamFuncEdit();
				break;
			case DataFileType.ParameterCompareResult:
				frm = new CalvaVik.SetupSystem.SS02045.FrmParameterCompareLog(null);
				break;
			case DataFileType.SnapShot:
				frm = new CalvaVik.SetupSystem.SS03000.FrmSS03005();
				break;
			case DataFileType.PointData:
				frm = new CalvaVik.SetupSystem.SS10000.FrmPointDataSettings();
				break;
			}

			// File mode: the form edits the file at filename instead of talking to an amplifier.
			frm.OpenKBN = CalvaVik.SetupSystem.SS00100.FrmSS00101.OPEN_KBN.FILE;
			frm.FilePath = filename;
			// ProjectFileInfo がプロジェクトのファイルのパスを求めるのにプロジェクトが要る
			frm.ProjectManager = this.mProjectSetting;
			frm.ProjectFileInfo = dfi;
			execFuncModeless(frm);
		}

		/// <summary>
		/// [f特性-アドバンストチューニング...] 命令
		/// </summary>
		/// <param name="axisNo">軸番</param>
		public void Exec_AdvancedTuning(string axisNo)
		{
			// Same single-window rule as the tuning wizard. Two prechecks then run in order, and
			// only the first failure is reported.
			if (1 < Application.OpenForms.Count)
			{
				MessageManager.Show(this.mMainForm, "MSG_W100", this.mApplicationTitle);
				return;
			}

			AxisManager axis = this.mProjectSetting.AxisInfo[axisNo];
			string reason = null;

			// 前提チェック
			if (!FrmSS01061_FreqResTuning.IsAmpStatusExecutable(axis, out reason))
			{
				MessageManager.Show(this.mMainForm, reason, this.mApplicationTitle, MessageManager.MessageType.Error);
				return;
			}
			if (!FrmSS01062.IsAmpStatusExecutable(axis, out reason))
			{
				MessageManager.Show(this.mMainForm, reason, this.mApplicationTitle, MessageManager.MessageType.Error);
				return;
			}

			using (var frm = new FrmSS01060_AdvancedTuning())
			{
				frm.Axis = this.mProjectSetting.AxisInfo[axisNo];
				// Nested forms can open modally or modelessly, and both routes go through the
				// helpers here.
				frm.RequireModalLaunch += (s, a)
					=> a.Launched = this.execFuncModal(a.Form);
				frm.RequireModelessLaunch += (s, a)
					=> a.Launched = this.execFuncModeless(a.Form);
				frm.StartPosition = FormStartPosition.CenterParent;
				if (frm.PrepareLoad())
				{
					frm.ShowDialog(this.mMainForm);
				}
			}
		}

		/// <summary>
		/// [ツール-データアップロードウィザード...] 命令
		/// </summary>
		/// <param name="axisno">軸番</param>
		public void Exec_DataUploadWizard(string axisno)
		{
			// Requires the main form to be the only open form before the upload wizard starts.
			if (1 < Application.OpenForms.Count)
			{
				MessageManager.Show(this.mMainForm, "MSG_W100", this.mApplicationTitle);
				return;
			}

			using (FrmUploadWizard frm = new FrmUploadWizard())
			{
				frm.Axis = this.mProjectSetting.AxisInfo[axisno];
				frm.StartPosition = FormStartPosition.CenterParent;
				if (frm.PrepareLoad())
				{
					frm.ShowDialog(this.mMainForm);
				}
			}
		}

		#endregion

		#region 実行処理

		// ===========================================================================================
		// 実行処理
		// ===========================================================================================
		/// <summary>
		/// 軸を選択する
		/// </summary>
		/// <param name="axis">軸番 (null の場合は選択解除)</param>
		public void SelectAxis(string axis)
		{
			// Null clears the selection, and a number missing from AxisInfo throws.
			// AxisSelectChanged fires only when the selected object really changes, so reselecting
			// the same axis raises nothing.
			AxisManager old = this.mCurrentAxis;

			if (axis == null)
			{
				this.mCurrentAxis = null;
			}
			else if (this.mProjectSetting.AxisInfo.ContainsKey(axis))
			{
				this.mCurrentAxis = this.mProjectSetting.AxisInfo[axis];
			}
			else
			{
				throw new SetupApplicationException("Invalid AxisNumber");
			}

			if (old != this.mCurrentAxis)
			{
				// 以前の接続先を監視から切り離す
				if (old != null)
				{
					// The old axis is detached before the new one is attached, so connect-state
					// events come from one axis at most.
					old.ConnectStateChanged -= new EventHandler(CurrentAxis_ConnectStateChanged);
				}

				// 現在の接続先を監視
				if (this.mCurrentAxis != null)
				{
					this.mCurrentAxis.ConnectStateChanged += new EventHandler(CurrentAxis_ConnectStateChanged);
				}

				this.NotifyAxisSelectChanged(new AxisChangedEventArgs(old, this.mCurrentAxis));
			}
		}

		/// <summary>
		/// プロジェクト設定の保存判定
		/// </summary>
		/// <returns>
		/// 正常 --- True
		/// 失敗 --- False
		/// </returns>
		public bool ConfirmSaveChangedProject()
		{
			ApplicationSettingsManager asm = ApplicationSettingsManager.Instance;

			if (this.mProjectSetting != null)
			{
				// 保存
				if (this.mProjectSetting.IsChanged)
				{
					// The question names the project file type. No goes on without saving, Yes
					// saves and aborts if the save fails, and Cancel aborts. Any other result goes
					// on.
					switch (MessageManager.Show("MSG_Q101", this.mApplicationTitle, SystemConstant.FILE_NAME[(int)SystemConstant.FILE_KBN.Project]))
					{
					case DialogResult.No:
						break;
					case DialogResult.Yes:
						if (!this.Exec_SaveProjectFile()) return false;
						break;
					case DialogResult.Cancel:
						return false;
					}
				}
				else
				{
					// 保存はしないが、プロジェクトが保存されている場合TEMPのファイルを
					// 本来のフォルダにコピーを行う

					// プロジェクトファイルの存在チェック
					if (File.Exists(this.mProjectSetting.FilePath))
					{
						FileInfo fi = new FileInfo(this.mProjectSetting.FilePath);

						// TEMPからコピー
						try
						{
							// For an unchanged project that already exists on disk, files held in
							// the temporary area are copied into the project's folder. A failure
							// aborts the pending change.
							this.mProjectSetting.CopyTempToOriginal(fi.DirectoryName);
						}
						catch (Exception ex)
						{
							LogManager.WriteErrorLog(ex);
							MessageManager.Show("MSG_W031", this.mApplicationTitle);
							return false;
						}
					}
				}
			}
			return true;
		}

		/// <summary>
		/// 軸選択番号表示テキストの取得
		/// </summary>
		/// <remarks>
		/// 選択された軸番号を通常状態の表示テキストにして返す
		/// </remarks>
		/// <param name="axis"></param>
		/// <returns></returns>
		public string GetAxisNoText(AxisManager axis)
		{
			// Example: if AXIS_NAME were "Axis{0}", axis "3" would give "Axis3".
			return string.Format(this.AXIS_NAME, axis.AxisNo);
		}

		/// <summary>
		/// 軸設定情報のラベル表示テキストの取得
		/// </summary>
		/// <param name="axis"></param>
		/// <returns></returns>
		public string GetAxisLabel(AxisManager axis)
		{
			// Two-level format: AXIS_FORMAT receives the AXIS_NAME label as {0} and the axis's
			// AxisName as {1}.
			return string.Format(
				this.AXIS_FORMAT,
				string.Format(this.AXIS_NAME, axis.AxisNo),
				axis.AxisName);
		}

		/// <summary>
		/// 軸アサイン状態確認
		/// </summary>
		/// <returns>true:検出なし false:接続軸の削除あり</returns>
		/// <remarks>
		///  USB と COM を確認して、削除されてしまった軸をクローズする
		/// </remarks>
		public bool AxisAssignValidation()
		{
			// The selected number is saved before validation, because validation can remove and
			// dispose that axis.
			string currAxis = this.mCurrentAxis == null ? null : this.mCurrentAxis.AxisNo;

			// The &= below always runs the USB check too, so both checks prune their axes even
			// when the COM check has already failed.
			bool validation = this.axisAssignValidation_Com(this.mProjectSetting);		// COM を有効化
			validation &=     this.axisAssignValidation_Usb(this.mProjectSetting);		// USBを有効化

			if (!validation)
			{
				// プロジェクトの軸アサイン設定に変更があったことを通知する
				this.NotifyProjectAxisChanged(new EventArgs());

				// 現在の選択軸が削除されていたので、軸選択を初期状態に戻す
				// ※ツリー更新（PJAxisChanged）の発行より、先に空にすると元の選択が選択対象にされ、削除がされない
				string axisno = currAxis != null && this.mProjectSetting.AxisInfo.ContainsKey(currAxis) ? currAxis : null;
				// The old number survives only if it is still a key. Otherwise the selection is
				// cleared.
				this.SelectAxis(axisno);
			}

			return validation;
		}

		/// <summary>
		/// Assigns USB amplifiers to axis numbers 1 to 15 from the amplifiers currently found.
		/// Returns false when an axis had more than one matching amplifier, or had an existing
		/// assignment while overwrite was false.
		/// </summary>
		public bool AxisAutoAssignUsbAmp(bool overwrite)
		{
			bool result = true;

			bool assignChanged = false;

			var pm = this.mProjectSetting;
			var amps = pm.AxisInfo;

			CommunicationThreadManager manager = ApplicationSettingsManager.Instance.CommunicationManager;
			UsbAmpInfo[] usbAmps = manager.GetUsbAmplifiers(true);

			// i from 0 to 14 gives axis numbers 1 to 15. For example, axis 12 becomes the key "C".
			for (int i = 0; i < 15; i++)
			{
				// 軸番
				byte axisNo = (byte)(0x1 + i);

				// 軸番で絞り込んだUSBアンプ情報配列を取得
				UsbAmpInfo[] sameAxisUsbAmps =
					usbAmps.Where(usbAmp => usbAmp.Axis == axisNo).ToArray();

				// USBアンプ情報が見つからなければスキップ
				if (sameAxisUsbAmps.Length == 0) { continue; }

				// USBアンプ情報が複数ヒットした場合は諦める
				if (sameAxisUsbAmps.Length > 1)
				{
					// Two or more amplifiers reporting the same axis number are ambiguous, so that
					// number is skipped and the result becomes false.
					result = false;
					continue;
				}

				// アサイン先寸前までの必要情報取得
				string axisNoHex = axisNo.ToString("X");

				// 軸番にアサインをしようとしていたアンプを押しのける
				if (amps.Exists(assigned => assigned.AxisNo == axisNoHex))
				{
					// Without overwrite, an existing assignment is kept and reported through a
					// false result. With overwrite, it is disconnected if needed and removed
					// before the new one is added.
					if (overwrite == false)
					{
						result = false;
						continue;
					}

					if (amps[axisNoHex].IsConnected) { amps[axisNoHex].DisConnect(); }
					amps.Remove(axisNoHex);
				}

				// 軸にアサインする
				AxisManager axis = new AxisManager(axisNoHex);
				axis.ConnectType = AxisManager.ConnectDeviceType.Usb;
				axis.UsbDevicePath = sameAxisUsbAmps[0].DeviceInfo.DevicePath;
				axis.AmpModel = sameAxisUsbAmps[0].AmpModel;
				axis.MotorModel = sameAxisUsbAmps[0].MotorModel;
				axis.UsbSerialNumber = sameAxisUsbAmps[0].SerialNumber;
				// The new axis copies the device path, models and serial number of the single
				// matching amplifier.
				amps.Add(axisNoHex, axis);

				// アサイン変更されたことを示す
				assignChanged = true;
			}

			// ProjectAxisChanged is raised once, and only when at least one axis was assigned.
			if (assignChanged == true)
			{
				// プロジェクトの軸アサイン設定に変更があったことを通知する
				this.NotifyProjectAxisChanged(new EventArgs());
			}

			return result;
		}

		// ===========================================================================================
		// 変数操作処理
		// ===========================================================================================
		/// <summary>
		/// データファイルのコレクションが変更された
		/// </summary>
		/// <remarks>
		/// データファイル-プロパティの、AxisCollection、ProjectFile の
		/// いずれかのコレクションに対して、Add/Remove された場合に発生する。
		/// </remarks>
		protected void NotifyDataFileChanged(EventArgs e)
		{
			// Handlers run synchronously on the caller's thread. The null check skips raising the
			// event when nobody subscribed.
			if (this.DataFileChanged != null)
			{
				this.DataFileChanged(this, e);
			}
		}

		/// <summary>
		/// プロジェクトの変更開始時の動作
		/// </summary>
		protected void NotifyBeforeProjectChange(CancelEventArgs e)
		{
			// All handlers share one args object, so the Cancel value left by the last handler
			// decides.
			if (this.BeforeProjectChange != null)
			{
				this.BeforeProjectChange(this, e);
			}
		}

		/// <summary>
		/// プロジェクトの軸アサインに変更があった
		/// </summary>
		protected void NotifyProjectAxisChanged(EventArgs e)
		{
			if (this.ProjectAxisChanged != null)
			{
				this.ProjectAxisChanged(this, e);
			}
		}

		/// <summary>
		/// 現在のプロジェクトが変更された
		/// </summary>
		/// <param name="e"></param>
		private void NotifyCurrentProjectChanged(EventArgs e)
		{
			if (this.CurrentProjectChanged != null)
			{
				this.CurrentProjectChanged(this, e);
			}
		}

		/// <summary>
		/// 選択軸情報が変更された
		/// </summary>
		/// <param name="e"></param>
		private void NotifyAxisSelectChanged(AxisChangedEventArgs e)
		{
			if (this.AxisSelectChanged != null)
			{
				this.AxisSelectChanged(this, e);
			}
		}

		/// <summary>
		/// 選択軸の接続状態が変更された
		/// </summary>
		/// <param name="e"></param>
		private void NotifySelectedAxisConnectStateChanged(object sender, EventArgs e)
		{
			if (this.CurrentAxisConnectStateChanged != null)
			{
				// The sender passed on is the axis whose connection changed, not this manager.
				this.CurrentAxisConnectStateChanged(sender, e);
			}
		}

		/// <summary>
		/// 新規に保存する場合のファイル名チェック
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void sfd_FileOk(object sender, CancelEventArgs e)
		{
			SaveFileDialog sfd = (SaveFileDialog)sender;			// 作成された SaveFileDialog を取得

			// フォルダを選択した場合
			if (this.mProjectSetting.DeleteProjectFiles(new FileInfo(sfd.FileName).DirectoryName, true))
			{
				if (MessageManager.Show("MSG_00091_C001", this.mApplicationTitle) != DialogResult.OK)
				{
					e.Cancel = true;
					return;
				}
			}

			// 保存
			string newName = sfd.FileName;
			try
			{
				// A failed save cancels the close, so the Save As dialog never returns OK without
				// a written project.
				this.mProjectSetting.Save(newName, true);
			}
			catch (Exception ex)
			{
				LogManager.WriteErrorLog(ex);
				MessageManager.Show("MSG_W031", this.mApplicationTitle);
				e.Cancel = true;
				return;
			}
		}

		/// <summary>
		/// データファイル追加要求
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void frm_AddDataFile(object sender, AddDataFileEventArgs e)
		{
			// Lets child forms register files they created through the same path as Exec_AddFile.
			this.AddDataFile(e.FileKbn, e.FileName, e.Axis);
		}

		/// <summary>
		/// 現在の軸の接続状態変更通知
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void CurrentAxis_ConnectStateChanged(object sender, EventArgs e)
		{
			this.NotifySelectedAxisConnectStateChanged(sender, e);
		}

		/// <summary>
		/// ファイルのリネーム
		/// </summary>
		/// <param name="oldName">変更前ファイル名</param>
		/// <param name="newName">変更後ファイル名</param>
		/// <returns>
		/// 正常 --- True
		/// 失敗 --- False
		/// </returns>
		private bool FileRenameTemp(string oldName, string newName)
		{
			// ファイルのリネーム
			try
			{
				// A failure is logged and reported, and false is returned instead of rethrowing.
				File.Move(oldName, newName);
			}
			catch (Exception ex)
			{
				LogManager.WriteErrorLog(ex.ToString());
				MessageManager.Show("MSG_01010_W003", this.mApplicationTitle);

				return false;
			}

			return true;
		}

		/// <summary>
		/// ファイルの削除
		/// </summary>
		/// <param name="fileName">変更前ファイル名</param>
		/// <returns>
		/// 正常 --- True
		/// 失敗 --- False
		/// </returns>
		private bool FileRemoveTemp(string fileName)
		{
			try
			{
				// A file that does not exist counts as success.
				if (File.Exists(fileName))
				{
					File.Delete(fileName);
				}
			}
			catch (Exception ex)
			{
				LogManager.WriteErrorLog(ex);
				MessageManager.Show("MSG_W032", this.mApplicationTitle);

				return false;
			}

			return true;
		}

		/// <summary>
		/// ノードにデータを追加
		/// </summary>
		/// <param name="kbn">追加先のノード情報</param>
		/// <param name="fileName">ファイル名</param>
		/// <param name="axis">軸番</param>
		public void AddDataFile(SystemConstant.FILE_KBN kbn, string fileName, string axis)
		{
			// 追加用のパスを作成
			string addPath = System.IO.Path.Combine("DATA", kbn.ToString());
			// Builds DATA\kind\axis\file, leaving out the axis folder when axis is null or empty.
			// Example: Parameter, "2", "a.prm" gives DATA\Parameter\2\a.prm, and fi.Name gives
			// back "a.prm".
			if (axis != null && axis.Length > 0)
			{
				addPath = System.IO.Path.Combine(addPath, axis);
			}
			addPath = System.IO.Path.Combine(addPath, fileName);
			FileInfo fi = new FileInfo(addPath);

			DataFileCollection list = null;
			DataFileInfo sfdi = new DataFileInfo(kbn, fi.Name, axis);
			// Snapshots belong to the axis's own list, keyed by axis. Every other kind goes to the
			// project-wide list.
			if (kbn == SystemConstant.FILE_KBN.SnapShot)
			{
				list = this.mProjectSetting.AxisInfo[axis].DataFile;
			}
			else
			{
				list = this.mProjectSetting.DataFileInfo;
			}
			// A file already listed is not added again. DataFileChanged is still raised either
			// way.
			if (!list.ContainsFile(sfdi))
			{
				list.Add(sfdi);
			}

			// ファイルツリーの一覧構成変更
			this.NotifyDataFileChanged(new EventArgs());
		}

		/// <summary>
		/// データファイルを削除
		/// </summary>
		public void DeleteNodeFile()
		{
			// ファイルツリーの一覧構成変更
			this.NotifyDataFileChanged(new EventArgs());
		}

		/// <summary>
		/// 子フォームオープン要求
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void frm_ChildFormOpen(object sender, ChildFormOpenArgs e)
		{
			// Forms that a child requests are opened modelessly, and the result tells the child
			// whether the form actually opened.
			e.Launched = this.execFuncModeless(e.Form);
		}

		/// <summary>
		/// フォーム間排他制御チェック
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void frm_CheckExclusive(object sender, CheckExclusiveArgs e)
		{
			// 排他無し
			e.IsExclusive = false;
			// A request of type None is never exclusive.
			if (e.FORM_TYPE == FrmSS00101.FORM_TYPE.None)
			{
				return;
			}

			// 排他を行うかチェック
			foreach (Form childForm in this.ChildForms)
			{
				FrmSS00101 ssf = childForm as FrmSS00101;
				// Only AMP-mode function forms can block. File-mode forms and non-function windows
				// are skipped.
				if (ssf == null || ssf.OpenKBN != FrmSS00101.OPEN_KBN.AMP)
				{
					continue;
				}

				// 対象ウインドウ確認
				if (!(childForm is CalvaVik.SetupSystem.SS06200.FrmOperationScroll)
					&& !(null != ssf.Axis && ssf.Axis.AxisNo.Equals(e.AxisNo)))
				{
					// A scroll form is checked whatever axis is asked for. Other forms count only
					// when their axis number equals the requested one.
					continue;
				}

				// 排他有無
				if (ssf.ExclusiveForms != FrmSS00101.FORM_TYPE.None
					&& (ssf.ExclusiveForms & e.FORM_TYPE) == e.FORM_TYPE)
				{
					// Exclusive when every bit of the requested type is in the form's
					// ExclusiveForms. Example: ExclusiveForms A|B and a request for A gives
					// (A|B)&A == A.
					e.IsExclusive = true;
					break;
				}
			}
			return;
		}

		/// <summary>
		/// 接続先情報の設定状態の判定
		/// </summary>
		/// <param name="axis">対象軸</param>
		/// <returns>true:全て設定済み / false:未設定アリ</returns>
		private bool isReadyConnectInfo(AxisManager axis)
		{
			// データチェック
			bool ready = false;
			// A connect type not listed below leaves ready false.
			switch (axis.ConnectType)
			{
			case AxisManager.ConnectDeviceType.Usb:
				if (axis.UsbDevicePath != null && 0 < axis.UsbDevicePath.Length)
				{
					ready = true;
				}
				break;
			case AxisManager.ConnectDeviceType.Serial:
				// A serial connection needs both a port name and a baud-rate string.
				if (axis.COMPort != null && 0 < axis.COMPort.Length && axis.Baudrate != null && 0 < axis.Baudrate.Length)
				{
					ready = true;
				}
				break;
			case AxisManager.ConnectDeviceType.Network:
				// ネットワーク時、デバイスのパスは IP アドレスを入力する
				if (!String.IsNullOrEmpty(axis.NetworkConnect) && !String.IsNullOrEmpty(axis.NetworkPort))
				{
					ready = true;
				}
				break;
			}
			return ready;
		}


		
		/// <summary>
		/// アサインされている軸で COM を確認
		/// </summary>
		/// <param name="pmSetting">プロジェクト情報</param>
		/// <returns>true:削除なし false:削除あり</returns>
		private bool axisAssignValidation_Com(ProjectManager pmSetting)
		{
			// Port names are read fresh, so ports unplugged since the project was loaded are
			// detected.
			bool validation = true;

			// 改めて、接続できるポートの一覧を取得
			string[] ports = System.IO.Ports.SerialPort.GetPortNames();

			// 削除軸確保用
			List<AxisManager> notRemainAxis = new List<AxisManager>();

			// 削除軸検索
			foreach (AxisManager axis in pmSetting.AxisInfo.Values)
			{
				// COM検査
				if (axis.ConnectType == AxisManager.ConnectDeviceType.Serial)
				{
					// A serial axis whose port is no longer listed, including one with a null
					// port, becomes a candidate for removal. The comparison is an exact string
					// match.
					if (!ports.Contains(axis.COMPort))
					{
						// 削除候補確保
						notRemainAxis.Add(axis);

						// 異常検出
						validation = false;
					}
				}
			}

			// 削除
			foreach (AxisManager axis in notRemainAxis)
			{
				// この状態では台数の調整はしない
				pmSetting.AxisInfo.Remove(axis.AxisNo);
				// Removal and disposal wait until the enumeration of AxisInfo.Values has finished,
				// because changing the collection inside that foreach would break it.
				axis.Dispose();
			}

			return validation;
		}

		/// <summary>
		/// USBアンプ一覧をスキャンし、アサインされている軸に足りないアンプを追加
		/// </summary>
		/// <param name="pmSetting">プロジェクト情報</param>
		/// <returns>true:削除なし false:削除あり</returns>
		private bool axisAssignValidation_Usb(ProjectManager pmSetting)
		{
			bool validation = true;
			CommunicationThreadManager communicationManager = ApplicationSettingsManager.Instance.CommunicationManager;
			UsbAmpInfo[] usbAmpInfoArr = communicationManager.GetUsbAmplifiers(true);

			// 削除軸確保用
			List<AxisManager> notRemainAxis = new List<AxisManager>();

			// 削除軸検索
			foreach (AxisManager axis in pmSetting.AxisInfo.Values)
			{
				// USB検査
				if (axis.ConnectType == AxisManager.ConnectDeviceType.Usb)
				{
					// 軸情報用アンプ検索
					int okNum = -1;			// 初期は最低評価 -1
					
					// 一応オールヌル
					UsbAmpInfo sameAmp = null;
					
					// Scores each amplifier with the axis's number: device path 5, amp model plus
					// serial 4, amp model plus motor model 3, amp model alone 2, number alone 1.
					// The highest score wins, and the first among equal scores is kept.
					foreach (UsbAmpInfo usbAmp in usbAmpInfoArr)
					{
						// 軸番 重複
						if (usbAmp.Axis.ToString("X") != axis.AxisNo)
						{
							continue;
						}

						// デバイスパス 一致
						if (usbAmp.DeviceInfo.DevicePath.Equals(axis.UsbDevicePath, StringComparison.OrdinalIgnoreCase))
						{
							if (okNum < 5)
							{
								// 置き換え要求として見る
								sameAmp = usbAmp;
								okNum = 5;
							}
							continue;
						}

						// アンプタイプ 一致
						if (usbAmp.AmpModel == axis.AmpModel)
						{
							if (okNum < 2)
							{
								// 置き換え要求として見る
								sameAmp = usbAmp;
								okNum = 2;
							}

							// シリアル 一致
							if (usbAmp.SerialNumber != null && 0 < usbAmp.SerialNumber.Length && usbAmp.SerialNumber == axis.UsbSerialNumber)
							{
								if (okNum < 4)
								{
									// 置き換え要求として見る
									sameAmp = usbAmp;
									okNum = 4;
								}
								continue;
							}

							// モータタイプ 一致
							if (usbAmp.MotorModel != axis.MotorModel)
							{
								continue;
							}
							if (okNum < 3)
							{
								// 置き換え要求として見る
								sameAmp = usbAmp;
								okNum = 3;
							}
						}
						else if (okNum < 1)
						{
							// 軸番のみ一致
							sameAmp = usbAmp;
							okNum = 1;
						}
					}

					// No amplifier has this axis number, so the axis is queued for removal.
					// Otherwise its USB fields are updated from the best match.
					if (sameAmp == null)
					{
						notRemainAxis.Add(axis);
						validation = false;
					}
					else
					{
						// 内容上書き
						axis.UsbDevicePath = sameAmp.DeviceInfo.DevicePath;
						axis.AmpModel = sameAmp.AmpModel;
						axis.UsbSerialNumber = sameAmp.SerialNumber;
						axis.MotorModel = sameAmp.MotorModel;
					}
				}
			}

			// 削除
			foreach (AxisManager axis in notRemainAxis)
			{
				// この状態では台数の調整はしない
				pmSetting.AxisInfo.Remove(axis.AxisNo);
				axis.Dispose();
			}

			return validation;
		}

		/// <summary>
		/// 子フォームを開いても良いか判定する
		/// </summary>
		/// <returns>true:開く / false:開かない</returns>
		private bool isFuncExecutable(FrmSS00101 newForm)
		{
			// All stops at the first child that refuses. That child is restored and activated, so
			// the user sees what is blocking. Children that are not function forms never block.
			return this.ChildForms.All(childForm =>
				{
					FrmSS00101 ff = childForm as FrmSS00101;
					if (ff == null) { return true; }	//	それ以前に特化フォームを開いているとき

					// The new form may already be in the list, so it is never checked against
					// itself.
					if (ff == newForm) { return true; }	// 起動時にチェックしたforceされたフォームとかは常に存在するとみなさず起動(代入する前のチェック。たまにあるらしい)

					// 同一の編集画面の多重起動を停止
					if (ff.OpenKBN != FrmSS00101.OPEN_KBN.AMP
						&& newForm.ProjectFileInfo != null
						&& newForm.ProjectFileInfo == ff.ProjectFileInfo
						&& newForm.GetType().Equals(ff.GetType()))
					{
						// A non-AMP form of the same type holding the same ProjectFileInfo object
						// is brought forward instead of being opened a second time.
						if (ff.WindowState == FormWindowState.Minimized)
						{
							ff.WindowState = FormWindowState.Normal;
						}
						ff.Activate();

						return false;
					}

					// 排他チェック違反の検出
					if (!ff.IsNewFormOpen(newForm))
					{
						// When an existing form refuses the new one, it is brought to the front
						// only if it is visible.
						if (ff.Visible)
						{
							if (ff.WindowState == FormWindowState.Minimized)
							{
								ff.WindowState = FormWindowState.Normal;
							}
							ff.Activate();
						}
						return false;
					}

					return true;
				});
		}

		/// <summary>
		/// モードレス表示で子フォームを開く
		/// </summary>
		/// <param name="funcForm">起動フォーム</param>
		/// <returns>true:展開 / false:展開せず</returns>
		private bool execFuncModeless(FrmSS00101 funcForm)
		{
			// On refusal, on a failed PrepareLoad or on any exception the form is disposed here,
			// so callers must not use it after a false result or a throw.
			try
			{
				// 可否確認
				if (!this.isFuncExecutable(funcForm))
				{
					funcForm.Dispose();
					return false;
				}

				// Wiring happens before Init and PrepareLoad, so events raised while the form
				// loads already reach this manager.
				funcForm.MdiParent = null;
				funcForm.MainForm = this.mMainForm;
				funcForm.ProjectManager = this.mProjectSetting;
				funcForm.AddDataFile += new EventHandler<AddDataFileEventArgs>(this.frm_AddDataFile);
				funcForm.CheckExclusive += new EventHandler<CheckExclusiveArgs>(this.frm_CheckExclusive);
				funcForm.ChildFormOpen += new EventHandler<ChildFormOpenArgs>(this.frm_ChildFormOpen);
				funcForm.FormClosed += new FormClosedEventHandler(this.frm_FormClosed);
				funcForm.Disposed += new EventHandler(this.frm_Disposed);
				funcForm.AppOpenCloseChanged += new EventHandler<OpenCloseEventArgs>(this.frm_AppOpenCloseChanged);
				// With a handle the form is placed now. Otherwise it is placed once the handle
				// exists, using the main form's screen captured at this point.
				if (funcForm.IsHandleCreated)
				{
					placementScreen(funcForm, Screen.FromControl(mMainForm));
				}
				else
				{
					var targetScreen = Screen.FromControl(mMainForm);
					funcForm.HandleCreated += (s, a) => placementScreen(funcForm, targetScreen);
				}

				var fsn = funcForm as IFunctionSituationNotifier;
				if (fsn != null)
				{
					fsn.FunctionSituation += this.situationNotifier_FunctionSituation;
				}

				// Init runs before PrepareLoad. PrepareLoad can dispose the form itself, hence the
				// IsDisposed check.
				funcForm.Init();

				// 起動準備に失敗し、まだ破棄されていなければ破棄する
				if (!funcForm.PrepareLoad())
				{
					if (!funcForm.IsDisposed) funcForm.Dispose();
					return false;
				}

				// Default-load forms are shown at once. Others begin their own loading and show
				// themselves later.
				if (funcForm.IsDefaultLoad)
				{
					funcForm.Show();
				}
				else
				{
					funcForm.BeginLoad();
				}

				// A form that disposed itself while showing or loading is not recorded.
				if (!funcForm.IsDisposed)
				{
					this.WindowListSave(funcForm);
				}
			}
			catch
			{
				// Rethrows after disposing, so a half-wired form is not left behind.
				funcForm.Dispose();
				throw;
			}

			return true;
		}

		/// <summary>
		/// モーダル表示で子フォームを開く
		/// </summary>
		/// <param name="funcForm">起動フォーム</param>
		/// <returns>true:展開 / false:展開せず</returns>
		private bool execFuncModal(FrmSS00101 funcForm)
		{
			// 前提条件
			if (!funcForm.IsDefaultLoad)
			{
				// Only default-load forms can be shown modally, because ShowDialog needs the form
				// ready when it is called.
				throw new System.NotSupportedException("Only support modal executable.");
			}
			
			// 可否確認
			if (!this.isFuncExecutable(funcForm))
			{
				// Unlike the modeless path, a refused form is not disposed here. Callers own it,
				// usually through a using block.
				return false;
			}

			funcForm.MdiParent = null;
			funcForm.MainForm = this.mMainForm;
			funcForm.ProjectManager = this.mProjectSetting;
			funcForm.AddDataFile += new EventHandler<AddDataFileEventArgs>(this.frm_AddDataFile);
			funcForm.CheckExclusive += new EventHandler<CheckExclusiveArgs>(this.frm_CheckExclusive);
			funcForm.ChildFormOpen += new EventHandler<ChildFormOpenArgs>(this.frm_ChildFormOpen);
			// No FormClosed or Disposed handlers are attached. List membership is handled by the
			// explicit save and remove around ShowDialog.
			funcForm.AppOpenCloseChanged += new EventHandler<OpenCloseEventArgs>(this.frm_AppOpenCloseChanged);
			if (funcForm.IsHandleCreated)
			{
				placementScreen(funcForm, Screen.FromControl(mMainForm));
			}
			else
			{
				var targetScreen = Screen.FromControl(mMainForm);
				funcForm.HandleCreated += (s, a) => placementScreen(funcForm, targetScreen);
			}

			var fsn = funcForm as IFunctionSituationNotifier;
			if (fsn != null)
			{
				fsn.FunctionSituation += this.situationNotifier_FunctionSituation;
			}

			funcForm.Init();
			if (!funcForm.PrepareLoad()) return false;

			WindowListSave(funcForm);
			// Blocks until the dialog closes, and only then removes it from the child list.
			funcForm.ShowDialog(this.mMainForm);	// モーダル
			WindowListRemove(funcForm);

			return true;
		}

		/// <summary>
		/// 新しく開くフォームを、次に開くモニタ/表示領域（メインウィンドウの中心位置を含むもの）上に配置する。
		/// </summary>
		/// <remarks>
		/// ウィンドウサイズを変更して新たに開くものには対応しません（現在のウィンドウサイズを基準として配置しています）。
		/// </remarks>
		/// <param name="funcForm">開くフォームの親。このフォームの配置を変更します。</param>
		/// <param name="targetScreen">移動先の画面</param>
		private void placementScreen(Form funcForm, Screen targetScreen)
		{
			// Shifts the form by the offset between the two working areas, then clamps it inside
			// the target. Example: X 1500, width 800, target area starting at 1920 with width 1280
			// gives X 3420, right edge 4220 > 3200, so X becomes 2400.
			try
			{
				// 開くフォームが表示されるモニタ情報を取得
				var funcScreen = Screen.FromControl(funcForm);

				// 開くフォームとメインフォームのモニタが異なる場合、表示領域内に入り込むようにずらして配置する。
				if (!funcScreen.Equals(targetScreen))
				{
					var newBounds = targetScreen.WorkingArea;
					var bounds = funcForm.Bounds;
					bounds.X += newBounds.X - funcScreen.WorkingArea.X;
					bounds.Y += newBounds.Y - funcScreen.WorkingArea.Y;
					if (newBounds.Right < bounds.Right) bounds.X -= bounds.Right - newBounds.Right;
					if (newBounds.Bottom < bounds.Bottom) bounds.Y -= bounds.Bottom - newBounds.Bottom;
					if (bounds.Left < newBounds.Left) bounds.X += newBounds.Left - bounds.Left;
					if (bounds.Top < newBounds.Top) bounds.Y += newBounds.Top - bounds.Top;
					funcForm.Location = bounds.Location;
				}
			}
			catch
			{
				/* 失敗しても特に何もしない */
			}
		}

		/// <summary>
		/// Delivery runs on the main form's UI thread. Synchronous notices use Invoke and block the
		/// sender; the others are queued with BeginInvoke.
		/// </summary>
		private void situationNotifier_FunctionSituation(object sender, FunctionSituationEventArgs e)
		{
			if (this.MainForm.InvokeRequired)
			{
				if (e.Synchronously)
				{
					this.MainForm.Invoke((Action)(() => this.deliverFunctionSituation(e)));
				}
				else
				{
					this.MainForm.BeginInvoke((Action)(() => this.deliverFunctionSituation(e)));
				}
			}
			else
			{
				this.deliverFunctionSituation(e);
			}
		}

		private void deliverFunctionSituation(FunctionSituationEventArgs e)
		{
			// Synchronous listeners are called directly. Asynchronous ones are posted to their own
			// window, so delivery does not wait for them.
			foreach (var childWindow in this.mChildWindowLists)
			{
				var listener = childWindow as IFunctionSituationListener;
				if (listener != null)
				{
					if (e.Synchronously)
					{
						listener.OnFunctionSituation(e);
					}
					else
					{
						childWindow.BeginInvoke((Action)(() => listener.OnFunctionSituation(e)));
					}
				}
			}
		}

		private void frm_AppOpenCloseChanged(object sender, CalvaVik.SetupSystem.SS00100.OpenCloseEventArgs e)
		{
			// None is ignored. Open adds the sending form to the child list and Close removes it,
			// without waiting for a real FormClosed.
			if (e.OpenCloseMode == FrmSS00101.OpenCloseMode.None)
			{
				return;
			}
			if (e.OpenCloseMode == FrmSS00101.OpenCloseMode.Open)
			{
				this.WindowListSave((Form)sender);
			}
			else
			{
				this.WindowListRemove((Form)sender);
			}
		}

		/// <summary>
		/// フォームが閉じられた
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void frm_FormClosed(object sender, FormClosedEventArgs e)
		{
			// Keeps mChildWindowLists in step when a modeless child closes.
			this.WindowListRemove((Form)sender);
		}

		private void frm_Disposed(Object sender, System.EventArgs e)
		{
			this.WindowListRemove((Form)sender);
		}

		/// <summary>
		/// ウインドウ情報を記憶
		/// </summary>
		/// <param name="frm">フォーム</param>
		private void WindowListSave(Form frm)
		{
			// A form already in the list is not added again, so repeated opens or Open notices
			// leave one entry.
			if (!this.mChildWindowLists.Contains(frm))
			{
				this.mChildWindowLists.Add(frm);
			}
		}

		/// <summary>
		/// 現在消えているウインドウ情報を記憶から消す
		/// </summary>
		/// <param name="frm">フォーム</param>
		private void WindowListRemove(Form frm)
		{
			// Removing a form that is not in the list does nothing, so several close and dispose
			// notices for one form are harmless.
			this.mChildWindowLists.Remove(frm);
		}

		/// <summary>
		/// 指定した軸で開いているフォームを閉じる
		/// </summary>
		/// <param name="axisNo">軸番</param>
		/// <param name="reason">開いていいフォーム</param>
		/// <returns>true:クローズ済み / false:クローズ未了</returns>
		public bool ChildClose(string axisNo, FrmSS00101.ChildCloseReason reason)
		{
			// 子フォームを閉じる
			foreach (Form frm in this.ChildForms)
			{
				// An empty axisNo closes every child. Otherwise only function forms bound to that
				// axis number are closed.
				if (axisNo.Length > 0)
				{
					// 指定軸のものか確認
					FrmSS00101 frmext = frm as FrmSS00101;
					if (frmext == null || frmext.Axis == null || (axisNo.Length > 0 && !axisNo.Equals(frmext.Axis.AxisNo))) continue;
				}

				// クローズ
				if (frm.InvokeRequired)
				{
					// Off the UI thread, the restore and activate run synchronously, but Close is
					// only queued. The form may therefore still be open when this method returns.
					frm.Invoke((System.Windows.Forms.MethodInvoker)delegate ()
					{
						if (frm.WindowState == FormWindowState.Minimized)
						{
							frm.WindowState = FormWindowState.Normal;
						}
						frm.Activate();
					});
					frm.BeginInvoke((System.Windows.Forms.MethodInvoker)delegate { frm.Close(); });
				}
				else
				{
					if (frm.WindowState == FormWindowState.Minimized)
					{
						frm.WindowState = FormWindowState.Normal;
					}
					frm.Activate();
					frm.Close();
				}
			}
			// Always true, even when a form refused to close or its close was only queued.
			return true;
		}

		/// <summary>
		/// 指定したフォームを閉じる
		/// </summary>
		/// <param name="tp">閉じるフォーム情報</param>
		public void ChildClose(Type tp)
		{
			// 子フォームを閉じる
			foreach (Form frm in this.ChildForms)
			{
				// Matches the exact runtime type, so subclasses of tp are left open.
				if (frm.GetType() == tp)
				{
					frm.Close();
				}
			}
			return;
		}

		/// <summary>
		/// 開いている子フォームをすべて閉じる
		/// </summary>
		/// <returns>true:終了した / false:終了しなかった</returns>
		/// <remarks>
		/// 子フォームが終了を拒否する場合がある。
		/// </remarks>
		public bool AllChildClose()
		{
			bool result = true;
			foreach (Form frm in this.ChildForms)
			{
				// 子フォームを閉じる
				bool childClosed = false;
				// Close can be cancelled by the form. The handler records whether FormClosed
				// actually fired during this call.
				FormClosedEventHandler handler = (s, a) => childClosed = true;
				try
				{
					frm.FormClosed += handler;

					if (frm.WindowState == FormWindowState.Minimized)
					{
						frm.WindowState = FormWindowState.Normal;
					}
					frm.Activate();
					frm.Close();
				}
				catch
				{
				}
				finally
				{
					// The handler is detached in every case, including when Close threw and the
					// exception was swallowed.
					frm.FormClosed -= handler;
				}

				// One form that stays open makes the result false, but the remaining forms are
				// still asked to close.
				result &= childClosed;
			}
			return result;
		}
		#endregion

		/// <summary>
		/// データファイルの種別
		/// </summary>
		public enum DataFileType : int
		{
			/// <summary>
			/// Kinds of data file that Exec_DataWindow maps to a viewing form.
			/// </summary>
			Parameter = 0,
			AlarmHistory = 1,
			MeasurementTrace = 2,
			MeasurementScroll = 3,
			SystemAnalysis = 4,
			DFT = 5,
			DriveRecorder = 6,
			FunctionsParameter = 7,
			ParameterCompareResult = 8,
			SnapShot = 9,
			PointData = 10,
		}
	}
}
