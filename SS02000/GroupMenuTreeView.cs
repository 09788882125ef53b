/*
 * Draws a tree view in which every node is painted by the control itself: a background fill, a
 * gradient underline for nodes with children, an image to the left of the text, and one or more
 * text lines. The constructor fixes the base control to owner-draw-all with no lines, plus/minus
 * boxes or root lines, and hides those properties behind fixed values. OnDrawNode fully paints
 * GroupMenuTreeNode items, using getDtawImage to pick an image from node-level images before the
 * control's image lists. Any other node type falls back to default drawing. A left click selects a
 * node and toggles it open or closed if it has children.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Windows.Forms;

using CalvaVik.SetupSystem.SS00001.Extensions;

namespace CalvaVik.SetupSystem.SS02000
{
    /// <summary>
    /// グループ化メニューに使用するツリー ビュー コントロールを表示します。
    /// </summary>
    public class GroupMenuTreeView : TreeView
    {
        /// <summary>
        /// One-pixel inset on every side of the square image cell, so an image of ItemHeight 20 is
        /// drawn into at most an 18 by 18 area.
        /// </summary>
        private readonly Padding IMAGE_PADDING = new Padding( 1 );

        /// <summary>
        /// <see cref="GroupMenuTreeView"/> クラスの新しいインスタンスを初期化します。
        /// </summary>
        public GroupMenuTreeView()
        {
            // Selection colours are set before the DesignMode check, so the designer also shows
            // the system highlight defaults.
            this.SelectedColor = SystemColors.Highlight;
            this.SelectedForeColor = SystemColors.HighlightText;

            if ( this.DesignMode )
            {
                return;
            }

            // 無効化する属性を初期化します。
            base.ShowPlusMinus = false;
            base.ShowRootLines = false;
            base.ShowLines = false;
            this.CheckBoxes = false;
            // OwnerDrawAll is what makes OnDrawNode responsible for the whole row, including the
            // background and the area left of the text.
            base.DrawMode = TreeViewDrawMode.OwnerDrawAll;
        }

        #region 表示用プロパティ

        /// <summary>
        /// ノードが選択状態である場合のハイライト色を設定および取得します。
        /// </summary>
        [Category( "GroupMenuTreeView" )]
        [Description( "ノードが選択状態である場合のハイライト色を設定および取得する。" )]
        public Color SelectedColor
        {
            get;
            set;
        }

        /// <summary>
        /// ノードが選択状態である場合のテキスト色を設定および取得します。
        /// </summary>
        [Category( "GroupMenuTreeView" )]
        [Description( "ノードが選択状態である場合のテキスト色を設定および取得する。" )]
        public Color SelectedForeColor
        {
            get;
            set;
        }

        /// <summary>
        /// ノード画像を表示領域に合わせて縮小するか否かを設定・取得します。
        /// </summary>
        [Category( "GroupMenuTreeView" )]
        [Description( "ノード画像を表示領域に合わせて縮小するか否かを設定・取得する。" )]
        [DefaultValue( false )]
        public bool FitDrawNodeImage
        {
            get;
            set;
        }

        #endregion

        #region 画像設定用プロパティ

        #region 使用しないプロパティ

        /// <summary>
        /// このクラスではこのプロパティをサポートしません。使用しないでください。
        /// </summary>
        [DefaultValue( false )]
        [EditorBrowsable( EditorBrowsableState.Never )]
        [Obsolete( "このクラスではこのプロパティをサポートしません。使用しないでください。")]
        [Browsable( false )]
        public new bool ShowPlusMinus
        {
            get
            {
                // The hidden properties below assign the real values on base in the constructor;
                // these overrides only report the fixed value and ignore writes from callers or
                // the designer.
                return false;
            }
            set
            {
            }
        }

        /// <summary>
        /// このクラスではこのプロパティをサポートしません。使用しないでください。
        /// </summary>
        [DefaultValue( false )]
        [EditorBrowsable( EditorBrowsableState.Never )]
        [Obsolete( "このクラスではこのプロパティをサポートしません。使用しないでください。")]
        [Browsable( false )]
        public new bool ShowRootLines
        {
            get
            {
                return false;
            }
            set
            {
            }
        }

        /// <summary>
        /// このクラスではこのプロパティをサポートしません。使用しないでください。
        /// </summary>
        [DefaultValue( false )]
        [EditorBrowsable( EditorBrowsableState.Never )]
        [Obsolete( "このクラスではこのプロパティをサポートしません。使用しないでください。")]
        [Browsable( false )]
        public new bool ShowLines
        {
            get
            {
                return false;
            }
            set
            {
            }
        }

        /// <summary>
        /// このクラスではこのプロパティをサポートしません。使用しないでください。
        /// </summary>
        [DefaultValue( TreeViewDrawMode.OwnerDrawAll )]
        [EditorBrowsable( EditorBrowsableState.Never )]
        [Obsolete( "このクラスではこのプロパティをサポートしません。使用しないでください。")]
        [Browsable( false )]
        public new TreeViewDrawMode DrawMode
        {
            get
            {
                return TreeViewDrawMode.OwnerDrawAll;
            }
            set
            {
            }
        }
        #endregion
        #endregion

        #region イベントハンドラのオーバーライド

        /// <summary>
        /// ノードが描画されるときに実行する処理を行います。
        /// </summary>
        /// <param name="e">イベントドデータを格納している <see cref="DrawTreeNodeEventArgs" />。</param>
        protected override void OnDrawNode( DrawTreeNodeEventArgs e )
        {
            // Default drawing is turned off first, so a node that is not visible gets no painting
            // at all.
            e.DrawDefault = false;

            if ( !e.Node.IsVisible )
            {
                return;
            }

            GroupMenuTreeNode node = e.Node as GroupMenuTreeNode;
            if ( node == null )
            {
                // Nodes that are not GroupMenuTreeNode are handed back to the base drawing with
                // DrawDefault set, since the custom code needs the extra members of that type.
                e.DrawDefault = true;
                base.OnDrawNode( e );
                return;
            }

            Color backColor;
            if ( node.IsSelected )
            {
                // 選択されたアイテムハイライト色
                backColor = this.SelectedColor;
            }
            else
            {
                backColor = BackColor;
            }

            // 背景色を塗る。
            using ( Brush backBrush = new SolidBrush( backColor ) )
            {
                // The whole row in e.Bounds is filled, not just the text area, so the selection
                // colour spans the full width.
                e.Graphics.FillRectangle( backBrush, e.Bounds );
            }

            // 子ノードがあったら・・・
            if ( 0 < node.Nodes.Count )
            {
                // アイコン表示領域を作る
                Rectangle iconBounds = e.Bounds;
                // Node padding shrinks the row. For example, a row 0,0,200,20 with padding 2 on
                // all sides becomes 2,2,196,16 before the level indent is applied.
                iconBounds.X += node.Padding.Left;
                iconBounds.Y += node.Padding.Top;
                iconBounds.Width -= node.Padding.Horizontal;
                iconBounds.Height -= ( node.Padding.Top + node.Padding.Bottom );

                // Each level shifts the underline right by Indent pixels. Level 2 with Indent 19
                // moves it 38 pixels and narrows it by the same amount.
                int indent = node.Level * this.Indent;
                iconBounds.X += indent;
                iconBounds.Width -= indent;

                // 矩形の描画範囲が確保されているなら、ラベル用の色を描画する。
                if ( 0 < iconBounds.Width && 0 < iconBounds.Height )
                {
                    // ラベル位置
                    int border = iconBounds.Height / 10;
                    // The strip thickness is a tenth of the height, with a minimum of one pixel.
                    // For a height of 16, border is 1. The strip starts 1 pixel in from the left,
                    // sits 2 pixels above the bottom, and is the width minus 2 wide and 1 pixel
                    // tall.
                    if ( border < 1 )
                    {
                        border = 1;
                    }

                    Rectangle labelRect = new Rectangle( iconBounds.Left + border, iconBounds.Bottom - ( border * 2 ), iconBounds.Width - ( border * 2 ), border );

                    using ( LinearGradientBrush lb = new LinearGradientBrush( labelRect, Color.RoyalBlue, Color.White, LinearGradientMode.Horizontal ) )
                    {
                        e.Graphics.FillRectangle( lb, labelRect );
                    }
                }
            }

            // アイコン
            Image image = getDtawImage( node );

            if ( image != null )
            {
                Rectangle iconBounds = new Rectangle();
                // The image cell is a square the size of ItemHeight, placed immediately left of
                // the node's text bounds. For a level-0 node, this can give a negative X.
                iconBounds.X = e.Node.Bounds.Left - ItemHeight;
                iconBounds.Y = e.Node.Bounds.Top;
                iconBounds.Width = ItemHeight;
                iconBounds.Height = ItemHeight;

                if ( this.FitDrawNodeImage )
                {
                    // With FitDrawNodeImage on, a cell that starts left of the control is clipped
                    // at 0. For example, X -5 and width 20 become X 0 and width 15, and the image
                    // is then fitted into the smaller cell.
                    if ( iconBounds.X < 0 )
                    {
                        iconBounds.Width -= -iconBounds.X;
                        iconBounds.X = 0;
                    }
                }

                iconBounds.X += IMAGE_PADDING.Left;
                iconBounds.Y += IMAGE_PADDING.Top;
                iconBounds.Width -= IMAGE_PADDING.Horizontal;
                iconBounds.Height -= IMAGE_PADDING.Vertical;

                if ( 0 < iconBounds.Width || 0 < iconBounds.Height )
                {
                    // The image's own size and MiddleRight alignment are passed to the
                    // GetAlignedInbound extension, which gives the rectangle the image is drawn
                    // into.
                    Rectangle drawRect = iconBounds.GetAlignedInbound( image.Width, image.Height, ContentAlignment.MiddleRight );

                    e.Graphics.DrawImage( image, drawRect );
                }
            }

            // テキスト
            {
                Rectangle textBounds = e.Node.Bounds;
                // An empty node ForeColor falls back to the control's ForeColor. Selection then
                // overrides either one.
                Color foreColor = e.Node.ForeColor.IsEmpty ? ForeColor : e.Node.ForeColor;
                if ( node.IsSelected )
                {
                    // 選択されたアイテムのテキスト色
                    foreColor = this.SelectedForeColor;
                }

                if ( node.Labels == null )
                {
                    // NoPrefix keeps ampersands in node text from being treated as mnemonic
                    // markers.
                    TextRenderer.DrawText( e.Graphics, e.Node.Text, Font, textBounds, foreColor, TextFormatFlags.NoPrefix | TextFormatFlags.SingleLine | TextFormatFlags.VerticalCenter );
                }
                else
                {
                    float height = Font.GetHeight( e.Graphics );
                    float fullHeight = height * node.Labels.Length;

                    // The block of label lines is centred on the row. With a font height of 12, 2
                    // labels, Top 100 and Height 20: 100 + 10 - 12 gives 98, so the lines start at
                    // 98 and 110. Height/2 is integer division.
                    float divTop = textBounds.Top + (textBounds.Height / 2) - ( fullHeight / 2.0f );

                    for ( int index = 0; index < node.Labels.Length; index++ )
                    {
                        GroupMenuTreeNode.LabelText label = node.Labels[index];

                        Point location = new Point();
                        location.X = textBounds.Left;
                        location.Y = Convert.ToInt32( divTop + ( height * index ) );

                        // A label colour, when set, overrides the node colour in all states. A set
                        // SelectedColor then wins only while the node is selected.
                        Color labelColor = label.Color.IsEmpty ? foreColor : label.Color;
                        if ( node.IsSelected )
                        {
                            if ( !label.SelectedColor.IsEmpty )
                            {
                                labelColor = label.SelectedColor;
                            }
                        }

                        TextRenderer.DrawText( e.Graphics, label.Text, Font, location, labelColor, TextFormatFlags.NoPrefix | TextFormatFlags.SingleLine );
                    }
                }
            }
        }

        /// <summary>
        /// マウス ボタンが押されたときに実行する処理を行います。
        /// </summary>
        /// <param name="e">イベント データを格納している<see cref="T:System.Windows.Forms.MouseEventArgs" />。</param>
        protected override void OnMouseDown( MouseEventArgs e )
        {
            // Left clicks only: the node under the pointer is selected, and a node with children
            // is expanded or collapsed. Since plus/minus boxes are hidden, this is the way to open
            // a group by mouse.
            if ( e.Button == MouseButtons.Left )
            {
                TreeNode node = this.GetNodeAt( e.Location );
                if ( node != null )
                {
                    this.SelectedNode = node;

                    if ( 0 < node.Nodes.Count )
                    {
                        node.Toggle();
                    }
                }
            }

            // The base handler runs after the selection and toggle, so base mouse handling and
            // events still occur.
            base.OnMouseDown( e );
        }

        #endregion

        #region 内部メソッド

        /// <summary>
        /// 描画する画像を取得します。
        /// </summary>
        /// <param name="node">描画するノードを指定します。</param>
        /// <returns></returns>
        private Image getDtawImage( GroupMenuTreeNode node )
        {
            // Sources are tried in priority order, and the first non-null image is returned:
            // expanded/collapsed image, then node.Image, then state images, then ImageList images.
            Image image = null;

            // 展開している場合
            if ( 0 < this.Nodes.Count )
            {
                // These node images are only consulted while the tree holds any root nodes.
                if ( node.IsExpanded )
                {
                    image = node.ExpandedImage ?? image;
                }
                else
                {
                    image = node.CollapsedImage ?? image;
                }
            }

            if ( image != null )
            {
                return image;
            }

            image = node.Image ?? image;

            if ( image != null )
            {
                return image;
            }

            // 状態を示す画像
            if ( this.StateImageList != null )
            {
                // ノード固有の状態を示す画像
                image = getImageListImage( this.StateImageList, node.StateImageIndex, node.StateImageKey ) ?? image;

                // チェック状態
                if ( this.CheckBoxes )
                {
                    int checkedIndex = ( node.Checked ) ? 1 : 0;

                    // ノード固有の状態を示す画像
                    image = getImageListImage( this.StateImageList, checkedIndex, null ) ?? image;
                }
            }

            if ( image != null )
            {
                return image;
            }

            // ImageListの設定
            if ( this.ImageList != null )
            {
                // コントロールの状態を示す画像
                image = getImageListImage( this.ImageList, this.ImageIndex, this.ImageKey ) ?? image;

                // ノード固有の画像
                image = getImageListImage( this.ImageList, node.ImageIndex, node.ImageKey ) ?? image;

                // 選択状態を示す画像
                if ( node.IsSelected )
                {
                    image = getImageListImage( this.ImageList, this.SelectedImageIndex, this.SelectedImageKey ) ?? image;
                    image = getImageListImage( this.ImageList, node.SelectedImageIndex, node.SelectedImageKey ) ?? image;
                }
            }

            return image;
        }

        /// <summary>
        /// イメージリストから指定した条件にマッチするイメージを返却します。
        /// </summary>
        /// <param name="imageList">画像リスト。</param>
        /// <param name="index">インデックス。</param>
        /// <param name="key">キー。</param>
        /// <returns>条件にマッチする画像。条件を満たすことができない場合は <c>null</c>。</returns>
        private Image getImageListImage( ImageList imageList, int index, string key )
        {
            Image image = null;

            // An out-of-range index, such as the -1 that TreeView uses for "not set", is skipped
            // rather than throwing.
            if ( 0 <= index && index < imageList.Images.Count )
            {
                image = imageList.Images[index] ?? image;
            }

            // A key match is checked after the index and replaces the index result, so a valid key
            // takes precedence.
            if ( imageList.Images.ContainsKey( key ) )
            {
                image = imageList.Images[key] ?? image;
            }

            return image;
        }
        #endregion
    }
}
