/*
 * Hosts child windows: it wires its main menu to window, login, restart and exit actions, creates
 * child forms by reflection from an assembly file and class name, and tracks the forms it opens.
 * OnLoad walks MainMenuStrip recursively and attaches a Click handler chosen by each item's
 * ExtMenuAction. WindowOpen adds each non-modal form to arrWindowList and hooks its FormClosed, so
 * WindowClosed removes it again; WindowOpenEvent and WindowClosedEvent report both steps.
 * CloseAllWindow asks once about unsaved ISaveForm windows, and login, restart and closing the
 * host go ahead only if the list is empty afterwards.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;
using Welverix.Framework.Common;

namespace Welverix.Framework.Controls.Windows {
	/// <summary>
	/// アプリケーション共通のベースフォーム
	/// </summary>
	public class ExtForm : System.Windows.Forms.Form, IExtTextBind, IWindowControler {
		/// <summary>
		/// アクティブコントロールのバックカラーの変更有無
		/// </summary>
		private bool isActiveTextBackColorChange = false;
		/// <summary>
		/// アクティブコントロールのバックカラーの変更色
		/// </summary>
		private System.Drawing.Color clrActiveTextBackColor = Color.FromArgb(255, 255, 128);

		/// <summary>
		/// ウィンドウリスト
		/// </summary>
		private ArrayList arrWindowList = new ArrayList();

		/// <summary>
		/// Windowが開かれた場合に発生するイベント
		/// </summary>
		public event EventHandler WindowOpenEvent;
		/// <summary>
		/// Windowが閉じられた場合に発生するイベント
		/// </summary>
		public event EventHandler WindowClosedEvent;
		/// <summary>
		/// ユーザーが変更された場合に発生するイベント
		/// </summary>
		public event EventHandler UserChange;

		/// <summary>
		/// テキストプロパティに設定する名称の区分
		/// </summary>
		private string strTextBindDiv = "";
		/// <summary>
		/// テキストプロパティに設定する名称のコード
		/// </summary>
		private string strTextBindCode = "";

		/// <summary>
		/// 必要なデザイナ変数。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// アプリケーション共通のベースフォームの新しいインスタンスを初期化します
		/// </summary>
		public ExtForm() {
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();

		}

		#region アクティブコントロールの背景色変更に関する項目
		/// <summary>
		/// アクティブコントロールのバックカラーの変更有無の取得・設定を行います。
		/// </summary>
		[Description("アクティブコントロールのバックカラーの変更有無の取得・設定を行います。")]
		public bool ExtIsActiveTextBackColorChange {
			get {
				return isActiveTextBackColorChange;
			}
			set {
				isActiveTextBackColorChange = value;
			}
		}

		/// <summary>
		/// アクティブコントロールのバックカラーの変更色の取得・設定を行います。
		/// </summary>
		[Description("アクティブコントロールのバックカラーの変更色の取得・設定を行います。")]
		public Color ExtActiveTextBackColor {
			get {
				return clrActiveTextBackColor;
			}
			set {
				clrActiveTextBackColor = value;
			}
		}
		#endregion

		#region 親クラスのメソッド
		/// <summary>
		/// 指定したコントロールをチェックします、
		/// </summary>
		/// <param name="collection">コントロールのコレクション</param>
		/// <returns>コントロールチェック結果</returns>
		protected virtual bool BaseCheckControl(Control.ControlCollection collection) {
			// Returns whatever ExtControlCheck.CheckControl reports for the whole collection;
			// virtual so a derived form can add to or replace the check.
			return ExtControlCheck.CheckControl(collection);
		}

		/// <summary>
		/// 指定したコントロールをチェックします、
		/// </summary>
		/// <param name="controls">コントロールの配列</param>
		/// <returns>コントロールチェック結果</returns>
		protected virtual bool BaseCheckControl(params Control[] controls) {
			// The params overload lets a caller check just some controls, for example
			// BaseCheckControl(txtA, txtB), instead of a whole collection.
			return ExtControlCheck.CheckControl(controls);
		}
		#endregion

		#region テキストバインド
		/// <summary>
		/// テキストバインドを行います
		/// </summary>
		protected virtual void BindText() {
			// Passes the form itself to ExtControlUtil.BindText; the form implements IExtTextBind
			// through ExtTextBindDivision and ExtTextBindCode.
			ExtControlUtil.BindText(this);
		}

		/// <summary>
		/// テキストプロパティに設定する名称の区分の取得・設定を行います。
		/// </summary>
		[Description("テキストプロパティに設定する名称の区分の取得・設定を行います。")]
		public string ExtTextBindDivision {
			get {
				return strTextBindDiv;
			}
			set {
				strTextBindDiv = value;
			}
		}

		/// <summary>
		/// テキストプロパティに設定する名称のコードの取得・設定を行います。
		/// </summary>
		[Description("テキストプロパティに設定する名称のコードの取得・設定を行います。")]
		public string ExtTextBindCode {
			get {
				return strTextBindCode;
			}
			set {
				strTextBindCode = value;
			}
		}
		#endregion

		#region メニューイベント
		/// <summary>
		/// ウィンドウをを並べるイベント
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		protected virtual void MenuArrangeWindow(object sender, EventArgs e) {
			// SetMenuActionEvent attaches this handler only to ExtToolStripMenuItem instances, so
			// the cast holds for handlers wired there.
			this.ArrangeWindow((ExtToolStripMenuItem)sender);
		}
		/// <summary>
		/// ウィンドウをを表示するイベント
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		protected virtual void MenuShowWindow(object sender, EventArgs e) {
			this.ShowWindow((ExtToolStripMenuItem)sender);
		}
		/// <summary>
		/// メニューから任意の処理を行うイベント
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		protected virtual void MenuFreeProc(object sender, EventArgs e) {
			// Passes the live window list, so an override of FreeProc sees, and can change, the
			// forms currently tracked.
			this.FreeProc((ExtToolStripMenuItem)sender, arrWindowList);
		}
		/// <summary>
		/// ユーザーログインを行うイベント
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		protected virtual void MenuUserLogin(object sender, EventArgs e) {
			//開いている画面をすべてクローズする
			CloseAllWindow();

			// CloseAllWindow can leave forms open (Cancel in the prompt, or forms still unsaved),
			// so a non-empty list means the login is abandoned and the empty branch does nothing.
			if (this.arrWindowList.Count > 0) {
			} else {
				//正常に終了した場合はユーザー切り替え
				this.Hide();
				// The host stays hidden while the login dialog is up and is shown again only on
				// success; on any other result UserLogin has already called HardExit.
				if (this.UserLogin((ExtToolStripMenuItem)sender)) {
					this.Show();
				}
			}
		}
		/// <summary>
		/// アプリケーションを再起動するイベント
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		protected virtual void MenuApplicationReboot(object sender, EventArgs e) {
			//開いている画面をすべてクローズする
			CloseAllWindow();

			// The restart happens only when every tracked window has actually closed.
			if (this.arrWindowList.Count > 0) {
			} else {
				Application.Restart();
			}
		}
		/// <summary>
		/// システムから終了するイベント
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		protected virtual void MenuSystemExit(object sender, EventArgs e) {
			// Close runs OnClosing, which calls CloseAllWindow and cancels the close if any
			// tracked window is left.
			this.Close();
		}
		#endregion

		#region ウィンドウクローズイベント
		/// <summary>
		/// ウィンドウが閉じたときにイベントを発生させる
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void WindowClosed(object sender, EventArgs e) {
			// ArrayList.Remove does nothing when sender is not in the list, so forms that were
			// never registered still raise WindowClosedEvent, with the closed form as sender.
			arrWindowList.Remove(sender);
			if (this.WindowClosedEvent != null) {
				this.WindowClosedEvent(sender, e);
			}
		}
		#endregion

		#region ウィンドウを開く
		/// <summary>
		/// ウィンドウを開く
		/// </summary>
		/// <param name="item">メニュー</param>
		protected virtual DialogResult ShowWindow(ExtToolStripMenuItem item) {
			Form frm = null;
			// Single and Order reuse an open MDI child of the same type; Multi, and any other
			// action, leave frm null so a new instance is always created.
			switch (item.ExtMenuAction) {
				case MenuActionType.ShowWindowSingle:
					frm = SearchWindow(item);
					break;
				case MenuActionType.ShowWindowMulti:
					break;
				case MenuActionType.ShowWindowOrder:
					frm = SearchWindow(item);
					break;
			}
			if (frm != null) {
				// An already open window is brought to the front and DialogResult.None is
				// returned, as for a non-modal open.
				frm.Activate();
				return DialogResult.None;
			} else {
				frm = this.CreateFormInstance(item);
				// ExtMenuOpen is narrowed to a byte and chooses the open mode in WindowOpen.
				return this.WindowOpen(frm, (byte)item.ExtMenuOpen);
			}
		}
		/// <summary>
		/// オープンしているウィンドウから指定ウィンドウを検索する
		/// </summary>
		/// <param name="item">アクション</param>
		/// <returns>検索結果</returns>
		private Form SearchWindow(ExtToolStripMenuItem item) {
			foreach (Form frm in this.MdiChildren) {
				// Matches on the module file name and the full type name, so ExtAssemblyName must
				// be the same file name that CreateFormInstance appends to the startup path; only
				// MdiChildren are searched, so windows not opened as MDI children are never
				// reused.
				if (frm.GetType().Module.Name.Equals(item.ExtAssemblyName) && frm.GetType().FullName.Equals(item.ExtClassName)) {
					//同一コンポーネントの存在を確認
					return frm;
				}
			}
			return null;
		}
		#endregion

		#region メニューの汎用処理
		/// <summary>
		/// ウィンドウ群を使用する任意の処理
		/// </summary>
		/// <param name="item">メニュー</param>
		/// <param name="arrWindowList">ウィンドウ群</param>
		protected virtual void FreeProc(ExtToolStripMenuItem item, ArrayList arrWindowList) {
		}
		#endregion

		#region ユーザーログイン処理
		/// <summary>
		/// ユーザーログイン処理
		/// </summary>
		/// <param name="item">ユーザーログインメニュー</param>
		/// <returns>ユーザーログイン結果</returns>
		protected virtual bool UserLogin(ExtToolStripMenuItem item) {
			// The two-argument overload passes string.Empty as Argument; the login form is never
			// added to arrWindowList, so WindowClosed only raises WindowClosedEvent for it.
			Form frm = this.CreateFormInstance(item.ExtAssemblyName, item.ExtClassName);
			frm.FormClosed += new FormClosedEventHandler(WindowClosed);

			//ユーザー切り替えのログイン処理をキャンセルしたらアプリケーションを終了させる
			DialogResult dr = frm.ShowDialog();
			// Any result other than OK, including closing the dialog, ends the application through
			// HardExit.
			if (dr == DialogResult.OK) {
				//原則として、ログイン画面のデザインで判定処理を行う。
				//判定OK
				if (this.UserChange != null) {
					// The login menu item is passed as sender to UserChange subscribers.
					UserChange(item, new EventArgs());
				}
				return true;
			} else {
				//判定NG
				this.HardExit();
				return false;
			}
		}
		#endregion

		/// <summary>
		/// 指定ウィンドウを並べる
		/// </summary>
		/// <param name="item">並べ方法</param>
		protected virtual void ArrangeWindow(ExtToolStripMenuItem item) {
			// Action types other than the three arrange kinds do nothing.
			switch (item.ExtMenuAction) {
				case MenuActionType.WindowArrangeHorizon:
					this.LayoutMdi(MdiLayout.TileHorizontal);
					break;
				case MenuActionType.WindowArrangeVertical:
					this.LayoutMdi(MdiLayout.TileVertical);
					break;
				case MenuActionType.WindowArrangeCascade:
					this.LayoutMdi(MdiLayout.Cascade);
					break;
			}
		}
		/// <summary>
		/// ウィンドウリストを参照する
		/// </summary>
		public ArrayList WindowList {
			get {
				return this.arrWindowList;
			}
		}

		/// <summary>
		/// 現在開いているウィンドウを全部閉じる
		/// </summary>
		public void CloseAllWindow()  {
			// This first pass only detects whether any ISaveForm is unsaved and stops at the first
			// one found.
			bool blnSaveCheck = false;
			//1つでも未保存のウィンドウが残っている場合は検索を中断する
			foreach (System.Windows.Forms.Form frm in arrWindowList) {
				if (frm is ISaveForm) {
					if (!((ISaveForm)frm).Saved) {
						blnSaveCheck = true;
						break;
					}
				}
			}

			// A single prompt covers all unsaved windows; Yes and No are then applied to each of
			// them in the loop below.
			if (blnSaveCheck) {
				//メッセージ表示
				DialogResult dr = MessageBox.Show("保存確認メッセージ", "保存確認", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);

				// Cancel returns before anything is closed, so callers find the list unchanged and
				// abort.
				if (dr == DialogResult.Cancel) {
					//Cancelで遷移をキャンセルする
					return;
				} else {
					// Yes calls Save on the unsaved forms. No marks them as saved so that they are
					// closed without saving.
					foreach (System.Windows.Forms.Form frm in arrWindowList) {
						if (frm is ISaveForm) {
							if (!((ISaveForm)frm).Saved) {
								if (dr == DialogResult.Yes) {
									((ISaveForm)frm).Save();
								} else {
									((ISaveForm)frm).Saved = true;
								}
							}
						}
					}
				}
			}

			// Closing a form raises FormClosed, and WindowClosed then removes it from
			// arrWindowList; looping over an array copy avoids changing the ArrayList while it is
			// being enumerated, which would throw InvalidOperationException.
			System.Windows.Forms.Form[] narrFrm = (Form[])arrWindowList.ToArray(typeof(Form));
			foreach (System.Windows.Forms.Form frm in narrFrm) {
				if (frm is ISaveForm) {
					if (!((ISaveForm)frm).Saved) {
						// A form whose Saved is still false, for example after a Save that did not
						// set it, stays open and stays in the list, which makes the callers stop.
						continue;
					}
				}
				frm.Close();
			}
		}

		/// <summary>
		/// 確認メッセージを表示せずアプリケーションを終了する
		/// </summary>
		/// <remarks> アプリケーションを再起動する場合はApplication.Restart()を使用すること</remarks>
		public void HardExit() {
			// Setting Saved on every tracked ISaveForm means the CloseAllWindow run by OnClosing
			// finds nothing unsaved, shows no prompt and closes every tracked window.
			foreach (System.Windows.Forms.Form frm in arrWindowList) {
				//保存確認済み状態を True にする
				if (frm is ISaveForm) {
					((ISaveForm)frm).Saved = true;
				}

			}
			Close();
			// Application.Exit runs after Close, so the application exits even when closing the
			// host was cancelled.
			Application.Exit();
		}
		#region オーバーライドメソッド
		/// <summary>
		/// OnLoadイベントをオーバーライドします。
		/// </summary>
		protected override void OnLoad(EventArgs e) {
			// The wait cursor and suspended layout cover the menu wiring and the Load event; the
			// finally block restores both even if either throws.
			Cursor = Cursors.WaitCursor;
			SuspendLayout();
			try {
				//メニューのイベント設定
				if (MainMenuStrip != null) {
					// Only the items of MainMenuStrip are wired; other menus or tool strips get no
					// handlers.
					this.SetMenuActionEvent(this.MainMenuStrip.Items);
				}

				// The Load event is raised after the menu handlers are attached, so Load
				// subscribers see a wired menu.
				base.OnLoad(e);

			} finally {
				Cursor = Cursors.Default;
				ResumeLayout();
			}
		}
		/// <summary>
		/// OnClosingイベントをオーバーライドします。
		/// </summary>
		/// <param name="e">フォーム クローズ時のイベント引数</param>
		protected override void OnClosing(System.ComponentModel.CancelEventArgs e) {
			//開いているウインドウがある場合はクローズを中断

			CloseAllWindow();

			// Any tracked window still open cancels the closing of the host.
			if (this.arrWindowList.Count > 0) {
				e.Cancel = true;
			} else {
				base.OnClosing(e);
			}
		}
		#endregion

		/// <summary>
		/// コレクションに対応したイベント群をセットする
		/// </summary>
		/// <param name="items">コレクション</param>
		private void SetMenuActionEvent(ToolStripItemCollection items) {
			ExtToolStripMenuItem item;
			foreach (Object objItem in items) {
				// Items that are not ExtToolStripMenuItem are skipped together with their
				// drop-down items.
				if (!(objItem is ExtToolStripMenuItem)) continue;
				item = (ExtToolStripMenuItem)objItem;
				switch (item.ExtMenuAction) {
					case MenuActionType.Hide:
						//非表示はイベント処理なし
						break;
					case MenuActionType.NoneAction:
						//アクションなしはイベント処理なし
						break;
					case MenuActionType.ShowWindowSingle:
					case MenuActionType.ShowWindowMulti:
					case MenuActionType.ShowWindowOrder:
						//ウィンドウイベントをセット
						item.Click += new EventHandler(this.MenuShowWindow);
						// The continue statements skip the recursion below, so drop-down items are
						// wired only under Hide, NoneAction, WindowList and any action type not
						// listed here.
						continue;
					case MenuActionType.FreeAction:
						//任意メソッドイベントをセット
						item.Click += new EventHandler(this.MenuFreeProc);
						continue;
					case MenuActionType.Login:
						//ユーザーログインイベントをセット
						item.Click += new EventHandler(this.MenuUserLogin);
						continue;
					case MenuActionType.Reboot:
						//アプリケーション再起動イベントをセット
						item.Click += new EventHandler(this.MenuApplicationReboot);
						continue;
					case MenuActionType.WindowList:
						//ウィンドウリストはイベント処理なし
						break;
					case MenuActionType.WindowArrangeHorizon:
					case MenuActionType.WindowArrangeVertical:
					case MenuActionType.WindowArrangeCascade:
						//ウィンドウを並べるイベントをセット
						item.Click += new EventHandler(this.MenuArrangeWindow);
						continue;
					case MenuActionType.WindowClose:
						//システム終了イベントをセット
						item.Click += new EventHandler(this.MenuSystemExit);
						// WindowClose closes the host form itself, which goes through OnClosing
						// and CloseAllWindow.
						continue;
				}

				//サブメニューがある場合は再帰処理でサブメニューのイベントをセットする
				if (item.DropDownItems.Count > 0) {
					// Recurses into the drop-down items, so nested menus of any depth are wired.
					this.SetMenuActionEvent(item.DropDownItems);
				}
			}

		}

		/// <summary>
		/// コレクションから対象アイテムを検索する
		/// </summary>
		/// <param name="targetItem">対象アイテム</param>
		/// <param name="collection">検索対象</param>
		/// <returns>検索結果</returns>
		private ExtToolStripMenuItem SearchMenuItem(ExtToolStripMenuItem targetItem, ToolStripItemCollection collection) {
			ExtToolStripMenuItem result;
			// Depth-first: each item is compared with Equals before its own drop-down items are
			// searched; the first match is returned, or null if none is found.
			foreach (ToolStripItem item in collection) {
				if (item is ExtToolStripMenuItem) {
					if (((ExtToolStripMenuItem)item).Equals(targetItem)) {
						return (ExtToolStripMenuItem)item;
					}

					result = SearchMenuItem(targetItem, ((ExtToolStripMenuItem)item).DropDownItems);
					if (result != null) {
						return result;
					}
				}
			}
			return null;
		}

		/// <summary>
		/// 画面のインスタンスを生成する
		/// </summary>
		/// <param name="item">メニュー情報</param>
		/// <returns>生成後のフォーム</returns>
		protected virtual Form CreateFormInstance(ExtToolStripMenuItem item) {
			// Forwards the item's ExtArgument, which CreateFormInstance hands to an IMenuCallForm.
			return this.CreateFormInstance(item.ExtAssemblyName, item.ExtClassName, item.ExtArgument);
		}

		/// <summary>
		/// 画面のインスタンスを生成する
		/// </summary>
		/// <param name="AssemblyName">アセンブリ名</param>
		/// <param name="ClassName">クラス名</param>
		/// <returns>フォーム</returns>
		protected virtual Form CreateFormInstance(string AssemblyName, string ClassName) {
			return this.CreateFormInstance(AssemblyName, ClassName, string.Empty);
		}

		/// <summary>
		/// 画面のインスタンスを生成する
		/// </summary>
		/// <param name="AssemblyName">アセンブリ名</param>
		/// <param name="ClassName">クラス名</param>
		/// <param name="Argument">引数</param>
		/// <returns>フォーム</returns>
		protected virtual Form CreateFormInstance(string AssemblyName, string ClassName, string Argument) {
			//アセンブリからフォームのインスタンスを直接取得する
			string strPath = Application.StartupPath;
			// Adds a separator unless the startup path already ends with "\\" or "//", so that the
			// assembly name is joined as a file under the startup folder.
			if (!(strPath.EndsWith("\\") || strPath.EndsWith("//"))) {
				strPath += @"//";
			}
			// The result is cast to Form, so a class that is not a Form fails here with
			// InvalidCastException.
			Form frm = (Form)Utility.GetClassForName(strPath + AssemblyName, ClassName);

			// Only forms that implement IMenuCallForm receive the argument; other forms ignore it.
			if (frm is IMenuCallForm) {
				//メニュー起動フォームにパラメータを設定
				((IMenuCallForm)frm).Argument = Argument;
			} 
			return frm;
		}

		/// <summary>
		/// ウィンドウを開く
		/// </summary>
		/// <param name="frm">開くウィンドウ</param>
		/// <param name="OpenType">開き方</param>
		/// <returns></returns>
		protected virtual DialogResult WindowOpen(Form frm, Byte OpenType) {
			// Open modes: 1 is topmost, 2 is registered but hidden, 10 is modal, and 20 is an MDI
			// child of this form; any other value opens a plain window.
			switch (OpenType) {
				case 1:
					frm.TopMost = true;
					break;
				case 2:
					frm.Visible = false;
					break;
				// Modal forms return here before the FormClosed hook and the list registration, so
				// they are never tracked and raise no WindowOpenEvent.
				case 10:
					//モーダルダイアログで開く 
					//クローズのフック処理が効かない
					return frm.ShowDialog();
				case 20:
					frm.MdiParent = (Form)this;
					break;
			}

			//フォームクローズのイベントをフック
			frm.FormClosed += new FormClosedEventHandler(WindowClosed);
			// With mode 2 the form is hooked and listed but not shown; a caller has to show it
			// later.
			if (OpenType != 2) {
				frm.Show();
			}
				
			//ウィンドウリストにフォームを登録
			arrWindowList.Add(frm);

			//ウィンドウが開かれたイベントを発生させる
			if (this.WindowOpenEvent != null) {
				this.WindowOpenEvent(frm, new EventArgs());
			}

			// Every non-modal open returns DialogResult.None.
			return DialogResult.None;
		}
		#region Windows フォーム デザイナで生成されたコード 

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose(bool disposing) {
			// Designer components are disposed only on an explicit Dispose, not from the finalizer
			// path.
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。
		/// このメソッドの内容をコード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent() {
			this.SuspendLayout();
			// 
			// ExtForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(292, 266);
			this.Name = "ExtForm";
			this.ResumeLayout(false);

		}
		#endregion
	}
}
