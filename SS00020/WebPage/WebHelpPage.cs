/*
 * Shows an HTML help page in a WebBrowser, in a form without a taskbar button that is owned by the
 * caller's window. WebPage_Show stores the URL, splits off any "#" anchor, navigates, and shows
 * the form only if it is not visible yet. Calling it again therefore reuses the same window.
 */
using System;
using System.Windows.Forms;

namespace CalvaVik.SetupSystem.SS00020.WebPage
{
    /// <summary>
    /// ヘルプページ（HTMLマニュアル）表示画面
    /// </summary>
    public class WebHelpPage : Form
    {
        private readonly WebBrowser dBrowser;

        /// <summary>
        /// 表示中のURL（フラグメント付き）
        /// </summary>
        private string showUrl = string.Empty;

        public WebHelpPage()
        {
            this.dBrowser = new WebBrowser();
            this.dBrowser.Dock = DockStyle.Fill;
            this.Controls.Add(this.dBrowser);
            this.ClientSize = new System.Drawing.Size(800, 600);
            this.StartPosition = FormStartPosition.CenterParent;
            this.ShowInTaskbar = false;
        }

        /// <summary>
        /// 表示中のURLを取得する
        /// </summary>
        public string Show_Url()
        {
            return this.showUrl;
        }

        /// <summary>
        /// 指定URLのページを owner の子画面として表示する
        /// </summary>
        public void WebPage_Show(IWin32Window owner, string url)
        {
            // The full string, anchor included, is stored before navigation, so Show_Url returns
            // exactly what the caller passed.
            this.showUrl = url;
            // ファイルパスと "#" 以降（ページ内の位置）を分けて URI にする
            int sharp = url.IndexOf('#');
            // The part before "#" must be an absolute URI or file path, or the Uri constructor
            // throws. UriBuilder.Fragment adds the "#" back itself, so only the text after it is
            // passed.
            var uri = new UriBuilder(new Uri(sharp < 0 ? url : url.Substring(0, sharp)));
            uri.Fragment = (sharp < 0) ? string.Empty : url.Substring(sharp + 1);
            this.dBrowser.Navigate(uri.Uri);
            // Show(owner) is used only the first time. After that the form is just brought to the
            // front.
            if (!this.Visible)
            {
                this.Show(owner);
            }
            this.Activate();
        }
    }
}
