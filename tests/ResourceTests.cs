/*
 * Checks the resource lookups the program relies on: message text by ID, including nested
 * placeholder filling and message types. It also checks the file-kind names that
 * CommonUtil.MakeFileFilter joins into a dialog filter, and the status texts keyed by a response
 * code. Unknown IDs and codes give a fixed text or null rather than an exception.
 */
using System.Globalization;
using System.Threading;
using CalvaVik.SetupSystem.SS00000;
using CalvaVik.SetupSystem.SS00001;
using CalvaVik.SetupSystem.SS00002;
using Xunit;

namespace CalvaVik.SetupSystem.Tests
{
    public class ResourceTests
    {
        [Fact]
        public void MessageLookupFillsReplacementsAndKeepsBracesWithoutThem()
        {
            // CurrentUICulture belongs to the thread, so it is saved here and put back in finally;
            // other tests on this thread are then unaffected.
            var saved = Thread.CurrentThread.CurrentUICulture;
            try
            {
                // The program sets its UI culture from the Locale setting; the neutral messages must still be found.
                Thread.CurrentThread.CurrentUICulture = new CultureInfo("ja-JP");

                // The communication error nests the error-code text inside the axis message, as 027 builds it.
                string detail = MessageManager.GetMessage("MSG_00050_W100", "1", "03", MessageManager.GetMessage("MSG_00050_W113"));
                // The inner texts are already filled, so the outer message takes them as plain
                // replacements. The assertions show that no brace is left anywhere in the result.
                string msg = MessageManager.GetMessage("MSG_00050_E001", "A", detail);
                Assert.Contains("axis A", msg);
                Assert.Contains("03", msg);
                Assert.DoesNotContain("{", msg);

                // With no replacement values, a placeholder such as {0} is kept as literal text
                // instead of being removed.
                Assert.Contains("{0}", MessageManager.GetMessage("MSG_W039"));
                // An unknown ID returns this fixed text with the ID in it, and the extra argument
                // is ignored.
                Assert.Equal("Not Found Message [ID : MSG_X999]", MessageManager.GetMessage("MSG_X999", "a"));
                Assert.Equal(MessageManager.MessageType.OKCancel, MessageManager.GetMessageType("MSG_01000_C002"));
                Assert.Equal(MessageManager.MessageType.Error, MessageManager.GetMessageType("MSG_E000"));
            }
            finally
            {
                Thread.CurrentThread.CurrentUICulture = saved;
            }
        }

        [Fact]
        public void EveryFileKindHasANameThatBuildsADialogFilter()
        {
            foreach (SystemConstant.FILE_KBN kbn in System.Enum.GetValues(typeof(SystemConstant.FILE_KBN)))
            {
                // FILE_NAME is indexed by the enum's integer value, so every value needs an entry.
                // "|" is not allowed because it separates the parts of a dialog filter.
                string name = SystemConstant.FILE_NAME[(int)kbn];
                Assert.False(string.IsNullOrEmpty(name), kbn.ToString());
                Assert.DoesNotContain("|", name);
            }

            string filter = CommonUtil.MakeFileFilter(new[] { SystemConstant.FILE_KBN.Project, SystemConstant.FILE_KBN.All });
            // Worked example: Project maps to FILE_NAME[1] and All to FILE_NAME[0]. Each kind
            // becomes "name(pattern)|pattern", and the kinds are joined with "|" in the order
            // passed.
            Assert.Equal(SystemConstant.FILE_NAME[1] + "(*.prj)|*.prj|" + SystemConstant.FILE_NAME[0] + "(*.*)|*.*", filter);
        }

        [Fact]
        public void StatusTextIsFoundByResponseCodeAndMissingForUnknownCodes()
        {
            Assert.NotNull(ApplicationResourceManager.GetString("SS00000_1" + "07"));
            // A code without an entry yields null, not an exception.
            Assert.Null(ApplicationResourceManager.GetString("SS00000_1" + "99"));
            // The extra argument is formatted into the status text.
            Assert.Contains("3", ApplicationResourceManager.GetString("SS00000_001", "3"));
        }
    }
}
