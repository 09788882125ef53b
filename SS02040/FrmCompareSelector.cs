/*
 * Shows a modal dialog where the user picks two parameter sources, each either an axis or a file,
 * through two ParameterSelector controls. The dialog returns OK only when the pair passes
 * validation. The constructor gives both selectors the same ProjectManager and wraps each one in a
 * SelectInfo, so callers set and read the choices through TargetInfo1 and TargetInfo2. Pressing
 * Compare runs three checks in order: each target is filled in, the two targets differ, and
 * TargetValidating subscribers do not veto. Any failure leaves the dialog open.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using CalvaVik.SetupSystem.SS00090;
using CalvaVik.SetupSystem.SS00091;
using CalvaVik.SetupSystem.SS02040.Properties;
using System.IO;

namespace CalvaVik.SetupSystem.SS02040
{
    public class FrmCompareSelector : Form
    {
        /// <summary>
        /// Outcome of validation. Only Valid lets the dialog close with OK. ExternalJudge means a
        /// TargetValidating handler set Cancel.
        /// </summary>
        private enum ValidateResult
        {
            Valid,
            NotSelectedAxis,
            NotSelectedFile,
            IdenticalTarget,
            ExternalJudge,
        };

        /// <summary>
        /// Holds no state of its own: every get and set goes straight to the wrapped selector
        /// control. Values set before the dialog is shown appear in the control, and values read
        /// after it closes reflect the user's final choice.
        /// </summary>
        public class SelectInfo
        {
            private ParameterSelector mParamSelector;

            internal SelectInfo(ParameterSelector paramSelector)
            {
                mParamSelector = paramSelector;
            }

            public ParameterSelector.SourceType ParameterSource
            {
                get { return mParamSelector.ParameterSource; }
                set { mParamSelector.ParameterSource = value; }
            }

            public AxisManager Axis
            {
                get { return mParamSelector.Axis; }
                set { mParamSelector.Axis = value; }
            }

            public string FilePath
            {
                get { return mParamSelector.FilePath; }
                set { mParamSelector.FilePath = value; }
            }

            public bool ReadOnly
            {
                get { return mParamSelector.ReadOnly; }
                set { mParamSelector.ReadOnly = value; }
            }
        }

        /// <summary>
        /// A handler that sets Cancel to true makes validation return ExternalJudge. Identify
        /// carries the axis number for an Axis target or the full file path for a File target.
        /// </summary>
        public class TargetValidatingEventArgs : CancelEventArgs
        {
            public TargetValidatingEventArgs(TargetType type1, string id1, TargetType type2, string id2)
                : this(new Target(type1, id1), new Target(type2, id2))
            { }

            public TargetValidatingEventArgs(Target target1, Target target2)
            {
                Target1 = target1;
                Target2 = target2;
            }

            public Target Target1 { get; private set; }
            public Target Target2 { get; private set; }

            public enum TargetType { Axis, File }

            public class Target
            {
                public Target(TargetType type, string id)
                {
                    Type = type;
                    Identify = id;
                }
                public TargetType Type { get; private set; }
                public string Identify { get; private set; }
            };
        }

        private IContainer components;
        private ParameterSelector dParameterSelector2;
        private ParameterSelector dParameterSelector1;
        private SplitContainer dParameterSelectors;
        private Button dCompareButton;
        private Button dCancelButton;

        /// <summary>
        /// Raised only after both targets are filled in and found to be different, so handlers
        /// never see an empty or duplicate pair.
        /// </summary>
        public event EventHandler<TargetValidatingEventArgs> TargetValidating;

        /// <summary>
        /// InitializeComponent must run first, because it creates the selector controls that the
        /// lines below configure and wrap.
        /// </summary>
        public FrmCompareSelector(ProjectManager projectManager)
        {
            InitializeComponent();

            dParameterSelector1.ProjectManager = projectManager;
            dParameterSelector2.ProjectManager = projectManager;

            TargetInfo1 = new SelectInfo(dParameterSelector1);
            TargetInfo2 = new SelectInfo(dParameterSelector2);
        }

        public SelectInfo TargetInfo1 { get; private set; }

        public SelectInfo TargetInfo2 { get; private set; }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
        }

        /// <summary>
        /// On any failure the handler returns before setting DialogResult, so the dialog stays open
        /// for correction.
        /// </summary>
        private void dCompareButton_Click(object sender, EventArgs e)
        {
            var validated = validateTargetInfo();
            if (validated != ValidateResult.Valid)
            {
                showValidateError(validated);
                return;
            }

            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Returns the first failure found, so a missing first target is reported before any
        /// problem with the second.
        /// </summary>
        private ValidateResult validateTargetInfo()
        {
            var result = validateTargetInfo(TargetInfo1);
            if (result != ValidateResult.Valid)
            {
                return result;
            }

            result = validateTargetInfo(TargetInfo2);
            if (result != ValidateResult.Valid)
            {
                return result;
            }

            // Targets with different source types are never treated as identical. Axes match by
            // AxisNo. Files match by full path, ignoring case. Example: with current directory
            // C:\Work, "data\a.prm" and "C:\Work\DATA\A.PRM" both resolve to the same path and
            // give IdenticalTarget.
            if (TargetInfo1.ParameterSource == TargetInfo2.ParameterSource)
            {
                if (TargetInfo1.ParameterSource == ParameterSelector.SourceType.FromAxis)
                {
                    if (TargetInfo1.Axis.AxisNo == TargetInfo2.Axis.AxisNo)
                    {
                        return ValidateResult.IdenticalTarget;
                    }
                }
                else
                {
                    var info1 = Path.GetFullPath(TargetInfo1.FilePath);
                    var info2 = Path.GetFullPath(TargetInfo2.FilePath);
                    if (String.Equals(info1, info2, StringComparison.OrdinalIgnoreCase))
                    {
                        return ValidateResult.IdenticalTarget;
                    }
                }
            }

            if (TargetValidating != null)
            {
                // File paths are passed as full paths, resolved against the process current
                // directory, so handlers can compare them directly.
                var type1 = TargetInfo1.ParameterSource == ParameterSelector.SourceType.FromAxis
                    ? TargetValidatingEventArgs.TargetType.Axis
                    : TargetValidatingEventArgs.TargetType.File;
                var type2 = TargetInfo2.ParameterSource == ParameterSelector.SourceType.FromAxis
                    ? TargetValidatingEventArgs.TargetType.Axis
                    : TargetValidatingEventArgs.TargetType.File;
                var info1 = TargetInfo1.ParameterSource == ParameterSelector.SourceType.FromAxis
                    ? TargetInfo1.Axis.AxisNo
                    : Path.GetFullPath(TargetInfo1.FilePath);
                var info2 = TargetInfo2.ParameterSource == ParameterSelector.SourceType.FromAxis
                    ? TargetInfo2.Axis.AxisNo
                    : Path.GetFullPath(TargetInfo2.FilePath);
                var e = new TargetValidatingEventArgs(type1, info1, type2, info2);
                TargetValidating(this, e);
                if (e.Cancel)
                {
                    return ValidateResult.ExternalJudge;
                }
            }

            return ValidateResult.Valid;
        }
        /// <summary>
        /// Checks only the field that matches the chosen source. A stale axis or path left in the
        /// other field is ignored.
        /// </summary>
        private ValidateResult validateTargetInfo(SelectInfo selectInfo)
        {
            var result = ValidateResult.Valid;
            if (selectInfo.ParameterSource == ParameterSelector.SourceType.FromAxis)
            {
                if (selectInfo.Axis == null)
                    result = ValidateResult.NotSelectedAxis;
            }
            else
            {
                if (String.IsNullOrEmpty(selectInfo.FilePath))
                    result = ValidateResult.NotSelectedFile;
            }
            return result;
        }
        /// <summary>
        /// Valid and ExternalJudge have no case here, so an external veto shows no message from
        /// this dialog.
        /// </summary>
        private void showValidateError(ValidateResult validated)
        {
            switch (validated)
            {
                case ValidateResult.NotSelectedAxis:
                    MessageBox.Show(this, 
                        Resources.CompareSelector_ErrMsg_NotSelectedAxis, 
                        Text, 
                        MessageBoxButtons.OK, 
                        MessageBoxIcon.Error);
                    break;
                case ValidateResult.NotSelectedFile:
                    MessageBox.Show(this, 
                        Resources.CompareSelector_ErrMsg_NotSelectedFile,
                        Text,
                        MessageBoxButtons.OK, 
                        MessageBoxIcon.Error);
                    break;
                case ValidateResult.IdenticalTarget:
                    MessageBox.Show(this, 
                        Resources.CompareSelector_ErrMsg_IdenticalTarget, 
                        Text, 
                        MessageBoxButtons.OK, 
                        MessageBoxIcon.Error);
                    break;
            }
        }

        /// <summary>
        /// Releases the designer component container along with the form.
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
        /// Both selectors sit in the panels of one split container. Compare is the AcceptButton, so
        /// Enter runs validation. Cancel carries DialogResult.Cancel, so Escape or clicking it
        /// closes the form without validating. The form caption, which the error message boxes
        /// reuse as their title, comes from the resources.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmCompareSelector));
            this.dParameterSelectors = new System.Windows.Forms.SplitContainer();
            this.dParameterSelector1 = new ParameterSelector();
            this.dParameterSelector2 = new ParameterSelector();
            this.dCompareButton = new System.Windows.Forms.Button();
            this.dCancelButton = new System.Windows.Forms.Button();
            this.dParameterSelectors.Panel1.SuspendLayout();
            this.dParameterSelectors.Panel2.SuspendLayout();
            this.dParameterSelectors.SuspendLayout();
            this.SuspendLayout();
            // 
            // dParameterSelectors
            // 
            this.dParameterSelectors.AccessibleDescription = null;
            this.dParameterSelectors.AccessibleName = null;
            resources.ApplyResources(this.dParameterSelectors, "dParameterSelectors");
            this.dParameterSelectors.BackgroundImage = null;
            this.dParameterSelectors.Font = null;
            this.dParameterSelectors.Name = "dParameterSelectors";
            // 
            // dParameterSelectors.Panel1
            // 
            this.dParameterSelectors.Panel1.AccessibleDescription = null;
            this.dParameterSelectors.Panel1.AccessibleName = null;
            resources.ApplyResources(this.dParameterSelectors.Panel1, "dParameterSelectors.Panel1");
            this.dParameterSelectors.Panel1.BackgroundImage = null;
            this.dParameterSelectors.Panel1.Controls.Add(this.dParameterSelector1);
            this.dParameterSelectors.Panel1.Font = null;
            // 
            // dParameterSelectors.Panel2
            // 
            this.dParameterSelectors.Panel2.AccessibleDescription = null;
            this.dParameterSelectors.Panel2.AccessibleName = null;
            resources.ApplyResources(this.dParameterSelectors.Panel2, "dParameterSelectors.Panel2");
            this.dParameterSelectors.Panel2.BackgroundImage = null;
            this.dParameterSelectors.Panel2.Controls.Add(this.dParameterSelector2);
            this.dParameterSelectors.Panel2.Font = null;
            // 
            // dParameterSelector1
            // 
            this.dParameterSelector1.AccessibleDescription = null;
            this.dParameterSelector1.AccessibleName = null;
            resources.ApplyResources(this.dParameterSelector1, "dParameterSelector1");
            this.dParameterSelector1.BackgroundImage = null;
            this.dParameterSelector1.FilePath = "";
            this.dParameterSelector1.Font = null;
            this.dParameterSelector1.Name = "dParameterSelector1";
            // 
            // dParameterSelector2
            // 
            this.dParameterSelector2.AccessibleDescription = null;
            this.dParameterSelector2.AccessibleName = null;
            resources.ApplyResources(this.dParameterSelector2, "dParameterSelector2");
            this.dParameterSelector2.BackgroundImage = null;
            this.dParameterSelector2.Font = null;
            this.dParameterSelector2.Name = "dParameterSelector2";
            // 
            // dCompareButton
            // 
            this.dCompareButton.AccessibleDescription = null;
            this.dCompareButton.AccessibleName = null;
            resources.ApplyResources(this.dCompareButton, "dCompareButton");
            this.dCompareButton.BackgroundImage = null;
            this.dCompareButton.Font = null;
            this.dCompareButton.Name = "dCompareButton";
            this.dCompareButton.UseVisualStyleBackColor = true;
            this.dCompareButton.Click += new System.EventHandler(this.dCompareButton_Click);
            // 
            // dCancelButton
            // 
            this.dCancelButton.AccessibleDescription = null;
            this.dCancelButton.AccessibleName = null;
            resources.ApplyResources(this.dCancelButton, "dCancelButton");
            this.dCancelButton.BackgroundImage = null;
            this.dCancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.dCancelButton.Font = null;
            this.dCancelButton.Name = "dCancelButton";
            this.dCancelButton.UseVisualStyleBackColor = true;
            // 
            // FrmCompareSelector
            // 
            this.AcceptButton = this.dCompareButton;
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.CancelButton = this.dCancelButton;
            this.Controls.Add(this.dCancelButton);
            this.Controls.Add(this.dCompareButton);
            this.Controls.Add(this.dParameterSelectors);
            this.Font = null;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = null;
            this.MaximizeBox = false;
            this.Name = "FrmCompareSelector";
            this.ShowInTaskbar = false;
            this.dParameterSelectors.Panel1.ResumeLayout(false);
            this.dParameterSelectors.Panel1.PerformLayout();
            this.dParameterSelectors.Panel2.ResumeLayout(false);
            this.dParameterSelectors.Panel2.PerformLayout();
            this.dParameterSelectors.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
