/*
 * Shows tuning conditions in four collapsible, read-only groups: machine conditions, load, machine
 * resonance filters and vibration suppression. A caller first calls PrepareLoad, with either an
 * address table or a ready manager. PrepareLoad keeps the address info, configures each edit
 * control from its address entry and builds the resonance filter groups. LoadTuningInfo then
 * copies a TuningCommonInfo's values into those controls. The Elasticity, Gradient and FrameColor
 * properties apply to every group container on the panel but read back only from the
 * machine-condition container. Their ShouldSerialize/Reset pairs compare against and restore the
 * defaults captured in the constructor.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using CalvaVik.SetupSystem.SS00020;
using CalvaVik.SetupSystem.SS00100.Control;
using CalvaVik.SetupSystem.SS00080;
using CalvaVik.SetupSystem.SS00100.Utils;
using CalvaVik.SetupSystem.SS00001.WinForms;
using CalvaVik.SetupSystem.SS00001.Extensions;
using CalvaVik.SetupSystem.SS01050.Data;

namespace CalvaVik.SetupSystem.SS01050.WizardPages.Parts
{
    /// <summary>
    /// チューニング条件設定表示コントロール。
    /// </summary>
    [Description("チューニング条件設定表示コントロール")]
    [ToolboxItem(true)]
    public partial class TuningInfoViewPanel : UserControl
    {
        #region アドレスマネージャ DB 検索時パラメータ

        /// <summary>
        /// Division keys for address lookups; the table overload of PrepareLoad builds a manager
        /// limited to these two divisions.
        /// </summary>
        private const string DBSysAnaDivision = "180";
        private const string DBTuneCondDivision = "301";

        #endregion

        /// <summary>
        /// Defaults are read after InitializeComponent so they hold the designer-set state of the
        /// machine-condition container, which the Reset methods restore.
        /// </summary>
        public TuningInfoViewPanel()
        {
            InitializeComponent();

            this.defaultElasticity = this.dMachineConditionContainer.HeaderClickElasticity;
            this.defaultGradient = this.dMachineConditionContainer.HeaderBackGradient;
            this.defaultFrameColor = this.dMachineConditionContainer.HeaderBackColor;
        }

        /// <summary>
        /// グループヘッダのクリックでグループを伸縮するか否かを設定・取得する。
        /// </summary>
        [Category("TuningInfoViewPanel")]
        [Description("グループヘッダのクリックでグループを伸縮するか否かを設定・取得する。")]
        public bool Elasticity
        {
            // Reads only the machine-condition container, so it reflects the others only while
            // they are all set through this property.
            get
            {
                return this.dMachineConditionContainer.HeaderClickElasticity;
            }
            set
            {
                // Hover highlighting is switched together with click toggling, so a header only
                // highlights when clicking it does something.
                this.AffectGroupContainer(grp =>
                {
                    grp.HeaderClickElasticity = value;
                    grp.HeaderHoverEnabled = value;
                });
            }
        }

        /// <summary>
        /// グループのヘッダをグラデーション表示するか否かを設定・取得する。
        /// </summary>
        [Category("TuningInfoViewPanel")]
        [Description("グループのヘッダをグラデーション表示するか否かを設定・取得する。")]
        public bool Gradient
        {
            get
            {
                return this.dMachineConditionContainer.HeaderBackGradient;
            }
            set
            {
                this.AffectGroupContainer(grp =>
                {
                    grp.HeaderBackGradient = value;
                });
            }
        }

        /// <summary>
        /// グループのヘッダとフレームの色を設定・取得する。
        /// </summary>
        [Category("TuningInfoViewPanel")]
        [Description("グループのヘッダとフレームの色を設定・取得する。")]
        public Color FrameColor
        {
            get
            {
                return this.dMachineConditionContainer.HeaderBackColor;
            }
            set
            {
                // Header colour goes to the containers and frame colour to the frames inside them,
                // so both always take the same value.
                this.AffectGroupContainer(
                    grp => grp.HeaderBackColor = value
                );

                this.AffectGroupFrame(
                    frm => frm.FrameColor = value
                );
            }
        }


        /// <summary>
        /// Runs on Load whether or not PrepareLoad was called, so it covers the four
        /// designer-placed edit controls only; resonance groups set their own info flags when
        /// built.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // 単体でプレビューしたいのでここで初期化。
            this.dMacCond_InPositionWidth.InfoVisible = false;
            this.dSpecLoad_Inatia.InfoVisible = false;
            this.dSpecVibrate_Antiresonance.InfoVisible = false;
            this.dSpecVibrate_Resonance.InfoVisible = false;

            // The info part is disabled as well as hidden.
            this.dMacCond_InPositionWidth.InfoEnabled = false;
            this.dSpecLoad_Inatia.InfoEnabled = false;
            this.dSpecVibrate_Antiresonance.InfoEnabled = false;
            this.dSpecVibrate_Resonance.InfoEnabled = false;
        }

        /// <summary>
        /// Convenience overload: wraps the raw table in a manager scoped to the two divisions
        /// above, then runs the same setup as the manager overload.
        /// </summary>
        public void PrepareLoad(DSAmpInfo.TBL_500_SetupApplicationAddressDataTable appAddrTable)
        {
            ApplicationAddressInfoManager cacedAddrInfo = new ApplicationAddressInfoManager(
                appAddrTable, new string[] { DBSysAnaDivision, DBTuneCondDivision }
            );

            this.PrepareLoad(cacedAddrInfo);
        }

        /// <summary>
        /// Must run before LoadTuningInfo: resoFilters stays empty until here, so an earlier load
        /// would skip every resonance group. Calling it again rebuilds the groups from scratch.
        /// </summary>
        public void PrepareLoad(ApplicationAddressInfoManager cacedAddrInfo)
        {
            this.appAddrInfo = cacedAddrInfo;

            this.initControls();
        }

        /// <summary>
        /// Enum values are shown through the lookup tables; when a lookup yields null the label
        /// reads "(Unknown)". Numeric values go straight into the edit controls.
        /// </summary>
        public void LoadTuningInfo(TuningCommonInfo tuningInfo)
        {
            // 機械条件
            this.dMacCond_ControlValue.Text =
                MachineControlNames.GetValue(tuningInfo.MechControl) ?? "(Unknown)";
            this.dMacCond_OffsetLoadValue.Text =
                OffsetLoadNames.GetValue(tuningInfo.MechOffsetLoad) ?? "(Unknown)";
            this.dMacCond_RigidityValue.Text =
                MachineRigidityNames.GetValue(tuningInfo.MechRigidity) ?? "(Unknown)";
            this.dMacCond_InPositionWidth.Value = tuningInfo.MechInPositionWidth;

            // 負荷仕様
            this.dSpecLoad_Inatia.Value = tuningInfo.SpecLoadInatia;

            // 機械共振群
            for (int idx = 0; idx < resoFilters.Count; idx++)
            {
                var resoFilterGroup = this.resoFilters[idx];
                // Groups are matched to resonance parameters by position. For example, with 10
                // groups and 3 parameters, groups 3 to 9 get null here and keep whatever they
                // showed before. Parameters beyond the group count are ignored.
                TuningCommonInfo.ResonanceParam resoParam = tuningInfo.SpecMechResonance.ElementAtOrDefault(idx);
                if (resoParam != null)
                {
                    // Index 0 is the filter address and index 1 the adjust address, matching the
                    // array order built in initResonanceGroups.
                    resoFilterGroup[0].Value = resoParam.FilterValue;
                    resoFilterGroup[1].Value = resoParam.AdjustValue;
                }
            }

            // 振動抑制
            this.dSpecVibrate_Antiresonance.Value = tuningInfo.SpecModelAntiresonance;
            this.dSpecVibrate_Resonance.Value = tuningInfo.SpecModelResonance;
        }

        /// <summary>
        /// Only containers that are direct children of this panel are affected.
        /// </summary>
        private void AffectGroupContainer(Action<CompactableContainer> action)
        {
            foreach (var container in this.Controls.OfType<CompactableContainer>())
            {
                action(container);
            }
        }

        /// <summary>
        /// Only frames placed directly in each container's ContainerPanel are affected.
        /// </summary>
        private void AffectGroupFrame(Action<FrameRegionPanel> action)
        {
            foreach (var container in this.Controls.OfType<CompactableContainer>())
            {
                foreach (var frame in container.ContainerPanel.Controls.OfType<FrameRegionPanel>())
                {
                    action(frame);
                }
            }
        }


        #region 内部実装

        /// <summary>
        /// Fills the lookup tables once per type from localized resources; only the kinds listed
        /// here get a name.
        /// </summary>
        static TuningInfoViewPanel()
        {
            MachineControlNames = new Dictionary<TuningCommonInfo.MechControlKind, string>
            {
                { TuningCommonInfo.MechControlKind.PointToPoint, Properties.Resources.MachineCondition_Control_PointToPoint },
                { TuningCommonInfo.MechControlKind.Tracking, Properties.Resources.MachineCondition_Control_Tracking },
            };
            OffsetLoadNames = new Dictionary<TuningCommonInfo.MechOffsetLoadKind, string>
            {
                { TuningCommonInfo.MechOffsetLoadKind.Nothing, Properties.Resources.MachineCondition_OffsetLoad_Nothing },
                { TuningCommonInfo.MechOffsetLoadKind.Exist, Properties.Resources.MachineCondition_OffsetLoad_Exist },
            };
            MachineRigidityNames = new Dictionary<TuningCommonInfo.MechRigidityKind, string>
            {
                { TuningCommonInfo.MechRigidityKind.High, Properties.Resources.MachineCondition_Rigidity_High },
                { TuningCommonInfo.MechRigidityKind.Middle, Properties.Resources.MachineCondition_Rigidity_Middle },
                { TuningCommonInfo.MechRigidityKind.Low, Properties.Resources.MachineCondition_Rigidity_Low },
            };
        }

        /// <summary>アプリケーションアドレス情報参照オブジェクト。</summary>
        private ApplicationAddressInfoManager appAddrInfo;
        /// <summary>デフォルトの伸縮状態。</summary>
        private bool defaultElasticity;
        /// <summary>デフォルトのグラデーション状態。</summary>
        private bool defaultGradient;
        /// <summary>デフォルトフレーム色。</summary>
        private Color defaultFrameColor;
        /// <summary>機械共振群パラメータ編集コントロールのリスト。</summary>
        private List<NumberParameterGroup> resoFilters = new List<NumberParameterGroup>();

        /// <summary>
        /// Read-only tables built in the static constructor; kinds missing from them appear as
        /// "(Unknown)".
        /// </summary>
        private static readonly Dictionary<TuningCommonInfo.MechControlKind, String> MachineControlNames;
        private static readonly Dictionary<TuningCommonInfo.MechOffsetLoadKind, String> OffsetLoadNames;
        private static readonly Dictionary<TuningCommonInfo.MechRigidityKind, String> MachineRigidityNames;

        #region デザイナで設定する部分

        /// <summary>
        /// Every lookup needs appAddrInfo, so this only runs from PrepareLoad after the manager is
        /// stored. The vibration controls are initialized with true as the last argument, the other
        /// two with false.
        /// </summary>
        private void initControls()
        {
            // 位置決め完了幅
            var mechInPos = this.appAddrInfo[DBTuneCondDivision, "011"];
            ParamUtils.InitNumberEditControl(mechInPos, this.dMacCond_InPositionWidth, false);

            // 負荷仕様イナーシャ
            var specInatia = this.appAddrInfo[DBTuneCondDivision, "021"];
            ParamUtils.InitNumberEditControl(specInatia, this.dSpecLoad_Inatia, false);

            // 機械共振群
            this.initResonanceGroups();

            // 振動抑制
            var specAntiresonance = this.appAddrInfo[DBSysAnaDivision, "070"];
            var specResonance = this.appAddrInfo[DBSysAnaDivision, "071"];
            ParamUtils.InitNumberEditControl(specAntiresonance, this.dSpecVibrate_Antiresonance, true);
            ParamUtils.InitNumberEditControl(specResonance, this.dSpecVibrate_Resonance, true);
        }

        /// <summary>
        /// Builds one read-only group per filter/adjust key pair whose addresses both exist, so
        /// between 0 and 10 groups result. A missing pair shifts later groups down. For example, if
        /// "081" is missing, the "082" group becomes resoFilters[1] and receives
        /// SpecMechResonance[1].
        /// </summary>
        private void initResonanceGroups()
        {
            var resoParams = new[] {
                new { Filter = "080", Adjust = "100" },
                new { Filter = "081", Adjust = "101" },
                new { Filter = "082", Adjust = "102" },
                new { Filter = "083", Adjust = "103" },
                new { Filter = "084", Adjust = "104" },
                new { Filter = "085", Adjust = "105" },
                new { Filter = "086", Adjust = "106" },
                new { Filter = "087", Adjust = "107" },
                new { Filter = "088", Adjust = "108" },
                new { Filter = "089", Adjust = "109" },
            };

            // The query is lazy: the lookups run during the foreach below, inside the
            // layout-suspended scope.
            var resoGrps = resoParams
                .Select(resoParam =>
                {
                    var filterAddrItem = new ApplicationAddressInfoManager.AppAddrItem(DBSysAnaDivision, resoParam.Filter);
                    var adjustAddrItem = new ApplicationAddressInfoManager.AppAddrItem(DBSysAnaDivision, resoParam.Adjust);
                    var filterAddr = this.appAddrInfo.GetValue(filterAddrItem);
                    var adjustAddr = this.appAddrInfo.GetValue(adjustAddrItem);
                    if (filterAddr == null || adjustAddr == null)
                    {
                        return null;
                    }

                    return new ApplicationAddressInfoManager.AppAddrInfo[] { filterAddr, adjustAddr };
                })
                .Where(addrInfos => addrInfos != null);

            // Captured before the rebuild so the change in panel height can be measured
            // afterwards.
            var prevHeight = this.dSpecMachineResonancePanel.Height;
            using (var resoFilterPanelSuspender = new LayoutSuspender(this.dSpecMachineResonancePanel))
            {
                // Both lists are cleared together so they stay aligned index for index and
                // repeated calls replace groups rather than append.
                this.dSpecMachineResonancePanel.Controls.Clear();
                this.resoFilters.Clear();

                foreach (ApplicationAddressInfoManager.AppAddrInfo[] addrInfo in resoGrps)
                {
                    NumberParameterGroup grp = new NumberParameterGroup();
                    grp.InfoVisible = false;
                    grp.InfoEnable = false;
                    grp.GroupTitle = addrInfo[0].ParameterName;
                    grp.ShowOperate = false;
                    grp.ReadOnly = true;
                    grp.LinkEnabled = false;
                    // Hides the range display on every edit item the group creates.
                    grp.InitEditItem += (s, a) => { a.EditItem.RangeVisible = false; };
                    grp.EditParams = addrInfo;

                    // Top-docked controls dock in reverse z-order. Bringing each new group to the
                    // front docks it last, placing it below the earlier ones, so groups appear top
                    // to bottom in key order.
                    grp.Dock = DockStyle.Top;
                    // Taken before Add, so tab indices run 0, 1, 2 in creation order.
                    grp.TabIndex = this.dSpecMachineResonancePanel.Controls.Count;
                    this.dSpecMachineResonancePanel.Controls.Add(grp);
                    grp.BringToFront();

                    this.resoFilters.Add(grp);
                }
            }

            // 変化した高さだけコンテナのサイズにも反映する。
            var deltaHeight = this.dSpecMachineResonancePanel.Height - prevHeight;
            // The container's expanded height and this control's height grow by the same amount.
            // For example, if the panel went from 40 to 240, FullHeight goes from 71 to 271 and
            // Height rises by 200.
            this.dSpecMachineResonanceContainer.FullHeight += deltaHeight;
            this.Height += deltaHeight;
        }

        #endregion


        #region デザイナプロパティシミュレータ

        /// <summary>
        /// Designer serialization finds these ShouldSerialize/Reset methods by name. A property is
        /// written only when it differs from the constructor-captured default.
        /// </summary>
        private bool ShouldSerializeElasticity()
        {
            return ! Object.Equals(this.Elasticity, this.defaultElasticity);
        }

        private bool ShouldSerializeGradient()
        {
            return !Object.Equals(this.Gradient, this.defaultGradient);
        }

        private bool ShouldSerializeFrameColor()
        {
            return !Object.Equals(this.FrameColor, this.defaultFrameColor);
        }

        /// <summary>
        /// Goes through the public setter, so the default reaches every container, not just the one
        /// it was read from.
        /// </summary>
        private void ResetElasticity()
        {
            this.Elasticity = this.defaultElasticity;
        }

        private void ResetGradient()
        {
            this.Gradient = this.defaultGradient;
        }

        private void ResetFrameColor()
        {
            this.FrameColor = this.defaultFrameColor;
        }

        #endregion

        #endregion
    }
}
