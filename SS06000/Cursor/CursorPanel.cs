/*
 * Shows two pairs of cursors, T1/T2 and V1/V2, with enable check boxes, color buttons and scroll
 * bars, and two read-only grids of per-channel cursor values. Sync runs both ways through one
 * ICursorAttributes object: handlers on cursorAttrPropBinder copy attribute values into the
 * controls, and control events write back into the same object and then raise this control's
 * public events. The grids bind to BindingLists of channel values, and a shared CellFormatting
 * handler greys out cells, paints the color column and formats channel numbers. The constructor
 * wires all of this, so the public properties can be assigned in any order afterwards.
 */
#region Using Directives

using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Linq.Expressions;

using CalvaVik.SetupSystem.SS00001;

using CalvaVik.SetupSystem.SS06000.Extensions;

#endregion // Using Directives

namespace CalvaVik.SetupSystem.SS06000.Cursor
{
    public partial class CursorPanel : UserControl
    {
        #region Constructor
        
        /// <summary>
        /// The order of steps matters: InitializeComponent creates every control the later steps
        /// touch, and the bindings are in place before any data can arrive through
        /// CursorAttributes, AnalogChValues or DigitalChValues.
        /// </summary>
        public CursorPanel()
            : base()
        {
            InitializeComponent();

            // スクロールバーの移動量を1に設定する
            this.dT1CursorScroll.SmallChange = this.dT1CursorScroll.LargeChange = 1;
            // The user can scroll only up to Maximum - LargeChange + 1. With a range of 0 to 99
            // and LargeChange 10, the thumb stops at 90; with LargeChange 1 every index up to 99
            // can be reached, one step per click.
            this.dT2CursorScroll.SmallChange = this.dT2CursorScroll.LargeChange = 1;
            this.dV1CursorScroll.SmallChange = this.dV1CursorScroll.LargeChange = 1;
            this.dV2CursorScroll.SmallChange = this.dV2CursorScroll.LargeChange = 1;

            // This must run before either grid gets a DataSource, or the grids would add their own
            // generated columns next to the designer columns.
            initDataGridView();

            bindCursorAttributesChanged();
            // Every control handler checks cursorAttributes for null, so moving a scroll bar or
            // toggling a check box before an attribute object is assigned writes nothing and
            // raises no event.
            bindControlsChanged();
        }
        
        #endregion // Constructor

        #region Event Hendler

        /// <summary>
        /// The designer gives the Name columns Fill. After loading, every column in both grids is
        /// reset to NotSet, so each column takes its sizing from the grid-level AutoSizeColumnsMode
        /// instead.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            foreach (DataGridViewColumn column in dAnalogCursorValues.Columns)
            {
                column.AutoSizeMode = DataGridViewAutoSizeColumnMode.NotSet;
            }

            foreach (DataGridViewColumn column in dDigitalCursorValues.Columns)
            {
                column.AutoSizeMode = DataGridViewAutoSizeColumnMode.NotSet;
            }
        }

        #endregion // Event Handler

        #region Public Attribute

        /// <summary>
        /// カーソル表示の属性情報を設定、取得します
        /// </summary>
        public ICursorAttributes CursorAttributes
        {
            get { return this.cursorAttributes; }
            set
            {
                //メンバ変数cursorAttributesの更新
                this.cursorAttributes = value;

                // When no attribute object is set, the whole control is disabled, and with it all
                // of its child controls and both grids.
                this.Enabled = this.cursorAttributes != null;

                // The binder is pointed at the new object, which may be null, before Call runs the
                // registered handlers against it.
                this.cursorAttrPropBinder.DataSource = value;
                this.cursorAttrPropBinder.Call();
            }
        }

        /// <summary>
        /// カーソル値のアナログデータを設定、取得をおこないます
        /// </summary>
        public BindingList<IAnalogChCursorValue> AnalogChValues
        {
            // Returns null when the grid holds no data source or a data source of another type.
            get { return this.dAnalogCursorValues.DataSource as BindingList<IAnalogChCursorValue>; }
            set
            {
                this.dAnalogCursorValues.DataSource = value;
                // The old per-item bindings are cleared and rebuilt for the new list, so only
                // items in the list at this moment get a Visible handler.
                this.resetChValuesBinding<IAnalogChCursorValue>(analogChPropManager, value);
            }
        }

        /// <summary>
        /// カーソル値のデジタルデータを設定、取得をおこないます
        /// </summary>
        public BindingList<IDigitalChCursorValue> DigitalChValues
        {
            get { return this.dDigitalCursorValues.DataSource as BindingList<IDigitalChCursorValue>; }
            set
            {
                this.dDigitalCursorValues.DataSource = value;
                this.resetChValuesBinding<IDigitalChCursorValue>(digitalChPropManager, value);
            }
        }

        #endregion // Public Attribute

        #region Region Override

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }

                // The binder and both managers are disposed only on the disposing path, together
                // with the designer components and before the base control.
                cursorAttrPropBinder.Dispose();
                analogChPropManager.Dispose();
                digitalChPropManager.Dispose();
            }

            base.Dispose(disposing);
        }

        #endregion // Region Override

        #region Public Event

        /// <summary>
        /// T軸カーソル表示を有効化するチェックボックスの値が変更されたイベント
        /// </summary>
        public event EventHandler TCursorEnabledChanged;
        /// <summary>
        /// T1カーソルの表示位置が変更されたことを通知するイベント
        /// </summary>
        public event EventHandler T1CursorMoved;
        /// <summary>
        /// T2カーソルの表示位置が変更されたことを通知するイベント
        /// </summary>
        public event EventHandler T2CursorMoved;
        /// <summary>
        /// T1カーソルの表示色のボタンが押下されたイベント
        /// </summary>
        public event EventHandler T1CursorColorChanged;
        /// <summary>
        /// T2カーソルの表示色のボタンが押下されたイベント
        /// </summary>
        public event EventHandler T2CursorColorChanged;
        /// <summary>
        /// V軸カーソル表示を有効化するチェックボックスの値が変更されたイベント
        /// </summary>
        public event EventHandler VCursorEnabledChanged;
        /// <summary>
        /// V1カーソルの表示位置が変更されたことを通知するイベント
        /// </summary>
        public event EventHandler V1CursorMoved;
        /// <summary>
        /// V2カーソルの表示位置が変更されたことを通知するイベント
        /// </summary>
        public event EventHandler V2CursorMoved;
        /// <summary>
        /// V1カーソルの表示色のボタンが押下されたイベント
        /// </summary>
        public event EventHandler V1CursorColorChanged;
        /// <summary>
        /// V2カーソルの表示色のボタンが押下されたイベント
        /// </summary>
        public event EventHandler V2CursorColorChanged;

        #endregion // Public Event

        #region Private Const

        /// <summary>
        /// 汎用データグリッドの値が無効な場合に使用する色
        /// </summary>
        private readonly Color DisabledCellColor = SystemColors.Control;

        #endregion // Private Const

        #region Private Attribute

        /// <summary>
        /// カーソル表示の属性情報を保存します
        /// </summary>
        private ICursorAttributes cursorAttributes;
        /// <summary>
        /// カーソル表示の属性情報の変更通知イベントをハンドラと関連づけます
        /// </summary>
        private PropertyChangedBinder<ICursorAttributes> cursorAttrPropBinder = new PropertyChangedBinder<ICursorAttributes>();
        /// <summary>
        /// データ属性がアナログのチャネルのカーソル値リストのプロパティ変更通知イベントを集約します
        /// </summary>
        private PropertyChangedManager<IAnalogChCursorValue> analogChPropManager = new PropertyChangedManager<IAnalogChCursorValue>();
        /// <summary>
        /// データ属性がデジタルのチャネルのカーソル値リストのプロパティ変更通知イベントを集約します
        /// </summary>
        private PropertyChangedManager<IDigitalChCursorValue> digitalChPropManager = new PropertyChangedManager<IDigitalChCursorValue>();

        #endregion // Private Attribute

        #region Private Method

        /// <summary>
        /// 汎用データグリッドの初期化をおこないます
        /// </summary>
        private void initDataGridView()
        {
            // 汎用データグリッドのプロパティ名を設定する
            this.dAnalogCursorValue_ColorColumn.DataPropertyName = CommonUtil.GetPropertyName<IAnalogChCursorValue>(chValue => chValue.Color);
            this.dAnalogCursorValue_ChannelColumn.DataPropertyName = CommonUtil.GetPropertyName<IAnalogChCursorValue>(chValue => chValue.Channel);
            this.dAnalogCursorValue_NameColumn.DataPropertyName = CommonUtil.GetPropertyName<IAnalogChCursorValue>(chValue => chValue.Name);
            this.dAnalogCursorValue_T1ValueColumn.DataPropertyName = CommonUtil.GetPropertyName<IAnalogChCursorValue>(chValue => chValue.T1Value);
            this.dAnalogCursorValue_T2ValueColumn.DataPropertyName = CommonUtil.GetPropertyName<IAnalogChCursorValue>(chValue => chValue.T2Value);
            this.dAnalogCursorValue_MaximumValueColumn.DataPropertyName = CommonUtil.GetPropertyName<IAnalogChCursorValue>(chValue => chValue.MaximumValue);
            this.dAnalogCursorValue_MinimumValueColumn.DataPropertyName = CommonUtil.GetPropertyName<IAnalogChCursorValue>(chValue => chValue.MinimumValue);
            this.dAnalogCursorValue_AverageValueColumn.DataPropertyName = CommonUtil.GetPropertyName<IAnalogChCursorValue>(chValue => chValue.AverageValue);
            this.dAnalogCursorValue_EffectiveValueColumn.DataPropertyName = CommonUtil.GetPropertyName<IAnalogChCursorValue>(chValue => chValue.EffectiveValue);
            this.dAnalogCursorValue_V1ValueColumn.DataPropertyName = CommonUtil.GetPropertyName<IAnalogChCursorValue>(chValue => chValue.V1Value);
            this.dAnalogCursorValue_V2ValueColumn.DataPropertyName = CommonUtil.GetPropertyName<IAnalogChCursorValue>(chValue => chValue.V2Value);
            this.dAnalogCursorValue_VDiffColumn.DataPropertyName = CommonUtil.GetPropertyName<IAnalogChCursorValue>(chValue => chValue.VDiffValue);
            this.dAnalogCursorValue_UnitColumn.DataPropertyName = CommonUtil.GetPropertyName<IAnalogChCursorValue>(chValue => chValue.Unit);
            this.dDigitalCursorValue_ColorColumn.DataPropertyName = CommonUtil.GetPropertyName<IDigitalChCursorValue>(chValue => chValue.Color);
            this.dDigitalCursorValue_ChannelColumn.DataPropertyName = CommonUtil.GetPropertyName<IDigitalChCursorValue>(chValue => chValue.Channel);
            this.dDigitalCursorValue_NameColumn.DataPropertyName = CommonUtil.GetPropertyName<IDigitalChCursorValue>(chValue => chValue.Name);
            this.dDigitalCursorValue_T1ValueColumn.DataPropertyName = CommonUtil.GetPropertyName<IDigitalChCursorValue>(chValue => chValue.T1Value);
            this.dDigitalCursorValue_T2ValueColumn.DataPropertyName = CommonUtil.GetPropertyName<IDigitalChCursorValue>(chValue => chValue.T2Value);

            // 汎用データグリッドの自動生成を無効に設定する
            this.dAnalogCursorValues.AutoGenerateColumns = false;
            this.dDigitalCursorValues.AutoGenerateColumns = false;

            // 汎用データグリッドのセル書式の設定イベントを登録する
            this.dAnalogCursorValues.CellFormatting += this.cursorValuesGrid_CellFormatting;
            this.dDigitalCursorValues.CellFormatting += this.cursorValuesGrid_CellFormatting;
        }

        /// <summary>
        /// カーソル表示の属性情報の変更通知イベントをハンドラと関連づけます
        /// </summary>
        private void bindCursorAttributesChanged()
        {
            // Setting Checked raises CheckedChanged only when the value differs; that handler then
            // writes the same value back and raises TCursorEnabledChanged. Refresh repaints both
            // grids so CellFormatting runs again and the T value columns switch between normal and
            // disabled color.
            this.cursorAttrPropBinder.AddHandler<bool>(o => o.TEnabled, o =>
            {
                this.dTCursorEnableCheck.Checked = o.TEnabled;
                this.dT1CursorColorButton.Enabled = o.TEnabled;
                this.dT1CursorScroll.Enabled = o.TEnabled;
                this.dT2CursorColorButton.Enabled = o.TEnabled;
                this.dT2CursorScroll.Enabled = o.TEnabled;

                this.dAnalogCursorValues.Refresh();
                this.dDigitalCursorValues.Refresh();
            });
            // Both T scroll bars share one range, so T1 and T2 always move over the same indices.
            this.cursorAttrPropBinder.AddHandler<int>(o => o.TMaximum, o => { this.dT1CursorScroll.Maximum = o.TMaximum; this.dT2CursorScroll.Maximum = o.TMaximum; });
            this.cursorAttrPropBinder.AddHandler<int>(o => o.TMinimum, o => { this.dT1CursorScroll.Minimum = o.TMinimum; this.dT2CursorScroll.Minimum = o.TMinimum; });
            // The ScrollBar Value setter throws when the index lies outside Minimum..Maximum, so
            // T1Index must fall inside the TMinimum..TMaximum range. A changed value also fires
            // ValueChanged, which writes the index back and raises T1CursorMoved, so changes made
            // on the attribute side notify listeners too.
            this.cursorAttrPropBinder.AddHandler<int>(o => o.T1Index, o => this.dT1CursorScroll.Value = o.T1Index);
            // The button's BackColor is also the starting color of the color dialog opened by the
            // click handler below.
            this.cursorAttrPropBinder.AddHandler<Color>(o => o.T1Color, o => this.dT1CursorColorButton.BackColor = o.T1Color);
            this.cursorAttrPropBinder.AddHandler<int>(o => o.T2Index, o => this.dT2CursorScroll.Value = o.T2Index);
            this.cursorAttrPropBinder.AddHandler<Color>(o => o.T2Color, o => this.dT2CursorColorButton.BackColor = o.T2Color);
            this.cursorAttrPropBinder.AddHandler<bool>(o => o.VEnabled, o =>
            {
                this.dVCursorEnableCheck.Checked = o.VEnabled;
                this.dV1CursorColorButton.Enabled = o.VEnabled;
                this.dV1CursorScroll.Enabled = o.VEnabled;
                this.dV2CursorColorButton.Enabled = o.VEnabled;
                this.dV2CursorScroll.Enabled = o.VEnabled;

                this.dAnalogCursorValues.Refresh();
                this.dDigitalCursorValues.Refresh();
            });
            // The V pair mirrors the T pair: one shared range for both vertical scroll bars,
            // applied before the indices below.
            this.cursorAttrPropBinder.AddHandler<int>(o => o.VMaximum, o => { this.dV1CursorScroll.Maximum = o.VMaximum; this.dV2CursorScroll.Maximum = o.VMaximum; });
            this.cursorAttrPropBinder.AddHandler<int>(o => o.VMinimum, o => { this.dV1CursorScroll.Minimum = o.VMinimum; this.dV2CursorScroll.Minimum = o.VMinimum; });
            this.cursorAttrPropBinder.AddHandler<int>(o => o.V1Index, o => this.dV1CursorScroll.Value = o.V1Index);
            this.cursorAttrPropBinder.AddHandler<Color>(o => o.V1Color, o => this.dV1CursorColorButton.BackColor = o.V1Color);
            this.cursorAttrPropBinder.AddHandler<int>(o => o.V2Index, o => this.dV2CursorScroll.Value = o.V2Index);
            this.cursorAttrPropBinder.AddHandler<Color>(o => o.V2Color, o => this.dV2CursorColorButton.BackColor = o.V2Color);
            this.cursorAttrPropBinder.AddHandler<string>(o => o.TPeriod, o => this.dTCursorDiffValue.Text = o.TPeriod);
            this.cursorAttrPropBinder.AddHandler<string>(o => o.TFrequency, o => this.dTCursorPeriodValue.Text = o.TFrequency);
        }

        /// <summary>
        /// カーソル値の変更により発生するイベントと関連づける
        /// </summary>
        private void bindControlsChanged()
        {
            // Writing TEnabled makes the attribute object notify, and the TEnabled handler above
            // then updates the T buttons and scroll bars and refreshes both grids.
            this.dTCursorEnableCheck.CheckedChanged += (s, arg) =>
            {
                if (this.cursorAttributes != null)
                {
                    this.cursorAttributes.TEnabled = this.dTCursorEnableCheck.Checked;

                    this.raiseNotifyEvent(this.TCursorEnabledChanged);
                }
            };
            // This also fires when the binder sets Value from T1Index. Writing back the same index
            // is harmless, but T1CursorMoved is raised in both directions.
            this.dT1CursorScroll.ValueChanged += (s, arg) =>
            {
                if (this.cursorAttributes != null)
                {
                    this.cursorAttributes.T1Index = this.dT1CursorScroll.Value;

                    this.raiseNotifyEvent(this.T1CursorMoved);
                }
            };
            // Flow: the dialog opens on the current button color, and on OK the attribute is
            // updated only if the color differs. The T1Color handler above then recolors the
            // button, and T1CursorColorChanged is raised last.
            this.dT1CursorColorButton.Click += (s, arg) =>
            {
                if (this.cursorAttributes != null)
                {
                    var newColor = this.dT1CursorColorButton.BackColor;

                    // Cancelling the dialog leaves newColor untouched and returns false, so
                    // nothing is written and no event is raised.
                    if (this.selectColor(ref newColor))
                    {
                        // Color.Equals compares more than the ARGB value; two colors with the same
                        // ARGB but different named-color state count as different here.
                        if (!this.cursorAttributes.T1Color.Equals(newColor))
                        {
                            // 色が変更された場合のみ、処理を移す
                            this.cursorAttributes.T1Color = newColor;


                            this.raiseNotifyEvent(this.T1CursorColorChanged);
                        }
                    }
                }
            };
            // Same pattern as T1: scroll, write T2Index, then raise T2CursorMoved.
            this.dT2CursorScroll.ValueChanged += (s, arg) =>
            {
                if (this.cursorAttributes != null)
                {
                    this.cursorAttributes.T2Index = this.dT2CursorScroll.Value;

                    this.raiseNotifyEvent(this.T2CursorMoved);
                }
            };
            this.dT2CursorColorButton.Click += (s, arg) =>
            {
                if (this.cursorAttributes != null)
                {
                    var newColor = this.dT2CursorColorButton.BackColor;

                    if (this.selectColor(ref newColor))
                    {
                        if (!this.cursorAttributes.T2Color.Equals(newColor))
                        {
                            // 色が変更された場合のみ、処理を移す
                            this.cursorAttributes.T2Color = newColor;

                            this.raiseNotifyEvent(this.T2CursorColorChanged);
                        }
                    }
                }
            };
            // Same pattern as the T check box, for VEnabled.
            this.dVCursorEnableCheck.CheckedChanged += (s, arg) =>
            {
                if (this.cursorAttributes != null)
                {
                    this.cursorAttributes.VEnabled = this.dVCursorEnableCheck.Checked;

                    this.raiseNotifyEvent(this.VCursorEnabledChanged);
                }
            };
            this.dV1CursorScroll.ValueChanged += (s, arg) =>
            {
                if (this.cursorAttributes != null)
                {
                    this.cursorAttributes.V1Index = this.dV1CursorScroll.Value;

                    this.raiseNotifyEvent(this.V1CursorMoved);
                }
            };
            this.dV1CursorColorButton.Click += (s, arg) =>
            {
                if (this.cursorAttributes != null)
                {
                    var newColor = this.dV1CursorColorButton.BackColor;

                    if (this.selectColor(ref newColor))
                    {
                        if (!this.cursorAttributes.V1Color.Equals(newColor))
                        {
                            // 色が変更された場合のみ、処理を移す
                            this.cursorAttributes.V1Color = newColor;

                            this.raiseNotifyEvent(this.V1CursorColorChanged);
                        }
                    }
                }
            };
            this.dV2CursorScroll.ValueChanged += (s, arg) =>
            {
                if (this.cursorAttributes != null)
                {
                    this.cursorAttributes.V2Index = this.dV2CursorScroll.Value;

                    this.raiseNotifyEvent(this.V2CursorMoved);
                }
            };
            this.dV2CursorColorButton.Click += (s, arg) =>
            {
                if (this.cursorAttributes != null)
                {
                    var newColor = this.dV2CursorColorButton.BackColor;

                    if (this.selectColor(ref newColor))
                    {
                        if (!this.cursorAttributes.V2Color.Equals(newColor))
                        {
                            // 色が変更された場合のみ、処理を移す
                            this.cursorAttributes.V2Color = newColor;

                            this.raiseNotifyEvent(this.V2CursorColorChanged);
                        }
                    }
                }
            };
        }

        /// <summary>
        /// カーソル値リストのプロパティ変更通知イベントとの関連付けの再設定をおこないます
        /// </summary>
        /// <typeparam name="TChValues">アナログ、デジタル用のカーソル値リストのうち、IChValuesインターフェイスを実装するクラス</typeparam>
        /// <param name="chPropManager">カーソル情報を保持するクラスのプロパティ変更通知イベントを集約するオブジェクト</param>
        /// <param name="dataSourceList">グリッドに適合させるカーソル情報リスト</param>
        private void resetChValuesBinding<TChValues>(PropertyChangedManager<TChValues> chPropManager, BindingList<TChValues> dataSourceList)
            where TChValues : class, IChCursorValue, INotifyPropertyChanged
        {
            // カーソル情報リストに登録されているチャネルカーソル情報のバインドを解除する
            chPropManager.Clear();

            //  カーソル情報をバインドする
            if (dataSourceList != null)
            {
                // A null list only clears the old bindings, so no item handlers remain.
                foreach (var chValues in dataSourceList)
                {
                    // カーソル情報リストの各要素のVisibleプロパティの値変更に関するイベントをAddHandlerで登録する
                    var propBinder = chPropManager.AddObject(chValues);
                    // When an item's Visible changes, ResetItem makes the list raise an
                    // item-changed notification, the grid redraws that row, and CellFormatting
                    // applies or removes the disabled color. IndexOf returns -1 for an item that
                    // is no longer in the list, and that case is skipped.
                    propBinder.AddHandler<bool>(o => o.Visible, o => { int index = dataSourceList.IndexOf(o); if (0 <= index) dataSourceList.ResetItem(index); });
                }
            }
        }

        /// <summary>
        /// グリッド内のセルの書式が適用される前に発生するイベントハンドラ。
        /// </summary>
        /// <param name="sender">データグリッド要素</param>
        /// <param name="e">データグリッドの要素の書式設定のイベント</param>
        private void cursorValuesGrid_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // 行、列のインデックスが0未満（ヘッダー領域のセル）は処理を抜ける
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
            {
                // Header cells have index -1 and no bound item, so they keep their default style.
                return;
            }

            var grid = (DataGridView)sender;
            // Rows of either grid are read through the shared base interface, so one handler
            // serves both grids.
            var chValues = grid.Rows[e.RowIndex].DataBoundItem as IChCursorValue;

            #region Common

            // 行が無効、もしくは非表示なら無効色を格納する
            if (chValues == null || !chValues.Enabled || !chValues.Visible)
            {
                // This is only a starting color. The column checks below may set it again, and in
                // the color column the channel color always replaces it.
                e.CellStyle.BackColor = this.DisabledCellColor;
            }

            #endregion // Common

            #region Cursor Values

            // Tカーソル有効フラグ(T1,T2カーソル有効)
            var cursorTEnabled = (this.cursorAttributes != null) && this.cursorAttributes.TEnabled;

            // 列のインデックスから、セルがカーソル値のを持っているかどうか判断する
            int colorIndex;
            int chIndex;

            // Any grid that is not the analog one is treated as the digital grid; only these two
            // grids subscribe to this handler.
            if (grid == this.dAnalogCursorValues)
            {
                // グリッドがアナログの場合
                if (!cursorTEnabled)
                {
                    // Tカーソルが無効なら、無効色を格納する
                    if (e.ColumnIndex == this.dAnalogCursorValue_T1ValueColumn.Index ||
                        e.ColumnIndex == this.dAnalogCursorValue_T2ValueColumn.Index ||
                        e.ColumnIndex == this.dAnalogCursorValue_MaximumValueColumn.Index ||
                        e.ColumnIndex == this.dAnalogCursorValue_MinimumValueColumn.Index ||
                        e.ColumnIndex == this.dAnalogCursorValue_AverageValueColumn.Index ||
                        e.ColumnIndex == this.dAnalogCursorValue_EffectiveValueColumn.Index
                        )
                    {
                        e.CellStyle.BackColor = this.DisabledCellColor;
                    }
                }

                // Vカーソル有効フラグ(V1,V2カーソル有効)
                var cursorVEnabled = (this.cursorAttributes != null) && this.cursorAttributes.VEnabled;
                // Only the analog grid has V columns, so the V check exists in this branch only.
                if (!cursorVEnabled)
                {
                    // Vカーソルが無効なら、無効色を格納する
                    if (e.ColumnIndex == this.dAnalogCursorValue_V1ValueColumn.Index ||
                        e.ColumnIndex == this.dAnalogCursorValue_V2ValueColumn.Index ||
                        e.ColumnIndex == this.dAnalogCursorValue_VDiffColumn.Index)
                    {
                        e.CellStyle.BackColor = this.DisabledCellColor;
                    }
                }

                // インデックスを格納する
                colorIndex = this.dAnalogCursorValue_ColorColumn.Index;
                // The index values are kept so the shared code below can recognise the color and
                // channel columns in either grid.
                chIndex = this.dAnalogCursorValue_ChannelColumn.Index;
            }
            else
            {
                // グリッドがデジタルの場合
                if (!cursorTEnabled)
                {
                    // Tカーソルが無効なら、無効色を格納する
                    if (e.ColumnIndex == this.dDigitalCursorValue_T1ValueColumn.Index ||
                        e.ColumnIndex == this.dDigitalCursorValue_T2ValueColumn.Index
                        )
                    {
                        e.CellStyle.BackColor = this.DisabledCellColor;
                    }
                }

                // インデックスを格納する
                colorIndex = this.dDigitalCursorValue_ColorColumn.Index;
                chIndex = this.dDigitalCursorValue_ChannelColumn.Index;
            }
            #endregion // Cursor Values

            // 行にカーソル情報がある場合のみ処理する
            if (chValues != null)
            {
                // セルの列のインデックスが「Color」の列なら、
                // セルの背景色と選択時の背景色は行のカーソル表示の色に設定し、値は表示しない
                if (e.ColumnIndex == colorIndex)
                {
                    // Setting this after the disabled colors means the color cell shows the
                    // channel color even for a disabled or hidden row. SelectionBackColor is set
                    // too, so the color stays visible while the row is selected.
                    e.CellStyle.BackColor = chValues.Color;
                    e.CellStyle.SelectionBackColor = chValues.Color;

                    // FormattingApplied tells the grid that e.Value is final, so it does no
                    // further conversion of the bound value.
                    e.Value = string.Empty;
                    e.FormattingApplied = true;
                }

                // セルの列のインデックスが「Ch」の列のなら、
                // セルに表示するデータを「CH番号」のフォーマットになるよう調整する
                else if (e.ColumnIndex == chIndex)
                {
                    // For a channel whose GetNo() returns 3, the cell shows "CH3" instead of the
                    // Channel object's own text.
                    e.Value = string.Format("CH{0}", chValues.Channel.GetNo());
                    e.FormattingApplied = true;
                }
            }
        }

        /// <summary>
        /// カラーダイアログを表示して色選択をおこないます
        /// </summary>
        /// <param name="curColor">最初に表示する際の既存の色</param>
        /// <returns>色の選択を途中で止めると返す値がfalseとなり、完了すると最後に決めた色をcurColorに格納します</returns>
        private bool selectColor(ref Color curColor)
        {
            // 色指定ダイアログを表示する
            using (var dlg = new ColorDialog())
            {
                // The dialog opens on the caller's current color and is owned by this control, so
                // it stays modal over the control's window.
                dlg.Color = curColor;
                var result = dlg.ShowDialog(this);
                var ret = (result == DialogResult.OK);

                // 色の選択が完了した場合
                if (ret)
                {
                    // 選択された色を格納する
                    curColor = dlg.Color;
                }

                // The using block disposes the dialog on both paths; curColor changes only when
                // the result is OK.
                return ret;
            }
        }

        /// <summary>
        /// 指定のイベントを発生をおこないます
        /// </summary>
        /// <param name="eventDelegate">発生する対象のイベント</param>
        private void raiseNotifyEvent(EventHandler eventDelegate)
        {
            // The delegate is passed in as a parameter, so the null check and the call see the
            // same value even if a handler is removed in between. With no subscribers nothing
            // happens.
            if (eventDelegate != null)
            {
                // The sender is always this control, with empty event data; subscribers read the
                // new state from CursorAttributes.
                eventDelegate(this, new EventArgs());
            }
        }

        #endregion // Private Method

        #region Interface IChCursorValue
        /// <summary>
        /// The common part of both row types, read by CellFormatting: Enabled and Visible choose
        /// the disabled color, Color paints the color column, and Channel feeds the CH text.
        /// </summary>
        public interface IChCursorValue
        {
            Channel Channel { get; }
            bool Enabled { get; set; }
            bool Visible { get; set; }
            string Name { get; set; }
            Color Color { get; set; }
        }

        /// <summary>
        /// Binding through an interface type lists only that interface's own properties, not those
        /// of base interfaces. The redeclared members, used with new, make Name, Color and the
        /// flags visible to the grid columns bound by property name.
        /// </summary>
        public interface IAnalogChCursorValue : IChCursorValue, INotifyPropertyChanged
        {
            Channel Channel { get; }
            new bool Enabled { get; set; }
            new bool Visible { get; set; }
            new string Name { get; set; }
            new Color Color { get; set; }
            string T1Value { get; set; }
            string T2Value { get; set; }
            string MaximumValue { get; set; }
            string MinimumValue { get; set; }
            string AverageValue { get; set; }
            string EffectiveValue { get; set; }
            string V1Value { get; set; }
            string V2Value { get; set; }
            string VDiffValue { get; set; }
            string Unit { get; set; }
        }

        /// <summary>
        /// The digital row has only T1 and T2 values, matching the columns of the digital grid.
        /// </summary>
        public interface IDigitalChCursorValue : IChCursorValue, INotifyPropertyChanged
        {
            Channel Channel { get; }
            new bool Enabled { get; set; }
            new bool Visible { get; set; }
            new string Name { get; set; }
            new Color Color { get; set; }
            string T1Value { get; set; }
            string T2Value { get; set; }
        }

        /// <summary>
        /// A single object holds the state of all four cursors. Its change notifications drive
        /// cursorAttrPropBinder, and the control handlers write into its setters.
        /// </summary>
        public interface ICursorAttributes : INotifyPropertyChanged
        {
            bool TEnabled { get; set; }
            int TMaximum { get; set; }
            int TMinimum { get; set; }
            int T1Index { get; set; }
            Color T1Color { get; set; }
            int T2Index { get; set; }
            Color T2Color { get; set; }
            bool VEnabled { get; set; }
            int VMaximum { get; set; }
            int VMinimum { get; set; }
            int V1Index { get; set; }
            Color V1Color { get; set; }
            int V2Index { get; set; }
            Color V2Color { get; set; }
            string TPeriod { get; set; }
            string TFrequency { get; set; }
        }

        #endregion // Interface IChCursorValue

        /// <summary>
        /// CursorValuesのSplitterを調整します
        /// </summary>
        public int AdjustGridSplitter()
        {
            //全体の縦幅を調べる
            int analogHeight = this.dAnalogCursorValues.ColumnHeadersHeight + this.dAnalogCursorValues.Rows.Cast<DataGridViewRow>().Sum(row => row.Height);
            // The height each grid needs is its column header plus the sum of its row heights.
            // With a 20-pixel header and three rows of 18, that is 20 + 54 = 74.
            int digitalHeight = this.dDigitalCursorValues.ColumnHeadersHeight + this.dDigitalCursorValues.Rows.Cast<DataGridViewRow>().Sum(row => row.Height);

            //グリッドのボーダ幅取得
            int analogAutoScrollHeight = this.dAnalogCursorValues.Height - this.dAnalogCursorValues.ClientSize.Height;
            // The difference between outer height and client height is the grid's border and
            // scroll-bar overhead, added back so no vertical scrolling is needed.
            int digitalAutoScrollHeight = this.dDigitalCursorValues.Height - this.dDigitalCursorValues.ClientSize.Height;

            //このコントロールの縦幅
            int prefferdHeight = this.Height - this.dAnalogCursorValues.Height - this.dDigitalCursorValues.Height + analogAutoScrollHeight + analogHeight + digitalAutoScrollHeight + digitalHeight;

            // アナログの領域のグリッドの長さに合わせて、Splitterの場所を調整する
            this.dCursorValuesPanel.SplitterDistance = analogAutoScrollHeight + analogHeight;

            // The control is not resized here; the caller gets the height it should set. For
            // example, with this.Height 300, grid heights 120 and 100, and needed heights 76 and
            // 58 including overhead, the result is 300 - 120 - 100 + 76 + 58 = 214, and the
            // splitter moves to 76.
            return prefferdHeight;
        }
    }
}
