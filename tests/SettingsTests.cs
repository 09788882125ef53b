/*
 * Checks that DSAmpInfo reads amplifier and setup-address rows from the AmpDescription.db3
 * database named in DataManager.DatabasePath. The first test loads one amplifier row by two codes,
 * then feeds that row's keys into the address load and looks rows up by division and code. The
 * last test shows that the language of parameter names comes from the static
 * SystemConstant.ApplicationCulture when the table is loaded.
 */
using System;
using System.Globalization;
using System.IO;
using CalvaVik.SetupSystem.SS00000;
using CalvaVik.SetupSystem.SS00010;
using CalvaVik.SetupSystem.SS00080;
using Xunit;

namespace CalvaVik.SetupSystem.Tests
{
    public class SettingsTests
    {
        /// <summary>
        /// xUnit builds a new instance for every test, so this static path is set again before each
        /// one.
        /// </summary>
        public SettingsTests()
        {
            // ビルドが Database/AmpDescription.sql から作り、テストの出力フォルダへコピーしたもの
            DataManager.DatabasePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Database", "AmpDescription.db3");
        }

        [Fact]
        public void AmpInfoOfStandInModelGivesAddressRowsBySelectRow()
        {
            var ampInfo = new DSAmpInfo();
            // Assert.Single below fails unless the codes "0096" and "0001" match exactly one
            // amplifier row.
            ampInfo.LoadTBL_010_Amp("0096", "0001");
            var amp = Assert.Single(ampInfo.TBL_010_Amp);
            // The address rows are keyed by the amplifier row's PatternCode, AmpMainID and
            // AmpSubID, so this call needs the row loaded above.
            ampInfo.LoadTBL_500_SetupApplicationAddress(amp.PatternCode, amp.AmpMainID, amp.AmpSubID, 0, string.Empty, 0, string.Empty);
            var table = ampInfo.TBL_500_SetupApplicationAddress;

            // アンプ型式（区分 100 コード 010）: アドレスとパラメータ定義（メモリマップ経由）
            var row = table.SelectRow(DatabaseConstants.AppDivision.AmpInfo, DatabaseConstants.AppCode.AmpInfo.AmpModel);
            Assert.NotNull(row);
            Assert.Equal(0x2000, row.Address);
            Assert.Equal("16", row.DataLen);
            Assert.Equal(DatabaseConstants.DataType.String, row.DataTypeCode);
            // SelectAddress returns only the address of the row that SelectRow would find for the
            // same division and code.
            Assert.Equal(0x2010, table.SelectAddress(DatabaseConstants.AppDivision.AmpInfo, DatabaseConstants.AppCode.AmpInfo.AmpSerialNo));

            // 無い区分・コードは null と負のアドレス
            Assert.Null(table.SelectRow(DatabaseConstants.AppDivision.WarningInfo, "999"));
            // A missing pair gives a negative address instead of an exception, so callers must
            // check the sign before using it.
            Assert.True(table.SelectAddress(DatabaseConstants.AppDivision.WarningInfo, "999") < 0);
            Assert.True(DSWarningInfo.HasWarningInfo(amp, table));
            Assert.False(table.IsSupportSafetyModule());
        }

        [Fact]
        public void UnknownAmpLoadsNoRows()
        {
            var ampInfo = new DSAmpInfo();
            // An unmatched sub code leaves the table empty and raises no error.
            ampInfo.LoadTBL_010_Amp("0096", "0099");
            Assert.Equal(0, ampInfo.TBL_010_Amp.Count);
        }

        [Fact]
        public void ParameterNameFollowsApplicationLanguage()
        {
            // ApplicationCulture is global state, so it is restored in finally to keep this
            // language from leaking into other tests.
            CultureInfo previous = SystemConstant.ApplicationCulture;
            try
            {
                // en-US は TBL_001_Language で言語コード 1
                SystemConstant.ApplicationCulture = new CultureInfo("en-US");
                var ampInfo = new DSAmpInfo();
                ampInfo.LoadTBL_500_SetupApplicationAddress("0096", "0001", 0, string.Empty, 0, string.Empty);
                var row = ampInfo.TBL_500_SetupApplicationAddress.SelectRow("100", "010");
                Assert.Equal("Amplifier model", row.ParameterName);

                // 名称の無い言語では名称は DBNull（型付きで読むと StrongTypingException）
                SystemConstant.ApplicationCulture = new CultureInfo("de-DE");
                // The table has to be loaded again on the same instance; the culture is applied at
                // load time, and the existing rows keep the English name.
                ampInfo.LoadTBL_500_SetupApplicationAddress("0096", "0001", 0, string.Empty, 0, string.Empty);
                row = ampInfo.TBL_500_SetupApplicationAddress.SelectRow("100", "010");
                Assert.True(row.IsParameterNameNull());
                Assert.Throws<System.Data.StrongTypingException>(() => row.ParameterName);
            }
            finally
            {
                SystemConstant.ApplicationCulture = previous;
            }
        }
    }
}
