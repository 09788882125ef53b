/*
 * Shows an on/off status as a lamp image next to a text label. Status keeps a flag and swaps the
 * lamp between the warning-on and warning-off images. StatusName has no field of its own: it reads
 * and writes the label's text. OnLoad adds MouseDown handlers to the lamp and the label that focus
 * the panel itself, so a click on either child puts focus on the control. Dispose releases the
 * designer container, then calls the base class.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CalvaVik.SetupSystem.SS03020.Properties;

namespace CalvaVik.SetupSystem.SS03020
{
    /// <summary>
    /// ステータスパネルコントロール
    /// </summary>
    public partial class StatusPanel : UserControl
    {
        /// <summary>
        /// ステータス状態
        /// </summary>
        private bool status;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public StatusPanel()
        {
            InitializeComponent();
        }

        /// <summary>
        /// ステータス状態を取得・設定
        /// </summary>
        /// <value>
        /// 取得：ステータス状態(オン：true/オフ：false)。
        /// 設定：ステータス状態(オン：true/オフ：false)。
        /// </value>
        [Category("StatusPanel")]
        [DefaultValue(false)]
        [Description("ステータス状態(オン/オフ)の設定・取得を行う。")]
        public bool Status
        {
            get
            {
                return status;
            }
            set
            {
                // The flag and the image are set together so the lamp stays in step with Status;
                // the designer starts with the off image, which matches the false default.
                status = value;
                dStatusLamp.Image = ((value) ? Resources.Lamp_WarningOn : Resources.Lamp_WarningOff);
            }
        }

        /// <summary>
        /// ステータス名称を取得・設定
        /// </summary>
        /// <value>
        /// 取得：ステータス名称
        /// 設定：ステータス名称
        /// </value>
        [Category("StatusPanel")]
        [DefaultValue("")]
        [Description("ステータス名称の設定・取得を行う。")]
        public string StatusName
        {
            get
            {
                // The name is stored only in the label, so this returns whatever the label
                // currently shows.
                return dStatusName.Text;
            }
            set
            {
                dStatusName.Text = value;
            }
        }

        #region OnLoad
        /// <summary>
        /// 読込み直後のイベント
        /// </summary>
        /// <param name="e">
        /// イベント引数
        /// </param>
        /// <remarks>
        /// クリックダウンイベント処理を行う
        /// </remarks>
        protected override void OnLoad(EventArgs e)
        {
            // 基底クラスのロードイベント処理呼出
            base.OnLoad(e);

            // ランプマウスクリックイベント登録
            this.dStatusLamp.MouseDown += new MouseEventHandler(
                        (s, a) => { this.Focus(); });
            // ステータス名称マウスクリックイベント登録
            this.dStatusName.MouseDown += new MouseEventHandler(
                        (s, a) => { this.Focus(); });

        }
        #endregion

        /// <summary>
        /// 使用しているアンマネージ リソースをすべて
        /// クリーンアップします。
        /// </summary>
        /// <param name="disposing">
        /// 　マネージ リソースが破棄される場合は true、破棄されない場合は
        ///   false です。
        /// </param>
        protected override void Dispose(bool disposing)
        {
            // components is created only when the designer needs it, so it is checked for null;
            // the lamp and label are child controls and are released by the base Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
