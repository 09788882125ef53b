namespace CalvaVik.SetupSystem.SS00100
{
    partial class FrmSS00101 : System.Windows.Forms.Form
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSS00101));
            this.pnlBase = new System.Windows.Forms.Panel();
            this.ampMotorTypeFlame = new CalvaVik.SetupSystem.SS00020.CtrlAmpMotorTypeName();
            this.pnlBase.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlBase
            // 
            this.pnlBase.Controls.Add(this.ampMotorTypeFlame);
            resources.ApplyResources(this.pnlBase, "pnlBase");
            this.pnlBase.Name = "pnlBase";
            // 
            // ampMotorTypeFlame
            // 
            this.ampMotorTypeFlame.AmpTypeName = "";
            resources.ApplyResources(this.ampMotorTypeFlame, "ampMotorTypeFlame");
            this.ampMotorTypeFlame.MotorTypeName = "";
            this.ampMotorTypeFlame.Name = "ampMotorTypeFlame";
            this.ampMotorTypeFlame.TabStop = false;
            // 
            // FrmSS00101
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlBase);
            this.Name = "FrmSS00101";
            this.pnlBase.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>AMPモータタイプ</summary>
        protected CalvaVik.SetupSystem.SS00020.CtrlAmpMotorTypeName ampMotorTypeFlame;
        /// <summary>ベースフレーム</summary>
        protected System.Windows.Forms.Panel pnlBase;

    }
}
