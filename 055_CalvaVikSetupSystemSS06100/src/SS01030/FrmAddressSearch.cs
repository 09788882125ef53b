using System;
using System.Globalization;
using System.Windows.Forms;

namespace CalvaVik.SetupSystem.SS01030
{
    /// <summary>
    /// RAM マップのアドレス指定ダイアログ（トレース・スクロール・ドライブレコーダの直接アドレス入力で開く）。
    /// アドレス（16 進）とデータ長を入力し、OK で IsSelectedAddress / Addr / DataLen を返す。
    /// 呼び出し側は軸ごとに 1 つを保持して再表示するので、閉じても破棄しない（ShowDialog の既定）。
    /// </summary>
    public class FrmAddressSearch : Form
    {
        private readonly TextBox dAddress = new TextBox();
        private readonly ComboBox dDataLen = new ComboBox();
        private readonly Button dOK = new Button();
        private readonly Button dCancel = new Button();

        public FrmAddressSearch()
        {
            this.Text = "RAM Map";
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MinimizeBox = this.MaximizeBox = false;
            this.ClientSize = new System.Drawing.Size(260, 80);
            var lblAddress = new Label { Text = "Address", Left = 8, Top = 12, Width = 60 };
            dAddress.SetBounds(70, 8, 90, 20);
            dAddress.MaxLength = 8;
            dAddress.CharacterCasing = CharacterCasing.Upper;
            dDataLen.SetBounds(166, 8, 84, 20);
            dDataLen.DropDownStyle = ComboBoxStyle.DropDownList;
            dDataLen.Items.AddRange(new object[] { 1, 2, 4, 8 });
            dDataLen.SelectedItem = 4;
            dOK.SetBounds(94, 46, 75, 24);
            dOK.Text = "OK";
            dOK.DialogResult = DialogResult.OK;
            dCancel.SetBounds(175, 46, 75, 24);
            dCancel.Text = "Cancel";
            dCancel.DialogResult = DialogResult.Cancel;
            this.AcceptButton = dOK;
            this.CancelButton = dCancel;
            this.Controls.AddRange(new Control[] { lblAddress, dAddress, dDataLen, dOK, dCancel });
            this.FormClosing += (s, e) => {
                uint value;
                IsSelectedAddress = this.DialogResult == DialogResult.OK
                    && uint.TryParse(dAddress.Text, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out value);
            };
        }

        /// <summary>アドレスが選ばれたか</summary>
        public bool IsSelectedAddress { get; private set; }

        /// <summary>選ばれたアドレス（16 進 8 桁）</summary>
        public string Addr
        {
            get { return IsSelectedAddress ? uint.Parse(dAddress.Text, NumberStyles.HexNumber, CultureInfo.InvariantCulture).ToString("X8") : string.Empty; }
        }

        /// <summary>選ばれたデータ長（バイト）</summary>
        public int DataLen
        {
            get { return (int)dDataLen.SelectedItem; }
        }
    }
}
