/*
 * User control for one monitor function row; the constructor clears the item name and runs each
 * control-mode setter with false, so all three labels start grey.
 */
using System;
using System.Windows.Forms;

namespace CalvaVik.SetupSystem.SS03050.UIParts {
    /// <summary>
    /// 監視機能選択詳細画面「機能選択項目」パーツUserControl
    /// </summary>
    public partial class MonitorFunctionItem : UserControl {

        public MonitorFunctionItem() {
            InitializeComponent();
            this.ItemName = String.Empty; // 機能項目
            this.EnableControlPosition = false; // 位置制御有効
            this.EnableControlVelocity = false; // 速度制御有効
            this.EnableControlTorque = false;   // トルク制御有効
        }

    }
}
