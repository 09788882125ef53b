using CalvaVik.SetupSystem.SS00001.Extensions;
using System.Windows.Forms;
using CalvaVik.SetupSystem.SS00020;
using CalvaVik.SetupSystem.SS00100.Control;
using CalvaVik.SetupSystem.SS00100.Utils;

namespace CalvaVik.SetupSystem.SS01050
{
	partial class MeasureInatia
	{
		#region コンポーネント デザイナで生成されたコード

		/// <summary>必要なデザイナ変数です。</summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。</summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MeasureInatia));
            this.dTopCaption = new System.Windows.Forms.Label();
            this.dConditionGroup = new System.Windows.Forms.GroupBox();
            this.dConditionOptionPanel = new System.Windows.Forms.Panel();
            this.dConditionCommandCaption = new System.Windows.Forms.Label();
            this.dConditionRestTimeUnit = new System.Windows.Forms.Label();
            this.dConditionSeparator = new System.Windows.Forms.Label();
            this.dConditionRestTimeValue = new System.Windows.Forms.NumericUpDown();
            this.dConditionCommandValue = new System.Windows.Forms.ComboBox();
            this.dConditionRestTimeCaption = new System.Windows.Forms.Label();
            this.dConditionCountCaption = new System.Windows.Forms.Label();
            this.dConditionCountValue = new System.Windows.Forms.NumericUpDown();
            this.dConditionParameterPanel = new System.Windows.Forms.Panel();
            this.dConditionControlPanel = new System.Windows.Forms.Panel();
            this.dCondCtrlCancel = new System.Windows.Forms.Button();
            this.dCondCtrlDecision = new System.Windows.Forms.Button();
            this.dCondCtrlEdit = new System.Windows.Forms.Button();
            this.dConditionNumEdit1 = new CalvaVik.SetupSystem.SS00100.Control.NumberParameterEdit();
            this.dConditionNumEdit2 = new CalvaVik.SetupSystem.SS00100.Control.NumberParameterEdit();
            this.dConditionNumEdit3 = new CalvaVik.SetupSystem.SS00100.Control.NumberParameterEdit();
            this.dConditionNumEdit4 = new CalvaVik.SetupSystem.SS00100.Control.NumberParameterEdit();
            this.dMeasureGroup = new System.Windows.Forms.GroupBox();
            this.dMeasureInatiaCandidateUnit = new System.Windows.Forms.Label();
            this.dMeasureInatiaCandidateValue = new System.Windows.Forms.Label();
            this.dMeasureInatiaCandidateCaption = new System.Windows.Forms.Label();
            this.dMeasureInatiaLatch = new System.Windows.Forms.Button();
            this.dMeasureInatiaHistRangeMin = new System.Windows.Forms.Label();
            this.dMeasureInatiaHistRangeMax = new System.Windows.Forms.Label();
            this.dMeasureInatiaHistValue = new CalvaVik.SetupSystem.SS00100.Control.HistoryGraph();
            this.dMeasureInatiaHistCaption = new System.Windows.Forms.Label();
            this.dMeasureInatiaUnit = new System.Windows.Forms.Label();
            this.dMeasureInatiaValue = new System.Windows.Forms.Label();
            this.dMeasureInatiaCaption = new System.Windows.Forms.Label();
            this.dMeasureCountValue = new System.Windows.Forms.Label();
            this.dMeasureCountCaption = new System.Windows.Forms.Label();
            this.dMeasureStop = new System.Windows.Forms.Button();
            this.dMeasureStart = new System.Windows.Forms.CheckBox();
            this.dMeasureServoOff = new System.Windows.Forms.RadioButton();
            this.dMeasureServoOn = new System.Windows.Forms.RadioButton();
            this.dAcceptInatia = new System.Windows.Forms.Button();
            this.dToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.dParamMonitor = new CalvaVik.SetupSystem.SS00100.Utils.AppAddrInfoParamMonitor(this.components);
            this.dMeasureInatiaInfo = new CalvaVik.SetupSystem.SS00020.LargeHelpButton();
            this.pnlBase.SuspendLayout();
            this.dConditionGroup.SuspendLayout();
            this.dConditionOptionPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dConditionRestTimeValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dConditionCountValue)).BeginInit();
            this.dConditionParameterPanel.SuspendLayout();
            this.dConditionControlPanel.SuspendLayout();
            this.dMeasureGroup.SuspendLayout();
            this.SuspendLayout();
            // 
            // ampMotorTypeFlame
            // 
            resources.ApplyResources(this.ampMotorTypeFlame, "ampMotorTypeFlame");
            // 
            // pnlBase
            // 
            this.pnlBase.Controls.Add(this.dMeasureInatiaInfo);
            this.pnlBase.Controls.Add(this.dAcceptInatia);
            this.pnlBase.Controls.Add(this.dMeasureGroup);
            this.pnlBase.Controls.Add(this.dConditionGroup);
            this.pnlBase.Controls.Add(this.dTopCaption);
            resources.ApplyResources(this.pnlBase, "pnlBase");
            this.pnlBase.Controls.SetChildIndex(this.dTopCaption, 0);
            this.pnlBase.Controls.SetChildIndex(this.dConditionGroup, 0);
            this.pnlBase.Controls.SetChildIndex(this.dMeasureGroup, 0);
            this.pnlBase.Controls.SetChildIndex(this.dAcceptInatia, 0);
            this.pnlBase.Controls.SetChildIndex(this.dMeasureInatiaInfo, 0);
            this.pnlBase.Controls.SetChildIndex(this.ampMotorTypeFlame, 0);
            // 
            // dTopCaption
            // 
            resources.ApplyResources(this.dTopCaption, "dTopCaption");
            this.dTopCaption.AutoEllipsis = true;
            this.dTopCaption.Name = "dTopCaption";
            // 
            // dConditionGroup
            // 
            resources.ApplyResources(this.dConditionGroup, "dConditionGroup");
            this.dConditionGroup.Controls.Add(this.dConditionOptionPanel);
            this.dConditionGroup.Controls.Add(this.dConditionParameterPanel);
            this.dConditionGroup.Name = "dConditionGroup";
            this.dConditionGroup.TabStop = false;
            // 
            // dConditionOptionPanel
            // 
            this.dConditionOptionPanel.Controls.Add(this.dConditionCommandCaption);
            this.dConditionOptionPanel.Controls.Add(this.dConditionRestTimeUnit);
            this.dConditionOptionPanel.Controls.Add(this.dConditionSeparator);
            this.dConditionOptionPanel.Controls.Add(this.dConditionRestTimeValue);
            this.dConditionOptionPanel.Controls.Add(this.dConditionCommandValue);
            this.dConditionOptionPanel.Controls.Add(this.dConditionRestTimeCaption);
            this.dConditionOptionPanel.Controls.Add(this.dConditionCountCaption);
            this.dConditionOptionPanel.Controls.Add(this.dConditionCountValue);
            resources.ApplyResources(this.dConditionOptionPanel, "dConditionOptionPanel");
            this.dConditionOptionPanel.Name = "dConditionOptionPanel";
            // 
            // dConditionCommandCaption
            // 
            resources.ApplyResources(this.dConditionCommandCaption, "dConditionCommandCaption");
            this.dConditionCommandCaption.Name = "dConditionCommandCaption";
            // 
            // dConditionRestTimeUnit
            // 
            resources.ApplyResources(this.dConditionRestTimeUnit, "dConditionRestTimeUnit");
            this.dConditionRestTimeUnit.Name = "dConditionRestTimeUnit";
            // 
            // dConditionSeparator
            // 
            this.dConditionSeparator.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.dConditionSeparator, "dConditionSeparator");
            this.dConditionSeparator.Name = "dConditionSeparator";
            // 
            // dConditionRestTimeValue
            // 
            resources.ApplyResources(this.dConditionRestTimeValue, "dConditionRestTimeValue");
            this.dConditionRestTimeValue.Name = "dConditionRestTimeValue";
            this.dConditionRestTimeValue.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // dConditionCommandValue
            // 
            this.dConditionCommandValue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.dConditionCommandValue.FormattingEnabled = true;
            resources.ApplyResources(this.dConditionCommandValue, "dConditionCommandValue");
            this.dConditionCommandValue.Name = "dConditionCommandValue";
            // 
            // dConditionRestTimeCaption
            // 
            resources.ApplyResources(this.dConditionRestTimeCaption, "dConditionRestTimeCaption");
            this.dConditionRestTimeCaption.Name = "dConditionRestTimeCaption";
            // 
            // dConditionCountCaption
            // 
            resources.ApplyResources(this.dConditionCountCaption, "dConditionCountCaption");
            this.dConditionCountCaption.Name = "dConditionCountCaption";
            // 
            // dConditionCountValue
            // 
            resources.ApplyResources(this.dConditionCountValue, "dConditionCountValue");
            this.dConditionCountValue.Name = "dConditionCountValue";
            this.dConditionCountValue.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // dConditionParameterPanel
            // 
            this.dConditionParameterPanel.Controls.Add(this.dConditionControlPanel);
            this.dConditionParameterPanel.Controls.Add(this.dConditionNumEdit1);
            this.dConditionParameterPanel.Controls.Add(this.dConditionNumEdit2);
            this.dConditionParameterPanel.Controls.Add(this.dConditionNumEdit3);
            this.dConditionParameterPanel.Controls.Add(this.dConditionNumEdit4);
            resources.ApplyResources(this.dConditionParameterPanel, "dConditionParameterPanel");
            this.dConditionParameterPanel.Name = "dConditionParameterPanel";
            // 
            // dConditionControlPanel
            // 
            this.dConditionControlPanel.Controls.Add(this.dCondCtrlCancel);
            this.dConditionControlPanel.Controls.Add(this.dCondCtrlDecision);
            this.dConditionControlPanel.Controls.Add(this.dCondCtrlEdit);
            resources.ApplyResources(this.dConditionControlPanel, "dConditionControlPanel");
            this.dConditionControlPanel.Name = "dConditionControlPanel";
            // 
            // dCondCtrlCancel
            // 
            resources.ApplyResources(this.dCondCtrlCancel, "dCondCtrlCancel");
            this.dCondCtrlCancel.Name = "dCondCtrlCancel";
            this.dCondCtrlCancel.UseVisualStyleBackColor = true;
            // 
            // dCondCtrlDecision
            // 
            resources.ApplyResources(this.dCondCtrlDecision, "dCondCtrlDecision");
            this.dCondCtrlDecision.Name = "dCondCtrlDecision";
            this.dCondCtrlDecision.UseVisualStyleBackColor = true;
            // 
            // dCondCtrlEdit
            // 
            resources.ApplyResources(this.dCondCtrlEdit, "dCondCtrlEdit");
            this.dCondCtrlEdit.Name = "dCondCtrlEdit";
            this.dCondCtrlEdit.UseVisualStyleBackColor = true;
            // 
            // dConditionNumEdit1
            // 
            resources.ApplyResources(this.dConditionNumEdit1, "dConditionNumEdit1");
            this.dConditionNumEdit1.InfoEnabled = true;
            this.dConditionNumEdit1.InfoVisible = true;
            this.dConditionNumEdit1.LinkEnabled = true;
            this.dConditionNumEdit1.Name = "dConditionNumEdit1";
            this.dConditionNumEdit1.NameAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.dConditionNumEdit1.RangeVisible = false;
            this.dConditionNumEdit1.ValueEnabled = true;
            this.dConditionNumEdit1.ValueWidth = 140;
            // 
            // dConditionNumEdit2
            // 
            resources.ApplyResources(this.dConditionNumEdit2, "dConditionNumEdit2");
            this.dConditionNumEdit2.InfoEnabled = true;
            this.dConditionNumEdit2.InfoVisible = true;
            this.dConditionNumEdit2.LinkEnabled = true;
            this.dConditionNumEdit2.Name = "dConditionNumEdit2";
            this.dConditionNumEdit2.NameAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.dConditionNumEdit2.RangeVisible = false;
            this.dConditionNumEdit2.ValueEnabled = true;
            this.dConditionNumEdit2.ValueWidth = 140;
            // 
            // dConditionNumEdit3
            // 
            resources.ApplyResources(this.dConditionNumEdit3, "dConditionNumEdit3");
            this.dConditionNumEdit3.InfoEnabled = true;
            this.dConditionNumEdit3.InfoVisible = true;
            this.dConditionNumEdit3.LinkEnabled = true;
            this.dConditionNumEdit3.Name = "dConditionNumEdit3";
            this.dConditionNumEdit3.NameAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.dConditionNumEdit3.RangeVisible = false;
            this.dConditionNumEdit3.ValueEnabled = true;
            this.dConditionNumEdit3.ValueWidth = 140;
            // 
            // dConditionNumEdit4
            // 
            resources.ApplyResources(this.dConditionNumEdit4, "dConditionNumEdit4");
            this.dConditionNumEdit4.InfoEnabled = true;
            this.dConditionNumEdit4.InfoVisible = true;
            this.dConditionNumEdit4.LinkEnabled = true;
            this.dConditionNumEdit4.Name = "dConditionNumEdit4";
            this.dConditionNumEdit4.NameAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.dConditionNumEdit4.RangeVisible = false;
            this.dConditionNumEdit4.ValueEnabled = true;
            this.dConditionNumEdit4.ValueWidth = 140;
            // 
            // dMeasureGroup
            // 
            resources.ApplyResources(this.dMeasureGroup, "dMeasureGroup");
            this.dMeasureGroup.Controls.Add(this.dMeasureInatiaCandidateUnit);
            this.dMeasureGroup.Controls.Add(this.dMeasureInatiaCandidateValue);
            this.dMeasureGroup.Controls.Add(this.dMeasureInatiaCandidateCaption);
            this.dMeasureGroup.Controls.Add(this.dMeasureInatiaLatch);
            this.dMeasureGroup.Controls.Add(this.dMeasureInatiaHistRangeMin);
            this.dMeasureGroup.Controls.Add(this.dMeasureInatiaHistRangeMax);
            this.dMeasureGroup.Controls.Add(this.dMeasureInatiaHistValue);
            this.dMeasureGroup.Controls.Add(this.dMeasureInatiaHistCaption);
            this.dMeasureGroup.Controls.Add(this.dMeasureInatiaUnit);
            this.dMeasureGroup.Controls.Add(this.dMeasureInatiaValue);
            this.dMeasureGroup.Controls.Add(this.dMeasureInatiaCaption);
            this.dMeasureGroup.Controls.Add(this.dMeasureCountValue);
            this.dMeasureGroup.Controls.Add(this.dMeasureCountCaption);
            this.dMeasureGroup.Controls.Add(this.dMeasureStop);
            this.dMeasureGroup.Controls.Add(this.dMeasureStart);
            this.dMeasureGroup.Controls.Add(this.dMeasureServoOff);
            this.dMeasureGroup.Controls.Add(this.dMeasureServoOn);
            this.dMeasureGroup.Name = "dMeasureGroup";
            this.dMeasureGroup.TabStop = false;
            // 
            // dMeasureInatiaCandidateUnit
            // 
            resources.ApplyResources(this.dMeasureInatiaCandidateUnit, "dMeasureInatiaCandidateUnit");
            this.dMeasureInatiaCandidateUnit.Name = "dMeasureInatiaCandidateUnit";
            // 
            // dMeasureInatiaCandidateValue
            // 
            this.dMeasureInatiaCandidateValue.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.dMeasureInatiaCandidateValue, "dMeasureInatiaCandidateValue");
            this.dMeasureInatiaCandidateValue.Name = "dMeasureInatiaCandidateValue";
            // 
            // dMeasureInatiaCandidateCaption
            // 
            resources.ApplyResources(this.dMeasureInatiaCandidateCaption, "dMeasureInatiaCandidateCaption");
            this.dMeasureInatiaCandidateCaption.Name = "dMeasureInatiaCandidateCaption";
            // 
            // dMeasureInatiaLatch
            // 
            resources.ApplyResources(this.dMeasureInatiaLatch, "dMeasureInatiaLatch");
            this.dMeasureInatiaLatch.Image = global::CalvaVik.SetupSystem.SS01050.Properties.Resources.Icon_LatchInatia;
            this.dMeasureInatiaLatch.Name = "dMeasureInatiaLatch";
            this.dMeasureInatiaLatch.UseVisualStyleBackColor = true;
            // 
            // dMeasureInatiaHistRangeMin
            // 
            this.dMeasureInatiaHistRangeMin.AutoEllipsis = true;
            resources.ApplyResources(this.dMeasureInatiaHistRangeMin, "dMeasureInatiaHistRangeMin");
            this.dMeasureInatiaHistRangeMin.Name = "dMeasureInatiaHistRangeMin";
            // 
            // dMeasureInatiaHistRangeMax
            // 
            this.dMeasureInatiaHistRangeMax.AutoEllipsis = true;
            resources.ApplyResources(this.dMeasureInatiaHistRangeMax, "dMeasureInatiaHistRangeMax");
            this.dMeasureInatiaHistRangeMax.Name = "dMeasureInatiaHistRangeMax";
            // 
            // dMeasureInatiaHistValue
            // 
            this.dMeasureInatiaHistValue.GraphAutoScale = CalvaVik.SetupSystem.SS00100.Control.HistoryGraph.GraphAutoScaleMode.RangeScale;
            this.dMeasureInatiaHistValue.GraphScaleRanges = new decimal[] {
        100m,
        500m,
        1000m,
        5000m,
        20000m};
            resources.ApplyResources(this.dMeasureInatiaHistValue, "dMeasureInatiaHistValue");
            this.dMeasureInatiaHistValue.Name = "dMeasureInatiaHistValue";
            // 
            // dMeasureInatiaHistCaption
            // 
            resources.ApplyResources(this.dMeasureInatiaHistCaption, "dMeasureInatiaHistCaption");
            this.dMeasureInatiaHistCaption.Name = "dMeasureInatiaHistCaption";
            // 
            // dMeasureInatiaUnit
            // 
            resources.ApplyResources(this.dMeasureInatiaUnit, "dMeasureInatiaUnit");
            this.dMeasureInatiaUnit.Name = "dMeasureInatiaUnit";
            // 
            // dMeasureInatiaValue
            // 
            this.dMeasureInatiaValue.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.dMeasureInatiaValue, "dMeasureInatiaValue");
            this.dMeasureInatiaValue.Name = "dMeasureInatiaValue";
            // 
            // dMeasureInatiaCaption
            // 
            resources.ApplyResources(this.dMeasureInatiaCaption, "dMeasureInatiaCaption");
            this.dMeasureInatiaCaption.Name = "dMeasureInatiaCaption";
            // 
            // dMeasureCountValue
            // 
            this.dMeasureCountValue.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.dMeasureCountValue, "dMeasureCountValue");
            this.dMeasureCountValue.Name = "dMeasureCountValue";
            // 
            // dMeasureCountCaption
            // 
            resources.ApplyResources(this.dMeasureCountCaption, "dMeasureCountCaption");
            this.dMeasureCountCaption.Name = "dMeasureCountCaption";
            // 
            // dMeasureStop
            // 
            resources.ApplyResources(this.dMeasureStop, "dMeasureStop");
            this.dMeasureStop.ForeColor = System.Drawing.Color.White;
            this.dMeasureStop.Image = global::CalvaVik.SetupSystem.SS01050.Properties.Resources.ButtonFace_Stop;
            this.dMeasureStop.Name = "dMeasureStop";
            this.dMeasureStop.UseVisualStyleBackColor = false;
            // 
            // dMeasureStart
            // 
            resources.ApplyResources(this.dMeasureStart, "dMeasureStart");
            this.dMeasureStart.AutoCheck = false;
            this.dMeasureStart.Name = "dMeasureStart";
            this.dMeasureStart.UseVisualStyleBackColor = true;
            // 
            // dMeasureServoOff
            // 
            resources.ApplyResources(this.dMeasureServoOff, "dMeasureServoOff");
            this.dMeasureServoOff.Checked = true;
            this.dMeasureServoOff.Name = "dMeasureServoOff";
            this.dMeasureServoOff.TabStop = true;
            this.dMeasureServoOff.UseVisualStyleBackColor = true;
            // 
            // dMeasureServoOn
            // 
            resources.ApplyResources(this.dMeasureServoOn, "dMeasureServoOn");
            this.dMeasureServoOn.Name = "dMeasureServoOn";
            this.dMeasureServoOn.UseVisualStyleBackColor = true;
            // 
            // dAcceptInatia
            // 
            resources.ApplyResources(this.dAcceptInatia, "dAcceptInatia");
            this.dAcceptInatia.Name = "dAcceptInatia";
            this.dAcceptInatia.UseVisualStyleBackColor = true;
            // 
            // dMeasureInatiaInfo
            // 
            this.dMeasureInatiaInfo.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            this.dMeasureInatiaInfo.FlatAppearance.BorderSize = 0;
            this.dMeasureInatiaInfo.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.ActiveCaption;
            this.dMeasureInatiaInfo.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.GradientActiveCaption;
            resources.ApplyResources(this.dMeasureInatiaInfo, "dMeasureInatiaInfo");
            this.dMeasureInatiaInfo.Name = "dMeasureInatiaInfo";
            this.dMeasureInatiaInfo.UseVisualStyleBackColor = true;
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "MeasureInatia";
            this.pnlBase.ResumeLayout(false);
            this.dConditionGroup.ResumeLayout(false);
            this.dConditionOptionPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dConditionRestTimeValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dConditionCountValue)).EndInit();
            this.dConditionParameterPanel.ResumeLayout(false);
            this.dConditionControlPanel.ResumeLayout(false);
            this.dMeasureGroup.ResumeLayout(false);
            this.ResumeLayout(false);

		}

		#endregion

		/// <summary>フォーム題目の <see cref="Label"/>。</summary>
		private Label dTopCaption;
		/// <summary>条件設定のグループボックスの <see cref="GroupBox"/>。</summary>
		private GroupBox dConditionGroup;
		/// <summary>休止時間の単位表示の <see cref="Label"/>。</summary>
		private Label dConditionRestTimeUnit;
		/// <summary>休止時間の項目名の <see cref="Label"/>。</summary>
		private Label dConditionRestTimeCaption;
		/// <summary>休止時間を入力できる <see cref="NumericUpDown"/>。</summary>
		private NumericUpDown dConditionRestTimeValue;
		/// <summary>回数の項目名の <see cref="Label"/>。</summary>
		private Label dConditionCountCaption;
		/// <summary>回数を入力できる <see cref="NumericUpDown"/>。</summary>
		private NumericUpDown dConditionCountValue;
		/// <summary>指令の <see cref="ComboBox"/>。</summary>
		private ComboBox dConditionCommandValue;
		/// <summary>指令の項目名の <see cref="Label"/>。</summary>
		private Label dConditionCommandCaption;
		/// <summary>条件設定の操作ボタン部の <see cref="Panel"/>。</summary>
		private Panel dConditionControlPanel;
		/// <summary>条件値設定 1 の <see cref="NumberParameterEdit"/>。</summary>
		private NumberParameterEdit dConditionNumEdit1;
		/// <summary>条件値設定 4 の <see cref="NumberParameterEdit"/>。</summary>
		private NumberParameterEdit dConditionNumEdit4;
		/// <summary>条件値設定 3 の <see cref="NumberParameterEdit"/>。</summary>
		private NumberParameterEdit dConditionNumEdit3;
		/// <summary>条件値設定 2 の <see cref="NumberParameterEdit"/>。</summary>
		private NumberParameterEdit dConditionNumEdit2;
		/// <summary>計測値のグループボックスの <see cref="GroupBox"/>。</summary>
		private GroupBox dMeasureGroup;
		/// <summary>慣性モーメント推移の項目名の <see cref="Label"/>。</summary>
		private Label dMeasureInatiaHistCaption;
		/// <summary>慣性モーメント計測値の単位表示の <see cref="Label"/>。</summary>
		private Label dMeasureInatiaUnit;
		/// <summary>慣性モーメント計測値を表示する <see cref="Label"/>。</summary>
		private Label dMeasureInatiaValue;
		/// <summary>慣性モーメント計測値の項目名の <see cref="Label"/>。</summary>
		private Label dMeasureInatiaCaption;
		/// <summary>計測回数の値を表示する <see cref="Label"/>。</summary>
		private Label dMeasureCountValue;
		/// <summary>計測回数の項目名の <see cref="Label"/>。</summary>
		private Label dMeasureCountCaption;
		/// <summary>慣性モーメント値を受理するボタンの <see cref="Button"/>。</summary>
		private Button dAcceptInatia;
		/// <summary>慣性モーメント値を定期取得する <see cref="AppAddrInfoParamMonitor"/>。</summary>
		private AppAddrInfoParamMonitor dParamMonitor;
		/// <summary>条件編集ボタンの <see cref="Button"/>。</summary>
		private Button dCondCtrlEdit;
		/// <summary>条件編集取消ボタンの <see cref="Button"/>。</summary>
		private Button dCondCtrlCancel;
		/// <summary>条件編集完了ボタンの <see cref="Button"/>。</summary>
		private Button dCondCtrlDecision;
		/// <summary>SERVO ON 操作ボタンの <see cref="RadioButton"/>。</summary>
		private RadioButton dMeasureServoOn;
		/// <summary>停止ボタンの <see cref="Button"/>。</summary>
		private Button dMeasureStop;
		/// <summary>SERVO OFF 操作ボタンの <see cref="RadioButton"/>。</summary>
		private RadioButton dMeasureServoOff;
		/// <summary>開始ボタンの <see cref="CheckBox"/>。</summary>
		private CheckBox dMeasureStart;
		/// <summary>条件設定の編集パネルの <see cref="Panel"/>。</summary>
		private Panel dConditionParameterPanel;
		/// <summary>ツールチップの <see cref="ToolTip"/>。</summary>
		private ToolTip dToolTip;
		/// <summary>条件設定部の区切り線の <see cref="Label"/>。</summary>
		private Label dConditionSeparator;
		/// <summary>回数項目などの編集パネルの <see cref="Panel"/>。</summary>
		private Panel dConditionOptionPanel;
		/// <summary>慣性モーメント値推移を表示する <see cref="HistoryGraph"/>。</summary>
		private HistoryGraph dMeasureInatiaHistValue;
		/// <summary>慣性モーメント値推移グラフの最小値表示の <see cref="Label"/>。</summary>
		private Label dMeasureInatiaHistRangeMin;
		/// <summary>慣性モーメント値推移グラフの最大値表示の <see cref="Label"/>。</summary>
		private Label dMeasureInatiaHistRangeMax;
		/// <summary>慣性モーメント記憶の <see cref="Button"/>。</summary>
		private Button dMeasureInatiaLatch;
		/// <summary>慣性モーメント記憶処理の値の単位表示の <see cref="Label"/>。</summary>
		private Label dMeasureInatiaCandidateUnit;
		/// <summary>慣性モーメント記憶処理の値を表示する <see cref="Label"/>。</summary>
		private Label dMeasureInatiaCandidateValue;
		/// <summary>慣性モーメント記憶処理の項目名の <see cref="Label"/>。</summary>
		private Label dMeasureInatiaCandidateCaption;
		/// <summary>慣性モーメント推定値の機能説明を開くボタンの <see cref="LargeHelpButton"/>。</summary>
		private LargeHelpButton dMeasureInatiaInfo;
	}
}
