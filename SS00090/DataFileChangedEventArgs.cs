namespace CalvaVik.SetupSystem.SS00090 {
    /// <summary>
    /// ファイルの変更通知
    /// </summary>
    public class DataFileChangedEventArgs {
        /// <summary>
        /// ファイルに対して行われた変更の種類を表す値。
        /// </summary>
        public enum ChangedTypes : int {
            /// <summary>
            /// ファイルの追加
            /// </summary>
            Add,

            /// <summary>
            /// ファイル名の変更
            /// </summary>
            Rename,

            /// <summary>
            /// ファイルの削除
            /// </summary>
            Delete,
        };

        /// <summary>
        /// 新しいインスタンスを生成します。
        /// </summary>
        /// <param name="type">ファイルに対して行われた変更の種類</param>
        /// <param name="beforName">変更が発生する前のファイル名</param>
        /// <param name="afterName">変更が発生した後のファイル名</param>
        public DataFileChangedEventArgs( ChangedTypes type, string beforName, string afterName ) {
            // All fields are set only here and exposed through read-only properties, so an
            // instance does not change after construction.
            m_changedType = type;

            // For Rename, DataFileInfo passes FilePath values, which include the data kind and
            // axis folder, not bare file names.
            m_strBeforeFileName = beforName;
            m_strAfterFileName = afterName;
        }


        /// <summary>
        /// ファイルの変更の種類を公開。
        /// </summary>
        public ChangedTypes ChagnedType {
            get {
                return m_changedType;
            }
        }

        /// <summary>
        /// 変更が発生する前のファイル名を公開。
        /// </summary>
        public string BeforeFileName {
            get {
                return m_strBeforeFileName;
            }
        }

        /// <summary>
        /// 変更が発生した後のファイル名を公開。
        /// </summary>
        public string AfterFileName {
            get {
                return m_strAfterFileName;
            }
        }

        /// <summary>
        /// ファイルに対して行われた変更の種類
        /// </summary>
        private ChangedTypes m_changedType;

        /// <summary>
        /// 変更が発生する前のファイル名
        /// </summary>
        private string m_strBeforeFileName;

        /// <summary>
        /// 変更が発生した後のファイル名
        /// </summary>
        private string m_strAfterFileName;
    }
}
