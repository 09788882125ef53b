/*
 * Adapts the base transfer form to the direction held in tranMode. When sending to the amplifier,
 * it shows three parameter class check boxes, all checked by default. For safety modules it hides
 * the motor box. In the other direction it hides the whole group. OnCheckToAmp runs the base check
 * and then requires at least one checked box. OnGetToAmpCondition turns the checked boxes into a
 * quoted list of class codes for a WHERE condition, taken from the application's parameter class
 * list.
 */
using System;

namespace CalvaVik.SetupSystem.SS02000
{
    using System.ComponentModel;
    using System.Data;
    using System.Windows.Forms;
    using CalvaVik.SetupSystem.SS00000;
    using CalvaVik.SetupSystem.SS00002;
    using CalvaVik.SetupSystem.SS00070;
    using CalvaVik.SetupSystem.SS00080;
    using CalvaVik.SetupSystem.SS00081;
    using CalvaVik.SetupSystem.SS00090;
    using CalvaVik.SetupSystem.SS00140;
    using System.Text;
    using System.Drawing;
    /// <summary>
    /// FrmSS02030 の概要の説明です。
    /// </summary>
    public class FrmSS02030 : FrmSS00140
    {
        private IContainer components = null;

        private DataSet dsErrorList;
        private DataTable tblErrorList;
        private DataColumn dataColumn1;
        private DataColumn dataColumn2;
        private DataColumn dataColumn3;
        private Button btnTransfer;
        private GroupBox grpParamClass;
        /// <summary>
        /// The three boxes start checked. Each one matches records by the ParameterClassInfo flag
        /// of the same name: general, system or motor.
        /// </summary>
        private CheckBox chkMotorParam;
        private CheckBox chkSystemParam;
        private CheckBox chkGeneralParam;

        public FrmSS02030() {
            this.InitializeComponent();
        }


        /// <summary>
        /// Sending to the amplifier shows the class choices (OnCheckToAmp and OnGetToAmpCondition
        /// pick the classes written from them). Receiving to a file hides the group and the form
        /// shrinks by its height.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            string transferMessage = null;
            if (this.tranMode == TypeTransferMode.ToAmp) {
                this.Size = new Size(this.Size.Width, this.Size.Height);
                grpParamClass.Visible = true;
                // Safety modules uncheck the motor class as well as hiding it, so motor classes
                // are never selected for them.
                if (this.Axis.IsSafetyModule) {
                    chkMotorParam.Checked = false;
                    chkMotorParam.Visible = false;
                }
                transferMessage = ApplicationResourceManager.GetString("SS02300_001");
            }
            else {
                this.Size = new Size(this.Size.Width, this.Size.Height - grpParamClass.Height);
                grpParamClass.Visible = false;
                transferMessage = ApplicationResourceManager.GetString("SS02300_002");           // STD='PCへ受信',USR='アンプから受信',LNG='将伺服放大器参数读取至电脑'
            }
            // The form caption is used as a format string, and {0} takes the direction text.
            this.Text =  string.Format(this.Text , transferMessage);

            // The base runs last, so it sees the adjusted size and caption.
            base.OnLoad(e);
        }

        protected override bool OnCheckToAmp()
        {
            // If the base check fails, false is returned at once and the class selection below is
            // not examined.
            if (!base.OnCheckToAmp()) {
                return false;
            }
            // At least one class must be checked before a transfer.
            if (!this.chkGeneralParam.Checked && !this.chkSystemParam.Checked && !this.chkMotorParam.Checked) {
                MessageManager.Show("MSG_W303", this.Text, this.grpParamClass.Text);                                 // 対象パラメータが選択されていません。   // 対象パラメータ
                return false;
            }

            return true;
        }

        /// <summary>
        /// Each class is added at most once, however many checked flags it matches, for example "
        /// ('A','B')". Returns null when nothing matches.
        /// </summary>
        protected override string OnGetToAmpCondition()
        {
            // ＷＨＥＲＥ条件
            StringBuilder sb = new StringBuilder();
            // Codes are added in the order of ParameterClassList. A record whose flags match no
            // checked box is left out.
            foreach (ParameterClassInfo rec in ApplicationSettingsManager.Instance.ParameterClassList) {
                if ((this.chkGeneralParam.Checked && rec.GeneralParameter) || (this.chkSystemParam.Checked && rec.SystemParameter) || (this.chkMotorParam.Checked && rec.MotorParameter)) {
                    // An empty builder marks the first code, which opens the list; each later code
                    // is preceded by a comma. For example, matching codes A then B build " ('A'"
                    // and then " ('A','B'".
                    if (sb.Length <= 0)
                        sb.Append(" ('");
                    else
                        sb.Append(",'");
                    sb.Append(rec.ParameterClassCode + "'");
                }
            }

            // The builder is still empty only when no record matched, for example when every box
            // is unchecked or no record has a checked flag set.
            if (sb.Length <= 0)
                return null;

            // Closes the list that the first match opened, so a single match A gives " ('A')".
            sb.Append(")");
            return sb.ToString();
        }

        /// <summary>
        /// 使用されているリソースに後処理を実行します。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only on an explicit dispose. The base then
            // releases its own resources in both cases.
            if (disposing)
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード
        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( FrmSS02030 ) );
            this.btnTransfer = new System.Windows.Forms.Button();
            this.dsErrorList = new System.Data.DataSet();
            this.tblErrorList = new System.Data.DataTable();
            this.dataColumn1 = new System.Data.DataColumn();
            this.dataColumn2 = new System.Data.DataColumn();
            this.dataColumn3 = new System.Data.DataColumn();
            this.grpParamClass = new System.Windows.Forms.GroupBox();
            this.chkMotorParam = new System.Windows.Forms.CheckBox();
            this.chkSystemParam = new System.Windows.Forms.CheckBox();
            this.chkGeneralParam = new System.Windows.Forms.CheckBox();
            this.pnlBase.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dsErrorList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tblErrorList)).BeginInit();
            this.grpParamClass.SuspendLayout();
            this.SuspendLayout();
            // 
            // ampMotorTypeFlame
            // 
            this.ampMotorTypeFlame.AccessibleDescription = null;
            this.ampMotorTypeFlame.AccessibleName = null;
            resources.ApplyResources( this.ampMotorTypeFlame, "ampMotorTypeFlame" );
            this.ampMotorTypeFlame.BackgroundImage = null;
            this.ampMotorTypeFlame.Font = null;
            // 
            // pnlBase
            // 
            this.pnlBase.AccessibleDescription = null;
            this.pnlBase.AccessibleName = null;
            resources.ApplyResources( this.pnlBase, "pnlBase" );
            this.pnlBase.BackgroundImage = null;
            this.pnlBase.Controls.Add( this.grpParamClass );
            this.pnlBase.Font = null;
            this.pnlBase.Controls.SetChildIndex( this.ampMotorTypeFlame, 0 );
            this.pnlBase.Controls.SetChildIndex( this.grpParamClass, 0 );
            // 
            // btnTransfer
            // 
            this.btnTransfer.AccessibleDescription = null;
            this.btnTransfer.AccessibleName = null;
            resources.ApplyResources( this.btnTransfer, "btnTransfer" );
            this.btnTransfer.BackgroundImage = null;
            this.btnTransfer.Font = null;
            this.btnTransfer.Name = "btnTransfer";
            this.btnTransfer.UseVisualStyleBackColor = true;
            // 
            // dsErrorList
            // 
            this.dsErrorList.DataSetName = "NewDataSet";
            this.dsErrorList.Tables.AddRange( new System.Data.DataTable[] {
            this.tblErrorList} );
            // 
            // tblErrorList
            // 
            this.tblErrorList.Columns.AddRange( new System.Data.DataColumn[] {
            this.dataColumn1,
            this.dataColumn2,
            this.dataColumn3} );
            this.tblErrorList.TableName = "T_ErrorList";
            // 
            // dataColumn1
            // 
            this.dataColumn1.ColumnName = "Address";
            // 
            // dataColumn2
            // 
            this.dataColumn2.ColumnName = "ParameterName";
            // 
            // dataColumn3
            // 
            this.dataColumn3.ColumnName = "Message";
            // 
            // grpParamClass
            // 
            this.grpParamClass.AccessibleDescription = null;
            this.grpParamClass.AccessibleName = null;
            resources.ApplyResources( this.grpParamClass, "grpParamClass" );
            this.grpParamClass.BackgroundImage = null;
            this.grpParamClass.Controls.Add( this.chkMotorParam );
            this.grpParamClass.Controls.Add( this.chkSystemParam );
            this.grpParamClass.Controls.Add( this.chkGeneralParam );
            this.grpParamClass.Font = null;
            this.grpParamClass.Name = "grpParamClass";
            this.grpParamClass.TabStop = false;
            // 
            // chkMotorParam
            // 
            this.chkMotorParam.AccessibleDescription = null;
            this.chkMotorParam.AccessibleName = null;
            resources.ApplyResources( this.chkMotorParam, "chkMotorParam" );
            this.chkMotorParam.BackgroundImage = null;
            this.chkMotorParam.Checked = true;
            this.chkMotorParam.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkMotorParam.Font = null;
            this.chkMotorParam.Name = "chkMotorParam";
            this.chkMotorParam.UseVisualStyleBackColor = true;
            // 
            // chkSystemParam
            // 
            this.chkSystemParam.AccessibleDescription = null;
            this.chkSystemParam.AccessibleName = null;
            resources.ApplyResources( this.chkSystemParam, "chkSystemParam" );
            this.chkSystemParam.BackgroundImage = null;
            this.chkSystemParam.Checked = true;
            this.chkSystemParam.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkSystemParam.Font = null;
            this.chkSystemParam.Name = "chkSystemParam";
            this.chkSystemParam.UseVisualStyleBackColor = true;
            // 
            // chkGeneralParam
            // 
            this.chkGeneralParam.AccessibleDescription = null;
            this.chkGeneralParam.AccessibleName = null;
            resources.ApplyResources( this.chkGeneralParam, "chkGeneralParam" );
            this.chkGeneralParam.BackgroundImage = null;
            this.chkGeneralParam.Checked = true;
            this.chkGeneralParam.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkGeneralParam.Font = null;
            this.chkGeneralParam.Name = "chkGeneralParam";
            this.chkGeneralParam.UseVisualStyleBackColor = true;
            // 
            // FrmSS02030
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources( this, "$this" );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Font = null;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = null;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmSS02030";
            this.pnlBase.ResumeLayout( false );
            ((System.ComponentModel.ISupportInitialize)(this.dsErrorList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tblErrorList)).EndInit();
            this.grpParamClass.ResumeLayout( false );
            this.grpParamClass.PerformLayout();
            this.ResumeLayout( false );

        }
        #endregion
    }
}
