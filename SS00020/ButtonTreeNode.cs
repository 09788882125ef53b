/*
 * Describes a tree node used as a button menu item, with an enabled flag, a symbol image and its
 * own button-face information.
 */
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

namespace CalvaVik.SetupSystem.SS00020
{
    /// <summary>
    /// ボタンメニューのアイテム
    /// </summary>
    public class ButtonTreeNode : TreeNode
    {
        /// <summary>
        /// ButtonTreeNodeのインスタンスを初期化します
        /// </summary>
        public ButtonTreeNode()
        {
            // Each node creates its own FaceInfo, and the private setter keeps it from being
            // replaced from outside.
            this.FaceInfo = new ButtonTreeFaceInfo();
            // Enabled starts true to match the DefaultValue attribute on the property.
            this.Enabled = true;
        }

        #region プロパティ

        /// <summary>
        /// 項目の有効状態を設定・取得します。
        /// </summary>
        [Category("ButtonTreeNode"),
            DefaultValue(true),
            Description("項目の有効状態を設定・取得する")]
        public bool Enabled
        {
            get;
            set;
        }

        [Category("ButtonTreeNode"),
            Description("項目に表示するシンボルイメージを設定・取得する")]
        public Image SymbolImage
        {
            get;
            set;
        }

        /// <summary>
        /// ボタンフェイス情報を取得します
        /// </summary>
        [Category("ButtonTreeNode"),
            Browsable(false),
            Description("ボタンフェイス情報管理するオブジェクトを取得する")]
        public ButtonTreeFaceInfo FaceInfo
        {
            get;
            private set;
        }

        #endregion プロパティ
    }
}
