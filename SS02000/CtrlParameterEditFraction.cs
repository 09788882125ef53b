/*
 * Edits a parameter stored as a fraction, using two up-down boxes for the numerator and
 * denominator, each set in the designer to run from 1 to 65535. On load the default input value is
 * parsed into a fraction and shown only if it passes ValueCheck. CheckEdit runs the same check on
 * the entered pair and shows a warning when it fails. SetValue encodes the pair as hex and commits
 * it with a numerator/denominator display text. ValueCheck tests the pair against a filter
 * expression taken from the first row of the fraction rule table.
 */
using System;
using System.Windows.Forms;
using System.Data;
using CalvaVik.SetupSystem.SS00001;
using CalvaVik.SetupSystem.SS00002;
using CalvaVik.SetupSystem.SS00020;

namespace CalvaVik.SetupSystem.SS02000
{
    /// <summary>
    /// パラメータ処理エディタコントロール
    /// 
    /// アプリケーションがバイナリ上の数値データをなにかしらの記号で定義して
    /// 数値入力のサポート(稼働レンジ、記法)をしてくれます。「分数」型
    /// です。
    /// </summary>
    public partial class CtrlParameterEditFraction : CtrlParameterEditBase
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CtrlParameterEditFraction()
        {
            InitializeComponent();
        }


        private void CtrlParameterEditFraction_Load(object sender, EventArgs e)
        {
            lblUnit.Text = this.rowEdit.Unit;

            try
            {
                // A parse failure or an out-of-range assignment is swallowed by the empty catch,
                // so the boxes keep their designer values of 1 and 1.
                ConvertUtil.Fraction frac = ConvertUtil.ToFraction(DefaultInputValue);

                // A stored fraction that breaks the rule is not shown, and the boxes keep their
                // current values.
                if (ValueCheck(frac.Numerator, frac.Denominator))
                {
                    this.numNumer.Value = frac.Numerator;
                    this.numDenom.Value = frac.Denominator;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 設定ボタンが押されたのでチェック
        /// </summary>
        /// <returns>入力エラーの場合はfalseを返します。</returns>
        public override bool CheckEdit()
        {
            // The boxes only allow 1 to 65535, so the casts to ushort keep the value unchanged.
            if (!ValueCheck((ushort)this.numNumer.Value, (ushort)this.numDenom.Value))
            {
                MessageManager.Show("MSG_W310", this.ParentForm.Text);
                return false;
            }
            return true;
        }

        /// <summary>
        /// 設定する
        /// </summary>
        public override void SetValue()
        {
            ConvertUtil.Fraction frac = new  ConvertUtil.Fraction ();
            frac.Numerator = (ushort)this.numNumer.Value;
            frac.Denominator = (ushort)this.numDenom.Value;

            string hex = ConvertUtil.FractionToHex(frac);
            // For a numerator of 3 and a denominator of 4, the display text is "3/4".
            this.CommitValue(hex, frac.Numerator + "/" + frac.Denominator);
        }

        private bool ValueCheck(ushort numer, ushort denom)
        {
            // When the rule table has no rows, every pair is accepted.
            if (dsDataTypeTables.TBL_021_MolecDenom.Count <= 0)
                return true;

            const string NUMER = "NUMER";
            const string DENOM = "DENOM";
            // A one-row table lets DataTable.Select evaluate the rule text as an expression over
            // the NUMER and DENOM columns.
            DataTable dt = new DataTable();
            dt.Columns.Add(new DataColumn(NUMER, typeof(ushort)));
            dt.Columns.Add(new DataColumn(DENOM, typeof(ushort)));
            DataRow dr = dt.NewRow();

            dr[NUMER] = numer;
            dr[DENOM] = denom;
            dt.Rows.Add(dr);

            // With a condition such as NUMER < DENOM, the pair 3 and 4 selects the row and passes,
            // while 5 and 4 selects nothing and fails.
            DataRow[] rows = dt.Select(dsDataTypeTables.TBL_021_MolecDenom[0][dsDataTypeTables.TBL_021_MolecDenom.ConditionColumn].ToString());

            if (rows.Length <= 0)
                return false;

            return true;
        }
    }
}
