namespace CalvaVik.SetupSystem.SS02040.Properties {
    /// <summary>
    ///   ローカライズされた文字列などを検索するための、厳密に型指定されたリソース クラスです。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder クラスが、ResGen
    //またはVisual Studio のようなツールを使用して自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションと共に ResGen
    // を実行し直すか、または VS プロジェクトをビルドし直します。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class ResourceRptParameterDifferent {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal ResourceRptParameterDifferent() {
        }
        
        /// <summary>
        ///   このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("CalvaVik.SetupSystem.SS02040.Properties.ResourceRptParameterDifferent" +
                            "", typeof(ResourceRptParameterDifferent).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   現在のスレッドの CurrentUICulture プロパティを、
        ///   この厳密に型指定されたリソース クラスを使用して、すべてのリソース参照に対してオーバーライドします。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   AMPの形名 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string RES_AMP_TYPE_LABEL {
            get {
                return ResourceManager.GetString("RES_AMP_TYPE_LABEL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   出力日付 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string RES_DATE_LABEL {
            get {
                return ResourceManager.GetString("RES_DATE_LABEL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   NAME に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string RES_DIFF_TITLE_GROUP_NAME {
            get {
                return ResourceManager.GetString("RES_DIFF_TITLE_GROUP_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ID に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string RES_DIFF_TITLE_PARAM_ID {
            get {
                return ResourceManager.GetString("RES_DIFF_TITLE_PARAM_ID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   NAME に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string RES_DIFF_TITLE_PARAM_NAME {
            get {
                return ResourceManager.GetString("RES_DIFF_TITLE_PARAM_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   CLASS に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string RES_DIFF_TITLE_PARAMCLASS {
            get {
                return ResourceManager.GetString("RES_DIFF_TITLE_PARAMCLASS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   UNIT に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string RES_DIFF_TITLE_UNIT {
            get {
                return ResourceManager.GetString("RES_DIFF_TITLE_UNIT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   VALUE に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string RES_DIFF_TITLE_VALUE {
            get {
                return ResourceManager.GetString("RES_DIFF_TITLE_VALUE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   比較文書指定（左側） に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string RES_LEFT_TARGET_LABEL {
            get {
                return ResourceManager.GetString("RES_LEFT_TARGET_LABEL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   モータ形名 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string RES_MOTOR_TYPE_LABEL {
            get {
                return ResourceManager.GetString("RES_MOTOR_TYPE_LABEL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   PAGE に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string RES_PAGE_LABEL {
            get {
                return ResourceManager.GetString("RES_PAGE_LABEL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   比較文書指定（右側） に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string RES_RIGHT_TARGET_LABEL {
            get {
                return ResourceManager.GetString("RES_RIGHT_TARGET_LABEL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   AMPデータ情報 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string RES_SYSINFO_LABEL {
            get {
                return ResourceManager.GetString("RES_SYSINFO_LABEL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   比較先ファイル最終更新日時 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string RES_TARGET_FILEDATE_LABEL {
            get {
                return ResourceManager.GetString("RES_TARGET_FILEDATE_LABEL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   比較先ファイル名 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string RES_TARGET_FILENAME_LABEL {
            get {
                return ResourceManager.GetString("RES_TARGET_FILENAME_LABEL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   比較結果 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string RES_TITLE {
            get {
                return ResourceManager.GetString("RES_TITLE", resourceCulture);
            }
        }
    }
}
