/*
 * Registers an xUnit hook for the whole assembly that runs after every test, waits briefly, and
 * then closes each message box form that is still open and has a window handle.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit.Sdk;

// テストホストにはメッセージボックスに答える人がいない
[assembly: CalvaVik.SetupSystem.Tests.CloseStrayMessageBoxes]

namespace CalvaVik.SetupSystem.Tests
{
    /// <summary>
    /// 通信層は通信エラーをプールスレッドのメッセージボックスで非同期に知らせる（CommunicationThreadManager.EntryError）。
    /// エラーを起こすテストの後に残ったボックスは誰も閉じず、開いたままだと Mono の X11 ドライバが次のテストの画面作成を止める。
    /// テストは自分の答えるボックスにテスト中に答えるので、テストの後に開いているボックスはそのスレッドで閉じる。
    /// </summary>
    [AttributeUsage(AttributeTargets.Assembly)]
    public sealed class CloseStrayMessageBoxesAttribute : BeforeAfterTestAttribute
    {
        public override void After(MethodInfo methodUnderTest)
        {
            System.Threading.Thread.Sleep(100);   // エラー通知はプールスレッドで少し遅れて出る
            // ToList takes a snapshot, because closing a form removes it from
            // Application.OpenForms while the loop is still running.
            foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm" && f.IsHandleCreated).ToList())
            {
                // Invoke runs Close on the thread that created the box, which may be a pool thread
                // rather than the test thread.
                box.Invoke(new Action(box.Close));
            }
        }
    }
}
