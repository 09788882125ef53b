/*
 * Lets the product's forms and communication classes run inside the test host by putting in place
 * what the product expects to find beside its executable. The static constructor copies
 * libUser32.so next to the loaded product assembly once, before any helper is used. Each test
 * class then copies shipped files into Application.StartupPath, creates ApplicationSettingsManager
 * and, where files are saved, fills in the version. Tests connect a network AxisManager to a local
 * StandInAmplifier port and wait on the message loop with PumpUntil while worker threads report
 * back.
 */
using System;
using System.IO;
using System.Windows.Forms;
using CalvaVik.SetupSystem.SS00070;
using CalvaVik.SetupSystem.SS00090;
using Xunit;

namespace CalvaVik.SetupSystem.Tests
{
    /// <summary>
    /// テストホストで本体を動かす準備。本体は実行ファイルのフォルダ（テストでは SDK の testhost のフォルダ）から設定を読み、
    /// 版数を入口のアセンブリ（本体の exe）から取るので、その二つをテストが与える。
    /// </summary>
    internal static class TestHost
    {
        /// <summary>
        /// User32 のスタンドイン（libUser32.so）を本体 exe の読まれたフォルダ（テストでは影コピー先）に置く。
        /// Mono は DllImport("User32.dll") をそのフォルダに探す（無ければ押しボタンのキー状態の読み取りが例外で落ちる）
        /// </summary>
        static TestHost()
        {
            // The folder comes from the AxisManager assembly's location rather than BaseDirectory,
            // because the test host loads the product from a different folder than the test
            // output.
            string target = Path.Combine(Path.GetDirectoryName(typeof(AxisManager).Assembly.Location), "libUser32.so");
            // The library is copied only when absent, because File.Copy without overwrite throws
            // IOException when the target already exists.
            if (!File.Exists(target))
            {
                File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "libUser32.so"), target);
            }
        }

        /// <summary>条件が成り立つまでメッセージを回す（画面のポーリングスレッドは Invoke で戻ってくる）。時間切れなら false</summary>
        internal static bool PumpUntil(Func<bool> done, int timeoutMs = 8000)
        {
            var watch = System.Diagnostics.Stopwatch.StartNew();
            while (!done())
            {
                // The timeout is checked before each pass, so a condition that never holds returns
                // false after about timeoutMs. The default 8000 ms allows roughly 400 passes of 20
                // ms.
                if (watch.ElapsedMilliseconds > timeoutMs) return false;
                // This runs on the calling UI thread. Without DoEvents, the Invoke calls from
                // worker threads would never be dispatched, and a condition depending on them
                // would never change.
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
            return true;
        }

        /// <summary>出荷するファイル（出力フォルダからの相対パス）を実行ファイルのフォルダへ置く</summary>
        internal static void PlaceShippedFiles(params string[] files)
        {
            foreach (string file in files)
            {
                string target = Path.Combine(Application.StartupPath, file);
                // Existing files are left untouched, so a file placed by an earlier test is not
                // copied again.
                if (!File.Exists(target))
                {
                    // Creates the folder for nested paths such as MotorFiles/MotorVersion.
                    // CreateDirectory does nothing when the folder already exists.
                    Directory.CreateDirectory(Path.GetDirectoryName(target));
                    File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, file), target);
                }
            }
        }

        /// <summary>スタンドインにネットワーク軸としてつなぐ（既定は軸 1）</summary>
        internal static AxisManager Connect(AmpStandIn.StandInAmplifier amp, string axisNo = "1")
        {
            var axis = new AxisManager(axisNo);
            axis.ConnectType = AxisManager.ConnectDeviceType.Network;
            axis.NetworkConnect = "127.0.0.1";
            axis.NetworkPort = amp.Port.ToString();
            axis.Connect();
            // Fails the test at once if the connection did not succeed, instead of letting later
            // requests fail in less clear ways.
            Assert.True(axis.IsConnected);
            return axis;
        }

        /// <summary>保存ファイルの見出しに書く版数。テストホストには入口のアセンブリが無く、読めない</summary>
        internal static void SetApplicationVersion()
        {
            // The version is only set while it is still null, so a value already present is kept.
            if (ApplicationSettingsManager.Instance.ApplicationVersion == null)
            {
                typeof(ApplicationSettingsManager).GetProperty("ApplicationVersion").SetValue(ApplicationSettingsManager.Instance, "001.000");
            }
        }
    }
}
