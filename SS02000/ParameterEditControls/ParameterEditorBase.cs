using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CalvaVik.SetupSystem.SS02000.ParameterEditControls
{
    /// <summary>
    /// パラメータ編集コントロールの基底クラスを表します。
    /// </summary>
    internal class ParameterEditorBase : UserControl
    {
        /// <summary>
        /// アクティブであるか否か。
        /// </summary>
        private bool mIsActive;

        /// <summary>
        /// 編集コントロールのホスト。
        /// </summary>
        protected IParameterEditHost mEditorHost;

        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private IContainer components;

        /// <summary>
        /// <see cref="ParameterEditorBase"/> クラスの新しいインスタンスを初期化します。
        /// </summary>
        public ParameterEditorBase()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// このコントロールでログを出力すると発生します。
        /// </summary>
        public event EventHandler<LogEventArgs> PutLog;

        /// <summary>
        /// アクティブであるか否かを取得します。
        /// </summary>
        public bool IsActive
        {
            get
            {
                return this.mIsActive;
            }
        }

        /// <summary>
        /// 編集コントロールのホストを取得します。
        /// </summary>
        /// <value>編集コントロールのホスト。</value>
        public IParameterEditHost EditorHost
        {
            get
            {
                return this.mEditorHost;
            }
        }

        /// <summary>
        /// パラメータの編集情報を取得または設定します。
        /// </summary>
        public ParameterEditInfo ParameterEditInfo { get; set; }

        /// <summary>
        /// ログ出力をサポートしているか否かを取得します。
        /// </summary>
        public virtual bool SupportLog
        {
            get
            {
                // The base editor reports no log support.
                return false;
            }
        }

        /// <summary>
        /// サブパネルを有効にするか否かを取得または設定します。
        /// </summary>
        /// <value>サブパネルを有効にする場合は <c>true</c>。既定値は <c>false</c>。</value>
        public virtual bool SubPanelEnable { get; set; }

        /// <summary>
        /// 列挙値に格納しているコントロールに名称を付加したコレクションを取得します。
        /// </summary>
        public virtual IDictionary<string, Control> SubPanels
        {
            get
            {
                // Null means the editor has no sub panels, so callers have to handle null rather
                // than an empty dictionary.
                return null;
            }
        }

        /// <summary>
        /// パラメータ編集コントロールを初期化します。
        /// </summary>
        /// <param name="editorHost">使用するパラメータ編集コントロールのホスト。</param>
        public void InitEditor( IParameterEditHost editorHost )
        {
            // The host is stored before OnInitEditor runs, so overrides can already use
            // EditorHost.
            this.mEditorHost = editorHost;
            this.OnInitEditor();
        }

        /// <summary>
        /// パラメータ編集コントロールを利用できるようにします。
        /// </summary>
        public void EnterEditor()
        {
            // IsActive is set before OnEnterEditor, so overrides already see it as true.
            this.mIsActive = true;
            this.OnEnterEditor();
        }

        /// <summary>
        /// パラメータ編集コントロールの利用を終了します。
        /// </summary>
        public void LeaveEditor()
        {
            // OnLeaveEditor runs while IsActive is still true; it becomes false only afterwards.
            this.OnLeaveEditor();
            this.mIsActive = false;
        }

        /// <summary>
        /// <see cref="InitEditor"/> で派生先のパラメータ編集が初期化されるときに実行する処理を行います。
        /// </summary>
        protected virtual void OnInitEditor()
        {
        }

        /// <summary>
        /// <see cref="EnterEditor"/> でパラメータ編集コントロールを使用する前に実行する処理を行います。
        /// </summary>
        protected virtual void OnEnterEditor()
        {
        }

        /// <summary>
        /// <see cref="LeaveEditor"/> 終了する前に実行する処理を行います。
        /// </summary>
        protected virtual void OnLeaveEditor()
        {
        }

        /// <summary>
        /// <see cref="PutLog"/> を呼び出します。
        /// </summary>
        /// <param name="log"><see cref="PutLog"/> に設定したログの文字列を格納しているログ。</param>
        protected void RaisePutLog( string log )
        {
            // No event arguments are built and nothing is raised when no handler is attached.
            if ( this.PutLog != null )
            {
                LogEventArgs e = new LogEventArgs();
                e.LogString = log;

                this.PutLog( this, e );
            }
        }

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 <c>true</c>、破棄されない場合は <c>false</c>。</param>
        protected override void Dispose( bool disposing )
        {
            // Designer components are released only on an explicit dispose; base.Dispose always
            // runs.
            if ( disposing && this.components != null )
            {
                this.components.Dispose();
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // ParameterEditorBase
            // 
            this.AutoScaleDimensions = new SizeF( 6F, 12F );
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Name = "ParameterEditorBase";
            this.Size = new Size( 756, 269 );
            this.ResumeLayout( false );
        }
    }
}
