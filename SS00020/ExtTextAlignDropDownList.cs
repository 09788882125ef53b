/*
 * A drop-down list whose items can be drawn left, centre or right aligned. With TextAlign set to
 * Left the list uses standard drawing. Any other value switches it to fixed-height owner drawing,
 * where ComboBoxTextAling_DrawItem paints each item with a StringFormat matching the alignment.
 * The constructor forces the DropDownList style, so no text can be typed.
 */
#region Using Directives

using System;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Windows.Forms;
using Welverix.Framework.Controls.Windows;

#endregion

namespace CalvaVik
{
    namespace SetupSystem
    {
        namespace SS00020
        {
            /// <summary>
            /// 文字列の配置方法を指定できるドロップダウンリスト を提供
            /// </summary>
            public class ExtTextAlignDropDownList : ExtUnknownDropDownList
            {
                #region New Constructors and Destructor

                /// <summary>
                /// ExtTextAlignDropDownrList クラスのインスタンスを初期化
                /// </summary>
                public ExtTextAlignDropDownList()
                {
                    DropDownStyle = ComboBoxStyle.DropDownList;
                }

                #endregion

                #region Control Properties

                /// <summary>
                /// Defaults to Left, so items are drawn normally until TextAlign is set.
                /// </summary>
                private HorizontalAlignment _textAlign;

                /// <summary>
                /// 文字列の配置を取得または設定します。
                /// </summary>
                public HorizontalAlignment TextAlign
                {
                    get { return _textAlign; }
                    set
                    {
                        _textAlign = value;
                        // Always unsubscribes first, so repeated assignments never attach the
                        // handler twice; removing a handler that is not attached has no effect.
                        DrawItem -= new DrawItemEventHandler(ComboBoxTextAling_DrawItem);
                        if (_textAlign != HorizontalAlignment.Left)
                        {
                            // Owner drawing is turned on only for Center and Right, since Left
                            // matches the default rendering.
                            DrawMode = DrawMode.OwnerDrawFixed;
                            DrawItem += new DrawItemEventHandler(ComboBoxTextAling_DrawItem);
                        }
                        else
                            DrawMode = DrawMode.Normal;
                        // Forces a repaint so the new drawing mode shows at once.
                        Update();
                        Invalidate();
                    }
                }

                #endregion

                #region Function

                [SuppressMessage("Microsoft.Globalization", "CA1307:SpecifyStringComparison", MessageId =
                "System.String.IndexOf(System.String)"),
                SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods", MessageId =
                "1")]
                private void ComboBoxTextAling_DrawItem(object sender, DrawItemEventArgs e)
                {
                    // Index -1 arrives when there is no item to draw, such as the edit area with
                    // no selection, and nothing is painted then.
                    if (e.Index < 0)
                        return;

                    var fc = e.ForeColor;
                    // A disabled item gets grey text on the existing background; an enabled item
                    // gets the system background for its state, such as the highlight when
                    // selected.
                    if ((e.State & DrawItemState.Disabled) == DrawItemState.Disabled)
                        fc = SystemColors.GrayText;
                    else
                        e.DrawBackground();

                    var sf = new StringFormat();
                    // Center and Right map to Center and Far; any other value keeps StringFormat's
                    // default Near alignment.
                    switch (_textAlign)
                    {
                    case HorizontalAlignment.Left:
                        sf.Alignment = StringAlignment.Near;
                        break;
                    case HorizontalAlignment.Center:
                        sf.Alignment = StringAlignment.Center;
                        break;
                    case HorizontalAlignment.Right:
                        sf.Alignment = StringAlignment.Far;
                        break;
                    default:
                        break;
                    }
                    // GetItemText respects DisplayMember and formatting, and the brush is disposed
                    // after each item.
                    using (Brush brush = new SolidBrush(fc))
                    {
                        e.Graphics.DrawString(GetItemText(Items[e.Index]), e.Font, brush,
                            e.Bounds, sf);
                    }
                    // Draws the focus rectangle only when the item's state calls for it.
                    e.DrawFocusRectangle();
                }

                #endregion
            }
        }
    }
}
