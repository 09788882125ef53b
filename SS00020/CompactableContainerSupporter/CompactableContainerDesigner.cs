using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Drawing.Design;
using CalvaVik.SetupSystem.SS00020.CompactableContainerSupporter;

namespace CalvaVik.SetupSystem.SS00020.CompactableContainerSupporter
{
    /// <summary>
    /// CompactableContainer コントロールのデザイナクラスを提供します。
    /// </summary>
    public class CompactableContainerDesigner : ParentControlDesigner
    {
        /// <summary>
        /// デザイナホストを取得・設定します。
        /// </summary>
        private IDesignerHost designerHost = null;

        /// <summary>
        /// デザイン対象の CompactableContainer オブジェクトを取得・設定します。
        /// </summary>
        private CompactableContainer designControl = null;

        /// <summary>
        /// フォームデザイナにより、コントロールが選択された場合にプロパティウィンドウに表示される関連コンポーネントを取得します。
        /// </summary>
        public override ICollection AssociatedComponents
        {
            get
            {
                // Only the direct children of the container are listed, so a control placed in the
                // inner panel is not offered through this list.
                var comps = new List<Control>(designControl.Controls.Cast<Control>());

                return comps;
            }
        }

        /// <summary>
        /// デザイナクラスを初期化します。
        /// </summary>
        /// <param name="component">デザイナに割り当てるコンポーネント。</param>
        public override void Initialize(IComponent component)
        {
            base.Initialize(component);

            // The host is cached here because the designer of the inner panel is looked up through
            // it on every tool drop and internal-designer request.
            designerHost = (IDesignerHost)component.Site.GetService(typeof(IDesignerHost));
            designControl = (CompactableContainer)component;

            // Registers the inner panel as a design surface under the name "ContainerPanel", which
            // lets controls be dropped onto it and serialized as its children.
            this.EnableDesignMode(designControl.ContainerPanel, "ContainerPanel");
        }

        /// <summary>
        /// オブジェクトが指定したコントロールの親コントロールになれるかどうかを判断します。
        /// </summary>
        /// <param name="control">親になる Control。</param>
        /// <returns>このコントロールをこのデザイナの親オブジェクトとして使用できる場合は true。それ以外の場合は false。</returns>
        public override bool CanParent(Control control)
        {
            // Refusing every control keeps the container itself from taking children, so dropped
            // controls can only land in the inner panel.
            return false;
        }

        /// <summary>
        /// コントロールのデザイナの数を取得します。
        /// </summary>
        /// <returns>内部コントロールの数。</returns>
        public override int NumberOfInternalControlDesigners()
        {
            // The inner panel is the single internal designer, so index 0 is the only one the
            // designer framework should ask for.
            return 1;
        }

        /// <summary>
        /// 指定されたインデックス内にある内部コントロールのデザイナを取得します。
        /// </summary>
        /// <param name="internalControlIndex">デザイナのインデックス。</param>
        /// <returns>子コントロールへのハンドルまたはコントローラが見つからない場合は <c>null</c>。</returns>
        public override ControlDesigner InternalControlDesigner(int internalControlIndex)
        {
            // The index is ignored because there is exactly one internal designer; null comes back
            // if the host has no ControlDesigner for the panel.
            var designer = designerHost.GetDesigner(designControl.ContainerPanel) as ControlDesigner;
            return designer;
        }

        /// <summary>
        /// コントロールをなげなわ形式で選択できるかどうかを示す値を取得します。
        /// </summary>
        protected override bool AllowControlLasso
        {
            get
            {
                // Lasso selection is off because a lasso on the container would select through to
                // the inner panel's children against its own surface.
                return false;
            }
        }

        /// <summary>
        /// ドキュメントへのツールの追加を内部パネルのデザイナに委譲します。
        /// </summary>
        /// <param name="tool">ツールボックスからデザイナ内にドロップされた ToolboxItem。</param>
        /// <param name="x">ドロップの x 座標。ツールが画面座標超えた場合、このパラメータは 0 になります。</param>
        /// <param name="y">ドロップの y 座標。ツールが画面座標を超えた場合、このパラメータは 0 になります。</param>
        /// <param name="width">ツールの幅。ツールにサイズを指定しない場合、このパラメータでは既定の幅が指定されます。</param>
        /// <param name="height">ツールの高さ。ツールにサイズを指定しない場合、このパラメータでは既定の高さが指定されます。</param>
        /// <param name="hasLocation">ツールが場所情報を持っているかどうかを確認します。</param>
        /// <param name="hasSize">ツールがサイズ情報を持っているかどうかを確認します。</param>
        /// <returns>常に null。</returns>
        protected override IComponent[] CreateToolCore(ToolboxItem tool, int x, int y, int width, int height, bool hasLocation, bool hasSize)
        {
            // The drop is forwarded to the inner panel's designer, so the new control becomes a
            // child of the panel rather than of the container.
            var designer = (ParentControlDesigner)designerHost.GetDesigner(designControl.ContainerPanel);
            InvokeCreateTool(designer, tool);

            // Returning null tells the framework that nothing was created here, since the tool was
            // already created by the inner panel's designer.
            return null;
        }

        /// <summary>
        /// 子コントロールの親コントロールを表す Control を取得します。
        /// </summary>
        /// <param name="component">子コントロールの親コントロールへのハンドルを取得します。</param>
        /// <returns>component が子コントロールならば、子コントロールの親コントロールを表す Control へのハンドル。そうでない場合は null。</returns>
        protected override Control GetParentForComponent(IComponent component)
        {
            // Every component is parented to the inner panel whatever is passed in, matching
            // CanParent refusing the container itself.
            return designControl.ContainerPanel;
        }
    }
}
