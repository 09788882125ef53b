namespace CalvaVik.SetupSystem.SS01020
{
	partial class FrmSS01020USB
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows フォーム デザイナで生成されたコード

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSS01020USB));
			this.dAxisNoLabel = new System.Windows.Forms.Label();
			this.dAxisNo = new System.Windows.Forms.ComboBox();
			this.dTab = new System.Windows.Forms.TabControl();
			this.dTabCOM = new System.Windows.Forms.TabPage();
			this.dTabUSB = new System.Windows.Forms.TabPage();
			this.dTabNetwork = new System.Windows.Forms.TabPage();
			this.dComPortLabel = new System.Windows.Forms.Label();
			this.dComPort = new System.Windows.Forms.ComboBox();
			this.dBaudrateLabel = new System.Windows.Forms.Label();
			this.dBaudrate = new System.Windows.Forms.ComboBox();
			this.dAddCom = new System.Windows.Forms.Button();
			this.dUsbHelp = new System.Windows.Forms.Label();
			this.dAutoAssignUsb = new System.Windows.Forms.Button();
			this.dIPAddressHelp = new System.Windows.Forms.Label();
			this.dIPAddressLabel = new System.Windows.Forms.Label();
			this.dIPAddress = new System.Windows.Forms.TextBox();
			this.dPortLabel = new System.Windows.Forms.Label();
			this.dPort = new System.Windows.Forms.TextBox();
			this.dAddNetwork = new System.Windows.Forms.Button();
			this.dSearchGroup = new System.Windows.Forms.GroupBox();
			this.dSearchStartIPLabel = new System.Windows.Forms.Label();
			this.dSearchStartIP = new System.Windows.Forms.TextBox();
			this.dSearchEndIPLabel = new System.Windows.Forms.Label();
			this.dSearchEndIP = new System.Windows.Forms.TextBox();
			this.dSearchStartPortLabel = new System.Windows.Forms.Label();
			this.dSearchStartPort = new System.Windows.Forms.TextBox();
			this.dSearchEndPortLabel = new System.Windows.Forms.Label();
			this.dSearchEndPort = new System.Windows.Forms.TextBox();
			this.dSearch = new System.Windows.Forms.Button();
			this.dSearchProgress = new System.Windows.Forms.ProgressBar();
			this.dAssignList = new System.Windows.Forms.ListView();
			this.dRemove = new System.Windows.Forms.Button();
			this.dClose = new System.Windows.Forms.Button();
			this.colAxis = new System.Windows.Forms.ColumnHeader();
			this.colPort = new System.Windows.Forms.ColumnHeader();
			this.colAmpModel = new System.Windows.Forms.ColumnHeader();
			this.colMotorModel = new System.Windows.Forms.ColumnHeader();
			this.colState = new System.Windows.Forms.ColumnHeader();
			this.dTab.SuspendLayout();
			this.dTabCOM.SuspendLayout();
			this.dTabUSB.SuspendLayout();
			this.dTabNetwork.SuspendLayout();
			this.dSearchGroup.SuspendLayout();
			this.SuspendLayout();
			// 
			// dAxisNoLabel
			// 
			resources.ApplyResources(this.dAxisNoLabel, "dAxisNoLabel");
			this.dAxisNoLabel.Name = "dAxisNoLabel";
			// 
			// dAxisNo
			// 
			resources.ApplyResources(this.dAxisNo, "dAxisNo");
			this.dAxisNo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.dAxisNo.Name = "dAxisNo";
			// 
			// dTab
			// 
			this.dTab.TabPages.Add(this.dTabCOM);
			this.dTab.TabPages.Add(this.dTabUSB);
			this.dTab.TabPages.Add(this.dTabNetwork);
			resources.ApplyResources(this.dTab, "dTab");
			this.dTab.Name = "dTab";
			// 
			// dTabCOM
			// 
			this.dTabCOM.Controls.Add(this.dComPortLabel);
			this.dTabCOM.Controls.Add(this.dComPort);
			this.dTabCOM.Controls.Add(this.dBaudrateLabel);
			this.dTabCOM.Controls.Add(this.dBaudrate);
			this.dTabCOM.Controls.Add(this.dAddCom);
			resources.ApplyResources(this.dTabCOM, "dTabCOM");
			this.dTabCOM.UseVisualStyleBackColor = true;
			this.dTabCOM.Name = "dTabCOM";
			// 
			// dTabUSB
			// 
			this.dTabUSB.Controls.Add(this.dUsbHelp);
			this.dTabUSB.Controls.Add(this.dAutoAssignUsb);
			resources.ApplyResources(this.dTabUSB, "dTabUSB");
			this.dTabUSB.UseVisualStyleBackColor = true;
			this.dTabUSB.Name = "dTabUSB";
			// 
			// dTabNetwork
			// 
			this.dTabNetwork.Controls.Add(this.dIPAddressHelp);
			this.dTabNetwork.Controls.Add(this.dIPAddressLabel);
			this.dTabNetwork.Controls.Add(this.dIPAddress);
			this.dTabNetwork.Controls.Add(this.dPortLabel);
			this.dTabNetwork.Controls.Add(this.dPort);
			this.dTabNetwork.Controls.Add(this.dAddNetwork);
			this.dTabNetwork.Controls.Add(this.dSearchGroup);
			resources.ApplyResources(this.dTabNetwork, "dTabNetwork");
			this.dTabNetwork.UseVisualStyleBackColor = true;
			this.dTabNetwork.Name = "dTabNetwork";
			// 
			// dComPortLabel
			// 
			resources.ApplyResources(this.dComPortLabel, "dComPortLabel");
			this.dComPortLabel.Name = "dComPortLabel";
			// 
			// dComPort
			// 
			resources.ApplyResources(this.dComPort, "dComPort");
			this.dComPort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.dComPort.Name = "dComPort";
			// 
			// dBaudrateLabel
			// 
			resources.ApplyResources(this.dBaudrateLabel, "dBaudrateLabel");
			this.dBaudrateLabel.Name = "dBaudrateLabel";
			// 
			// dBaudrate
			// 
			resources.ApplyResources(this.dBaudrate, "dBaudrate");
			this.dBaudrate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.dBaudrate.Name = "dBaudrate";
			// 
			// dAddCom
			// 
			resources.ApplyResources(this.dAddCom, "dAddCom");
			this.dAddCom.UseVisualStyleBackColor = true;
			this.dAddCom.Click += new System.EventHandler(this.dAddCom_Click);
			this.dAddCom.Name = "dAddCom";
			// 
			// dUsbHelp
			// 
			resources.ApplyResources(this.dUsbHelp, "dUsbHelp");
			this.dUsbHelp.Name = "dUsbHelp";
			// 
			// dAutoAssignUsb
			// 
			resources.ApplyResources(this.dAutoAssignUsb, "dAutoAssignUsb");
			this.dAutoAssignUsb.UseVisualStyleBackColor = true;
			this.dAutoAssignUsb.Click += new System.EventHandler(this.dAutoAssignUsb_Click);
			this.dAutoAssignUsb.Name = "dAutoAssignUsb";
			// 
			// dIPAddressHelp
			// 
			resources.ApplyResources(this.dIPAddressHelp, "dIPAddressHelp");
			this.dIPAddressHelp.Name = "dIPAddressHelp";
			// 
			// dIPAddressLabel
			// 
			resources.ApplyResources(this.dIPAddressLabel, "dIPAddressLabel");
			this.dIPAddressLabel.Name = "dIPAddressLabel";
			// 
			// dIPAddress
			// 
			resources.ApplyResources(this.dIPAddress, "dIPAddress");
			this.dIPAddress.Name = "dIPAddress";
			// 
			// dPortLabel
			// 
			resources.ApplyResources(this.dPortLabel, "dPortLabel");
			this.dPortLabel.Name = "dPortLabel";
			// 
			// dPort
			// 
			resources.ApplyResources(this.dPort, "dPort");
			this.dPort.Name = "dPort";
			// 
			// dAddNetwork
			// 
			resources.ApplyResources(this.dAddNetwork, "dAddNetwork");
			this.dAddNetwork.UseVisualStyleBackColor = true;
			this.dAddNetwork.Click += new System.EventHandler(this.dAddNetwork_Click);
			this.dAddNetwork.Name = "dAddNetwork";
			// 
			// dSearchGroup
			// 
			this.dSearchGroup.Controls.Add(this.dSearchStartIPLabel);
			this.dSearchGroup.Controls.Add(this.dSearchStartIP);
			this.dSearchGroup.Controls.Add(this.dSearchEndIPLabel);
			this.dSearchGroup.Controls.Add(this.dSearchEndIP);
			this.dSearchGroup.Controls.Add(this.dSearchStartPortLabel);
			this.dSearchGroup.Controls.Add(this.dSearchStartPort);
			this.dSearchGroup.Controls.Add(this.dSearchEndPortLabel);
			this.dSearchGroup.Controls.Add(this.dSearchEndPort);
			this.dSearchGroup.Controls.Add(this.dSearch);
			this.dSearchGroup.Controls.Add(this.dSearchProgress);
			resources.ApplyResources(this.dSearchGroup, "dSearchGroup");
			this.dSearchGroup.TabStop = false;
			this.dSearchGroup.Name = "dSearchGroup";
			// 
			// dSearchStartIPLabel
			// 
			resources.ApplyResources(this.dSearchStartIPLabel, "dSearchStartIPLabel");
			this.dSearchStartIPLabel.Name = "dSearchStartIPLabel";
			// 
			// dSearchStartIP
			// 
			resources.ApplyResources(this.dSearchStartIP, "dSearchStartIP");
			this.dSearchStartIP.Name = "dSearchStartIP";
			// 
			// dSearchEndIPLabel
			// 
			resources.ApplyResources(this.dSearchEndIPLabel, "dSearchEndIPLabel");
			this.dSearchEndIPLabel.Name = "dSearchEndIPLabel";
			// 
			// dSearchEndIP
			// 
			resources.ApplyResources(this.dSearchEndIP, "dSearchEndIP");
			this.dSearchEndIP.Name = "dSearchEndIP";
			// 
			// dSearchStartPortLabel
			// 
			resources.ApplyResources(this.dSearchStartPortLabel, "dSearchStartPortLabel");
			this.dSearchStartPortLabel.Name = "dSearchStartPortLabel";
			// 
			// dSearchStartPort
			// 
			resources.ApplyResources(this.dSearchStartPort, "dSearchStartPort");
			this.dSearchStartPort.Name = "dSearchStartPort";
			// 
			// dSearchEndPortLabel
			// 
			resources.ApplyResources(this.dSearchEndPortLabel, "dSearchEndPortLabel");
			this.dSearchEndPortLabel.Name = "dSearchEndPortLabel";
			// 
			// dSearchEndPort
			// 
			resources.ApplyResources(this.dSearchEndPort, "dSearchEndPort");
			this.dSearchEndPort.Name = "dSearchEndPort";
			// 
			// dSearch
			// 
			resources.ApplyResources(this.dSearch, "dSearch");
			this.dSearch.UseVisualStyleBackColor = true;
			this.dSearch.Click += new System.EventHandler(this.dSearch_Click);
			this.dSearch.Name = "dSearch";
			// 
			// dSearchProgress
			// 
			resources.ApplyResources(this.dSearchProgress, "dSearchProgress");
			this.dSearchProgress.Name = "dSearchProgress";
			// 
			// dAssignList
			// 
			this.dAssignList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.colAxis,
			this.colPort,
			this.colAmpModel,
			this.colMotorModel,
			this.colState});
			resources.ApplyResources(this.dAssignList, "dAssignList");
			this.dAssignList.FullRowSelect = true;
			this.dAssignList.HideSelection = false;
			this.dAssignList.UseCompatibleStateImageBehavior = false;
			this.dAssignList.View = System.Windows.Forms.View.Details;
			this.dAssignList.SelectedIndexChanged += new System.EventHandler(this.dAssignList_SelectedIndexChanged);
			this.dAssignList.Name = "dAssignList";
			// 
			// dRemove
			// 
			resources.ApplyResources(this.dRemove, "dRemove");
			this.dRemove.UseVisualStyleBackColor = true;
			this.dRemove.Click += new System.EventHandler(this.dRemove_Click);
			this.dRemove.Name = "dRemove";
			// 
			// dClose
			// 
			resources.ApplyResources(this.dClose, "dClose");
			this.dClose.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.dClose.UseVisualStyleBackColor = true;
			this.dClose.Name = "dClose";
			// 
			// colAxis
			// 
			resources.ApplyResources(this.colAxis, "colAxis");
			// 
			// colPort
			// 
			resources.ApplyResources(this.colPort, "colPort");
			// 
			// colAmpModel
			// 
			resources.ApplyResources(this.colAmpModel, "colAmpModel");
			// 
			// colMotorModel
			// 
			resources.ApplyResources(this.colMotorModel, "colMotorModel");
			// 
			// colState
			// 
			resources.ApplyResources(this.colState, "colState");
			// 
			// FrmSS01020USB
			// 
			this.AcceptButton = this.dClose;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.dClose;
			this.Controls.Add(this.dClose);
			this.Controls.Add(this.dRemove);
			this.Controls.Add(this.dAssignList);
			this.Controls.Add(this.dTab);
			this.Controls.Add(this.dAxisNo);
			this.Controls.Add(this.dAxisNoLabel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmSS01020USB";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.dSearchGroup.ResumeLayout(false);
			this.dTabNetwork.ResumeLayout(false);
			this.dTabUSB.ResumeLayout(false);
			this.dTabCOM.ResumeLayout(false);
			this.dTab.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion

		private System.Windows.Forms.Label dAxisNoLabel;
		private System.Windows.Forms.ComboBox dAxisNo;
		private System.Windows.Forms.TabControl dTab;
		private System.Windows.Forms.TabPage dTabCOM;
		private System.Windows.Forms.TabPage dTabUSB;
		private System.Windows.Forms.TabPage dTabNetwork;
		private System.Windows.Forms.Label dComPortLabel;
		private System.Windows.Forms.ComboBox dComPort;
		private System.Windows.Forms.Label dBaudrateLabel;
		private System.Windows.Forms.ComboBox dBaudrate;
		private System.Windows.Forms.Button dAddCom;
		private System.Windows.Forms.Label dUsbHelp;
		private System.Windows.Forms.Button dAutoAssignUsb;
		private System.Windows.Forms.Label dIPAddressHelp;
		private System.Windows.Forms.Label dIPAddressLabel;
		private System.Windows.Forms.TextBox dIPAddress;
		private System.Windows.Forms.Label dPortLabel;
		private System.Windows.Forms.TextBox dPort;
		private System.Windows.Forms.Button dAddNetwork;
		private System.Windows.Forms.GroupBox dSearchGroup;
		private System.Windows.Forms.Label dSearchStartIPLabel;
		private System.Windows.Forms.TextBox dSearchStartIP;
		private System.Windows.Forms.Label dSearchEndIPLabel;
		private System.Windows.Forms.TextBox dSearchEndIP;
		private System.Windows.Forms.Label dSearchStartPortLabel;
		private System.Windows.Forms.TextBox dSearchStartPort;
		private System.Windows.Forms.Label dSearchEndPortLabel;
		private System.Windows.Forms.TextBox dSearchEndPort;
		private System.Windows.Forms.Button dSearch;
		private System.Windows.Forms.ProgressBar dSearchProgress;
		private System.Windows.Forms.ListView dAssignList;
		private System.Windows.Forms.Button dRemove;
		private System.Windows.Forms.Button dClose;
		private System.Windows.Forms.ColumnHeader colAxis;
		private System.Windows.Forms.ColumnHeader colPort;
		private System.Windows.Forms.ColumnHeader colAmpModel;
		private System.Windows.Forms.ColumnHeader colMotorModel;
		private System.Windows.Forms.ColumnHeader colState;
	}
}
