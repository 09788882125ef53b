/*
 * Widens a ComboBox's drop-down list to fit the longest item text measured in the control's font,
 * adding a margin and a scroll bar allowance when the items exceed the visible count. The
 * parameterless overload collects each item's display text through GetItemText and passes it, with
 * a default margin of 4, to the measuring overload. If the control has no window handle yet, the
 * measuring overload hooks HandleCreated and runs again from there. The width is capped at 75% of
 * the working area of the screen holding the control and is never narrower than the control
 * itself.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace CalvaVik.SetupSystem.SS00001.Extensions {
    public static class ComboBoxExtension {
        /// <summary>
        /// バリュー全体の最大表示サイズに対してドロップダウンの横幅を調整する。
        /// ただし、その大きさはディスプレイサイズの４隅端数を考慮し、起動した画面のサイズの75％を上限値としてします。
        /// </summary>
        /// <remarks>バリュー表示はGetItemTextに従います、ただし、ヘッダ部は考慮しません。</remarks>
        public static void AdjustDropDownWidth(this ComboBox self) {
            // A DataSource is used only when it is enumerable; otherwise the Items collection
            // supplies the values.
            IEnumerable dataSource = (self.DataSource as IEnumerable) ?? (IEnumerable)self.Items;
            var asDataTable = dataSource as System.Data.DataTable;
            if (asDataTable != null) {
                dataSource = asDataTable.DefaultView;
            }
            // Select is lazy, so GetItemText runs only when the measuring loop enumerates the
            // sequence, which is after handle creation when measurement is deferred.
            var drawDatas = dataSource.Cast<object>().Select((itemData) => {
                return self.GetItemText(itemData);
            });
            self.AdjustDropDownWidth(drawDatas);
        }
        /// <param name="dataDisplays">バリュー表示</param>
        public static void AdjustDropDownWidth(this ComboBox self, IEnumerable<string> dataDisplays) {
            self.AdjustDropDownWidth(dataDisplays, 4);
        }
        /// <param name="fixedMargin">バリュー部分の文字列の最大描画サイズに足して、バーティカルスクロールバーの幅と固定マージン（デフォルトは４）を加算する。</param>
        public static void AdjustDropDownWidth(this ComboBox self, IEnumerable<string> dataDisplays, int fixedMargin) {
            // ハンドル作成前（親に載る前）に CreateGraphics・画面位置でハンドルを読むと親のないウィンドウができ、
            // Mono は後で親へ付け替えないのでコンボボックスが表示されない。ハンドルができてから調整する
            if (!self.IsHandleCreated) {
                EventHandler handleCreated = null;
                // The handler removes itself before re-running, so it fires only once; on that run
                // IsHandleCreated is true and measurement proceeds.
                handleCreated = (s, e) => { self.HandleCreated -= handleCreated; self.AdjustDropDownWidth(dataDisplays, fixedMargin); };
                self.HandleCreated += handleCreated;
                return;
            }
            int dataCount = 0;
            float maxWidth = 0f;
            // The Graphics from CreateGraphics is disposed as soon as measuring ends.
            using (Graphics graphics = self.CreateGraphics()) {
                foreach (string dataDisplay in dataDisplays) {
                    SizeF displayDrawSize = graphics.MeasureString(dataDisplay, self.Font);
                    if (maxWidth < displayDrawSize.Width) {
                        maxWidth = displayDrawSize.Width;
                    }
                    // Items are counted in the same pass that measures them, so the sequence is
                    // enumerated only once.
                    ++dataCount;
                }
            }

            // 項目の登録がないのは、ドロップダウン自体が無理なので処理を打ち切る。
            if (dataCount <= 0) {
                self.DropDownWidth = self.Width;
                return;
            }

            // 表示バリューの文字列を描画する際の最大幅を調整
            maxWidth += fixedMargin;
            // Example: longest text 120.3 px, margin 4, 10 items and MaxDropDownItems 8 gives
            // 124.3 plus the scroll bar width (17 at the common default) = 141.3, which rounds up
            // to 142.
            if (self.MaxDropDownItems < dataCount) {
                // ドロップダウン項目の表示数を越している場合のスクロールバー分のサイズを足す
                maxWidth += SystemInformation.VerticalScrollBarWidth;
            }

            // 自身のコントロールを配置しているウィンドウ画面の作業領域（タスクバー自体は除外されている領域）を取得します。
            Rectangle workingArea = Screen.GetWorkingArea(self);
            // ドロップダウン表示横幅の上限値を設定し、ドロップダウンリストの本体幅と比較して大きい方を設定とする。
            float wholeMax = workingArea.Width * 0.75f;
            // On a 1920-pixel-wide working area the cap is 1440, so very long texts are cut off
            // rather than spilling past the screen.
            if (wholeMax < maxWidth) {
                maxWidth = wholeMax;
            }
            // The lower bound is applied after the cap, so a control wider than the cap still gets
            // a drop-down as wide as itself.
            if (maxWidth < self.Width) {
                maxWidth = self.Width;
            }
            self.DropDownWidth = (int)Math.Ceiling(maxWidth);
        }
    }
}
