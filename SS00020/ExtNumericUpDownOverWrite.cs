/*
 * A NumericUpDown that reports each spin-button step through UpDownClick, selects all text on
 * entry, keeps its inner text box clear of the spin buttons, and truncates values carrying more
 * decimal digits than DecimalPlaces. Truncation works by assigning Value again, which re-enters
 * OnValueChanged; only a value already within DecimalPlaces reaches the base handler and raises
 * ValueChanged.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.ComponentModel;

namespace CalvaVik.SetupSystem.SS00020
{
    /// <summary>
    /// ヌメリックアップダウンコンボボックス
    /// </summary>
    public class ExtNumericUpDownOverWrite : NumericUpDown
    {

        /// <summary>
        /// コンポーネントデザイナによって使用されます。
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public ExtNumericUpDownOverWrite() : base()
        {
            InitializeComponent();
        }

        /// <summary>
        /// アップダウン ボタンが押された後に発生します。
        /// </summary>
        public event EventHandler<Welverix.Framework.Controls.Windows.ExtUpDownEventArgs> UpDownClick;

        /// <summary>
        /// 上ボタンを押した場合のイベント処理。
        /// </summary>
        public override void UpButton()
        {
            // The args are built and BeforeValue is read before the base step, so handlers see
            // both the old value and, through this.Value, the new one.
            var args = new Welverix.Framework.Controls.Windows.ExtUpDownEventArgs(Welverix.Framework.Controls.Windows.UpDownButton.Up);
            args.BeforeValue = this.Value;
            base.UpButton();
            // Raised after every press, even when the base leaves the value unchanged at Maximum.
            if (this.UpDownClick != null) this.UpDownClick(this, args);
        }

        /// <summary>
        /// 下ボタンを押した場合のイベント処理。
        /// </summary>
        public override void DownButton()
        {
            var args = new Welverix.Framework.Controls.Windows.ExtUpDownEventArgs(Welverix.Framework.Controls.Windows.UpDownButton.Down);
            args.BeforeValue = this.Value;
            base.DownButton();
            if (this.UpDownClick != null) this.UpDownClick(this, args);
        }

        /// <summary>
        /// 入力開始時
        /// </summary>
        /// <param name="e"></param>
        protected override void OnEnter(EventArgs e)
        {
            //Base処理
            base.OnEnter(e);

            //初期値選択
            this.Select(0, int.MaxValue);
        }

        /// <summary>
        /// 配置時: 入力欄をスピンボタンの手前までにする（Mono は入力欄をボタンの下まで広げ、右寄せの値がボタンに隠れる）
        /// </summary>
        /// <param name="e"></param>
        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);

            // The inner edit box is taken as the first TextBox child, and the spin buttons as the
            // first child that is not a TextBox.
            Control text = this.Controls.OfType<TextBox>().FirstOrDefault();
            Control spin = this.Controls.Cast<Control>().FirstOrDefault(c => !(c is TextBox));
            // Width is changed only when the spin buttons start inside the text box. For example,
            // text spanning 2 to 120 with spin Left 100 gives a width of 98.
            if (text != null && spin != null && text.Left < spin.Left && spin.Left < text.Right)
            {
                text.Width = spin.Left - text.Left;
            }
        }

        protected override void OnValueChanged(EventArgs e)
        {
            // Values outside Minimum to Maximum are ignored here and raise no event.
            if (this.Value < this.Minimum || Value > Maximum)
            {
                //不正な値の場合は、無視
                return;
            }

            // The decimal string keeps its scale, so 1.2300 gives "1.2300", not "1.23".
            string sValue = this.Value.ToString();
            int iPoint = sValue.IndexOf('.');
            if (iPoint >= 0)
            {
                // 小数点以下の文字列が、小数点以下の許容桁数以上の場合

                // 丸めるべき位置
                int iRoundPos = iPoint + this.DecimalPlaces;
                // Past the point, the cut keeps DecimalPlaces digits plus the point itself. With
                // DecimalPlaces 0 the point is dropped as well, so "1.5" is cut to "1".
                if (this.DecimalPlaces > 0)
                {
                    ++iRoundPos;
                }

                // Example: DecimalPlaces 2 and "1.2345" give a cut position of 1 + 2 + 1 = 4, so
                // Value becomes 1.23. The re-entered call then sees a length of 4, which is not
                // over 4, and notifies. Cutting the string truncates rather than rounds.
                if (sValue.Length > iRoundPos)
                {
                    // 指定された位置でまるめ込む
                    decimal dRound = decimal.Parse(sValue.Substring(0, iRoundPos));
                    if (dRound < this.Minimum)
                    {
                        //最小値
                        this.Value = this.Minimum;
                    }
                    else if (this.Value > this.Maximum)
                    {
                        //最大値
                        this.Value = this.Maximum;
                    }
                    else if (dRound == this.Value)
                    {
                        //丸めた値と等しい場合は、そのまま通知
                        base.OnValueChanged(e);
                    }
                    else
                    {
                        //丸めた値に置き換える
                        this.Value = dRound;
                    }

                    //ここで処理終了
                    return;
                }
            }

            base.OnValueChanged(e);
        }

        /// <summary>
        /// Dispose
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            //IDisposableインスタンスの解放処理
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            //親側の処理を呼び出し
            base.Dispose(disposing);
        }

        #region Component Designer

        /// <summary>
        /// デザイナのサポートに必要なメソッドです。
        /// コード エディタでこのメソッドの内容を変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            // --------------------------------------------
            // ExtNumericUpDownOverWrite
            // --------------------------------------------
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            this.TextAlign = HorizontalAlignment.Right;
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion Component Designer
    }
}
