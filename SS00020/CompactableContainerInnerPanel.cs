/*
 * Holds the child controls of a CompactableContainer as a fill-docked panel that is kept out of
 * the toolbox and cannot be docked by the designer. The constructor sets Dock to Fill and AutoSize
 * to false through base. Layout properties that could undo that arrangement are redeclared with
 * setters that throw the assigned value away. The other redeclared properties still pass values
 * through, but they are hidden from the property grid, from IntelliSense and from designer
 * serialization, so generated code writes none of them.
 */
using System.Drawing;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using CalvaVik.SetupSystem.SS00020.CompactableContainerSupporter;

namespace CalvaVik.SetupSystem.SS00020
{
    /// <summary>
    /// CompactableContainer 専用コントロールコンテナパネルクラスを提供します。
    /// </summary>
    [Designer(typeof(CompactableContainerInnerPanelDesigner), typeof(IDesigner))]
    [Docking(DockingBehavior.Never)]
    [ToolboxItem(false)]
    [ToolboxBitmap(typeof(Panel))]
    [Description("CompactableContainer 専用コントロールコンテナパネル")]
    public sealed class CompactableContainerInnerPanel : Panel
    {
        /// <summary>
        /// CompactableContainerInnerPanel クラスの新しいインスタンスを初期化します。
        /// </summary>
        public CompactableContainerInnerPanel()
        {
            // Written through base because the Dock redeclared below discards every assignment, so
            // Fill is set only here and then stays for code that goes through this type.
            base.Dock = DockStyle.Fill;
            // AutoSize is overridden with a discarding setter, so false is fixed here through
            // base.
            base.AutoSize = false;
        }

        /// <summary>
        /// Anchor プロパティを使用できないようにします。
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public new AnchorStyles Anchor
        {
            get { return base.Anchor; }
            // The empty setter drops the value. Anchor is hidden with new rather than overridden,
            // so code holding the panel as a Control or Panel still reaches the base setter.
            set { }
        }

        /// <summary>
        /// AutoSize プロパティを使用できないようにします。
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override bool AutoSize
        {
            get { return base.AutoSize; }
            // AutoSize and AutoSizeMode are overrides, so writes are discarded even through a
            // Panel or Control reference, unlike the members hidden with new.
            set { }
        }

        /// <summary>
        /// AutoSizeMode プロパティを使用できないようにします。
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override AutoSizeMode AutoSizeMode
        {
            get { return base.AutoSizeMode; }
            set { }
        }

        /// <summary>
        /// Dock プロパティを使用できないようにします。
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public new DockStyle Dock
        {
            get { return base.Dock; }
            // A Control-typed reference can still change docking, and nothing in this class puts
            // Fill back afterwards.
            set { }
        }

        /// <summary>
        /// Location プロパティを使用できないようにします。
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public new Point Location
        {
            get { return base.Location; }
            // Location, Size, Name, Parent, Visible, TabIndex and TabStop still pass values to
            // base. Only their designer visibility and serialization are removed.
            set { base.Location = value; }
        }

        /// <summary>
        /// Size プロパティを使用できないようにします。
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public new Size Size
        {
            get { return base.Size; }
            // Writes reach base, but with Dock Fill the layout engine recomputes the bounds from
            // the parent on the next layout.
            set { base.Size = value; }
        }

        /// <summary>
        /// MaximumSize プロパティを使用できないようにします。
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public new Size MaximumSize
        {
            get { return base.MaximumSize; }
            // MaximumSize and MinimumSize keep their base values, so size constraints cannot be
            // added through this type.
            set { }
        }

        /// <summary>
        /// MinimumSize プロパティを使用できないようにします。
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public new Size MinimumSize
        {
            get { return base.MinimumSize; }
            set { }
        }

        /// <summary>
        /// Name プロパティを使用できないようにします。
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public new string Name
        {
            get { return base.Name; }
            // Name stays writable in code. The inner panel designer also hides the design-time
            // Name entry.
            set { base.Name = value; }
        }

        /// <summary>
        /// Parent プロパティを使用できないようにします。
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public new Control Parent
        {
            get { return base.Parent; }
            set { base.Parent = value; }
        }

        /// <summary>
        /// Visible プロパティを使用できないようにします。
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public new bool Visible
        {
            get { return base.Visible; }
            set { base.Visible = value; }
        }

        /// <summary>
        /// TabIndex プロパティを使用できないようにします。
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public new int TabIndex
        {
            get { return base.TabIndex; }
            set { base.TabIndex = value; }
        }

        /// <summary>
        /// TabStop プロパティを使用できないようにします。
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public new bool TabStop
        {
            get { return base.TabStop; }
            set { base.TabStop = value; }
        }
    }
}
