/*
 * Tailors design-time behaviour for the inner panel. Initialize records the designer host and the
 * panel. CanBeParentedTo lets the panel sit only under a CompactableContainerDesigner, and
 * PreFilterProperties removes member-generation settings and hides the design-time Name entry from
 * the property grid.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace CalvaVik.SetupSystem.SS00020.CompactableContainerSupporter
{
    /// <summary>
    /// CompactableContainerInnerPanel コントロールのデザイナクラスを提供します。
    /// </summary>
    public class CompactableContainerInnerPanelDesigner : ScrollableControlDesigner
    {
        /// <summary>
        /// デザイナホストを取得・設定します。
        /// </summary>
        private IDesignerHost designerHost = null;

        /// <summary>
        /// Panel 派生オブジェクトを取得・設定します。
        /// </summary>
        private CompactableContainerInnerPanel designControl = null;

        /// <summary>
        /// デザイナクラスを初期化します。
        /// </summary>
        /// <param name="component">デザイナに割り当てるコンポーネント。</param>
        public override void Initialize(IComponent component)
        {
            base.Initialize(component);

            designerHost = (IDesignerHost)component.Site.GetService(typeof(IDesignerHost));
            // The cast has no type check, so a component of any other type throws
            // InvalidCastException here.
            designControl = (CompactableContainerInnerPanel)component;
        }

        /// <summary>
        /// UserControl を別の親に入れる場合の CompactableContainerInnerPanel デザイナのサポートを取得します。
        /// </summary>
        /// <param name="parentDesigner">親の IDesigner。null は親がありません。</param>
        /// <returns>UserControl が、指定された親に配置できる場合は true。それ以外の場合は false。</returns>
        public override bool CanBeParentedTo(IDesigner parentDesigner)
        {
            // Returns false for a null parent and for every other designer, so the panel cannot be
            // dragged out onto a form or another container.
            return (parentDesigner is CompactableContainerDesigner);
        }

        /// <summary>
        /// ランタイム時に、実行時に反射によってコードで変更するためにデザイナのプロパティにアクセスできるようにして、
        /// プロパティを処理します。
        /// </summary>
        /// <param name="properties">処理するプロパティ。</param>
        protected override void PreFilterProperties(IDictionary properties)
        {
            base.PreFilterProperties(properties);

            // Removing these design-time entries leaves the panel with no settable modifier, lock
            // or generated-field option in the grid.
            properties.Remove("Modifiers");
            properties.Remove("Locked");
            properties.Remove("GenerateMember");

            foreach (DictionaryEntry entry in properties.Cast<DictionaryEntry>())
            {
                var prop = (PropertyDescriptor)entry.Value;
                // Only a design-time-only Name descriptor is replaced. A regular Name property
                // would be left as it is.
                if (prop.Name.Equals("Name") && prop.DesignTimeOnly)
                {
                    // The replacement wraps the original descriptor with Browsable No and Hidden
                    // serialization, so Name disappears from the grid and is not written to
                    // generated code.
                    properties[entry.Key] = TypeDescriptor.CreateProperty(
                        prop.ComponentType,
                        prop,
                        new Attribute[] { BrowsableAttribute.No, DesignerSerializationVisibilityAttribute.Hidden });
                    // Leaving the loop right after writing to the dictionary stops the enumeration
                    // from continuing over a modified collection.
                    break;
                }
            }
        }
    }
}
