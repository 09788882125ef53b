/*
 * Two setup panels that an axis panel host shows or hides: one launches point data editing and
 * point data transfers, the other launches a data upload wizard. Each panel's RefreshItems decides
 * whether it shows by reading the open project, ApplicationSettingsManager.Instance and
 * FunctionManager.CurrentAxis. Each click handler reads the current axis again and hands its
 * AxisNo to a FunctionManager launcher. Each constructor must call InitializeComponent before
 * subscribing to the buttons, because that is where the buttons are created.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using CalvaVik.SetupSystem.SS00000;
using CalvaVik.SetupSystem.SS00002;
using CalvaVik.SetupSystem.SS00020;
using CalvaVik.SetupSystem.SS00030;
using CalvaVik.SetupSystem.SS00070;
using CalvaVik.SetupSystem.SS00081;
using CalvaVik.SetupSystem.SS00090;
using CalvaVik.SetupSystem.SS00091;
using CalvaVik.SetupSystem.SS00100;
using CalvaVik.SetupSystem.SS00140;
using CalvaVik.SetupSystem.SS00500;

using CalvaVik.SetupSystem.SS01002.Properties;

namespace CalvaVik.SetupSystem.SS01002
{
    /// <summary>
    /// ToolboxItem(false) keeps this panel out of the Windows Forms designer toolbox.
    /// </summary>
    [ToolboxItem(false)]
    public class PointDataPanel : AxisPanelBase
    {
        private IContainer components;
        private Label dLabelLine;
        private LabelButton dLbPointDataSet;
        private LabelButton dLbPointDataTransferToFile;
        private LabelButton dLbPointDataTransferToAmp;

        public PointDataPanel()
        {
            InitializeComponent();

            // These subscriptions come after InitializeComponent because the button fields are
            // null until it runs.
            dLbPointDataSet.ButtonClick               += this.dLbPointDataSet_Click;
            dLbPointDataTransferToFile.ButtonClick    += this.dLbPointDataTransferToFile_Click;
            dLbPointDataTransferToAmp.ButtonClick     += this.dLbPointDataTransferToAmp_Click;
        }

        #region 매서드 오버라이드
        /// <summary>
        /// Returns whether this panel should show. False with no project open, when point data
        /// settings are off in the application settings, or when the current axis is missing,
        /// disconnected, a special amp or lacks point data support.
        /// </summary>
        public override bool RefreshItems()
        {
            // Checked first, so with no project open neither the settings nor the axis are read.
            if (FunctionManager.ProjectManager == null) return false;

            ApplicationSettingsManager appSet = ApplicationSettingsManager.Instance;

            bool pointData = false;

            if (appSet.SupportPointDataSettings)
            {
                AxisManager axisManager = FunctionManager.CurrentAxis;

                // The && chain short-circuits, so a null axis is never dereferenced. For example,
                // a connected special amp gives false before PointData support is read.
                pointData = axisManager != null && axisManager.IsConnected && !axisManager.IsSpecialAmp &&
                    axisManager.SupportFunctionStatus.PointData;
            }

            return pointData;
        }
        #endregion
        #region Event Handler
        private void dLbPointDataSet_Click(object sender, EventArgs e)
        {
            AxisManager axisManager = FunctionManager.CurrentAxis;

            // Repeats the RefreshItems test because the current axis can change or disconnect
            // after the panel was last refreshed.
            if (axisManager == null || axisManager.IsConnected == false || axisManager.IsSpecialAmp ||
                axisManager.SupportFunctionStatus.PointData == false)
            {
                return;
            }

            // Only the axis number read at click time is passed on, not the AxisManager itself.
            FunctionManager.Exec_PointData(axisManager.AxisNo);
        }

        private void dLbPointDataTransferToFile_Click(object sender, EventArgs e)
        {
            AxisManager axisManager = FunctionManager.CurrentAxis;

            // This guard is the same as the one in dLbPointDataSet_Click and the condition in
            // RefreshItems; change all of them together.
            if (axisManager == null || axisManager.IsConnected == false || axisManager.IsSpecialAmp ||
                axisManager.SupportFunctionStatus.PointData == false)
            {
                return;
            }

            // The flag is true for the to-file transfer and false for the to-amplifier transfer
            // below.
            FunctionManager.Exec_PointDataTransfer(axisManager.AxisNo, true);
        }

        private void dLbPointDataTransferToAmp_Click(object sender, EventArgs e)
        {
            AxisManager axisManager = FunctionManager.CurrentAxis;

            if (axisManager == null || axisManager.IsConnected == false || axisManager.IsSpecialAmp ||
                axisManager.SupportFunctionStatus.PointData == false)
            {
                return;
            }

            FunctionManager.Exec_PointDataTransfer(axisManager.AxisNo, false);
        }
        #endregion
        #region Component Designer generated code
        /// <summary>
        /// The components container is disposed only when disposing is true, which means an
        /// explicit Dispose call and not a finalizer. Base cleanup always runs afterwards.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Each ApplyResources call loads localized properties under a key that matches the control
        /// name. The size limits keep button heights between 40 and 56 pixels. Each
        /// SetChildIndex(…, 0) call moves its control to the front, so the transfer-to-amp button
        /// ends up frontmost and the line label ends up last.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(PointDataPanel));
            this.dLabelLine = new Label();
            this.dLbPointDataSet = new LabelButton();
            this.dLbPointDataTransferToFile = new LabelButton();
            this.dLbPointDataTransferToAmp = new LabelButton();
            this.SuspendLayout();
            // 
            // dLabelLine
            // 
            resources.ApplyResources(this.dLabelLine, "dLabelLine");
            this.dLabelLine.BorderStyle = BorderStyle.Fixed3D;
            this.dLabelLine.Name = "dLabelLine";
            // 
            // dLbPointDataSet
            // 
            this.dLbPointDataSet.Image = Resources.LaunchIcon_PointData;
            resources.ApplyResources(this.dLbPointDataSet, "dLbPointDataSet");
            this.dLbPointDataSet.MaximumSize = new Size(1024, 56);
            this.dLbPointDataSet.MinimumSize = new Size(40, 40);
            this.dLbPointDataSet.Name = "dLbPointDataSet";
            // 
            // dLbPointDataTransferToFile
            // 
            this.dLbPointDataTransferToFile.Image = Resources.LaunchIcon_PointDataTransferToFile;
            resources.ApplyResources(this.dLbPointDataTransferToFile, "dLbPointDataTransferToFile");
            this.dLbPointDataTransferToFile.MaximumSize = new Size(1024, 56);
            this.dLbPointDataTransferToFile.MinimumSize = new Size(40, 40);
            this.dLbPointDataTransferToFile.Name = "dLbPointDataTransferToFile";
            // 
            // dLbPointDataTransferToAmp
            // 
            this.dLbPointDataTransferToAmp.Image = Resources.LaunchIcon_PointDataTransferToAmp;
            resources.ApplyResources(this.dLbPointDataTransferToAmp, "dLbPointDataTransferToAmp");
            this.dLbPointDataTransferToAmp.MaximumSize = new Size(1024, 56);
            this.dLbPointDataTransferToAmp.MinimumSize = new Size(40, 40);
            this.dLbPointDataTransferToAmp.Name = "dLbPointDataTransferToAmp";
            // 
            // PointDataPanel
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.dLbPointDataTransferToAmp);
            this.Controls.Add(this.dLbPointDataTransferToFile);
            this.Controls.Add(this.dLbPointDataSet);
            this.Controls.Add(this.dLabelLine);
            this.Name = "PointDataPanel";
            this.TitleIconImage = Resources.PanelIcon_PointData;
            this.Controls.SetChildIndex(this.dLabelLine, 0);
            this.Controls.SetChildIndex(this.dLbPointDataSet, 0);
            this.Controls.SetChildIndex(this.dLbPointDataTransferToFile, 0);
            this.Controls.SetChildIndex(this.dLbPointDataTransferToAmp, 0);
            this.ResumeLayout(false);
        }
        #endregion
    }

    [ToolboxItem(false)]
    public class ToolsPanel : AxisPanelBase
    {
        private IContainer components;
        private Label dLabelLine1;
        private LabelButton dLbDataUpLoader;

        public ToolsPanel()
        {
            InitializeComponent();

            // The handler is subscribed after InitializeComponent for the same reason as in
            // PointDataPanel.
            dLbDataUpLoader.ButtonClick += new EventHandler(dLbDataUpLoader_Click);
        }

        #region 매서드 오버라이드
        /// <summary>
        /// Shown only at the Engineer operation level with a project open.
        /// </summary>
        public override bool RefreshItems()
        {
            // The Engineer check happens before the axis is read, so at any lower operation level
            // the panel stays hidden no matter what the axis state is.
            if (FunctionManager.ProjectManager == null || ApplicationSettingsManager.Instance.OperationLevel.Engineer == false)
            {
                return false;
            }

            AxisManager axisManager = FunctionManager.CurrentAxis;

            // Example: a connected axis that supports the uploader but is not connected over USB
            // leaves the button disabled, so the panel is hidden.
            if (axisManager != null && axisManager.IsConnected)
            {
                // The uploader needs both tool uploader support and a USB connection.
                dLbDataUpLoader.Enabled = axisManager.IsSupportToolUploader &&
                    axisManager.ConnectType == AxisManager.ConnectDeviceType.Usb;
            }
            else
            {
                dLbDataUpLoader.Enabled = false;
            }

            // The enabled state doubles as the visibility result, so the panel never shows with a
            // disabled button.
            return dLbDataUpLoader.Enabled;
        }
        #endregion
        #region Event Handler
        private void dLbDataUpLoader_Click(object sender, EventArgs e)
        {
            AxisManager axisManager = FunctionManager.CurrentAxis;

            // Unlike RefreshItems, this handler does not recheck uploader support or the
            // connection type.
            if (axisManager == null)
                return;

            // Checks only for a connected axis, so a stale click still cannot reach a disconnected
            // amplifier.
            if (axisManager.IsConnected == false) return;

            FunctionManager.Exec_DataUploadWizard(axisManager.AxisNo);
        }
        #endregion
        #region Component Designer generated code
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// This follows the same resource and z-order pattern as PointDataPanel, and the upload
        /// button ends up frontmost.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ToolsPanel));
            this.dLabelLine1 = new Label();
            this.dLbDataUpLoader = new LabelButton();
            this.SuspendLayout();
            // 
            // dLabelLine1
            // 
            resources.ApplyResources(this.dLabelLine1, "dLabelLine1");
            this.dLabelLine1.BorderStyle = BorderStyle.Fixed3D;
            this.dLabelLine1.Name = "dLabelLine1";
            // 
            // dLbDataUpLoader
            // 
            this.dLbDataUpLoader.Image = Resources.LaunchIcon_DataUpload;
            resources.ApplyResources(this.dLbDataUpLoader, "dLbDataUpLoader");
            this.dLbDataUpLoader.MaximumSize = new Size(1024, 56);
            this.dLbDataUpLoader.MinimumSize = new Size(40, 40);
            this.dLbDataUpLoader.Name = "dLbDataUpLoader";
            // 
            // ToolsPanel
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.dLbDataUpLoader);
            this.Controls.Add(this.dLabelLine1);
            this.Name = "ToolsPanel";
            this.TitleIconImage = Resources.PanelIcon_Tools;
            this.Controls.SetChildIndex(this.dLabelLine1, 0);
            this.Controls.SetChildIndex(this.dLbDataUpLoader, 0);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
