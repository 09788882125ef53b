namespace CalvaVik.SetupSystem.SS02000.Common.EditControls
{
	partial class HorzFractionEditor
	{
		/// <summary> 
		/// 必要なデザイナー変数です。
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// オブジェクトの使用中であるすべてのリソースをクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
		protected override void Dispose(bool disposing)
		{
			if ( disposing && ( components != null ) )
			{
				components.Dispose( );
			}
			base.Dispose( disposing );
		}

		#region コンポーネント デザイナーで生成されたコード

		/// <summary> 
		/// デザイナー サポートに必要なメソッドです。このメソッドの内容を 
		/// コード エディターで変更しないでください。
		/// </summary>
		private void InitializeComponent( )
		{
			this.dDenominatorValue = new System.Windows.Forms.NumericUpDown( );
			this.dFractionSeparator = new CalvaVik.SetupSystem.SS00020.StraightLineLabel( );
			this.dNumeratorValue = new System.Windows.Forms.NumericUpDown( );
			this.dFractionLayoutPanel = new System.Windows.Forms.TableLayoutPanel( );
			( ( System.ComponentModel.ISupportInitialize )( this.dDenominatorValue ) ).BeginInit( );
			( ( System.ComponentModel.ISupportInitialize )( this.dFractionSeparator ) ).BeginInit( );
			( ( System.ComponentModel.ISupportInitialize )( this.dNumeratorValue ) ).BeginInit( );
			this.dFractionLayoutPanel.SuspendLayout( );
			this.SuspendLayout( );
			// 
			// dDenominatorValue
			// 
			this.dDenominatorValue.Anchor = ( ( System.Windows.Forms.AnchorStyles )( ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom )
						| System.Windows.Forms.AnchorStyles.Left )
						| System.Windows.Forms.AnchorStyles.Right ) ) );
			this.dDenominatorValue.Location = new System.Drawing.Point( 144, 0 );
			this.dDenominatorValue.Margin = new System.Windows.Forms.Padding( 3, 0, 0, 0 );
			this.dDenominatorValue.Name = "dDenominatorValue";
			this.dDenominatorValue.Size = new System.Drawing.Size( 121, 19 );
			this.dDenominatorValue.TabIndex = 2;
			this.dDenominatorValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// dFractionSeparator
			// 
			this.dFractionSeparator.Anchor = ( ( System.Windows.Forms.AnchorStyles )( ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom )
						| System.Windows.Forms.AnchorStyles.Left )
						| System.Windows.Forms.AnchorStyles.Right ) ) );
			this.dFractionSeparator.LineAntiAlias = true;
			this.dFractionSeparator.LineSlant = CalvaVik.SetupSystem.SS00020.StraightLineLabel.Slant.UpSlope;
			this.dFractionSeparator.LineWidth = 2F;
			this.dFractionSeparator.Location = new System.Drawing.Point( 127, 0 );
			this.dFractionSeparator.Margin = new System.Windows.Forms.Padding( 3, 0, 3, 0 );
			this.dFractionSeparator.Name = "dFractionSeparator";
			this.dFractionSeparator.Padding = new System.Windows.Forms.Padding( 2 );
			this.dFractionSeparator.Size = new System.Drawing.Size( 11, 19 );
			this.dFractionSeparator.TabIndex = 1;
			// 
			// dNumeratorValue
			// 
			this.dNumeratorValue.Anchor = ( ( System.Windows.Forms.AnchorStyles )( ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom )
						| System.Windows.Forms.AnchorStyles.Left )
						| System.Windows.Forms.AnchorStyles.Right ) ) );
			this.dNumeratorValue.Location = new System.Drawing.Point( 0, 0 );
			this.dNumeratorValue.Margin = new System.Windows.Forms.Padding( 0, 0, 3, 0 );
			this.dNumeratorValue.Name = "dNumeratorValue";
			this.dNumeratorValue.Size = new System.Drawing.Size( 121, 19 );
			this.dNumeratorValue.TabIndex = 0;
			this.dNumeratorValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// dFractionLayoutPanel
			// 
			this.dFractionLayoutPanel.ColumnCount = 3;
			this.dFractionLayoutPanel.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle( System.Windows.Forms.SizeType.Percent, 50F ) );
			this.dFractionLayoutPanel.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle( ) );
			this.dFractionLayoutPanel.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle( System.Windows.Forms.SizeType.Percent, 50F ) );
			this.dFractionLayoutPanel.Controls.Add( this.dDenominatorValue, 2, 0 );
			this.dFractionLayoutPanel.Controls.Add( this.dFractionSeparator, 1, 0 );
			this.dFractionLayoutPanel.Controls.Add( this.dNumeratorValue, 0, 0 );
			this.dFractionLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dFractionLayoutPanel.Location = new System.Drawing.Point( 0, 0 );
			this.dFractionLayoutPanel.Name = "dFractionLayoutPanel";
			this.dFractionLayoutPanel.RowCount = 1;
			this.dFractionLayoutPanel.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Percent, 100F ) );
			this.dFractionLayoutPanel.Size = new System.Drawing.Size( 265, 19 );
			this.dFractionLayoutPanel.TabIndex = 0;
			// 
			// HorzFractionEditor
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 12F );
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add( this.dFractionLayoutPanel );
			this.Name = "HorzFractionEditor";
			this.Size = new System.Drawing.Size( 265, 19 );
			( ( System.ComponentModel.ISupportInitialize )( this.dDenominatorValue ) ).EndInit( );
			( ( System.ComponentModel.ISupportInitialize )( this.dFractionSeparator ) ).EndInit( );
			( ( System.ComponentModel.ISupportInitialize )( this.dNumeratorValue ) ).EndInit( );
			this.dFractionLayoutPanel.ResumeLayout( false );
			this.ResumeLayout( false );

		}
		#endregion

		private System.Windows.Forms.NumericUpDown dDenominatorValue;
		private CalvaVik.SetupSystem.SS00020.StraightLineLabel dFractionSeparator;
		private System.Windows.Forms.NumericUpDown dNumeratorValue;
		private System.Windows.Forms.TableLayoutPanel dFractionLayoutPanel;

	}
}
