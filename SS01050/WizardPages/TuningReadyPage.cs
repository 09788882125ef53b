/*
 * Chooses a fixed set of five tuning parameter bytes for an axis and writes them to it when the
 * wizard moves forward. On page entry the current TuningInfo conditions become a lookup key, a
 * static table is searched for the first matching entry, and the chosen values are stored back
 * into TuningInfo and their names shown. Leaving with Next writes those values to five axis
 * parameter addresses. selectTuningParameters compares against reso1Max and reso2Max, which are
 * set only in OnPrepareLoad and are zero until it runs. The user can also save the current
 * conditions, with axis and application details, to a file, and show or hide the condition view.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

using CalvaVik.SetupSystem.SS00000;
using CalvaVik.SetupSystem.SS00001;
using CalvaVik.SetupSystem.SS00070;
using CalvaVik.SetupSystem.SS00090;
using CalvaVik.SetupSystem.SS01050.Data;
using CalvaVik.SetupSystem.SS01050.Properties;

namespace CalvaVik.SetupSystem.SS01050.WizardPages
{
    /// <summary>
    /// Ready to tune page.
    /// </summary>
    public class TuningReadyPage : PageBase
    {
        #region Constant

        /// <summary>
        /// 系统解析参数区分: 180
        /// </summary>
        private const String DBSysAnaDivision = "180";

        /// <summary>
        /// 调整条件区分: 301
        /// </summary>
        private const String DBTuneCondDivision = "301";

        #endregion


        #region Field
        // -----------------------------------------
        /// <summary>
        /// 调整参数定义表.
        /// </summary>
        private static readonly List<KeyValuePair<KeyCondition, TuningParameters>> TuningParameterTable;

        // -----------------------------------------
        /// <summary>
        /// 多陷波滤波器1的最大值.
        /// </summary>
        private Decimal reso1Max;

        /// <summary>
        /// 多陷波滤波器2的最大值.
        /// </summary>
        private Decimal reso2Max;

        /// <summary>
        /// The to collapse image.
        /// </summary>
        private readonly Image ToCollapseImage = Resources.Icon_Minus;

        /// <summary>
        /// The to expand image.
        /// </summary>
        private readonly Image ToExpandImage = Resources.Icon_Plus;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label dTopCaption;
        private System.Windows.Forms.Panel dInformationPanel;
        private CalvaVik.SetupSystem.SS00020.CtrlAmpMotorTypeName dAmpMotorModel;
        private System.Windows.Forms.GroupBox dTuningModeGroup;
        private System.Windows.Forms.TextBox dTuneParamRespValue;
        private System.Windows.Forms.Label dTuneParamRespCaption;
        private System.Windows.Forms.Label dTuneParamFeatureCaption;
        private System.Windows.Forms.TextBox dTuneParamFeatureValue;
        private System.Windows.Forms.TextBox dTuneParamPosCtrlValue;
        private System.Windows.Forms.Label dTuneParamPosCtrlCaption;
        private System.Windows.Forms.Button dTuningConditionSave;
        private System.Windows.Forms.Label dTuningConditionCaption;
        private System.Windows.Forms.Button dTuningConditionToggle;
        private System.Windows.Forms.Label dExplain2;
        private System.Windows.Forms.Label dExplain1;
        private CalvaVik.SetupSystem.SS01050.WizardPages.Parts.TuningInfoViewPanel dTuningConditionView;
        private System.Windows.Forms.TextBox dTuneParamModeValue;
        private System.Windows.Forms.Label dTuneParamModeCaption;

        #endregion


        #region Method
        // -----------------------------------------
        /// <summary>
        /// Initializes static members of the <see cref="TuningReadyPage"/> class.
        /// </summary>
        static TuningReadyPage()
        {
            // Built once per type; entry order matters because selectTuningParameters returns the
            // first entry whose key matches.
            TuningParameterTable = new List<KeyValuePair<KeyCondition, TuningParameters>>();

            Action<KeyCondition, TuningParameters> add = (key, param) =>
            {
                var pair = new KeyValuePair<KeyCondition, TuningParameters>(key, param);
                TuningParameterTable.Add(pair);
            };

            var pb = TuningCommonInfo.MechControlKind.PointToPoint;
            var tr = TuningCommonInfo.MechControlKind.Tracking;
            var ofsE = TuningCommonInfo.MechOffsetLoadKind.Exist;
            var ofsN = TuningCommonInfo.MechOffsetLoadKind.Nothing;
            // A null offset load here, and useModelCtrlNull below, act as wildcards in
            // KeyCondition.Match, so such a key accepts any query value for that field, null
            // included.
            TuningCommonInfo.MechOffsetLoadKind? ofsA = null;
            var useModelCtrl = true;
            var notUseModelCtrl = false;
            bool? useModelCtrlNull = null;

            var rigidityHi = TuningCommonInfo.MechRigidityKind.High;
            var rigidityMd = TuningCommonInfo.MechRigidityKind.Middle;
            var rigidityLw = TuningCommonInfo.MechRigidityKind.Low;

            // 定位-无负载-(不使用 model control)             ofs0 noModelCtrl
            add(new KeyCondition(pb, ofsN, notUseModelCtrl, rigidityLw),
                new TuningParameters(4, 1, 1, 5, 40));
            // Arguments run feature, position control, mode, response, FF gain; across these three
            // rigidity rows only response (5, 15, 25) and FF gain (40, 50, 60) change, rising from
            // low to high.
            add(new KeyCondition(pb, ofsN, notUseModelCtrl, rigidityMd),
                new TuningParameters(4, 1, 1, 15, 50));
            add(new KeyCondition(pb, ofsN, notUseModelCtrl, rigidityHi),
                new TuningParameters(4, 1, 1, 25, 60));

            // 定位-无负载-(使用 model control)
            add(new KeyCondition(pb, ofsN, useModelCtrl, rigidityLw),
                new TuningParameters(4, 2, 1, 5, 40));
            // These rows differ from the rows without model control only in position control, 2
            // instead of 1.
            add(new KeyCondition(pb, ofsN, useModelCtrl, rigidityMd),
                new TuningParameters(4, 2, 1, 15, 50));
            add(new KeyCondition(pb, ofsN, useModelCtrl, rigidityHi),
                new TuningParameters(4, 2, 1, 25, 60));

            // 定位-有负载-(不使用 model control)
            add(new KeyCondition(pb, ofsE, notUseModelCtrl, rigidityLw),
                new TuningParameters(2, 1, 1, 5, 40));
            // With an offset load the feature byte is 2 instead of 4; the other four values follow
            // the no-load rows.
            add(new KeyCondition(pb, ofsE, notUseModelCtrl, rigidityMd),
                new TuningParameters(2, 1, 1, 15, 50));
            add(new KeyCondition(pb, ofsE, notUseModelCtrl, rigidityHi),
                new TuningParameters(2, 1, 1, 25, 60));

            // 定位-有负载-(使用 model control)
            add(new KeyCondition(pb, ofsE, useModelCtrl, rigidityLw),
                new TuningParameters(2, 2, 1, 5, 40));
            add(new KeyCondition(pb, ofsE, useModelCtrl, rigidityMd),
                new TuningParameters(2, 2, 1, 15, 50));
            add(new KeyCondition(pb, ofsE, useModelCtrl, rigidityHi),
                new TuningParameters(2, 2, 1, 25, 60));

            // 追随时
            // 追随-负载不限        ofsAny nullModelCtrl
            add(new KeyCondition(tr, ofsA, useModelCtrlNull, rigidityLw),
                new TuningParameters(6, 0, 1, 5, 40));
            // Tracking rows leave offset load and model control as wildcards, so a tracking query
            // is matched by rigidity alone and always gets feature 6 and position control 0.
            add(new KeyCondition(tr, ofsA, useModelCtrlNull, rigidityMd),
                new TuningParameters(6, 0, 1, 15, 50));
            add(new KeyCondition(tr, ofsA, useModelCtrlNull, rigidityHi),
                new TuningParameters(6, 0, 1, 25, 60));
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TuningReadyPage"/> class.
        /// </summary>
        public TuningReadyPage()
            : base()
        {
            // Controls are created here, so this call must come before the event subscriptions
            // below.
            InitializeComponent();

            // The toggle button and the caption double-click both flip the current visibility of
            // the condition view.
            dTuningConditionToggle.Click += (s, a) =>
            {
                updateConditionVisible(!dTuningConditionView.Visible);
            };

            dTuningConditionCaption.MouseDoubleClick += (s, a) =>
            {
                updateConditionVisible(!dTuningConditionView.Visible);
            };

            dTuningConditionSave.Click += dTuningConditionSave_Click;
        }

        /// <summary>
        /// Called when preparing load.
        /// </summary>
        protected override void OnPrepareLoad()
        {
            dAmpMotorModel.AmpTypeName = Axis.AmpModel;
            dAmpMotorModel.MotorTypeName = Axis.MotorModel;

            // AppAddrInfo is indexed by division and number; these two entries in division "180"
            // supply the upper limits used as the two filter maxima.
            var aai070 = AppAddrInfo[DBSysAnaDivision, "070"];
            var aai071 = AppAddrInfo[DBSysAnaDivision, "071"];

            // Each upper limit is parsed with its own address info so its data type applies;
            // selectTuningParameters compares the spec values against these maxima.
            this.reso1Max = AxisUtils.ParseNumericDataTypeValue(aai070.Row.LimitUpper, aai070);
            this.reso2Max = AxisUtils.ParseNumericDataTypeValue(aai071.Row.LimitUpper, aai071);

            // The view gets the address info here, before OnPageEntering hands it TuningInfo
            // through LoadTuningInfo.
            dTuningConditionView.PrepareLoad(AppAddrInfo);

            // Starts collapsed, which also sets the plus image so the icon matches the hidden
            // view.
            updateConditionVisible(false);
        }

        /// <summary>
        /// Called when pageEntering.
        /// </summary>
        /// <param name="prevPage">
        /// The prev Page.
        /// </param>
        /// <param name="reason">
        /// The reason.
        /// </param>
        /// <returns>
        /// The <see cref="bool"/>.
        /// </returns>
        protected override bool OnPageEntering(PageBase prevPage, TuningWizard.Navigate reason)
        {
            // The view is reloaded on each entry, so it reflects any condition changes made on
            // earlier pages.
            dTuningConditionView.LoadTuningInfo(TuningInfo);

            // Values are stored into TuningInfo first, and the names are read from TuningInfo
            // afterwards, so the shown names belong to the values just chosen.
            prepareTuningParameters();
            loadTuningParamName();

            // Entry is always accepted; a failed lookup throws from prepareTuningParameters rather
            // than returning false.
            return true;
        }

        /// <summary>
        /// Called when pageLeaving.
        /// </summary>
        /// <param name="nextPage">
        /// The next Page.
        /// </param>
        /// <param name="reason">
        /// The reason.
        /// </param>
        /// <returns>
        /// The <see cref="bool"/>.
        /// </returns>
        protected override bool OnPageLeaving(PageBase nextPage, TuningWizard.Navigate reason)
        {
            // Only forward navigation writes to the axis; any other reason leaves without touching
            // it.
            if (reason != TuningWizard.Navigate.Next)
            {
                return true;
            }

            // A write failure throws IOException out of this handler instead of returning false.
            decideTuningParamterers();

            return true;
        }

        /// <summary>
        /// Shows or hides the tuning condition view.
        /// </summary>
        /// <param name="visible">
        /// The visible.
        /// </param>
        private void updateConditionVisible(Boolean visible)
        {
            this.dTuningConditionView.Visible = visible;
            // The image shows the next action: minus while expanded, plus while collapsed.
            this.dTuningConditionToggle.Image = visible ? this.ToCollapseImage : this.ToExpandImage;
        }

        /// <summary>
        /// Prepares the tuning parameters from the tuning conditions.
        /// </summary>
        private void prepareTuningParameters()
        {
            // Null means no table row matched, for example a point-to-point query whose offset
            // load is null, since those rows require a set value.
            var param = selectTuningParameters();
            if (param == null)
            {
                throw new InvalidOperationException("Condition setting is invalid.");
            }

            // Results go into the shared TuningInfo, which decideTuningParamterers and the file
            // save later read.
            TuningInfo.TuneParamPosCtrl = param.TuneParamPosCtrl;
            TuningInfo.TuneParamMode = param.TuneParamMode;
            TuningInfo.TuneParamFeature = param.TuneParamFeature;
            TuningInfo.TuneParamResp = param.TuneParamResp;
            TuningInfo.TuneParamFFGain = param.TuneParamFFGain;
        }

        /// <summary>
        /// Writes the tuning parameters to the axis.
        /// </summary>
        private void decideTuningParamterers()
        {
            // Four target addresses come from division "301"; the FF gain address is in group
            // "302", number "022" for tracking and "021" for every other control kind.
            var aai053 = AppAddrInfo[DBTuneCondDivision, "053"];
            var aai051 = AppAddrInfo[DBTuneCondDivision, "051"];
            var aai052 = AppAddrInfo[DBTuneCondDivision, "052"];
            var aai054 = AppAddrInfo[DBTuneCondDivision, "054"];
            var aai302 = TuningInfo.MechControl == TuningCommonInfo.MechControlKind.Tracking
                             ? AppAddrInfo["302", "022"]
                             : AppAddrInfo["302", "021"];

            // With && the writes stop at the first failure, in the order feature, position
            // control, mode, response, FF gain; writes that already succeeded are not undone.
            var ok = AxisUtils.WriteParameterValue(AxisNo, aai053, TuningInfo.TuneParamFeature)
                     && AxisUtils.WriteParameterValue(AxisNo, aai051, TuningInfo.TuneParamPosCtrl)
                     && AxisUtils.WriteParameterValue(AxisNo, aai052, TuningInfo.TuneParamMode)
                     && AxisUtils.WriteParameterValue(AxisNo, aai054, TuningInfo.TuneParamResp)
                     && AxisUtils.WriteParameterValue(AxisNo, aai302, TuningInfo.TuneParamFFGain);

            if (!ok)
            {
                throw new IOException("Can't write tuning parameters.");
            }
        }

        /// <summary>
        /// Selects the tuning parameters.
        /// </summary>
        /// <returns>
        /// The <see cref="TuningParameters"/>.
        /// </returns>
        private TuningParameters selectTuningParameters()
        {
            // Model control counts as used when either spec value differs from its upper limit;
            // with both equal to reso1Max and reso2Max the result is false.
            var useModelCtrl = TuningInfo.SpecModelAntiresonance != reso1Max || TuningInfo.SpecModelResonance != reso2Max;
            // Example: PointToPoint, offset Nothing, no model control, Middle rigidity matches the
            // row giving feature 4, position control 1, mode 1, response 15, FF gain 50.
            var key = new KeyCondition(TuningInfo.MechControl,
                                       TuningInfo.MechOffsetLoad,
                                       useModelCtrl,
                                       TuningInfo.MechRigidity);

            // Linear scan in table order; the first match wins, so placing a wildcard row ahead of
            // more specific rows would hide them.
            foreach (var pair in TuningParameterTable)
            {
                if (pair.Key.Match(key))
                {
                    return pair.Value;
                }
            }

            // Reaching here means no key matched; prepareTuningParameters turns this into an
            // exception.
            return null;
        }

        /// <summary>
        /// Shows the tuning parameter names.
        /// </summary>
        private void loadTuningParamName()
        {
            // Only four names are shown; FF gain has no display field on this page.
            dTuneParamPosCtrlValue.Text = TuningInfo.TuneParamPosCtrlName;
            dTuneParamModeValue.Text = TuningInfo.TuneParamModeName;
            dTuneParamFeatureValue.Text = TuningInfo.TuneParamFeatureName;
            dTuneParamRespValue.Text = TuningInfo.TuneParamRespName;
        }

        /// <summary>
        /// save tuning conditions.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void dTuningConditionSave_Click(Object sender, EventArgs e)
        {
            // Stays null when the dialog is cancelled, which ends the handler below without
            // saving.
            String path = null;
            using (var dialog = new SaveFileDialog())
            {
                // The filter is built from an array holding the tuning-condition kind and the
                // default FILE_KBN value.
                dialog.DefaultExt = SystemConstant.GetDataFileExtension(SystemConstant.FILE_KBN.TuningCondition);
                dialog.Filter = CommonUtil.MakeFileFilter(new[] { SystemConstant.FILE_KBN.TuningCondition, default(SystemConstant.FILE_KBN) });
                // Owned by this page, so the dialog is modal to it; the using block disposes the
                // dialog before the file is written.
                var result = dialog.ShowDialog(this);
                if (result == DialogResult.OK)
                {
                    path = dialog.FileName;
                }
            }

            if (path == null)
            {
                return;
            }

            {
                // The file object is filled in field by field inside the try, so any failure while
                // gathering values or saving is caught below.
                var file = new TuningConditionFileManager();
                try
                {
                    var settings = ApplicationSettingsManager.Instance;
                    // Stamped with local time at the moment of saving.
                    file.FileInfo.Date = DateTime.Now;
                    file.FileInfo.AppVersion = settings.ApplicationVersion;
                    file.FileInfo.DatabaseVersion = settings.DatabaseVersion;
                    file.AxisInfo.AxisNo = AxisNo;
                    file.AxisInfo.AxisName = Axis.AxisName;
                    file.AxisInfo.AmpID = Axis.AmpId;
                    file.AxisInfo.AmpModel = Axis.AmpModel;
                    file.AxisInfo.MotorModel = Axis.MotorModel;
                    // The file is given the page's TuningInfo object directly, so it saves the
                    // values as they stand at this point.
                    file.TuningCondition = TuningInfo;
                    // Written with the application's configured encoding, not a fixed one.
                    file.Save(path, settings.ApplicationEncoding);
                }
                catch (Exception ex)
                {
                    // Any failure, including from Save, is reported to the user here and the page
                    // stays as it was.
                    this.ShowErrorMessage(ex);
                }
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components may be null when the designer created no container-owned components.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TuningReadyPage));
            this.dTopCaption = new System.Windows.Forms.Label();
            this.dInformationPanel = new System.Windows.Forms.Panel();
            this.dAmpMotorModel = new CalvaVik.SetupSystem.SS00020.CtrlAmpMotorTypeName();
            this.dTuningModeGroup = new System.Windows.Forms.GroupBox();
            this.dTuneParamRespValue = new System.Windows.Forms.TextBox();
            this.dTuneParamRespCaption = new System.Windows.Forms.Label();
            this.dTuneParamModeValue = new System.Windows.Forms.TextBox();
            this.dTuneParamModeCaption = new System.Windows.Forms.Label();
            this.dTuneParamPosCtrlValue = new System.Windows.Forms.TextBox();
            this.dTuneParamPosCtrlCaption = new System.Windows.Forms.Label();
            this.dTuneParamFeatureValue = new System.Windows.Forms.TextBox();
            this.dTuneParamFeatureCaption = new System.Windows.Forms.Label();
            this.dTuningConditionSave = new System.Windows.Forms.Button();
            this.dTuningConditionCaption = new System.Windows.Forms.Label();
            this.dTuningConditionToggle = new System.Windows.Forms.Button();
            this.dExplain2 = new System.Windows.Forms.Label();
            this.dExplain1 = new System.Windows.Forms.Label();
            this.dTuningConditionView = new CalvaVik.SetupSystem.SS01050.WizardPages.Parts.TuningInfoViewPanel();
            this.dInformationPanel.SuspendLayout();
            this.dTuningModeGroup.SuspendLayout();
            this.SuspendLayout();
            // 
            // dTopCaption
            // 
            this.dTopCaption.AccessibleDescription = null;
            this.dTopCaption.AccessibleName = null;
            resources.ApplyResources(this.dTopCaption, "dTopCaption");
            this.dTopCaption.AutoEllipsis = true;
            this.dTopCaption.Name = "dTopCaption";
            // 
            // dInformationPanel
            // 
            this.dInformationPanel.AccessibleDescription = null;
            this.dInformationPanel.AccessibleName = null;
            resources.ApplyResources(this.dInformationPanel, "dInformationPanel");
            this.dInformationPanel.BackgroundImage = null;
            this.dInformationPanel.Controls.Add(this.dAmpMotorModel);
            this.dInformationPanel.Font = null;
            this.dInformationPanel.Name = "dInformationPanel";
            // 
            // dAmpMotorModel
            // 
            this.dAmpMotorModel.AccessibleDescription = null;
            this.dAmpMotorModel.AccessibleName = null;
            this.dAmpMotorModel.AmpTypeName = "";
            resources.ApplyResources(this.dAmpMotorModel, "dAmpMotorModel");
            this.dAmpMotorModel.BackgroundImage = null;
            this.dAmpMotorModel.Font = null;
            this.dAmpMotorModel.MotorTypeName = "";
            this.dAmpMotorModel.Name = "dAmpMotorModel";
            // 
            // dTuningModeGroup
            // 
            this.dTuningModeGroup.AccessibleDescription = null;
            this.dTuningModeGroup.AccessibleName = null;
            resources.ApplyResources(this.dTuningModeGroup, "dTuningModeGroup");
            this.dTuningModeGroup.BackgroundImage = null;
            this.dTuningModeGroup.Controls.Add(this.dTuneParamRespValue);
            this.dTuningModeGroup.Controls.Add(this.dTuneParamRespCaption);
            this.dTuningModeGroup.Controls.Add(this.dTuneParamModeValue);
            this.dTuningModeGroup.Controls.Add(this.dTuneParamModeCaption);
            this.dTuningModeGroup.Controls.Add(this.dTuneParamPosCtrlValue);
            this.dTuningModeGroup.Controls.Add(this.dTuneParamPosCtrlCaption);
            this.dTuningModeGroup.Controls.Add(this.dTuneParamFeatureValue);
            this.dTuningModeGroup.Controls.Add(this.dTuneParamFeatureCaption);
            this.dTuningModeGroup.Font = null;
            this.dTuningModeGroup.Name = "dTuningModeGroup";
            this.dTuningModeGroup.TabStop = false;
            // 
            // dTuneParamRespValue
            // 
            this.dTuneParamRespValue.AccessibleDescription = null;
            this.dTuneParamRespValue.AccessibleName = null;
            resources.ApplyResources(this.dTuneParamRespValue, "dTuneParamRespValue");
            this.dTuneParamRespValue.BackgroundImage = null;
            this.dTuneParamRespValue.Font = null;
            this.dTuneParamRespValue.Name = "dTuneParamRespValue";
            this.dTuneParamRespValue.ReadOnly = true;
            // 
            // dTuneParamRespCaption
            // 
            this.dTuneParamRespCaption.AccessibleDescription = null;
            this.dTuneParamRespCaption.AccessibleName = null;
            resources.ApplyResources(this.dTuneParamRespCaption, "dTuneParamRespCaption");
            this.dTuneParamRespCaption.Font = null;
            this.dTuneParamRespCaption.Name = "dTuneParamRespCaption";
            // 
            // dTuneParamModeValue
            // 
            this.dTuneParamModeValue.AccessibleDescription = null;
            this.dTuneParamModeValue.AccessibleName = null;
            resources.ApplyResources(this.dTuneParamModeValue, "dTuneParamModeValue");
            this.dTuneParamModeValue.BackgroundImage = null;
            this.dTuneParamModeValue.Font = null;
            this.dTuneParamModeValue.Name = "dTuneParamModeValue";
            this.dTuneParamModeValue.ReadOnly = true;
            // 
            // dTuneParamModeCaption
            // 
            this.dTuneParamModeCaption.AccessibleDescription = null;
            this.dTuneParamModeCaption.AccessibleName = null;
            resources.ApplyResources(this.dTuneParamModeCaption, "dTuneParamModeCaption");
            this.dTuneParamModeCaption.Font = null;
            this.dTuneParamModeCaption.Name = "dTuneParamModeCaption";
            // 
            // dTuneParamPosCtrlValue
            // 
            this.dTuneParamPosCtrlValue.AccessibleDescription = null;
            this.dTuneParamPosCtrlValue.AccessibleName = null;
            resources.ApplyResources(this.dTuneParamPosCtrlValue, "dTuneParamPosCtrlValue");
            this.dTuneParamPosCtrlValue.BackgroundImage = null;
            this.dTuneParamPosCtrlValue.Font = null;
            this.dTuneParamPosCtrlValue.Name = "dTuneParamPosCtrlValue";
            this.dTuneParamPosCtrlValue.ReadOnly = true;
            // 
            // dTuneParamPosCtrlCaption
            // 
            this.dTuneParamPosCtrlCaption.AccessibleDescription = null;
            this.dTuneParamPosCtrlCaption.AccessibleName = null;
            resources.ApplyResources(this.dTuneParamPosCtrlCaption, "dTuneParamPosCtrlCaption");
            this.dTuneParamPosCtrlCaption.Font = null;
            this.dTuneParamPosCtrlCaption.Name = "dTuneParamPosCtrlCaption";
            // 
            // dTuneParamFeatureValue
            // 
            this.dTuneParamFeatureValue.AccessibleDescription = null;
            this.dTuneParamFeatureValue.AccessibleName = null;
            resources.ApplyResources(this.dTuneParamFeatureValue, "dTuneParamFeatureValue");
            this.dTuneParamFeatureValue.BackgroundImage = null;
            this.dTuneParamFeatureValue.Font = null;
            this.dTuneParamFeatureValue.Name = "dTuneParamFeatureValue";
            this.dTuneParamFeatureValue.ReadOnly = true;
            // 
            // dTuneParamFeatureCaption
            // 
            this.dTuneParamFeatureCaption.AccessibleDescription = null;
            this.dTuneParamFeatureCaption.AccessibleName = null;
            resources.ApplyResources(this.dTuneParamFeatureCaption, "dTuneParamFeatureCaption");
            this.dTuneParamFeatureCaption.Font = null;
            this.dTuneParamFeatureCaption.Name = "dTuneParamFeatureCaption";
            // 
            // dTuningConditionSave
            // 
            this.dTuningConditionSave.AccessibleDescription = null;
            this.dTuningConditionSave.AccessibleName = null;
            resources.ApplyResources(this.dTuningConditionSave, "dTuningConditionSave");
            this.dTuningConditionSave.AutoEllipsis = true;
            this.dTuningConditionSave.BackgroundImage = null;
            this.dTuningConditionSave.Font = null;
            this.dTuningConditionSave.Name = "dTuningConditionSave";
            this.dTuningConditionSave.UseVisualStyleBackColor = true;
            // 
            // dTuningConditionCaption
            // 
            this.dTuningConditionCaption.AccessibleDescription = null;
            this.dTuningConditionCaption.AccessibleName = null;
            resources.ApplyResources(this.dTuningConditionCaption, "dTuningConditionCaption");
            this.dTuningConditionCaption.Font = null;
            this.dTuningConditionCaption.Name = "dTuningConditionCaption";
            // 
            // dTuningConditionToggle
            // 
            this.dTuningConditionToggle.AccessibleDescription = null;
            this.dTuningConditionToggle.AccessibleName = null;
            resources.ApplyResources(this.dTuningConditionToggle, "dTuningConditionToggle");
            this.dTuningConditionToggle.BackgroundImage = null;
            this.dTuningConditionToggle.Font = null;
            this.dTuningConditionToggle.Image = global::CalvaVik.SetupSystem.SS01050.Properties.Resources.Icon_Plus;
            this.dTuningConditionToggle.Name = "dTuningConditionToggle";
            this.dTuningConditionToggle.UseVisualStyleBackColor = true;
            // 
            // dExplain2
            // 
            this.dExplain2.AccessibleDescription = null;
            this.dExplain2.AccessibleName = null;
            resources.ApplyResources(this.dExplain2, "dExplain2");
            this.dExplain2.AutoEllipsis = true;
            this.dExplain2.Font = null;
            this.dExplain2.ForeColor = System.Drawing.Color.Blue;
            this.dExplain2.Name = "dExplain2";
            // 
            // dExplain1
            // 
            this.dExplain1.AccessibleDescription = null;
            this.dExplain1.AccessibleName = null;
            resources.ApplyResources(this.dExplain1, "dExplain1");
            this.dExplain1.AutoEllipsis = true;
            this.dExplain1.Font = null;
            this.dExplain1.Name = "dExplain1";
            // 
            // dTuningConditionView
            // 
            this.dTuningConditionView.AccessibleDescription = null;
            this.dTuningConditionView.AccessibleName = null;
            resources.ApplyResources(this.dTuningConditionView, "dTuningConditionView");
            this.dTuningConditionView.BackgroundImage = null;
            this.dTuningConditionView.Font = null;
            this.dTuningConditionView.MinimumSize = new System.Drawing.Size(540, 0);
            this.dTuningConditionView.Name = "dTuningConditionView";
            // 
            // TuningReadyPage
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            resources.ApplyResources(this, "$this");
            this.BackgroundImage = null;
            this.Controls.Add(this.dTuningConditionView);
            this.Controls.Add(this.dTuningConditionSave);
            this.Controls.Add(this.dTuningConditionCaption);
            this.Controls.Add(this.dTuningConditionToggle);
            this.Controls.Add(this.dExplain2);
            this.Controls.Add(this.dExplain1);
            this.Controls.Add(this.dTuningModeGroup);
            this.Controls.Add(this.dInformationPanel);
            this.Controls.Add(this.dTopCaption);
            this.Font = null;
            this.Name = "TuningReadyPage";
            this.dInformationPanel.ResumeLayout(false);
            this.dTuningModeGroup.ResumeLayout(false);
            this.dTuningModeGroup.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion


        #endregion


        // -----------------------------------------
        #region Component
        // -----------------------------------------
        /// <summary>
        /// 调整参数设定的条件.
        /// </summary>
        private class KeyCondition
        {
            /// <summary>
            /// 构造.
            /// </summary>
            /// <param name="mechCtrl">机械系统控制方式.</param>
            /// <param name="ofsLoad">偏向负载.</param>
            /// <param name="useModelCtrl">控制模型有无.</param>
            /// <param name="rigidityLv">机械剛性.</param>
            public KeyCondition(TuningCommonInfo.MechControlKind mechCtrl,
                                TuningCommonInfo.MechOffsetLoadKind? ofsLoad,
                                Boolean? useModelCtrl,
                                TuningCommonInfo.MechRigidityKind rigidityLv)
            {
                // Any of the two nullable fields may be null; in a table key null means "any
                // value" to Match.
                MechControl = mechCtrl;
                MechOffsetLoad = ofsLoad;
                MechRigidity = rigidityLv;
                ModelControl = useModelCtrl;
            }

            /// <summary>
            /// 机械系统控制方式.
            /// </summary>
            public TuningCommonInfo.MechControlKind MechControl { get; private set; }

            /// <summary>
            /// 偏向负载.
            /// </summary>
            public TuningCommonInfo.MechOffsetLoadKind? MechOffsetLoad { get; private set; }

            /// <summary>
            /// 控制模型有无.
            /// </summary>
            public Boolean? ModelControl { get; private set; }

            /// <summary>
            /// 机械剛性.
            /// </summary>
            public TuningCommonInfo.MechRigidityKind MechRigidity { get; private set; }

            /// <summary>
            /// 条件是否符合?
            /// </summary>
            /// <param name="other">问题条件.</param>
            /// <returns>符合时为<c>true</c>.</returns>
            public Boolean Match(KeyCondition other)
            {
                // Control kind and rigidity are non-nullable and must always be equal; there is no
                // wildcard for them.
                if (MechControl != other.MechControl || MechRigidity != other.MechRigidity)
                {
                    return false;
                }

                // A null offset load in this key skips the check; a set value requires other to
                // hold the same value, so table Exist against query null fails on the HasValue
                // comparison.
                if (MechOffsetLoad.HasValue)
                {
                    var me = MechOffsetLoad;
                    var you = other.MechOffsetLoad;
                    if (me.GetValueOrDefault() != you.GetValueOrDefault() || me.HasValue != you.HasValue)
                    {
                        return false;
                    }
                }

                // The same rule as offset load: null here accepts anything, a set value needs an
                // equal, non-null value in other.
                if (ModelControl.HasValue)
                {
                    var me = ModelControl;
                    var you = other.ModelControl;
                    if (me.GetValueOrDefault() != you.GetValueOrDefault() || me.HasValue != you.HasValue)
                    {
                        return false;
                    }
                }

                // Every set field matched, so the key applies; a key with both nullable fields
                // null matches on control kind and rigidity alone.
                return true;
            }
        }

        /// <summary>
        /// 调整参数.
        /// </summary>
        private class TuningParameters
        {
            /// <summary>
            /// 构造.
            /// </summary>
            /// <param name="tuneFeature">调整特性.</param>
            /// <param name="posCtrl">位置控制方式.</param>
            /// <param name="tuneMode">调整模式.</param>
            /// <param name="tuneResp">响应性.</param>
            /// <param name="ffGain">FF增益.</param>
            public TuningParameters(Byte tuneFeature, Byte posCtrl, Byte tuneMode, Byte tuneResp, Byte ffGain)
            {
                // The constructor takes feature first, but the properties are stored in a
                // different order; table rows must follow the parameter order.
                TuneParamPosCtrl = posCtrl;
                TuneParamMode = tuneMode;
                TuneParamFeature = tuneFeature;
                TuneParamResp = tuneResp;
                TuneParamFFGain = ffGain;
            }

            /// <summary>
            /// 位置控制方式.
            /// </summary>
            public Byte TuneParamPosCtrl { get; private set; }

            /// <summary>
            /// 调整模式.
            /// </summary>
            public Byte TuneParamMode { get; private set; }

            /// <summary>
            /// 调整特性.
            /// </summary>
            public Byte TuneParamFeature { get; private set; }

            /// <summary>
            /// 响应性.
            /// </summary>
            public Byte TuneParamResp { get; private set; }

            /// <summary>
            /// FF增益.
            /// </summary>
            public Byte TuneParamFFGain { get; private set; }
        }

        #endregion
    }
}
