/*
 * Keeps one shared help window for showing manual pages stored under the working directory. Create
 * must run before Instance is used, because Instance returns null until then. Exce_HelpPage splits
 * a link into a file path and an anchor and passes them to Exce_WebPage. Exce_WebPage checks that
 * the file exists, then reuses the open window, brings it to the front, or rebuilds it when the
 * owner changes.
 */
using System;
using System.Linq;
using System.Text;
using CalvaVik.SetupSystem.SS00002;
using CalvaVik.SetupSystem.SS00000;
using System.Windows.Forms;
using CalvaVik.SetupSystem.SS00020.WebPage;
using System.IO;

namespace CalvaVik.SetupSystem.SS00510
{
    public class WebManager : IDisposable
    {
        #region SingleTon

        private static object syncRoot = new Object();
        private static volatile WebManager singleton = null;

        public static void Create()
        {
            lock (syncRoot)
            {
                // Repeated calls to Create keep the first instance and do not replace it.
                if (singleton == null)
                {
                    singleton = new WebManager();
                }
            }
        }

        ~WebManager()
        {
            this.Dispose();
        }

        public static WebManager Instance
        {
            get
            {
                return singleton;
            }
        }
        #endregion

        /// <summary>
        /// This is read once, when the singleton is built, so later changes to the current
        /// directory do not affect where manuals are looked up.
        /// </summary>
        private string DirectoryPath = Environment.CurrentDirectory;
        WebHelpPage webpage;

        public void Exce_WebPage(IWin32Window owner, string path)
        {
            Exce_WebPage(owner, path, string.Empty);
        }

        public void Exce_HelpPage(IWin32Window owner, string url)
        {
            // For example, "a.htm#sec2" gives path "a.htm" and fragment "sec2". In "a.htm#x#y",
            // the text after the second '#' is dropped.
            string[] url_array = url.Split('#');

            string path = url_array[0];
            string flagment = (url_array.Count() > 1) ? url_array[1] : string.Empty;

            Exce_WebPage(owner, path, flagment);
        }

        /// <summary>
        /// This is the owner of the page shown last. A different owner forces the window to be
        /// closed and created again.
        /// </summary>
        private IWin32Window old_owner;

        public void Exce_WebPage(IWin32Window owner, string path, string flagment)
        {
            if (null == owner || null == path)
            {
                return;
            }

            string url = StringValue_check(DirectoryPath) + path;
            if (false == File.Exists(url))
            {
                // マニュアルファイルが存在しません。
                MessageBox.Show(MessageManager.GetMessage("MSG_E006"), SS00000.ApplicationResourceManager.GetString("SS00000_000"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // The '#' is added even when the fragment is empty, so a plain page gives a URL that
            // ends in '#'.
            string set_url = url + "#" + flagment;

            // 表示をまだしていないかもしくは破棄されていた場合
            if (true == isPageExecutable())
            {
                webpage = new WebHelpPage();
            }
            else if (owner != old_owner)
            {
                // Ownerが変わった場合は親画面を書き換えるために一度閉じて作り直す
                webpage.Close();
                webpage = new WebHelpPage();
            }
            else if (set_url == webpage.Show_Url())
            {
                // すでに同じ画面を開いていたら現在開いているページを
                // 最前面に引き出すだけで終了となる
                webpage.Activate();
                return;
            }

            old_owner = owner;

            // 遷移前に非表示にしておく
            webpage.Visible = false;
            webpage.WebPage_Show(owner, set_url);
        }

        public void Close_WebPage()
        {
            if (null != webpage)
            {
                webpage.Close();
            }
        }

        public void Dispose()
        {
            if (null != webpage)
            {
                webpage.Dispose();
                webpage = null;
            }
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// For example, "C:\App" becomes "C:\App\". A value that already ends with the separator is
        /// returned unchanged.
        /// </summary>
        private string StringValue_check(string value)
        {
            // 区切り文字は実行環境のもの（Windows は "\"）
            string separator = Path.DirectorySeparatorChar.ToString();
            if (false == value.EndsWith(separator))
            {
                value = value + separator;
            }
            return value;
        }

        /// <summary>
        /// Returns true when no usable window exists and a new one must be created.
        /// </summary>
        private bool isPageExecutable()
        {
            if (null == webpage || true == webpage.IsDisposed)
            {
                return true;
            }

            return false;
        }
    }
}
