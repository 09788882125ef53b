/*
 * Builds, for each device model, a tree of edit nodes that pair a WinForms TreeNode with an editor
 * panel, and keeps the shown tree in step with which panels have parameters to set. A caller picks
 * one model class, calls CreateAppAddrManager with the address table and then CreateEditNodes with
 * the edit host, which fills RootEditNode with two group nodes and their panel children.
 * RefreshEditNodesTree later walks that node tree recursively, asks each panel to refresh, and
 * inserts or removes TreeNodes so only branches holding parameters stay visible.
 * ProcessRecurseEditNode visits the same tree with a callback that can stop the walk.
 */
namespace CalvaVik.SetupSystem.SS02000.FuncEdit.Selector
{
    using System.Collections.Generic;
    using System.Windows.Forms;

    using SS00080;
    using SS02000.FuncEdit.Panels;

    /// <summary>
    /// Shared base for the model classes. Its virtual methods do nothing or return null, so
    /// AddressInfo, RootEditNode and NodeImageList stay null until a derived class fills them.
    /// </summary>
    internal class FuncEditModelSelectorBase
    {
        #region 프로퍼티

        /// <summary>어드레스 정보</summary>
        public ApplicationAddressInfoManager AddressInfo { get; protected set; }

        /// <summary>편집 루트 노드</summary>
        public FuncEditNodeInfo RootEditNode { get; protected set; }
        /// <summary>노드 트리용 이미지 목록</summary>
        public ImageList NodeImageList { get; protected set; }

        #endregion

        #region 메서드

        /// <summary>
        /// Callback for ProcessRecurseEditNode; returning false stops the whole walk.
        /// </summary>
        public delegate bool EditNodeProcessor(FuncEditNodeInfo editNode);

        /// <summary>
        /// Pre-order depth-first walk: the node is processed before its children, and children in
        /// list order. The first false is passed straight up, so no later node is visited. Example:
        /// root with children A (children A1, A2) and B; if the callback returns false on A1, then
        /// A2 and B are skipped and the call returns false.
        /// </summary>
        public bool ProcessRecurseEditNode(FuncEditNodeInfo baseEditNode, EditNodeProcessor nodeAction)
        {
            // A null start node counts as a stop and gives false, not true.
            if (baseEditNode == null)
            {
                return false;
            }

            bool retValue = nodeAction(baseEditNode);
            if (!retValue)
            {
                return false;
            }

            // Recursion has no depth limit and no cycle check; the tree built by CreateEditNodes
            // is two levels below the root.
            foreach (FuncEditNodeInfo childNode in baseEditNode.ChildNodes)
            {
                retValue = this.ProcessRecurseEditNode(childNode, nodeAction);
                if (!retValue)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Returns true if any node in the list, or any descendant, has a parameter to set, and
        /// updates mapNodes to show exactly those nodes. A null list gives false and changes
        /// nothing.
        /// </summary>
        public bool RefreshEditNodesTree(IList<FuncEditNodeInfo> nodeInfos, TreeNodeCollection mapNodes)
        {
            if (nodeInfos == null)
            {
                return false;
            }

            // 리턴값 초기화
            bool retValue = false;

            // Counts the nodes already shown in this pass, so a node that comes back is inserted
            // at its place among visible siblings in nodeInfos order. Example: nodes [A, B, C]
            // with A shown and B hidden; when C becomes visible the counter is 1, so C goes in
            // right after A.
            int insertNodeIndex = 0;
            for (int i = 0; i < nodeInfos.Count; i++)
            {
                // 순회 대상 편집 정보
                FuncEditNodeInfo targetNode = nodeInfos[i];

                // A node without a panel, such as a group node, is shown only when some descendant
                // has parameters. The non-short-circuit |= means the recursive call below always
                // runs, so every panel in the subtree is refreshed even after one already returned
                // true.
                bool isSomeParameterPresent = false;
                if (targetNode.EditPanel != null)
                {
                    // 편집기에서 존재하는 매개변수 갱신
                    isSomeParameterPresent |= targetNode.EditPanel.RefreshEditor();
                }

                // 하위 노드 표시 갱신
                isSomeParameterPresent |= this.RefreshEditNodesTree(targetNode.ChildNodes, targetNode.TreeNode.Nodes);

                // 대상 편집 정보에 설정이 필요한 매개변수가 존재하는지 여부
                retValue |= isSomeParameterPresent;

                // 트리 노드 표시 갱신
                if (isSomeParameterPresent)
                {
                    // Skips insertion when the TreeNode is already shown, so a node stays in place
                    // across repeated refreshes and is never added twice.
                    if (!mapNodes.Contains(targetNode.TreeNode))
                    {
                        // Children were updated under targetNode.TreeNode before this insert, so
                        // the node comes back with its filtered subtree.
                        mapNodes.Insert(insertNodeIndex, targetNode.TreeNode);
                    }

                    // Counted whether it was inserted now or already present, because either way
                    // it occupies that slot.
                    insertNodeIndex++;
                }
                else
                {
                    // Hidden nodes stay referenced by their FuncEditNodeInfo, so a later refresh
                    // can put the same TreeNode back.
                    mapNodes.Remove(targetNode.TreeNode);
                }
            }

            return retValue;
        }

        /// <summary>
        /// Derived classes set AddressInfo here; the base leaves it unset.
        /// </summary>
        public virtual void CreateAppAddrManager(DSAmpInfo.TBL_500_SetupApplicationAddressDataTable appAddrTable)
        {
        }

        /// <summary>
        /// Derived classes build NodeImageList and RootEditNode here; the base builds nothing.
        /// </summary>
        public virtual void CreateEditNodes(IParameterEditHost host)
        {
        }

        /// <summary>
        /// The base returns null; each derived model returns a fixed address item, and callers must
        /// handle null for the base class.
        /// </summary>
        public virtual ApplicationAddressInfoManager.AppAddrItem GetAddrItemMotorParamStart()
        {
            return null;
        }

        /// <summary>
        /// Creates the TreeNode and its FuncEditNodeInfo without attaching either to a parent; the
        /// caller adds the result to a ChildNodes list. Group nodes pass a null panel.
        /// </summary>
        protected FuncEditNodeInfo makeEditNodeInfo(string nodeText, System.Drawing.Image nodeImage, FuncPanelBase editPanel)
        {
            // Tag holds the same panel as EditPanel, so code that only has the TreeNode can reach
            // its editor.
            TreeNode newNode = new TreeNode(nodeText) { Tag = editPanel };
            if (nodeImage != null)
            {
                // The count taken before Add is the index the new image receives. Example: with
                // two images already added, the new one lands at index 2.
                int nodeImageIndex = this.NodeImageList.Images.Count;
                this.NodeImageList.Images.Add(nodeImage);

                // Sets the state image, not ImageIndex; nodes made without an image keep the
                // default state index.
                newNode.StateImageIndex = nodeImageIndex;
            }

            FuncEditNodeInfo editNodeInfo = new FuncEditNodeInfo(newNode, editPanel);

            return editNodeInfo;
        }
        #endregion
    }

    /// <summary>
    /// Model whose address manager uses group codes 220 to 222 and 230 to 235 and whose editors are
    /// the G1Analog panel classes.
    /// </summary>
    internal class FuncEditModelG1Analog : FuncEditModelSelectorBase
    {
        #region 메서드

        public override void CreateAppAddrManager(DSAmpInfo.TBL_500_SetupApplicationAddressDataTable appAddrTable)
        {
            // Nine group codes are passed to the address manager along with the table.
            this.AddressInfo = new ApplicationAddressInfoManager(appAddrTable, new string[] { "220", "221", "222", "230", "231", "232", "233", "234", "235" });
        }

        public override void CreateEditNodes(IParameterEditHost host)
        {
            // Each call replaces the image list and the whole node tree. TreeNodes from an earlier
            // call are not removed from any view by this method.
            this.NodeImageList = new ImageList();
            this.RootEditNode = new FuncEditNodeInfo(null, null);

            //// 시스템 및 동작 그룹

            FuncEditNodeInfo systemGroupNodeInfo = this.makeEditNodeInfo(
                Properties.Resources.FuncEditNodeText_System,
                Properties.Resources.FunEditNodeIcon_GroupSystem,
                null);
            // The order of Add calls sets the list order, which RefreshEditNodesTree uses for
            // insert positions: the system group comes before the operate group.
            this.RootEditNode.ChildNodes.Add(systemGroupNodeInfo);

            FuncEditNodeInfo operateGroupNodeInfo = this.makeEditNodeInfo(
                Properties.Resources.FuncEditNodeText_Operate,
                Properties.Resources.FunEditNodeIcon_GroupOperation,
                null);
            this.RootEditNode.ChildNodes.Add(operateGroupNodeInfo);

            //// 그룹별 하위 노드

            // 기본 설정 편집기
            FuncEditNodeInfo systemBasicNodeInfo = makeEditNodeInfo(
                Properties.Resources.FuncEditNodeText_SystemBasic,
                null,
                new SystemBasicPanelG1Analog(host));
            // System group children are basic, externals and full-close, in that order; the
            // operate group gets six editor nodes below.
            systemGroupNodeInfo.ChildNodes.Add(systemBasicNodeInfo);

            // 입출력 설정 편집기
            FuncEditNodeInfo systemExternalsNodeInfo = makeEditNodeInfo(
                Properties.Resources.FuncEditNodeText_SystemExternals,
                null,
                new SystemExternalsPanelG1Analog(host));
            systemGroupNodeInfo.ChildNodes.Add(systemExternalsNodeInfo);

            // 조정 설정 편집기
            FuncEditNodeInfo systemfullCloseNodeInfo = makeEditNodeInfo(
                Properties.Resources.FuncEditNodeText_SystemFullClose,
                null,
                new SystemFullCloseG1Analog(host));
            systemGroupNodeInfo.ChildNodes.Add(systemfullCloseNodeInfo);

            // 운전 설정 #1 편집기
            FuncEditNodeInfo operateCommon1NodeInfo = makeEditNodeInfo(
                Properties.Resources.FuncEditNodeText_OperateCommon1,
                null,
                new OperateCommon1PanelG1Analog(host));
            operateGroupNodeInfo.ChildNodes.Add(operateCommon1NodeInfo);

            // 운전 설정 #2 편집기
            FuncEditNodeInfo operateCommon2NodeInfo = makeEditNodeInfo(
                Properties.Resources.FuncEditNodeText_OperateCommon2,
                null,
                new OperateCommon2PanelG1Analog(host));
            operateGroupNodeInfo.ChildNodes.Add(operateCommon2NodeInfo);

            // 위치 제어 설정 편집기
            FuncEditNodeInfo operatePositioningNodeInfo = makeEditNodeInfo(
                Properties.Resources.FuncEditNodeText_OperatePositioning,
                null,
                new OperatePositioningPanelG1Analog(host));
            operateGroupNodeInfo.ChildNodes.Add(operatePositioningNodeInfo);

            // 속도 제어 설정 편집기
            FuncEditNodeInfo operateVelocityNodeInfo = makeEditNodeInfo(
                Properties.Resources.FuncEditNodeText_OperateVelocity,
                null,
                new OperateVelocityPanelG1Analog(host));
            operateGroupNodeInfo.ChildNodes.Add(operateVelocityNodeInfo);

            // 토크 제어 설정 편집기
            FuncEditNodeInfo operateTorqueNodeInfo = makeEditNodeInfo(
                Properties.Resources.FuncEditNodeText_OperateTorque,
                null,
                new OperateTorquePanelG1Analog(host));
            operateGroupNodeInfo.ChildNodes.Add(operateTorqueNodeInfo);

            // 상태 끝단 설정 편집기
            FuncEditNodeInfo operateStateNodeInfo = makeEditNodeInfo(
                Properties.Resources.FuncEditNodeText_OperateState,
                null,
                new OperateStatePanelG1Analog(host));
            operateGroupNodeInfo.ChildNodes.Add(operateStateNodeInfo);
        }

        public override ApplicationAddressInfoManager.AppAddrItem GetAddrItemMotorParamStart()
        {
            // Fixed item with codes "220" and "023", matching the first group code given to this
            // model's address manager.
            return new ApplicationAddressInfoManager.AppAddrItem("220", "023");
        }

        #endregion
    }

    /// <summary>
    /// Same group codes, node layout and address item as the G1Analog model; only the panel classes
    /// differ, being the G1EtherCAT variants.
    /// </summary>
    internal class FuncEditModelG1EtherCAT : FuncEditModelSelectorBase
    {
        #region 메서드

        public override void CreateAppAddrManager(DSAmpInfo.TBL_500_SetupApplicationAddressDataTable appAddrTable)
        {
            this.AddressInfo = new ApplicationAddressInfoManager(appAddrTable, new string[] { "220", "221", "222", "230", "231", "232", "233", "234", "235" });
        }

        public override void CreateEditNodes(IParameterEditHost host)
        {
            // Like the other models, every call starts a fresh image list and root, replacing the
            // previous tree.
            this.NodeImageList = new ImageList();
            this.RootEditNode = new FuncEditNodeInfo(null, null);

            //// 시스템 및 동작 그룹

            FuncEditNodeInfo systemGroupNodeInfo = this.makeEditNodeInfo(
                Properties.Resources.FuncEditNodeText_System,
                Properties.Resources.FunEditNodeIcon_GroupSystem,
                null);
            this.RootEditNode.ChildNodes.Add(systemGroupNodeInfo);

            FuncEditNodeInfo operateGroupNodeInfo = this.makeEditNodeInfo(
                Properties.Resources.FuncEditNodeText_Operate,
                Properties.Resources.FunEditNodeIcon_GroupOperation,
                null);
            this.RootEditNode.ChildNodes.Add(operateGroupNodeInfo);

            //// 그룹별 하위 노드

            // 기본 설정 편집기
            FuncEditNodeInfo systemBasicNodeInfo = makeEditNodeInfo(
                Properties.Resources.FuncEditNodeText_SystemBasic,
                null,
                new SystemBasicPanelG1EtherCAT(host));
            systemGroupNodeInfo.ChildNodes.Add(systemBasicNodeInfo);

            // 입출력 설정 편집기
            FuncEditNodeInfo systemExternalsNodeInfo = makeEditNodeInfo(
                Properties.Resources.FuncEditNodeText_SystemExternals,
                null,
                new SystemExternalsPanelG1EtherCAT(host));
            systemGroupNodeInfo.ChildNodes.Add(systemExternalsNodeInfo);

            // 조정 설정 편집기
            FuncEditNodeInfo systemfullCloseNodeInfo = makeEditNodeInfo(
                Properties.Resources.FuncEditNodeText_SystemFullClose,
                null,
                new SystemFullCloseG1EtherCAT(host));
            systemGroupNodeInfo.ChildNodes.Add(systemfullCloseNodeInfo);

            // 운전 설정 #1 편집기
            FuncEditNodeInfo operateCommon1NodeInfo = makeEditNodeInfo(
                Properties.Resources.FuncEditNodeText_OperateCommon1,
                null,
                new OperateCommon1PanelG1EtherCAT(host));
            operateGroupNodeInfo.ChildNodes.Add(operateCommon1NodeInfo);

            // 운전 설정 #2 편집기
            FuncEditNodeInfo operateCommon2NodeInfo = makeEditNodeInfo(
                Properties.Resources.FuncEditNodeText_OperateCommon2,
                null,
                new OperateCommon2PanelG1EtherCAT(host));
            operateGroupNodeInfo.ChildNodes.Add(operateCommon2NodeInfo);

            // 위치 제어 설정 편집기
            FuncEditNodeInfo operatePositioningNodeInfo = makeEditNodeInfo(
                Properties.Resources.FuncEditNodeText_OperatePositioning,
                null,
                new OperatePositioningPanelG1EtherCAT(host));
            operateGroupNodeInfo.ChildNodes.Add(operatePositioningNodeInfo);

            // 속도 제어 설정 편집기
            FuncEditNodeInfo operateVelocityNodeInfo = makeEditNodeInfo(
                Properties.Resources.FuncEditNodeText_OperateVelocity,
                null,
                new OperateVelocityPanelG1EtherCAT(host));
            operateGroupNodeInfo.ChildNodes.Add(operateVelocityNodeInfo);

            // 토크 제어 설정 편집기
            FuncEditNodeInfo operateTorqueNodeInfo = makeEditNodeInfo(
                Properties.Resources.FuncEditNodeText_OperateTorque,
                null,
                new OperateTorquePanelG1EtherCAT(host));
            operateGroupNodeInfo.ChildNodes.Add(operateTorqueNodeInfo);

            // 상태 끝단 설정 편집기
            FuncEditNodeInfo operateStateNodeInfo = makeEditNodeInfo(
                Properties.Resources.FuncEditNodeText_OperateState,
                null,
                new OperateStatePanelG1EtherCAT(host));
            operateGroupNodeInfo.ChildNodes.Add(operateStateNodeInfo);
        }

        public override ApplicationAddressInfoManager.AppAddrItem GetAddrItemMotorParamStart()
        {
            // Same "220" and "023" pair as the G1Analog model.
            return new ApplicationAddressInfoManager.AppAddrItem("220", "023");
        }

        #endregion
    }

    /// <summary>
    /// Holds one node of the edit tree: its TreeNode, its optional editor panel and its children.
    /// ChildNodes is always created, so recursive walks iterate it without a null check. The
    /// properties are read-only from outside, but the child list itself can be changed through its
    /// reference.
    /// </summary>
    internal class FuncEditNodeInfo
    {
        public FuncEditNodeInfo(TreeNode treeNode, FuncPanelBase editPanel)
        {
            this.TreeNode = treeNode;
            this.EditPanel = editPanel;

            // An empty list means a leaf; RefreshEditNodesTree then returns false for the children
            // and the node's visibility depends on its panel alone.
            this.ChildNodes = new List<FuncEditNodeInfo>();
        }

        public TreeNode TreeNode { get; private set; }
        public FuncPanelBase EditPanel { get; private set; }
        public List<FuncEditNodeInfo> ChildNodes { get; private set; }
    }

    /// <summary>
    /// Model whose address manager uses group codes 200 to 202 and 210 to 215 and whose editors are
    /// the panel classes without a model suffix.
    /// </summary>
    internal class FuncEditModelRS3 : FuncEditModelSelectorBase
    {
        #region 메서드

        public override void CreateAppAddrManager(DSAmpInfo.TBL_500_SetupApplicationAddressDataTable appAddrTable)
        {
            // Nine group codes, the same count as the G1 models but in the 200 and 210 ranges.
            this.AddressInfo = new ApplicationAddressInfoManager(appAddrTable, new string[] { "200", "201", "202", "210", "211", "212", "213", "214", "215" });
        }

        public override void CreateEditNodes(IParameterEditHost host)
        {
            this.NodeImageList = new ImageList();
            // Builds the same two-group layout with nine editor nodes as the other models.
            this.RootEditNode = new FuncEditNodeInfo(null, null);

            //// 시스템 및 동작 그룹

            FuncEditNodeInfo systemGroupNodeInfo = this.makeEditNodeInfo(
                Properties.Resources.FuncEditNodeText_System,
                Properties.Resources.FunEditNodeIcon_GroupSystem,
                null);
            this.RootEditNode.ChildNodes.Add(systemGroupNodeInfo);

            FuncEditNodeInfo operateGroupNodeInfo = this.makeEditNodeInfo(
                Properties.Resources.FuncEditNodeText_Operate,
                Properties.Resources.FunEditNodeIcon_GroupOperation,
                null);
            this.RootEditNode.ChildNodes.Add(operateGroupNodeInfo);

            //// 그룹별 하위 노드

            // 기본 설정 편집기
            FuncEditNodeInfo systemBasicNodeInfo = makeEditNodeInfo(
                Properties.Resources.FuncEditNodeText_SystemBasic,
                null,
                new SystemBasicPanel(host));
            systemGroupNodeInfo.ChildNodes.Add(systemBasicNodeInfo);

            // 입출력 설정 편집기
            FuncEditNodeInfo systemExternalsNodeInfo = makeEditNodeInfo(
                Properties.Resources.FuncEditNodeText_SystemExternals,
                null,
                new SystemExternalsPanel(host));
            systemGroupNodeInfo.ChildNodes.Add(systemExternalsNodeInfo);

            // 조정 설정 편집기
            FuncEditNodeInfo systemfullCloseNodeInfo = makeEditNodeInfo(
                Properties.Resources.FuncEditNodeText_SystemFullClose,
                null,
                new SystemFullClose(host));
            systemGroupNodeInfo.ChildNodes.Add(systemfullCloseNodeInfo);

            // 운전 설정 #1 편집기
            FuncEditNodeInfo operateCommon1NodeInfo = makeEditNodeInfo(
                Properties.Resources.FuncEditNodeText_OperateCommon1,
                null,
                new OperateCommon1Panel(host));
            operateGroupNodeInfo.ChildNodes.Add(operateCommon1NodeInfo);

            // 운전 설정 #2 편집기
            FuncEditNodeInfo operateCommon2NodeInfo = makeEditNodeInfo(
                Properties.Resources.FuncEditNodeText_OperateCommon2,
                null,
                new OperateCommon2Panel(host));
            operateGroupNodeInfo.ChildNodes.Add(operateCommon2NodeInfo);

            // 위치 제어 설정 편집기
            FuncEditNodeInfo operatePositioningNodeInfo = makeEditNodeInfo(
                Properties.Resources.FuncEditNodeText_OperatePositioning,
                null,
                new OperatePositioningPanel(host));
            operateGroupNodeInfo.ChildNodes.Add(operatePositioningNodeInfo);

            // 속도 제어 설정 편집기
            FuncEditNodeInfo operateVelocityNodeInfo = makeEditNodeInfo(
                Properties.Resources.FuncEditNodeText_OperateVelocity,
                null,
                new OperateVelocityPanel(host));
            operateGroupNodeInfo.ChildNodes.Add(operateVelocityNodeInfo);

            // 토크 제어 설정 편집기
            FuncEditNodeInfo operateTorqueNodeInfo = makeEditNodeInfo(
                Properties.Resources.FuncEditNodeText_OperateTorque,
                null,
                new OperateTorquePanel(host));
            operateGroupNodeInfo.ChildNodes.Add(operateTorqueNodeInfo);

            // 상태 끝단 설정 편집기
            FuncEditNodeInfo operateStateNodeInfo = makeEditNodeInfo(
                Properties.Resources.FuncEditNodeText_OperateState,
                null,
                new OperateStatePanel(host));
            operateGroupNodeInfo.ChildNodes.Add(operateStateNodeInfo);
        }

        public override ApplicationAddressInfoManager.AppAddrItem GetAddrItemMotorParamStart()
        {
            // Uses "200" and "023", so the first code follows this model's group range while the
            // second matches the G1 models.
            return new ApplicationAddressInfoManager.AppAddrItem("200", "023");
        }

        #endregion
    }
}
