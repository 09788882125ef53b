#region Head Comment

//------------------------------------------------------------------------------
// 名称    ：ExtYearMonthRoleSelector.cs
// 機能概要：年月選択支援のロールセレクタクラス
// 作成日時：$Date: 2006/09/12 13:18:06 $
//------------------------------------------------------------------------------

#endregion Head Comment

using System;
using System.ComponentModel;
using System.Windows.Forms;

using Welverix.Framework.Common;

namespace Welverix.Framework.Controls.Windows
{
	/// <summary>
	/// 年月選択支援のロールセレクタクラス
	/// </summary>
	/// <version> $Revision: 1.2 $ </version>
	public class ExtYearMonthRoleSelectorManager : Panel
	{
		/// <summary>
		/// 使用するリソースのクリーンアップを行います。
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// components is never assigned because InitializeComponent is empty, so only
			// base.Dispose does work here, including disposing the child selectors that
			// OnCreateControl added to Controls.
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region EXTCOMPONENT 処理の再コンパイル時はこの領域の內容が消えるため注意して下さい。

		#region Component Designer generated code

		/// <summary>
		/// コンポーネント デザイナ サポートに必要なメソッドです。
		/// このメソッドの内容をコード エディタで変更しないで下さい。
		/// </summary>
		private void InitializeComponent()
		{
		}

		#endregion Component Designer generated code

		#endregion EXTCOMPONENT 処理の再コンパイル時はこの領域の內容が消えるため注意して下さい。

		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// データベースから取得した年月必須項目の開始の初期値となる日付型クラスインスタンス変数
		/// </summary>
		private DateTime dtYearMonthFrom = new DateTime(DateTime.Now.Year, 1, 1);
	
		/// <summary>
		/// データベースから取得した年月必須項目の終了の初期値となる日付型クラスインスタンス変数
		/// </summary>
		private DateTime dtYearMonthTo = new DateTime(DateTime.Now.Year, 12, 31);
		
		/// <summary>
		/// 年月選択支援のテンプレートとなるロールセレクタ
		/// </summary>
		private ExtYearMonthRoleSelector extYMSelectorTemplate  = new ExtYearMonthRoleSelector();

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public ExtYearMonthRoleSelectorManager()
		{
			// この呼び出しはデザイナで必要です。
			InitializeComponent();
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public ExtYearMonthRoleSelectorManager(System.ComponentModel.IContainer container)
		{
			// Registering with the container lets it dispose this panel along with its other
			// components; a null container throws here before InitializeComponent runs.
			container.Add(this);

			// この呼び出しはデザイナで必要です。
			InitializeComponent();
		}

		/// <summary>
		/// データベースから取得した年の初期値の開始の初期値となる引き渡し値の取得・設定を行います。
		/// </summary>
		public DateTime RangeYearMonthFrom {
			// Only the Year and Month of each range end are read, in OnCreateControl; the
			// defaults, January to December of the year at construction, give one selector whose
			// Months are never set.
			get {return this.dtYearMonthFrom;}
			set {this.dtYearMonthFrom = value;}
		}

		/// <summary>
		/// データベースから取得した年の初期値の終了の初期値となる引き渡し値の取得・設定を行います。
		/// </summary>
		public DateTime RangeYearMonthTo {
			get {return this.dtYearMonthTo;}
			set {this.dtYearMonthTo = value;}
		}

		/// <summary>
		/// 年ラベルのプロパティの取得・設定を行います。
		/// </summary>
		public YearMonthLabelProperty PropertyYearLabel {
			// The setter discards its value. The returned object belongs to the template selector,
			// so settings are changed by editing that instance, and OnCreateControl passes them on
			// to each shown selector.
			get {return this.extYMSelectorTemplate.PropertyYearLabel;}
			set {}
		}

		/// <summary>
		/// 月ラベルのプロパティの取得・設定を行います。
		/// </summary>
		public YearMonthLabelProperty PropertyMonthLabel {
			get {return this.extYMSelectorTemplate.PropertyMonthLabel;}
			set {}
		}

		/// <summary>
		/// 選択ラベルのプロパティの取得・設定を行います。
		/// </summary>
		public YearMonthLabelProperty PropertySelectionLabel {
			get {return this.extYMSelectorTemplate.PropertySelectionLabel;}
			set {}
		}

		/// <summary>
		/// コントロール作成時に発生します。
		/// </summary>
		protected override void OnCreateControl()
		{
			// Selectors are built only here, so the range and label properties must be set before
			// the control is created to take effect.
			base.OnCreateControl ();

			int left = 0;
			ExtYearMonthRoleSelector addSelector = null;
			// One selector is created for each calendar year from the start year to the end year
			// inclusive; if the start year is after the end year, the loop never runs and the
			// panel ends up 1 pixel wide.
			for (int year = dtYearMonthFrom.Year; year <= dtYearMonthTo.Year; year ++)
			{
				addSelector = new ExtYearMonthRoleSelector();
				addSelector.Year = year;
				// Each shown selector takes the label settings made through the template properties.
				using (Label lblSetting = new Label())
				{
					// The temporary Label goes first to the template's LoadLabelProperty and then
					// to the new selector's SetLabelProperty, once each for year, month and
					// selection, and is disposed when the block ends.
					this.extYMSelectorTemplate.PropertyYearLabel.LoadLabelProperty(lblSetting);
					addSelector.PropertyYearLabel.SetLabelProperty(lblSetting);
					this.extYMSelectorTemplate.PropertyMonthLabel.LoadLabelProperty(lblSetting);
					addSelector.PropertyMonthLabel.SetLabelProperty(lblSetting);
					this.extYMSelectorTemplate.PropertySelectionLabel.LoadLabelProperty(lblSetting);
					addSelector.PropertySelectionLabel.SetLabelProperty(lblSetting);
				}

				if (dtYearMonthFrom.Year == year)
				{
					if (dtYearMonthFrom.Month != 1)
					{
						// A start month other than January cuts the first year down to the rest of
						// that year; for April this gives 12 - 3 = 9 entries, months 4 to 12.
						int[] months = new int[12 - (dtYearMonthFrom.Month - 1)];
						for (int i = 0; i < months.Length; i ++)
						{
							months[i] = dtYearMonthFrom.Month + i;
						}
						addSelector.Months = months;
					}
				}

				if (dtYearMonthTo.Year == year)
				{
					if (dtYearMonthTo.Month != 12)
					{
						// When start and end fall in the same year, the list is rebuilt from the
						// start month and replaces the one set above: April to September gives 9 -
						// 4 + 1 = 6 entries, months 4 to 9. A later end year starts from month 1.
						int firstMonth = (dtYearMonthFrom.Year == year && dtYearMonthFrom.Month <= dtYearMonthTo.Month) ? dtYearMonthFrom.Month : 1;
						int[] months = new int[dtYearMonthTo.Month - firstMonth + 1];
						for (int i = 0; i < months.Length; i ++)
						{
							months[i] = firstMonth + i;
						}
						addSelector.Months = months;
					}
				}
				
				this.Controls.Add(addSelector);
				addSelector.Left = left;
				// Each selector starts one pixel before the previous one's right edge, so
				// neighbours overlap by a pixel; three selectors 50 wide sit at 0, 49 and 98,
				// leaving left at 147.
				left += addSelector.Width - 1;

				if (dtYearMonthFrom.Year == year)
				{
					this.Height = addSelector.Height;
				}
			}
			// Reads addSelector after the loop when at least one year has been laid out.
			if (addSelector != null)
			{
				// The final height comes from the last selector created and overrides the one
				// taken in the start year.
				this.Height = addSelector.Height;
			}
			// Adding the pixel back ends the panel at the last selector's right edge: 147 + 1 =
			// 148 = 98 + 50.
			this.Width = left + 1;
		}
	}
}
