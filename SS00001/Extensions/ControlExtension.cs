/*
 * Extends WinForms controls in several ways. It turns painting off and on by sending WM_SETREDRAW
 * through user32, and it reads or sets protected control styles by reflection. It suspends,
 * resumes or forces layout across a whole control tree, and it runs an action over a tree. It
 * walks up the parent chain to find the owning Form or design mode, and down the tree to find the
 * focused control. It also swaps font families across a tree, including DataGridView cell styles
 * and ToolStrip items. Suspending and applying visit a parent before its children, while resuming
 * and forcing layout visit children first so each parent lays out after its children.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace CalvaVik.SetupSystem.SS00001.Extensions {
    public static class ControlExtension {
        /// <summary>
        /// WM_SETREDRAWメッセージの値を定義する
        /// </summary>
        private const uint WM_SETREDRAW = 0x000B;

        /// <summary>
        /// メッセージを送信する外部API
        /// </summary>
        [DllImport("user32")]
        static extern IntPtr SendMessage(IntPtr hWnd, uint Msg, IntPtr wParam, IntPtr lParam);

        /// <summary>
        /// コントロールの再描画を抑止する
        /// </summary>
        /// <param name="control">抑止・再開するコントロール</param>
        /// <param name="redraw">再描画フラグ</param>
        public static void SetRedraw(this Control control, bool redraw) {
            // ウィンドウができる前は抑止する描画もない。ここで Handle を読むと親のないウィンドウができ、Mono はそれを親へ付け替えない
            if (!control.IsHandleCreated) {
                // Without a handle both the suspend and the resume calls do nothing, so a false
                // call made before the handle exists is not undone or remembered later.
                return;
            }
            // 再開
            if (redraw) {
                // Turning redraw back on does not repaint by itself, so the whole tree is
                // invalidated right after; calls should be paired with a false call.
                SendMessage(control.Handle, WM_SETREDRAW, new IntPtr(1), new IntPtr(0));

                // 再開時に全体を更新を指示する。
                control.Invalidate(true);
            }
            // 抑止
            else {
                // A wParam of 0 stops the window from repainting until a call with true sends 1.
                SendMessage(control.Handle, WM_SETREDRAW, new IntPtr(0), new IntPtr(0));
            }
        }

        /// <summary>
        /// コントロールスタイルの取得
        /// </summary>
        /// <param name="self">対象のコントロール</param>
        /// <param name="flag">取り扱うコントロールスタイルのフラグ</param>
        /// <returns>flagで渡されたコントロールスタイルの値（設定できなかった場合、false）</returns>
        public static bool GetForceStyle(this Control self, ControlStyles flag) {
            // The result stays false when no GetStyle method is found or when it returns something
            // other than a bool.
            bool style = false;
            // 据え置きを呼び出すメソッドハンドラを取得する
            MethodInfo styleGetMethod = self.GetType().GetMethod("GetStyle", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            // GetStyle is protected on Control, which is why the lookup includes NonPublic;
            // GetType() searches the runtime type, so subclasses are covered.
            if (styleGetMethod != null) {
                // The flag is boxed into the argument array; an exception inside GetStyle arrives
                // wrapped in a TargetInvocationException.
                object valus = styleGetMethod.Invoke(self, new object[] { flag });
                if(valus is bool) {
                    style = (bool)valus;
                }
            }
            return style;
        }
        /// <summary>
        /// コントロールスタイルの変更
        /// </summary>
        /// <param name="self">対象のコントロール</param>
        /// <param name="flag">対象のコントロールスタイル</param>
        /// <param name="value">変更後の設定値</param>
        public static void SetForceStyle(this Control self, ControlStyles flag, bool value) {
            // 据え置きを呼び出すメソッドハンドラを取得する
            MethodInfo styleSetMethod = self.GetType().GetMethod("SetStyle", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (styleSetMethod != null) {
                // If SetStyle is not found, the call silently changes nothing.
                styleSetMethod.Invoke(self, new object[] { flag, value });
            }
        }

        /// <summary>
        /// コンストロールおよび子コンストロールをレイアウトを一時停止する
        /// </summary>
        /// <param name="self">コンストロールのインスタンス</param>
        public static void SuspendLayoutDescendant(this Control self) {
            // The parent is suspended before its children, the reverse of the order
            // ResumeLayoutDescendant uses.
            self.SuspendLayout();
            foreach (Control child in self.Controls) {
                SuspendLayoutDescendant(child);
            }
        }

        /// <summary>
        /// コンストロールおよび子コンストロールのレイアウト一時停止を解除する
        /// </summary>
        /// <param name="self">コンストロールのインスタンス</param>
        public static void ResumeLayoutDescendant(this Control self) {
            // Children are resumed first, so when the parent resumes its pending layout sees the
            // children already active.
            foreach (Control child in self.Controls) {
                ResumeLayoutDescendant(child);
            }
            self.ResumeLayout();
        }
        /// <summary>
        /// コンストロールおよび子コンストロールのレイアウト一時停止を解除する
        /// </summary>
        /// <param name="self">コンストロールのインスタンス</param>
        /// <param name="performLayout">レイアウト一時停止状態がが解除される時点で再計算処理が保留されているならtrue、それ以外はfalse</param>
        public static void ResumeLayoutDescendant(this Control self, bool performLayout) {
            foreach (Control child in self.Controls) {
                ResumeLayoutDescendant(child, performLayout);
            }
            // The same performLayout value is passed to every level of the tree.
            self.ResumeLayout(performLayout);
        }

        /// <summary>
        /// コンストロールおよび子コンストロールの再レイアウトを強制実行する
        /// </summary>
        /// <param name="self">コンストロールのインスタンス</param>
        public static void PerformLayoutDescendant(this Control self) {
            foreach (Control child in self.Controls) {
                PerformLayoutDescendant(child);
            }
            // Children lay out before their parent, so the parent's layout sees their final sizes.
            self.PerformLayout();
        }
        /// <summary>
        /// コンストロールおよび子コンストロールの再レイアウトを強制実行する
        /// </summary>
        /// <param name="self">コンストロールのインスタンス</param>
        /// <param name="affectedControl">内部処理で参照するコンストロール</param>
        /// <param name="affectedProperty">内部処理で参照するプロパティ名</param>
        public static void PerformLayoutDescendant(this Control self, Control affectedControl, string affectedProperty) {
            foreach (Control child in self.Controls) {
                PerformLayoutDescendant(child, affectedControl, affectedProperty);
            }
            self.PerformLayout(affectedControl, affectedProperty);
        }

        /// <summary>
        /// コンストロールおよび子コンストロールに処理を行う
        /// </summary>
        /// <param name="self">コンストロールのインスタンス</param>
        /// <param name="action">渡すパラメータがコンストロールのインスタンスの処理</param>
        public static void ApplyDescendant(this Control self, Action<Control> action) {
            // Pre-order: the action runs on a parent before any of its children.
            action(self);
            foreach (Control child in self.Controls) {
                ApplyDescendant(child, action);
            }
        }
        /* 戻り値あり */
        public static bool ApplyDescendant(this Control self, Func<Control, bool> action) {
            // Traversal stops at the first false, leaving later controls unvisited; true is
            // returned only when every control returned true.
            bool result = action(self);
            if (!result) return false;
            foreach (Control child in self.Controls) {
                result = ApplyDescendant(child, action);
                if (!result) return false;
            }
            return true;
        }

        /// <summary>
        /// 指定コントロールが属するフォームを取得する
        /// </summary>
        /// <param name="self">コンストロールのインスタンス</param>
        /// <returns>指定コンストロールを持つフォーム、ただし、取得できなかった場合（allementIFormがnull）</returns>
        public static Form BelongForm(this Control self) {
            Form allementIForm = self as Form;
            // Starting from self means a Form returns itself; otherwise the nearest Form ancestor
            // is returned, or null when the top is reached without one.
            for (Control control = self; control != null && allementIForm == null; control = control.Parent) {
                allementIForm = control as Form;
            }
            return allementIForm;
        }

        /// <summary>
        /// 指定コントロールのデザイナ状態を取得する
        /// </summary>
        /// <param name="self">コンストロールのインスタンス</param>
        /// <returns>指定コンストロールを含むデザイナ上のコンストロールがデザイン状態ならtrue、それ以外はfalse</returns>
        public static bool BelongControlDesignMode(this Control self) {
            // True if the control or any ancestor has a Site reporting DesignMode, so a control
            // placed inside a designed container counts as designed.
            for (Control control = self; control != null; control = control.Parent) {
                if ((control.Site != null) && (control.Site.DesignMode)) return true;
            }
            return false;
        }

        /// <summary>
        /// 指定階層にてフォーカスを持つコントロールを取得する
        /// </summary>
        /// <param name="self">起点となるコントロールのインスタンス</param>
        /// <returns>子コントロールにフォーカスが存在するならそのコントロール、無い場合はnull</returns>
        public static Control GetDescendantFocused(this Control self) {
            // Depth-first pre-order search; the first focused control found is returned, or null
            // when none has focus.
            if (self.Focused) return self;
            foreach (Control child in self.Controls) {
                Control fchild = GetDescendantFocused(child);
                if (fchild != null) return fchild;
            }
            return null;
        }

        public static void ResetFontFamily(this Control self) {
            self.ResetFontFamily(Control.DefaultFont.FontFamily);
        }
        public static void ResetFontFamily(this Control self, FontFamily fontFamily) {
            // Only fonts with a different family are replaced, keeping size and style. Because
            // parents are visited first, a child that inherits its parent's font already reports
            // the new family and is skipped, so it keeps inheriting.
            self.ApplyDescendant((ctrl) => {
                var ctrlFont = ctrl.Font;
                if (ctrlFont != null && !fontFamily.Equals(ctrlFont.FontFamily)) {
                    ctrl.Font = ctrlFont.ToOtherFamily(fontFamily);
                }
            });
        }
        /// <summary>
        /// Does the same as ResetFontFamily with the default family, and also resets DataGridView
        /// cell styles and ToolStrip items, whose fonts are not the control's Font.
        /// </summary>
        public static void ResetFontFamilyKnowns(this Control self) {
            var ctrlDefFontFamily = Control.DefaultFont.FontFamily;
            Action<Control> resetCtrlFont = (ctrl) => {
                var ctrlFont = ctrl.Font;
                if (ctrlFont != null && !ctrlDefFontFamily.Equals(ctrlFont.FontFamily)) {
                    ctrl.Font = ctrlFont.ToOtherFamily(ctrlDefFontFamily);
                }
            };
            self.ApplyDescendant((Control ctrl) => {
                resetCtrlFont(ctrl);

                var grid = ctrl as DataGridView;
                if (grid != null) {
                    // The grid picks its own default family from a fresh DataGridViewCellStyle
                    // instead of the family used for controls.
                    grid.ResetCellFontFamily();
                }
                var toolStrip = ctrl as ToolStrip;
                if (toolStrip != null) {
                    // The ToolStrip picks its items' family from a new ToolStrip's default font.
                    toolStrip.ResetItemFontFamily();
                }
            });
        }
    }
}
