using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using CalvaVik.SetupSystem.SS00070;
using CalvaVik.SetupSystem.SS00081;
using CalvaVik.SetupSystem.SS00090;
using CalvaVik.SetupSystem.SS00100;
using CalvaVik.SetupSystem.SS00100.Utils;
using CalvaVik.SetupSystem.SS00200;
using CalvaVik.SetupSystem.SS00200.ConversionType;
using Xunit;

namespace CalvaVik.SetupSystem.Tests
{
    /// <summary>パラメータ変換（SS02100 画面と SS00200 の変換規則）</summary>
    [Collection("Communication")]
    public class ConversionTests : IConversionResultCollector
    {
        private readonly Dictionary<int, ConversionResultItem> items = new Dictionary<int, ConversionResultItem>();

        public Dictionary<int, ConversionResultItem> ResultItems { get { return items; } }

        public ConversionTests()
        {
            // データベースと設定の準備は軸のテストと同じ
            new AxesTests();
        }

        private static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        private static string TempFile(string ext)
        {
            return Path.Combine(Path.GetTempPath(), "conv-" + Guid.NewGuid().ToString("N") + "." + ext);
        }

        /// <summary>軸の全パラメータをパラメータファイルに保存する（パラメータ編集画面の保存と同じ ParameterFileManager で）</summary>
        private static string SaveAxisParameters(AxisManager axis)
        {
            string path = TempFile("ap1");
            DSParameter.TBL_ParameterInfoDataTable table = ParamUtils.CreateLoadParameters(null, axis, null, "read");
            var file = new ParameterFileManager { AmpID = axis.AmpId, AmpType = axis.AmpModel, MotorType = axis.MotorModel };
            file.Open(path, false);
            using (var bar = new SS00030.FrmProcessBar())
            {
                file.Save(bar, 1, (DSParameter)table.DataSet, axis.AxisNo);
            }
            file.Close();
            return path;
        }

        [Fact]
        public void OfflineRulesFromFileCalcDefaultBitPositionAndAmpValueConvertTheLoadedMap()
        {
            var conv = new DSConversion();
            conv.LoadTBL_050_ConversionMap("0096", "0001", "0096", "0001");
            conv.LoadTBL_ConversionConditions();
            conv.DecomposeString("01", "0096", "0001");
            Assert.Equal(8, conv.TBL_050_ConversionMap.Count);
            var values = new Dictionary<int, string>();
            var t = new ParameterTable("01", "00960001", 0, 0x3FF, 1, 0, "", 0, "");
            t.Load();
            foreach (DSParameter.TBL_ParameterInfoRow r in t.DSParameter.TBL_ParameterInfo) { if (!r.IsParameterCodeNull() && r.AreaKbn == 1) r.NowValue = "0008"; }
            foreach (DSConversion.TBL_050_ConversionMapRow m in conv.TBL_050_ConversionMap)
            {
                var row = t.DSParameter.SelectRow(m.Address);
                items[m.Address] = new ConversionResultItem();
                var dict = new ConversionManager(this, m, row, t.DSParameter, t.DSParameter, conv, null).CreateConversionDictionary();
                var st = ConversionBase.ConversionState.NomalConversion;
                values[m.Address] = dict[m.ConversionType].ParamConvert(ref st);
            }
            Assert.Equal("0008", values[0]);    // 2 ファイルの値（条件1: アドレス "0"）
            Assert.Equal("0010", values[2]);    // 3 演算 8 x 2（条件2: "00960002:8,2" のうち変換先に当てはまるキーなしの 2）
            Assert.Equal("FFFB", values[8]);    // 6 デフォルト値 -5（符号付き 2 バイト）
            Assert.Equal("0001", values[10]);   // 8 ビット位置 3（条件5: アンプIDの項目 "00960001:A"）
            Assert.Equal("0008", values[14]);   // 1 アンプの値（オフラインでは変換先の値のまま）
        }

    }
}
