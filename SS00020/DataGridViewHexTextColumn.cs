/*
 * Makes ExtDecimalHexaInput's base hex text column available as a grid column type in this
 * namespace, adding only the standard component-container disposal; the constructor does no setup
 * of its own, so all display and editing behaviour comes from the base class.
 */
#region Using Directives

using System.ComponentModel;

using Welverix.Framework.Controls.Windows;

#endregion

namespace CalvaVik
{
    namespace SetupSystem
    {
        namespace SS00020
        {
            /// <summary>
            /// 16進数用のテキストボックスをホストする <see cref="DataGridViewColumn"/> の表示と編集機能を提供
            /// </summary>
            public class DataGridViewHexTextColumn : ExtDataGridViewHexTextColumn
            {
                #region New Constructors and Destructor

                /// <summary>
                /// DataGridViewHexTextColumn クラスのインスタンスを初期化
                /// </summary>
                public DataGridViewHexTextColumn()
                {
                }

                #endregion

                #region New Protected Methods

                /// <summary>
                /// 使用されている全てのリソースをクリーンアップ
                /// </summary>
                /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false</param>
                protected override void Dispose(bool disposing)
                {
                    // components stays null unless InitializeComponent has run, so this check
                    // keeps Dispose from failing, and the container is released only on an
                    // explicit dispose, not during finalization.
                    if (disposing && (components != null))
                    {
                        components.Dispose();
                    }
                    base.Dispose(disposing);
                }

                #endregion

                #region New Private Methods

                private void InitializeComponent()
                {
                    components = new System.ComponentModel.Container();
                }

                #endregion

                #region Private Varialvles
                /// <summary>
                /// Container created by InitializeComponent, owned by this column and released in
                /// Dispose.
                /// </summary>
                private IContainer components;
                #endregion

            }
        }
    }
}
