/*
 * Checks small shared helpers on their own: hex text to and from scaled numbers, joining and
 * splitting a CSV line, adding a missing element to an XML settings file, and fitting an image
 * rectangle inside an area. Test parallelization is turned off for the whole assembly so that
 * classes sharing the communication and settings singletons never run at the same time.
 */
using System;
using CalvaVik.SetupSystem.SS00001;
using Xunit;

// 通信・設定のシングルトンを共有するので、テストは順に走らせる
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CalvaVik.SetupSystem.Tests
{
    public class FoundationTests
    {
        [Fact]
        public void HexTextRoundTripsThroughSignedAndScaledValues()
        {
            // FF38 read as a signed 16-bit value is -200, and a scale of 2 decimal places gives
            // -2.00; read as unsigned it is 65336, which gives 653.36.
            Assert.Equal(-2.00m, ConvertUtil.ToNumber("FF38", 2, true));
            Assert.Equal(653.36m, ConvertUtil.ToNumber("FF38", 2, false));
            // Converting back with the same scale and signedness and a width of 2 bytes must give
            // the same four hex characters.
            Assert.Equal("FF38", System.Text.Encoding.ASCII.GetString(ConvertUtil.ToBytes(-2.00m, 2, true, 2)));
            // Three hex characters do not make a whole number of bytes, so this conversion is
            // expected to throw ArgumentException.
            Assert.Throws<ArgumentException>(() => ConvertUtil.ToNumber("FFF", 0, false));
        }

        [Fact]
        public void CsvLineSplitsBackIntoTheValuesItWasMadeOf()
        {
            // Each value is a case the quoting has to survive: a comma, embedded double quotes,
            // leading and trailing spaces, and single quotes at the end or around the text.
            string[] values = { "Pn100", "a,b", "say \"hi\"", " padded ", "5'", "'quoted'" };
            string line = CsvUtils.CreateCsvLine(true, values);
            Assert.Equal(values, CsvUtils.SplitCsvValue(line));
        }

        // 設定ファイル（configuration 以下）にまだ無い値を保存すると、その要素ができて読み返せる
        [Fact]
        public void SavingAMissingParameterAddsItToTheFile()
        {
            string file = System.IO.Path.GetTempFileName();
            try
            {
                System.IO.File.WriteAllText(file, "<configuration><error-log><file><iswrite>false</iswrite></file></error-log></configuration>");
                Welverix.Framework.Common.AppParamsManager.SaveParameter(file, "error-log/file/pathname", "error.log");
                var read = Welverix.Framework.Common.AppParamsManager.ReadAllParameters(file);
                Assert.Equal("error.log", read["error-log/file/pathname"]);
                // The sibling element that was already there must still be present after the new
                // path is added.
                Assert.Equal("false", read["error-log/file/iswrite"]);
            }
            finally
            {
                System.IO.File.Delete(file);
            }
        }

        [Fact]
        public void ImageLargerThanItsAreaAndOfTheSameShapeIsShrunkToFitInside()
        {
            // 24x24 のアイコンを 16x16 の枠へ: 縦横の比が同じでも枠に収まるように縮める
            var area = new System.Drawing.Rectangle(10, 20, 16, 16);
            // Both helpers must return the area itself: scaling 24x24 by 16/24 gives 16x16, which
            // fills the area exactly, so the offset stays at (10, 20).
            Assert.Equal(area, SS00001.Extensions.RectangleExtension.GetInboundCenter(area, 24, 24));
            Assert.Equal(area, SS00001.Extensions.RectangleExtension.GetAlignedInbound(area, 24, 24, System.Drawing.ContentAlignment.MiddleCenter));
        }
    }
}
