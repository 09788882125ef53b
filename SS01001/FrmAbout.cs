/*
 * Shows the application name and the application, database and motor-file versions, taken from the
 * already loaded settings.
 */
using System;
using System.Windows.Forms;
using CalvaVik.SetupSystem.SS00000;
using CalvaVik.SetupSystem.SS00070;

namespace CalvaVik.SetupSystem.SS01001
{
	/// <summary>
	/// バージョン情報画面（ヘルプ-バージョン情報）
	/// </summary>
	public partial class FrmAbout : Form
	{
		/// <summary>
		/// バージョン情報画面
		/// </summary>
		public FrmAbout()
		{
			InitializeComponent();

			// アプリケーション名、アプリケーション・データベース・モータファイルのバージョン
			var settings = ApplicationSettingsManager.Instance;
			dProductName.Text = ApplicationResourceManager.GetString("SS00000_000");
			// Each version label's designer text is used as the format pattern, with the version
			// as its first argument.
			dApplicationVersion.Text = string.Format(dApplicationVersion.Text, settings.ApplicationVersion);
			dDatabaseVersion.Text = string.Format(dDatabaseVersion.Text, settings.DatabaseVersion);
			dMotorVersion.Text = string.Format(dMotorVersion.Text, settings.MotorVersion);
		}
	}
}
