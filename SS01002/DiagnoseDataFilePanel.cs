/*
 * Defines the data-file panel whose DataFileType is AlarmHistory and whose FileKBN is Parameter.
 * GetAxisNoFromFile opens the chosen file with ParameterFileManager, loads its header information
 * and returns the manager's Axis value, with a wait cursor shown while it reads.
 */
using CalvaVik.SetupSystem.SS00000;
using CalvaVik.SetupSystem.SS00500;
using CalvaVik.SetupSystem.SS00081;
using System.ComponentModel;
using System.Windows.Forms;

namespace CalvaVik.SetupSystem.SS01002
{
    /// <summary>
    /// ファイルの対象軸をファイルの内で指定するパネル.
    /// </summary>
    [ToolboxItem( false )]
    public partial class DiagnoseDataFilePanel : DataFilePanelBase
    {
        /// <summary>
        /// コンストラクタ.
        /// </summary>
        public DiagnoseDataFilePanel()
        {
            // Loads layout and text for the inherited captions and labels from this panel's
            // resources, and sets the title icon.
            InitializeComponent();

        }

        /// <summary>
        /// データファイル種別を返す.
        /// </summary>
        public override FunctionManager.DataFileType DataFileType
        {
            get { return FunctionManager.DataFileType.AlarmHistory; }
        }

        /// <summary>
        /// ファイル区分を返す.
        /// </summary>
        public override SystemConstant.FILE_KBN FileKBN
        {
            get { return SystemConstant.FILE_KBN.Parameter; }
        }

        #region オーバーライドメソッド

        /// <summary>
        /// ファイルから対象軸を取得.
        /// </summary>
        /// <param name="sFilePath">ファイル名を含む完全パス名.</param>
        /// <returns></returns>
        protected override string GetAxisNoFromFile( string sFilePath )
        {
            // This has no initial value. The compiler accepts that because the return below can
            // only be reached after the assignment in the try block; any exception skips the
            // return.
            string sAxisNo;

            try
            {
                // マウスカーソルをwaitにする
                this.Cursor = Cursors.WaitCursor;

                // ファイルをOpenし、情報を取得する
                using ( ParameterFileManager manager = new ParameterFileManager() )
                {
                    // Open has to come before LoadFileInfo, and Axis is read only after
                    // LoadFileInfo has run.
                    manager.Open( sFilePath, true );
                    manager.LoadFileInfo();
                    sAxisNo = manager.Axis;
                    manager.Close();
                }
            }
            finally
            {
                // マウスカーソルを通常に戻す
                this.Cursor = Cursors.Default;
            }

            return sAxisNo;
        }

        #endregion
    }
}
