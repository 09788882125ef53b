/*
 * Base panel that binds parameter rows to edit controls through registered refresh actions. A
 * subclass builds its controls and creates an action per parameter from one of the RefreshAction_
 * factories, then registers it. Each Update handler shows the row's edit value and hooks the
 * control's change event so user edits are written back as the row's InputValue through
 * UpdateParameter. Exit unhooks that event. RefreshParameter replays actions after the table
 * changes, and the IsRefreshing flag keeps those programmatic control changes from being stored as
 * edits. Values are hex strings, scaled by ToDecimal and ToHex using the address info's decimal
 * places and data length.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CalvaVik.SetupSystem.SS00001;
using CalvaVik.SetupSystem.SS00020;
using CalvaVik.SetupSystem.SS00080;
using CalvaVik.SetupSystem.SS00081;

namespace CalvaVik.SetupSystem.SS02000.FuncEdit
{
    /// <summary>
    /// 機能別パラメータ編集パネルの基底。
    /// パネルは表示するパラメータごとに「値の更新処理」（RefreshActionInfo）を登録し、
    /// パラメータテーブルが変わるたびに登録済みの更新処理を実行して画面へ反映する。
    /// </summary>
    public abstract class FuncPanelBase : UserControl
    {
        /// <summary>選択型（テーブル型）パラメータのデータ型コード。パネルは選択項目をこの型のときだけ表示する。</summary>
        protected readonly string ParamDispDataType_Decimal = "10";

        /// <summary>パラメータ行から表示・編集に使う値（16進文字列）を選ぶ。</summary>
        protected delegate string ValueSelector(DSParameter.TBL_ParameterInfoRow row);

        /// <summary>入力値が不正なときの通知（コントロール、メッセージ、パラメータ行）。</summary>
        protected delegate void InputErrorHandler(Control editCtrl, string errorMsg, DSParameter.TBL_ParameterInfoRow paramInfo);

        /// <summary>エンコーダの種別</summary>
        protected enum EncoderType { Unknown, Serial, Pulse }

        /// <summary>
        /// Actions run in registration order. Loops over this list work on a snapshot, so an action
        /// may add or remove actions while it runs.
        /// </summary>
        private readonly List<RefreshActionInfo> refreshActions = new List<RefreshActionInfo>();

        /// <summary>
        /// The host is used here only to launch the offset adjustment form.
        /// </summary>
        protected FuncPanelBase(IParameterEditHost editorHost)
        {
            EditorHost = editorHost;
        }

        /// <summary>パネルを載せている編集画面。</summary>
        protected IParameterEditHost EditorHost { get; private set; }

        /// <summary>編集対象（編集画面が設定する）。</summary>
        internal ParamFuncEditInfo ParameterEditInfo { get; set; }

        /// <summary>true なら、登録した更新処理をその場で一度実行する。</summary>
        protected bool ExecRefreshActionOnRegist { get; set; }

        /// <summary>更新処理の実行中か（コントロールの値変更イベントを編集と区別する）。</summary>
        protected bool IsRefreshing { get; private set; }

        /// <summary>表示内容を更新する。編集できるパラメータがあれば true。</summary>
        public bool RefreshEditor()
        {
            return OnRefreshEditor();
        }

        protected abstract bool OnRefreshEditor();

        /// <summary>パネルが表示されるとき（登録済みの更新処理で最新の値を表示する）。</summary>
        public void EnterEditor()
        {
            // A null row runs every registered action, so the panel shows the current table each
            // time it is entered.
            RefreshParameter(null);
        }

        /// <summary>パネルを離れるとき（入力中の値を確定する）。</summary>
        public void LeaveEditor()
        {
            // Validating the panel lets the focused editor commit typed text, so its change
            // handler stores the value before the panel is left.
            Validate();
        }

        /// <summary>
        /// パラメータ行が変わったときの反映。row が null なら全更新処理、そうでなければその行のアドレスの処理だけ実行する。
        /// </summary>
        public void RefreshParameter(DSParameter.TBL_ParameterInfoRow row)
        {
            // A snapshot, because an Update handler may register or remove actions during the
            // loop.
            foreach (RefreshActionInfo action in refreshActions.ToArray())
            {
                // Actions without address info run on every call. Otherwise only actions whose
                // address equals the changed row's address run; for example, a change to one row
                // leaves the other parameters' controls untouched.
                if (row == null || action.AttachData.AppAddrInfo == null || action.AttachData.AppAddrInfo.Address == row.Address)
                {
                    execute(action);
                }
            }
        }

        /// <summary>更新処理を登録する。</summary>
        protected void RegistRefreshAction(RefreshActionInfo action)
        {
            // A null action is ignored without error.
            if (action == null) return;
            refreshActions.Add(action);
            // Runs the action at once so its control is filled without waiting for the next
            // RefreshParameter.
            if (ExecRefreshActionOnRegist) execute(action);
        }

        /// <summary>更新処理の登録を外す（Exit を実行する）。</summary>
        protected void RemoveRefreshAction(RefreshActionInfo action)
        {
            // Exit is raised only if the action was actually in the list, so removing it twice
            // does nothing the second time.
            if (action != null && refreshActions.Remove(action)) action.RaiseExit();
        }

        /// <summary>全更新処理の登録を外す。</summary>
        protected void ClearRefreshAction()
        {
            // Iterates a copy because RemoveRefreshAction changes the list. The immediate-run flag
            // is also reset, so a subclass must set it again before the next round of
            // registrations.
            foreach (RefreshActionInfo action in refreshActions.ToArray()) RemoveRefreshAction(action);
            ExecRefreshActionOnRegist = false;
        }

        /// <summary>
        /// 行を作り直す前に、コンテナのコントロールを全て外し、残すもの（デザイナのひな形など）以外を破棄する。
        /// </summary>
        protected static void ClearAndDisposeControls(Control container, params Control[] keep)
        {
            // Controls are copied out and the collection is cleared first, so disposing them never
            // changes the collection being iterated. Kept controls are detached but not disposed,
            // so they can be added again.
            Control[] oldCtrls = new Control[container.Controls.Count];
            container.Controls.CopyTo(oldCtrls, 0);
            container.Controls.Clear();
            foreach (Control oldCtrl in oldCtrls)
            {
                if (Array.IndexOf(keep, oldCtrl) < 0) oldCtrl.Dispose();
            }
        }

        private void execute(RefreshActionInfo action)
        {
            // The previous flag value is saved so that a nested execute does not clear it while an
            // outer refresh is still running. The finally block restores it even if an Update
            // handler throws.
            bool refreshing = IsRefreshing;
            IsRefreshing = true;
            try
            {
                action.RaiseUpdate();
            }
            finally
            {
                IsRefreshing = refreshing;
            }
        }

        /// <summary>アドレス情報とコントロールの組に結び付いた、空の更新処理を作る。</summary>
        protected RefreshActionInfo DefaultRefreshActionInfo(ApplicationAddressInfoManager.AppAddrInfo appAddrInfo, ControlSet ctrlSet = null)
        {
            // The parameter row is looked up once, here. If ParameterEditInfo or its table is not
            // set yet, the action keeps a null row for its whole life, so ParameterEditInfo must
            // be set before actions are created.
            var info = new RefreshActionInfo(new ControlAttachData(appAddrInfo, GetParamInfo(appAddrInfo)));
            if (ctrlSet != null)
            {
                // Unit and Range are not tagged. Only the controls that identify the parameter get
                // the attach data.
                foreach (Control c in new[] { ctrlSet.SettingCtrl, ctrlSet.Caption, ctrlSet.Info })
                {
                    if (c != null) c.Tag = info.AttachData;
                }
            }
            return info;
        }

        /// <summary>アドレス情報のパラメータ行（無ければ null）。</summary>
        protected DSParameter.TBL_ParameterInfoRow GetParamInfo(ApplicationAddressInfoManager.AppAddrInfo appAddrInfo)
        {
            if (appAddrInfo == null || ParameterEditInfo == null || ParameterEditInfo.ParameterTable == null) return null;
            return ParameterEditInfo.ParameterTable.DSParameter.SelectRow(appAddrInfo.Address);
        }

        /// <summary>編集中の値（入力値があれば入力値、無ければ現在値）。</summary>
        protected string ValueSelector_EditValue(DSParameter.TBL_ParameterInfoRow row)
        {
            if (row == null) return null;
            // An empty InputValue counts as no input and falls back to the current value.
            if (!row.IsInputValueNull() && row.InputValue.Length > 0) return row.InputValue;
            return ValueSelector_NowValue(row);
        }

        /// <summary>現在値（アンプまたはファイルから読んだ値）。</summary>
        protected string ValueSelector_NowValue(DSParameter.TBL_ParameterInfoRow row)
        {
            if (row == null || row.IsNowValueNull()) return null;
            return row.NowValue;
        }

        /// <summary>
        /// パラメータの入力値を設定する。現在値と同じなら入力値を消す（変更なし）。
        /// </summary>
        protected void UpdateParameter(DSParameter.TBL_ParameterInfoRow row, string inputValue, string displayValue)
        {
            if (row == null) return;
            // Ordinal string comparison of hex text. An input equal to NowValue clears InputValue;
            // InputValueDisplayString is not changed in that branch.
            if (!row.IsNowValueNull() && row.NowValue == inputValue)
            {
                row.SetInputValueNull();
            }
            else
            {
                row.InputValue = inputValue;
                row.InputValueDisplayString = displayValue;
            }
        }

        /// <summary>アドレス情報のパラメータの入力値を設定する。</summary>
        protected void UpdateParameter(ApplicationAddressInfoManager.AppAddrInfo appAddrInfo, string inputValue, string displayValue)
        {
            UpdateParameter(GetParamInfo(appAddrInfo), inputValue, displayValue);
        }

        /// <summary>条件のどれか一つのパラメータがあり、そのデータ型が条件のものなら true。</summary>
        protected bool CheckVisibleGroupAnyControl(IDictionary<ApplicationAddressInfoManager.AppAddrItem, string> condition)
        {
            // Returns false for an empty condition.
            return condition.Any(c => matches(c.Key, c.Value));
        }

        /// <summary>条件の全パラメータがあり、データ型が条件どおりなら true。</summary>
        protected bool CheckVisibleGroupAllControl(IDictionary<ApplicationAddressInfoManager.AppAddrItem, string> condition)
        {
            // Returns true for an empty condition, because All over no items is true.
            return condition.All(c => matches(c.Key, c.Value));
        }

        /// <summary>一つのパラメータがあれば true。</summary>
        protected bool CheckVisibleGroupAllControl(ApplicationAddressInfoManager.AppAddrItem item)
        {
            // A null data type means only the parameter's presence is checked.
            return matches(item, null);
        }

        private bool matches(ApplicationAddressInfoManager.AppAddrItem item, string dataType)
        {
            if (ParameterEditInfo == null || ParameterEditInfo.AddressInfo == null) return false;
            ApplicationAddressInfoManager.AppAddrInfo info;
            // An address that is missing or mapped to null counts as not matching.
            if (!ParameterEditInfo.AddressInfo.TryGetValue(item, out info) || info == null) return false;
            return dataType == null || info.DataType == dataType;
        }

        /// <summary>パネル内の全コンテナを展開（true）または折りたたむ（false）。</summary>
        protected void SetAllContainerExpandState(bool expand)
        {
            // Walks nested controls at every depth, so containers inside other containers are
            // changed too.
            foreach (CompactableContainer c in descendants(this).OfType<CompactableContainer>())
            {
                c.ContainerVisible = expand;
            }
        }

        /// <summary>
        /// Depth-first, parent before children, yielded lazily while the caller enumerates.
        /// </summary>
        private static IEnumerable<Control> descendants(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                yield return c;
                foreach (Control d in descendants(c)) yield return d;
            }
        }

        /// <summary>パラメータの見出し（名称。記号があれば「名称 (記号)」）。</summary>
        protected string GetParameterCaption(DSParameter.TBL_ParameterInfoRow row)
        {
            if (row == null) return string.Empty;
            if (row.IsSymbolNull() || row.Symbol.Length == 0)
            {
                // Without a symbol, the one-argument format that shows only the name is used.
                return string.Format(Properties.Resources.FunEdit_ParamCaptionFormat, row.Name);
            }
            return string.Format(Properties.Resources.FuncEdit_ParamSymbolCaptionFormat, row.Name, row.Symbol);
        }

        /// <summary>パラメータの説明を、見出しのツールチップとして示す。</summary>
        protected void ShowParameterInfo(DSParameter.TBL_ParameterInfoRow row)
        {
            if (row == null) return;
            // The message is the caption, then "lower - upper" and the unit. Missing limits show
            // as empty, giving for example " - 100".
            MessageBox.Show(this, GetParameterCaption(row) + Environment.NewLine
                + (row.IsLimitLowerDisplayStringNull() ? "" : row.LimitLowerDisplayString) + " - "
                + (row.IsLimitUpperDisplayStringNull() ? "" : row.LimitUpperDisplayString)
                + (row.IsUnitNull() ? "" : " " + row.Unit), Properties.Resources.Tip_ShowParamInfo);
        }

        /// <summary>パラメータ値（16進文字列）を数値（小数点位置込み）にする。</summary>
        protected static decimal ToDecimal(ApplicationAddressInfoManager.AppAddrInfo info, string hex)
        {
            // Null or empty hex yields 0.
            if (string.IsNullOrEmpty(hex)) return 0m;
            long raw = Convert.ToInt64(hex, 16);
            int bits = hex.Length * 4;
            // The sign bit comes from the hex length, not from DataLen. For example, "FF9C" signed
            // with 2 decimal places gives raw 65436 and 16 bits; the top bit is set, so raw
            // becomes 65436 - 65536 = -100, and -100 / 100 gives -1.00. Sixteen digits are already
            // read as two's complement, so that width is skipped.
            if (info.Signed && bits < 64 && (raw & (1L << (bits - 1))) != 0) raw -= 1L << bits;
            return raw / (decimal)Math.Pow(10, info.DecimalPlaces);
        }

        /// <summary>数値をパラメータ値（データ長の 16 進文字列、負数は 2 の補数）にする。</summary>
        protected static string ToHex(ApplicationAddressInfoManager.AppAddrInfo info, decimal value)
        {
            // decimal.Round uses banker's rounding. For example, -1.00 with 2 decimal places and
            // DataLen 2 gives raw -100 and 4 digits; adding 65536 gives 65436, which formats as
            // "FF9C".
            long raw = (long)decimal.Round(value * (decimal)Math.Pow(10, info.DecimalPlaces));
            int digits = info.DataLen * 2;
            if (raw < 0 && digits < 16) raw += 1L << (digits * 4);
            return raw.ToString("X" + digits);
        }

        /// <summary>テーブル型パラメータの選択肢（親パラメータで絞った値）。</summary>
        protected DSTableItemManager.ContextTableItemsDataTable GetTableItems(DSAmpInfo.TBL_500_SetupApplicationAddressRow row)
        {
            // Requires ParameterEditInfo with its table manager and parameter table set, and a
            // numeric MasterCode for short.Parse. Parent values are resolved through the edit
            // value, so the choices follow unsaved inputs.
            return ParameterEditInfo.TableItemManager.GetContextTableItems(short.Parse(row.MasterCode),
                address => ValueSelector_EditValue(ParameterEditInfo.ParameterTable.DSParameter.SelectRow(address)));
        }

        /// <summary>文字列型パラメータ（ASCII を 16 進で並べた値）を文字列にする。</summary>
        protected string GetStringParameter(DSParameter.TBL_ParameterInfoRow row, byte dataLen, ValueSelector selector)
        {
            string hex = selector(row) ?? string.Empty;
            var sb = new System.Text.StringBuilder();
            // Reads at most dataLen bytes, ignores an odd trailing digit and stops at the first
            // NUL. For example, "41420000" with dataLen 4 gives "AB". Trailing blanks are then
            // trimmed.
            for (int i = 0; i + 2 <= hex.Length && i < dataLen * 2; i += 2)
            {
                char c = (char)Convert.ToByte(hex.Substring(i, 2), 16);
                if (c == '\0') break;
                sb.Append(c);
            }
            return sb.ToString().TrimEnd();
        }

        /// <summary>見出し・単位・範囲を表示する（更新処理に共通）。</summary>
        private void showLabels(RefreshActionInfo o, ControlSet ctrlSet)
        {
            var row = o.AttachData.ParamInfo;
            // Without a parameter row, the labels keep whatever text they had.
            if (row == null) return;
            if (ctrlSet.Caption != null) ctrlSet.Caption.Text = GetParameterCaption(row);
            if (ctrlSet.Unit != null) ctrlSet.Unit.Text = row.IsUnitNull() ? string.Empty : row.Unit;
            if (ctrlSet.Range != null)
            {
                ctrlSet.Range.Text = (row.IsLimitLowerDisplayStringNull() ? "" : row.LimitLowerDisplayString) + " - "
                    + (row.IsLimitUpperDisplayStringNull() ? "" : row.LimitUpperDisplayString);
            }
        }

        /// <summary>コンボボックス（テーブル型の選択）の更新処理。選択を変えると入力値になる。</summary>
        protected RefreshActionInfo RefreshAction_ComboBox(ApplicationAddressInfoManager.AppAddrInfo appAddrInfo, ControlSet ctrlSet)
        {
            RefreshActionInfo info = DefaultRefreshActionInfo(appAddrInfo, ctrlSet);
            ComboBox combo = ctrlSet.SettingComboBox;
            // The handler is held in one delegate instance so that the -= and += in Update and
            // Exit match.
            EventHandler changed = (s, a) =>
            {
                // No input is stored while refreshing or when no item is selected.
                if (IsRefreshing || combo.SelectedValue == null) return;
                UpdateParameter(info.AttachData.ParamInfo, combo.SelectedValue.ToString(), combo.Text);
            };
            info.Update += o =>
            {
                showLabels(o, ctrlSet);
                var items = GetTableItems(appAddrInfo.Row);
                // The handler is unhooked first because setting DataSource and SelectedValue
                // raises SelectedIndexChanged. Hooking it again at the end keeps exactly one
                // subscription across repeated updates.
                combo.SelectedIndexChanged -= changed;
                // The old source is dropped first so the new member names are not applied to the
                // previous list.
                combo.DataSource = null;
                combo.DisplayMember = items.NameColumn.ColumnName;
                combo.ValueMember = items.ValueColumn.ColumnName;
                combo.DataSource = items;
                combo.SelectedValue = ValueSelector_EditValue(o.AttachData.ParamInfo) ?? string.Empty;
                // The combo box is disabled when editing is read-only or when the parent values
                // leave no choices.
                combo.Enabled = !ParameterEditInfo.IsReadOnly && items.Rows.Count > 0;
                combo.SelectedIndexChanged += changed;
            };
            info.Exit += o => combo.SelectedIndexChanged -= changed;
            return info;
        }

        /// <summary>ラジオボタン（テーブル型の選択）の更新処理。</summary>
        protected RefreshActionInfo RefreshAction_TableRadioBox(ApplicationAddressInfoManager.AppAddrInfo appAddrInfo, ControlSet ctrlSet)
        {
            RefreshActionInfo info = DefaultRefreshActionInfo(appAddrInfo, ctrlSet);
            var box = (Common.EditControls.TableItemRadioBox)ctrlSet.SettingCtrl;
            EventHandler changed = (s, a) =>
            {
                if (IsRefreshing || box.SelectedTableValue == null) return;
                // The table value is used both as the stored hex and as the display string.
                UpdateParameter(info.AttachData.ParamInfo, box.SelectedTableValue, box.SelectedTableValue);
            };
            info.Update += o =>
            {
                showLabels(o, ctrlSet);
                box.SelectedItemChanged -= changed;
                // The items are assigned before the selection so the value can be matched against
                // the new choices.
                box.SourceTableItems = GetTableItems(appAddrInfo.Row);
                box.SelectedTableValue = ValueSelector_EditValue(o.AttachData.ParamInfo);
                box.Enabled = !ParameterEditInfo.IsReadOnly;
                box.SelectedItemChanged += changed;
            };
            info.Exit += o => box.SelectedItemChanged -= changed;
            return info;
        }

        /// <summary>数値入力の更新処理。値を変えると入力値になる。</summary>
        protected RefreshActionInfo RefreshAction_NumericBox(ApplicationAddressInfoManager.AppAddrInfo appAddrInfo, ControlSet ctrlSet,
            InputErrorHandler inputErrorHandler)
        {
            RefreshActionInfo info = DefaultRefreshActionInfo(appAddrInfo, ctrlSet);
            var box = (ExtDecimalHexaInput)ctrlSet.SettingCtrl;
            EventHandler changed = (s, a) =>
            {
                if (IsRefreshing) return;
                // ToHex sizes the text from DataLen. The display string is the decimal value as
                // text in the current culture.
                UpdateParameter(info.AttachData.ParamInfo, ToHex(appAddrInfo, box.Value), box.Value.ToString());
            };
            info.Update += o =>
            {
                showLabels(o, ctrlSet);
                box.ValueChanged -= changed;
                // DecimalPlaces is set before Value so the value is shown at the parameter's
                // scale.
                box.DecimalPlaces = appAddrInfo.DecimalPlaces;
                box.Value = ToDecimal(appAddrInfo, ValueSelector_EditValue(o.AttachData.ParamInfo));
                box.ReadOnly = ParameterEditInfo.IsReadOnly;
                box.ValueChanged += changed;
            };
            info.Exit += o => box.ValueChanged -= changed;
            return info;
        }

        /// <summary>共通編集コントロール（CtrlParameterFuncEdit）の更新処理。</summary>
        protected RefreshActionInfo RefreshAction_CommonFuncEdit(ApplicationAddressInfoManager.AppAddrInfo appAddrInfo, ControlSet ctrlSet)
        {
            RefreshActionInfo info = DefaultRefreshActionInfo(appAddrInfo, ctrlSet);
            var edit = (Parts.CtrlParameterFuncEdit)ctrlSet.SettingCtrl;
            EventHandler changed = (s, a) =>
            {
                // While the control reports a value error, nothing is stored.
                if (IsRefreshing || edit.ValueError) return;
                UpdateParameter(info.AttachData.ParamInfo, edit.Value, edit.Value);
            };
            info.Update += o =>
            {
                edit.ValueChanged -= changed;
                // The control is configured for this address and for the read-only state before
                // its name and value are set.
                edit.InitEditControlCommon(appAddrInfo, ParameterEditInfo.IsReadOnly, null);
                edit.ParameterName = GetParameterCaption(o.AttachData.ParamInfo);
                edit.Value = ValueSelector_EditValue(o.AttachData.ParamInfo);
                edit.ValueChanged += changed;
            };
            info.Exit += o => edit.ValueChanged -= changed;
            return info;
        }

        /// <summary>現在値を表示するだけの更新処理。</summary>
        protected RefreshActionInfo RefreshAction_NowValue(ApplicationAddressInfoManager.AppAddrInfo appAddrInfo, ControlSet ctrlSet)
        {
            RefreshActionInfo info = DefaultRefreshActionInfo(appAddrInfo, ctrlSet);
            info.Update += o =>
            {
                showLabels(o, ctrlSet);
                var row = o.AttachData.ParamInfo;
                // Display only, so no change event is hooked and no Exit handler is needed.
                ctrlSet.SettingCtrl.Text = (row == null || row.IsNowValueDisplayStringNull()) ? string.Empty : row.NowValueDisplayString;
            };
            return info;
        }

        /// <summary>編集中の値を表示するだけの更新処理。</summary>
        protected RefreshActionInfo RefreshAction_EditValue(ApplicationAddressInfoManager.AppAddrInfo appAddrInfo, ControlSet ctrlSet)
        {
            RefreshActionInfo info = DefaultRefreshActionInfo(appAddrInfo, ctrlSet);
            info.Update += o =>
            {
                showLabels(o, ctrlSet);
                var row = o.AttachData.ParamInfo;
                if (row == null) { ctrlSet.SettingCtrl.Text = string.Empty; return; }
                // The input display string is shown only when both InputValue and its display
                // string exist and the input is not empty. Otherwise the current value's display
                // string is shown, or an empty string.
                ctrlSet.SettingCtrl.Text = (!row.IsInputValueDisplayStringNull() && !row.IsInputValueNull() && row.InputValue.Length > 0)
                    ? row.InputValueDisplayString
                    : (row.IsNowValueDisplayStringNull() ? string.Empty : row.NowValueDisplayString);
            };
            return info;
        }

        /// <summary>
        /// 分数型（分子・分母）パラメータの更新処理。分母 0 の入力は inputErrorHandler へ知らせ、入力値にしない。
        /// </summary>
        protected RefreshActionInfo RefreshAction_Fraction(ApplicationAddressInfoManager.AppAddrInfo appAddrInfo, ControlSet ctrlSet,
            InputErrorHandler inputErrorHandler)
        {
            RefreshActionInfo info = DefaultRefreshActionInfo(appAddrInfo, ctrlSet);
            var editor = (Common.EditControls.HorzFractionEditor)ctrlSet.SettingCtrl;
            EventHandler changed = (s, a) =>
            {
                if (IsRefreshing) return;
                // Both parts are read as ushort.
                var numer = (ushort)editor.NumeratorControl.Value;
                var denom = (ushort)editor.DenominatorControl.Value;
                // With a zero denominator, the handler is told and the row's previous input value
                // stays as it was.
                if (denom == 0)
                {
                    if (inputErrorHandler != null) inputErrorHandler(editor, Properties.Resources.Msg_ErrIllegalInputValues, info.AttachData.ParamInfo);
                    return;
                }
                // The display string is written as numerator/denominator, for example "3/4".
                UpdateParameter(info.AttachData.ParamInfo, ConvertUtil.FractionToHex(numer, denom), numer + "/" + denom);
            };
            info.Update += o =>
            {
                showLabels(o, ctrlSet);
                editor.NumeratorControl.ValueChanged -= changed;
                editor.DenominatorControl.ValueChanged -= changed;
                string hex = ValueSelector_EditValue(o.AttachData.ParamInfo);
                // Null or empty hex leaves both editors at their previous values.
                if (!string.IsNullOrEmpty(hex))
                {
                    ConvertUtil.Fraction frac = ConvertUtil.ToFraction(hex);
                    editor.NumeratorControl.Value = frac.Numerator;
                    editor.DenominatorControl.Value = frac.Denominator;
                }
                editor.Enabled = !ParameterEditInfo.IsReadOnly;
                editor.NumeratorControl.ValueChanged += changed;
                editor.DenominatorControl.ValueChanged += changed;
            };
            info.Exit += o =>
            {
                editor.NumeratorControl.ValueChanged -= changed;
                editor.DenominatorControl.ValueChanged -= changed;
            };
            return info;
        }

        /// <summary>
        /// エンコーダ種別パラメータの値から種別を得る。値に当たる選択肢の名称で判断する（「シリアル」/"Serial"、「パルス」/"Pulse"）。
        /// </summary>
        protected EncoderType GetEncoderType(ApplicationAddressInfoManager.AppAddrInfo appAddrInfo, ValueSelector selector)
        {
            if (appAddrInfo == null) return EncoderType.Unknown;
            // The selector receives null when no row exists; both shown selectors return null
            // then.
            string value = selector(GetParamInfo(appAddrInfo));
            var items = GetTableItems(appAddrInfo.Row);
            // Only the first item whose value matches decides the type. "Serial" is tested before
            // "Pulse", so a name containing both counts as Serial. The English words match
            // case-insensitively and the Japanese words match exactly. With no match, the result
            // is Unknown.
            foreach (System.Data.DataRow item in items.Rows)
            {
                if (Convert.ToString(item[items.ValueColumn]) != value) continue;
                string name = Convert.ToString(item[items.NameColumn]);
                if (name.IndexOf("Serial", StringComparison.OrdinalIgnoreCase) >= 0 || name.Contains("シリアル")) return EncoderType.Serial;
                if (name.IndexOf("Pulse", StringComparison.OrdinalIgnoreCase) >= 0 || name.Contains("パルス")) return EncoderType.Pulse;
            }
            return EncoderType.Unknown;
        }

        /// <summary>コンボボックスの更新処理を登録する。</summary>
        protected void RegistComboBoxRefreshAction(ApplicationAddressInfoManager.AppAddrInfo appAddrInfo, ComboBox settingCtrl, Control captionCtrl)
        {
            // The caption control is also used as the info control, so it gets the attach data in
            // its Tag.
            RegistRefreshAction(RefreshAction_ComboBox(appAddrInfo, new ControlSet(settingCtrl) { Caption = captionCtrl, Info = captionCtrl }));
        }

        /// <summary>ラジオボタンの更新処理を登録する。</summary>
        protected void RegistRadioBoxRefreshAction(ApplicationAddressInfoManager.AppAddrInfo appAddrInfo,
            Common.EditControls.TableItemRadioBox settingCtrl, Control captionCtrl)
        {
            RegistRefreshAction(RefreshAction_TableRadioBox(appAddrInfo, new ControlSet(settingCtrl) { Caption = captionCtrl, Info = captionCtrl }));
        }

        /// <summary>数値入力の更新処理を登録する。</summary>
        protected void RegistNumericBoxRefreshAction(ApplicationAddressInfoManager.AppAddrInfo appAddrInfo, ExtDecimalHexaInput settingCtrl,
            Control captionCtrl, Control unitCtrl, Control rangeCtrl)
        {
            // No error handler is passed.
            RegistRefreshAction(RefreshAction_NumericBox(appAddrInfo,
                new ControlSet(settingCtrl) { Caption = captionCtrl, Info = captionCtrl, Unit = unitCtrl, Range = rangeCtrl }, null));
        }

        /// <summary>共通編集コントロールの更新処理を登録する。</summary>
        protected void RegistCommonFuncEditRefreshAction(ApplicationAddressInfoManager.AppAddrInfo appAddrInfo, Parts.CtrlParameterFuncEdit settingCtrl)
        {
            // No caption is given, because this action sets the control's own parameter name.
            RegistRefreshAction(RefreshAction_CommonFuncEdit(appAddrInfo, new ControlSet(settingCtrl)));
        }

        /// <summary>アナログ入力のオフセット調整（052 FrmSS04250）を、この軸で起動する。</summary>
        protected void LauchOffsetAdjust(SS04200.FrmSS04250.AdjustmentType type, string title)
        {
            // Without an edit target or an axis, nothing is launched.
            if (ParameterEditInfo == null || ParameterEditInfo.Axis == null) return;
            var frm = new SS04200.FrmSS04250();
            frm.OpenKBN = SS00100.FrmSS00101.OPEN_KBN.AMP;
            frm.Axis = ParameterEditInfo.Axis;
            frm.AdjustmentMode = type;
            frm.Text = title;
            // The form is fully set up before the host takes it over.
            EditorHost.LauchOtherFunction(frm);
        }

        /// <summary>一つのパラメータとそれを表示するコントロールを結ぶ、値の更新処理。</summary>
        public class RefreshActionInfo
        {
            internal RefreshActionInfo(ControlAttachData attachData)
            {
                AttachData = attachData;
            }

            /// <summary>結び付いたパラメータ。</summary>
            public ControlAttachData AttachData { get; private set; }

            /// <summary>値を画面へ反映する処理。</summary>
            public event Action<RefreshActionInfo> Update;

            /// <summary>登録を外すときの後始末。</summary>
            public event Action<RefreshActionInfo> Exit;

            /// <summary>
            /// With no handlers, raising does nothing. Handlers run in the order they were added.
            /// </summary>
            internal void RaiseUpdate() { Update?.Invoke(this); }

            internal void RaiseExit() { Exit?.Invoke(this); }
        }
    }

    /// <summary>コントロールの Tag に置く、結び付いたパラメータの情報。</summary>
    public class ControlAttachData
    {
        /// <summary>
        /// The row is fixed at construction and never looked up again.
        /// </summary>
        public ControlAttachData(ApplicationAddressInfoManager.AppAddrInfo appAddrInfo, DSParameter.TBL_ParameterInfoRow paramInfo)
        {
            AppAddrInfo = appAddrInfo;
            ParamInfo = paramInfo;
        }

        /// <summary>アプリケーションアドレス情報。</summary>
        public ApplicationAddressInfoManager.AppAddrInfo AppAddrInfo { get; private set; }

        /// <summary>パラメータ行。</summary>
        public DSParameter.TBL_ParameterInfoRow ParamInfo { get; private set; }
    }
}
