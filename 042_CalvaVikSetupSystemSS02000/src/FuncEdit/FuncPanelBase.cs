using System;
using System.Windows.Forms;
using CalvaVik.SetupSystem.SS00080;

namespace CalvaVik.SetupSystem.SS02000.FuncEdit
{
    /// <summary>
    /// 機能別パラメータ編集パネルの基底。
    /// </summary>
    public abstract class FuncPanelBase : UserControl
    {
        protected FuncPanelBase(IParameterEditHost editorHost)
        {
            EditorHost = editorHost;
        }

        /// <summary>パネルを載せている編集画面。</summary>
        protected IParameterEditHost EditorHost { get; private set; }

        /// <summary>表示内容を更新する。編集できるパラメータがあれば true。</summary>
        public bool RefreshEditor()
        {
            return OnRefreshEditor();
        }

        protected abstract bool OnRefreshEditor();

        /// <summary>一つのパラメータとそれを表示するコントロールを結ぶ、値の更新処理。</summary>
        public class RefreshActionInfo
        {
        }
    }
}
