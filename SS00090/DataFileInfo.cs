/*
 * Describes one data file by its kind, its file name and an optional axis number, and raises
 * DataFileChanged with a Rename argument whenever the name is replaced. Kind and axis are fixed at
 * construction; only the name can change, through FILE_NAME. FilePath joins kind, axis and name
 * into a relative path. The two display properties strip the extension from the name, and
 * FileDisplayAxisName also prefixes "(#axis)" when an axis is set.
 */
using System.IO;
using CalvaVik.SetupSystem.SS00002;
using SystemConstant = CalvaVik.SetupSystem.SS00000.SystemConstant;

namespace CalvaVik.SetupSystem.SS00090
{
    public class DataFileInfo
    {
        /// <summary>
        /// ファイルのデータ種類
        /// </summary>
        private SystemConstant.FILE_KBN filekbnValue;

        /// <summary>
        /// ファイル名
        /// </summary>
        private string filenameValue;

        /// <summary>
        /// （プロジェクト表現用の）軸番号
        /// </summary>
        private string strAxis;

        #region イベント

        /// <summary>
        /// データ変更通知
        /// </summary>
        public event DataFileChangedEventHandler DataFileChanged;

        #endregion

        /// <summary>
        /// 新しいインスタンスを生成します。
        /// </summary>
        /// <param name="filekbn">ファイルのデータ種類</param>
        /// <param name="filename">ファイル名</param>
        /// <param name="axis">（null可能）通信可能な場合は通信must軸Noを指定する。非対応の場合は空の文字列を指定する</param>
        public DataFileInfo( SystemConstant.FILE_KBN filekbn, string filename, string axis )
        {
            this.filekbnValue = filekbn;
            this.filenameValue = filename;
            // A null axis is stored as an empty string, so after this constructor strAxis is never
            // null.
            if (axis == null)
            {
                this.strAxis = string.Empty;
            }
            else
            {
                this.strAxis = axis;
            }
        }

        /// <summary>
        /// 軸番号を公開します。
        /// </summary>
        /// <remarks> 
        /// 単一軸対応の場合は対応軸番号を、
        /// 通信可能な場合は接続軸番号を、
        /// 通信非対応の場合は空の文字列を公開します。 
        /// </remarks> 
        public string Axis
        {
            get
            {
                return strAxis;
            }
        }

        /// <summary>
        /// ファイルのデータ種類を公開します。
        /// </summary>
        public SystemConstant.FILE_KBN FILE_KBN
        {
            get
            {
                return filekbnValue;
            }
        }

        /// <summary>
        /// ファイル名を公開します。
        /// </summary>
        public string FILE_NAME
        {
            get
            {
                return filenameValue;
            }
            set
            {
                // Assigning an equal name raises no event; FilePath is read before and after
                // storing the value so the event carries both full paths.
                if ( filenameValue != value )
                {
                    string pbeforefilename = FilePath;

                    filenameValue = value;

                    string pafterfilename = FilePath;
                    DataFileChangedEventArgs pdataFileChangedEventArgs = new DataFileChangedEventArgs(
                        DataFileChangedEventArgs.ChangedTypes.Rename, pbeforefilename, pafterfilename );

                    // Handlers run synchronously inside the setter, after the new name is already
                    // stored.
                    OnProjectDataChanged( pdataFileChangedEventArgs );
                }
            }
        }


        /// <summary>
        /// ユーザに公開するファイル名表示文字列を公開
        /// </summary>
        public string FileDisplayName
        {
            get
            {
                FileInfo fileInfomation = new FileInfo( filenameValue );

                // Removes the extension from the bare name: for "C:\d\abc.dat", Name is "abc.dat"
                // and Extension ".dat", leaving "abc".
                return fileInfomation.Name.Substring( 0, fileInfomation.Name.Length - fileInfomation.Extension.Length );
            }
        }

        /// <summary>
        /// ユーザに公開するファイル名の表示文字列を公開（軸情報付き）
        /// </summary>
        public string FileDisplayAxisName
        {
            get
            {
                FileInfo pfileInfo = new FileInfo( filenameValue );

                // 軸Noの識別文字作成
                string  pdispShaftNo = string.Empty;
                // Only a non-empty axis gets a prefix: axis "2" with name "abc.dat" gives
                // "(#2)abc", an empty axis gives "abc".
                if ( (strAxis != null) && (strAxis.Length > 0) )
                {
                    pdispShaftNo = "(#" + this.strAxis + ")";
                }

                // 表示ファイル名を公開
                return pdispShaftNo + pfileInfo.Name.Substring( 0, pfileInfo.Name.Length - pfileInfo.Extension.Length );
            }
        }
    
        /// <summary>
        /// ファイルへのパスを公開。
        /// </summary>
        public string FilePath
        {
            get
            {
                if ( strAxis == null )
                {
                    return this.filekbnValue.ToString() + @"\" + this.filenameValue;
                }
                else
                {
                    // Kind K, axis "1" and name "a.dat" give "K\1\a.dat", where K is the enum
                    // member's name.
                    return this.filekbnValue.ToString() + @"\" + this.strAxis + @"\" + this.filenameValue;
                }
            }
        }

        #region イベント発行

        /// <summary>
        /// プロジェクトデータ変更通知
        /// </summary>
        /// <param name="e">イベント引数</param>
        protected void OnProjectDataChanged( DataFileChangedEventArgs e )
        {
            // With no subscribers the notification is skipped.
            if ( DataFileChanged != null )
            {
                DataFileChanged( this, e );
            }
        }

        #endregion
    }
}
