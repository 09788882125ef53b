namespace CalvaVik.SetupSystem.SS02000.ParameterEditControls
{
    internal partial class TableEditor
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

        #region コンポーネント デザイナで生成されたコード

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TableEditor));
            this.dParameterCtrlPanel = new System.Windows.Forms.Panel();
            this.dNoteMessage = new System.Windows.Forms.Label();
            this.dParameterEditButton = new System.Windows.Forms.Button();
            this.dParameterEditTable = new CalvaVik.SetupSystem.SS02000.CtrlGroupPanel();
            this.dParameterCtrlPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // dParameterCtrlPanel
            // 
            this.dParameterCtrlPanel.AccessibleDescription = null;
            this.dParameterCtrlPanel.AccessibleName = null;
            resources.ApplyResources(this.dParameterCtrlPanel, "dParameterCtrlPanel");
            this.dParameterCtrlPanel.BackgroundImage = null;
            this.dParameterCtrlPanel.Controls.Add(this.dNoteMessage);
            this.dParameterCtrlPanel.Controls.Add(this.dParameterEditButton);
            this.dParameterCtrlPanel.Font = null;
            this.dParameterCtrlPanel.Name = "dParameterCtrlPanel";
            // 
            // dNoteMessage
            // 
            this.dNoteMessage.AccessibleDescription = null;
            this.dNoteMessage.AccessibleName = null;
            resources.ApplyResources(this.dNoteMessage, "dNoteMessage");
            this.dNoteMessage.Font = null;
            this.dNoteMessage.ForeColor = System.Drawing.Color.Blue;
            this.dNoteMessage.Name = "dNoteMessage";
            // 
            // dParameterEditButton
            // 
            this.dParameterEditButton.AccessibleDescription = null;
            this.dParameterEditButton.AccessibleName = null;
            resources.ApplyResources(this.dParameterEditButton, "dParameterEditButton");
            this.dParameterEditButton.BackgroundImage = null;
            this.dParameterEditButton.Font = null;
            this.dParameterEditButton.Name = "dParameterEditButton";
            this.dParameterEditButton.UseVisualStyleBackColor = true;
            this.dParameterEditButton.Click += new System.EventHandler(this.dParameterEdit_Click);
            // 
            // dParameterEditTable
            // 
            this.dParameterEditTable.AccessibleDescription = null;
            this.dParameterEditTable.AccessibleName = null;
            resources.ApplyResources(this.dParameterEditTable, "dParameterEditTable");
            this.dParameterEditTable.BackgroundImage = null;
            this.dParameterEditTable.DefualtFilterString = "";
            this.dParameterEditTable.Font = null;
            this.dParameterEditTable.Name = "dParameterEditTable";
            this.dParameterEditTable.ParameterData = null;
            // 
            // TableEditor
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.dParameterEditTable);
            this.Controls.Add(this.dParameterCtrlPanel);
            this.Font = null;
            this.Name = "TableEditor";
            this.dParameterCtrlPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel dParameterCtrlPanel;
        private System.Windows.Forms.Label dNoteMessage;
        private System.Windows.Forms.Button dParameterEditButton;
        private SS02000.CtrlGroupPanel dParameterEditTable;
    }
}
