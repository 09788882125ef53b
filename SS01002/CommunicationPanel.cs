/*
 * A panel with three buttons: connect every axis, disconnect every axis, and open the connection
 * settings. RefreshItems reads the current project's axis list through FunctionManager and uses it
 * to enable or disable the connect and disconnect buttons. The click handlers pass the real work
 * to FunctionManager and run the longer operations inside ProcessingUtils.RunProcessWithDisplay,
 * with the parent form as owner. The buttons are created in InitializeComponent, so handlers can
 * only be wired after it has run.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Text;
using System.Windows.Forms;
using CalvaVik.SetupSystem.SS00000;
using CalvaVik.SetupSystem.SS00030;
using CalvaVik.SetupSystem.SS00090;
using CalvaVik.SetupSystem.SS00002;

namespace CalvaVik.SetupSystem.SS01002
{
    /// <summary>
    /// 通信パネルの実装を行います。
    /// </summary>
    [System.ComponentModel.ToolboxItem(false)]
    public class CommunicationPanel : AxisPanelBase
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label dLabelLine;
        private LabelButton dLbAllConnect;
        private LabelButton dLbAllDisconnect;
        private LabelButton dLbSetting;

        #region Predictデータ

        /// <summary>
        /// Static and shared by every panel, so RefreshItems creates no new delegates.
        /// </summary>
        private static AxisList.AxisPredicate isDisconnectedPredicate = (delegate(AxisManager eachAxis) { return eachAxis.IsConnected == false; });
        private static AxisList.AxisPredicate isConnectedPredicate = (delegate(AxisManager eachAxis) { return eachAxis.IsConnected == true; });

        #endregion

        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public CommunicationPanel()
        {
            // This must run first: it creates the three buttons that are subscribed below, and
            // subscribing earlier would touch null fields.
            InitializeComponent();

            // Event登録
            dLbAllConnect.ButtonClick += new System.EventHandler(this.dLbAllConnect_Click);
            dLbAllDisconnect.ButtonClick += new System.EventHandler(this.dLbAllDisconnect_Click);
            dLbSetting.ButtonClick += new System.EventHandler(this.dLbSetting_Click);
        }

        /// <summary>
        /// 表示しているものを再描画する
        /// </summary>
        public override bool RefreshItems()
        {
            if (FunctionManager.ProjectManager != null)
            {
                AxisList oAxisList = FunctionManager.ProjectManager.AxisInfo;

                // Each button is enabled only when at least one axis is in the state it changes. A
                // null or empty axis list disables both.
                this.dLbAllConnect.Enabled = (oAxisList != null && oAxisList.Count > 0 && oAxisList.Exists(isDisconnectedPredicate));
                this.dLbAllDisconnect.Enabled = (oAxisList != null && oAxisList.Count > 0 && oAxisList.Exists(isConnectedPredicate));
                // The settings button stays enabled whether or not a project is loaded.
                this.dLbSetting.Enabled = true;
            }
            else
            {
                // With no project loaded there are no axes to check, so both axis buttons are
                // disabled.
                this.dLbAllConnect.Enabled = false;
                this.dLbAllDisconnect.Enabled = false;
                this.dLbSetting.Enabled = true;
            }

            // Always reports success.
            return true;
        }

        #region イベント

        private void dLbAllConnect_Click(object sender, EventArgs e)
        {
            // _errMsg starts as null and is only read after the call has reported failure, so any
            // message shown comes from that call.
            string _errMsg = null;
            bool _allSuccess = true;

            //一括全軸接続
            ProcessingUtils.RunProcessWithDisplay(this.ParentForm,
                ( () => _allSuccess = FunctionManager.Exec_ConnectingAllAxis(out _errMsg) ) );

            // _allSuccess stays true unless the lambda has run and returned false. _errMsg is
            // filled through out by that same call.
            if (!_allSuccess)
            {
                // The caption comes from the shared resource key, the same one the disconnect
                // confirmation uses.
                string _caption = ApplicationResourceManager.GetString("SS00000_000");

                // The error is shown with this panel as the owner.
                MessageManager.Show(this, _errMsg, _caption, MessageManager.MessageType.Error);
            }
        }

        private void dLbAllDisconnect_Click(object sender, EventArgs e)
        {
            // The loop only checks whether any axis is connected: the first connected axis shows
            // one confirmation and returns, so the prompt appears at most once. With no connected
            // axis, nothing happens.
            foreach(var _axisInfo in FunctionManager.ProjectManager.AxisInfo.Values)
            if (_axisInfo.IsConnected)
            {
                string _caption = ApplicationResourceManager.GetString("SS00000_000");

                // Disconnecting goes ahead only when the user answers OK. Any other answer simply
                // returns through the return below.
                if (MessageManager.Show("MSG_01000_C001", _caption) == DialogResult.OK)
                {
                    ProcessingUtils.RunProcessWithDisplay(this.ParentForm,
                        ( () => FunctionManager.Exec_DisConnectAllAxis() ) );
                }
                
                return;
            }
        }

        private void dLbSetting_Click(object sender, EventArgs e)
        {
            // Runs directly, without the processing display that the other two buttons use.
            FunctionManager.Exec_ShowConnectSetting();
        }

        #endregion

        /// <summary>
        /// Releases the components container, when one exists, before the base class disposes the
        /// child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The dLabel fields that are not declared in this class take their text and bounds from
        /// this class's resource file. Font = null makes each control use its parent's font. Each
        /// SetChildIndex call moves a control to index 0, so the last one called, dLbAllConnect,
        /// ends up at the front of the z-order.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CommunicationPanel));
            this.dLabelLine = new System.Windows.Forms.Label();
            this.dLbAllConnect = new LabelButton();
            this.dLbAllDisconnect = new LabelButton();
            this.dLbSetting = new LabelButton();
            this.SuspendLayout();
            // 
            // dLabelSelectedAxis
            // 
            this.dLabelSelectedAxis.AccessibleDescription = null;
            this.dLabelSelectedAxis.AccessibleName = null;
            resources.ApplyResources(this.dLabelSelectedAxis, "dLabelSelectedAxis");
            this.dLabelSelectedAxis.Font = null;
            // 
            // dLabelModelName
            // 
            this.dLabelModelName.AccessibleDescription = null;
            this.dLabelModelName.AccessibleName = null;
            resources.ApplyResources(this.dLabelModelName, "dLabelModelName");
            this.dLabelModelName.Font = null;
            // 
            // dLabelAxisNo
            // 
            this.dLabelAxisNo.AccessibleDescription = null;
            this.dLabelAxisNo.AccessibleName = null;
            resources.ApplyResources(this.dLabelAxisNo, "dLabelAxisNo");
            this.dLabelAxisNo.Font = null;
            // 
            // dLabelAmpModel
            // 
            this.dLabelAmpModel.AccessibleDescription = null;
            this.dLabelAmpModel.AccessibleName = null;
            resources.ApplyResources(this.dLabelAmpModel, "dLabelAmpModel");
            this.dLabelAmpModel.Font = null;
            // 
            // dLabelModelBorder
            // 
            this.dLabelModelBorder.AccessibleDescription = null;
            this.dLabelModelBorder.AccessibleName = null;
            resources.ApplyResources(this.dLabelModelBorder, "dLabelModelBorder");
            this.dLabelModelBorder.Font = null;
            // 
            // dLabelMotorModel
            // 
            this.dLabelMotorModel.AccessibleDescription = null;
            this.dLabelMotorModel.AccessibleName = null;
            resources.ApplyResources(this.dLabelMotorModel, "dLabelMotorModel");
            this.dLabelMotorModel.Font = null;
            // 
            // dLabelLine
            // 
            this.dLabelLine.AccessibleDescription = null;
            this.dLabelLine.AccessibleName = null;
            resources.ApplyResources(this.dLabelLine, "dLabelLine");
            this.dLabelLine.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dLabelLine.Font = null;
            this.dLabelLine.Name = "dLabelLine";
            // 
            // dLbAllConnect
            // 
            this.dLbAllConnect.AccessibleDescription = null;
            this.dLbAllConnect.AccessibleName = null;
            resources.ApplyResources(this.dLbAllConnect, "dLbAllConnect");
            this.dLbAllConnect.BackgroundImage = null;
            this.dLbAllConnect.Font = null;
            this.dLbAllConnect.Image = CalvaVik.SetupSystem.SS01002.Properties.Resources.LaunchIcon_CommConnect;
            this.dLbAllConnect.MaximumSize = new System.Drawing.Size(1024, 56);
            this.dLbAllConnect.MinimumSize = new System.Drawing.Size(40, 40);
            this.dLbAllConnect.Name = "dLbAllConnect";
            // 
            // dLbAllDisconnect
            // 
            this.dLbAllDisconnect.AccessibleDescription = null;
            this.dLbAllDisconnect.AccessibleName = null;
            resources.ApplyResources(this.dLbAllDisconnect, "dLbAllDisconnect");
            this.dLbAllDisconnect.BackgroundImage = null;
            this.dLbAllDisconnect.Font = null;
            this.dLbAllDisconnect.Image = CalvaVik.SetupSystem.SS01002.Properties.Resources.LaunchIcon_CommDisconnect;
            this.dLbAllDisconnect.MaximumSize = new System.Drawing.Size(1024, 56);
            this.dLbAllDisconnect.MinimumSize = new System.Drawing.Size(40, 40);
            this.dLbAllDisconnect.Name = "dLbAllDisconnect";
            // 
            // dLbSetting
            // 
            this.dLbSetting.AccessibleDescription = null;
            this.dLbSetting.AccessibleName = null;
            resources.ApplyResources(this.dLbSetting, "dLbSetting");
            this.dLbSetting.BackgroundImage = null;
            this.dLbSetting.Font = null;
            this.dLbSetting.Image = CalvaVik.SetupSystem.SS01002.Properties.Resources.LaunchIcon_CommSetting;
            this.dLbSetting.MaximumSize = new System.Drawing.Size(1024, 56);
            this.dLbSetting.MinimumSize = new System.Drawing.Size(40, 40);
            this.dLbSetting.Name = "dLbSetting";
            // 
            // CommunicationPanel
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.BackgroundImage = null;
            this.Controls.Add(this.dLbAllConnect);
            this.Controls.Add(this.dLbAllDisconnect);
            this.Controls.Add(this.dLabelLine);
            this.Controls.Add(this.dLbSetting);
            this.Font = null;
            this.Name = "CommunicationPanel";
            this.TitleIconImage = CalvaVik.SetupSystem.SS01002.Properties.Resources.PanelIcon_Communication;
            this.Controls.SetChildIndex(this.dLbSetting, 0);
            this.Controls.SetChildIndex(this.dLabelLine, 0);
            this.Controls.SetChildIndex(this.dLbAllDisconnect, 0);
            this.Controls.SetChildIndex(this.dLbAllConnect, 0);
            this.ResumeLayout(false);
        }
    }
}
