/*
 * Shows a diagnosis window for one alarm: a single-row grid with the alarm's details, a list of
 * situations for its code, and a list of causes with corrective measures, all drawn from a
 * DSAlarmDiagnose data set. The host sets the target through SetTargetAlarm or UpdateAlarmInfo.
 * Before load these values are only stored; OnLoad then builds bindings, title and filters, and
 * later calls rebuild them and repaint. The three menu items raise Current, Prev or Next events
 * with args that carry a copy of the shown target, and a handler shows another alarm by calling
 * the args' Update. The selected situation and the hide-unrelated check box decide which causes
 * are filtered out or greyed, and window and column sizes are saved on close and restored on load.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CalvaVik.SetupSystem.SS00000;
using CalvaVik.SetupSystem.SS00001;
using CalvaVik.SetupSystem.SS00001.Extensions;
using CalvaVik.SetupSystem.SS00070;
using static CalvaVik.SetupSystem.SS00070.SizeSettings;
using CalvaVik.SetupSystem.SS03010.Properties;

namespace CalvaVik.SetupSystem.SS03010
{
    /// <summary>アラーム診断画面クラス</summary>
    public class FrmAlarmDiagnosis : Form
    {
        #region 型

        /// <summary>アラーム診断の対象を表す型</summary>
        public class DiagnoseTarget
        {
            #region 型

            /// <summary>アラームの種類を表す型</summary>
            public enum AlarmType { Current, History }

            #endregion

            #region プロパティ

            /// <summary>
            /// アラームの種類を参照または設定します。
            /// </summary>
            public AlarmType Type { get; set; }

            /// <summary>
            /// アラームの資料番号を参照または設定します。
            /// </summary>
            public int No { get; set; }

            /// <summary>
            /// アラームの資料名を参照または設定します。
            /// </summary>
            public string Name { get; set; }

            #endregion

            #region メソッド

            /// <summary>
            /// 自身が保持するすべての情報を元のインスタンスに合わせて更新します。
            /// </summary>
            public void Update(DiagnoseTarget source)
            {
                // Copies field by field, so the receiving instance keeps its identity; the form's
                // readonly diagTarget depends on this. A null source throws on the first read.
                Type = source.Type;
                No = source.No;
                Name = source.Name;
            }

            #endregion
        }

        /// <summary>アラームの情報を表す型</summary>
        public class AlarmInfo
        {
            #region プロパティ

            /// <summary>
            /// コードを参照または設定します。
            /// </summary>
            public string Code { get; set; }

            /// <summary>
            /// 表示用のコードを参照または設定します。
            /// </summary>
            public string CodeDisplay { get; set; }

            /// <summary>
            /// サブコードを参照または設定します。
            /// </summary>
            public byte SubCode { get; set; }

            /// <summary>
            /// 表示用のサブコードを参照または設定します。
            /// </summary>
            public string SubCodeDisplay { get; set; }

            /// <summary>
            /// 名称を参照または設定します。
            /// </summary>
            public string Name { get; set; }

            /// <summary>
            /// 状態を参照または設定します。
            /// </summary>
            public string State { get; set; }

            /// <summary>
            /// 発生時間を参照または設定します。
            /// </summary>
            public string OccurTime { get; set; }

            #endregion

            #region メソッド

            /// <summary>
            /// 自身が保持するすべての情報を元のインスタンスに合わせて更新します。
            /// </summary>
            public void Update(AlarmInfo source)
            {
                // Copies all seven values into this instance. The form's own alarmInfo is the
                // object bound as the only row of the alarm grid, so this copy changes what the
                // grid shows.
                Code = source.Code;
                CodeDisplay = source.CodeDisplay;
                // SubCode and SubCodeDisplay are copied separately and nothing here derives one
                // from the other, so the caller must keep the byte and its display text
                // consistent.
                SubCode = source.SubCode;
                SubCodeDisplay = source.SubCodeDisplay;
                Name = source.Name;
                State = source.State;
                OccurTime = source.OccurTime;
            }

            #endregion
        }

        /// <summary>ユーザーがアラームの表示を要求した際に
        /// 呼び出されるイベントで使われる型</summary>
        public class AlarmRequireEventArgs : EventArgs
        {
            #region フィールド

            /// <summary>イベントの発生元のフォーム</summary>
            private FrmAlarmDiagnosis outerForm;

            #endregion

            #region 自動プロパティ

            /// <summary>現在の診断対象を参照します。</summary>
            public DiagnoseTarget CurrentTarget { get; private set; }

            #endregion

            #region プロパティ

            /// <summary>現在アラームは表示中でないかどうかを参照します。</summary>
            public bool EnableCurrent
            {
                // Reads the form at the time of access rather than taking a snapshot, unlike
                // CurrentTarget.
                get { return this.outerForm.EnableCurrentAlarm; }
            }

            #endregion

            #region コンストラクタ

            /// <summary>
            /// 型 FrmAlarmDiagnosis.AlarmRequireEventArgs の新しいインスタンスを初期化します。
            /// </summary>
            public AlarmRequireEventArgs(FrmAlarmDiagnosis sourceForm)
            {
                // The form reference is kept so that EnableCurrent and Update act on the live form
                // rather than on a copy.
                this.outerForm = sourceForm;
                // This is a copy, so a handler can read or change it without affecting the form
                // until it calls Update.
                CurrentTarget = new DiagnoseTarget();
                // Reads the form's private diagTarget field directly, which a nested class is
                // allowed to do.
                CurrentTarget.Update(sourceForm.diagTarget);
            }

            #endregion

            #region メソッド

            /// <summary>
            /// 指定の対象のアラームを表示します。
            /// </summary>
            public void Update(DiagnoseTarget diagTarget, AlarmInfo alarmInfo)
            {
                // This is how handlers show the alarm they chose; it goes through the same path as
                // an external SetTargetAlarm call.
                this.outerForm.SetTargetAlarm(diagTarget, alarmInfo);
            }

            #endregion
        }

        #endregion

        #region フィールド

        /// <summary>ユーザーがアラームの表示を要求した際に発生するイベント</summary>
        public event EventHandler<AlarmRequireEventArgs> CurrentAlarmRequire;
        /// <summary>ユーザーが1つ過去のアラームの表示を要求した際に発生するイベント</summary>
        public event EventHandler<AlarmRequireEventArgs> PrevAlarmRequire;
        /// <summary>ユーザーが1つ新しいアラームの表示を要求した際に発生するイベント</summary>
        public event EventHandler<AlarmRequireEventArgs> NextAlarmRequire;

        /// <summary>画面表示完了したかどうかのフラグ</summary>
        private bool isLoaded;
        /// <summary>対策原因フィルタのチェック状態</summary>
        private bool showDisableCauses;
        /// <summary>対策原因の無視時に使う項目の色(背景)</summary>
        private readonly Color DisableCopeBackColor = Color.LightGray;
        /// <summary>対策原因の無視時に使う項目の色(前景)</summary>
        private readonly Color DisableCopeForeColor = Color.SteelBlue;

        /// <summary>軸Noを保持するプロパティ</summary>
        private string axisNo;
        /// <summary>軸名称を保持するプロパティ</summary>
        private string axisName;
        /// <summary>ファイル名を保持するプロパティ</summary>
        private string fileName;

        /// <summary>選択中の状況No</summary>
        private byte? selectedSituationNo = null;
        /// <summary>診断データ</summary>
        private readonly DSAlarmDiagnose alarmDiagDataSet;
        /// <summary>診断対象</summary>
        private readonly DiagnoseTarget diagTarget = new DiagnoseTarget();
        /// <summary>アラーム情報</summary>
        private readonly AlarmInfo alarmInfo = new AlarmInfo();
        /// <summary>一覧表示用のアラーム情報</summary>
        private BindingList<AlarmInfo> targetAlarmInfo = new BindingList<AlarmInfo>();
        /// <summary>状況データのビューバインディングオブジェクト</summary>
        private BindingSource situationsBinder = new BindingSource();
        /// <summary>対策データのビューバインディングオブジェクト</summary>
        private BindingSource copesBinder = new BindingSource();

        #endregion

        #region プロパティ

        /// <summary>軸Noのプロパティを参照または設定します。</summary>
        public string AxisNo
        {
            get { return this.axisNo; }
            set
            {
                // The field is stored before the title rebuild because updateFormTitle reads the
                // field, not the incoming value.
                this.axisNo = value;
                // The title is rebuilt on every set, both before and after load.
                updateFormTitle();
            }
        }

        /// <summary>軸名称のプロパティを参照または設定します。</summary>
        public string AxisName
        {
            get { return this.axisName; }
            set
            {
                // Setting an empty or null axis name switches the title to the format without an
                // axis name.
                this.axisName = value;
                updateFormTitle();
            }
        }

        /// <summary>ファイル名のプロパティを参照または設定します。</summary>
        public string FileName
        {
            get { return this.fileName; }
            set
            {
                // updateFormTitle reads this value back through the FileName property, whose
                // getter returns this field.
                this.fileName = value;
                updateFormTitle();
            }
        }

        /// <summary>アンプ型式名のプロパティを参照または設定します。</summary>
        public string AmpModel
        {
            // The value lives only in the designer control, so this property works only after
            // InitializeComponent, which the constructor runs first.
            get { return this.dAmpMotorTypeName.AmpTypeName; }
            set { this.dAmpMotorTypeName.AmpTypeName = value; }
        }

        /// <summary>モータ型式名のプロパティを参照または設定します。</summary>
        public string MotorModel
        {
            // Like AmpModel, the value is stored only in the designer control.
            get { return this.dAmpMotorTypeName.MotorTypeName; }
            set { this.dAmpMotorTypeName.MotorTypeName = value; }
        }

        /// <summary>
        /// アラームにサブコードが存在するかどうかを
        /// 参照または設定するプロパティです。
        /// </summary>
        public bool HasSubCode { get; set; }

        /// <summary>現在アラームを表示する機能が使用可能かどうかを
        /// 参照または設定します。</summary>
        public bool EnableCurrentAlarm
        {
            // The menu item's Enabled flag is the only storage.
            // AlarmRequireEventArgs.EnableCurrent reads it through this property each time it is
            // accessed.
            get { return this.dTopMenu_PresentState.Enabled; }
            set { this.dTopMenu_PresentState.Enabled = value; }
        }
        /// <summary>対策原因フィルタの状態を参照、または設定します。</summary>
        public bool ShowDisableCauses
        {
            // The box means "hide", so the property is its inverse.
            get { return !dHideNotRelevantCauseOption.Checked; }
            // CheckedChanged is raised only when the value actually changes, and that handler
            // updates showDisableCauses, the filter and the grids.
            set { dHideNotRelevantCauseOption.Checked = !value; }
        }

        /// <summary>現在表示中のアラームの対象の種類を取得します。</summary>
        public DiagnoseTarget.AlarmType DiagTargetType { get { return this.diagTarget.Type; } }
        /// <summary>現在表示中のアラームの対象のＮｏを取得します。</summary>
        public int DiagTargetNo { get { return this.diagTarget.No; } }
        /// <summary>現在表示中のアラームの対象の資料名を取得します。</summary>
        public string DiagTargetName { get { return this.diagTarget.Name; } }

        /// <summary>現在表示中のアラームのコードを取得します。</summary>
        public string AlarmCode { get { return this.alarmInfo.Code; } }
        /// <summary>現在表示中のアラームのコード(表示用)を取得します。</summary>
        public string AlarmCodeDisplay { get { return this.alarmInfo.CodeDisplay; } }
        /// <summary>現在表示中のアラームのサブコードを取得します。</summary>
        /// <remarks>戻り値の型はbyteですが、
        /// 表示用には16進数文字列を使用してください。</remarks>
        public byte AlarmSubCode { get { return this.alarmInfo.SubCode; } }
        /// <summary>現在表示中のアラームのサブコード(表示用)を取得します。</summary>
        public string AlarmSubCodeDisplay { get { return this.alarmInfo.SubCodeDisplay; } }
        /// <summary>現在表示中のアラームの名称を取得します。</summary>
        public string AlarmName { get { return this.alarmInfo.Name; } }
        /// <summary>現在表示中のアラームの状態を取得します。</summary>
        public string AlarmState { get { return this.alarmInfo.State; } }
        /// <summary>現在表示中のアラームの発生時刻を取得します。</summary>
        public string AlarmOccurTime { get { return this.alarmInfo.OccurTime; } }

        #endregion

        #region コンストラクタ

        /// <summary>
        /// 型 FrmAlarmDiagnosis の新しいインスタンスを初期化します。
        /// </summary>
        public FrmAlarmDiagnosis(DSAlarmDiagnose diagDataSet)
        {
            // Creates the designer controls, which initFormControls references below.
            InitializeComponent();
            // This must be assigned before initFormControls, which reads column names from the
            // data set.
            this.alarmDiagDataSet = diagDataSet;

            // Sets column bindings and event hooks only; the grids get their data views later, in
            // OnLoad.
            initFormControls();
        }

        #endregion

        #region メソッド

        /// <summary>
        /// 診断対象のアラームを設定してフォームを更新します。
        /// </summary>
        public void SetTargetAlarm(DiagnoseTarget diagTarget, AlarmInfo alarmInfo)
        {
            // The field-by-field copy keeps the readonly diagTarget instance, which
            // AlarmRequireEventArgs copies from on each menu click.
            this.diagTarget.Update(diagTarget);
            // Values are copied into the existing instance rather than replacing it, because
            // targetAlarmInfo holds this same object as the only row of dAlarmInfoList.
            this.alarmInfo.Update(alarmInfo);
            // Before OnLoad finishes, the values are only stored. OnLoad builds the title and
            // filters from them later.
            if (!this.isLoaded)
            {
                return;
            }

            // The title comes first because the target name may have changed. Then the filter
            // narrows both lists to the new code, and the repaint shows the new alarm row.
            updateFormTitle();
            updateDiagnoseFilter();
            refreshDiagnoseInfo();
        }

        /// <summary>
        /// 診断対象のアラーム情報を更新してフォームを更新します。
        /// </summary>
        public void UpdateAlarmInfo(AlarmInfo alarmInfo)
        {
            // The diagnosis target is kept; only the alarm details change.
            this.alarmInfo.Update(alarmInfo);
            // This is the same load guard as in SetTargetAlarm; before load only the alarm row
            // values change.
            if (!this.isLoaded)
            {
                return;
            }

            // The title is rebuilt even though only alarm details changed; it reads
            // diagTarget.Name, which keeps its earlier value.
            updateFormTitle();
            updateDiagnoseFilter();
            refreshDiagnoseInfo();
        }

        #region イベントメソッド(オーバーライド)

        /// <summary>
        /// base.OnLoad raises the Load event first, so SetTargetAlarm calls made by Load
        /// subscribers only store values, and the steps below pick them up.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // The window icon comes from a shared image resource.
            Icon = CommonImages.ApplicationIcon;

            // The title and the subcode column visibility come from the properties the host set
            // before showing the form.
            updateFormTitle();
            updateDisplayItem();
            // This binds the grids to their views; the filters are not applied until
            // updateDiagnoseFilter runs below.
            initDataBinding();
            // This must run after initDataBinding, which gives the binder a Current row, and
            // before updateDiagnoseFilter, which reads selectedSituationNo.
            saveSelectedSituationNo();
            updateDiagnoseFilter();
            // Size and column widths are restored last, after the grids have their data.
            restoreSizeSettings();

            // Set last so that SetTargetAlarm and UpdateAlarmInfo do not touch the bindings while
            // they are still being built.
            this.isLoaded = true;
        }

        /// <summary>
        /// base.OnFormClosing raises the FormClosing event, so subscribers run before the sizes are
        /// captured.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            // The size is saved even when a handler has set e.Cancel.
            rememberSizeSettings();
        }

        #endregion

        /// <summary>フォーム上の各コントロールを初期化します。</summary>
        private void initFormControls()
        {
            dAlarmInfoList.ResetCellFontFamily();
            dSituationsList.ResetCellFontFamily();
            dCopesList.ResetCellFontFamily();

            // The grid binds to the display strings CodeDisplay and SubCodeDisplay, while
            // updateDiagnoseFilter uses the raw Code and SubCode.
            dAlarmInfo_CodeColumn.DataPropertyName =
                CommonUtil.GetPropertyName<AlarmInfo>((o) => o.CodeDisplay);
            dAlarmInfo_SubCodeColumn.DataPropertyName =
                CommonUtil.GetPropertyName<AlarmInfo>((o) => o.SubCodeDisplay);
            dAlarmInfo_NameColumn.DataPropertyName =
                CommonUtil.GetPropertyName<AlarmInfo>((o) => o.Name);
            dAlarmInfo_StatusColumn.DataPropertyName =
                CommonUtil.GetPropertyName<AlarmInfo>((o) => o.State);
            dAlarmInfo_OccurTimeColumn.DataPropertyName =
                CommonUtil.GetPropertyName<AlarmInfo>((o) => o.OccurTime);
            // Only the designer columns are shown, in designer order.
            this.dAlarmInfoList.AutoGenerateColumns = false;
            // The grid shows exactly the rows in targetAlarmInfo, which initDataBinding fills with
            // the single alarmInfo instance.
            this.dAlarmInfoList.DataSource = this.targetAlarmInfo;

            // Column names are taken from the typed data set tables, so the grid binds to whatever
            // names those tables define.
            dSituations_TextColumn.DataPropertyName =
                alarmDiagDataSet.SituationsTable.TextColumn.ColumnName;
            // The icon column has no DataPropertyName; it shows the designer's fixed image on
            // every row.
            this.dSituationsList.AutoGenerateColumns = false;

            // The number, cause and corrective columns bind to the copes table; the filter in
            // updateDiagnoseFilter decides which rows appear.
            dCopes_NoColumn.DataPropertyName =
                alarmDiagDataSet.CopesTable.NoColumn.ColumnName;
            dCopes_CauseColumn.DataPropertyName =
                alarmDiagDataSet.CopesTable.CauseTextColumn.ColumnName;
            dCopes_CorrectColumn.DataPropertyName =
                alarmDiagDataSet.CopesTable.CorrectTextColumn.ColumnName;
            this.dCopesList.AutoGenerateColumns = false;

            // showDisableCauses starts false, so the box starts checked and unrelated causes start
            // hidden.
            dHideNotRelevantCauseOption.Checked = !showDisableCauses;

            // Each menu item only raises its event. The form does not change the alarm itself and
            // waits for a handler to call the args' Update.
            dTopMenu_PresentState.Click += new EventHandler(dTopMenu_PresentState_Click);
            dTopMenu_PrevAlarm.Click += new EventHandler(dTopMenu_PrevAlarm_Click);
            dTopMenu_NextAlarm.Click += new EventHandler(dTopMenu_NextAlarm_Click);
            // CellFormatting does the greying of unrelated causes each time a cell is painted.
            dCopesList.CellFormatting += new DataGridViewCellFormattingEventHandler(dCopesList_CellFormatting);
            // Subscribed after the initial Checked assignment, so setting up the box does not run
            // the filter before the bindings exist.
            dHideNotRelevantCauseOption.CheckedChanged += (s, a) =>
            {
                // The field mirrors the box so the filter and the CurrentChanged handler can read
                // it. The public ShowDisableCauses property writes through the box and reaches the
                // field here.
                showDisableCauses = !dHideNotRelevantCauseOption.Checked;
                // The filter is rebuilt before the repaint so that CellFormatting sees the new
                // state.
                updateDiagnoseFilter();
                refreshDiagnoseInfo();
            };
        }

        /// <summary>バインディングの初期化を行います。</summary>
        private void initDataBinding()
        {
            // Clearing first means a repeated call still leaves exactly one row.
            targetAlarmInfo.Clear();
            // The list holds the form's own alarmInfo instance, so later Update calls change what
            // the grid shows. AlarmInfo raises no change notification, so refreshDiagnoseInfo must
            // repaint the grid afterwards.
            targetAlarmInfo.Add(this.alarmInfo);

            // Each table gets its own DataView, so the binder filters apply to these views only
            // and not to the table's default view.
            situationsBinder.DataSource = new DataView(alarmDiagDataSet.SituationsTable);
            // The copes view is filtered in updateDiagnoseFilter and read row by row in
            // CellFormatting.
            copesBinder.DataSource = new DataView(alarmDiagDataSet.CopesTable);
            // 一覧はビューを持った後の binder に結ぶ（Mono の DataGridView は結んだ時の項目で列を結び付け、後で来た列は空のまま）
            this.dSituationsList.DataSource = this.situationsBinder;
            // Through the binder, filter changes reach this grid without reassigning its
            // DataSource.
            this.dCopesList.DataSource = this.copesBinder;

            // The handler is attached only after DataSource is assigned, so assigning the view
            // does not run the filter logic early. OnLoad reads the initial selection explicitly.
            situationsBinder.CurrentChanged += new EventHandler(situationsBinder_CurrentChanged);
        }

        /// <summary>サイズ設定を保存します。</summary>
        private void rememberSizeSettings()
        {
            // Save and restore both go through the same settings instance, so the values saved on
            // close are the ones read on the next load.
            var appSettings = ApplicationSettingsManager.Instance;
            // Without a SizeSettings object nothing is saved. restoreSizeSettings likewise leaves
            // the designer sizes in place.
            if (appSettings.SizeSettings == null)
            {
                return;
            }

            AlarmDiagnoseSettings settings = appSettings.SizeSettings.AlarmDiagnose;

            // When the form is maximized or minimized, RestoreBounds gives the normal-state size.
            // This keeps the saved size from being the maximized or minimized one.
            settings.Size = (this.WindowState == FormWindowState.Normal) ? Size : RestoreBounds.Size;

            // The alarm grid uses Fill column sizing, so relative fill weights are stored; the
            // subcode column weight is neither saved nor restored.
            settings.AlarmColumns.Code = dAlarmInfo_CodeColumn.FillWeight;
            settings.AlarmColumns.Name = dAlarmInfo_NameColumn.FillWeight;
            settings.AlarmColumns.State = dAlarmInfo_StatusColumn.FillWeight;
            settings.AlarmColumns.Time = dAlarmInfo_OccurTimeColumn.FillWeight;

            // Num, Cause and Measures hold the number, cause and corrective column widths, and
            // restoreSizeSettings reads the same three fields.
            settings.FactorColumns.Num = dCopes_NoColumn.Width;
            settings.FactorColumns.Cause = dCopes_CauseColumn.Width;
            settings.FactorColumns.Measures = dCopes_CorrectColumn.Width;
        }

        /// <summary>前回表示時のサイズ設定を復元します。</summary>
        private void restoreSizeSettings()
        {
            // Without a SizeSettings object the designer sizes stay in place.
            var appSettings = ApplicationSettingsManager.Instance;
            if (appSettings.SizeSettings == null)
            {
                return;
            }

            AlarmDiagnoseSettings settings = appSettings.SizeSettings.AlarmDiagnose;

            // A missing or non-positive size returns early, which also skips restoring the column
            // sizes.
            if (settings.Size == null || settings.Size.Value.IsPositive() == false)
            {
                return;
            }
            // The window size is applied before any column sizes.
            Size = settings.Size.Value;

            var alarm = settings.AlarmColumns;
            // The comparisons are lifted over nullable values, so a null weight compares false.
            // Weights are restored all together or not at all; otherwise each column keeps its
            // designer weight of 80.
            if (0.0f < alarm.Code && 0.0f < alarm.Name && 0.0f < alarm.State && 0.0f < alarm.Time)
            {
                // Example: saved weights 100, 150, 80 and 0 fail on Time, so all four columns keep
                // 80; weights 100, 150, 80 and 90 are all applied.
                dAlarmInfo_CodeColumn.FillWeight = alarm.Code.Value;
                dAlarmInfo_NameColumn.FillWeight = alarm.Name.Value;
                dAlarmInfo_StatusColumn.FillWeight = alarm.State.Value;
                dAlarmInfo_OccurTimeColumn.FillWeight = alarm.Time.Value;
            }

            var factor = settings.FactorColumns;
            // These are pixel widths rather than fill weights, because this grid does not use Fill
            // mode. The same all-or-none rule applies.
            if (0 < factor.Num && 0 < factor.Cause && 0 < factor.Measures)
            {
                // Example: widths 40, 200 and 0 fail on Measures, so all three keep the designer
                // widths from the resources.
                dCopes_NoColumn.Width = factor.Num.Value;
                dCopes_CauseColumn.Width = factor.Cause.Value;
                dCopes_CorrectColumn.Width = factor.Measures.Value;
            }
        }

        /// <summary>Form.Textプロパティを更新します。</summary>
        private void updateFormTitle()
        {
            // A null or empty axis name selects the format without the axis name.
            string inputFormat = String.IsNullOrEmpty(axisName)
                                 ? ResourcesDiagnose.FormTitleFormat
                                 : ResourcesDiagnose.FormTitleFormatWithAxisName;
            // The argument order is fixed: {0} target name, {1} axis number, {2} file name, {3}
            // axis name. The format without an axis name must not use {3}.
            this.Text = String.Format(inputFormat, diagTarget.Name, this.axisNo, FileName, this.axisName);
        }

        /// <summary>診断画面の表示項目等の構成を更新を行います。</summary>
        private void updateDisplayItem()
        {
            // HasSubCode is read only here at load. Changing it later does not change column
            // visibility, although the filter and greying still follow it.
            dAlarmInfo_SubCodeColumn.Visible = HasSubCode;
        }

        /// <summary>診断情報のDRVフィルタを更新します。</summary>
        private void updateDiagnoseFilter()
        {
            // The code is placed inside a quoted DataView filter literal, so each single quote is
            // doubled to keep the expression valid. A null code becomes an empty string, which
            // matches only rows whose code is empty.
            string filterAlarmCode = (alarmInfo.Code ?? String.Empty).Replace("'", "''");

            // This keeps situations whose alarm code equals the escaped code and whose text is
            // neither null nor empty. ISNULL maps null to an empty string, so both cases drop out.
            // For a code A'1 the literal becomes 'A''1'.
            string situationsFilter
                = String.Format("({0} = '{1}') AND (ISNULL({2},'') <> '')",
                alarmDiagDataSet.SituationsTable.AlarmCodeColumn.ColumnName,
                filterAlarmCode,
                alarmDiagDataSet.SituationsTable.TextColumn.ColumnName);
            // Setting Filter on the binder filters its own DataView, and the situations grid
            // follows it.
            situationsBinder.Filter = situationsFilter;

            // This keeps causes for the code that have cause text or corrective text; a row with
            // both empty is never listed.
            string copesFilter
                = String.Format("({0} = '{1}') AND ((ISNULL({2},'') <> '') OR (ISNULL({3},'') <> ''))",
                alarmDiagDataSet.CopesTable.AlarmCodeColumn.ColumnName,
                filterAlarmCode,
                alarmDiagDataSet.CopesTable.CauseTextColumn.ColumnName,
                alarmDiagDataSet.CopesTable.CorrectTextColumn.ColumnName);
            // Situation-based exclusion applies only while causes are hidden and a situation is
            // selected. Otherwise every cause for the alarm code stays listed, and CellFormatting
            // greys the unrelated ones instead.
            if (!showDisableCauses && selectedSituationNo != null)
            {
                // Rows match on the raw Code, not CodeDisplay, and on the saved situation number,
                // and each match gives a number to exclude. Example: numbers 3 and 7 append a NOT
                // ... IN (3,7) clause.
                var disableCopes = alarmDiagDataSet.DisableCopesTable
                    .Where((row) =>
                        row.AlarmCode == alarmInfo.Code
                        && row.SituationNo == selectedSituationNo.Value)
                    .Select((row) => row.DisableCopeNo.ToString()).ToArray();
                // Appended only when there are numbers to exclude, since an empty IN () list would
                // make the filter expression invalid.
                if (0 < disableCopes.Length)
                {
                    // The clause is appended with AND, so it only removes rows from what the base
                    // filter keeps.
                    copesFilter
                        += String.Format(" AND (NOT {0} IN ({1}))",
                        alarmDiagDataSet.SituationsTable.NoColumn.ColumnName,
                        String.Join(",", disableCopes));
                }
            }
            // This exclusion does not depend on the selected situation; it applies whenever causes
            // are hidden and the alarm has a subcode.
            if (!showDisableCauses && this.HasSubCode)
            {
                // SubCode is formatted as two upper-case hex digits, so a subcode of 10 is
                // compared as the string 0A.
                var disableCopes = alarmDiagDataSet.DisableCopesSubCodeTable
                    .Where((row) =>
                        row.AlarmCode == alarmInfo.Code
                        && row.AlarmSubCode == alarmInfo.SubCode.ToString("X2"))
                    .Select((row) => row.CopeNo.ToString()).ToArray();
                // Both exclusion clauses can be appended, and a cause is removed if its number is
                // in either list.
                if (0 < disableCopes.Length)
                {
                    copesFilter
                        += String.Format(" AND (NOT {0} IN ({1}))",
                        alarmDiagDataSet.SituationsTable.NoColumn.ColumnName,
                        String.Join(",", disableCopes));
                }
            }

            // The finished string is assigned once, so the binder sees a single filter change per
            // call.
            copesBinder.Filter = copesFilter;
        }

        /// <summary>診断情報の表示を更新します。</summary>
        private void refreshDiagnoseInfo()
        {
            // Invalidate only repaints. It is enough here because the grids read the updated
            // values from the same bound objects.
            this.dAlarmInfoList.Invalidate();
            // The situations grid is repainted along with the others; its rows come from the
            // already filtered view.
            this.dSituationsList.Invalidate();
            this.dCopesList.Invalidate();
        }

        /// <summary>「状態を表示」メニューが押下された場合の処理</summary>
        private void dTopMenu_PresentState_Click(object sender, EventArgs e)
        {
            // The current-alarm item can be disabled through EnableCurrentAlarm; when it is
            // enabled, a click lands here.
            raiseAlarmRequireEvent(this.CurrentAlarmRequire);
        }

        /// <summary>「前の状態を表示」メニューが押下された場合の処理</summary>
        private void dTopMenu_PrevAlarm_Click(object sender, EventArgs e)
        {
            // This raises the older-alarm event with args built from the currently shown target.
            raiseAlarmRequireEvent(this.PrevAlarmRequire);
        }

        /// <summary>「後の状態を表示」メニューが押下された場合の処理</summary>
        private void dTopMenu_NextAlarm_Click(object sender, EventArgs e)
        {
            // This raises the newer-alarm event with args built from the currently shown target.
            raiseAlarmRequireEvent(this.NextAlarmRequire);
        }

        /// <summary>セルの書式設定時処理</summary>
        private void dCopesList_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Header cells arrive with a negative row or column index and have no bound row.
            if (e.ColumnIndex < 0 || e.RowIndex < 0)
            {
                return;
            }
            // With no situation selected, even the subcode greying below is skipped.
            if (selectedSituationNo == null)
            {
                return;
            }

            // e.RowIndex indexes the grid rows, which follow the filtered view behind copesBinder.
            DataGridViewRow row = dCopesList.Rows[e.RowIndex];
            // DataBoundItem is a DataRowView because the binder's source is the DataView set in
            // initDataBinding.
            DataRowView view = (DataRowView)row.DataBoundItem;
            DSAlarmDiagnose.CopesTableRow copesRow = (DSAlarmDiagnose.CopesTableRow)view.Row;
            // Whether the selected situation number is in this set decides the first greying
            // check.
            HashSet<byte> unrelatedSituations = copesRow.UnrelatedSituations;
            // Selection colours are set as well so that a selected greyed row still looks greyed.
            // Either check on its own is enough to grey the row.
            if (unrelatedSituations.Contains(selectedSituationNo.Value))
            {
                // The colours are set on this cell's style for this paint only, so each repaint
                // checks the row again.
                e.CellStyle.BackColor = DisableCopeBackColor;
                e.CellStyle.ForeColor = DisableCopeForeColor;
                e.CellStyle.SelectionBackColor = DisableCopeBackColor;
                e.CellStyle.SelectionForeColor = DisableCopeForeColor;
            }
            // This check runs even when the row is already greyed; both blocks set the same four
            // colours.
            if (HasSubCode)
            {
                // Rows whose subcode set contains the current subcode are greyed when shown, and
                // they are filtered out when causes are hidden.
                HashSet<string> disabledCopeSubCodeList = copesRow.DisableCopeSubCodeList;
                // Uses the same "X2" hex form as the subcode filter in updateDiagnoseFilter, so
                // greying and hiding pick the same rows.
                if (disabledCopeSubCodeList.Contains(AlarmSubCode.ToString("X2")))
                {
                    e.CellStyle.BackColor = DisableCopeBackColor;
                    e.CellStyle.ForeColor = DisableCopeForeColor;
                    e.CellStyle.SelectionBackColor = DisableCopeBackColor;
                    e.CellStyle.SelectionForeColor = DisableCopeForeColor;
                }
            }
        }

        /// <summary>
        /// 状況一覧の選択状況が変更された際に呼び出されるイベントハンドラです。
        /// </summary>
        private void situationsBinder_CurrentChanged(object sender, EventArgs e)
        {
            // The selection is saved before filtering because updateDiagnoseFilter reads
            // selectedSituationNo.
            this.saveSelectedSituationNo();
            // When all causes are shown, the filter does not depend on the situation, so only a
            // repaint is needed to recolour the rows.
            if (!this.showDisableCauses)
            {
                // With causes hidden, the excluded numbers depend on the situation, so the filter
                // is rebuilt.
                this.updateDiagnoseFilter();
            }

            // Repainting runs CellFormatting again with the new selectedSituationNo.
            this.dCopesList.Invalidate();
        }

        /// <summary>
        /// 状況一覧の現在選択されている状況Noを取得します。
        /// </summary>
        private void saveSelectedSituationNo()
        {
            // Current is null when the filter leaves no situations for the alarm code.
            // CellFormatting then greys nothing.
            if (this.situationsBinder.Current == null)
            {
                // A null value makes updateDiagnoseFilter skip the situation-based exclusion and
                // CellFormatting skip all greying.
                this.selectedSituationNo = null;
                return;
            }

            // Current is a DataRowView because the binder's source is the DataView set in
            // initDataBinding.
            DataRowView view = (DataRowView)this.situationsBinder.Current;
            DSAlarmDiagnose.SituationsTableRow row = (DSAlarmDiagnose.SituationsTableRow)view.Row;
            // updateDiagnoseFilter and CellFormatting both compare against this stored number.
            this.selectedSituationNo = row.No;
        }

        /// <summary>
        /// アラームを要求するイベントを通知します。
        /// </summary>
        /// <param name="eventHandler">ハンドラ</param>
        private void raiseAlarmRequireEvent(EventHandler<AlarmRequireEventArgs> eventHandler)
        {
            // With no subscriber, the menu click does nothing. The handler arrives as a parameter,
            // so the check and the call use the same delegate.
            if (eventHandler != null)
            {
                // New args are built on each click, so CurrentTarget captures the target shown at
                // that moment.
                eventHandler(this, new AlarmRequireEventArgs(this));
            }
        }
        #endregion

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>必要なデザイナー変数です。</summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The copes grid and its group; the grid's columns get their bindings in initFormControls.
        /// </summary>
        private System.Windows.Forms.GroupBox dCopesGroup;
        private System.Windows.Forms.DataGridView dCopesList;
        private System.Windows.Forms.GroupBox dSituationsGroup;
        private System.Windows.Forms.GroupBox dAlarmInfoGroup;
        private System.Windows.Forms.DataGridView dAlarmInfoList;
        /// <summary>
        /// The menu strip holding the three alarm-navigation items; it is also set as the form's
        /// MainMenuStrip.
        /// </summary>
        private CalvaVik.SetupSystem.SS00100.Control.SetupAppMenuStrip dTopMenu;
        private System.Windows.Forms.ToolStripMenuItem dTopMenu_PresentState;
        private System.Windows.Forms.ToolStripMenuItem dTopMenu_PrevAlarm;
        private System.Windows.Forms.ToolStripMenuItem dTopMenu_NextAlarm;
        private System.Windows.Forms.DataGridView dSituationsList;
        private System.Windows.Forms.DataGridViewImageColumn dSituations_IconColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn dSituations_TextColumn;
        /// <summary>
        /// This control holds the values behind AmpModel and MotorModel.
        /// </summary>
        private CalvaVik.SetupSystem.SS00020.CtrlAmpMotorTypeName dAmpMotorTypeName;
        private System.Windows.Forms.Panel dMainPanel;
        private System.Windows.Forms.DataGridViewTextBoxColumn dCopes_NoColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn dCopes_CauseColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn dCopes_CorrectColumn;
        private System.Windows.Forms.Panel dDisplayOptionPanel;
        /// <summary>
        /// The check box means "hide unrelated causes" and backs ShowDisableCauses inversely.
        /// </summary>
        private System.Windows.Forms.CheckBox dHideNotRelevantCauseOption;
        private System.Windows.Forms.Splitter dDiagnoseInfoSplitter;
        private System.Windows.Forms.Panel dSpacer1;
        /// <summary>
        /// The five alarm columns each start with a fill weight of 80; restoreSizeSettings replaces
        /// all of them except the subcode column.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn dAlarmInfo_CodeColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn dAlarmInfo_SubCodeColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn dAlarmInfo_NameColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn dAlarmInfo_StatusColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn dAlarmInfo_OccurTimeColumn;

        /// <summary>使用中のリソースをすべてクリーンアップします。</summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            // Designer components are disposed only when disposing is true, meaning the call came
            // from Dispose rather than a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base call disposes the form and the controls it contains.
            base.Dispose(disposing);
        }

        /// <summary>デザイナー サポートに必要なメソッドです。</summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle copesCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle copesNoCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmAlarmDiagnosis));
            System.Windows.Forms.DataGridViewCellStyle alarmInfoHeaderCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle alarmInfoCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle occurTimeCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            this.dCopesList = new System.Windows.Forms.DataGridView();
            this.dCopes_NoColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dCopes_CauseColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dCopes_CorrectColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dCopesGroup = new System.Windows.Forms.GroupBox();
            this.dSituationsGroup = new System.Windows.Forms.GroupBox();
            this.dSituationsList = new System.Windows.Forms.DataGridView();
            this.dSituations_IconColumn = new System.Windows.Forms.DataGridViewImageColumn();
            this.dSituations_TextColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dAlarmInfoGroup = new System.Windows.Forms.GroupBox();
            this.dAlarmInfoList = new System.Windows.Forms.DataGridView();
            this.dAlarmInfo_CodeColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dAlarmInfo_SubCodeColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dAlarmInfo_NameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dAlarmInfo_StatusColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dAlarmInfo_OccurTimeColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dTopMenu = new CalvaVik.SetupSystem.SS00100.Control.SetupAppMenuStrip();
            this.dTopMenu_PresentState = new System.Windows.Forms.ToolStripMenuItem();
            this.dTopMenu_PrevAlarm = new System.Windows.Forms.ToolStripMenuItem();
            this.dTopMenu_NextAlarm = new System.Windows.Forms.ToolStripMenuItem();
            this.dAmpMotorTypeName = new CalvaVik.SetupSystem.SS00020.CtrlAmpMotorTypeName();
            this.dMainPanel = new System.Windows.Forms.Panel();
            this.dDisplayOptionPanel = new System.Windows.Forms.Panel();
            this.dHideNotRelevantCauseOption = new System.Windows.Forms.CheckBox();
            this.dDiagnoseInfoSplitter = new System.Windows.Forms.Splitter();
            this.dSpacer1 = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.dCopesList)).BeginInit();
            this.dCopesGroup.SuspendLayout();
            this.dSituationsGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dSituationsList)).BeginInit();
            this.dAlarmInfoGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dAlarmInfoList)).BeginInit();
            this.dTopMenu.SuspendLayout();
            this.dMainPanel.SuspendLayout();
            this.dDisplayOptionPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // dCopesList
            // 
            this.dCopesList.AllowUserToAddRows = false;
            this.dCopesList.AllowUserToDeleteRows = false;
            this.dCopesList.AllowUserToResizeRows = false;
            this.dCopesList.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dCopesList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dCopesList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dCopes_NoColumn,
            this.dCopes_CauseColumn,
            this.dCopes_CorrectColumn});
            copesCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            copesCellStyle.BackColor = System.Drawing.SystemColors.Window;
            copesCellStyle.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            copesCellStyle.ForeColor = System.Drawing.SystemColors.ControlText;
            copesCellStyle.SelectionBackColor = System.Drawing.SystemColors.Window;
            copesCellStyle.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            copesCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dCopesList.DefaultCellStyle = copesCellStyle;
            resources.ApplyResources(this.dCopesList, "dCopesList");
            this.dCopesList.MultiSelect = false;
            this.dCopesList.Name = "dCopesList";
            this.dCopesList.ReadOnly = true;
            this.dCopesList.RowHeadersVisible = false;
            this.dCopesList.RowTemplate.Height = 21;
            this.dCopesList.RowTemplate.ReadOnly = true;
            this.dCopesList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dCopesList.StandardTab = true;
            // 
            // dCopes_NoColumn
            // 
            copesNoCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.dCopes_NoColumn.DefaultCellStyle = copesNoCellStyle;
            resources.ApplyResources(this.dCopes_NoColumn, "dCopes_NoColumn");
            this.dCopes_NoColumn.Name = "dCopes_NoColumn";
            this.dCopes_NoColumn.ReadOnly = true;
            this.dCopes_NoColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dCopes_CauseColumn
            // 
            resources.ApplyResources(this.dCopes_CauseColumn, "dCopes_CauseColumn");
            this.dCopes_CauseColumn.Name = "dCopes_CauseColumn";
            this.dCopes_CauseColumn.ReadOnly = true;
            this.dCopes_CauseColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dCopes_CorrectColumn
            // 
            resources.ApplyResources(this.dCopes_CorrectColumn, "dCopes_CorrectColumn");
            this.dCopes_CorrectColumn.Name = "dCopes_CorrectColumn";
            this.dCopes_CorrectColumn.ReadOnly = true;
            this.dCopes_CorrectColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dCopesGroup
            // 
            this.dCopesGroup.Controls.Add(this.dCopesList);
            resources.ApplyResources(this.dCopesGroup, "dCopesGroup");
            this.dCopesGroup.Name = "dCopesGroup";
            this.dCopesGroup.TabStop = false;
            // 
            // dSituationsGroup
            // 
            this.dSituationsGroup.Controls.Add(this.dSituationsList);
            resources.ApplyResources(this.dSituationsGroup, "dSituationsGroup");
            this.dSituationsGroup.Name = "dSituationsGroup";
            this.dSituationsGroup.TabStop = false;
            // 
            // dSituationsList
            // 
            this.dSituationsList.AllowUserToAddRows = false;
            this.dSituationsList.AllowUserToDeleteRows = false;
            this.dSituationsList.AllowUserToResizeColumns = false;
            this.dSituationsList.AllowUserToResizeRows = false;
            this.dSituationsList.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dSituationsList.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.dSituationsList.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.dSituationsList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dSituationsList.ColumnHeadersVisible = false;
            this.dSituationsList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dSituations_IconColumn,
            this.dSituations_TextColumn});
            resources.ApplyResources(this.dSituationsList, "dSituationsList");
            this.dSituationsList.MultiSelect = false;
            this.dSituationsList.Name = "dSituationsList";
            this.dSituationsList.ReadOnly = true;
            this.dSituationsList.RowHeadersVisible = false;
            this.dSituationsList.RowTemplate.Height = 21;
            this.dSituationsList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dSituationsList.StandardTab = true;
            // 
            // dSituations_IconColumn
            // 
            this.dSituations_IconColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCellsExceptHeader;
            resources.ApplyResources(this.dSituations_IconColumn, "dSituations_IconColumn");
            this.dSituations_IconColumn.Image = global::CalvaVik.SetupSystem.SS03010.Properties.Resources.Icon_Information;
            this.dSituations_IconColumn.Name = "dSituations_IconColumn";
            this.dSituations_IconColumn.ReadOnly = true;
            // 
            // dSituations_TextColumn
            // 
            this.dSituations_TextColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.dSituations_TextColumn, "dSituations_TextColumn");
            this.dSituations_TextColumn.Name = "dSituations_TextColumn";
            this.dSituations_TextColumn.ReadOnly = true;
            // 
            // dAlarmInfoGroup
            // 
            this.dAlarmInfoGroup.Controls.Add(this.dAlarmInfoList);
            resources.ApplyResources(this.dAlarmInfoGroup, "dAlarmInfoGroup");
            this.dAlarmInfoGroup.Name = "dAlarmInfoGroup";
            this.dAlarmInfoGroup.TabStop = false;
            // 
            // dAlarmInfoList
            // 
            this.dAlarmInfoList.AllowUserToAddRows = false;
            this.dAlarmInfoList.AllowUserToDeleteRows = false;
            this.dAlarmInfoList.AllowUserToResizeRows = false;
            this.dAlarmInfoList.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            alarmInfoHeaderCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            alarmInfoHeaderCellStyle.BackColor = System.Drawing.SystemColors.Control;
            alarmInfoHeaderCellStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            alarmInfoHeaderCellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            alarmInfoHeaderCellStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.dAlarmInfoList.ColumnHeadersDefaultCellStyle = alarmInfoHeaderCellStyle;
            this.dAlarmInfoList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dAlarmInfoList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dAlarmInfo_CodeColumn,
            this.dAlarmInfo_SubCodeColumn,
            this.dAlarmInfo_NameColumn,
            this.dAlarmInfo_StatusColumn,
            this.dAlarmInfo_OccurTimeColumn});
            alarmInfoCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            alarmInfoCellStyle.BackColor = System.Drawing.SystemColors.Window;
            alarmInfoCellStyle.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            alarmInfoCellStyle.ForeColor = System.Drawing.SystemColors.ControlText;
            alarmInfoCellStyle.SelectionBackColor = System.Drawing.SystemColors.Window;
            alarmInfoCellStyle.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            alarmInfoCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dAlarmInfoList.DefaultCellStyle = alarmInfoCellStyle;
            resources.ApplyResources(this.dAlarmInfoList, "dAlarmInfoList");
            this.dAlarmInfoList.MultiSelect = false;
            this.dAlarmInfoList.Name = "dAlarmInfoList";
            this.dAlarmInfoList.ReadOnly = true;
            this.dAlarmInfoList.RowHeadersVisible = false;
            this.dAlarmInfoList.RowTemplate.Height = 21;
            this.dAlarmInfoList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dAlarmInfoList.ShowCellErrors = false;
            this.dAlarmInfoList.ShowEditingIcon = false;
            this.dAlarmInfoList.ShowRowErrors = false;
            // 
            // dAlarmInfo_CodeColumn
            // 
            this.dAlarmInfo_CodeColumn.FillWeight = 80F;
            resources.ApplyResources(this.dAlarmInfo_CodeColumn, "dAlarmInfo_CodeColumn");
            this.dAlarmInfo_CodeColumn.Name = "dAlarmInfo_CodeColumn";
            this.dAlarmInfo_CodeColumn.ReadOnly = true;
            this.dAlarmInfo_CodeColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dAlarmInfo_SubCodeColumn
            // 
            this.dAlarmInfo_SubCodeColumn.FillWeight = 80F;
            resources.ApplyResources(this.dAlarmInfo_SubCodeColumn, "dAlarmInfo_SubCodeColumn");
            this.dAlarmInfo_SubCodeColumn.Name = "dAlarmInfo_SubCodeColumn";
            this.dAlarmInfo_SubCodeColumn.ReadOnly = true;
            this.dAlarmInfo_SubCodeColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dAlarmInfo_NameColumn
            // 
            this.dAlarmInfo_NameColumn.FillWeight = 80F;
            resources.ApplyResources(this.dAlarmInfo_NameColumn, "dAlarmInfo_NameColumn");
            this.dAlarmInfo_NameColumn.Name = "dAlarmInfo_NameColumn";
            this.dAlarmInfo_NameColumn.ReadOnly = true;
            this.dAlarmInfo_NameColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dAlarmInfo_StatusColumn
            // 
            this.dAlarmInfo_StatusColumn.FillWeight = 80F;
            resources.ApplyResources(this.dAlarmInfo_StatusColumn, "dAlarmInfo_StatusColumn");
            this.dAlarmInfo_StatusColumn.Name = "dAlarmInfo_StatusColumn";
            this.dAlarmInfo_StatusColumn.ReadOnly = true;
            this.dAlarmInfo_StatusColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dAlarmInfo_OccurTimeColumn
            // 
            occurTimeCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.dAlarmInfo_OccurTimeColumn.DefaultCellStyle = occurTimeCellStyle;
            this.dAlarmInfo_OccurTimeColumn.FillWeight = 80F;
            resources.ApplyResources(this.dAlarmInfo_OccurTimeColumn, "dAlarmInfo_OccurTimeColumn");
            this.dAlarmInfo_OccurTimeColumn.Name = "dAlarmInfo_OccurTimeColumn";
            this.dAlarmInfo_OccurTimeColumn.ReadOnly = true;
            this.dAlarmInfo_OccurTimeColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dTopMenu
            // 
            this.dTopMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dTopMenu_PresentState,
            this.dTopMenu_PrevAlarm,
            this.dTopMenu_NextAlarm});
            resources.ApplyResources(this.dTopMenu, "dTopMenu");
            this.dTopMenu.Name = "dTopMenu";
            // 
            // dTopMenu_PresentState
            // 
            this.dTopMenu_PresentState.Image = global::CalvaVik.SetupSystem.SS03010.Properties.Resources.ToolIcon_DiagCurrentAlarm;
            this.dTopMenu_PresentState.Name = "dTopMenu_PresentState";
            resources.ApplyResources(this.dTopMenu_PresentState, "dTopMenu_PresentState");
            // 
            // dTopMenu_PrevAlarm
            // 
            this.dTopMenu_PrevAlarm.Image = global::CalvaVik.SetupSystem.SS03010.Properties.Resources.ToolIcon_DiagPrevAlarm;
            this.dTopMenu_PrevAlarm.Name = "dTopMenu_PrevAlarm";
            resources.ApplyResources(this.dTopMenu_PrevAlarm, "dTopMenu_PrevAlarm");
            // 
            // dTopMenu_NextAlarm
            // 
            this.dTopMenu_NextAlarm.Image = global::CalvaVik.SetupSystem.SS03010.Properties.Resources.ToolIcon_DiagNextAlarm;
            this.dTopMenu_NextAlarm.Name = "dTopMenu_NextAlarm";
            resources.ApplyResources(this.dTopMenu_NextAlarm, "dTopMenu_NextAlarm");
            // 
            // dAmpMotorTypeName
            // 
            this.dAmpMotorTypeName.AmpTypeName = "";
            resources.ApplyResources(this.dAmpMotorTypeName, "dAmpMotorTypeName");
            this.dAmpMotorTypeName.MotorTypeName = "";
            this.dAmpMotorTypeName.Name = "dAmpMotorTypeName";
            // 
            // dMainPanel
            // 
            this.dMainPanel.Controls.Add(this.dCopesGroup);
            this.dMainPanel.Controls.Add(this.dDisplayOptionPanel);
            this.dMainPanel.Controls.Add(this.dDiagnoseInfoSplitter);
            this.dMainPanel.Controls.Add(this.dSituationsGroup);
            this.dMainPanel.Controls.Add(this.dSpacer1);
            this.dMainPanel.Controls.Add(this.dAlarmInfoGroup);
            this.dMainPanel.Controls.Add(this.dAmpMotorTypeName);
            resources.ApplyResources(this.dMainPanel, "dMainPanel");
            this.dMainPanel.Name = "dMainPanel";
            // 
            // dDisplayOptionPanel
            // 
            this.dDisplayOptionPanel.Controls.Add(this.dHideNotRelevantCauseOption);
            resources.ApplyResources(this.dDisplayOptionPanel, "dDisplayOptionPanel");
            this.dDisplayOptionPanel.Name = "dDisplayOptionPanel";
            // 
            // dHideNotRelevantCauseOption
            // 
            resources.ApplyResources(this.dHideNotRelevantCauseOption, "dHideNotRelevantCauseOption");
            this.dHideNotRelevantCauseOption.Name = "dHideNotRelevantCauseOption";
            this.dHideNotRelevantCauseOption.UseVisualStyleBackColor = true;
            // 
            // dDiagnoseInfoSplitter
            // 
            resources.ApplyResources(this.dDiagnoseInfoSplitter, "dDiagnoseInfoSplitter");
            this.dDiagnoseInfoSplitter.Name = "dDiagnoseInfoSplitter";
            this.dDiagnoseInfoSplitter.TabStop = false;
            // 
            // dSpacer1
            // 
            resources.ApplyResources(this.dSpacer1, "dSpacer1");
            this.dSpacer1.Name = "dSpacer1";
            // 
            // FrmAlarmDiagnosis
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dMainPanel);
            this.Controls.Add(this.dTopMenu);
            this.MainMenuStrip = this.dTopMenu;
            this.Name = "FrmAlarmDiagnosis";
            ((System.ComponentModel.ISupportInitialize)(this.dCopesList)).EndInit();
            this.dCopesGroup.ResumeLayout(false);
            this.dSituationsGroup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dSituationsList)).EndInit();
            this.dAlarmInfoGroup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dAlarmInfoList)).EndInit();
            this.dTopMenu.ResumeLayout(false);
            this.dTopMenu.PerformLayout();
            this.dMainPanel.ResumeLayout(false);
            this.dDisplayOptionPanel.ResumeLayout(false);
            this.dDisplayOptionPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
