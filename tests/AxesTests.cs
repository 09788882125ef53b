using System;
using System.IO;
using System.Linq;
using CalvaVik.SetupSystem.SS00000;
using CalvaVik.SetupSystem.SS00010;
using CalvaVik.SetupSystem.SS00070;
using CalvaVik.SetupSystem.SS00081;
using CalvaVik.SetupSystem.SS00090;
using CalvaVik.SetupSystem.SS00091;
using CalvaVik.SetupSystem.SS00100.Utils;
using Xunit;

namespace CalvaVik.SetupSystem.Tests
{
    /// <summary>
    /// xUnit runs classes with the same collection name, such as CommunicationTests, one after
    /// another, so these tests never overlap them.
    /// </summary>
    [Collection("Communication")]
    public class AxesTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so this setup runs before every test; the
        /// database path and the placed files must be ready before Create reads them.
        /// </summary>
        public AxesTests()
        {
            DataManager.DatabasePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Database", "AmpDescription.db3");
            // ApplicationSettingsManager は実行ファイルの隣の setup.config と MotorFiles/MotorVersion を読む。
            // dotnet test の実行ファイルは SDK の testhost なので、無ければテストの出力フォルダからそこへ置く。
            TestHost.PlaceShippedFiles("setup.config", Path.Combine("MotorFiles", "MotorVersion"));
            ApplicationSettingsManager.Create();
        }

        private static AxisManager NetworkAxis(AmpStandIn.StandInAmplifier amp)
        {
            var axis = new AxisManager("1");
            axis.ConnectType = AxisManager.ConnectDeviceType.Network;
            axis.NetworkConnect = "127.0.0.1";
            axis.NetworkPort = amp.Port.ToString();
            return axis;
        }

        [Fact]
        public void ConnectReadsParameterTableAndWrittenValueReadsBack()
        {
            using (var amp = new AmpStandIn.StandInAmplifier(0).Start())
            {
                AxisManager axis = NetworkAxis(amp);
                axis.Connect();
                try
                {
                    Assert.True(axis.IsConnected);
                    Assert.Equal("00960001", axis.AmpId);
                    Assert.Equal(AmpStandIn.StandInAmplifier.AmpModel, axis.AmpModel);
                    Assert.Equal(AmpStandIn.StandInAmplifier.MotorModel, axis.MotorModel);

                    // 全パラメータの読み出し（アドレス順にまとめて読む）
                    DSParameter.TBL_ParameterInfoDataTable table = ParamUtils.CreateLoadParameters(null, axis, null, "read");
                    // The table must hold one row per memory-map address of this amplifier; the
                    // two ? placeholders take "0096" and "0001" in order, and the rows land in
                    // table "m".
                    var map = new System.Data.DataSet();
                    new DataManager().ExecuteSelectSQL("SELECT Address FROM TBL_100_MemoryMap WHERE AmpMainID = ? AND AmpSubID = ?", map, "m", "0096", "0001");
                    Assert.Equal(map.Tables["m"].Rows.Count, table.Count);
                    Assert.All(table, row => Assert.False(row.IsNowValueNull()));

                    // 速度ループ積分時定数（アドレス 4, 小数点以下 1 桁）に 12.5 を書き、読み返す
                    DSParameter.TBL_ParameterInfoRow tvi = axis.ParameterTable.DSParameter.SelectRow(4);
                    // The write reports success as a bool, and the value read back must equal 12.5
                    // exactly, so the one decimal place survives the round trip.
                    Assert.True(AxisUtils.WriteParameterValue(axis.AxisNumber, tvi, 12.5m));
                    Assert.Equal(12.5m, AxisUtils.ReadParameterValue(axis.AxisNumber, tvi));
                }
                finally
                {
                    axis.DisConnect();
                }
                Assert.False(axis.IsConnected);
            }
        }
        [Fact]
        public void SavedProjectReopensWithItsAxisAndDataFiles()
        {
            // A GUID in "N" format (32 hex digits without hyphens) gives each run its own folder;
            // finally deletes it recursively together with the DATA tree that the save writes.
            string folder = Path.Combine(Path.GetTempPath(), "axes-project-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            try
            {
                var project = new ProjectManager();
                project.ProjectName = "Line 3";
                var axis = new AxisManager("1");
                axis.AxisName = "Feeder";
                axis.ConnectType = AxisManager.ConnectDeviceType.Network;
                axis.NetworkConnect = "127.0.0.1";
                axis.NetworkPort = "60000";
                // AxisInfo is keyed by AxisNo, which holds the "1" given to the constructor; the
                // reopened project is read back with that same key.
                project.AxisInfo.Add(axis.AxisNo, axis);

                // 機能画面が作るデータファイル: テンポラリの DATA/<区分>/<軸> に置き、プロジェクトの一覧へ登録する
                string dataDir = project.GetTempFilePath(SystemConstant.FILE_KBN.Parameter, "1");
                Directory.CreateDirectory(dataDir);
                File.WriteAllText(Path.Combine(dataDir, "gain.ap1"), "FILE_KBN:Parameter");
                project.DataFileInfo.Add(new DataFileInfo(SystemConstant.FILE_KBN.Parameter, "gain.ap1", "1"));

                string file = Path.Combine(folder, "line3.prj");
                // Saving must clear IsChanged and copy the temporary data file into
                // DATA/Parameter/1 beside the project file.
                project.Save(file, true);
                Assert.False(project.IsChanged);
                Assert.True(File.Exists(Path.Combine(folder, "DATA", "Parameter", "1", "gain.ap1")));

                var reopened = new ProjectManager(file);
                Assert.Equal("Line 3", reopened.ProjectName);
                Assert.Equal(file, reopened.FilePath);
                AxisManager loaded = reopened.AxisInfo["1"];
                Assert.Equal("Feeder", loaded.AxisName);
                Assert.Equal(AxisManager.ConnectDeviceType.Network, loaded.ConnectType);
                Assert.Equal("127.0.0.1", loaded.NetworkConnect);
                Assert.Equal("60000", loaded.NetworkPort);
                DataFileInfo data = Assert.Single(reopened.DataFileInfo.GetFiles(SystemConstant.FILE_KBN.Parameter));
                Assert.Equal("gain.ap1", data.FILE_NAME);
                // After the reopen, the data file must also be back under the reopened project's
                // own temporary path.
                Assert.True(File.Exists(Path.Combine(reopened.GetTempFilePath(SystemConstant.FILE_KBN.Parameter, "1"), "gain.ap1")));
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }

        /// <summary>
        /// Each axis registers its file on its own DataFile list, so the test shows that skipping
        /// axis 2 on load does not hand its file to axis 1.
        /// </summary>
        [Fact]
        public void NetworkAxisDroppedWithoutNetworkSupportLeavesItsFilesOffTheAxisBefore()
        {
            string folder = Path.Combine(Path.GetTempPath(), "axes-project-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            // NetworkSupport is on the shared settings instance, so its value is kept here and put
            // back in finally for later tests.
            bool networkSupport = ApplicationSettingsManager.Instance.NetworkSupport;
            try
            {
                var project = new ProjectManager();
                var serial = new AxisManager("1");
                serial.ConnectType = AxisManager.ConnectDeviceType.Serial;
                serial.COMPort = "COM1";
                serial.Baudrate = ApplicationSettingsManager.Instance.DefaultBaudrate;
                project.AxisInfo.Add(serial.AxisNo, serial);
                var network = new AxisManager("2");
                network.ConnectType = AxisManager.ConnectDeviceType.Network;
                network.NetworkConnect = "127.0.0.1";
                network.NetworkPort = "60000";
                project.AxisInfo.Add(network.AxisNo, network);
                foreach (var a in new[] { serial, network })
                {
                    string dataDir = project.GetTempFilePath(SystemConstant.FILE_KBN.Parameter, a.AxisNo);
                    Directory.CreateDirectory(dataDir);
                    File.WriteAllText(Path.Combine(dataDir, "gain" + a.AxisNo + ".ap1"), "FILE_KBN:Parameter");
                    a.DataFile.Add(new DataFileInfo(SystemConstant.FILE_KBN.Parameter, "gain" + a.AxisNo + ".ap1", a.AxisNo));
                }
                string file = Path.Combine(folder, "mixed.prj");
                project.Save(file, true);

                // ネットワーク非対応で開くと軸 2 は読み飛ばされ、そのファイルを軸 1 へ付けない
                ApplicationSettingsManager.Instance.NetworkSupport = false;
                // The save above ran with the original setting; only the reopen sees network
                // support switched off.
                var reopened = new ProjectManager(file);
                Assert.False(reopened.AxisInfo.ContainsKey("2"));
                DataFileInfo kept = Assert.Single(reopened.AxisInfo["1"].DataFile.GetAllFiles());
                Assert.Equal("gain1.ap1", kept.FILE_NAME);
            }
            finally
            {
                ApplicationSettingsManager.Instance.NetworkSupport = networkSupport;
                Directory.Delete(folder, true);
            }
        }

        /// <summary>
        /// AxisList relays Change events of the axes it holds; after Remove the relay must stop, so
        /// renaming the removed axis leaves the count at 1.
        /// </summary>
        [Fact]
        public void AxisRemovedFromTheListNoLongerReportsItsChangesThroughIt()
        {
            var list = new AxisList();
            int changes = 0;
            // Counting only Change actions keeps events of other actions, such as any raised by
            // the add or the remove, out of the count.
            list.ProjectDataChanged += (sender, e) => { if (e.Action == ProjectDataChangedEventArgs.DataChangedAction.Change) changes++; };
            var axis = new AxisManager("1");
            list.Add("1", axis);
            axis.AxisName = "X";
            Assert.Equal(1, changes);

            list.Remove("1");
            axis.AxisName = "Y";
            Assert.Equal(1, changes);
        }

        /// <summary>
        /// 接続：セーフティモジュールでは抑止一覧の機能が非対応、通常のアンプではバックアップもアンプの応答どおり対応
        /// </summary>
        [Fact]
        public void ConnectSuppressesTheSafetyModuleListOnlyOnASafetyModule()
        {
            using (var amp = new AmpStandIn.StandInAmplifier(0, 1, AmpStandIn.StandInAmplifier.SafetyModuleAxis).Start())
            {
                AxisManager axis = TestHost.Connect(amp);
                AxisManager safety = TestHost.Connect(amp, "2");
                try
                {
                    Assert.True(axis.SupportFunctionStatus.Backup);
                    Assert.True(axis.SupportFunctionStatus.Recover);
                    Assert.True(safety.IsSafetyModule);
                    Assert.False(safety.SupportFunctionStatus.Recover);
                    Assert.False(safety.SupportFunctionStatus.VelocityJog);
                }
                finally
                {
                    safety.DisConnect();
                    axis.DisConnect();
                }
            }
        }

        /// <summary>
        /// 可変小数点の情報：小数点位置の行（数値 02）と単位の行（コード・マスタ数値 10）から小数点位置をアンプから読む
        /// </summary>
        [Fact]
        public void VariableNumberInfoAcceptsAUnitRowOfTheCodeMasterType()
        {
            using (var amp = new AmpStandIn.StandInAmplifier(0).Start())
            {
                AxisManager axis = TestHost.Connect(amp);
                try
                {
                    var ds = new SS00080.DSAmpInfo();
                    ds.LoadTBL_010_Amp("0096", "0001");
                    var addr = ds.TBL_500_SetupApplicationAddress;
                    // Rows.Add fills columns by position: the first row is the decimal-position
                    // row ("02"), the second is the code-master unit row ("10"), with nulls in its
                    // later columns up to the "140".
                    addr.Rows.Add("0096", "0001", "100", "100", AmpStandIn.StandInAmplifier.AddrStatusHistoryCount, "1", "02");
                    addr.Rows.Add("0096", "0001", "100", "110", AmpStandIn.StandInAmplifier.AddrStatusHistoryLast, "1", "10",
                        null, null, null, null, null, null, "140");

                    // The method is private, so reflection calls it with the amp table, the
                    // address table and the keys "100" and "110", which match the third and fourth
                    // values of the unit row.
                    object info = typeof(AxisManager).GetMethod("GetVariableNumberInfo", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                        .Invoke(axis, new object[] { ds.TBL_010_Amp, addr, "100", "110" });
                    Assert.NotNull(info);
                    Assert.Equal((byte)AmpStandIn.StandInAmplifier.StatusHistoryRecords, info.GetType().GetField("DecimalPlaces").GetValue(info));
                }
                finally
                {
                    axis.DisConnect();
                }
            }
        }
    }
}
