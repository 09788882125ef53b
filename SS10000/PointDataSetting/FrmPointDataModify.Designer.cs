using System.ComponentModel;
using System.Windows.Forms;
using CalvaVik.SetupSystem.SS10000.Properties;
using CalvaVik.SetupSystem.SS10000.UIParts;

namespace CalvaVik.SetupSystem.SS10000.PointDataSetting
{
    partial class FrmPointDataModify
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(FrmPointDataModify));
            this.pnlPointData2 = new System.Windows.Forms.Panel();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.pnlPointData1 = new System.Windows.Forms.Panel();
            this.parameterEditGroup_Option = new ParameterEditGroup_PointData();
            this.parameterEditGroup_MoveMode = new MoveModeEditGroup();
            this.parameterEditGroup_Position = new ParameterEditGroup_PointData();
            this.parameterEditGroup_Speed = new ParameterEditGroup_PointData();
            this.pnlPointData2.SuspendLayout();
            this.pnlPointData1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlPointData2
            // 
            this.pnlPointData2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlPointData2.Controls.Add(this.btnOK);
            this.pnlPointData2.Controls.Add(this.btnCancel);
            resources.ApplyResources(this.pnlPointData2, "pnlPointData2");
            this.pnlPointData2.Name = "pnlPointData2";
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.Name = "btnOK";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // pnlPointData1
            // 
            resources.ApplyResources(this.pnlPointData1, "pnlPointData1");
            this.pnlPointData1.Controls.Add(this.parameterEditGroup_Option);
            this.pnlPointData1.Controls.Add(this.parameterEditGroup_MoveMode);
            this.pnlPointData1.Controls.Add(this.parameterEditGroup_Position);
            this.pnlPointData1.Controls.Add(this.parameterEditGroup_Speed);
            this.pnlPointData1.Name = "pnlPointData1";
            // 
            // parameterEditGroup_Option
            // 
            resources.ApplyResources(this.parameterEditGroup_Option, "parameterEditGroup_Option");
            this.parameterEditGroup_Option.InfoEnabled = false;
            this.parameterEditGroup_Option.MiniSizeChangeable = false;
            this.parameterEditGroup_Option.Name = "parameterEditGroup_Option";
            // 
            // parameterEditGroup_MoveMode
            // 
            resources.ApplyResources(this.parameterEditGroup_MoveMode, "parameterEditGroup_MoveMode");
            this.parameterEditGroup_MoveMode.EditParams = null;
            this.parameterEditGroup_MoveMode.ItemHeight = 26;
            this.parameterEditGroup_MoveMode.Name = "parameterEditGroup_MoveMode";
            // 
            // parameterEditGroup_Position
            // 
            resources.ApplyResources(this.parameterEditGroup_Position, "parameterEditGroup_Position");
            this.parameterEditGroup_Position.InfoEnabled = false;
            this.parameterEditGroup_Position.MiniSizeChangeable = false;
            this.parameterEditGroup_Position.Name = "parameterEditGroup_Position";
            // 
            // parameterEditGroup_Speed
            // 
            resources.ApplyResources(this.parameterEditGroup_Speed, "parameterEditGroup_Speed");
            this.parameterEditGroup_Speed.InfoEnabled = false;
            this.parameterEditGroup_Speed.MiniSizeChangeable = false;
            this.parameterEditGroup_Speed.Name = "parameterEditGroup_Speed";
            // 
            // FrmPointDataModify
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlPointData1);
            this.Controls.Add(this.pnlPointData2);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmPointDataModify";
            this.pnlPointData2.ResumeLayout(false);
            this.pnlPointData1.ResumeLayout(false);
            this.pnlPointData1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private Panel pnlPointData2;
        private Button btnOK;
        private Button btnCancel;
        private Panel pnlPointData1;
        private ParameterEditGroup_PointData parameterEditGroup_Speed;
        private ParameterEditGroup_PointData parameterEditGroup_Position;
        private ParameterEditGroup_PointData parameterEditGroup_Option;
        private MoveModeEditGroup parameterEditGroup_MoveMode;
    }
}
