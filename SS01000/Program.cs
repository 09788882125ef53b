/*
 * Starts the application. After visual styles and the working directory are set, it loads the
 * application settings while a temporary handler reports an unusable user database, and it exits
 * with a logged message box if loading fails. Otherwise it sets the thread culture, may show a
 * loading form, and hands that form to FrmMain, which runs the message loop.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using CalvaVik.SetupSystem.SS00000;
using CalvaVik.SetupSystem.SS00001;
using CalvaVik.SetupSystem.SS00070;
using CalvaVik.SetupSystem.SS01000.Properties;

namespace CalvaVik.SetupSystem.SS01000
{
	/// <summary>
	/// アプリケーションの開始点
	/// </summary>
	static class Program
	{
		/// <summary>
		/// 設定を読み込み、ロード画面を出してメイン画面を開く
		/// </summary>
		[STAThread]
		static void Main()
		{
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			// 外部文字列ファイル・ヘルプページはカレントディレクトリから読まれる
			Environment.CurrentDirectory = Application.StartupPath;

			// The title is read before settings load, so both the database handler and the failure
			// box can use it as their caption.
			string title = ApplicationResourceManager.GetString("SS00000_000");
			// ユーザ指定のデータベースが使えないときは通知して既定のデータベースを使う
			EventHandler<ApplicationSettingsManager.ErroUserDatabaseEventArgs> handler =
				(s, a) => MessageBox.Show(Resources.Msg_ErrorUserDatabase, title);
			ApplicationSettingsManager.ErrorUserDatabase += handler;
			try
			{
				// App.config、setup.config、データベース、MotorFiles/MotorVersion、ユーザ設定
				ApplicationSettingsManager.Create();
			}
			catch (Exception ex)
			{
				LogManager.WriteErrorLog(ex);
				MessageBox.Show(ex.Message, title);
				// Returning here ends Main without showing any form.
				return;
			}
			finally
			{
				// Removing the handler in finally means it can fire only during Create, on both
				// the success and the failure path.
				ApplicationSettingsManager.ErrorUserDatabase -= handler;
			}
			// SetCulture is reached only after the settings have loaded.
			CommonUtil.SetCulture(Thread.CurrentThread);

			// ロード画面（メイン画面が表示時に閉じる）
			Form loading = null;
			// Any HideSplash value other than "1", including null, shows the loading form.
			if (ApplicationSettingsManager.Instance.HideSplash != "1")
			{
				loading = new Form
				{
					Text = title,
					StartPosition = FormStartPosition.CenterScreen,
					FormBorderStyle = FormBorderStyle.FixedSingle,
					ControlBox = false,
					ShowInTaskbar = false,
					BackgroundImage = Resources.LoadingImage,
					BackgroundImageLayout = ImageLayout.Center,
				};
				loading.Show();
				// Refresh paints the form at once, because no message loop runs until
				// Application.Run.
				loading.Refresh();
			}
			// loading is null when the splash is hidden, and FrmMain receives it either way.
			Application.Run(new FrmMain(loading));
		}
	}
}
