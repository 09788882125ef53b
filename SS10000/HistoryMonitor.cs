/*
 * A user control that shows three labelled, read-only text values laid out by its designer part,
 * the third split into a decimal and a hexadecimal box. The constructor builds the controls and
 * then blanks every title and value through the public properties, overriding any text applied
 * from resources during InitializeComponent. Callers pass titles and values as plain strings, and
 * nothing here formats or converts them. DispData2BackColor turns the second box's background into
 * a true/false flag: setting true paints ErrorColor, false paints NormalColor, and reading it
 * compares the current background with ErrorColor.
 */
#region Using
using System;
using System.Drawing;
using System.Windows.Forms;
#endregion

namespace CalvaVik.SetupSystem.SS10000
{
    /// <summary>
    /// 過去の情報のモニター用コントロールです
    /// </summary>
    public partial class HistoryMonitor : UserControl
    {
        #region プライベート変数の初期化

        /// <summary>
        /// Background used when DispData2BackColor is set to true; the getter also compares against
        /// this value, so both uses depend on this single field.
        /// </summary>
        private Color ErrorColor = Color.Yellow;
        /// <summary>
        /// Background restored when DispData2BackColor is set to false; SystemColors.Control
        /// follows the system colour scheme.
        /// </summary>
        private Color NormalColor = SystemColors.Control;

        #endregion プライベート変数の初期化

        #region コンストラクタ

        /// <summary>
        /// HistoryMonitorクラスのコンストラクタです
        /// </summary>
        public HistoryMonitor()
        {
            // InitializeComponent has to run first: initHistoryMonitor writes through the
            // properties into text boxes and labels that are null until it has created them.
            this.InitializeComponent();
            this.initHistoryMonitor();
        }

        #endregion コンストラクタ

        #region パブリック変数の初期化

        #region タイトル

        /// <summary>
        /// ＤｉｓｐＤａｔａ１タイトル
        /// </summary>
        public String DispData1Title
        {
            get
            {
                return this.lblDispData1.Text;
            }
            set
            {
                this.lblDispData1.Text = value;
            }
        }

        /// <summary>
        /// ＤｉｓｐＤａｔａ２タイトル
        /// </summary>
        public String DispData2Title
        {
            get
            {
                return this.lblDispData2.Text;
            }
            set
            {
                this.lblDispData2.Text = value;
            }
        }

        /// <summary>
        /// ＤｉｓｐＤａｔａ３タイトル
        /// </summary>
        public String DispData3Title
        {
            get
            {
                return this.lblDispData3.Text;
            }
            set
            {
                this.lblDispData3.Text = value;
            }
        }

        #endregion タイトル

        #region 値

        /// <summary>
        /// ＤｉｓｐＤａｔａ値
        /// </summary>
        public String DispData1Value
        {
            get
            {
                return this.txtDispData1.Text;
            }
            set
            {
                this.txtDispData1.Text = value;
            }
        }

        /// <summary>
        /// ＤｉｓｐＤａｔａ２値
        /// </summary>
        public String DispData2Value
        {
            get
            {
                return this.txtDispData2.Text;
            }
            set
            {
                this.txtDispData2.Text = value;
            }
        }

        /// <summary>
        /// ＤｉｓｐＤａｔａ３値
        /// </summary>
        public String DispData3Value_DEC
        {
            // The decimal and hexadecimal boxes are independent; setting one leaves the other
            // unchanged, so callers must supply both forms themselves.
            get
            {
                return this.txtDispData3_DEC.Text;
            }
            set
            {
                this.txtDispData3_DEC.Text = value;
            }
        }

        /// <summary>
        /// ＤｉｓｐＤａｔａ３値
        /// </summary>
        public String DispData3Value_HEX
        {
            get
            {
                return this.txtDispData3_HEX.Text;
            }
            set
            {
                this.txtDispData3_HEX.Text = value;
            }
        }

        #endregion 値

        #region 表示１、２背景色

        /// <summary>
        /// ＤｉｓｐＤａｔａ２バック／カラー
        /// </summary>
        public Boolean DispData2BackColor
        {
            get
            {
                // Reports true only when the background equals ErrorColor; any other background,
                // including one set without this property, reads as false.
                if (this.ErrorColor == this.txtDispData2.BackColor)
                {
                    return true;
                }
                return false;
            }
            set
            {
                if (value)
                {
                    this.txtDispData2.BackColor = this.ErrorColor;
                }
                else
                {
                    this.txtDispData2.BackColor = this.NormalColor;
                }
                // Refresh repaints the box at once, so the new colour shows even if the caller
                // keeps the UI thread busy before returning to the message loop.
                this.txtDispData2.Refresh();
            }
        }

        #endregion 表示１、２背景色

        #endregion パブリック変数の初期化

        #region プライベートメソッド

        /// <summary>
        /// HistoryMonitorの初期化
        /// </summary>
        private void initHistoryMonitor()
        {
            // Uses empty strings rather than null, so a new control shows nothing and each getter
            // returns an empty string until the caller fills it.
            this.DispData1Title = String.Empty;
            this.DispData2Title = String.Empty;
            this.DispData3Title = String.Empty;
            this.DispData1Value = String.Empty;
            this.DispData2Value = String.Empty;
            this.DispData3Value_DEC = String.Empty;
            this.DispData3Value_HEX = String.Empty;
        }

        #endregion プライベートメソッド
    }
}
