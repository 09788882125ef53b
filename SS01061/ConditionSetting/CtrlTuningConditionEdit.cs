/*
 * Lets the user edit one tuning parameter described by a parameter info row, using either a radio
 * list of table items or a numeric box. InitControl must run first: it stores the axis, the row
 * and the table item manager, fills the group title and the help caption, and picks the editor by
 * whether getTableItems returns a list. isNumberParameter records that choice, and Value reads and
 * writes through whichever editor was picked. The caption label's height is recomputed on init and
 * on every resize, so wrapped help text fits.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CalvaVik.SetupSystem.SS00001;
using CalvaVik.SetupSystem.SS00001.Extensions;
using CalvaVik.SetupSystem.SS00020;
using CalvaVik.SetupSystem.SS00080;
using CalvaVik.SetupSystem.SS00081;
using CalvaVik.SetupSystem.SS00090;
using CalvaVik.SetupSystem.SS00070;
using CalvaVik.SetupSystem.SS02000.Common.EditControls;

namespace CalvaVik.SetupSystem.SS01061.ConditionSetting
{
    public partial class CtrlTuningConditionEdit : UserControl
    {
        AxisManager mAxis;

        DSParameter.TBL_ParameterInfoRow mParamInfoRow;

        DSTableItemManager mTableItemManager;

        /// <summary>
        /// Starts as true, so until InitControl picks the table editor, Value reads and writes
        /// numEdit.
        /// </summary>
        bool isNumberParameter = true;

        /// <summary>
        /// Table items store their value as a hex string. The getter parses it in base 16, so "0A"
        /// gives 10. The setter formats the low byte as two uppercase hex digits, so 10 gives "0A",
        /// and selects the first item whose Value equals that string, or passes null when none
        /// matches.
        /// </summary>
        public decimal Value
        {
            get
            {
                decimal val = 0;
                if( isNumberParameter)
                {
                    val = this.numEdit.Value;
                }
                else
                {
                    val = Convert.ToInt32( Convert.ToString( this.rdoTableItem.SelectedItem.Value), 16);
                }
                return val;
            }
            set
            {
                if (isNumberParameter)
                {
                    this.numEdit.Value = value;
                }
                else
                {
                    var tblval = ((byte)value).ToString("X2");
                    this.rdoTableItem.SelectedItem = this.rdoTableItem.Items.FirstOrDefault(item => object.Equals(item.Value, tblval));
                }
            }
        }

        public CtrlTuningConditionEdit()
        {
            InitializeComponent();
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            // A width change alters where the help text wraps, so the caption height is measured
            // again.
            this.captionHeightChange();
        }

        /// <summary>
        /// The fields must be set before the helpers run, because getHelpText reads mAxis and
        /// getTableItems reads mTableItemManager.
        /// </summary>
        public void InitControl(AxisManager axis, DSParameter.TBL_ParameterInfoRow row, DSTableItemManager tblItemMng)
        {
            this.mAxis = axis;
            this.mParamInfoRow = row;
            this.mTableItemManager = tblItemMng;

            this.grpParameter.Text = row.Name;
            this.lblCaption.Text = this.getHelpText(row);
            // The height is measured only after the caption text is assigned, so it reflects the
            // new text.
            this.captionHeightChange();

            var items = this.getTableItems(row);

            if( items != null)
            {
                // テーブルアイテム
                this.rdoTableItem.SourceTableItems = items;
                this.numEdit.Visible = false;
                this.rdoTableItem.Visible = true;
                this.isNumberParameter = false;
            }
            else
            {
                // 数値
                this.setNumEditControl(row);
                this.rdoTableItem.Visible = false;
                this.numEdit.Visible = true;
                this.isNumberParameter = true;
            }
        }

        /// <summary>
        /// Returns an empty string when the row has no help code. Otherwise it loads name rows
        /// keyed by the first amp entry's pattern code and main ID, the help code and the
        /// configured database language, and returns the first row's name string, or an empty
        /// string if nothing loads.
        /// </summary>
        string getHelpText(DSParameter.TBL_ParameterInfoRow row)
        {
            if( row.IsHelpCodeNull())
            {
                return string.Empty;
            }

            var helpstr = string.Empty;
            var hcode = row.HelpCode;
            var patterncode = this.mAxis.TBL010Amp[0].PatternCode;
            var ampMainId = this.mAxis.TBL010Amp[0].AmpMainID;
            var tbl = new DS901DataName();
            tbl.LoadTBL_901_DataName( (byte)2, patterncode, ampMainId, hcode, ApplicationSettingsManager.Instance.DbLanguageCode);
            if( 0 < tbl.TBL_901_DataName.Count)
            {
                helpstr = tbl.TBL_901_DataName[0][tbl.TBL_901_DataName.NameStringColumn].ToString();
            }
            return helpstr;
        }

        DSTableItemManager.ContextTableItemsDataTable getTableItems(DSParameter.TBL_ParameterInfoRow row)
        {
            // Any data type code other than "10" yields null, which makes InitControl show the
            // numeric editor.
            if( row.DataTypeCode != "10")
            {
                return null;
            }

            var masterCode = short.Parse(row.MasterCode);
            return this.mTableItemManager.GetContextTableItems(masterCode, null);
        }

        /// <summary>
        /// Sets the value type from the data length and signedness, hex or decimal display from the
        /// type code, and decimal places from PointUnderLen (0 when it is null). The limits are
        /// parsed from the row's limit strings.
        /// </summary>
        void setNumEditControl(DSParameter.TBL_ParameterInfoRow row)
        {
            this.numEdit.ValueDataType = DataTypeUtil.GetDataType(int.Parse(row.DataLen), CommonUtil.IsDataTypeSigned(row.DataTypeCode));
            this.numEdit.ValueDisplayType = CommonUtil.IsDataTypeHex(row.DataTypeCode) ? ExtDecimalHexaInput.DecimalHexaType.Hexa : ExtDecimalHexaInput.DecimalHexaType.Decimal;
            this.numEdit.ValueDecimalPlaces = (row.IsPointUnderLenNull()) ? 0 : row.PointUnderLen;
            this.numEdit.ValueMin = AxisUtils.ParseNumericDataTypeValue(row.LimitLower, row);
            this.numEdit.ValueMax = AxisUtils.ParseNumericDataTypeValue(row.LimitUpper, row);

            if( !row.IsUnitNull())
            {
                // 単位を見えるように
                this.numEdit.UnitText = row.Unit;
                this.numEdit.UnitVisible = true;
            }
            else
            {
                // 単位を隠す
                this.numEdit.UnitVisible = false;
            }
        }

        void captionHeightChange()
        {
            this.adjustLabelHeight( this.lblCaption);
        }

        // AdjustHeightをパクリ移動させた。
        private void adjustLabelHeight(Label targetLabel )
        {
            // ラベル横幅いっぱいまで文字列が使われた時に正しく計算するためにPaddingを除いた横幅を渡す

            if (targetLabel.AutoSize)
            {
                // An AutoSize label sizes itself, so its height is left alone.
                return;
            }

            // The area inside the padding is measured, so wrapping matches the text area the label
            // actually draws into.
            Size layoutSize = targetLabel.Size;
            layoutSize.Width -= targetLabel.Padding.Horizontal;
            layoutSize.Height -= targetLabel.Padding.Vertical;
            Size naturalSize;

            // Each branch measures text the way the label renders it: TextRenderer for GDI,
            // Graphics.MeasureString for compatible rendering.
            if (!targetLabel.UseCompatibleTextRendering)
            {
                // GDIレンダリング
                TextFormatFlags flags = TextFormatFlags.Default;

                flags |= TextFormatFlags.NoPadding;
                flags |= TextFormatFlags.WordBreak;
                flags |= targetLabel.TextAlign.ToTextFormat();

                naturalSize = TextRenderer.MeasureText(targetLabel.Text, targetLabel.Font, layoutSize, flags);

                // With an ellipsis, the label truncates text instead of growing, so the measured
                // height is capped at the available height.
                if (targetLabel.AutoEllipsis && layoutSize.Height < naturalSize.Height)
                {
                    // AutoEllipsisをTrueにして、ラベルの幅が足りなくて文字数を短縮した場合でも、
                    // 必須の高さが指定された高さよりも少なくなるため修正
                    naturalSize.Height = layoutSize.Height;
                }
            }
            else
            {
                // Graphicsレンダリング
                using (Graphics graphics = targetLabel.CreateGraphics())
                {
                    StringFormat format = new StringFormat();
                    format.Alignment = targetLabel.TextAlign.ToStringAlign();
                    format.LineAlignment = targetLabel.TextAlign.ToStringLineAlign();

                    if (targetLabel.AutoEllipsis)
                    {
                        // AutoEllipsisを有効にした場合は、Graphicsでは折り返し点を見つけてくれないため、
                        // 文字数による困元処理ができず、NG
                        // 代わりに、指定された幅/高さの範囲内に収まる限りの文字数を計算する
                        format.FormatFlags |= StringFormatFlags.LineLimit;
                        // LineLimit drops a partly visible last line, which keeps the measured
                        // height within layoutSize.
                        SizeF sizef = graphics.MeasureString(targetLabel.Text, targetLabel.Font, layoutSize, format);
                        naturalSize = sizef.ToSize();
                    }
                    else
                    {
                        // AutoEllipsisを有効にしていない場合は、文字数による困元処理により折り返し点を求められるため
                        // 指定された横幅で改行を挿入する
                        naturalSize = graphics.MeasureString(targetLabel.Text, targetLabel.Font, layoutSize.Width, format).ToSize();
                    }
                }
            }

            // For example, a measured height of 36 with 4 pixels of vertical padding gives 36 + 4
            // + 10 = 50.
            targetLabel.Height = naturalSize.Height + targetLabel.Padding.Vertical + 10; // 10は文字の下に少し余白を作る
        }

    }
}
