/*
 * Lets the user set notch filter frequencies for the connected axis, taking them either from the
 * graph cursor (through dSourceCursor) or from values typed per filter. InitNotchFilterParamInfo
 * builds one InfoNotchFilter per code triple found in Tbl500, adds a CtrlFilterSettingSpecify row
 * for each, reads the current values from the axis and raises
 * LetTabVisible_WhenTabControlsChanged. MakeResonanceFreqMarker matches detected resonances to
 * each filter's frequency range and stores ResoFreq and graph markers. loadNotchFilterDetectValues
 * then copies those frequencies into the rows. All of this state lives on the shared container, so
 * InitNotchFilterParamInfo must run before the refresh methods find any filters.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using CalvaVik.SetupSystem.SS00001.Extensions;
using CalvaVik.SetupSystem.SS00070;
using CalvaVik.SetupSystem.SS00080;
using CalvaVik.SetupSystem.SS00090;
using CalvaVik.SetupSystem.SS06300.Graph;
using static CalvaVik.SetupSystem.SS06300.Graph.GraphAnalysis;
using CalvaVik.SetupSystem.SS06300.Properties;

namespace CalvaVik.SetupSystem.SS06300.ScreenMain
{
	public class TabNotchFilter : UserControlWithContainer
	{
		/// <summary>
		/// Holds the three Tbl500 application codes looked up for one filter: frequency, depth and
		/// CharSelect.
		/// </summary>
		private class DBCodes
		{
			public string CodeFreq;

			public string CodeDepth;

			public string CodeCharSelect;

			public DBCodes(string freq, string depth, string charSelect)
			{
				this.CodeFreq = freq;
				this.CodeDepth = depth;
				this.CodeCharSelect = charSelect;
			}
		}

		private const DashStyle FreqMarkerStyle = DashStyle.Dash;

		/// <summary>
		/// Antiresonance markers are used only for the model pair; resonance markers are used both
		/// for notch filters and for the model pair.
		/// </summary>
		private static readonly Color FreqMarkerColor_Antiresonance = Color.LightSeaGreen;

		private static readonly Color FreqMarkerColor_Resonance = Color.Orange;

		/// <summary>
		/// Backing delegate for LetTabVisible_WhenTabControlsChanged, raised only by
		/// InitNotchFilterParamInfo.
		/// </summary>
		private EventHandler letTabVisibleWhenTabControlsChanged;

		private IContainer components;

		private Label dNotchFilterDescription;

		private Label dNotchFilterAttentionMessage;

		private Panel dNotchFilterSourceSelectPanel;

		private Button dNotchFilterSrcSpecifyLoadReso;

		private CtrlFilterSettingSourceCursor dSourceCursor;

		private RadioButton dNotchFilterSrcSelSpecify;

		private RadioButton dNotchFilterSrcSelCursor;

		private Panel dNotchFilterSpecifyControlPanel;

		private CtrlFilterSettingSpecify dNotchFilterSpecifyControl;

		private ToolTip dToolTip;

		private Panel pnlScrollNotchFileterSpecify;

		public event EventHandler LetTabVisible_WhenTabControlsChanged
		{
			// Synchronized locks the instance while the delegate is combined or removed, so
			// concurrent subscriptions do not overwrite each other.
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				this.letTabVisibleWhenTabControlsChanged = (EventHandler)Delegate.Combine(this.letTabVisibleWhenTabControlsChanged, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				this.letTabVisibleWhenTabControlsChanged = (EventHandler)Delegate.Remove(this.letTabVisibleWhenTabControlsChanged, value);
			}
		}

		public TabNotchFilter()
		{
			this.InitializeComponent();
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			// Returns before any wiring in design mode, because the wiring below dereferences the
			// container, its graph and the settings singleton.
			if (this.BelongControlDesignMode())
			{
				return;
			}
			ApplicationSettingsManager settings = ApplicationSettingsManager.Instance;
			this.container.dGraph.CursorMoved += delegate(object s, EventArgs a)
			{
				this.refreshNotchFilterCursorValue();
			};
			this.dNotchFilterSrcSpecifyLoadReso.Click += new EventHandler(this.dNotchFilterSrcSpecifyLoadReso_Click);
			this.dSourceCursor.LetAttentionMessageUpdate_WhenSrcCursorChanged += new EventHandler(this.letAttentionMessageUpdate);
			// Set before the CheckedChanged handlers are attached, so this initial check does not
			// run RefreshNotchFilterSource.
			this.dNotchFilterSrcSelCursor.Checked = true;
			this.dNotchFilterSrcSelCursor.CheckedChanged += new EventHandler(this.dNotchFilterSourceSelect_CheckedChanged);
			this.dNotchFilterSrcSelSpecify.CheckedChanged += new EventHandler(this.dNotchFilterSourceSelect_CheckedChanged);
			bool sysAnaDetectResonance = settings.SysAnaDetectResonance;
			// The load-resonance button is shown only when resonance detection is enabled in the
			// settings.
			this.dNotchFilterSrcSpecifyLoadReso.Visible = sysAnaDetectResonance;
		}

		public void InitDisplayed()
		{
			this.refreshNotchFilterCursorValue();
			this.refreshNotchFilterCursorControls();
			this.refreshNotchFilterSpecifyControls();
		}

		/// <summary>
		/// Same as InitDisplayed except that the specify rows are not refreshed.
		/// </summary>
		public void UpdateDisplayed()
		{
			this.refreshNotchFilterCursorValue();
			this.refreshNotchFilterCursorControls();
		}

		public void OnSelectTab()
		{
			// Nothing is read when there is no axis, the axis is offline, or no filters were
			// built.
			if (this.container.Axis == null || !this.container.Axis.IsConnected || !this.existNotchFilterParamInfo())
			{
				return;
			}
			// Without G1 support only the frequency is read again; depth and CharSelect keep their
			// previous values.
			bool isSupportG1 = this.container.Tbl500.IsSupportG1();
			foreach (InfoNotchFilter current in this.container.InfosNotchFilterParam)
			{
				current.CurrentValueFreq = AxisUtils.ReadParameterValue(this.container.AxisNo, current.ParamInfoFreq);
				if (isSupportG1)
				{
					current.CurrentValueDepth = AxisUtils.ReadParameterValue(this.container.AxisNo, current.ParamInfoDepth);
					current.CurrentValueCharSelect = AxisUtils.ReadParameterValue(this.container.AxisNo, current.ParamInfoCharSelect);
				}
				this.dSourceCursor.RefreshNotchFilterCurrentValue(current);
			}
		}

		private void filterCtrl_CurrentValueChanged(object sender, EventArgs e)
		{
			this.refreshNotchFilterCursorControls();
		}

		/// <summary>
		/// Setting Checked fires CheckedChanged, which enables the specify panel through
		/// RefreshNotchFilterSource, before the detected frequencies are loaded into the rows.
		/// </summary>
		public void Proc_Displayed()
		{
			ApplicationSettingsManager settings = ApplicationSettingsManager.Instance;
			if (settings.SysAnaDetectResonance && this.container.ExistInfoNotchFilterParam())
			{
				this.dNotchFilterSrcSelSpecify.Checked = true;
				this.loadNotchFilterDetectValues();
			}
		}

		public void MakeResonanceFreqMarker()
		{
			// Markers are cleared first so stale markers do not survive when nothing matches this
			// time.
			this.container.ModelFilterFreqMarkers = null;
			this.container.NotchFilterFreqMarkers = null;
			if (this.existNotchFilterParamInfo())
			{
				List<FreqMarker> list = new List<FreqMarker>();
				// The index is shared across filters, so each detected resonance is consumed at
				// most once and in order. For example, with resonances at 300, 1200 and 5000 and a
				// first filter range of 500..5000, 300 is skipped and 1200 is taken; the second
				// filter then starts at 5000.
				int num = 0;
				foreach (InfoNotchFilter current in this.container.InfosNotchFilterParam)
				{
					bool found = false;
					while (this.container.DetectedResonance.Count > num)
					{
						double resonanceFreq = this.container.DetectedResonance.Value(num).ResonanceFreq;
						int resonanceIndex = this.container.DetectedResonance.Value(num).ResonanceIndex;
						num++;
						AppAddrInfoEx paramInfoFreq = current.ParamInfoFreq;
						decimal freqMin = paramInfoFreq.MinimumValue;
						decimal freqMax = paramInfoFreq.MaximumValue;
						// Inclusive range check, with the decimal parameter limits converted to
						// double.
						if ((double)freqMin <= resonanceFreq && resonanceFreq <= (double)freqMax)
						{
							current.ResoFreq = new double?(resonanceFreq);
							list.Add(new FreqMarker(resonanceIndex, TabNotchFilter.FreqMarkerColor_Resonance, DashStyle.Dash));
							found = true;
							break;
						}
					}
					if (!found)
					{
						// Cleared so that a filter with no match does not keep a frequency from an
						// earlier detection.
						current.ResoFreq = null;
					}
				}
				if (0 < list.Count)
				{
					// The list stays null when nothing matched, and that disables the load button
					// in refreshNotchFilterSpecifyControls.
					this.container.NotchFilterFreqMarkers = list;
				}
			}
			this.container.AutoModelAntiResoFreq = null;
			this.container.AutoModelResoanceFreq = null;
			// The model pair is looked for only when both model address infos exist; a null result
			// leaves the auto frequencies and model markers null.
			if (this.container.AddrInfoModelAntiReso != null && this.container.AddrInfoModelResonance != null)
			{
				InfoResonanceData infoResonanceData = this.container.DetectedResonance.FirstOrDefault_GeMin_LeMax(this.container.AddrInfoModelResonance, this.container.AddrInfoModelAntiReso);
				if (infoResonanceData != null)
				{
					this.container.AutoModelAntiResoFreq = new double?(infoResonanceData.AntiresonanceFreq);
					this.container.AutoModelResoanceFreq = new double?(infoResonanceData.ResonanceFreq);
					this.container.ModelFilterFreqMarkers = new List<FreqMarker>();
					this.container.ModelFilterFreqMarkers.Add(new FreqMarker(infoResonanceData.AntiresonanceIndex, TabNotchFilter.FreqMarkerColor_Antiresonance, DashStyle.Dash));
					this.container.ModelFilterFreqMarkers.Add(new FreqMarker(infoResonanceData.ResonanceIndex, TabNotchFilter.FreqMarkerColor_Resonance, DashStyle.Dash));
					GraphSystemAnalysis dGraph = this.container.dGraph;
					// T1 and T2 are moved only while both are hidden and still at point 0, so
					// cursors the user has placed are not overwritten.
					if (!dGraph.T1Visible && dGraph.T1Point == 0 && !dGraph.T2Visible && dGraph.T2Point == 0)
					{
						dGraph.T1Point = infoResonanceData.AntiresonanceIndex;
						dGraph.T2Point = infoResonanceData.ResonanceIndex;
					}
				}
			}
		}

		public void InitNotchFilterParamInfo()
		{
			// Without the table, the existing filter list and rows are left as they are.
			if (this.container.Tbl500 == null)
			{
				return;
			}
			List<TabNotchFilter.DBCodes> paramDbCodes = this.getParamDbCodes();
			// Rebuilds the list and removes the old rows, so repeated calls do not stack duplicate
			// rows.
			this.container.InfosNotchFilterParam = new List<InfoNotchFilter>();
			this.dNotchFilterSpecifyControlPanel.Controls.Clear();
			foreach (TabNotchFilter.DBCodes current in paramDbCodes)
			{
				InfoNotchFilter infoNotchFilter = new InfoNotchFilter();
				// DataTable.Select filter matching application division 180, the frequency code
				// and a non-null address. Only the first matching row is used.
				DSAmpInfo.TBL_500_SetupApplicationAddressRow[] array = (DSAmpInfo.TBL_500_SetupApplicationAddressRow[])this.container.Tbl500.Select(string.Concat(new object[]
				{
					this.container.Tbl500.AppDivisionColumn,
					"='",
					180,
					"'",
					" and ",
					this.container.Tbl500.AppCodeColumn,
					" = '",
					current.CodeFreq,
					"'",
					" and ",
					this.container.Tbl500.AddressColumn,
					" IS NOT NULL"
				}));
				if (array.Length <= 0)
				{
					infoNotchFilter.ParamInfoFreq = null;
				}
				else
				{
					infoNotchFilter.ParamInfoFreq = new AppAddrInfoEx(array[0]);
				}
				array = (DSAmpInfo.TBL_500_SetupApplicationAddressRow[])this.container.Tbl500.Select(string.Concat(new object[]
				{
					this.container.Tbl500.AppDivisionColumn,
					"='",
					180,
					"'",
					" and ",
					this.container.Tbl500.AppCodeColumn,
					" = '",
					current.CodeDepth,
					"'",
					" and ",
					this.container.Tbl500.AddressColumn,
					" IS NOT NULL"
				}));
				if (array.Length <= 0)
				{
					infoNotchFilter.ParamInfoDepth = null;
				}
				else
				{
					infoNotchFilter.ParamInfoDepth = new AppAddrInfoEx(array[0]);
				}
				array = (DSAmpInfo.TBL_500_SetupApplicationAddressRow[])this.container.Tbl500.Select(string.Concat(new object[]
				{
					this.container.Tbl500.AppDivisionColumn,
					"='",
					180,
					"'",
					" and ",
					this.container.Tbl500.AppCodeColumn,
					" = '",
					current.CodeCharSelect,
					"'",
					" and ",
					this.container.Tbl500.AddressColumn,
					" IS NOT NULL"
				}));
				if (array.Length <= 0)
				{
					infoNotchFilter.ParamInfoCharSelect = null;
				}
				else
				{
					infoNotchFilter.ParamInfoCharSelect = new AppAddrInfoEx(array[0]);
				}
				bool isSupportG1 = this.container.Tbl500.IsSupportG1();
				// Without G1 support, only the frequency row is required; with G1 support, all
				// three must exist or the filter is skipped.
				if (!isSupportG1 || (infoNotchFilter.ParamInfoFreq != null && infoNotchFilter.ParamInfoDepth != null && infoNotchFilter.ParamInfoCharSelect != null))
				{
					// A filter with no frequency row gets no UI row and is not added to
					// InfosNotchFilterParam.
					if (infoNotchFilter.ParamInfoFreq != null)
					{
						CtrlFilterSettingSpecify ctrlFilterSettingSpecify = new CtrlFilterSettingSpecify();
						ctrlFilterSettingSpecify.SetContainerInstance(this.container);
						UserControlWithContainer.SetContainerAllControls(ctrlFilterSettingSpecify, this.container);
						ctrlFilterSettingSpecify.InitControls(infoNotchFilter.ParamInfoFreq.ParameterName, infoNotchFilter);
						ctrlFilterSettingSpecify.Tag = infoNotchFilter;
						ctrlFilterSettingSpecify.Dock = DockStyle.Top;
						this.dNotchFilterSpecifyControlPanel.Controls.Add(ctrlFilterSettingSpecify);
						// With DockStyle.Top, bringing each new row to the front docks it below
						// the earlier ones, so rows keep the order of getParamDbCodes.
						ctrlFilterSettingSpecify.BringToFront();
						ctrlFilterSettingSpecify.CurrentValueChanged += new EventHandler(this.filterCtrl_CurrentValueChanged);
						infoNotchFilter.Control = ctrlFilterSettingSpecify;
						this.container.InfosNotchFilterParam.Add(infoNotchFilter);
						// The panel height grows with the row count. For example, 3 rows of height
						// 30 with top and bottom padding of 2 give 3 × 34 = 102.
						this.dNotchFilterSpecifyControlPanel.Height = this.dNotchFilterSpecifyControlPanel.Controls.Count * (ctrlFilterSettingSpecify.Height + ctrlFilterSettingSpecify.Padding.Top + ctrlFilterSettingSpecify.Padding.Bottom);
					}
				}
			}
			// Runs after the list is complete, so every added filter gets its current values read
			// from the axis.
			this.loadNotchFilterParam();
			if (0 < this.container.InfosNotchFilterParam.Count)
			{
				this.dSourceCursor.InitControls();
				// The event fires only when at least one filter was built.
				if (this.letTabVisibleWhenTabControlsChanged != null)
				{
					this.letTabVisibleWhenTabControlsChanged(this, new EventArgs());
				}
			}
		}

		private void loadNotchFilterParam()
		{
			bool isSupportG1 = this.container.Tbl500.IsSupportG1();
			foreach (InfoNotchFilter current in this.container.InfosNotchFilterParam)
			{
				current.CurrentValueFreq = AxisUtils.ReadParameterValue(this.container.AxisNo, current.ParamInfoFreq);
				if (isSupportG1)
				{
					current.CurrentValueDepth = AxisUtils.ReadParameterValue(this.container.AxisNo, current.ParamInfoDepth);
					current.CurrentValueCharSelect = AxisUtils.ReadParameterValue(this.container.AxisNo, current.ParamInfoCharSelect);
				}
			}
		}

		private bool existNotchFilterParamInfo()
		{
			// Null-safe, because InfosNotchFilterParam stays null until InitNotchFilterParamInfo
			// has built it.
			return this.container.InfosNotchFilterParam != null && 0 < this.container.InfosNotchFilterParam.Count;
		}

		private void loadNotchFilterDetectValues()
		{
			if (!this.container.ExistInfoNotchFilterParam())
			{
				return;
			}
			foreach (InfoNotchFilter current in this.container.InfosNotchFilterParam)
			{
				// Uses the detected resonance when MakeResonanceFreqMarker found one; otherwise it
				// falls back to the parameter's standard value.
				if (current.ResoFreq.HasValue)
				{
					current.Control.InputValueFreq = (decimal)current.ResoFreq.Value;
				}
				else
				{
					current.Control.InputValueFreq = current.ParamInfoFreq.StandardValue;
				}
			}
		}

		public void RefreshNotchFilterSetting()
		{
			if (!this.container.ExistInfoNotchFilterParam())
			{
				return;
			}
			this.refreshNotchFilterCursorValue();
			this.refreshNotchFilterCursorControls();
			this.refreshNotchFilterSpecifyControls();
		}

		public void RefreshNotchFilterSource()
		{
			try
			{
				// Layout is suspended for all descendants while both sides are toggled, and the
				// finally block resumes it even if a refresh throws.
				this.SuspendLayoutDescendant();
				this.dSourceCursor.Enabled = this.dNotchFilterSrcSelCursor.Checked;
				this.dNotchFilterSpecifyControlPanel.Enabled = this.dNotchFilterSrcSelSpecify.Checked;
				this.refreshNotchFilterCursorControls();
				this.refreshNotchFilterSpecifyControls();
			}
			finally
			{
				this.ResumeLayoutDescendant();
			}
		}

		private void refreshNotchFilterAttentionMessage()
		{
			string attentionMessage = null;
			bool visible = false;
			// Write protection takes priority over the cursor message. When neither case holds,
			// the label is hidden and its text set to null.
			if (!this.container.AllowParamWrite)
			{
				attentionMessage = Resources.NotchFilterSet_ParameterProtect;
				visible = true;
			}
			else if (this.dNotchFilterSrcSelCursor.Checked && (!this.container.dGrpCursor.Enabled || !this.container.dGrpCursor.Checked))
			{
				visible = true;
				attentionMessage = Resources.NotchFilterSet_NeedCursor;
			}
			this.dNotchFilterAttentionMessage.Visible = visible;
			this.dNotchFilterAttentionMessage.Text = attentionMessage;
		}

		private void refreshNotchFilterCursorControls()
		{
			this.dSourceCursor.RefreshNotchFilterCursorControls();
		}

		private void refreshNotchFilterCursorValue()
		{
			this.dSourceCursor.RefreshNotchFilterCursorValue();
		}

		private void refreshNotchFilterSpecifyControls()
		{
			if (!this.container.ExistInfoNotchFilterParam())
			{
				return;
			}
			// Loading resonances is possible only in specify mode and only when
			// MakeResonanceFreqMarker produced notch markers.
			this.dNotchFilterSrcSpecifyLoadReso.Enabled = (this.dNotchFilterSrcSelSpecify.Checked && this.container.NotchFilterFreqMarkers != null);
			foreach (InfoNotchFilter current in this.container.InfosNotchFilterParam)
			{
				if (current.Control != null)
				{
					current.Control.RefreshNotchFilterSpecifyItem();
				}
			}
			// In cursor mode the message is updated instead through letAttentionMessageUpdate,
			// triggered by dSourceCursor.
			if (this.dNotchFilterSrcSelSpecify.Checked)
			{
				this.refreshNotchFilterAttentionMessage();
			}
		}

		private void dNotchFilterSourceSelect_CheckedChanged(object sender, EventArgs e)
		{
			// Switching fires CheckedChanged on both radio buttons; acting only on the one that
			// became checked refreshes once per switch.
			RadioButton rdo = (RadioButton)sender;
			if (rdo.Checked)
			{
				this.RefreshNotchFilterSource();
			}
		}

		private void dNotchFilterSrcSpecifyLoadReso_Click(object sender, EventArgs e)
		{
			this.loadNotchFilterDetectValues();
		}

		private void letAttentionMessageUpdate(object sender, EventArgs e)
		{
			if (this.dNotchFilterSrcSelCursor.Checked)
			{
				this.refreshNotchFilterAttentionMessage();
			}
		}

		private List<TabNotchFilter.DBCodes> getParamDbCodes()
		{
			// Eight code triples, one per possible filter row; their order sets the row order and
			// the order in which resonances are matched.
			return new List<TabNotchFilter.DBCodes>
			{
				new TabNotchFilter.DBCodes("080", "100", "110"),
				new TabNotchFilter.DBCodes("081", "101", "111"),
				new TabNotchFilter.DBCodes("082", "102", "112"),
				new TabNotchFilter.DBCodes("083", "103", "113"),
				new TabNotchFilter.DBCodes("084", "104", "114"),
				new TabNotchFilter.DBCodes("085", "105", "115"),
				new TabNotchFilter.DBCodes("086", "106", "116"),
				new TabNotchFilter.DBCodes("087", "107", "117")
			};
		}

		protected override void Dispose(bool disposing)
		{
			// components owns the tooltip created in InitializeComponent.
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new Container();
			ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(TabNotchFilter));
			this.dNotchFilterDescription = new Label();
			this.dNotchFilterAttentionMessage = new Label();
			this.dNotchFilterSourceSelectPanel = new Panel();
			this.dNotchFilterSrcSpecifyLoadReso = new Button();
			this.dSourceCursor = new CtrlFilterSettingSourceCursor();
			this.dNotchFilterSrcSelSpecify = new RadioButton();
			this.dNotchFilterSrcSelCursor = new RadioButton();
			this.dNotchFilterSpecifyControlPanel = new Panel();
			this.dNotchFilterSpecifyControl = new CtrlFilterSettingSpecify();
			this.dToolTip = new ToolTip(this.components);
			this.pnlScrollNotchFileterSpecify = new Panel();
			this.dNotchFilterSourceSelectPanel.SuspendLayout();
			this.dNotchFilterSpecifyControlPanel.SuspendLayout();
			this.pnlScrollNotchFileterSpecify.SuspendLayout();
			base.SuspendLayout();
			this.dNotchFilterDescription.AccessibleDescription = null;
			this.dNotchFilterDescription.AccessibleName = null;
			componentResourceManager.ApplyResources(this.dNotchFilterDescription, "dNotchFilterDescription");
			this.dNotchFilterDescription.AutoEllipsis = true;
			this.dNotchFilterDescription.Font = null;
			this.dNotchFilterDescription.Name = "dNotchFilterDescription";
			this.dToolTip.SetToolTip(this.dNotchFilterDescription, componentResourceManager.GetString("dNotchFilterDescription.ToolTip"));
			this.dNotchFilterAttentionMessage.AccessibleDescription = null;
			this.dNotchFilterAttentionMessage.AccessibleName = null;
			componentResourceManager.ApplyResources(this.dNotchFilterAttentionMessage, "dNotchFilterAttentionMessage");
			this.dNotchFilterAttentionMessage.AutoEllipsis = true;
			this.dNotchFilterAttentionMessage.Font = null;
			this.dNotchFilterAttentionMessage.ForeColor = Color.Red;
			this.dNotchFilterAttentionMessage.Name = "dNotchFilterAttentionMessage";
			this.dToolTip.SetToolTip(this.dNotchFilterAttentionMessage, componentResourceManager.GetString("dNotchFilterAttentionMessage.ToolTip"));
			this.dNotchFilterSourceSelectPanel.AccessibleDescription = null;
			this.dNotchFilterSourceSelectPanel.AccessibleName = null;
			this.dNotchFilterSourceSelectPanel.Controls.Add(this.dNotchFilterSrcSpecifyLoadReso);
			this.dNotchFilterSourceSelectPanel.Controls.Add(this.dSourceCursor);
			this.dNotchFilterSourceSelectPanel.Controls.Add(this.dNotchFilterSrcSelSpecify);
			this.dNotchFilterSourceSelectPanel.Controls.Add(this.dNotchFilterSrcSelCursor);
			componentResourceManager.ApplyResources(this.dNotchFilterSourceSelectPanel, "dNotchFilterSourceSelectPanel");
			this.dNotchFilterSourceSelectPanel.BackgroundImage = null;
			this.dNotchFilterSourceSelectPanel.Font = null;
			this.dNotchFilterSourceSelectPanel.Name = "dNotchFilterSourceSelectPanel";
			this.dToolTip.SetToolTip(this.dNotchFilterSourceSelectPanel, componentResourceManager.GetString("dNotchFilterSourceSelectPanel.ToolTip"));
			this.dNotchFilterSrcSpecifyLoadReso.AccessibleDescription = null;
			this.dNotchFilterSrcSpecifyLoadReso.AccessibleName = null;
			componentResourceManager.ApplyResources(this.dNotchFilterSrcSpecifyLoadReso, "dNotchFilterSrcSpecifyLoadReso");
			this.dNotchFilterSrcSpecifyLoadReso.AutoEllipsis = true;
			this.dNotchFilterSrcSpecifyLoadReso.BackgroundImage = null;
			this.dNotchFilterSrcSpecifyLoadReso.Font = null;
			this.dNotchFilterSrcSpecifyLoadReso.Name = "dNotchFilterSrcSpecifyLoadReso";
			this.dToolTip.SetToolTip(this.dNotchFilterSrcSpecifyLoadReso, componentResourceManager.GetString("dNotchFilterSrcSpecifyLoadReso.ToolTip"));
			this.dNotchFilterSrcSpecifyLoadReso.UseVisualStyleBackColor = true;
			this.dSourceCursor.AccessibleDescription = null;
			this.dSourceCursor.AccessibleName = null;
			componentResourceManager.ApplyResources(this.dSourceCursor, "dSourceCursor");
			this.dSourceCursor.BackgroundImage = null;
			this.dSourceCursor.Font = null;
			this.dSourceCursor.Name = "dSourceCursor";
			this.dToolTip.SetToolTip(this.dSourceCursor, componentResourceManager.GetString("dSourceCursor.ToolTip"));
			this.dNotchFilterSrcSelSpecify.AccessibleDescription = null;
			this.dNotchFilterSrcSelSpecify.AccessibleName = null;
			componentResourceManager.ApplyResources(this.dNotchFilterSrcSelSpecify, "dNotchFilterSrcSelSpecify");
			this.dNotchFilterSrcSelSpecify.BackgroundImage = null;
			this.dNotchFilterSrcSelSpecify.Font = null;
			this.dNotchFilterSrcSelSpecify.Name = "dNotchFilterSrcSelSpecify";
			this.dToolTip.SetToolTip(this.dNotchFilterSrcSelSpecify, componentResourceManager.GetString("dNotchFilterSrcSelSpecify.ToolTip"));
			this.dNotchFilterSrcSelSpecify.UseVisualStyleBackColor = true;
			this.dNotchFilterSrcSelCursor.AccessibleDescription = null;
			this.dNotchFilterSrcSelCursor.AccessibleName = null;
			componentResourceManager.ApplyResources(this.dNotchFilterSrcSelCursor, "dNotchFilterSrcSelCursor");
			this.dNotchFilterSrcSelCursor.BackgroundImage = null;
			this.dNotchFilterSrcSelCursor.Checked = true;
			this.dNotchFilterSrcSelCursor.Font = null;
			this.dNotchFilterSrcSelCursor.Name = "dNotchFilterSrcSelCursor";
			this.dNotchFilterSrcSelCursor.TabStop = true;
			this.dToolTip.SetToolTip(this.dNotchFilterSrcSelCursor, componentResourceManager.GetString("dNotchFilterSrcSelCursor.ToolTip"));
			this.dNotchFilterSrcSelCursor.UseVisualStyleBackColor = true;
			this.dNotchFilterSpecifyControlPanel.AccessibleDescription = null;
			this.dNotchFilterSpecifyControlPanel.AccessibleName = null;
			this.dNotchFilterSpecifyControlPanel.Controls.Add(this.dNotchFilterSpecifyControl);
			componentResourceManager.ApplyResources(this.dNotchFilterSpecifyControlPanel, "dNotchFilterSpecifyControlPanel");
			this.dNotchFilterSpecifyControlPanel.BackgroundImage = null;
			this.dNotchFilterSpecifyControlPanel.Font = null;
			this.dNotchFilterSpecifyControlPanel.Name = "dNotchFilterSpecifyControlPanel";
			this.dToolTip.SetToolTip(this.dNotchFilterSpecifyControlPanel, componentResourceManager.GetString("dNotchFilterSpecifyControlPanel.ToolTip"));
			this.dNotchFilterSpecifyControl.AccessibleDescription = null;
			this.dNotchFilterSpecifyControl.AccessibleName = null;
			componentResourceManager.ApplyResources(this.dNotchFilterSpecifyControl, "dNotchFilterSpecifyControl");
			this.dNotchFilterSpecifyControl.BackgroundImage = null;
			this.dNotchFilterSpecifyControl.CurrentValueCharSelect = new decimal?(0m);
			this.dNotchFilterSpecifyControl.CurrentValueDepth = new decimal?(0m);
			this.dNotchFilterSpecifyControl.CurrentValueFreq = new decimal?(0m);
			this.dNotchFilterSpecifyControl.Font = null;
			this.dNotchFilterSpecifyControl.InputValueCharSelect = 0m;
			this.dNotchFilterSpecifyControl.InputValueDepth = 0m;
			this.dNotchFilterSpecifyControl.InputValueFreq = 0m;
			this.dNotchFilterSpecifyControl.Name = "dNotchFilterSpecifyControl";
			this.dToolTip.SetToolTip(this.dNotchFilterSpecifyControl, componentResourceManager.GetString("dNotchFilterSpecifyControl.ToolTip"));
			this.pnlScrollNotchFileterSpecify.AccessibleDescription = null;
			this.pnlScrollNotchFileterSpecify.AccessibleName = null;
			this.pnlScrollNotchFileterSpecify.Controls.Add(this.dNotchFilterSpecifyControlPanel);
			componentResourceManager.ApplyResources(this.pnlScrollNotchFileterSpecify, "pnlScrollNotchFileterSpecify");
			this.pnlScrollNotchFileterSpecify.BackgroundImage = null;
			this.pnlScrollNotchFileterSpecify.Font = null;
			this.pnlScrollNotchFileterSpecify.Name = "pnlScrollNotchFileterSpecify";
			this.dToolTip.SetToolTip(this.pnlScrollNotchFileterSpecify, componentResourceManager.GetString("pnlScrollNotchFileterSpecify.ToolTip"));
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			componentResourceManager.ApplyResources(this, "$this");
			this.AutoScaleMode = AutoScaleMode.Font;
			this.BackgroundImage = null;
			this.Controls.Add(this.pnlScrollNotchFileterSpecify);
			this.Controls.Add(this.dNotchFilterSourceSelectPanel);
			this.Controls.Add(this.dNotchFilterAttentionMessage);
			this.Controls.Add(this.dNotchFilterDescription);
			this.Font = null;
			this.Name = "TabNotchFilter";
			this.dToolTip.SetToolTip(this, componentResourceManager.GetString("$this.ToolTip"));
			this.dNotchFilterSourceSelectPanel.ResumeLayout(false);
			this.dNotchFilterSourceSelectPanel.PerformLayout();
			this.dNotchFilterSpecifyControlPanel.ResumeLayout(false);
			this.pnlScrollNotchFileterSpecify.ResumeLayout(false);
			this.pnlScrollNotchFileterSpecify.PerformLayout();
			base.ResumeLayout(false);
		}
	}
}
