/*
 * Lays out a borderless print image of one measurement: header text, cursor readouts, margin
 * controls, a side thumbnail and a frequency graph. The constructor copies an SS06300ClsPrintInfo
 * into these controls and rebuilds the graph from the source graph. PrePrint must come next. It
 * briefly shows the form at full panel size, copies the graph's on-screen pixels into a bitmap
 * with BitBlt, then swaps the live graph for a picture box holding that bitmap and shrinks the
 * form back to empty. PrintControl then hands out the main panel for output.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace CalvaVik.SetupSystem.SS06300.PrintManager {
	/// <summary>
	/// 印刷用イメージ画面
	/// </summary>
	internal class FrmPrintImage : Form {
		
		/// <summary> BitBltのラスタオペレーション（コピー） </summary>
		private const uint SRCCOPY = 0x00CC0020;

		/// <summary> パネルサイズ </summary>
		private Size PnlDefaultSize = new Size(1131, 800);
		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="pinfo"></param>
		/// <param name="container"></param>
		internal FrmPrintImage( SS06300ClsPrintInfo pinfo, ScreenMain.ContainerSystemAnalysis container ) {
			this.Size = Size.Empty;

			InitializeComponent();

			ScreenMain.UserControlWithContainer.SetContainerAllControls( this, container );

			// The size is cleared again after designer setup because applying resources to the
			// form may assign one. The form then stays shrunk until PrePrint enlarges it.
			this.Size = Size.Empty;
			// These two entries override the designer's Lime and Yellow swatches, so TCursorColors
			// needs at least two entries.
			dGrpCursor1_Color.BackColor = SS00070.ApplicationSettingsManager.Instance.TCursorColors[0];
			dGrpCursor2_Color.BackColor = SS00070.ApplicationSettingsManager.Instance.TCursorColors[1];
	
			// The graph is left live here, with ctrlGraph visible and picGraph hidden, until
			// PrePrint replaces it with a snapshot.
			SetControls( pinfo );
		}

		public void PrePrint() {
			// 少し大きめに表示しないとグラフ幅が正確に取れないので
			StartPosition = FormStartPosition.Manual;
			// The form is placed at the screen origin so the whole 1131x800 panel can be on screen
			// when its pixels are copied. That size matches pnlMain's fixed minimum and maximum.
			this.Location = new Point( 0, 0 );
			pnlMain.Size = PnlDefaultSize;

			Show();

			// The finally block shrinks the form and swaps in picGraph even if the capture throws.
			// In that case picGraph is shown with no image and the exception still propagates.
			try {
				this.Size = PnlDefaultSize;
				// Update forces pending paints so the graph is drawn on screen before BitBlt reads
				// it. Without it, the copy could pick up unpainted pixels.
				this.Update();
				Bitmap panelScreenShot = Get_Image( ctrlGraph );
				picGraph.Image = panelScreenShot;
			} finally {
				this.Size = Size.Empty;
				// From here on the printout shows a fixed bitmap, so it no longer depends on the
				// live graph redrawing at the shrunk form size.
				ctrlGraph.Visible = false;
				picGraph.Visible = true;
			}

			// サムネイル表示更新
			ctrlPrintImageSide.UpdateDisplay();

			// コントロールのフォーカス情報はクリアしとく
			this.ActiveControl = null;
			// This repaint follows the thumbnail update and the focus clear, so neither a stale
			// thumbnail nor a focus cue stays in the panel that is handed out for output.
			this.Update();

		}

		// 指定されたコントロールの表示内容をBitmapに転送して取得する
		static private Bitmap Get_Image( Control target ) {
			// target表示状態でのDCを取得するため先にCreateGraphicsする
			Graphics g = target.CreateGraphics();

			// 保持用イメージ生成
			Bitmap bmp = new Bitmap( target.Width, target.Height, g );
			// The bitmap takes the target's full Width and Height, but only the client rectangle
			// is copied into it. Any border area stays blank.
			Graphics g2 = Graphics.FromImage( bmp );

			// DCの取得
			IntPtr hdc1 = g.GetHdc();
			// Both device contexts stay held until the copy is done and must be released before
			// either Graphics object is drawn with again.
			IntPtr hdc2 = g2.GetHdc();

			// 本体より転送
			BitBlt( hdc2, 0, 0, target.ClientRectangle.Width, target.ClientRectangle.Height, hdc1, 0, 0, SRCCOPY );

			// 後始末
			g.ReleaseHdc( hdc1 );
			g2.ReleaseHdc( hdc2 );

			// The caller owns the returned bitmap; PrePrint hands it to picGraph.Image.
			return bmp;
		}

		/// <summary>
		/// 出力区分
		/// </summary>
		internal enum PrintType {
			/// <summary>
			/// プレビュー
			/// </summary>
			Preview,
			/// <summary>
			/// 印刷
			/// </summary>
			Print,
			/// <summary>
			/// クリップボード
			/// </summary>
			ClipBord
		}

		internal Control PrintControl( PrintType type ) {
			// The type is not checked: preview, print and clipboard all get the same fixed-size
			// main panel.
			return pnlMain;
		}

		protected override void OnLoad(EventArgs e) {
			base.OnLoad(e);

			if (!this.DesignMode) {
				// Fonts are reset only at run time, leaving the designer view untouched.
				SS00001.Extensions.ControlExtension.ResetFontFamilyKnowns( this );
			}
		}

		/// <summary>
		/// OnShown - event
		/// </summary>
		/// <param name="e"></param>
		protected override void OnShown(EventArgs e) {
			base.OnShown(e);
		}

		/// <summary>
		/// 印刷情報を画面に設定
		/// </summary>
		/// <param name="pinfo">印刷情報</param>
		private void SetControls( SS06300ClsPrintInfo pinfo ) {
			lblTitle.Text = pinfo.Title;

			txtAmpID.Text = pinfo.AmpID;
			txtMotorID.Text = pinfo.MotorID;
			// The "G" format gives the current culture's short date followed by its long time.
			txtSaveDate.Text = pinfo.MeasureDate.ToString( "G" );
			txtComment.Text = pinfo.Comment;
			txtControlNo.Text = pinfo.CtrlNo;

			ctrlPrintImageSide.SetDisplayData( pinfo );		

			// マージン系
			grpGainFreqMargin.Controls.Clear();
			// Clear removes the designer's two margin placeholders, and the supplied controls take
			// their place. Adding a control to this group removes it from its previous parent.
			// That is why each one is forced to 300x47 here, whatever size the other screen gave
			// it.
			foreach (Control control in pinfo.CtrlMeasureMargin) {
				control.Width = 300;	// 他画面と共有しているので強制的に、、、
				control.Height = 47;
				grpGainFreqMargin.Controls.Add( control );
			}

			dGrpCursor.Checked = pinfo.AxisTCursor;
			dGrpCursor1_FreqValue.Text = pinfo.T1Hz;
			dGrpCursor1_GainValue.Text = pinfo.T1Gain;
			dGrpCursor1_PhaseValue.Text = pinfo.T1Phase;
			dGrpCursor2_FreqValue.Text = pinfo.T2Hz;
			dGrpCursor2_GainValue.Text = pinfo.T2Gain;
			dGrpCursor2_PhaseValue.Text = pinfo.T2Phase;
			// The torque-limit boxes are filled and shown only when the source graph shows its
			// torque-limit scale. Otherwise they are hidden with their text untouched.
			if (pinfo.Graph.VisibleTorqueLimit) {
				dGrpCursor1_TorqueLimit.Text = pinfo.T1TorqueLimit;
				dGrpCursor1_TorqueLimit.Visible = true;
				dGrpCursor2_TorqueLimit.Text = pinfo.T2TorqueLimit;
				dGrpCursor2_TorqueLimit.Visible = true;
			} else {
				dGrpCursor1_TorqueLimit.Visible = false;
				dGrpCursor2_TorqueLimit.Visible = false;
			}

			setGraphInformation( pinfo.Graph );

			// For example, a group 100 high with top and bottom padding of 5 each gives 110.
			// Against the cursor panel's minimum of 100, pnlMeasData becomes 110.
			int height = grpGainFreqMargin.Height + pnlGainFreqMargin.Padding.Bottom + pnlGainFreqMargin.Padding.Top;
			pnlMeasData.Height = Math.Max( pnlABCursor.Height, height );
		}

		/// <summary>
		/// グラフ情報設定
		/// </summary>
		private void setGraphInformation( Graph.GraphSystemAnalysis srcGraph ) {
			SS00070.ApplicationSettingsManager settings = SS00070.ApplicationSettingsManager.Instance;
			// Everything up to Resume is applied while the graph is suspended. InitControls and
			// Clear first wipe any earlier state, and then every display setting is copied from
			// the source graph.
			ctrlGraph.Suspend();
			ctrlGraph.InitControls();
			ctrlGraph.Clear();
			ctrlGraph.SetColor( settings.SysAnalisysGainColor, settings.SysAnalisysPhaseColor );
			ctrlGraph.Range = srcGraph.Range;
			ctrlGraph.Offset = srcGraph.Offset;
			ctrlGraph.IsCloseVisible = srcGraph.IsCloseVisible;
			ctrlGraph.T1Visible = srcGraph.T1Visible;
			ctrlGraph.T2Visible = srcGraph.T2Visible;
			ctrlGraph.T1Point = srcGraph.T1Point;
			ctrlGraph.T2Point = srcGraph.T2Point;
			ctrlGraph.T1Color = srcGraph.T1Color;
			ctrlGraph.T2Color = srcGraph.T2Color;
			ctrlGraph.SetDisplayFreqRange( srcGraph.DisplayFreqMin, srcGraph.DisplayFreqMax );
			ctrlGraph.MarkerVisible = srcGraph.MarkerVisible;
			ctrlGraph.GainMarkerSize = srcGraph.GainMarkerSize;
			ctrlGraph.PhaseMarkerSize = srcGraph.PhaseMarkerSize;
			ctrlGraph.FrequencyMarker = srcGraph.FrequencyMarker;
			ctrlGraph.SetMarkerPos( srcGraph.GetMarkerPos() );
			ctrlGraph.SwitchPhaseScale( srcGraph.IsPhaseScale0_360 );
			ctrlGraph.SetVisibleScaleTorqueLimit( srcGraph.VisibleTorqueLimit, 1 );

			Dictionary<int, Graph.GraphAnalysis.InfoGraphData> graphdatas = srcGraph.GetGraphDatas();
			foreach (KeyValuePair<int, Graph.GraphAnalysis.InfoGraphData> kv in graphdatas) {
				// Each data set keeps its key from the source dictionary, so the series numbering
				// matches the source graph.
				ctrlGraph.AddGraphData( kv.Key, kv.Value.Datas );
			}

			ctrlGraph.ForemostGraph = srcGraph.ForemostGraph;

			ctrlGraph.Resume();
			// This is the reverse of the swap PrePrint makes after its capture.
			ctrlGraph.Visible = true;
			picGraph.Visible = false;
		}

		
		/// <summary>
		/// The gdi32 block transfer used by Get_Image. Its return value is ignored there.
		/// </summary>
		[DllImport( "gdi32.dll" )]
		private static extern long BitBlt( IntPtr hdcDest, int nXDest, int nYDest, int nWidth, int nHeight, IntPtr hdcSrc, int nXSrc, int nYSrc, uint dwRop );

		protected override void Dispose( bool disposing ) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code

		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( FrmPrintImage ) );
			this.pnlMain = new System.Windows.Forms.Panel();
			this.pnlGraph = new System.Windows.Forms.Panel();
			this.grpGraph = new System.Windows.Forms.GroupBox();
			this.picGraph = new System.Windows.Forms.PictureBox();
			this.ctrlGraph = new Graph.GraphSystemAnalysis();
			this.pnlMeasData = new System.Windows.Forms.Panel();
			this.pnlABCursor = new System.Windows.Forms.Panel();
			this.dGraphOperateGroup = new System.Windows.Forms.GroupBox();
			this.dGrpCursor2_TorqueLimit = new System.Windows.Forms.TextBox();
			this.dGrpCursor2_PhaseUnit = new System.Windows.Forms.Label();
			this.dGrpCursor2_PhaseValue = new System.Windows.Forms.TextBox();
			this.dGrpCursor2_GainUnit = new System.Windows.Forms.Label();
			this.dGrpCursor2_GainValue = new System.Windows.Forms.TextBox();
			this.dGrpCursor2_FreqUnit = new System.Windows.Forms.Label();
			this.dGrpCursor2_FreqValue = new System.Windows.Forms.TextBox();
			this.dGrpCursor2_Caption = new System.Windows.Forms.Label();
			this.dGrpCursor2_Color = new System.Windows.Forms.Label();
			this.dGrpCursor1_TorqueLimit = new System.Windows.Forms.TextBox();
			this.dGrpCursor1_PhaseUnit = new System.Windows.Forms.Label();
			this.dGrpCursor1_PhaseValue = new System.Windows.Forms.TextBox();
			this.dGrpCursor1_GainUnit = new System.Windows.Forms.Label();
			this.dGrpCursor1_GainValue = new System.Windows.Forms.TextBox();
			this.dGrpCursor1_FreqUnit = new System.Windows.Forms.Label();
			this.dGrpCursor1_FreqValue = new System.Windows.Forms.TextBox();
			this.dGrpCursor1_Caption = new System.Windows.Forms.Label();
			this.dGrpCursor1_Color = new System.Windows.Forms.Label();
			this.dGrpCursor = new System.Windows.Forms.CheckBox();
			this.pnlGainFreqMargin = new System.Windows.Forms.Panel();
			this.grpGainFreqMargin = new System.Windows.Forms.GroupBox();
			this.ctrlMeasureMarginUnitOpen2 = new ScreenMain.CtrlMeasureMarginUnitOpen();
			this.ctrlMeasureMarginUnitOpen1 = new ScreenMain.CtrlMeasureMarginUnitOpen();
			this.pnlComment = new System.Windows.Forms.Panel();
			this.grpComment = new System.Windows.Forms.GroupBox();
			this.txtComment = new System.Windows.Forms.TextBox();
			this.pnlParameters = new System.Windows.Forms.Panel();
			this.ctrlPrintImageSide = new CtrlPrintImageSide();
			this.pnlHeader = new System.Windows.Forms.Panel();
			this.pnlTitle = new System.Windows.Forms.Panel();
			this.lblTitle = new System.Windows.Forms.Label();
			this.pnlModelNo = new System.Windows.Forms.Panel();
			this.grpAmpMotorInfo = new System.Windows.Forms.GroupBox();
			this.txtMotorID = new System.Windows.Forms.TextBox();
			this.txtAmpID = new System.Windows.Forms.TextBox();
			this.txtModelTitle = new System.Windows.Forms.Label();
			this.pnlControlNo = new System.Windows.Forms.Panel();
			this.grpControlNo = new System.Windows.Forms.GroupBox();
			this.txtControlNo = new System.Windows.Forms.TextBox();
			this.lblControlNoTitle = new System.Windows.Forms.Label();
			this.pnlSaveDate = new System.Windows.Forms.Panel();
			this.grpSaveDate = new System.Windows.Forms.GroupBox();
			this.txtSaveDate = new System.Windows.Forms.TextBox();
			this.txtDateTitle = new System.Windows.Forms.Label();
			this.pnlMain.SuspendLayout();
			this.pnlGraph.SuspendLayout();
			this.grpGraph.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)( this.picGraph )).BeginInit();
			this.pnlMeasData.SuspendLayout();
			this.pnlABCursor.SuspendLayout();
			this.dGraphOperateGroup.SuspendLayout();
			this.pnlGainFreqMargin.SuspendLayout();
			this.grpGainFreqMargin.SuspendLayout();
			this.pnlComment.SuspendLayout();
			this.grpComment.SuspendLayout();
			this.pnlParameters.SuspendLayout();
			this.pnlHeader.SuspendLayout();
			this.pnlTitle.SuspendLayout();
			this.pnlModelNo.SuspendLayout();
			this.grpAmpMotorInfo.SuspendLayout();
			this.pnlControlNo.SuspendLayout();
			this.grpControlNo.SuspendLayout();
			this.pnlSaveDate.SuspendLayout();
			this.grpSaveDate.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnlMain
			// 
			this.pnlMain.Controls.Add( this.pnlGraph );
			this.pnlMain.Controls.Add( this.pnlMeasData );
			this.pnlMain.Controls.Add( this.pnlComment );
			this.pnlMain.Controls.Add( this.pnlParameters );
			this.pnlMain.Controls.Add( this.pnlHeader );
			resources.ApplyResources( this.pnlMain, "pnlMain" );
			this.pnlMain.MaximumSize = new System.Drawing.Size( 1131, 800 );
			this.pnlMain.MinimumSize = new System.Drawing.Size( 1131, 800 );
			this.pnlMain.Name = "pnlMain";
			// 
			// pnlGraph
			// 
			this.pnlGraph.BackColor = System.Drawing.Color.Transparent;
			this.pnlGraph.Controls.Add( this.grpGraph );
			resources.ApplyResources( this.pnlGraph, "pnlGraph" );
			this.pnlGraph.Name = "pnlGraph";
			// 
			// grpGraph
			// 
			this.grpGraph.BackColor = System.Drawing.SystemColors.Control;
			this.grpGraph.Controls.Add( this.picGraph );
			this.grpGraph.Controls.Add( this.ctrlGraph );
			resources.ApplyResources( this.grpGraph, "grpGraph" );
			this.grpGraph.Name = "grpGraph";
			this.grpGraph.TabStop = false;
			// 
			// picGraph
			// 
			resources.ApplyResources( this.picGraph, "picGraph" );
			this.picGraph.Name = "picGraph";
			this.picGraph.TabStop = false;
			// 
			// ctrlGraph
			// 
			resources.ApplyResources( this.ctrlGraph, "ctrlGraph" );
			this.ctrlGraph.ForemostGraph = 0;
			this.ctrlGraph.FrequencyMarker = null;
			this.ctrlGraph.GainMarkerSize = 5;
			this.ctrlGraph.IsCloseVisible = false;
			this.ctrlGraph.IsVisibleGain = true;
			this.ctrlGraph.IsVisiblePhase = true;
			this.ctrlGraph.MarkerVisible = false;
			this.ctrlGraph.Name = "ctrlGraph";
			this.ctrlGraph.Offset = 0;
			this.ctrlGraph.PhaseMarkerSize = 5;
			this.ctrlGraph.Range = 10;
			this.ctrlGraph.T1Color = System.Drawing.Color.LightGreen;
			this.ctrlGraph.T1Point = 0;
			this.ctrlGraph.T1Visible = false;
			this.ctrlGraph.T2Color = System.Drawing.Color.LightYellow;
			this.ctrlGraph.T2Point = 0;
			this.ctrlGraph.T2Visible = false;
			// 
			// pnlMeasData
			// 
			this.pnlMeasData.Controls.Add( this.pnlABCursor );
			this.pnlMeasData.Controls.Add( this.pnlGainFreqMargin );
			resources.ApplyResources( this.pnlMeasData, "pnlMeasData" );
			this.pnlMeasData.Name = "pnlMeasData";
			// 
			// pnlABCursor
			// 
			this.pnlABCursor.Controls.Add( this.dGraphOperateGroup );
			resources.ApplyResources( this.pnlABCursor, "pnlABCursor" );
			this.pnlABCursor.MinimumSize = new System.Drawing.Size( 0, 100 );
			this.pnlABCursor.Name = "pnlABCursor";
			// 
			// dGraphOperateGroup
			// 
			this.dGraphOperateGroup.Controls.Add( this.dGrpCursor2_TorqueLimit );
			this.dGraphOperateGroup.Controls.Add( this.dGrpCursor2_PhaseUnit );
			this.dGraphOperateGroup.Controls.Add( this.dGrpCursor2_PhaseValue );
			this.dGraphOperateGroup.Controls.Add( this.dGrpCursor2_GainUnit );
			this.dGraphOperateGroup.Controls.Add( this.dGrpCursor2_GainValue );
			this.dGraphOperateGroup.Controls.Add( this.dGrpCursor2_FreqUnit );
			this.dGraphOperateGroup.Controls.Add( this.dGrpCursor2_FreqValue );
			this.dGraphOperateGroup.Controls.Add( this.dGrpCursor2_Caption );
			this.dGraphOperateGroup.Controls.Add( this.dGrpCursor2_Color );
			this.dGraphOperateGroup.Controls.Add( this.dGrpCursor1_TorqueLimit );
			this.dGraphOperateGroup.Controls.Add( this.dGrpCursor1_PhaseUnit );
			this.dGraphOperateGroup.Controls.Add( this.dGrpCursor1_PhaseValue );
			this.dGraphOperateGroup.Controls.Add( this.dGrpCursor1_GainUnit );
			this.dGraphOperateGroup.Controls.Add( this.dGrpCursor1_GainValue );
			this.dGraphOperateGroup.Controls.Add( this.dGrpCursor1_FreqUnit );
			this.dGraphOperateGroup.Controls.Add( this.dGrpCursor1_FreqValue );
			this.dGraphOperateGroup.Controls.Add( this.dGrpCursor1_Caption );
			this.dGraphOperateGroup.Controls.Add( this.dGrpCursor1_Color );
			this.dGraphOperateGroup.Controls.Add( this.dGrpCursor );
			resources.ApplyResources( this.dGraphOperateGroup, "dGraphOperateGroup" );
			this.dGraphOperateGroup.Name = "dGraphOperateGroup";
			this.dGraphOperateGroup.TabStop = false;
			// 
			// dGrpCursor2_TorqueLimit
			// 
			this.dGrpCursor2_TorqueLimit.BackColor = System.Drawing.SystemColors.Control;
			resources.ApplyResources( this.dGrpCursor2_TorqueLimit, "dGrpCursor2_TorqueLimit" );
			this.dGrpCursor2_TorqueLimit.Name = "dGrpCursor2_TorqueLimit";
			this.dGrpCursor2_TorqueLimit.ReadOnly = true;
			// 
			// dGrpCursor2_PhaseUnit
			// 
			resources.ApplyResources( this.dGrpCursor2_PhaseUnit, "dGrpCursor2_PhaseUnit" );
			this.dGrpCursor2_PhaseUnit.Name = "dGrpCursor2_PhaseUnit";
			// 
			// dGrpCursor2_PhaseValue
			// 
			this.dGrpCursor2_PhaseValue.BackColor = System.Drawing.SystemColors.Control;
			resources.ApplyResources( this.dGrpCursor2_PhaseValue, "dGrpCursor2_PhaseValue" );
			this.dGrpCursor2_PhaseValue.Name = "dGrpCursor2_PhaseValue";
			this.dGrpCursor2_PhaseValue.ReadOnly = true;
			// 
			// dGrpCursor2_GainUnit
			// 
			resources.ApplyResources( this.dGrpCursor2_GainUnit, "dGrpCursor2_GainUnit" );
			this.dGrpCursor2_GainUnit.Name = "dGrpCursor2_GainUnit";
			// 
			// dGrpCursor2_GainValue
			// 
			this.dGrpCursor2_GainValue.BackColor = System.Drawing.SystemColors.Control;
			resources.ApplyResources( this.dGrpCursor2_GainValue, "dGrpCursor2_GainValue" );
			this.dGrpCursor2_GainValue.Name = "dGrpCursor2_GainValue";
			this.dGrpCursor2_GainValue.ReadOnly = true;
			// 
			// dGrpCursor2_FreqUnit
			// 
			resources.ApplyResources( this.dGrpCursor2_FreqUnit, "dGrpCursor2_FreqUnit" );
			this.dGrpCursor2_FreqUnit.Name = "dGrpCursor2_FreqUnit";
			// 
			// dGrpCursor2_FreqValue
			// 
			this.dGrpCursor2_FreqValue.BackColor = System.Drawing.SystemColors.Control;
			resources.ApplyResources( this.dGrpCursor2_FreqValue, "dGrpCursor2_FreqValue" );
			this.dGrpCursor2_FreqValue.Name = "dGrpCursor2_FreqValue";
			this.dGrpCursor2_FreqValue.ReadOnly = true;
			// 
			// dGrpCursor2_Caption
			// 
			resources.ApplyResources( this.dGrpCursor2_Caption, "dGrpCursor2_Caption" );
			this.dGrpCursor2_Caption.Name = "dGrpCursor2_Caption";
			// 
			// dGrpCursor2_Color
			// 
			this.dGrpCursor2_Color.BackColor = System.Drawing.Color.Yellow;
			this.dGrpCursor2_Color.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			resources.ApplyResources( this.dGrpCursor2_Color, "dGrpCursor2_Color" );
			this.dGrpCursor2_Color.Name = "dGrpCursor2_Color";
			// 
			// dGrpCursor1_TorqueLimit
			// 
			this.dGrpCursor1_TorqueLimit.BackColor = System.Drawing.SystemColors.Control;
			resources.ApplyResources( this.dGrpCursor1_TorqueLimit, "dGrpCursor1_TorqueLimit" );
			this.dGrpCursor1_TorqueLimit.Name = "dGrpCursor1_TorqueLimit";
			this.dGrpCursor1_TorqueLimit.ReadOnly = true;
			// 
			// dGrpCursor1_PhaseUnit
			// 
			resources.ApplyResources( this.dGrpCursor1_PhaseUnit, "dGrpCursor1_PhaseUnit" );
			this.dGrpCursor1_PhaseUnit.Name = "dGrpCursor1_PhaseUnit";
			// 
			// dGrpCursor1_PhaseValue
			// 
			this.dGrpCursor1_PhaseValue.BackColor = System.Drawing.SystemColors.Control;
			resources.ApplyResources( this.dGrpCursor1_PhaseValue, "dGrpCursor1_PhaseValue" );
			this.dGrpCursor1_PhaseValue.Name = "dGrpCursor1_PhaseValue";
			this.dGrpCursor1_PhaseValue.ReadOnly = true;
			// 
			// dGrpCursor1_GainUnit
			// 
			resources.ApplyResources( this.dGrpCursor1_GainUnit, "dGrpCursor1_GainUnit" );
			this.dGrpCursor1_GainUnit.Name = "dGrpCursor1_GainUnit";
			// 
			// dGrpCursor1_GainValue
			// 
			this.dGrpCursor1_GainValue.BackColor = System.Drawing.SystemColors.Control;
			resources.ApplyResources( this.dGrpCursor1_GainValue, "dGrpCursor1_GainValue" );
			this.dGrpCursor1_GainValue.Name = "dGrpCursor1_GainValue";
			this.dGrpCursor1_GainValue.ReadOnly = true;
			// 
			// dGrpCursor1_FreqUnit
			// 
			resources.ApplyResources( this.dGrpCursor1_FreqUnit, "dGrpCursor1_FreqUnit" );
			this.dGrpCursor1_FreqUnit.Name = "dGrpCursor1_FreqUnit";
			// 
			// dGrpCursor1_FreqValue
			// 
			this.dGrpCursor1_FreqValue.BackColor = System.Drawing.SystemColors.Control;
			resources.ApplyResources( this.dGrpCursor1_FreqValue, "dGrpCursor1_FreqValue" );
			this.dGrpCursor1_FreqValue.Name = "dGrpCursor1_FreqValue";
			this.dGrpCursor1_FreqValue.ReadOnly = true;
			// 
			// dGrpCursor1_Caption
			// 
			resources.ApplyResources( this.dGrpCursor1_Caption, "dGrpCursor1_Caption" );
			this.dGrpCursor1_Caption.Name = "dGrpCursor1_Caption";
			// 
			// dGrpCursor1_Color
			// 
			this.dGrpCursor1_Color.BackColor = System.Drawing.Color.Lime;
			this.dGrpCursor1_Color.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			resources.ApplyResources( this.dGrpCursor1_Color, "dGrpCursor1_Color" );
			this.dGrpCursor1_Color.Name = "dGrpCursor1_Color";
			// 
			// dGrpCursor
			// 
			resources.ApplyResources( this.dGrpCursor, "dGrpCursor" );
			this.dGrpCursor.Name = "dGrpCursor";
			this.dGrpCursor.UseVisualStyleBackColor = true;
			// 
			// pnlGainFreqMargin
			// 
			resources.ApplyResources( this.pnlGainFreqMargin, "pnlGainFreqMargin" );
			this.pnlGainFreqMargin.Controls.Add( this.grpGainFreqMargin );
			this.pnlGainFreqMargin.MaximumSize = new System.Drawing.Size( 303, 0 );
			this.pnlGainFreqMargin.MinimumSize = new System.Drawing.Size( 303, 0 );
			this.pnlGainFreqMargin.Name = "pnlGainFreqMargin";
			// 
			// grpGainFreqMargin
			// 
			resources.ApplyResources( this.grpGainFreqMargin, "grpGainFreqMargin" );
			this.grpGainFreqMargin.Controls.Add( this.ctrlMeasureMarginUnitOpen2 );
			this.grpGainFreqMargin.Controls.Add( this.ctrlMeasureMarginUnitOpen1 );
			this.grpGainFreqMargin.Name = "grpGainFreqMargin";
			this.grpGainFreqMargin.TabStop = false;
			// 
			// ctrlMeasureMarginUnitOpen2
			// 
			this.ctrlMeasureMarginUnitOpen2.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources( this.ctrlMeasureMarginUnitOpen2, "ctrlMeasureMarginUnitOpen2" );
			this.ctrlMeasureMarginUnitOpen2.GainText = "";
			this.ctrlMeasureMarginUnitOpen2.Name = "ctrlMeasureMarginUnitOpen2";
			this.ctrlMeasureMarginUnitOpen2.PhaseText = "";
			// 
			// ctrlMeasureMarginUnitOpen1
			// 
			this.ctrlMeasureMarginUnitOpen1.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources( this.ctrlMeasureMarginUnitOpen1, "ctrlMeasureMarginUnitOpen1" );
			this.ctrlMeasureMarginUnitOpen1.GainText = "";
			this.ctrlMeasureMarginUnitOpen1.Name = "ctrlMeasureMarginUnitOpen1";
			this.ctrlMeasureMarginUnitOpen1.PhaseText = "";
			// 
			// pnlComment
			// 
			this.pnlComment.Controls.Add( this.grpComment );
			resources.ApplyResources( this.pnlComment, "pnlComment" );
			this.pnlComment.Name = "pnlComment";
			// 
			// grpComment
			// 
			this.grpComment.Controls.Add( this.txtComment );
			resources.ApplyResources( this.grpComment, "grpComment" );
			this.grpComment.Name = "grpComment";
			this.grpComment.TabStop = false;
			// 
			// txtComment
			// 
			this.txtComment.BorderStyle = System.Windows.Forms.BorderStyle.None;
			resources.ApplyResources( this.txtComment, "txtComment" );
			this.txtComment.Name = "txtComment";
			// 
			// pnlParameters
			// 
			resources.ApplyResources( this.pnlParameters, "pnlParameters" );
			this.pnlParameters.Controls.Add( this.ctrlPrintImageSide );
			this.pnlParameters.Name = "pnlParameters";
			// 
			// ctrlPrintImageSide
			// 
			resources.ApplyResources( this.ctrlPrintImageSide, "ctrlPrintImageSide" );
			this.ctrlPrintImageSide.MaximumSize = new System.Drawing.Size( 0, 760 );
			this.ctrlPrintImageSide.Name = "ctrlPrintImageSide";
			// 
			// pnlHeader
			// 
			this.pnlHeader.Controls.Add( this.pnlTitle );
			this.pnlHeader.Controls.Add( this.pnlModelNo );
			this.pnlHeader.Controls.Add( this.pnlControlNo );
			this.pnlHeader.Controls.Add( this.pnlSaveDate );
			resources.ApplyResources( this.pnlHeader, "pnlHeader" );
			this.pnlHeader.Name = "pnlHeader";
			// 
			// pnlTitle
			// 
			this.pnlTitle.Controls.Add( this.lblTitle );
			resources.ApplyResources( this.pnlTitle, "pnlTitle" );
			this.pnlTitle.Name = "pnlTitle";
			// 
			// lblTitle
			// 
			resources.ApplyResources( this.lblTitle, "lblTitle" );
			this.lblTitle.Name = "lblTitle";
			// 
			// pnlModelNo
			// 
			this.pnlModelNo.Controls.Add( this.grpAmpMotorInfo );
			resources.ApplyResources( this.pnlModelNo, "pnlModelNo" );
			this.pnlModelNo.Name = "pnlModelNo";
			// 
			// grpAmpMotorInfo
			// 
			this.grpAmpMotorInfo.Controls.Add( this.txtMotorID );
			this.grpAmpMotorInfo.Controls.Add( this.txtAmpID );
			this.grpAmpMotorInfo.Controls.Add( this.txtModelTitle );
			resources.ApplyResources( this.grpAmpMotorInfo, "grpAmpMotorInfo" );
			this.grpAmpMotorInfo.Name = "grpAmpMotorInfo";
			this.grpAmpMotorInfo.TabStop = false;
			// 
			// txtMotorID
			// 
			resources.ApplyResources( this.txtMotorID, "txtMotorID" );
			this.txtMotorID.Name = "txtMotorID";
			// 
			// txtAmpID
			// 
			resources.ApplyResources( this.txtAmpID, "txtAmpID" );
			this.txtAmpID.Name = "txtAmpID";
			// 
			// txtModelTitle
			// 
			resources.ApplyResources( this.txtModelTitle, "txtModelTitle" );
			this.txtModelTitle.Name = "txtModelTitle";
			// 
			// pnlControlNo
			// 
			this.pnlControlNo.Controls.Add( this.grpControlNo );
			resources.ApplyResources( this.pnlControlNo, "pnlControlNo" );
			this.pnlControlNo.Name = "pnlControlNo";
			// 
			// grpControlNo
			// 
			this.grpControlNo.Controls.Add( this.txtControlNo );
			this.grpControlNo.Controls.Add( this.lblControlNoTitle );
			resources.ApplyResources( this.grpControlNo, "grpControlNo" );
			this.grpControlNo.Name = "grpControlNo";
			this.grpControlNo.TabStop = false;
			// 
			// txtControlNo
			// 
			resources.ApplyResources( this.txtControlNo, "txtControlNo" );
			this.txtControlNo.Name = "txtControlNo";
			// 
			// lblControlNoTitle
			// 
			resources.ApplyResources( this.lblControlNoTitle, "lblControlNoTitle" );
			this.lblControlNoTitle.Name = "lblControlNoTitle";
			// 
			// pnlSaveDate
			// 
			this.pnlSaveDate.Controls.Add( this.grpSaveDate );
			resources.ApplyResources( this.pnlSaveDate, "pnlSaveDate" );
			this.pnlSaveDate.Name = "pnlSaveDate";
			// 
			// grpSaveDate
			// 
			this.grpSaveDate.Controls.Add( this.txtSaveDate );
			this.grpSaveDate.Controls.Add( this.txtDateTitle );
			resources.ApplyResources( this.grpSaveDate, "grpSaveDate" );
			this.grpSaveDate.Name = "grpSaveDate";
			this.grpSaveDate.TabStop = false;
			// 
			// txtSaveDate
			// 
			resources.ApplyResources( this.txtSaveDate, "txtSaveDate" );
			this.txtSaveDate.Name = "txtSaveDate";
			// 
			// txtDateTitle
			// 
			resources.ApplyResources( this.txtDateTitle, "txtDateTitle" );
			this.txtDateTitle.Name = "txtDateTitle";
			// 
			// FrmPrintImage
			// 
			resources.ApplyResources( this, "$this" );
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.ControlBox = false;
			this.Controls.Add( this.pnlMain );
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "FrmPrintImage";
			this.pnlMain.ResumeLayout( false );
			this.pnlMain.PerformLayout();
			this.pnlGraph.ResumeLayout( false );
			this.grpGraph.ResumeLayout( false );
			((System.ComponentModel.ISupportInitialize)( this.picGraph )).EndInit();
			this.pnlMeasData.ResumeLayout( false );
			this.pnlMeasData.PerformLayout();
			this.pnlABCursor.ResumeLayout( false );
			this.dGraphOperateGroup.ResumeLayout( false );
			this.dGraphOperateGroup.PerformLayout();
			this.pnlGainFreqMargin.ResumeLayout( false );
			this.pnlGainFreqMargin.PerformLayout();
			this.grpGainFreqMargin.ResumeLayout( false );
			this.pnlComment.ResumeLayout( false );
			this.grpComment.ResumeLayout( false );
			this.grpComment.PerformLayout();
			this.pnlParameters.ResumeLayout( false );
			this.pnlParameters.PerformLayout();
			this.pnlHeader.ResumeLayout( false );
			this.pnlTitle.ResumeLayout( false );
			this.pnlModelNo.ResumeLayout( false );
			this.grpAmpMotorInfo.ResumeLayout( false );
			this.grpAmpMotorInfo.PerformLayout();
			this.pnlControlNo.ResumeLayout( false );
			this.grpControlNo.ResumeLayout( false );
			this.grpControlNo.PerformLayout();
			this.pnlSaveDate.ResumeLayout( false );
			this.grpSaveDate.ResumeLayout( false );
			this.grpSaveDate.PerformLayout();
			this.ResumeLayout( false );
		}

		#endregion

		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Panel pnlMain;
		private System.Windows.Forms.Panel pnlHeader;
		private System.Windows.Forms.Panel pnlTitle;
		private System.Windows.Forms.Panel pnlModelNo;
		private System.Windows.Forms.Panel pnlControlNo;
		private System.Windows.Forms.Panel pnlSaveDate;
		private System.Windows.Forms.Panel pnlParameters;
		private System.Windows.Forms.Panel pnlGraph;
		private System.Windows.Forms.Panel pnlComment;
		private System.Windows.Forms.Panel pnlMeasData;
		private System.Windows.Forms.Panel pnlGainFreqMargin;
		private System.Windows.Forms.Panel pnlABCursor;
		private System.Windows.Forms.GroupBox grpAmpMotorInfo;
		private System.Windows.Forms.TextBox txtMotorID;
		private System.Windows.Forms.TextBox txtAmpID;
		private System.Windows.Forms.Label txtModelTitle;
		private System.Windows.Forms.GroupBox grpSaveDate;
		private System.Windows.Forms.TextBox txtSaveDate;
		private System.Windows.Forms.Label txtDateTitle;
		private System.Windows.Forms.GroupBox grpControlNo;
		private System.Windows.Forms.TextBox txtControlNo;
		private System.Windows.Forms.Label lblControlNoTitle;
		private System.Windows.Forms.Label lblTitle;
		private System.Windows.Forms.GroupBox dGraphOperateGroup;
		private System.Windows.Forms.Label dGrpCursor2_PhaseUnit;
		private System.Windows.Forms.TextBox dGrpCursor2_PhaseValue;
		private System.Windows.Forms.Label dGrpCursor2_GainUnit;
		private System.Windows.Forms.TextBox dGrpCursor2_GainValue;
		private System.Windows.Forms.Label dGrpCursor2_FreqUnit;
		private System.Windows.Forms.TextBox dGrpCursor2_FreqValue;
		private System.Windows.Forms.Label dGrpCursor2_Caption;
		private System.Windows.Forms.Label dGrpCursor2_Color;
		private System.Windows.Forms.Label dGrpCursor1_PhaseUnit;
		private System.Windows.Forms.TextBox dGrpCursor1_PhaseValue;
		private System.Windows.Forms.Label dGrpCursor1_GainUnit;
		private System.Windows.Forms.TextBox dGrpCursor1_GainValue;
		private System.Windows.Forms.Label dGrpCursor1_FreqUnit;
		private System.Windows.Forms.TextBox dGrpCursor1_FreqValue;
		private System.Windows.Forms.Label dGrpCursor1_Caption;
		private System.Windows.Forms.Label dGrpCursor1_Color;
		private System.Windows.Forms.CheckBox dGrpCursor;
		private System.Windows.Forms.TextBox txtComment;
		private System.Windows.Forms.GroupBox grpGraph;
		private System.Windows.Forms.GroupBox grpComment;
		/// <summary>
		/// ctrlGraph and picGraph share grpGraph, and only one of them is visible at a time.
		/// setGraphInformation shows the live graph, and PrePrint swaps in the picture.
		/// </summary>
		private Graph.GraphSystemAnalysis ctrlGraph;
		private System.Windows.Forms.PictureBox picGraph;
		private ScreenMain.CtrlMeasureMarginUnitOpen ctrlMeasureMarginUnitOpen1;
		private CtrlPrintImageSide ctrlPrintImageSide;
		private System.Windows.Forms.GroupBox grpGainFreqMargin;
		private ScreenMain.CtrlMeasureMarginUnitOpen ctrlMeasureMarginUnitOpen2;
		private System.Windows.Forms.TextBox dGrpCursor1_TorqueLimit;
		private System.Windows.Forms.TextBox dGrpCursor2_TorqueLimit;
	}
}
