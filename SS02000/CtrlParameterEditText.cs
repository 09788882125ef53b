namespace  CalvaVik.SetupSystem.SS02000
{
    using System;
    using System.Windows.Forms;
    using  CalvaVik.SetupSystem.SS00002;
    using  CalvaVik.SetupSystem.SS02000.Properties;

    /// <summary>
    /// パラメータ編集コントローラ(テキスト編集)の定義
    /// </summary>
    public partial class  CtrlParameterEditText : CtrlParameterEditHex
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public  CtrlParameterEditText()
        {
            InitializeComponent();
        }

        #region 開始処理

        //Load
        private void CtrlParameterEditText_Load(object sender, EventArgs e)
        {
            this.txtInputValue.Enabled = true;

          
            // Each byte takes two hex digits: DataLen "4" allows 8 characters, range "00000000" to
            // "FFFFFFFF".
            this.txtInputValue.MaxLength = int.Parse(this.rowEdit.DataLen) * 2;

            

            this.txtInputValue.IsSign = false;

          
            this.txtInputValue.MinValue = new string('0', this.txtInputValue.MaxLength);

           
            this.txtInputValue.MaxValue = new string('F', this.txtInputValue.MaxLength);

          
            this.lblRange.Text = string.Empty;

          
            this.txtInputValue.Text = DefaultInputValue;

            
            if (this.txtInputValue.Text.Length <= 0)
            {
                // An empty current value starts as all zeros.
                this.txtInputValue.Text = this.txtInputValue.MinValue;
            }
        }
        #endregion

        /// <summary>
        /// 入力値チェック
        /// </summary>
        public override bool CheckEdit()
        {
            if (this.txtInputValue.Text.Length <= 0)
            {
                MessageManager.Show("MSG_W300", ParentForm.Text);
                return false;
            }

            // 値の変更を確定する為にLeaveイベントをレイズする
            this.txtInputValue_Leave(this.txtInputValue, new EventArgs());

            // 不正値("0x0A"、"0x0D"、"0x00")をチェックする
            for (int i = 0; i < this.txtInputValue.Text.Length; i += 2)
            {
                // Pairs of digits are parsed as bytes, so "410A42" fails on 0x0A. An odd length
                // makes Substring throw, and a non-hex digit makes byte.Parse throw.
                byte tempByte = byte.Parse(this.txtInputValue.Text.Substring(i, 2), System.Globalization.NumberStyles.HexNumber);
                if (tempByte == 0x0A || tempByte == 0x0D || tempByte == 0x00)
                {
                    MessageManager.Show("MSG_W310", ParentForm.Text);
                    return false;
                }
            }

            // The base check runs only once every byte has passed.
            return base.CheckEdit();
        }


        /// <summary>
        /// パラメータ値の反映
        /// </summary>
        public override void SetValue()
        {
            CommitValue(this.txtInputValue.Text);
        }
    }
}
