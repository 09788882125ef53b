namespace CalvaVik.SetupSystem.SS02000.Properties {
    /// <summary>
    ///   ローカライズされた文字列などを検索するための、厳密に型指定されたリソース クラス。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder クラスが ResGen
    // または Visual Studio のようなツールを使用して自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションと共に
    // ResGen を実行し直すか、または VS プロジェクトをビルドし直します。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class ResourceRptParameterList {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal ResourceRptParameterList() {
        }
        
        /// <summary>
        ///   このクラスで使用されるキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("CalvaVik.SetupSystem.SS02000.Properties.ResourceRptParameterList", typeof(ResourceRptParameterList).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   厳密に型指定されたこのリソース クラスを使用して、すべての検索リソースの
        ///   現在のスレッドの CurrentUICulture プロパティをオーバーライドします。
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
        /// 類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string KEY_ADDRESS {
            get {
                return ResourceManager.GetString("KEY_ADDRESS", resourceCulture);
            }
        }
        
        /// <summary>
        /// 類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string KEY_AMP_TYPE {
            get {
                return ResourceManager.GetString("KEY_AMP_TYPE", resourceCulture);
            }
        }
        
        /// <summary>
        /// 類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string KEY_DATE {
            get {
                return ResourceManager.GetString("KEY_DATE", resourceCulture);
            }
        }
        
        /// <summary>
        /// 類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string KEY_FILE_DATE {
            get {
                return ResourceManager.GetString("KEY_FILE_DATE", resourceCulture);
            }
        }
        
        /// <summary>
        /// 類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string KEY_FILE_NAME {
            get {
                return ResourceManager.GetString("KEY_FILE_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        /// 類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string KEY_ID {
            get {
                return ResourceManager.GetString("KEY_ID", resourceCulture);
            }
        }
        
        /// <summary>
        /// 類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string KEY_LOWER {
            get {
                return ResourceManager.GetString("KEY_LOWER", resourceCulture);
            }
        }
        
        /// <summary>
        /// 類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string KEY_MOTOR_TYPE {
            get {
                return ResourceManager.GetString("KEY_MOTOR_TYPE", resourceCulture);
            }
        }
        
        /// <summary>
        /// 類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string KEY_NAME {
            get {
                return ResourceManager.GetString("KEY_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        /// 類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string KEY_NOW {
            get {
                return ResourceManager.GetString("KEY_NOW", resourceCulture);
            }
        }
        
        /// <summary>
        /// 類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string KEY_OPE_LEVEL {
            get {
                return ResourceManager.GetString("KEY_OPE_LEVEL", resourceCulture);
            }
        }
        
        /// <summary>
        /// 類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string KEY_PAGE {
            get {
                return ResourceManager.GetString("KEY_PAGE", resourceCulture);
            }
        }
        
        /// <summary>
        /// 類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string KEY_STANDARD {
            get {
                return ResourceManager.GetString("KEY_STANDARD", resourceCulture);
            }
        }
        
        /// <summary>
        /// 類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string KEY_SYMBOL {
            get {
                return ResourceManager.GetString("KEY_SYMBOL", resourceCulture);
            }
        }
        
        /// <summary>
        /// 類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string KEY_TITLE {
            get {
                return ResourceManager.GetString("KEY_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        /// 類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string KEY_UNIT {
            get {
                return ResourceManager.GetString("KEY_UNIT", resourceCulture);
            }
        }
        
        /// <summary>
        /// 類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string KEY_UPPER {
            get {
                return ResourceManager.GetString("KEY_UPPER", resourceCulture);
            }
        }
        
        /// <summary>
        /// 類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string SYSTEM_INFO_TITLE {
            get {
                return ResourceManager.GetString("SYSTEM_INFO_TITLE", resourceCulture);
            }
        }
    }
}
