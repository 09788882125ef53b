/*
 * Implements a Windows Forms push button whose right edge holds a drop-down area that opens a
 * ContextMenuStrip. Painting goes through a renderer delegate, chosen once at construction and
 * again on each theme change, that draws the face, the drop-down glyph and a separator, then lays
 * out the image and text in the space that remains. A mouse press in the drop-down area shows the
 * menu at the cursor. Picking an item records its index in SelectedIndex and can copy the item's
 * text into Text. A click on the main area can first perform the selected item's click and then
 * raises the button's Click. The selected index, the IsDropDown flag and the renderer delegate are
 * the state these paths share.
 */
using CalvaVik.SetupSystem.SS00001.Extensions;

using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

namespace CalvaVik.SetupSystem.SS00020
{
	/// <summary>
	/// Reads IsPressing, IsPointing and IsDefault, inherited through StatusedButton, to choose the
	/// pressed, hot and default looks; all drawing of the face, glyph, image and text is done here.
	/// </summary>
	[ToolboxItem(true)]
	[Description("ドロップダウンボタン付きボタンクラス")]
	[ToolboxBitmap(typeof(Button))]
	
	public class SplitButton: StatusedButton
	{
		#region ---- 定数変数定義 ----------

		public readonly int DefaultDropDownButtonWidth = 16;

		/// <summary>
		/// The Default_ values are constants because the DefaultValue attributes on the properties
		/// need compile-time values; the constructor starts each backing field from them.
		/// </summary>
		private const bool Default_AutoSelectedText					= false;
		private const bool Default_PerformMenuOnClick				= false;
		private const ContextMenuStrip Default_DropDownMenu			= null;
		private const int Default_DropDownButtonWidth				= 16;
		private const int Default_TextImagePadding					= 3;

		/// <summary>
		/// Font name and text of the glyph drawn in the drop-down area; the constructor builds
		/// dropDownButtonFont from these, and both renderers draw DropDownButton_Text with it.
		/// </summary>
		private const string DropDownButton_FontName				= "Marlett";
		private const float DropDownButton_FontSize					= 9;
		private const string DropDownButton_Text					= "6";

		/// <summary>
		/// Marks no selection; SelectedIndex falls back to it whenever there is no menu or the
		/// index is out of range.
		/// </summary>
		private const int SelectedIndex_InvalidValue				= -1;

		/// <summary>
		/// Classic-style frame: the bevel from drawClassicButton takes two pixels on each side, so
		/// the classic content area is inset by this padding.
		/// </summary>
		private static readonly Padding ClassicButtonFrame			= new Padding(2);

		#endregion

		#region ---- メンバ変数宣言 --------
		
		/// <summary>
		/// Private backing delegates for the public events; each property setter raises its event
		/// only when the stored value actually changes.
		/// </summary>
		private event EventHandler autoSelectedTextChanged;
		private event EventHandler performMenuOnClickChanged;
		private event EventHandler dropDownMenuChanged;
		private event EventHandler dropDownButtonWidthChanged;
		private event EventHandler textImagePaddingChanged;
		private event EventHandler selectedIndexChanged;

		private bool propAutoSelectedText;
		private bool propPerformMenuOnClick;
		private ContextMenuStrip propDopDownMenu;
		private int propDropDownButtonWidth;
		private int propTextImagePadding;
		/// <summary>
		/// Index into propDopDownMenu.Items, or SelectedIndex_InvalidValue; the SelectedIndex
		/// setter keeps it in range.
		/// </summary>
		private int propSelectedIndex;

		/// <summary>
		/// Stock pen for the separator line; its width, rounded up, is also subtracted from the
		/// image-and-text area.
		/// </summary>
		private Pen dropDownSeparatorPen			= Pens.Gray;
		/// <summary>
		/// Painting strategy set by selectSurfaceRenderer; OnPaint calls it unconditionally, so it
		/// has to be assigned before the first paint, which the constructor does.
		/// </summary>
		private Action<Graphics> surfaceRenderer;
		private Font dropDownButtonFont;

		#endregion


		#region ---- コンストラクタ --------

		/// <summary>
		/// Fields are assigned directly instead of through the properties, so no change events fire
		/// and SelectedIndex is not re-validated while the control is constructed.
		/// </summary>
		public SplitButton()
		{
			//----------

			this.propAutoSelectedText			= Default_AutoSelectedText;
			this.propPerformMenuOnClick			= Default_PerformMenuOnClick;
			this.propDopDownMenu				= Default_DropDownMenu;
			this.propDropDownButtonWidth		= Default_DropDownButtonWidth;
			this.propTextImagePadding			= Default_TextImagePadding;
			this.propSelectedIndex				= SelectedIndex_InvalidValue;

			//----------

			this.dropDownButtonFont				= new Font(DropDownButton_FontName, DropDownButton_FontSize);
			selectSurfaceRenderer();
		}

		#endregion
		#region ---- イベント宣言 ----------

		/// <summary>
		/// Explicit add/remove accessors forward to the private delegates, which the setters invoke
		/// directly.
		/// </summary>
		public event EventHandler AutoSelectedTextChanged
		{
			add
			{
				this.autoSelectedTextChanged		+= value;
			}
			remove
			{
				this.autoSelectedTextChanged		-= value;
			}
		}
		public event EventHandler PerformMenuOnClickChanged
		{
			add
			{
				this.performMenuOnClickChanged		+= value;
			}
			remove
			{
				this.performMenuOnClickChanged		-= value;
			}
		}
		public event EventHandler DropDownMenuChanged
		{
			add
			{
				this.dropDownMenuChanged			+= value;
			}
			remove
			{
				this.dropDownMenuChanged			-= value;
			}
		}
		public event EventHandler DropDownButtonWidthChanged
		{
			add
			{
				this.dropDownButtonWidthChanged		+= value;
			}
			remove
			{
				this.dropDownButtonWidthChanged		-= value;
			}
		}
		public event EventHandler TextImagePaddingChanged
		{
			add
			{
				this.textImagePaddingChanged		+= value;
			}
			remove
			{
				this.textImagePaddingChanged		-= value;
			}
		}
		public event EventHandler SelectedIndexChanged
		{
			add
			{
				this.selectedIndexChanged			+= value;
			}
			remove
			{
				this.selectedIndexChanged			-= value;
			}
		}

		#endregion
		#region ---- 公開プロパティ --------

		[DefaultValue(Default_AutoSelectedText)]
		[Category("SplitButton(Action)")]
		[Description("ドロップダウンメニューの選択時に自動的にボタンのテキストを変更するかどうかを設定・取得する。")]
		public bool AutoSelectedText
		{
			get
			{
				return this.propAutoSelectedText;
			}
			set
			{
				if (this.propAutoSelectedText != value)
				{
					this.propAutoSelectedText	= value;
					if (this.autoSelectedTextChanged != null)
					{
						this.autoSelectedTextChanged(this, new EventArgs());
					}
				}
			}
		}
		
		[Description("ボタンのクリック時に選択されたメニュー項目の動作を行うかどうかを設定・取得する。")]
		[DefaultValue(Default_PerformMenuOnClick)]
		[Category("SplitButton(Action)")]
		public bool PerformMenuOnClick
		{
			get
			{
				return this.propPerformMenuOnClick;
			}
			set
			{
				if (this.propPerformMenuOnClick != value)
				{
					this.propPerformMenuOnClick	= value;
					if (this.performMenuOnClickChanged != null)
					{
						this.performMenuOnClickChanged(this, new EventArgs());
					}
				}
			}
		}

		[Description("ドロップダウンボタン部押下時に表示するドロップダウンメニューを設定・取得する。")]
		[DefaultValue(Default_DropDownMenu)]
		[Category("SplitButton(Action)")]
		public ContextMenuStrip DropDownMenu
		{
			get
			{
				return this.propDopDownMenu;
			}
			set
			{
				// Replacing the menu resets the selection to the first item, or to -1 for a null
				// or empty menu; that assignment can raise SelectedIndexChanged and rewrite Text
				// before DropDownMenuChanged fires.
				if (this.propDopDownMenu != value)
				{
					this.propDopDownMenu		= value;
					//----------
					if (this.propDopDownMenu == null || this.propDopDownMenu.Items.Count < 1)
					{
						this.SelectedIndex		= SelectedIndex_InvalidValue;
					}
					else
					{
						this.SelectedIndex		= 0;
					}

					if (this.dropDownMenuChanged != null)
					{
						this.dropDownMenuChanged(this, new EventArgs());
					}
				}
			}
		}

		[Description("ドロップダウンボタンの幅を設定・取得する。")]
		[DefaultValue(Default_DropDownButtonWidth)]
		[Category("SplitButton(Display)")]
		public int DropDownButtonWidth
		{
			get
			{
				return this.propDropDownButtonWidth;
			}
			set
			{
				if (this.propDropDownButtonWidth != value)
				{
					// Invalidate repaints with the new width; IsDropDownButtonVisible and
					// isPointDropDownButton read the field directly, so hit testing follows at
					// once.
					this.propDropDownButtonWidth = value;
					//----------
					this.Invalidate();
					if (this.dropDownButtonWidthChanged != null)
					{
						this.dropDownButtonWidthChanged(this, new EventArgs());
					}
				}
			}
		}

		[Description("イメージとテキストを表示する場合にその間に設けるパディング幅を設定・取得する。")]
		[DefaultValue(Default_TextImagePadding)]
		[Category("SplitButton(Display)")]
		public int TextImagePadding
		{
			get
			{
				return this.propTextImagePadding;
			}
			set
			{
				if (this.propTextImagePadding != value)
				{
					this.propTextImagePadding	= value;
					//----------
					this.Invalidate();
					if (this.textImagePaddingChanged != null)
					{
						this.textImagePaddingChanged(this, new EventArgs());
					}
				}
			}
		}

		[Browsable(false)]
		public int SelectedIndex
		{
			get
			{
				return this.propSelectedIndex;
			}
			// Out-of-range values, including any value while there is no menu, are stored as -1:
			// with three items, setting 5 or -2 yields -1 and setting 2 keeps 2.
			set
			{
				var current												= this.propSelectedIndex;
				//----------
				if (this.propDopDownMenu != null && 0 <= value && value < this.propDopDownMenu.Items.Count)
				{
					this.propSelectedIndex	= value;
				}
				else
				{
					this.propSelectedIndex	= SelectedIndex_InvalidValue;
				}

				//----------

				if (this.propAutoSelectedText)
				{
					if (this.propDopDownMenu == null || this.propDopDownMenu.Items.Count < 1 || this.propSelectedIndex < 0)
					{
						this.Text				= string.Empty;
					}
					else
					{
						this.Text				= this.propDopDownMenu.Items[this.propSelectedIndex].Text;
					}
				}

				//----------

				if (current != this.propSelectedIndex)
				{
					if (this.selectedIndexChanged != null)
					{
						this.selectedIndexChanged(this, new EventArgs());
					}
				}
			}
		}

		[Browsable(false)]
		public bool IsDropDownButtonVisible
		{
			get
			{
				// The drop-down area appears only when the control is at least twice that width
				// wide: with the default 16, a 31-pixel-wide button hides it and a 32-pixel-wide
				// one shows it.
				var dropdownButtonWidth									= this.propDropDownButtonWidth * 2;
				return dropdownButtonWidth <= this.Width;
			}
		}

		[Browsable(false)]
		public bool IsDropDown
		{
			get;
			private set;
		}

		#endregion
		#region ---- オーバロードプロパティ ----

		[Obsolete("このクラスではこのプロパティをサポートしません。使用しないでください。")]
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public new FlatStyle FlatStyle
		{
			get
			{
				return base.FlatStyle;
			}
			set
			{
				base.FlatStyle					= value;
			}
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		[Obsolete("このクラスではこのプロパティをサポートしません。使用しないでください。")]
		public new FlatButtonAppearance FlatAppearance
		{
			get
			{
				return base.FlatAppearance;
			}
		}

		#endregion


		#region ---- オーバライド定義 ------

		/// <summary>
		/// Left empty: each renderer covers the whole client area itself, the visual-style one with
		/// DrawParentBackground and DrawBackground, the classic one by filling with BackColor.
		/// </summary>
		protected override void OnPaintBackground(PaintEventArgs pevent)
		{
		}
		
		protected override void OnPaint(PaintEventArgs pevent)
		{
			//----------

			base.OnPaint(pevent);
			// The selected renderer draws over whatever the base class has painted.
			surfaceRenderer(pevent.Graphics);
		}

		/// <summary>
		/// A press in the drop-down area opens the menu and returns early, so the base press
		/// handling does not run for it; the cursor is read from Control.MousePosition, not from
		/// the event arguments.
		/// </summary>
		protected override void OnMouseDown(MouseEventArgs mevent)
		{
			//----------
			if (IsDropDownButtonVisible)
			{
				var dropdownButtonMouseDown						= isPointDropDownButton(this.PointToClient(Control.MousePosition));
				if (dropdownButtonMouseDown)
				{
					showDropDownMenu();
					return;
				}
			}

			//----------

			base.OnMouseDown(mevent);
		}

		/// <summary>
		/// A click whose cursor lies in the drop-down area returns before base.OnClick, so the
		/// button's Click event is raised only for the main area.
		/// </summary>
		protected override void OnClick(EventArgs e)
		{
			//----------
			if (IsDropDownButtonVisible)
			{
				var dropdownButtonMouseDown							= isPointDropDownButton(this.PointToClient(Control.MousePosition));
				if (dropdownButtonMouseDown)
				{
					return;
				}
			}

			//----------
			if (this.propPerformMenuOnClick)
			{
				if (this.propDopDownMenu != null)
				{
					// Nothing is performed while the selection is -1 or lies outside the menu's
					// current item count.
					if (0 <= this.propSelectedIndex && this.propSelectedIndex < this.propDopDownMenu.Items.Count)
					{
						var item										= this.propDopDownMenu.Items[this.propSelectedIndex];
						item.PerformClick();
					}
				}
			}

			//----------

			base.OnClick(e);
		}

		protected override void WndProc(ref Message m)
		{
			//----------

			if (m.Msg == 0x31a) // WM_THEMECHANGED
			{
				// Re-selecting here lets a live control switch between visual-style and classic
				// drawing; the next paint uses the new renderer.
				selectSurfaceRenderer();
			}

			//----------

			base.WndProc(ref m);
		}

		#endregion
		#region ---- メソッド定義 ----------

		/// <summary>
		/// Visual styles are used only when the application renders with them, the system supports
		/// them and the push-button element exists in the current theme; otherwise drawing falls
		/// back to the hand-drawn classic look.
		/// </summary>
		private void selectSurfaceRenderer()
		{
			//----------
			if (Application.RenderWithVisualStyles
				&& VisualStyleRenderer.IsSupported
				&& VisualStyleRenderer.IsElementDefined(VisualStyleElement.Button.PushButton.Normal)
			)
			{
				this.surfaceRenderer									= surfaceRenderer_VisualStyle;
			}
			else
			{
				this.surfaceRenderer									= surfaceRenderer_ClasssicStyle;
			}
		}
		/// <summary>
		/// Draws in this order: parent background, themed face, optional BackColor fill, drop-down
		/// area with glyph and separator, image and text in the remaining space, and finally the
		/// focus rectangle.
		/// </summary>
		private void surfaceRenderer_VisualStyle(Graphics surface)
		{
			//----------

			var ctrl													= this;
			var contentRect												= ctrl.ClientRectangle;
			if (contentRect.IsEmpty)
			{
				return;
			}

			//----------

			var style													= new VisualStyleRenderer(VisualStyleElement.Button.PushButton.Normal) { };
			// State precedence is disabled, then pressed (only while the menu is closed), then
			// hot, then default; when none applies the renderer keeps the Normal element.
			if (ctrl.Enabled)
			{
				if (ctrl.IsPressing && !ctrl.IsDropDown)
				{
					style.SetParameters(VisualStyleElement.Button.PushButton.Pressed);
				}
				else if (ctrl.IsPointing)
				{
					style.SetParameters(VisualStyleElement.Button.PushButton.Hot);
				}
				else if (ctrl.IsDefault)
				{
					style.SetParameters(VisualStyleElement.Button.PushButton.Default);
				}
			}
			else
			{
				style.SetParameters(VisualStyleElement.Button.PushButton.Disabled);
			}

			//----------

			var bgContentRectangle										= style.GetBackgroundContentRectangle(surface, contentRect);
			var remainContentRect										= bgContentRectangle;

			style.DrawParentBackground(surface, contentRect, ctrl);
			style.DrawBackground(surface, contentRect);

			// With a custom BackColor the inner content rectangle is overpainted, so the themed
			// face stays visible only at its border.
			if (!ctrl.UseVisualStyleBackColor)
			{
				using (Brush backgroundBrush								= new SolidBrush(ctrl.BackColor))
				{
					surface.FillRectangle(backgroundBrush, bgContentRectangle);
				}
			}

			//----------
			if (ctrl.IsDropDownButtonVisible)
			{
				// The drop-down area comes from the GetLeftEdgeMoved extension, given the client
				// width less the drop-down width (84 for a 100-pixel control with the default 16).
				var dropDownButtonArea								= contentRect.GetLeftEdgeMoved(contentRect.Width - ctrl.propDropDownButtonWidth);

				VisualStyleRenderer dropDownButtonStyle;
				// The pressed face is drawn for the full bounds but clipped to the drop-down area,
				// so only that part looks pressed; with a custom BackColor this step is skipped.
				if (ctrl.IsDropDown && ctrl.UseVisualStyleBackColor)
				{
					dropDownButtonStyle = new VisualStyleRenderer(VisualStyleElement.Button.PushButton.Pressed);

					dropDownButtonStyle.DrawBackground(surface, contentRect, dropDownButtonArea);
				}

				// The glyph area is the part of the drop-down area inside the theme content
				// rectangle, widened by one pixel; the separator is drawn one pixel left of it
				// across its height.
				var dropDownButtonTextArea					= bgContentRectangle;
				dropDownButtonTextArea.Intersect(dropDownButtonArea);
				dropDownButtonTextArea.Width				+= 1;

				//----------

				var format													= new StringFormat();
				format.Alignment											= StringAlignment.Center;
				format.LineAlignment										= StringAlignment.Center;
				format.Trimming												= StringTrimming.None;
				format.FormatFlags											= StringFormatFlags.NoWrap;

				if (this.Enabled)
				{
					using (Brush foreBrush									= new SolidBrush(this.ForeColor))
					{
						surface.DrawString(DropDownButton_Text, ctrl.dropDownButtonFont, foreBrush, dropDownButtonTextArea, format);
					}
				}
				else
				{
					ControlPaint.DrawStringDisabled(surface, DropDownButton_Text, ctrl.dropDownButtonFont, this.BackColor, dropDownButtonTextArea, format);
				}

				surface.DrawLine(ctrl.dropDownSeparatorPen, new Point(dropDownButtonTextArea.Left - 1, dropDownButtonTextArea.Top), new Point(dropDownButtonTextArea.Left - 1, dropDownButtonTextArea.Bottom));

				// The image-and-text area loses the drop-down width plus the separator pen width
				// rounded up, 1 for the stock gray pen, so 16 + 1 = 17 pixels by default.
				remainContentRect.Width										-= ctrl.propDropDownButtonWidth;
				remainContentRect.Width									-= (int)Math.Ceiling(ctrl.dropDownSeparatorPen.Width);
			}

			//----------

			remainContentRect.X											+= ctrl.Padding.Left;
			remainContentRect.Y											+= ctrl.Padding.Top;
			remainContentRect.Width										-= ctrl.Padding.Horizontal;
			remainContentRect.Height									-= ctrl.Padding.Vertical;
			ctrl.renderImageAndText(surface, remainContentRect);

			//----------

			if (this.ShowFocusCues && this.Focused)
			{
				ControlPaint.DrawFocusRectangle(surface, bgContentRectangle);
			}
		}
		/// <summary>
		/// Same layout as the visual-style renderer, but the face comes from drawClassicButton and
		/// the content area is the client rectangle inset by ClassicButtonFrame instead of a
		/// theme-supplied rectangle.
		/// </summary>
		private void surfaceRenderer_ClasssicStyle(Graphics surface)
		{
			//----------

			var ctrl													= this;
			var contentRect												= ctrl.ClientRectangle;
			if (contentRect.IsEmpty)
			{
				return;
			}

			//----------

			drawClassicButton(surface, contentRect
					, this.IsPressing && !IsDropDown
					, this.IsDefault
			);

			//----------

			var bgContentRectangle										= contentRect;
			// For a 100 by 30 client area the content area becomes 96 by 26, starting at (2, 2).
			bgContentRectangle.X										+= ClassicButtonFrame.Left;
			bgContentRectangle.Y										+= ClassicButtonFrame.Top;
			bgContentRectangle.Width									-= ClassicButtonFrame.Horizontal;
			bgContentRectangle.Height									-= ClassicButtonFrame.Vertical;

			var remainContentRect										= bgContentRectangle;
			if (ctrl.IsDropDownButtonVisible)
			{
				var dropDownButtonArea								= contentRect.GetLeftEdgeMoved(contentRect.Width - ctrl.propDropDownButtonWidth);
				if (ctrl.IsDropDown)
				{
					// The pressed drop-down face is one pixel shorter at top and bottom and one
					// pixel narrower, and is drawn as a pressed, non-default classic button over
					// the main face.
					var dropDownButtonPressedArea					= Rectangle.Inflate(dropDownButtonArea, 0, -1);
					dropDownButtonPressedArea.Width						-= 1;
					drawClassicButton(surface, dropDownButtonPressedArea, true, false);
				}

				var dropDownButtonTextArea					= bgContentRectangle;
				dropDownButtonTextArea.Intersect(dropDownButtonArea);
				dropDownButtonTextArea.Width				+= 1;

				//----------

				var format													= new StringFormat();
				format.Alignment											= StringAlignment.Center;
				format.LineAlignment										= StringAlignment.Center;
				format.Trimming												= StringTrimming.None;
				format.FormatFlags											= StringFormatFlags.NoWrap;

				if (this.Enabled)
				{
					using (var foreBrush									= new SolidBrush(this.ForeColor))
					{
						surface.DrawString(DropDownButton_Text, ctrl.dropDownButtonFont, foreBrush, dropDownButtonTextArea, format);
					}
				}
				else
				{
					ControlPaint.DrawStringDisabled(surface, DropDownButton_Text, ctrl.dropDownButtonFont, this.BackColor, dropDownButtonTextArea, format);
				}
				
				surface.DrawLine(ctrl.dropDownSeparatorPen, new Point(dropDownButtonTextArea.Left - 1, dropDownButtonTextArea.Top), new Point(dropDownButtonTextArea.Left - 1, dropDownButtonTextArea.Bottom));

				remainContentRect.Width										-= ctrl.propDropDownButtonWidth;
				remainContentRect.Width									-= (int)Math.Ceiling(ctrl.dropDownSeparatorPen.Width);
			}

			//----------

			remainContentRect.X											+= ctrl.Padding.Left;
			remainContentRect.Y											+= ctrl.Padding.Top;
			remainContentRect.Width										-= ctrl.Padding.Horizontal;
			remainContentRect.Height									-= ctrl.Padding.Vertical;
			ctrl.renderImageAndText(surface, remainContentRect);

			//----------

			if (this.ShowFocusCues && this.Focused)
			{
				ControlPaint.DrawFocusRectangle(surface, bgContentRectangle);
			}
		}
		/// <summary>
		/// Paints a BackColor-filled rectangle with a two-pixel 3D edge: two dark outlines when
		/// pressed, otherwise a raised bevel with light top-left lines and dark bottom-right lines;
		/// a default button also gets a one-pixel ForeColor outline.
		/// </summary>
		private void drawClassicButton(Graphics surface, Rectangle extentRect, bool isPressed, bool isDefault)
		{
			//----------

			var color													= this.BackColor;

			var rect													= extentRect;

			//----------

			using (Brush bufBrush										= new SolidBrush(color))
			{
				surface.FillRectangle(bufBrush, extentRect);
			}

			//----------
			if (isPressed)
			{
				using (Pen blackPen										= new Pen(ControlPaint.DarkDark(color)))
				using (Pen darkPen										= new Pen(ControlPaint.Dark(color)))
				{
					var blackRect										= rect;
					// DrawRectangle covers Width+1 by Height+1 pixels, so the size is reduced by
					// one to keep the outline inside extentRect.
					blackRect.Width										-= 1;
					blackRect.Height									-= 1;

					var darkRect										= blackRect;
					darkRect.Inflate(-1, -1);
	
					surface.DrawRectangle(blackPen, blackRect);
					surface.DrawRectangle(darkPen, darkRect);
				}
			}
			else
			{
				if (isDefault)
				{
					// For a default button the bevel moves in by one pixel, leaving the outer ring
					// free for the ForeColor outline drawn at the end.
					rect.Inflate(-1, -1);
				}

				var defaultStateIdenticationLeftX					= rect.Left;
				var defaultStateIdenticationTopY						= rect.Top;
				// Right and Bottom lie one past the last pixel, so the outer edges are drawn at
				// Right-1 and Bottom-1; the inner lines sit one pixel further in on every side.
				var defaultStateIdenticationRightX					= rect.Right - 1;
				var defaultStateIdenticationBottomY					= rect.Bottom - 1;

				using (Pen bufPen										= new Pen(ControlPaint.LightLight(color)))
				{
					surface.DrawLine(bufPen, defaultStateIdenticationLeftX, defaultStateIdenticationTopY, defaultStateIdenticationRightX, defaultStateIdenticationTopY);
					surface.DrawLine(bufPen, defaultStateIdenticationLeftX, defaultStateIdenticationTopY, defaultStateIdenticationLeftX, defaultStateIdenticationBottomY);
				}
				using (Pen bufPen										= new Pen(ControlPaint.Light(color)))
				{
					surface.DrawLine(bufPen, defaultStateIdenticationLeftX + 1, defaultStateIdenticationTopY + 1, defaultStateIdenticationRightX - 1, defaultStateIdenticationTopY + 1);
					surface.DrawLine(bufPen, defaultStateIdenticationLeftX + 1, defaultStateIdenticationTopY + 1, defaultStateIdenticationLeftX + 1, defaultStateIdenticationBottomY - 1);
				}
				using (Pen bufPen										= new Pen(ControlPaint.DarkDark(color)))
				{
					surface.DrawLine(bufPen, defaultStateIdenticationLeftX, defaultStateIdenticationBottomY, defaultStateIdenticationRightX, defaultStateIdenticationBottomY);
					surface.DrawLine(bufPen, defaultStateIdenticationRightX, defaultStateIdenticationTopY, defaultStateIdenticationRightX, defaultStateIdenticationBottomY);
				}
				using (Pen bufPen										= new Pen(ControlPaint.Dark(color)))
				{
					surface.DrawLine(bufPen, defaultStateIdenticationLeftX + 1, defaultStateIdenticationBottomY - 1, defaultStateIdenticationRightX - 1, defaultStateIdenticationBottomY - 1);
					surface.DrawLine(bufPen, defaultStateIdenticationRightX - 1, defaultStateIdenticationTopY + 1, defaultStateIdenticationRightX - 1, defaultStateIdenticationBottomY - 1);
				}
			}

			//----------
			if (isDefault)
			{
				// The outline runs along the outermost pixels of extentRect, over the ring left
				// free when the bevel was inset.
				var rectangle												= extentRect;
				rectangle.Width											-= 1;
				rectangle.Height										-= 1;
				
				using (Pen bufPen											= new Pen(this.ForeColor))
				{
					surface.DrawRectangle(bufPen, rectangle);
				}
			}
		}

		/// <summary>
		/// Without an image the text gets the whole area; with Overlay both are drawn into the same
		/// area and aligned separately; the other relations split the area, using a grouped layout
		/// when TextAlign equals ImageAlign and a two-sided layout otherwise.
		/// </summary>
		private void renderImageAndText(Graphics surface, Rectangle drawArea)
		{
			//----------
			var image													= getDrawImage();

			//----------
			if (image == null)
			{
				renderText(surface, drawArea);
				return;
			}

			//----------
			switch (this.TextImageRelation)
			{
				case (TextImageRelation.Overlay):
					{
						renderImage(surface, drawArea);
						renderText(surface, drawArea);
						return;
					}
				case (TextImageRelation.ImageBeforeText):
				case (TextImageRelation.TextBeforeImage):
				case (TextImageRelation.ImageAboveText):
				case (TextImageRelation.TextAboveImage):
					{
						if (this.TextAlign == this.ImageAlign)
						{
							renderImageAndText_SameAlign(surface, drawArea);
						}
						else
						{
							renderImageAndText_DifferAlign(surface, drawArea);
						}
						return;
					}
			}
		}
		/// <summary>
		/// Image and text are placed as one block aligned by TextAlign along the relation's axis;
		/// only that axis is split, and the other axis keeps drawArea's full extent.
		/// </summary>
		private void renderImageAndText_SameAlign(Graphics surface, Rectangle drawArea)
		{
			var image													= getDrawImage();
			// The text is measured against the whole area before splitting, and that measured
			// width or height becomes the text slot.
			var textExtent												= measureText(surface, drawArea);
			var textRelativeHorAlign									= this.TextAlign.ToStringAlign();
			var textRelativeVerAlign									= this.TextAlign.ToStringLineAlign();
			Rectangle imageArea											= drawArea;
			Rectangle textArea											= drawArea;

			switch (this.TextImageRelation)
			{
				case (TextImageRelation.ImageBeforeText):
					// The callback writes the captured imageArea and textArea; the second slot
					// starts padding pixels after the first one ends.
					locateImageAndText_SameAlign(
						drawArea.Width
						, image.Size.Width
						, textExtent.Width
						, textRelativeHorAlign
						, (offsetPos, imageExtent) =>
							{
								imageArea								= drawArea;
								imageArea.X								+= offsetPos;
								imageArea.Width							= imageExtent;

								textArea								= drawArea;
								textArea.X								= imageArea.Right + this.propTextImagePadding;
								textArea.Width							= textExtent.Width;
							}
					);
					break;
				case (TextImageRelation.TextBeforeImage):
					locateImageAndText_SameAlign(
						drawArea.Width
						, image.Size.Width
						, textExtent.Width
						, textRelativeHorAlign
						, (offsetPos, imageExtent) =>
							{
								textArea								= drawArea;
								textArea.X								+= offsetPos;
								textArea.Width							= textExtent.Width;

								imageArea								= drawArea;
								imageArea.X								= textArea.Right + this.propTextImagePadding;
								imageArea.Width							= imageExtent;
							}
					);
					break;
				case (TextImageRelation.ImageAboveText):
					locateImageAndText_SameAlign(
						drawArea.Height
						, image.Size.Height
						, textExtent.Height
						, textRelativeVerAlign
						, (offsetPos, imageExtent) =>
							{
								imageArea								= drawArea;
								imageArea.Y								+= offsetPos;
								imageArea.Height						= imageExtent;

								textArea								= drawArea;
								textArea.Y								= imageArea.Bottom + this.propTextImagePadding;
								textArea.Height							= textExtent.Height;
							}
					);
					break;
				case (TextImageRelation.TextAboveImage):
					locateImageAndText_SameAlign(
						drawArea.Height
						, image.Size.Height
						, textExtent.Height
						, textRelativeVerAlign
						, (offsetPos, imageExtent) =>
							{
								textArea								= drawArea;
								textArea.Y								+= offsetPos;
								textArea.Height							= textExtent.Height;

								imageArea								= drawArea;
								imageArea.Y								= textArea.Bottom + this.propTextImagePadding;
								imageArea.Height						= imageExtent;
							}
					);
					break;
			}
			renderImage(surface, imageArea);
			renderText(surface, textArea);
		}
		/// <summary>
		/// The image slot is capped at half the area left after padding, shrunk further if image,
		/// padding and text would overflow, and never set below zero; the callback receives the
		/// block's start offset and the image slot size.
		/// </summary>
		private void locateImageAndText_SameAlign(int areaSize, int imageSize, int textSize, StringAlignment align, Action<int, int> locateStorer)
		{
			//----------

			var textRelativeTH											= (areaSize - this.propTextImagePadding) / 2;
			var textRelativeIH											= textRelativeTH < imageSize ? textRelativeTH : imageSize;
			var textRelativeWH											= textRelativeIH + this.propTextImagePadding + textSize;
			// Area 60, image 40, text 50: half is 28, and the block 28+3+50=81 exceeds 60, so the
			// image slot becomes 60-50-3=7 and the block fills the area exactly.
			if (areaSize < textRelativeWH)
			{
				textRelativeIH											= areaSize - textSize - this.propTextImagePadding;
				if (textRelativeIH < 0)
				{
					textRelativeIH										= 0;
				}
				textRelativeWH											= textRelativeIH + this.propTextImagePadding + textSize;
			}

			//----------
			switch (align)
			{
				case (StringAlignment.Near):
					{
						locateStorer(0, textRelativeIH);
						return;
					}
				case (StringAlignment.Far):
					{
						var offsetPos									= areaSize - textRelativeWH;
						locateStorer(offsetPos, textRelativeIH);
						return;
					}
				case (StringAlignment.Center):
					{
						var offsetPos									= (areaSize - textRelativeWH) / 2;
						locateStorer(offsetPos, textRelativeIH);
						return;
					}
			}
		}
		/// <summary>
		/// Image and text are pinned to opposite ends: the first element of the relation starts at
		/// drawArea's edge and the second follows after the padding; the helper decides only the
		/// two slot sizes, and each element is then aligned inside its own slot.
		/// </summary>
		private void renderImageAndText_DifferAlign(Graphics surface, Rectangle drawArea)
		{
			//----------

			var textExtent												= measureText(surface, drawArea);
			var image													= getDrawImage();

			Rectangle imageArea											= drawArea;
			Rectangle textArea											= drawArea;

			var textRelativeHorAlign									= this.TextAlign.ToStringAlign();
			var textRelativeVerAlign									= this.TextAlign.ToStringLineAlign();
			var imageRelativeHorAlign									= this.ImageAlign.ToStringAlign();
			var imageRelativeVerAlign									= this.ImageAlign.ToStringLineAlign();

			//----------
			switch (this.TextImageRelation)
			{
				case (TextImageRelation.ImageBeforeText):
					// sideImage is true when the image is aligned toward the edge it occupies;
					// sideText is true when the text is aligned toward the far end, away from the
					// image.
					locateImageAndText_DifferAlign(
						drawArea.Width
						, image.Size.Width
						, textExtent.Width
						, imageRelativeHorAlign == StringAlignment.Near
						, textRelativeHorAlign == StringAlignment.Far
						, (imageSize, textSize) =>
							{
								imageArea								= drawArea;
								imageArea.Width							= imageSize;

								textArea								= drawArea;
								textArea.X								+= imageArea.Width;
								textArea.X								+= this.propTextImagePadding;
								textArea.Width							= textSize;
							}
					);
					break;
				case (TextImageRelation.TextBeforeImage):
					locateImageAndText_DifferAlign(
						drawArea.Width
						, image.Size.Width
						, textExtent.Width
						, imageRelativeHorAlign == StringAlignment.Far
						, textRelativeHorAlign == StringAlignment.Near
						, (imageSize, textSize) =>
							{
								textArea								= drawArea;
								textArea.Width							= textSize;

								imageArea								= drawArea;
								imageArea.X								+= textArea.Width;
								imageArea.X								+= this.propTextImagePadding;
								imageArea.Width							= imageSize;
							}
					);
					break;
				case (TextImageRelation.ImageAboveText):
					locateImageAndText_DifferAlign(
						drawArea.Height
						, image.Size.Height
						, textExtent.Height
						, imageRelativeVerAlign == StringAlignment.Near
						, textRelativeVerAlign == StringAlignment.Far
						, (imageSize, textSize) =>
							{
								imageArea								= drawArea;
								imageArea.Height						= imageSize;

								textArea								= drawArea;
								textArea.Y								+= imageArea.Height;
								textArea.Y								+= this.propTextImagePadding;
								textArea.Height							= textSize;
							}
					);
					break;
				case (TextImageRelation.TextAboveImage):
					locateImageAndText_DifferAlign(
						drawArea.Height
						, image.Size.Height
						, textExtent.Height
						, imageRelativeVerAlign == StringAlignment.Far
						, textRelativeVerAlign == StringAlignment.Near
						, (imageSize, textSize) =>
							{
								textArea								= drawArea;
								textArea.Height							= textSize;

								imageArea								= drawArea;
								imageArea.Y								+= textArea.Height;
								imageArea.Y								+= this.propTextImagePadding;
								imageArea.Height						= imageSize;
							}
					);
					break;
				default:
					break;
			}
			renderImage(surface, imageArea);
			renderText(surface, textArea);
		}
		/// <summary>
		/// Returns the slot sizes (image, text) through the callback. When sideText holds, the text
		/// gets its measured size capped at the area and the image gets the rest; otherwise the
		/// area is halved, the image slot shrinks to the image when it is edge-aligned and smaller,
		/// and the text takes the remainder unless that is too small.
		/// </summary>
		private void locateImageAndText_DifferAlign(int areaSize, int imageExtentSize, int textExtentSize, bool sideImage,  bool sideText, Action<int, int> locateStorer)
		{
			//----------

			var textRelativeIH											= 0;
			var textRelativeTH											= 0;
			
			var isRequiredTextResize									= false;

			//----------
			if (sideText)
			{
				isRequiredTextResize									= true;
			}
			else
			{
				// Area 100, padding 3, image 16, text 40, sideImage true: half is 48, image slot
				// 16, text slot 81, so the callback gets (16, 81); with sideText instead, the text
				// slot is 40 and the image slot 57.
				var half												= (areaSize - this.propTextImagePadding) / 2;
				textRelativeIH											= half;
				if (sideImage)
				{
					if (imageExtentSize < half)
					{
						textRelativeIH									= imageExtentSize;
					}
				}
				textRelativeTH											= areaSize - this.propTextImagePadding - textRelativeIH;
				// A remainder narrower than the measured text falls through to the resize below:
				// area 100, text 70, no side flags gives a remainder of 49, so the text gets 70
				// and the image 27.
				if (textRelativeTH < textExtentSize)
				{
					isRequiredTextResize								= true;
				}
			}

			//----------
			if (isRequiredTextResize)
			{
				textRelativeTH											= textExtentSize;
				if (areaSize < textRelativeTH)
				{
					textRelativeTH										= areaSize;
				}
				textRelativeIH											= areaSize - this.propTextImagePadding - textRelativeTH;
			}

			//----------

			locateStorer(textRelativeIH, textRelativeTH);
		}
		
		/// <summary>
		/// Positions the image inside drawArea by ImageAlign through GetAlignedInbound; when
		/// disabled, the image is first scaled to that location's size into a temporary thumbnail,
		/// which is disposed after ControlPaint draws it grayed.
		/// </summary>
		private void renderImage(Graphics surface, Rectangle drawArea)
		{
			var image													= getDrawImage();
			var imageLocation											= drawArea.GetAlignedInbound(image.Size.Width, image.Size.Height, this.ImageAlign);

			if (this.Enabled)
			{
				surface.DrawImage(image, imageLocation);
			}
			else
			{
				using (var thumbnail									= image.GetThumbnailImage(imageLocation.Width, imageLocation.Height, null, IntPtr.Zero))
				{
					ControlPaint.DrawImageDisabled(surface, thumbnail, imageLocation.X, imageLocation.Y, this.BackColor);
				}
			}
		}

		/// <summary>
		/// Measures with the same engine renderText draws with, chosen by
		/// UseCompatibleTextRendering: TextRenderer with word breaking inside drawArea, or
		/// Graphics.MeasureString limited to drawArea's width with fractional sizes rounded up.
		/// </summary>
		private Size measureText(Graphics surface, Rectangle drawArea)
		{
			//----------

			Size textSize;

			//----------
			if (this.UseCompatibleTextRendering)
			{
				var flags													= this.TextAlign.ToTextFormat();
				flags														|= TextFormatFlags.WordBreak;

				textSize													= TextRenderer.MeasureText(surface, this.Text, this.Font, drawArea.Size, flags);
			}
			else
			{
				var format													= new StringFormat();
				format.Alignment											= this.TextAlign.ToStringAlign();
				format.LineAlignment										= this.TextAlign.ToStringLineAlign();
				format.FormatFlags											= StringFormatFlags.MeasureTrailingSpaces;

				var textSizeF												= surface.MeasureString(this.Text, this.Font, drawArea.Width, format);

				textSize													= new Size((int)Math.Ceiling(textSizeF.Width), (int)Math.Ceiling(textSizeF.Height));
			}

			return textSize;
		}
		/// <summary>
		/// AutoEllipsis adds an end ellipsis in the TextRenderer branch and ellipsis trimming in
		/// the StringFormat branch; without it the StringFormat branch trims at characters.
		/// </summary>
		private void renderText(Graphics surface, Rectangle drawArea)
		{
			//----------

			if (this.UseCompatibleTextRendering)
			{
				var flags													= this.TextAlign.ToTextFormat();
				flags														|= TextFormatFlags.WordBreak;
				if (this.AutoEllipsis)
				{
					flags													|= TextFormatFlags.EndEllipsis;
				}

				//----------

				if (this.Enabled)
				{
					TextRenderer.DrawText(surface, this.Text, this.Font, drawArea, this.ForeColor, flags);
				}
				else
				{
					ControlPaint.DrawStringDisabled(surface, this.Text, this.Font, this.ForeColor, drawArea, flags);
				}
			}
			else
			{
				var format													= new StringFormat();
				format.Alignment											= this.TextAlign.ToStringAlign();
				format.LineAlignment										= this.TextAlign.ToStringLineAlign();
				format.Trimming												= this.AutoEllipsis ? StringTrimming.EllipsisCharacter : StringTrimming.Character;
				format.FormatFlags											= StringFormatFlags.MeasureTrailingSpaces;

				if (this.Enabled)
				{
					using (Brush bufBrush									= new SolidBrush(this.ForeColor))
					{
						surface.DrawString(this.Text, this.Font, bufBrush, drawArea, format);
					}
				}
				else
				{
					ControlPaint.DrawStringDisabled(surface, this.Text, this.Font, this.BackColor, drawArea, format);
				}
			}
		}

		/// <summary>
		/// Image takes precedence; otherwise ImageKey is looked up in ImageList, then ImageIndex is
		/// tried if it is in range; the result is null when none applies. It runs several times per
		/// paint and yields the same image while these properties stay unchanged.
		/// </summary>
		private Image getDrawImage()
		{
			//----------

			Image image													= this.Image;

			//----------
			if (image == null)
			{
				if (this.ImageList != null)
				{
					if (this.ImageList.Images.ContainsKey(this.ImageKey))
					{
						image												= this.ImageList.Images[this.ImageKey];
					}
					else
					{
						if (0 <= this.ImageIndex && this.ImageIndex < this.ImageList.Images.Count)
						{
							image											= this.ImageList.Images[this.ImageIndex];
						}
					}
				}
			}

			//----------

			return image;
		}

		/// <summary>
		/// Opens the menu at the cursor's screen position with temporary handlers attached; each
		/// handler variable is declared as null first so its lambda can refer to itself and
		/// unsubscribe.
		/// </summary>
		private void showDropDownMenu()
		{
			//----------
			if (propDopDownMenu == null)
			{
				return;
			}

			//----------

			EventHandler onMenuItemClick								= null;
			onMenuItemClick												= (clickedItem, a) =>
			{
				// The first item click detaches the click handler from every item and then selects
				// the clicked item's index; IndexOf gives -1 for a sender not in Items, which
				// SelectedIndex keeps as -1.
				var currentSelectedIndex								= this.propDopDownMenu.Items.IndexOf(clickedItem as ToolStripItem);

				foreach (ToolStripItem subItem in this.propDopDownMenu.Items)
				{
					subItem.Click										-= onMenuItemClick;
				}

				SelectedIndex											= currentSelectedIndex;
			};
			ToolStripDropDownClosedEventHandler onMenuClosed			= null;
			onMenuClosed												= (s, a) =>
			{
				// Closing, with or without a pick, removes this handler, clears IsDropDown and
				// repaints so the drop-down area returns to its normal look.
				propDopDownMenu.Closed									-= onMenuClosed;
				IsDropDown												= false;
				this.Invalidate();
			};

			//----------

			propDopDownMenu.Closed										+= onMenuClosed;
			foreach (ToolStripItem item in this.propDopDownMenu.Items)
			{
				item.Click												+= onMenuItemClick;
			}

			//----------

			this.IsDropDown												= true;
			this.Invalidate();

			//----------

			this.propDopDownMenu.Show(Control.MousePosition);
		}

		/// <summary>
		/// Hit test in client coordinates: the rectangle starts at Right minus the drop-down width
		/// and keeps the client height, so for a 100-pixel-wide client and the default 16, points
		/// with x from 84 to the right edge count.
		/// </summary>
		private bool isPointDropDownButton(Point point)
		{
			//----------

			var buttonArea												= this.ClientRectangle;
			buttonArea.X												= buttonArea.Right - this.propDropDownButtonWidth;

			//----------

			return buttonArea.Contains(point);
		}

		#endregion
	}
}
