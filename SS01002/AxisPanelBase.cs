/*
 * Shows the axis number, amp model and motor model of the function manager's current axis in three
 * labels, and keeps them in step with that manager's events. When the base class reports a manager
 * swap, the handlers are moved from the old manager to the new one and the labels are filled at
 * once. Both handlers switch to the UI thread before they update the labels.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CalvaVik.SetupSystem.SS00090;
using CalvaVik.SetupSystem.SS00500;

namespace CalvaVik.SetupSystem.SS01002
{
    /// <summary>
    /// パラメータ系パネルの親クラス
    /// </summary>
    [ToolboxItem(false)]
    public class AxisPanelBase : PanelBase
    {
        public AxisPanelBase()
        {
            // The labels must exist before updateAxisInfo can write to them, so the child controls
            // are built here.
            InitializeComponent();
        }

        #region IAxisPanel メンバ
        protected override void OnFunctionManagerChanged(FunctionManagerChangedArgs changeArgs)
        {
            if (changeArgs.Before != null)
            {
                // A new delegate over the same target and method compares equal, so this removes
                // the earlier subscription and the old manager stops calling this panel.
                changeArgs.Before.AxisSelectChanged -= new EventHandler<AxisChangedEventArgs>(this.functionManager_AxisSelectChanged);
                changeArgs.Before.CurrentAxisConnectStateChanged -= new EventHandler(functionManager_CurrentAxisConnectStateChanged);
            }

            if (changeArgs.After != null)
            {
                changeArgs.After.AxisSelectChanged += new EventHandler<AxisChangedEventArgs>(functionManager_AxisSelectChanged);
                changeArgs.After.CurrentAxisConnectStateChanged += new EventHandler(functionManager_CurrentAxisConnectStateChanged);
                // Filled at once because the axis that is already current raises no selection
                // event.
                updateAxisInfo(changeArgs.After.CurrentAxis);
            }
        }

        /// <summary>
        /// AxisSelectChanged発生時にディスパッチされたハンドラから実行
        /// </summary>
        protected virtual void OnAxisSelectChanged(AxisChangedEventArgs changeArg)
        {
            // Overrides should call this base version, or the three labels stop following the
            // selection.
            updateAxisInfo(changeArg.ChangedAxis);
        }
        #endregion

        #region イベントハンドラ
        private void functionManager_AxisSelectChanged(object sender, AxisChangedEventArgs e)
        {
            if (this.InvokeRequired == true)
            {
                // Invoke blocks the raising thread until the UI thread has run the handler.
                base.Invoke(new MethodInvoker(() =>
                    {
                        this.OnAxisSelectChanged(e);
                    }));
            }
            else
            {
                this.OnAxisSelectChanged(e);
            }
        }
        private void functionManager_CurrentAxisConnectStateChanged(object sender, EventArgs e)
        {
            if (this.InvokeRequired == true)
            {
                // BeginInvoke queues the call and returns at once, so CurrentAxis is read when the
                // queued call runs, not when the event was raised.
                base.BeginInvoke(new MethodInvoker(() =>
                {
                    this.updateAxisInfo(FunctionManager.CurrentAxis);
                }));
            }
            else
            {
                this.updateAxisInfo(FunctionManager.CurrentAxis);
            }
        }
        #endregion
        #region privateメソッド
        void updateAxisInfo(AxisManager axisMngr)
        {
            // With no axis, each of the three labels shows "-", for example after a manager with
            // no current axis is attached.
            if (axisMngr == null)
            {
                this.dLabelAxisNo.Text = "-";
                this.dLabelAmpModel.Text = "-";
                this.dLabelMotorModel.Text = "-";
                return;
            }

            this.dLabelAxisNo.Text = axisMngr.AxisNo;
            this.dLabelAmpModel.Text = axisMngr.AmpModel;
            this.dLabelMotorModel.Text = axisMngr.MotorModel;
        }
        #endregion
        #region デザイナ生成コード
        private System.Windows.Forms.Panel panelAxisFrame;
        /// <summary>
        /// The protected labels let derived panels change the shared header.
        /// </summary>
        protected System.Windows.Forms.Label dLabelSelectedAxis;
        protected System.Windows.Forms.Label dLabelModelName;
        private System.Windows.Forms.Label dLabelBorder;
        protected System.Windows.Forms.Label dLabelAxisNo;
        protected System.Windows.Forms.Label dLabelAmpModel;
        protected System.Windows.Forms.Label dLabelModelBorder;
        protected System.Windows.Forms.Label dLabelMotorModel;
        private System.ComponentModel.IContainer components;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose( bool disposing )
        {
            // The container is released only on an explicit Dispose, not from a finalizer.
            if( disposing && components != null )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AxisPanelBase));
            this.panelAxisFrame = new System.Windows.Forms.Panel();
            this.dLabelSelectedAxis = new System.Windows.Forms.Label();
            this.dLabelMotorModel = new System.Windows.Forms.Label();
            this.dLabelBorder = new System.Windows.Forms.Label();
            this.dLabelAxisNo = new System.Windows.Forms.Label();
            this.dLabelModelName = new System.Windows.Forms.Label();
            this.dLabelModelBorder = new System.Windows.Forms.Label();
            this.dLabelAmpModel = new System.Windows.Forms.Label();
            this.panelAxisFrame.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelAxisFrame
            // 
            this.panelAxisFrame.AccessibleDescription = null;
            this.panelAxisFrame.AccessibleName = null;
            resources.ApplyResources(this.panelAxisFrame, "panelAxisFrame");
            this.panelAxisFrame.BackColor = System.Drawing.SystemColors.Control;
            this.panelAxisFrame.BackgroundImage = null;
            this.panelAxisFrame.Controls.Add(this.dLabelSelectedAxis);
            this.panelAxisFrame.Controls.Add(this.dLabelMotorModel);
            this.panelAxisFrame.Controls.Add(this.dLabelBorder);
            this.panelAxisFrame.Controls.Add(this.dLabelAxisNo);
            this.panelAxisFrame.Controls.Add(this.dLabelModelName);
            this.panelAxisFrame.Controls.Add(this.dLabelModelBorder);
            this.panelAxisFrame.Controls.Add(this.dLabelAmpModel);
            this.panelAxisFrame.Font = null;
            this.panelAxisFrame.Name = "panelAxisFrame";
            // 
            // dLabelSelectedAxis
            // 
            this.dLabelSelectedAxis.AccessibleDescription = null;
            this.dLabelSelectedAxis.AccessibleName = null;
            resources.ApplyResources(this.dLabelSelectedAxis, "dLabelSelectedAxis");
            this.dLabelSelectedAxis.AutoEllipsis = true;
            this.dLabelSelectedAxis.Font = null;
            this.dLabelSelectedAxis.Name = "dLabelSelectedAxis";
            // 
            // dLabelMotorModel
            // 
            this.dLabelMotorModel.AccessibleDescription = null;
            this.dLabelMotorModel.AccessibleName = null;
            resources.ApplyResources(this.dLabelMotorModel, "dLabelMotorModel");
            this.dLabelMotorModel.AutoEllipsis = true;
            this.dLabelMotorModel.Font = null;
            this.dLabelMotorModel.Name = "dLabelMotorModel";
            // 
            // dLabelBorder
            // 
            this.dLabelBorder.AccessibleDescription = null;
            this.dLabelBorder.AccessibleName = null;
            resources.ApplyResources(this.dLabelBorder, "dLabelBorder");
            this.dLabelBorder.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dLabelBorder.Font = null;
            this.dLabelBorder.Name = "dLabelBorder";
            // 
            // dLabelAxisNo
            // 
            this.dLabelAxisNo.AccessibleDescription = null;
            this.dLabelAxisNo.AccessibleName = null;
            resources.ApplyResources(this.dLabelAxisNo, "dLabelAxisNo");
            this.dLabelAxisNo.AutoEllipsis = true;
            this.dLabelAxisNo.Font = null;
            this.dLabelAxisNo.Name = "dLabelAxisNo";
            // 
            // dLabelModelName
            // 
            this.dLabelModelName.AccessibleDescription = null;
            this.dLabelModelName.AccessibleName = null;
            resources.ApplyResources(this.dLabelModelName, "dLabelModelName");
            this.dLabelModelName.AutoEllipsis = true;
            this.dLabelModelName.Font = null;
            this.dLabelModelName.Name = "dLabelModelName";
            // 
            // dLabelModelBorder
            // 
            this.dLabelModelBorder.AccessibleDescription = null;
            this.dLabelModelBorder.AccessibleName = null;
            resources.ApplyResources(this.dLabelModelBorder, "dLabelModelBorder");
            this.dLabelModelBorder.Font = null;
            this.dLabelModelBorder.Name = "dLabelModelBorder";
            // 
            // dLabelAmpModel
            // 
            this.dLabelAmpModel.AccessibleDescription = null;
            this.dLabelAmpModel.AccessibleName = null;
            resources.ApplyResources(this.dLabelAmpModel, "dLabelAmpModel");
            this.dLabelAmpModel.AutoEllipsis = true;
            this.dLabelAmpModel.Font = null;
            this.dLabelAmpModel.Name = "dLabelAmpModel";
            // 
            // AxisPanelBase
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.panelAxisFrame);
            this.Font = null;
            this.Name = "AxisPanelBase";
            this.Controls.SetChildIndex(this.panelAxisFrame, 0);
            this.panelAxisFrame.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        #endregion
    }
}
