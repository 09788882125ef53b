/*
 * Shows one function-setting row made of three parts: a MonitorFunctionItem with the item name and
 * its position, velocity and torque flags, an optional read-only editor for the condition value,
 * and an optional status label. The data constructor passes its arguments to initDisplayItems.
 * initDisplayItems calls makeEditItem, which picks a table editor or a number editor from the
 * address info's data type. Condition converts between a decimal and whichever editor was made.
 * Status sets the label's text and colour.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using CalvaVik.SetupSystem.SS00100.Control;
using CalvaVik.SetupSystem.SS00080;
using CalvaVik.SetupSystem.SS00100.Utils;
using CalvaVik.SetupSystem.SS03050.Properties;
namespace CalvaVik.SetupSystem.SS03050.UIParts {
    /// <summary>
    /// 機能設定アイテム
    /// </summary>
    public class FunctionSettingItem : UserControl {
        /// <summary>アドレス情報(i/f)</summary>
        public ApplicationAddressInfoManager.AppAddrInfo InfoCondition;
        /// <summary>編集コントロール(i/f)</summary>
        public IParameterEditControl EditItemCondition;
        /// <summary>アドレス情報(状態)</summary>
        public ApplicationAddressInfoManager.AppAddrInfo InfoStatus;
        /// <summary>
        /// コンストラクタ(デザイン時に表示)
        /// </summary>
        public FunctionSettingItem() {
            // Only the designer layout is built here. No editor is created and the address info
            // stays null, so Condition returns null.
            InitializeComponent();
        }
        /// <summary>
        /// コンストラクタ(デザイン時以外)
        /// </summary>
        /// <param name="itemTitle">モニターアイテム名</param>
        /// <param name="enablePosition">対応(位置)</param>
        /// <param name="enableVelocity">対応(速度)</param>
        /// <param name="enableTorque">対応(トルク)</param>
        /// <param name="infoCondition">アドレス情報(i/f)</param>
        /// <param name="infoStatus">アドレス情報(状態)</param>
        public FunctionSettingItem(
            string itemTitle
            , bool enablePosition
            , bool enableVelocity
            , bool enableTorque
           , ApplicationAddressInfoManager.AppAddrInfo infoCondition
            , ApplicationAddressInfoManager.AppAddrInfo infoStatus) {

            InitializeComponent();

            // アイテムの初期化
            initDisplayItems(
                  itemTitle
                , enablePosition
                , enableVelocity
                , enableTorque
                , infoCondition
                , infoStatus);
        }
        /// <summary>
        /// 条件(Get)
        /// </summary>
        public decimal? Condition {
            // The number editor is tried first and its value is returned as is. A table editor
            // holds a hex string, so "1A" returns 26. A string that is not hex makes
            // Convert.ToInt32 throw.
            get {
                NumberParameterEdit ctrl = EditItemCondition as NumberParameterEdit;

                if (ctrl != null) {
                    return ctrl.Value;
                }

                TableParameterEdit table = EditItemCondition as TableParameterEdit;

                if (table != null) {
                    return Convert.ToInt32(table.Value.ToString(), 16);
                }

                // Reached when no condition editor was created.
                return null;
            }
            // Assigning null throws while an editor exists, because value.Value is read. With no
            // editor the assignment has no effect.
            set {

                NumberParameterEdit ctrl = EditItemCondition as NumberParameterEdit;

                if (ctrl != null) {
                    ctrl.Value = value.Value;
                    return;
                }

                TableParameterEdit table = EditItemCondition as TableParameterEdit;

                if (table != null) {
                    // decimal.ToInt32 truncates toward zero, so 26.7 becomes 26. X2 pads to at
                    // least two hex digits: 26 gives "1A", 5 gives "05" and 300 gives "12C".
                    int val = decimal.ToInt32(value.Value);
                    table.Value = val.ToString("X2");
                    return;
                }
            }
        }
        /// <summary>
        /// ステータス用フラグ
        /// </summary>
        private bool status = false;
        /// <summary>
        /// ステータス用フラグプロパティ
        /// </summary>
        public bool Status {
            get {
                return this.status;
            }
            // On shows the enabled text on a LawnGreen background. Off shows the disabled text on
            // the same white background the designer sets.
            set {
                this.status = value;

                string sts = (this.status == true) ? Resources.StatusEnabled : Resources.StatusDisabled;
                Color color = (this.status == true) ? Color.LawnGreen : Color.White;

                //UI反映
                this.lblStatus.Text = sts;
                this.lblStatus.BackColor = color;
            }
        }
        /// <summary>
        /// 表示アイテムの初期化
        /// </summary>
        /// <param name="itemTitle">モニターアイテム名</param>
        /// <param name="enablePosition">対応(位置)</param>
        /// <param name="enableVelocity">対応(速度)</param>
        /// <param name="enableTorque">対応(トルク)</param>
        /// <param name="infoCondition">アドレス情報(i/f)</param>
        /// <param name="infoStatus">アドレス情報(状態)</param>
        private void initDisplayItems(
            string itemTitle
            , bool enablePosition
            , bool enableVelocity
            , bool enableTorque
            , ApplicationAddressInfoManager.AppAddrInfo infoCondition
            , ApplicationAddressInfoManager.AppAddrInfo infoStatus) {

            this.monitorFunctionItem.ItemName = itemTitle;
            this.monitorFunctionItem.EnableControlPosition = enablePosition;
            this.monitorFunctionItem.EnableControlVelocity = enableVelocity;
            this.monitorFunctionItem.EnableControlTorque = enableTorque;

            // The editor is display only, with no link, range or unit shown. Its TabIndex is the
            // panel's child count before the add.
            if (infoCondition != null) {
                IParameterEditControl editItem = makeEditItem(infoCondition);
                editItem.ReadOnly = true;
                editItem.LinkEnabled = false;
                editItem.RangeVisible = false;
                editItem.UnitVisible = false;

                Control ctrl = editItem as Control;
                ctrl.TabIndex = this.pnlEditCtrl.Controls.Count;
                ctrl.Dock = DockStyle.Top;
                this.pnlEditCtrl.Controls.Add(ctrl);
                // Bringing it to the front changes where top docking places it among the panel's
                // other children.
                ctrl.BringToFront();

                this.EditItemCondition = editItem;
            } else {
                // Without condition info the panel is emptied and EditItemCondition keeps its
                // earlier value, which is null for a new row.
                this.pnlEditCtrl.Controls.Clear();
            }
            this.InfoCondition = infoCondition;

            // The status label is shown only when there is status address info.
            this.lblStatus.Visible = (infoStatus != null);
            this.InfoStatus = infoStatus;
        }
        /// <summary>
        /// 編集コントロールの作成
        /// </summary>
        /// <param name="addrInfo">アドレス情報</param>
        /// <returns>編集コントロール</returns>
        private IParameterEditControl makeEditItem(ApplicationAddressInfoManager.AppAddrInfo addrInfo) {
            IParameterEditControl editItem = null;

            // A data type of "10" gets a hex table editor. Any other value gets a number editor,
            // and Condition depends on this split.
            if (addrInfo.DataType == "10") {
                TableParameterEdit table = new TableParameterEdit();
                table.InfoVisible = false;
                table.InfoEnabled = false;
                editItem = table;
                ParamUtils.InitTableEditControl(addrInfo, table, true);
            } else {
                NumberParameterEdit number = new NumberParameterEdit();
                number.InfoVisible = false;
                number.InfoEnabled = false;
                editItem = number;
                ParamUtils.InitNumberEditControl(addrInfo, number, true);
            }

            return editItem;
        }
        /// <summary>
        /// デザイナによる生成物
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用されているリソースに後処理を実行します。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer new

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FunctionSettingItem));
            this.layoutFunctionSettingItem = new System.Windows.Forms.TableLayoutPanel();
            this.layoutCenteringItem = new System.Windows.Forms.TableLayoutPanel();
            this.monitorFunctionItem = new CalvaVik.SetupSystem.SS03050.UIParts.MonitorFunctionItem();
            this.layoutCenteringStatus = new System.Windows.Forms.TableLayoutPanel();
            this.lblStatus = new System.Windows.Forms.Label();
            this.pnlEditCtrl = new System.Windows.Forms.Panel();
            this.layoutFunctionSettingItem.SuspendLayout();
            this.layoutCenteringItem.SuspendLayout();
            this.layoutCenteringStatus.SuspendLayout();
            this.SuspendLayout();
            // 
            // layoutFunctionSettingItem
            // 
            resources.ApplyResources(this.layoutFunctionSettingItem, "layoutFunctionSettingItem");
            this.layoutFunctionSettingItem.Controls.Add(this.layoutCenteringItem, 0, 0);
            this.layoutFunctionSettingItem.Controls.Add(this.layoutCenteringStatus, 2, 0);
            this.layoutFunctionSettingItem.Controls.Add(this.pnlEditCtrl, 1, 0);
            this.layoutFunctionSettingItem.Name = "layoutFunctionSettingItem";
            // 
            // layoutCenteringItem
            // 
            resources.ApplyResources(this.layoutCenteringItem, "layoutCenteringItem");
            this.layoutCenteringItem.Controls.Add(this.monitorFunctionItem, 1, 0);
            this.layoutCenteringItem.Name = "layoutCenteringItem";
            // 
            // monitorFunctionItem
            // 
            resources.ApplyResources(this.monitorFunctionItem, "monitorFunctionItem");
            this.monitorFunctionItem.EnableControlPosition = false;
            this.monitorFunctionItem.EnableControlTorque = false;
            this.monitorFunctionItem.EnableControlVelocity = false;
            this.monitorFunctionItem.Name = "monitorFunctionItem";
            // 
            // layoutCenteringStatus
            // 
            resources.ApplyResources(this.layoutCenteringStatus, "layoutCenteringStatus");
            this.layoutCenteringStatus.Controls.Add(this.lblStatus, 1, 1);
            this.layoutCenteringStatus.Name = "layoutCenteringStatus";
            // 
            // lblStatus
            // 
            this.lblStatus.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.lblStatus, "lblStatus");
            this.lblStatus.Name = "lblStatus";
            // 
            // pnlEditCtrl
            // 
            resources.ApplyResources(this.pnlEditCtrl, "pnlEditCtrl");
            this.pnlEditCtrl.Name = "pnlEditCtrl";
            // 
            // FunctionSettingItem
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutFunctionSettingItem);
            this.Name = "FunctionSettingItem";
            this.layoutFunctionSettingItem.ResumeLayout(false);
            this.layoutFunctionSettingItem.PerformLayout();
            this.layoutCenteringItem.ResumeLayout(false);
            this.layoutCenteringStatus.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Designer-created parts. pnlEditCtrl holds the condition editor and lblStatus shows the
        /// Status state.
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel layoutFunctionSettingItem;
        private System.Windows.Forms.TableLayoutPanel layoutCenteringStatus;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.Panel pnlEditCtrl;
        private System.Windows.Forms.TableLayoutPanel layoutCenteringItem;
        private MonitorFunctionItem monitorFunctionItem;
    }
}
