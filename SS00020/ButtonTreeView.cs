/*
 * Draws a tree view as a column of button faces, each visible row showing a status-dependent face
 * image, an optional symbol left of the text, a right-aligned expand/collapse image when it has
 * children, and its text. Mouse move and leave go through storePointNode, which remembers the
 * hovered node and cursor position and repaints the old and new rows at once. Under a custom
 * tooltip level it shows a node's text in its own ToolTip when drawNode found that text reaching
 * outside the display area. Row rectangles come from fullBounds, which counts visible rows from
 * TopNode, and both image placement and click hit-testing use it. drawNode must have run for a
 * node before its clip flag is read for the tooltip.
 */
#region Include
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


using CalvaVik.SetupSystem.SS00001.Extensions;

#endregion

namespace CalvaVik.SetupSystem.SS00020 {
    /// <summary>
    /// 独自のボタン描画を行うメニューを提供するクラス
    /// </summary>
    public class ButtonTreeView : TreeView {

        /// <summary>
        /// InitializeComponent must come first so dNodeToolTip exists before any mouse handling,
        /// and OwnerDrawAll routes every row through OnDrawNode.
        /// </summary>
        public ButtonTreeView() {
            InitializeComponent();

            DrawMode = TreeViewDrawMode.OwnerDrawAll;
            CustomToolTipDuration = CustomToolTipDurationDefault;
            // FaceInfo's size is taken once here from the current client width and ItemHeight, and
            // nothing in this class sets it again.
            initData();
        }

        #region Proptrries
        /// <summary>
        /// ボタンフェイス情報管理するオブジェクトを取得する
        /// </summary>
        [Category("ButtonTreeNode")]
        [Description("ボタンフェイス情報管理するオブジェクトを取得する")]
        [Browsable(false)]
        public ButtonTreeFaceInfo FaceInfo { get; private set; }

        /// <summary>
        /// サブ項目の折り畳み用イメージ(開状態で表示)を設定・取得するプロパティ
        /// </summary>
        [DefaultValue(null)]
        [Category("ButtonTreeView")]
        [Description("サブ項目の折り畳み用イメージ(開状態で表示)を設定・取得する")]
        public Image ExpandedImage { get; set; }

        /// <summary>
        /// サブ項目の展開用イメージ(閉状態で表示)を設定・取得するプロパティ
        /// </summary>
        [DefaultValue(null)]
        [Category("ButtonTreeView")]
        [Description("サブ項目の展開用イメージ(閉状態で表示)を設定・取得する")]
        public Image CollapsedImage { get; set; }

        /// <summary>
        /// Backing field for ToolTipHackLevel; the setter only ever stores a defined enum value.
        /// </summary>
        private TipHackLevel toolTipHackLevelInner;
        /// <summary>
        /// ツールチップのハックレベル設定・取得するプロパティ
        /// </summary>
        [DefaultValue(TipHackLevel.None)]
        [Description("ツールチップのハックレベル設定・取得する")]
        [Category("ButtonTreeView")]
        public TipHackLevel ToolTipHackLevel {
            get { return toolTipHackLevelInner; }
            set {
                // An undefined cast value such as (TipHackLevel)7 falls back to None instead of
                // being stored.
                TipHackLevel verifyValue = Enum.IsDefined(typeof(TipHackLevel), value) ? value : TipHackLevel.None;
                if(verifyValue != toolTipHackLevelInner) {
                    toolTipHackLevelInner = verifyValue;
                    // The native window is rebuilt only on an actual change, so the CreateParams
                    // getter runs again and applies the style for the new level.
                    RecreateHandle();
                }
            }
        }

        /// <summary>
        /// ヒントのデフォルト時間
        /// </summary>
        private const int CustomToolTipDurationDefault = 5000;

        /// <summary>
        /// 独自処理によるツールチップの表示時間を設定・取得するプロパティ
        /// </summary>
        [Category("ButtonTreeView")]
        [Description("独自処理によるツールチップの表示時間を設定・取得する")]
        [DefaultValue(CustomToolTipDurationDefault)]
        public int CustomToolTipDuration { get; set; }

        #endregion Proptrries

        /// <summary>
        /// 指定項目の展開・折りたたみボタンが置かれている範囲を取得する
        /// </summary>
        /// <param name="targetNode">対象項目</param>
        /// <returns>展開・折りたたみボタンの範囲</returns>
        public Rectangle? GetNodeOpenCloseArea(TreeNode targetNode) {
            return getMenuItemOpenCloseArea(targetNode);
        }

        /// <summary>
        /// 親クラスの <see cref="Control.CreateParams"/> 取得ロジック上書きする
        /// </summary>
        /// <seealso cref="https://msdn.microsoft.com/ja-jp/library/system.windows.forms.control.createparams(v=vs.90).aspx"/>
        protected override CreateParams CreateParams {
            get {
                CreateParams cp = base.CreateParams;

                // Custom (1) and CustomTrack (2) both add the style bit, while None (0) leaves the
                // base style untouched.
                if(1 <= (int)ToolTipHackLevel) {
                    cp.Style |= 0x80;
                }

                return cp;
            }
        }

        /// <summary>
        /// 親クラスの項目描画イベント用仮想メソッドを上書きする
        /// </summary>
        /// <param name="e">イベントデータを格納している <see cref="DrawTreeNodeEventArgs"/></param>
        protected override void OnDrawNode(DrawTreeNodeEventArgs e) {
            // Only visible nodes are drawn here, and for them the default drawing is switched off
            // so it doesn't paint over the button face.
            if(e.Node.IsVisible) {
                drawNode(e.Node, e.Graphics, e.Bounds);
                e.DrawDefault = false;
            }

            // The base is still called so subscribers of the DrawNode event run after the custom
            // drawing.
            base.OnDrawNode(e);
        }

        /// <summary>
        /// 親クラスのマウスカーソル移動イベント用仮想メソッドを上書きする
        /// </summary>
        /// <param name="e">イベントデータを格納している <see cref="MouseEventArgs"/></param>
        protected override void OnMouseMove(MouseEventArgs e) {
            // Hover is tracked only while this control's form is the active form, and otherwise
            // null is stored, which clears the highlight just as leaving does.
            Point mousePos = e.Location;

            // カーソル位置からツリービュー上の項目取得する
            TreeNode pointNode = (FindForm() == Form.ActiveForm) ? GetNodeAt(mousePos) : null;

            // カーソルがのっている項目記憶する
            storePointNode(pointNode, mousePos);

            // 親クラスのマウスカーソル移動イベント用仮想メソッド呼び出す
            base.OnMouseMove(e);
        }

        /// <summary>
        /// 親クラスのマウスカーソル移動が離れた時の行う事
        /// </summary>
        /// <param name="e">イベントデータを格納している <see cref="EventArgs"/></param>
        protected override void OnMouseLeave(EventArgs e) {
            // A null node and position clear the hover state, repaint the previously hovered row
            // without Hover, and hide the custom tooltip when a custom level is active.
            storePointNode(null, null);
            base.OnMouseLeave(e);
        }

        /// <summary>
        /// 親クラスのマウスクリックイベントを上書きする
        /// </summary>
        /// <param name="e">イベントデータを格納している <see cref="MouseEventArgs"/></param>
        protected override void OnMouseDown(MouseEventArgs e) {
            // The base runs first, and the node under the press then becomes selected whichever
            // mouse button was used.
            base.OnMouseDown(e);

            TreeNode clickNode = GetNodeAt(e.X, e.Y);
            // A press on empty space below the last row leaves the selection unchanged.
            if(clickNode == null) {
                return;
            }

            SelectedNode = clickNode;

            // The node toggles only when the press lands inside its expand/collapse image, and
            // nodes without children or without an image for their current state get null and
            // never toggle here.
            Rectangle? openCloseArea = getMenuItemOpenCloseArea(clickNode);
            if(openCloseArea != null) {
                if(openCloseArea.Value.Contains(e.X, e.Y)) {
                    clickNode.Toggle();
                }
            }
        }

        /// <summary>
        /// クラス内で使用するデータ初期化する
        /// </summary>
        private void initData() {
            // This tree-level face set is the fallback for nodes that supply no face image of
            // their own.
            FaceInfo = new ButtonTreeFaceInfo();
            FaceInfo.Size = new Size(ClientRectangle.Width, ItemHeight);
        }

        /// <summary>
        /// 項目の描画処理を行う
        /// </summary>
        /// <param name="targetNode">対象項目</param>
        /// <param name="canvas">描画先オブジェクト</param>
        /// <param name="bounds">項目に設定されている範囲</param>
        private void drawNode(TreeNode targetNode, Graphics canvas, Rectangle bounds) {
            // A plain TreeNode is drawn too, with the tree-level face, no symbol, and always as
            // enabled.
            ButtonTreeNode buttonNode = targetNode as ButtonTreeNode;

            // Flags are combined with |=, so a selected, hovered, disabled ButtonTreeNode asks for
            // Normal | Selected | Hover | Disable.
            ButtonTreeFaceInfo.FaceStatus baseStatus = ButtonTreeFaceInfo.FaceStatus.Normal;

            if(targetNode == SelectedNode) {
                baseStatus |= ButtonTreeFaceInfo.FaceStatus.Selected;
            }

            if(mPointedNode == targetNode) {
                baseStatus |= ButtonTreeFaceInfo.FaceStatus.Hover;
            }

            if(buttonNode != null && !buttonNode.Enabled) {
                baseStatus |= ButtonTreeFaceInfo.FaceStatus.Disable;
            }

            Image buttonImage;
            {
                // The node's own face image wins, and the tree's FaceInfo is used when the node
                // returns null or isn't a ButtonTreeNode; if both are null no background is drawn.
                Image nodeImage = (buttonNode == null) ? null : buttonNode.FaceInfo.GetFaceImage(baseStatus);
                buttonImage = (nodeImage == null) ? FaceInfo.GetFaceImage(baseStatus) : nodeImage;
            }

            if(buttonImage != null) {
                canvas.DrawImage(buttonImage, bounds);
            }

            // シンボル用イメージがある場合は、画面左端に縦中央を合わせて描画を行う
            if(buttonNode != null && buttonNode.SymbolImage != null) {
                // The symbol column is one Indent wide, directly left of the node's Bounds, and
                // spans the full row height.
                Rectangle symbolArea = new Rectangle(
                    targetNode.Bounds.Left - Indent, targetNode.Bounds.Top, Indent, targetNode.Bounds.Height);

                Rectangle symbolBounds = symbolArea.GetInboundCenter(
                    buttonNode.SymbolImage.Width, buttonNode.SymbolImage.Height);

                canvas.DrawImage(buttonNode.SymbolImage, symbolBounds);
            }

            // サブ項目有りなら、折り畳み用イメージ描画を行う
            if(0 < targetNode.Nodes.Count) {
                Image openCloseImage;

                // The image follows the current expand state, and a null image makes
                // getMenuItemOpenCloseArea return null so nothing is drawn.
                if(targetNode.IsExpanded) {
                    openCloseImage = ExpandedImage;
                }
                else {
                    openCloseImage = CollapsedImage;
                }

                Rectangle? openCloseBounds = getMenuItemOpenCloseArea(targetNode, openCloseImage);
                if(openCloseBounds != null) {
                    canvas.DrawImage(openCloseImage, openCloseBounds.Value);
                }
            }

            // ハックなしの場合は、項目範囲に縦中央を合わせて文字を描画する
            if(ToolTipHackLevel == TipHackLevel.None) {
                // With no hack the text is simply centred in the node's Bounds and no clip flag is
                // recorded for the node.
                TextFormatFlags textFlags = TextFormatFlags.NoClipping | TextFormatFlags.SingleLine |
                    TextFormatFlags.VerticalCenter | TextFormatFlags.NoPadding;

                TextRenderer.DrawText(canvas, targetNode.Text, Font,
                    targetNode.Bounds, ForeColor, textFlags);
                return;
            }

            // "ヒント"枠外にはみ出して描画される文字が出ないように枠外チェックする
            TextFormatFlags flags = TextFormatFlags.NoClipping | TextFormatFlags.SingleLine |
            TextFormatFlags.NoPadding;

            // Custom levels measure the text and centre it by hand; for Bounds height 20 and
            // measured height 14 the text's Y is Bounds.Y + (20 - 14) / 2 = Bounds.Y + 3.
            Size measureSize = TextRenderer.MeasureText(canvas, targetNode.Text, Font,
                                    targetNode.Bounds.Size, flags);
            Rectangle nodeBounds = new Rectangle(targetNode.Bounds.X,
                    targetNode.Bounds.Y + (targetNode.Bounds.Height - measureSize.Height) / 2,
                    measureSize.Width, measureSize.Height);

            TextRenderer.DrawText(canvas, targetNode.Text, Font,
                nodeBounds.Location, ForeColor, flags);

            // The flag is true when any part of the measured text rectangle lies outside
            // DisplayRectangle, and it is overwritten each time the node is drawn.
            bool isInnerDisplay = DisplayRectangle.Contains(nodeBounds);
            nodeTextChipped[targetNode] = !isInnerDisplay;
        }

        #region ツールチップのハックレベル
        /// <summary>
        /// The numeric values matter, since CreateParams tests the level with 1 &lt;= value.
        /// </summary>
        public enum TipHackLevel {
            /// <summary>
            /// ハックなし(標準ヒント表示)
            /// </summary>
            None = 0,
            /// <summary>
            /// 独自のヒント表示方式使用
            /// </summary>
            Custom,
            /// <summary>
            /// 独自のヒント表示方式使用(同一項目内のカーソル移動も追跡する)
            /// </summary>
            CustomTrack,
        }
        #endregion ツールチップのハックレベル


        /// <summary>
        /// テキストのクリップ有無の情報を記憶する変数
        /// </summary>
        private readonly Dictionary<TreeNode, bool> nodeTextChipped = new Dictionary<TreeNode, bool>();

        /// <summary>
        /// あるノードの全体範囲を更新するメソッド
        /// </summary>
        /// <param name="thisNode">調べたいノードオブジェクト</param>
        /// <param name="invalidateChildren">子どもノードを更新するかどうか</param>
        public void invalidateFullBounds(TreeNode thisNode, bool invalidateChildren) {
            // fullBounds returns null when the node belongs to no tree or isn't among the visible
            // rows from TopNode, and then nothing is invalidated.
            Rectangle? nodeRect = fullBounds(thisNode);
            if(nodeRect != null) {
                // ノード範囲更新
                thisNode.TreeView.Invalidate(nodeRect.Value, invalidateChildren);
            }
        }

        /// <summary>
        /// 項目選択用データ記憶する
        /// </summary>
        /// <param name="pointNode">項目選択によりマークされている項目</param>
        /// <param name="pointPos">項目選択されたカーソル位置</param>
        /// <returns>記憶前の選択項目</returns>
        private TreeNode storePointNode(TreeNode pointNode, Point? pointPos) {
            // The previous node and position are kept so they can be compared with the new ones
            // and the old row repainted.
            TreeNode storeNode = mPointedNode;
            Point? storePos = mPointedPos;

            mPointedNode = pointNode;
            mPointedPos = pointPos;

            bool isChangedNode = (storeNode != mPointedNode);
            // The same non-null node at a different cursor position counts only for CustomTrack,
            // letting the tooltip follow the cursor inside one row.
            bool isChangedBySameNode = (isChangedNode == false && mPointedNode != null && storePos != mPointedPos);

            #region TreeViewの更新
            // Rows are repainted directly rather than waiting for a paint message, using
            // fullBounds, so the face spans the full client width; the old row loses Hover and the
            // new one gains it.
            if(isChangedNode) {
                // 項目枠を含む範囲更新
                if(storeNode != null) {
                    Rectangle? bounds = fullBounds(storeNode);
                    if(bounds != null) {
                        using(Graphics canvas = CreateGraphics()) {
                            drawNode(storeNode, canvas, bounds.Value);
                        }
                    }
                }
                if(pointNode != null) {
                    Rectangle? bounds = fullBounds(pointNode);
                    if(bounds != null) {
                        using(Graphics canvas = CreateGraphics()) {
                            drawNode(pointNode, canvas, bounds.Value);
                        }
                    }
                }
            }
            #endregion TreeViewの更新

            #region 独自ヒント処理
            // A duration of zero or less switches the custom tooltip off entirely.
            if(ToolTipHackLevel != TipHackLevel.None && 0 < CustomToolTipDuration) {
                // Custom reacts only when the hovered node changes, while CustomTrack also reacts
                // to every move within the same node.
                bool useProc = (ToolTipHackLevel == TipHackLevel.CustomTrack) ? (isChangedNode || isChangedBySameNode) : isChangedNode;
                if(useProc) {
                    // The flag comes from the last drawNode under a custom level, and a null node
                    // always leads to hiding the tooltip.
                    bool isChipped = (pointNode != null) && nodeTextChipped.GetValue(pointNode);
                    if(isChipped) {
                        // The tooltip is placed 10 pixels right of and below the cursor in client
                        // coordinates and stays for CustomToolTipDuration milliseconds.
                        Point toolTipPos = PointToClient(Control.MousePosition);
                        toolTipPos.Offset(10, 10);
                        dNodeToolTip.Show(pointNode.Text, this, toolTipPos, CustomToolTipDuration);
                    }
                    else {
                        dNodeToolTip.Hide(this);
                    }
                }
            }
            #endregion 独自ヒント処理

            // Returns the node hovered before this call; the callers in this class ignore it.
            return storeNode;
        }

        /// <summary>
        /// サブメニューの展開した・折りたたみボタンが置かれている位置を計算する
        /// </summary>
        /// <param name="targetNode">対象項目</param>
        /// <returns>展開・折りたたみボタンの範囲</returns>
        private Rectangle? getMenuItemOpenCloseArea(TreeNode targetNode) {
            // Picks the image for the node's current expand state, then delegates to the overload
            // that places it.
            if(targetNode.Nodes.Count <= 0) {
                return null;
            }

            Image OcImage;
            if(targetNode.IsExpanded) {
                OcImage = ExpandedImage;
            }
            else {
                OcImage = CollapsedImage;
            }

            if(OcImage == null) {
                return null;
            }

            return getMenuItemOpenCloseArea(targetNode, OcImage);
        }

        /// <summary>
        /// サブメニューの展開した・折りたたみボタンが置かれている位置を計算する
        /// </summary>
        /// <param name="targetNode">対象項目</param>
        /// <param name="ocImage">サブ項目の展開状態により開閉状態が変わるイメージ</param>
        /// <returns>展開・折りたたみボタンの範囲</returns>
        private Rectangle? getMenuItemOpenCloseArea(TreeNode targetNode, Image ocImage) {
            if(targetNode.Nodes.Count <= 0) {
                return null;
            }

            if(ocImage == null) {
                return null;
            }

            // そのノードのフル範囲を取得
            Rectangle? nodeFullBounds = fullBounds(targetNode);
            if(nodeFullBounds == null) {
                return null;
            }

            // フル範囲から右端・垂直中央に揃えて、展開ボタンを配置
            Rectangle ocBounds = new Rectangle(
                nodeFullBounds.Value.Right - SubItemMark_Offset - ocImage.Width,
                nodeFullBounds.Value.Top + nodeFullBounds.Value.Height / 2 - ocImage.Height / 2,
                ocImage.Width, ocImage.Height);

            // Right-aligned with a 5-pixel margin and vertically centred; for a row 200 wide and
            // 20 high with a 16x16 image, X = 200 - 5 - 16 = 179 and Y = Top + 10 - 8 = Top + 2.
            return ocBounds;
        }

        /// <summary>
        /// 右側の展開・折りたたみボタンの余白
        /// </summary>
        private const int SubItemMark_Offset = 5;


        #region 個人仕様対応

        /// <summary>
        /// Tooltip for clipped node text, set up in InitializeComponent with no initial delay and
        /// shown explicitly by storePointNode.
        /// </summary>
        private ToolTip dNodeToolTip;

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Hovered node and cursor position, written only by storePointNode and read by drawNode to
        /// add the Hover flag.
        /// </summary>
        private TreeNode mPointedNode;
        private Point? mPointedPos;

        public Rectangle? fullBounds(TreeNode thisNode) {
            TreeView thisView = thisNode.TreeView;
            if(thisView == null) {
                return null;
            }

            Rectangle? nodeArea = null;
            int clientRow = 0;
            // Walks visible nodes from TopNode counting rows, and the row index times ItemHeight
            // gives Y; the third visible row with ItemHeight 20 gets Y = 2 * 20 = 40. Nodes
            // scrolled above TopNode or under collapsed parents are never reached and yield null.
            for(TreeNode info = thisView.TopNode; info != null; info = info.NextVisibleNode) {
                if(info == thisNode) {
                    Rectangle thisRect = new Rectangle();
                    thisRect.X = thisView.ClientRectangle.X;
                    thisRect.Y = thisView.ItemHeight * clientRow;
                    thisRect.Width = thisView.ClientRectangle.Width;
                    thisRect.Height = thisView.ItemHeight;

                    nodeArea = thisRect;
                    break;
                }

                clientRow++;
            }

            return nodeArea;
        }
        #endregion 個人仕様対応

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing) {
            // components owns dNodeToolTip, so disposing the container also disposes the tooltip.
            if(disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.dNodeToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // dNodeToolTip
            // 
            this.dNodeToolTip.AutoPopDelay = CustomToolTipDurationDefault;
            this.dNodeToolTip.InitialDelay = 0;
            this.dNodeToolTip.ReshowDelay = 100;
            this.ResumeLayout(false);

        }



        #endregion コンポーネント デザイナで生成されたコード

        #endregion Windows フォーム デザイナで生成されたコード
    }
}
