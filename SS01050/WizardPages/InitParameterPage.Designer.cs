using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

using CalvaVik.SetupSystem.SS00001;
using CalvaVik.SetupSystem.SS00080;
using CalvaVik.SetupSystem.SS00081;
using CalvaVik.SetupSystem.SS00090;
using CalvaVik.SetupSystem.SS01050.Properties;

namespace CalvaVik.SetupSystem.SS01050.WizardPages
{
    /// <summary>
    /// 初期値パラメータ設定画面
    /// </summary>
    [System.ComponentModel.ToolboxItem(false)]
    public class InitParameterPage : PageBase
    {
        private static readonly System.Drawing.Color DiffParamBackColor = System.Drawing.Color.Pink;

        private SS00081.DSParameter initParams;
        private Dictionary<string, DataTypeBase> typeDictCache;
        private bool paramInitialized;
        private Dictionary<int, string> tableParentCache = new Dictionary<int, string>();

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel dInformationPanel;
        private System.Windows.Forms.Label dExplain2;
        private System.Windows.Forms.Label dTopCaption;
        private System.Windows.Forms.DataGridView dInitParametersList;
        private System.Windows.Forms.Label dExplain1;
        private SS00020.CtrlAmpMotorTypeName dAmpMotorModel;
        private System.Windows.Forms.DataGridViewTextBoxColumn dInitParamList_GroupColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn dInitParamList_IDColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn dInitParamList_NameColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn dInitParamList_CurrentValueColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn dInitParamList_DefaultValueColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn dInitParamList_UnitColumn;
        private System.Windows.Forms.CheckBox dOptShowOnlyModify;

        public InitParameterPage()
        {
            InitializeComponent();
            initFormControls();
        }

        public override bool NeedCloseConfirm { get { return false; } }

        public override bool AllowAlarmReset { get { return false; } }

        public override bool VisibleAlramResetBottan { get { return false; } }

        protected override void OnPrepareLoad()
        {
            // チェックボックスON/OFFに応じて、変更項目のみ表示
            updateParameterListFilter(dOptShowOnlyModify.Checked);            
        }

        /// <summary>
        /// 「300 制御IF-応用」グループのパラメータ値を取得
        /// </summary>
        private SS00081.DSParameter.TBL_ParameterInfoDataTable InitParameters
        {
            get
            {
                if (initParams == null)
                {
                    initParams = new SS00081.DSParameter();
                    initParams.PatternCode = Axis.TBL010Amp[0].PatternCode;
                    initParams.AmpMainID = Axis.TBL010Amp[0].AmpMainID;
                    initParams.AmpSubID = Axis.TBL010Amp[0].AmpSubID;
                    initParams.LanguageCode = SS00070.ApplicationSettingsManager.Instance.DbLanguageCode;
                    initParams.VarType1_DecimalPlaces = Axis.VariableDecimalPlace1;
                    initParams.VarType1_Unit = Axis.VariableUnit1;
                    initParams.VarType2_DecimalPlaces = Axis.VariableDecimalPlace2;
                    initParams.VarType2_Unit = Axis.VariableUnit2;
                    initParams.LoadAddressList("300"); //"300 制御IF-応用"
                
                    // 初期値を持たないパラメータは表示しない
                    var deleteRows = initParams.TBL_ParameterInfo.Select(initParams.TBL_ParameterInfo.StandardValueColumn + " IS NULL");
                    foreach (var row in deleteRows) initParams.TBL_ParameterInfo.Rows.Remove(row);
                }
                return initParams.TBL_ParameterInfo;
            }
        }

        /// <summary>
        /// データ型辞書
        /// </summary>
        private Dictionary<string, DataTypeBase> TypeDictionary
        {
            get
            {
                if (typeDictCache == null)
                {
                    typeDictCache = DataTypeManager.CreateDataTypeDictionary(
                        Axis.TBL010Amp[0].PatternCode,
                        Axis.AmpId,
                        SS00070.ApplicationSettingsManager.Instance.DbLanguageCode);

                    // データ型テーブルのイベント
                    var typeTbl = typeDictCache["10"] as DataTypeTable;
                    if (typeTbl != null)
                        typeTbl.RequireParamValue += (addr) => getTableParentValue(addr);
                }
                return typeDictCache;
            }
        }

        /// <summary>
        /// 　ページに入る
        /// </summary>
        protected override bool OnPageEntering(PageBase prevPage, TuningWizard.Navigate reason)
        {
            var wait = new SS00001.CursorChanger(WizardHost, Cursors.WaitCursor);
            try
            {
                // パラメータ初期化
                paramInitialized = false;

                // テーブル親要素の値をクリア
                clearTableParentValue();

                // ｲﾝﾌｫﾒｰｼｮﾝﾊﾟﾈﾙ
                dAmpMotorModel.AmpTypeName = Axis.AmpModel;
                dAmpMotorModel.MotorTypeName = Axis.MotorModel;

                // パラメータ情報
                SS00081.DSParameter.TBL_ParameterInfoDataTable init_params = InitParameters;

                // データ型辞書
                Dictionary<string, DataTypeBase> dictionary = TypeDictionary;
                
                // パラメータの現在値を取得して、データ型に反映する
                using (new SS00001.Data.DataTableLoadingSilencer(init_params))
                {
                    foreach (SS00081.DSParameter.TBL_ParameterInfoRow param in init_params)
                    {
                        using (new SS00001.Data.DataRowEditSilencer(param)) // 後でまとめて更新
                        {
                            param.NowValue = AxisUtils.ReadParameter(AxisNo, param.Address, byte.Parse(param.DataLen));
                            
                            // アドレス、データ型、初期値、現在値はデータ型オブジェクトを介して表示
                            var type = dictionary[param.DataTypeCode];
                            type.EditParameterDiplayColumn(param);
                        }
                    }
                }

                // パラメータコントロール
                dInitParametersList.DataSource = init_params;
            }
            finally { wait.Dispose(); }
            return true;
        }

        /// <summary>
        /// 　ページを出る
        /// </summary>
        protected override bool OnPageLeaving(PageBase nextPage, TuningWizard.Navigate reason)
        {
            // [戻る]の場合は、ここでは初期化を行わない
            if (reason != TuningWizard.Navigate.Next)
                return true;

            // ページ入力で初期化済みの場合は、その状態で特にチェックは行わない
            if (paramInitialized)
                return true;

            // パラメータ初期化
            try
            {
                var wait = new SS00001.CursorChanger(WizardHost, Cursors.WaitCursor);
                try
                {
                    foreach (var param in InitParameters)
                    {
                        decimal value = AxisUtils.ParseNumericDataTypeValue(param.StandardValue, param);
                        var ret = AxisUtils.WriteParameterValue(AxisNo, param, value);
                        if (!ret) throw new Exception(string.Format("Parameter initialization error. Address=0x{0:X6}", param.Address));
                    }
                }
                finally { wait.Dispose(); }
                paramInitialized = true;
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog(ex);
                
                MessageBox.Show(
                    this,
                    Resources.Msg_ErrParamInit,
                    this.ParentForm.Text,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
            return paramInitialized;
        }

        /// <summary>
        /// 　フォームコントロール初期化
        /// </summary>
        private void initFormControls()
        {
            // DataGridView
            var getPropetyName = SS00001.CommonUtil.CreatePropertyNameGetter<SS00081.DSParameter.TBL_ParameterInfoRow>();

            dInitParamList_GroupColumn.DataPropertyName = getPropetyName(o => o.GroupName);
            dInitParamList_IDColumn.DataPropertyName = SS00001.CommonUtil.GetPropertyName<SS00080.DSAmpInfo.TBL_200_GroupRow>(o => o.GroupParamID);
            dInitParamList_NameColumn.DataPropertyName = getPropetyName(o => o.Name);
            dInitParamList_CurrentValueColumn.DataPropertyName = getPropetyName(o => o.NowValueDisplayString);
            dInitParamList_DefaultValueColumn.DataPropertyName = getPropetyName(o => o.StandardValueDisplayString);
            dInitParamList_UnitColumn.DataPropertyName = getPropetyName(o => o.Unit);
            
            dInitParametersList.AutoGenerateColumns = false;
            dInitParametersList.CellFormatting += dInitParametersList_CellFormatting;
            dOptShowOnlyModify.CheckedChanged += (s, a) => { updateParameterListFilter(dOptShowOnlyModify.Checked); };
        }

        /// <summary>
        /// 　初期化と現在値が一致しない場合、背景色を変更
        /// </summary>
        private void dInitParametersList_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // 存在する行でない場合は何もしない
            bool exists = 0 <= e.RowIndex && e.RowIndex < dInitParametersList.RowCount;
            if (!exists) return;
            
            // セルが変更を含む行であれば、それぞれのセルの背景色を変更する
            DataRowView item = dInitParametersList.Rows[e.RowIndex].DataBoundItem as DataRowView;
            SS00081.DSParameter.TBL_ParameterInfoRow param = (item == null) ? null : item.Row as SS00081.DSParameter.TBL_ParameterInfoRow;
            if (param != null && !param.IsStandardValueDisplayStringNull() && !param.IsNowValueDisplayStringNull() && (param.StandardValueDisplayString != param.NowValueDisplayString))
            {
                // 背景色を変更
                e.CellStyle.BackColor = DiffParamBackColor;
            }
            e.CellStyle.SelectionBackColor = e.CellStyle.BackColor;
            e.CellStyle.SelectionForeColor = e.CellStyle.ForeColor;
        }
     
        /// <summary>
        /// テーブル親要素の値を取得する
        /// </summary>
        private string getTableParentValue(int addr)
        {
            // 一度取得した親要素の値を再取得(PLCへのアクセス)しないためにキャッシュする
            string value;
            if (!tableParentCache.TryGetValue(addr, out value))
            {
                value = AxisUtils.ReadParameter(AxisNo, addr, 1);

                // 取得できた場合だけ値を保持する
                if (value != null)
                {
                    tableParentCache[addr] = value;
                }
            }
                        
            // 親要素の値を返す
            return value;
        }

        /// <summary>
        /// テーブル親要素の値をクリアする
        /// </summary>
        private void clearTableParentValue()
        {
            tableParentCache.Clear();
        }

        /// <summary>
        /// パラメータ一覧の行フィルタを変更
        /// </summary>
        /// <param name="onlyModify">変更項目のみなら true、全項目を表示する場合は false</param>
        private void updateParameterListFilter(bool onlyModify)
        {
            var infoTable = InitParameters;
            if (onlyModify)
            {
                infoTable.DefaultView.RowFilter = infoTable.StandardValueDisplayStringColumn + " <> " + infoTable.NowValueDisplayStringColumn;
            }
            else
            {
                infoTable.DefaultView.RowFilter = null;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InitParameterPage));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dInformationPanel = new System.Windows.Forms.Panel();
            this.dAmpMotorModel = new SS00020.CtrlAmpMotorTypeName();
            this.dExplain2 = new System.Windows.Forms.Label();
            this.dTopCaption = new System.Windows.Forms.Label();
            this.dInitParametersList = new System.Windows.Forms.DataGridView();
            this.dInitParamList_GroupColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dInitParamList_IDColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dInitParamList_NameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dInitParamList_CurrentValueColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dInitParamList_DefaultValueColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dInitParamList_UnitColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dExplain1 = new System.Windows.Forms.Label();
            this.dOptShowOnlyModify = new System.Windows.Forms.CheckBox();
            this.dInformationPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dInitParametersList)).BeginInit();
            this.SuspendLayout();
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
            // dTopCaption
            // 
            this.dTopCaption.AccessibleDescription = null;
            this.dTopCaption.AccessibleName = null;
            resources.ApplyResources(this.dTopCaption, "dTopCaption");
            this.dTopCaption.AutoEllipsis = true;
            this.dTopCaption.Name = "dTopCaption";
            // 
            // dInitParametersList
            // 
            this.dInitParametersList.AccessibleDescription = null;
            this.dInitParametersList.AccessibleName = null;
            this.dInitParametersList.AllowUserToAddRows = false;
            this.dInitParametersList.AllowUserToDeleteRows = false;
            this.dInitParametersList.AllowUserToResizeRows = false;
            resources.ApplyResources(this.dInitParametersList, "dInitParametersList");
            this.dInitParametersList.BackgroundImage = null;
            this.dInitParametersList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dInitParametersList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dInitParamList_GroupColumn,
            this.dInitParamList_IDColumn,
            this.dInitParamList_NameColumn,
            this.dInitParamList_CurrentValueColumn,
            this.dInitParamList_DefaultValueColumn,
            this.dInitParamList_UnitColumn});
            this.dInitParametersList.Font = null;
            this.dInitParametersList.Name = "dInitParametersList";
            this.dInitParametersList.ReadOnly = true;
            this.dInitParametersList.RowHeadersVisible = false;
            this.dInitParametersList.RowTemplate.Height = 21;
            // 
            // dInitParamList_GroupColumn
            // 
            this.dInitParamList_GroupColumn.FillWeight = 109.1371F;
            resources.ApplyResources(this.dInitParamList_GroupColumn, "dInitParamList_GroupColumn");
            this.dInitParamList_GroupColumn.Name = "dInitParamList_GroupColumn";
            this.dInitParamList_GroupColumn.ReadOnly = true;
            // 
            // dInitParamList_IDColumn
            // 
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.Format = "X2";
            this.dInitParamList_IDColumn.DefaultCellStyle = dataGridViewCellStyle1;
            this.dInitParamList_IDColumn.FillWeight = 63.45178F;
            resources.ApplyResources(this.dInitParamList_IDColumn, "dInitParamList_IDColumn");
            this.dInitParamList_IDColumn.Name = "dInitParamList_IDColumn";
            this.dInitParamList_IDColumn.ReadOnly = true;
            // 
            // dInitParamList_NameColumn
            // 
            this.dInitParamList_NameColumn.FillWeight = 109.1371F;
            resources.ApplyResources(this.dInitParamList_NameColumn, "dInitParamList_NameColumn");
            this.dInitParamList_NameColumn.Name = "dInitParamList_NameColumn";
            this.dInitParamList_NameColumn.ReadOnly = true;
            // 
            // dInitParamList_CurrentValueColumn
            // 
            this.dInitParamList_CurrentValueColumn.FillWeight = 109.1371F;
            resources.ApplyResources(this.dInitParamList_CurrentValueColumn, "dInitParamList_CurrentValueColumn");
            this.dInitParamList_CurrentValueColumn.Name = "dInitParamList_CurrentValueColumn";
            this.dInitParamList_CurrentValueColumn.ReadOnly = true;
            // 
            // dInitParamList_DefaultValueColumn
            // 
            this.dInitParamList_DefaultValueColumn.FillWeight = 109.1371F;
            resources.ApplyResources(this.dInitParamList_DefaultValueColumn, "dInitParamList_DefaultValueColumn");
            this.dInitParamList_DefaultValueColumn.Name = "dInitParamList_DefaultValueColumn";
            this.dInitParamList_DefaultValueColumn.ReadOnly = true;
            // 
            // dInitParamList_UnitColumn
            // 
            resources.ApplyResources(this.dInitParamList_UnitColumn, "dInitParamList_UnitColumn");
            this.dInitParamList_UnitColumn.Name = "dInitParamList_UnitColumn";
            this.dInitParamList_UnitColumn.ReadOnly = true;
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
            // dOptShowOnlyModify
            // 
            this.dOptShowOnlyModify.AccessibleDescription = null;
            this.dOptShowOnlyModify.AccessibleName = null;
            resources.ApplyResources(this.dOptShowOnlyModify, "dOptShowOnlyModify");
            this.dOptShowOnlyModify.BackgroundImage = null;
            this.dOptShowOnlyModify.Checked = true;
            this.dOptShowOnlyModify.CheckState = System.Windows.Forms.CheckState.Checked;
            this.dOptShowOnlyModify.Font = null;
            this.dOptShowOnlyModify.Name = "dOptShowOnlyModify";
            this.dOptShowOnlyModify.UseVisualStyleBackColor = true;
            // 
            // InitParameterPage
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            resources.ApplyResources(this, "$this");
            this.BackgroundImage = null;
            this.Controls.Add(this.dOptShowOnlyModify);
            this.Controls.Add(this.dInformationPanel);
            this.Controls.Add(this.dInitParametersList);
            this.Controls.Add(this.dExplain2);
            this.Controls.Add(this.dExplain1);
            this.Controls.Add(this.dTopCaption);
            this.Font = null;
            this.Name = "InitParameterPage";
            this.dInformationPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dInitParametersList)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
