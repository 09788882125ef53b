/*
 * Compares two parameter sets and shows, side by side, the addresses whose values differ; each set
 * is read from an axis or from a parameter file. selectAndCompare runs the selector dialog, loads
 * both sides through loadTarget into mTargets, and then compare builds mDiffParams with
 * CreateDifferentParameters and passes it to the diff view. The copy commands write one side's
 * values to the other side's axis in copyRows, raise ParameterWritten and reread that axis through
 * refreshAxis; forms joined by BindParameterCompare listen for the event and refresh too.
 * SaveCompareLog writes both targets and the current differences to a log file, so both targets
 * must be loaded before saving or copying.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CalvaVik.SetupSystem.SS00001;
using CalvaVik.SetupSystem.SS00002;
using CalvaVik.SetupSystem.SS00025;
using CalvaVik.SetupSystem.SS00030;
using CalvaVik.SetupSystem.SS00070;
using CalvaVik.SetupSystem.SS00080;
using CalvaVik.SetupSystem.SS00081;
using CalvaVik.SetupSystem.SS00090;
using CalvaVik.SetupSystem.SS00100;
using CalvaVik.SetupSystem.SS00100.Utils;
using CalvaVik.SetupSystem.SS02040.Properties;
using ParamInfoDataTable = CalvaVik.SetupSystem.SS00081.DSParameter.TBL_ParameterInfoDataTable;
using ParamInfoRow = CalvaVik.SetupSystem.SS00081.DSParameter.TBL_ParameterInfoRow;

namespace CalvaVik.SetupSystem.SS02040
{
    /// <summary>
    /// パラメータ比較画面（SS02040）。アンプ⇔ファイル、ファイル⇔ファイルのパラメータを比べ、値の違うパラメータを
    /// 左右に並べて表示する。片側の値をもう一方（軸）へ書き込み、比較結果をファイルに保存する。
    /// </summary>
    public class FrmParameterCompare : FrmSS00101
    {
        /// <summary>比較画面からアンプへパラメータを書き込んだ</summary>
        public class ParameterWrittenEventArgs : EventArgs
        {
            /// <summary>
            /// copyRows passes the destination's old display value as before, the source's display
            /// value as after, and an empty additional text.
            /// </summary>
            public ParameterWrittenEventArgs(byte axisNo, int address, string beforeDispValue, string afterDispValue, string additionalText)
            {
                AxisNo = axisNo;
                Address = address;
                BeforeDispValue = beforeDispValue;
                AfterDispValue = afterDispValue;
                AdditionalText = additionalText;
            }
            public byte AxisNo { get; private set; }
            public int Address { get; private set; }
            public string BeforeDispValue { get; private set; }
            public string AfterDispValue { get; private set; }
            public string AdditionalText { get; private set; }
        }

        /// <summary>比較対象（左 0 / 右 1）</summary>
        private class Target
        {
            /// <summary>
            /// Only Axis is set for an axis source and only FilePath for a file source;
            /// targetLabel, updateToolState and copyRows tell the two apart by Axis != null.
            /// </summary>
            public AxisManager Axis;
            public string FilePath;
            public ParamInfoDataTable Parameters;
            /// <summary>
            /// These header strings are copied into the diff view's side info and into the saved
            /// compare log.
            /// </summary>
            public string AmpId, AmpModel, MotorModel, SoftVersion;
        }

        /// <summary>値の読めないパラメータの表示（ParameterDiffView が左寄せにする）</summary>
        private const string UNKNOWN_VALUE = "(Unknown)";

        /// <summary>
        /// Index 0 is the left side and 1 the right. Both are null until the first successful
        /// selection, are replaced together in selectAndCompare, and are replaced one side at a
        /// time by refreshAxis.
        /// </summary>
        private readonly Target[] mTargets = new Target[2];
        /// <summary>
        /// Null until the first compare; updateToolState treats null as "no result yet".
        /// </summary>
        private DSDifferentParameter mDiffParams;
        /// <summary>
        /// Forms already subscribed to, kept so that BindParameterCompare never adds a second
        /// handler for the same form.
        /// </summary>
        private readonly List<FrmParameterCompare> mBoundForms = new List<FrmParameterCompare>();

        private ParameterDiffView dDiffView;
        private ToolStrip dToolStrip;
        private ToolStripButton dToolSelect, dToolCopyToLeft, dToolCopyToRight, dToolCopyToLeftAll, dToolCopyToRightAll, dToolSave, dToolClasses;
        private DiffViewContextMenuStrip dGridMenu;

        public event EventHandler<ParameterWrittenEventArgs> ParameterWritten;

        public FrmParameterCompare()
        {
            dDiffView = new ParameterDiffView { Dock = DockStyle.Fill };
            dToolStrip = new ToolStrip();
            dToolSelect = new ToolStripButton(Resources.CompareTool_Select, Resources.ToolIcon_FileSelect, (s, e) => selectAndCompare());
            // Lambda arguments are (from, to): "copy to left" writes the right side's (1) values
            // to the left side's (0) axis.
            dToolCopyToLeft = new ToolStripButton(Resources.CompareTool_CopyToLeft, Resources.ToolIcon_CopyToLeft, (s, e) => copyCurrent(1, 0));
            dToolCopyToRight = new ToolStripButton(Resources.CompareTool_CopyToRight, Resources.ToolIcon_CopyToRight, (s, e) => copyCurrent(0, 1));
            dToolCopyToLeftAll = new ToolStripButton(Resources.CompareTool_CopyToLeftAll, Resources.ToolIcon_CopyToLeftAll, (s, e) => copyAll(1, 0));
            dToolCopyToRightAll = new ToolStripButton(Resources.CompareTool_CopyToRightAll, Resources.ToolIcon_CopyToRightAll, (s, e) => copyAll(0, 1));
            dToolSave = new ToolStripButton(Resources.ParameterCompareLogFileSave, Resources.ToolIcon_FileSave, (s, e) => saveCompareLog());
            dToolClasses = new ToolStripButton(Resources.CompareTool_Classes, null, (s, e) => selectClasses());
            dToolStrip.Items.AddRange(new ToolStripItem[] { dToolSelect, dToolClasses, new ToolStripSeparator(), dToolCopyToLeft, dToolCopyToRight,
                dToolCopyToLeftAll, dToolCopyToRightAll, new ToolStripSeparator(), dToolSave });

            // 行の右クリック: 開いた側の値をもう一方へ
            dGridMenu = new DiffViewContextMenuStrip();
            dGridMenu.Items.Add(Resources.CompareTool_CopyToOther, null, (s, e) =>
            {
                // The side that was right-clicked is the source; for any other context the item
                // does nothing.
                if (dGridMenu.DisplayContext == DiffViewContextMenuStrip.TargetContext.Left) copyCurrent(0, 1);
                else if (dGridMenu.DisplayContext == DiffViewContextMenuStrip.TargetContext.Right) copyCurrent(1, 0);
            });
            dDiffView.GridContextMenu = dGridMenu;
            // Enabling of the copy buttons depends on the current row, so it is re-evaluated
            // whenever that row changes.
            dDiffView.CurrentRowChanged += (s, e) => updateToolState();

            Controls.Add(dDiffView);
            Controls.Add(dToolStrip);
            dToolStrip.Dock = DockStyle.Top;
            // The fill view is brought to the front so that docking gives the top tool strip its
            // space first and the view takes the area below it.
            dDiffView.BringToFront();
            ClientSize = new Size(900, 560);
            Text = SS00000.SystemConstant.GetModuleName(SS00000.SystemConstant.Module_Type.PARAMETER_COMPARE);
        }

        /// <summary>左側に固定する軸（パラメータ編集画面や軸メニューから開いた場合）</summary>
        public AxisManager FixedAxis { get; set; }

        /// <summary>左側の初期ファイル（ファイル編集画面から開いた場合）</summary>
        public string InitialLeftPath { get; set; }

        /// <summary>比較結果（差異のあるパラメータ）</summary>
        public DSDifferentParameter DifferentParameters { get { return mDiffParams; } }

        public override FORM_TYPE ExclusiveForms
        {
            get { return FORM_TYPE.ParamCompare; }
        }

        /// <summary>比較対象を選んで比較する。選択を取り消すか読めなければ開かない。</summary>
        public override bool PrepareLoad()
        {
            // PrepareLoad runs the selection before the form is shown, so compare cannot pass the
            // result to the view yet; OnShown does that later.
            return selectAndCompare();
        }

        /// <summary>
        /// 別の比較画面と連携する: 相手が軸へ書き込んだら、同じ軸を比べていれば読み直して比較し直す。
        /// </summary>
        public void BindParameterCompare(FrmParameterCompare other)
        {
            // Binding to itself, or binding twice, is ignored, so each write triggers at most one
            // refresh per form.
            if (other == this || mBoundForms.Contains(other))
            {
                return;
            }
            mBoundForms.Add(other);
            // refreshAxis rereads only when this form compares that axis number, so writes to
            // other axes leave the result unchanged.
            EventHandler<ParameterWrittenEventArgs> handler = (s, e) => refreshAxis(e.AxisNo);
            other.ParameterWritten += handler;
            // The two cleanups remove the partner from the list when it is disposed, and detach
            // the handler from the partner when this form is disposed.
            other.Disposed += (s, e) => mBoundForms.Remove(other);
            Disposed += (s, e) => other.ParameterWritten -= handler;
        }

        private bool selectAndCompare()
        {
            using (var selector = new FrmCompareSelector(ProjectManager))
            {
                // 固定された軸、または初期ファイルを左側に
                if (FixedAxis != null)
                {
                    selector.TargetInfo1.ParameterSource = ParameterSelector.SourceType.FromAxis;
                    selector.TargetInfo1.Axis = FixedAxis;
                    selector.TargetInfo1.ReadOnly = true;
                }
                else if (!string.IsNullOrEmpty(InitialLeftPath))
                {
                    selector.TargetInfo1.ParameterSource = ParameterSelector.SourceType.FromFile;
                    selector.TargetInfo1.FilePath = InitialLeftPath;
                }
                // On a second selection both sides already exist (they are always set together),
                // so the dialog is pre-filled with the current targets. On the first selection
                // mTargets[0] is null and the loop does nothing.
                for (int i = 0; i < 2 && mTargets[0] != null; i++)
                {
                    FrmCompareSelector.SelectInfo info = (i == 0) ? selector.TargetInfo1 : selector.TargetInfo2;
                    // The fixed axis already fills the read-only left slot, so it is not
                    // overwritten.
                    if (i == 0 && FixedAxis != null) continue;
                    info.ParameterSource = mTargets[i].Axis != null ? ParameterSelector.SourceType.FromAxis : ParameterSelector.SourceType.FromFile;
                    info.Axis = mTargets[i].Axis;
                    info.FilePath = mTargets[i].FilePath;
                }
                // Cancelling keeps the previous targets and result.
                if (selector.ShowDialog(this) != DialogResult.OK)
                {
                    return false;
                }

                // The right side is loaded only if the left succeeded, so at most one error
                // message appears. On any failure mTargets stays unchanged and false is returned.
                Target left = loadTarget(selector.TargetInfo1);
                Target right = (left == null) ? null : loadTarget(selector.TargetInfo2);
                if (right == null)
                {
                    return false;
                }
                mTargets[0] = left;
                mTargets[1] = right;
            }
            // The dialog is disposed before comparing.
            compare();
            return true;
        }

        /// <summary>軸なら全パラメータを読み、ファイルならパラメータファイルを読む。失敗はメッセージを出して null。</summary>
        private Target loadTarget(FrmCompareSelector.SelectInfo info)
        {
            // A SetupApplicationException shows its own message. Any other exception is logged and
            // shows the generic MSG_W030; both paths return null.
            try
            {
                if (info.ParameterSource == ParameterSelector.SourceType.FromAxis)
                {
                    return readAxis(info.Axis);
                }
                return readFile(info.FilePath);
            }
            catch (SetupApplicationException ex)
            {
                MessageManager.Show(this, ex.Message, Text, MessageManager.MessageType.Error);
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog(ex);
                MessageManager.Show(this, "MSG_W030", Text);
            }
            return null;
        }

        /// <summary>
        /// readAxis also serves refreshAxis. It reads all parameters through ParamUtils, with this
        /// form as owner and its Text as title, and copies the header strings from the axis.
        /// </summary>
        private Target readAxis(AxisManager axis)
        {
            return new Target
            {
                Axis = axis,
                Parameters = ParamUtils.CreateLoadParameters(this, axis, null, Text),
                AmpId = axis.AmpId,
                AmpModel = axis.AmpModel,
                MotorModel = axis.MotorModel,
                SoftVersion = axis.ModuleVersion,
            };
        }

        /// <summary>
        /// The file is opened twice: the first pass only counts lines for the progress bar, and the
        /// reopen starts reading from the top. LoadFileInfo returns the line where the header ends,
        /// so for a 500-line file with a 20-line header the bar starts at 20 of 500 and 480 lines
        /// are loaded.
        /// </summary>
        private static Target readFile(string path)
        {
            var file = new ParameterFileManager();
            try
            {
                file.Open(path, true);
                int lineCount = file.GetFileLineCount();
                file.Close();
                file.Open(path, true);
                int lineOffset = file.LoadFileInfo();

                var dsAmp = new DSAmpInfo();
                // AmpID is split into two four-character keys. An ID shorter than eight characters
                // makes Substring throw, and loadTarget logs that exception and shows MSG_W030.
                dsAmp.LoadTBL_010_Amp(file.AmpID.Substring(0, 4), file.AmpID.Substring(4, 4));
                // When no amp row matches, the exception text MSG_W501 is shown by loadTarget.
                if (dsAmp.TBL_010_Amp.Count <= 0)
                {
                    throw new SetupApplicationException(MessageManager.GetMessage("MSG_W501"));
                }
                // The table is built from the first matching amp row. The EEPROM bounds are hex
                // strings (for example "1000" gives 4096), and the decimal-point settings come
                // from the file.
                var table = new ParameterTable(
                    dsAmp.TBL_010_Amp[0][dsAmp.TBL_010_Amp.PatternCodeColumn].ToString(),
                    file.AmpID,
                    Convert.ToInt32((string)dsAmp.TBL_010_Amp[0][dsAmp.TBL_010_Amp.EEPROMFromColumn], 16),
                    Convert.ToInt32((string)dsAmp.TBL_010_Amp[0][dsAmp.TBL_010_Amp.EEPROMToColumn], 16),
                    ApplicationSettingsManager.Instance.DbLanguageCode,
                    file.VariableDecimal1Point, file.VariableDecimal1Unit,
                    file.VariableDecimal2Point, file.VariableDecimal2Unit);
                table.Load();
                using (var bar = new FrmProcessBar())
                {
                    bar.MaxValue = lineCount;
                    bar.Value = lineOffset;
                    // Parameter lines after the header go into the table's DSParameter, and then
                    // the display columns are filled in.
                    file.LoadParameter(bar, lineCount - lineOffset, table.DSParameter, lineOffset);
                    table.EditRowDisplayColumn(bar, bar.MaxValue);
                }
                return new Target
                {
                    FilePath = path,
                    Parameters = table.DSParameter.TBL_ParameterInfo,
                    AmpId = file.AmpID,
                    AmpModel = file.AmpType,
                    MotorModel = file.MotorType,
                    SoftVersion = file.SoftVersion,
                };
            }
            finally
            {
                // The second open is closed whether loading succeeds or throws.
                file.Close();
            }
        }

        /// <summary>比較して結果を表示する</summary>
        private void compare()
        {
            // The whole result is rebuilt from the current targets and the current class setting.
            // This runs after a selection, after a class change and after an axis refresh.
            mDiffParams = CreateDifferentParameters(mTargets[0].Parameters, mTargets[1].Parameters, compareClasses());
            for (int i = 0; i < 2; i++)
            {
                ParameterDiffView.ITargetInfo info = (i == 0) ? dDiffView.LeftTargetInfo : dDiffView.RightTargetInfo;
                info.TargetInfoGroup = (i == 0) ? Resources.Compare_LeftTargetInfoGroupName : Resources.Compare_RightTargetInfoGroupName;
                info.TargetLabel = targetLabel(mTargets[i]);
                info.AmpModel = mTargets[i].AmpModel;
                info.MotorModel = mTargets[i].MotorModel;
            }
            // 結果の列は ParameterDiffView の Load で決まるので、表示前の比較は OnShown で渡す
            if (dDiffView.Created)
            {
                dDiffView.DifferentParameters = mDiffParams;
            }
            updateToolState();
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // Passes the result computed during PrepareLoad, now that the view has loaded its
            // columns.
            dDiffView.DifferentParameters = mDiffParams;
        }

        private static string targetLabel(Target target)
        {
            // An axis side is labelled with its axis number, and a file side with its file name
            // only, without the directory.
            if (target.Axis != null)
            {
                return string.Format(Resources.Compare_TargetAxisFormat, target.Axis.AxisNo);
            }
            return string.Format(Resources.Compare_TargetFileFormat, Path.GetFileName(target.FilePath));
        }

        /// <summary>比較するパラメータ分類（設定が空なら比較対象の既定分類）</summary>
        private static ICollection<string> compareClasses()
        {
            // A null or empty setting falls back to the codes returned by
            // GetParameterClassArray(128).
            IList<string> classes = ApplicationSettingsManager.Instance.CompareParameterClasses;
            if (classes == null || classes.Count == 0)
            {
                return ApplicationSettingsManager.Instance.ParameterClassList.GetParameterClassArray(128).Select(c => c.ParameterClassCode).ToList();
            }
            return classes;
        }

        /// <summary>
        /// 左右のパラメータをアドレスで突き合わせ、比較する分類（分類の無いものは "0000"）のうち値の違うものを返す。
        /// 片側にしか無いパラメータは、無い側の値を (Unknown) とする。
        /// </summary>
        public static DSDifferentParameter CreateDifferentParameters(ParamInfoDataTable left, ParamInfoDataTable right, ICollection<string> classes)
        {
            var ds = new DSDifferentParameter();
            var table = ds.TBL_DifferentParameter;
            // Each side is indexed by address; when an address appears more than once, the first
            // row in table order is kept.
            Dictionary<int, ParamInfoRow> rights = right.Cast<ParamInfoRow>().GroupBy(r => r.Address).ToDictionary(g => g.Key, g => g.First());
            var lefts = left.Cast<ParamInfoRow>().GroupBy(r => r.Address).ToDictionary(g => g.Key, g => g.First());

            // The union of both sides' addresses, in ascending order, gives each address exactly
            // one result row, sorted by address.
            foreach (int address in lefts.Keys.Union(rights.Keys).OrderBy(a => a))
            {
                ParamInfoRow l, r;
                lefts.TryGetValue(address, out l);
                rights.TryGetValue(address, out r);
                // Name, type, class and read-only flag come from the left row when it exists,
                // otherwise from the right.
                ParamInfoRow common = l ?? r;
                // With classes {"0001"}, a row with a null level counts as "0000" and is skipped.
                string level = common.IsParameterLevelNull() ? "0000" : common.ParameterLevel;
                if (!classes.Contains(level))
                {
                    continue;
                }
                string lValue = (l == null || l.IsNowValueNull()) ? null : l.NowValue;
                string rValue = (r == null || r.IsNowValueNull()) ? null : r.NowValue;
                // Equal values are skipped ignoring case, so "00FF" and "00ff" match. A missing
                // row or a null value on either side always produces a result row, even when both
                // sides are null.
                if (lValue != null && rValue != null && string.Equals(lValue, rValue, StringComparison.OrdinalIgnoreCase))
                {
                    continue;
                }

                var row = table.NewTBL_DifferentParameterRow();
                row.CommonAddress = address;
                // For example, address 4660 gives "001234".
                row.CommonAddressHex = address.ToString("X6");
                row.CommonName = common.IsNameNull() ? string.Empty : common.Name;
                if (!common.IsDataTypeCodeNull()) row.CommonDataType = common.DataTypeCode;
                if (!common.IsDataLenNull()) row.CommonDataLen = common.DataLen;
                if (!common.IsUnitNull()) row.CommonUnit = common.Unit;
                if (!common.IsParameterLevelNull()) row.CommonParameterLevel = common.ParameterLevel;
                // Read-only only when the flag is exactly "1"; a null flag counts as writable.
                row.CommonReadOnly = !common.IsReadOnlyFlgNull() && common.ReadOnlyFlg == "1";
                // A row counts as ungrouped when the common side has no group name, whatever the
                // other side holds.
                row.CommonNonGroup = common.IsGroupNameNull();
                setSide(row, 0, l);
                setSide(row, 1, r);
                table.Rows.Add(row);
            }
            return ds;
        }

        private static void setSide(DSDifferentParameter.TBL_DifferentParameterRow row, int side, ParamInfoRow p)
        {
            // Column names are built from the side prefix, for example "Left" + "NowValue". Each
            // side starts with its update flag cleared.
            string prefix = (side == 0) ? "Left" : "Right";
            row[prefix + "UpdateFlag"] = false;
            // A side without this address gets (Unknown) in both value columns, and its other
            // columns stay unset.
            if (p == null)
            {
                row[prefix + "NowValue"] = UNKNOWN_VALUE;
                row[prefix + "DispNowValue"] = UNKNOWN_VALUE;
                return;
            }
            row[prefix + "NowValue"] = p.IsNowValueNull() ? UNKNOWN_VALUE : p.NowValue;
            // The display value falls back first to the raw value and then to (Unknown).
            row[prefix + "DispNowValue"] = p.IsNowValueDisplayStringNull() ? (p.IsNowValueNull() ? UNKNOWN_VALUE : p.NowValue) : p.NowValueDisplayString;
            // Without an ID the six-digit hex address is shown; with an ID, Address_ID is shown as
            // two hex digits (10 gives "0A").
            row[prefix + "DispParamID"] = p.IsIDNull() ? p.Address.ToString("X6") : p.Address_ID.ToString("X2");
            if (!p.IsGroupIDNull()) row[prefix + "GroupID"] = p.GroupID;
            // 並べ替えに使うのは左のパラメータ番号だけ（表に右の列は無い）
            if (side == 0 && !p.IsIDNull()) row.LeftParamID = p.ID;
            if (!p.IsGroupNameNull())
            {
                row[prefix + "GroupName"] = p.GroupName;
                row[prefix + "DispGroupName"] = p.GroupName;
            }
            if (!p.IsMasterCodeNull()) row[prefix + "MasterID"] = p.MasterCode;
            if (!p.IsPointUnderLenNull()) row[prefix + "PointUnderLen"] = p.PointUnderLen;
        }

        private void updateToolState()
        {
            // Single-row copies need a current row, and copy-all needs at least one result row.
            // Each copy also needs its destination side to be an axis, since only axes are
            // written. Saving needs a result, even an empty one.
            bool hasRow = dDiffView.CurrentRowBoundItem != null;
            bool hasRows = mDiffParams != null && mDiffParams.TBL_DifferentParameter.Rows.Count > 0;
            bool leftAxis = mTargets[0] != null && mTargets[0].Axis != null;
            bool rightAxis = mTargets[1] != null && mTargets[1].Axis != null;
            dToolCopyToLeft.Enabled = hasRow && leftAxis;
            dToolCopyToRight.Enabled = hasRow && rightAxis;
            dToolCopyToLeftAll.Enabled = hasRows && leftAxis;
            dToolCopyToRightAll.Enabled = hasRows && rightAxis;
            dToolSave.Enabled = mDiffParams != null;
        }

        private void copyCurrent(int from, int to)
        {
            DSDifferentParameter.TBL_DifferentParameterRow row = dDiffView.CurrentRowBoundItem;
            if (row != null)
            {
                copyRows(from, to, new[] { row });
            }
        }

        private void copyAll(int from, int to)
        {
            if (mDiffParams != null)
            {
                // Copies all result rows at once, each filtered by copyRows.
                copyRows(from, to, mDiffParams.TBL_DifferentParameter.Cast<DSDifferentParameter.TBL_DifferentParameterRow>().ToArray());
            }
        }

        /// <summary>
        /// from 側の値を to 側の軸へ書き込む。読み取り専用、片側に無い、値の読めないパラメータは書かない。
        /// 書いたら ParameterWritten を出し、to 側を読み直して比較し直す。
        /// </summary>
        private void copyRows(int from, int to, DSDifferentParameter.TBL_DifferentParameterRow[] rows)
        {
            // Nothing is written unless the destination is an axis and its password check passes.
            AxisManager axis = mTargets[to].Axis;
            if (axis == null || !axis.PasswordCheck(this))
            {
                return;
            }
            string prefix = (from == 0) ? "Left" : "Right";
            string toPrefix = (to == 0) ? "Left" : "Right";
            foreach (var row in rows)
            {
                string value = row[prefix + "NowValue"] as string;
                // The "as string" cast yields null for a DBNull column, so unset source values are
                // skipped along with read-only rows and rows that are (Unknown) on either side.
                if (row.CommonReadOnly || value == null || value == UNKNOWN_VALUE || (row[toPrefix + "NowValue"] as string) == UNKNOWN_VALUE)
                {
                    continue;
                }
                // The destination row exists, because an address missing from the destination has
                // (Unknown) there and was skipped above.
                ParamInfoRow target = mTargets[to].Parameters.Cast<ParamInfoRow>().First(p => p.Address == row.CommonAddress);
                // On the first failed write, later rows are not attempted; rows already written
                // stay written, and the reread below still runs.
                if (!AxisUtils.WriteParameter(axis.AxisNumber, target, value))
                {
                    MessageManager.Show(this, "MSG_W030", Text);
                    break;
                }
                if (ParameterWritten != null)
                {
                    ParameterWritten(this, new ParameterWrittenEventArgs(axis.AxisNumber, row.CommonAddress,
                        row[toPrefix + "DispNowValue"] as string, row[prefix + "DispNowValue"] as string, string.Empty));
                }
            }
            // The destination is reread and the comparison rebuilt even when nothing was written
            // or a write failed.
            refreshAxis(axis.AxisNumber);
        }

        /// <summary>axisNo の軸を比べていれば、その側を読み直して比較し直す</summary>
        private void refreshAxis(byte axisNo)
        {
            // Both sides are checked, so when both compare the same axis number, both are reread
            // before a single compare.
            bool changed = false;
            for (int i = 0; i < 2; i++)
            {
                if (mTargets[i] != null && mTargets[i].Axis != null && mTargets[i].Axis.AxisNumber == axisNo)
                {
                    mTargets[i] = readAxis(mTargets[i].Axis);
                    changed = true;
                }
            }
            if (changed)
            {
                compare();
            }
        }

        private void selectClasses()
        {
            using (var frm = new FrmSS02041())
            {
                // On OK the comparison is rebuilt, because compareClasses reads the class setting
                // again each time.
                if (frm.ShowDialog(this) == DialogResult.OK)
                {
                    compare();
                }
            }
        }

        private void saveCompareLog()
        {
            using (var dlg = new SaveFileDialog())
            {
                dlg.Title = Resources.ParameterCompareLogFileSave;
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    SaveCompareLog(dlg.FileName);
                }
            }
        }

        /// <summary>比較結果を比較結果ファイル（ParameterCompareLogFileManager の形式）に保存する</summary>
        public void SaveCompareLog(string path)
        {
            // The class list is read at save time, so the saved flags match the current setting.
            ICollection<string> classes = compareClasses();
            using (var log = new ParameterCompareLogFileManager())
            using (var bar = new FrmProcessBar())
            {
                log.FileInfo_Date = DateTime.Now;
                // Each array holds the left value and then the right, in mTargets order; both
                // targets must be loaded, or the lambdas dereference null.
                log.CompareInfo_AmpID = mTargets.Select(t => t.AmpId).ToArray();
                log.CompareInfo_SoftVersion = mTargets.Select(t => t.SoftVersion).ToArray();
                log.CompareInfo_MotorModel = mTargets.Select(t => t.MotorModel).ToArray();
                log.CompareInfo_AmpModel = mTargets.Select(t => t.AmpModel).ToArray();
                log.CompareInfo_TargetLabel = mTargets.Select(targetLabel).ToArray();
                // A file side records its last write time, and an axis side the current time.
                log.CompareInfo_Date = mTargets.Select(t => t.FilePath != null ? File.GetLastWriteTime(t.FilePath) : DateTime.Now).ToArray();
                // Each side gets an empty system info list.
                log.SystemInfo_KeyValue = new[] { new KeyValuePair<string, string>[0], new KeyValuePair<string, string>[0] };
                // One entry per configured class, flagged with whether it was part of the
                // comparison.
                log.ParameterInfo_ParamInfo = ApplicationSettingsManager.Instance.ParameterClassList.Cast<ParameterClassInfo>()
                    .Select(c => new ParameterCompareLogFileClassInfo(c.ParameterClassCode, c.ParameterClassName, classes.Contains(c.ParameterClassCode))).ToList();
                log.DetailData_DiffParams = mDiffParams;
                // The file is opened only after every field is set, and then the log is written
                // with the progress bar scaled to 100.
                log.Open(path, false);
                bar.MaxValue = 100;
                log.saveParameterCompareLog(bar);
            }
        }
    }
}
