/*
 * Tests the numeric helpers and custom controls. DataTypeUtil and NumericClassBase map byte length
 * and sign to a type with its range and hex width. The decimal/hex input and label controls
 * convert values, flag out-of-range ones and lay out their parts. Further tests cover the
 * point-data variants, the bitmap address box, the shipped help page, rich-text colouring, the
 * year-month selector and the image combo box. Controls are built directly; those that need real
 * layout or painting are placed on a shown Form, and inner parts are reached through Controls.Find
 * by child name or through reflection.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CalvaVik.SetupSystem.SS00020;
using CalvaVik.SetupSystem.SS00020.WebPage;
using CalvaVik.SetupSystem.SS00510;
using CalvaVik.SetupSystem.SS00510.Properties;
using Xunit;

namespace CalvaVik.SetupSystem.Tests
{
    public class CommonControlsTests
    {
        // データ長と符号からデータ型を選ぶ規則（1,2,4,8 以外は例外）
        [Theory]
        [InlineData(1, true, DataType.SByte)]
        [InlineData(1, false, DataType.Byte)]
        [InlineData(2, true, DataType.Short)]
        [InlineData(2, false, DataType.UShort)]
        [InlineData(4, true, DataType.Int)]
        [InlineData(4, false, DataType.UInt)]
        [InlineData(8, true, DataType.Long)]
        [InlineData(8, false, DataType.ULong)]
        public void DataTypeFollowsLengthAndSign(int len, bool sign, DataType expected)
        {
            // GetSign must invert GetDataType, and the numeric class made from the type must agree
            // on size and sign; HexaMaxLength is two hex digits per byte, so a length of 4 gives
            // 8.
            DataType type = DataTypeUtil.GetDataType(len, sign);
            Assert.Equal(expected, type);
            Assert.Equal(sign, DataTypeUtil.GetSign(type));
            var num = NumericClassBase.CreateNumericClass(type);
            Assert.Equal(len, num.ByteSize);
            Assert.Equal(sign, num.IsSigh);
            Assert.Equal(len * 2, num.HexaMaxLength);
        }

        [Fact]
        public void DataTypeRejectsOtherLengths()
        {
            Assert.Throws<ArgumentException>(() => DataTypeUtil.GetDataType(3, true));
            Assert.Throws<ArgumentException>(() => DataTypeUtil.GetDataType(0, false));
        }

        // 16進の読み書き：符号付きは2の補数、小数は切り捨て、範囲外は例外、"h" 付きは16進として読む
        [Fact]
        public void HexConversionUsesTwosComplementAndTruncates()
        {
            var sbyteNum = NumericClassBase.CreateNumericClass(DataType.SByte);
            // As SByte, FF is 255 read in two's complement: 255 − 256 = −1; the same digits read
            // as Byte stay 255.
            Assert.Equal(-1m, sbyteNum.ParseFromHexa("FF"));
            Assert.Equal(255m, NumericClassBase.CreateNumericClass(DataType.Byte).ParseFromHexa("FF"));
            // 12.7 is truncated to 12, which is 0C padded to the two digits of one byte; −1 as Int
            // fills all eight digits with F.
            Assert.Equal("0C", NumericClassBase.CreateNumericClass(DataType.Byte).ToHexa(12.7m));
            Assert.Equal("FFFFFFFF", NumericClassBase.CreateNumericClass(DataType.Int).ToHexa(-1m));
            // 65536 is one past the UShort maximum of 65535, so it throws instead of producing
            // four hex digits.
            Assert.Throws<OverflowException>(() => NumericClassBase.CreateNumericClass(DataType.UShort).ToHexa(65536m));
            // The h suffix marks hex: 1Fh is 31 with no decimal places, and FF38h as Short is
            // −200, which two decimal places turn into −2.00.
            Assert.Equal(31m, NumericClassBase.CreateNumericClass(DataType.Byte).Parse("1Fh", 0));
            Assert.Equal(-2.00m, NumericClassBase.CreateNumericClass(DataType.Short).Parse("FF38h", 2));
        }

        // 入力コントロール：10進→16進、16進→10進（小数位あり）、範囲外はエラーで値を保つ
        [Fact]
        public void DecimalHexaInputConvertsBothWays()
        {
            using (var input = new ExtDecimalHexaInput())
            {
                // Choosing the type sets the range, here the Short limits; a value set later
                // appears in TextX as four hex digits, 1234 as 04D2 and −1 as FFFF.
                input.DataType = DataType.Short;
                Assert.Equal(32767m, input.MaxValue);
                Assert.Equal(-32768m, input.MinValue);

                input.Value = 1234;
                Assert.Equal("04D2", input.TextX);
                input.Value = -1;
                Assert.Equal("FFFF", input.TextX);
                Assert.False(input.IsError);

                // DataType is assigned again after DecimalPlaces before the range is checked; with
                // two places, the raw Short maximum of 32767 reads as 327.67.
                input.DecimalPlaces = 2;
                input.DataType = DataType.Short;
                Assert.Equal(327.67m, input.MaxValue);
                // Hex text is taken as the raw count: 04D2 is 1234, which two decimal places turn
                // into 12.34.
                input.TextX = "04D2";
                Assert.Equal(12.34m, input.Value);
                Assert.False(input.IsError);
            }
        }

        [Fact]
        public void DecimalHexaInputFlagsOutOfRangeAndKeepsValue()
        {
            using (var input = new ExtDecimalHexaInput())
            {
                input.DataType = DataType.Byte;
                input.Value = 200;
                // 300 is outside Byte's range of 0–255, so the control sets IsError and keeps 200,
                // still shown as C8; the next valid value clears the error.
                input.Value = 300;
                Assert.True(input.IsError);
                Assert.Equal(200m, input.Value);
                Assert.Equal("C8", input.TextX);

                input.Value = 10;
                Assert.False(input.IsError);
                Assert.Equal("0A", input.TextX);
            }
        }

        // 表示ラベル：小数桁が既定（-1）のままでも値を設定でき、小数桁 0 として丸めて表示する
        [Fact]
        public void DecimalHexaLabelShowsAValueWithTheDefaultUnderLen()
        {
            using (var label = new ExtDecimalHexaLabel())
            {
                // 7.6 shows as 8, so the label rounds, unlike ToHexa, which truncated 12.7 to 0C.
                label.Value = 7.6m;
                Assert.False(label.IsError);
                Assert.Equal("8", label.Text);
            }
        }

        // 16進表示で16進文字列を入れると、10進の値もその値になる（古い16進の値に戻らない）
        [Fact]
        public void DecimalHexaInputInHexDisplayTakesTheNewHexText()
        {
            using (var input = new ExtDecimalHexaInput())
            {
                input.DataType = DataType.Short;
                // In hex display the hex text drives the value: entering 04D2 must set Value to
                // 1234 and keep that text as entered.
                input.DisplayType = ExtDecimalHexaInput.DecimalHexaType.Hexa;
                input.TextX = "04D2";
                Assert.Equal("04D2", input.TextX);
                Assert.Equal(1234m, input.Value);
            }
        }

        // 数値欄のスピンボタンを押すと UpDownClick が押す前の値とともに届く（トレース/スクロールのレンジ送りが使う）
        [Fact]
        public void DecimalHexaInputRaisesUpDownClick()
        {
            using (var input = new ExtDecimalHexaInput())
            {
                input.DataType = DataType.Short;
                input.Value = 5;
                Welverix.Framework.Controls.Windows.ExtUpDownEventArgs seen = null;
                // The spin button is pressed on the inner box found by its name numData; the event
                // must carry the value from before the step (5), and Value must move up by one to
                // 6.
                input.UpDownClick += (s, a) => seen = a;
                var box = (ExtUnknownNumberBox)input.Controls.Find("numData", true).First();
                box.UpButton();
                Assert.NotNull(seen);
                Assert.Equal(Welverix.Framework.Controls.Windows.UpDownButton.Up, seen.Button);
                Assert.Equal(5m, seen.BeforeValue);
                Assert.Equal(6m, input.Value);
            }
        }

        // 16進表示で範囲外の値（(Unknown) 表示）のあと、10進表示に切り替えて値が戻り、16進表示に戻すと16進の欄が見える
        [Fact]
        public void DecimalHexaInputShowsTheHexBoxAgainAfterTheErrorClearsInDecimalDisplay()
        {
            using (var input = new ExtDecimalHexaInput())
            {
                input.DataType = DataType.Byte;
                input.DisplayType = ExtDecimalHexaInput.DecimalHexaType.Hexa;
                // 300 is out of Byte range, so the hex display shows the error; switching to
                // decimal display clears IsError, and switching back must make the hexData box
                // visible again.
                input.Value = 300;
                Assert.True(input.IsError);
                input.DisplayType = ExtDecimalHexaInput.DecimalHexaType.Decimal;
                Assert.False(input.IsError);
                input.DisplayType = ExtDecimalHexaInput.DecimalHexaType.Hexa;
                Assert.True(input.Controls.Find("hexData", true).Single().Visible);
            }
        }

        // ポイントデータの入力欄も同じ
        [Fact]
        public void PointDataDecimalHexaInputShowsTheHexBoxAgainAfterTheErrorClearsInDecimalDisplay()
        {
            using (var input = new SS10000.UIParts.ExtDecimalHexaInput_PointData())
            {
                input.DataType = DataType.Byte;
                input.DisplayType = SS10000.UIParts.ExtDecimalHexaInput_PointData.DecimalHexaType.Hexa;
                input.Value = 300;
                Assert.True(input.IsError);
                input.DisplayType = SS10000.UIParts.ExtDecimalHexaInput_PointData.DecimalHexaType.Decimal;
                Assert.False(input.IsError);
                input.DisplayType = SS10000.UIParts.ExtDecimalHexaInput_PointData.DecimalHexaType.Hexa;
                Assert.True(input.Controls.Find("hexData", true).Single().Visible);
            }
        }

        // ポイントデータの数値欄は (Unknown) 表示中に数値の文字列を書いても (Unknown) のまま
        [Fact]
        public void PointDataUnknownNumberBoxKeepsUnknownWhenTextIsWrittenDuringTheError()
        {
            using (var box = new SS10000.UIParts.ExtUnKnownNumberBox_PointData())
            {
                box.IsError = true;
                box.Text = "5";
                Assert.Equal("(Unknown)", box.Text);
            }
        }

        // ビット入力欄（ビットマップのパラメータ編集）：上限より桁の多い入力でも、上限を超える値は受け付けない
        [Fact]
        public void AddressTextboxBitmapRejectsValueAboveMaxValue()
        {
            using (var box = new AddressTextbox())
            {
                // MaxLength 16 lets sixteen digits be typed while MinValue and MaxValue have
                // eight; the first string has the value of 10000000, which is within the limit,
                // and the second moves the 1 one place left, past MaxValue.
                box.TextEditMode = AddressTextbox.EditMode.Bitmap;
                box.MaxLength = 16;
                box.MinValue = "00000000";
                box.MaxValue = "11111111";
                box.Text = "0000000010000000";
                Assert.Equal("0000000010000000", box.Text);
                box.Text = "0000000100000000";
                Assert.NotEqual("0000000100000000", box.Text);
            }
        }

        // 数値欄：5 桁の値が入力欄に収まり、スピンボタンの下に隠れない
        [Fact]
        public void DecimalHexaInputShowsTheWholeValueBesideTheSpinButtons()
        {
            using (var form = new Form())
            {
                var input = new ExtDecimalHexaInput { DataType = DataType.Int, Width = 90 };
                form.Controls.Add(input);
                // The form is shown and DoEvents pumps pending messages, so the child controls
                // have their final bounds before they are measured.
                form.Show();
                input.Value = 12345;
                Application.DoEvents();
                var box = (ExtUnknownNumberBox)input.Controls.Find("numData", true).First();
                Control text = box.Controls.OfType<TextBox>().Single();
                Control spin = box.Controls.Cast<Control>().Single(c => !(c is TextBox));
                // The text box must end at or left of the spin button, and the rendered width of
                // 12345 in its font must fit inside it; the bounds go into the failure message.
                Assert.True(text.Right <= spin.Left, text.Bounds + " " + spin.Bounds);
                Assert.True(TextRenderer.MeasureText("12345", text.Font).Width <= text.Width);
            }
        }

        // Help ▸ Manual：同梱のヘルプページをヘルプ画面で開く
        [Fact]
        public void HelpManualOpensShippedPage()
        {
            string url = Resources_OperatingManual.Manual_Pnl_Communication;
            string baseDir = AppDomain.CurrentDomain.BaseDirectory;
            // The resource URL carries a #fragment, so only the part before # is checked as a file
            // under the base directory.
            Assert.True(File.Exists(Path.Combine(baseDir, url.Split('#')[0])));

            // The current directory is set to that same base directory before WebManager is
            // created and the page is opened.
            Environment.CurrentDirectory = baseDir;
            WebManager.Create();
            using (var owner = new Form())
            {
                owner.Show();
                WebManager.Instance.Exce_HelpPage(owner, url);
                var page = Application.OpenForms.OfType<WebHelpPage>().Single();
                Assert.True(page.Visible);
                Assert.EndsWith("OperatingManual.html#Pnl_Communication", page.Show_Url());
                // Closing the page keeps the help form from staying in Application.OpenForms for
                // later tests.
                WebManager.Instance.Close_WebPage();
            }
        }

        // 文字色の変更：選択中の範囲の一部に色を付けても、選択を戻したあとにその色が残る
        [Fact]
        public void RichTextColourStaysWhenTheSelectionCoversIt()
        {
            using (var form = new Form())
            {
                var box = new Welverix.Framework.Controls.Windows.ExtRichTextBox();
                form.Controls.Add(box);
                form.Show();
                box.Text = "abc def";
                box.Select(0, 7);
                // Colouring characters 0–2 must leave the selection of all seven characters as it
                // was; afterwards 'b' at index 1 reads red and 'e' at index 5 does not.
                box.ChangeForeColor(System.Drawing.Color.Red, 0, 3);
                Assert.Equal(0, box.SelectionStart);
                Assert.Equal(7, box.SelectionLength);
                box.Select(1, 1);
                Assert.Equal(System.Drawing.Color.Red, box.SelectionColor);
                box.Select(5, 1);
                Assert.NotEqual(System.Drawing.Color.Red, box.SelectionColor);
            }
        }

        // 年月選択：テンプレートのプロパティで変えた月ラベルの背景色が、表示される各年のセレクタの月ラベルに出る
        [Fact]
        public void YearMonthSelectorsShowTheTemplateLabelSettings()
        {
            using (var form = new Form())
            {
                var manager = new Welverix.Framework.Controls.Windows.ExtYearMonthRoleSelectorManager();
                manager.RangeYearMonthFrom = new DateTime(2006, 4, 1);
                manager.RangeYearMonthTo = new DateTime(2007, 3, 31);
                // The colour is set on the template label before the manager is added to the form
                // and shown.
                manager.PropertyMonthLabel.BackColor = System.Drawing.Color.Red;
                form.Controls.Add(manager);
                form.Show();
                Application.DoEvents();
                // The range spans two years; searching every child for M04 and M03 must find
                // exactly two labels, one per name across the selectors, and both must be red.
                var months = manager.Controls.Cast<Control>().SelectMany(s => s.Controls.Find("M04", true).Concat(s.Controls.Find("M03", true))).ToArray();
                Assert.Equal(2, months.Length);
                Assert.All(months, m => Assert.Equal(System.Drawing.Color.Red, m.BackColor));
            }
        }

        // 画像コンボボックス：DataSource なしで直接追加した項目も、ImageMember を決めていなくても、その文字列が描かれる
        [Fact]
        public void ImageComboBoxDrawsTheTextOfItemsAddedDirectly()
        {
            using (var combo = new ImageComboBox())
            using (var bitmap = new System.Drawing.Bitmap(120, 20))
            using (var g = System.Drawing.Graphics.FromImage(bitmap))
            {
                // The item is a plain string with no DataSource and no ImageMember; OnDrawItem is
                // protected, so reflection draws item 0 into a white bitmap with a black fore
                // colour.
                combo.Items.Add("MOTOR");
                g.Clear(System.Drawing.Color.White);
                var e = new DrawItemEventArgs(g, combo.Font, new System.Drawing.Rectangle(0, 0, 120, 20), 0, DrawItemState.None, System.Drawing.Color.Black, System.Drawing.Color.White);
                typeof(ImageComboBox).GetMethod("OnDrawItem", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(combo, new object[] { e });
                // Any pixel with a red value below 128 in columns 20 to 119 counts as drawn text;
                // the strip left of x=20 is not searched.
                Assert.Contains(Enumerable.Range(20, 100).SelectMany(x => Enumerable.Range(0, 20).Select(y => bitmap.GetPixel(x, y))), c => c.R < 128);
            }
        }
    }
}
