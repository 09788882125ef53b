/*
 * A user control that builds parameter edit controls for one move-mode entry and a list of
 * assignment entries, each described by an AppAddrInfo. Assigning EditParams disposes the previous
 * edit controls, empties the lookup table and, when the parameters are complete, creates a
 * read-only control with help in pnlMoveMode and an editable control without help for each
 * distinct assignment in pnlMoveModeAssign. makeEditItem picks a table editor for data type "10"
 * and a number editor otherwise. The indexer returns the control built for an entry, and
 * ItemHeight resizes every control already built.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Design;
using System.Linq;
using System.Windows.Forms;
using System.Diagnostics.CodeAnalysis;
using CalvaVik.SetupSystem.SS00080;

namespace CalvaVik.SetupSystem.SS10000
{
    public partial class MoveModeEditGroup : UserControl
    {
        public class TypeEditParam
        {
            public ApplicationAddressInfoManager.AppAddrInfo MoveModeInfo;

            public ApplicationAddressInfoManager.AppAddrInfo[] MoveModeAssignInfo;

            /// <summary>
            /// True only when MoveModeInfo is set and MoveModeAssignInfo holds at least one
            /// element; with an empty assignment array not even the move-mode control is built.
            /// </summary>
            public bool isDataEnable()
            {
                bool ret = false;
                if (MoveModeInfo != null &&
                   MoveModeAssignInfo != null &&
                   MoveModeAssignInfo.Length > 0)
                {
                    ret = true;
                }

                return ret;
            }
        }

        private class PropertySettings
        {
            public int ItemHeight { get; set; }
        }

        /// <summary>
        /// Pixels added to the taller of the two editor types when computing the default item
        /// height.
        /// </summary>
        private const int ItemHeightMargin = 6;
        readonly int designHeight;

        /// <summary>
        /// For example, a number editor of 24 and a table editor of 30 give Math.Max(24, 30) + 6 =
        /// 36.
        /// </summary>
        int defaultItemHeight;

        private PropertySettings propInternal = new PropertySettings();

        private TypeEditParam propEditParams;

        /// <summary>
        /// Maps each displayed entry to its edit control and is rebuilt on every EditParams
        /// assignment; keys use AppAddrInfo's own equality, the same comparison Distinct uses
        /// below.
        /// </summary>
        private Dictionary<
            ApplicationAddressInfoManager.AppAddrInfo,
            SS00100.Control.IParameterEditControl> editControls =
                new Dictionary<ApplicationAddressInfoManager.AppAddrInfo,
                               SS00100.Control.IParameterEditControl>();

        public MoveModeEditGroup()
        {
            InitializeComponent();

            designHeight = this.Height;

            // Must follow InitializeComponent, because the ItemHeight setter walks both panels.
            initProperties();
        }

        #region Public properties

        [
             Category("User")
            ,DisplayName("Edit Item Heigthng")
            ,Description("編集項目の適切な高さを取得/設定します")
        ]
        public int ItemHeight
        {
            get { return propInternal.ItemHeight; }
            set
            {
                propInternal.ItemHeight = value;
                // Only controls already in the panels are resized here; controls built later take
                // ItemHeight in remakeEditItem.
                refreshEditItems(item => ((Control)item).Height = propInternal.ItemHeight );
            }
        }

        [
             ReadOnly(true)
            ,Browsable(false)
        ]
        public TypeEditParam EditParams
        {
            get { return propEditParams; }
            set
            {
                // Every assignment rebuilds, even when the same object is assigned again;
                // assigning null just clears the panels.
                propEditParams = value;
                remakeEditItem();
            }
        }
        #endregion

        public SS00100.Control.IParameterEditControl this[ApplicationAddressInfoManager.AppAddrInfo addrInfo]
        {
            // Dictionary lookup, so an entry not built by the last rebuild, including after
            // EditParams was set to null, throws KeyNotFoundException.
            get { return editControls[addrInfo]; }
        }

        #region Privates

        private void initProperties()
        {
            // Throwaway editors created only to read their default heights; both are disposed when
            // the using block ends.
            using (var numEdit = new SS00100.Control.NumberParameterEdit())
            using (var tblEdit = new SS00100.Control.TableParameterEdit())
            {
                defaultItemHeight = Math.Max(numEdit.Height, tblEdit.Height) + ItemHeightMargin;
                ItemHeight = defaultItemHeight;
            }
        }

        private void remakeEditItem()
        {
            using (new SS00001.WinForms.LayoutSuspender(dMoveModeGroup))
            {
                {
                    // 設定器ＭＯＶＥＭＯＤＥ 定位置決め
                    var old = pnlMoveMode.Controls.Cast<Control>().ToArray();
                    pnlMoveMode.Controls.Clear();
                    foreach (var ctrl in old) ctrl.Dispose();
                    // 設定器ＭＯＶＥＭＯＤＥ 割り込み動作
                    old = pnlMoveModeAssign.Controls.Cast<Control>().ToArray();
                    pnlMoveModeAssign.Controls.Clear();
                    foreach (var ctrl in old) ctrl.Dispose();
                }

                // Emptied before the early return, so the indexer never hands out a control that
                // was just disposed.
                editControls.Clear();
                if (propEditParams == null || !propEditParams.isDataEnable())
                    return;
                // 設定器ＭＯＶＥＭＯＤＥ
                {
                    var addrInfo = propEditParams.MoveModeInfo;
                    var editCtrl = makeEditItem(addrInfo, true);
                    {
                        var ctrl = editCtrl as Control;
                        // Taking TabIndex from the current child count numbers the items 0, 1, 2
                        // in the order they are added.
                        ctrl.TabIndex = pnlMoveMode.Controls.Count;
                        ctrl.Dock = DockStyle.Top;
                        ctrl.Height = ItemHeight;
                        // The move-mode entry is shown read-only with help enabled, while
                        // assignment entries below are editable and built without help.
                        editCtrl.ReadOnly = true;
                        editCtrl.LinkEnabled = false;
                        editCtrl.RangeVisible = false;
                        editCtrl.UnitVisible = false;
                        pnlMoveMode.Controls.Add(ctrl);             // 描画位置：下
                        // BringToFront moves the new control to the front of the z-order, which
                        // WinForms docks last, so each Top-docked item sits below the earlier ones
                        // and the list reads in input order.
                        ctrl.BringToFront();
                        editControls[addrInfo] = editCtrl;
                    }
                }
                // 設定器ＭＯＶＥＭＯＤＥ 割り込み動作
                foreach (var addrInfo in propEditParams.MoveModeAssignInfo.Distinct())
                {
                    // Distinct gives repeated entries only one control and one key; an assignment
                    // equal to MoveModeInfo replaces that key's value while both controls stay on
                    // screen.
                    var editCtrl = makeEditItem(addrInfo, false);
                    {
                        var ctrl = editCtrl as Control;
                        ctrl.TabIndex = pnlMoveModeAssign.Controls.Count;
                        ctrl.Dock = DockStyle.Top;
                        ctrl.Height = ItemHeight;
                        editCtrl.ReadOnly = false;
                        editCtrl.LinkEnabled = false;
                        editCtrl.RangeVisible = false;
                        editCtrl.UnitVisible = false;
                        pnlMoveModeAssign.Controls.Add(ctrl);       // 描画位置：上
                        ctrl.BringToFront();
                        editControls[addrInfo] = editCtrl;
                    }
                }
            }
        }

        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods", MessageId = "1")]
        protected SS00100.Control.IParameterEditControl makeEditItem(
            ApplicationAddressInfoManager.AppAddrInfo addrInfo,
            bool hasHelp)
        {
            SS00100.Control.IParameterEditControl editControl = null;
            // The data type is compared as a string; any other value, including null, gets a
            // number editor.
            if (addrInfo.DataType == "10")
            {
                // hasHelp sets both the visibility and the enabled state of the info part.
                var tableItem = new SS00100.Control.TableParameterEdit() { InfoVisible = hasHelp, InfoEnabled = hasHelp };
                editControl = tableItem;
                SS00100.Utils.ParamUtils.InitTableEditControl(addrInfo, tableItem, true);
            }
            else
            {
                var numItem = new SS00100.Control.NumberParameterEdit() { InfoVisible = hasHelp, InfoEnabled = hasHelp };
                editControl = numItem;
                SS00100.Utils.ParamUtils.InitNumberEditControl(addrInfo, numItem, true);
            }
            return editControl;
        }

        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods", MessageId = "0")]
        private void refreshEditItems(Action<SS00100.Control.IParameterEditControl> refreshAction)
        {
            // Only direct children that implement the interface are visited, those of pnlMoveMode
            // before those of pnlMoveModeAssign.
            foreach (var item in pnlMoveMode.Controls.OfType<SS00100.Control.IParameterEditControl>())
                refreshAction(item);

            foreach (var item in pnlMoveModeAssign.Controls.OfType<SS00100.Control.IParameterEditControl>())
                refreshAction(item);
        }
        #endregion
    }
}
