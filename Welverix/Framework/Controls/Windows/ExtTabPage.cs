/*
 * A TabPage that carries extra values for other code: a title label, a saved object of any type,
 * and a division and code for text binding. None of these change how the page draws or behaves;
 * each is stored and returned as given, with null and empty strings accepted. A components
 * container is created at construction and released when the page is disposed.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;

namespace Welverix.Framework.Controls.Windows
{
    /// <summary>
    /// 機能拡張タブページ
    /// </summary>
    public class ExtTabPage : TabPage, IExtControl, IExtTextBind
    {
        /// <summary>
        /// Created by the constructor, so it is non-null on any constructed page.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // Released only on an explicit dispose; the base dispose runs either way.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }

        /// <summary>
        /// Creates the container that Dispose releases.
        /// </summary>
        public ExtTabPage()
        {
            InitializeComponent();
        }

        private System.Windows.Forms.Label lblTitleLabel = null;
        /// <summary>
        /// タイトルとなるラベルコントロールの取得・設定を行います。
        /// </summary>
        [Description("タイトルとなるラベルコントロールの取得・設定を行います。")]
        public System.Windows.Forms.Label ExtTitleLabel
        {
            get
            {
                return this.lblTitleLabel;
            }
            set
            {
                this.lblTitleLabel = value;
            }
        }

        private object objSave = null;
        /// <summary>
        /// 任意のオブジェクトの取得・設定を行います。
        /// </summary>
        [Description("任意のオブジェクトの取得・設定を行います。")]
        public object ExtSaveObject
        {
            get
            {
                return this.objSave;
            }
            set
            {
                this.objSave = value;
            }
        }

        /// <summary>
        /// Division and code start empty and have no effect on the page's Text within this class.
        /// </summary>
        private String strTextBindDiv = "";
        /// <summary>
        /// テキストプロパティに設定する名称の区分の取得・設定を行います。
        /// </summary>
        [Description("テキストプロパティに設定する名称の区分の取得・設定を行います。")]
        public string ExtTextBindDivision
        {
            get
            {
                return this.strTextBindDiv;
            }
            set
            {
                this.strTextBindDiv = value;
            }
        }

        private String strTextBindCode = "";
        /// <summary>
        /// テキストプロパティに設定する名称のコードの取得・設定を行います。
        /// </summary>
        [Description("テキストプロパティに設定する名称のコードの取得・設定を行います。")]
        public string ExtTextBindCode
        {
            get
            {
                return this.strTextBindCode;
            }
            set
            {
                this.strTextBindCode = value;
            }
        }

    }
}
