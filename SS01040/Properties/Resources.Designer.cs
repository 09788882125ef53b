namespace CalvaVik.SetupSystem.SS01040.Properties {
    /// <summary>
    ///   ローカライズされた文字列などを検索するための、厳密に型指定されたリソース クラスです。
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal Resources() {
        }

        /// <summary>
        ///   このクラスで使用されるキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("CalvaVik.SetupSystem.SS01040.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        /// <summary>
        ///   現在のスレッドの CurrentUICulture プロパティをオーバーライドします。
        /// </summary>
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        /// <summary>
        ///   ヘルプ（ツールチップ）のアイコン
        /// </summary>
        internal static System.Drawing.Bitmap HelpIcon {
            get {
                object obj = ResourceManager.GetObject("HelpIcon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   メンテナンス操作権限「メーカ」の表示名
        /// </summary>
        internal static string OperationLevelAuthorityA {
            get {
                return ResourceManager.GetString("OperationLevelAuthorityA", resourceCulture);
            }
        }

        /// <summary>
        ///   メンテナンス操作権限「サービス」の表示名
        /// </summary>
        internal static string OperationLevelAuthorityB {
            get {
                return ResourceManager.GetString("OperationLevelAuthorityB", resourceCulture);
            }
        }

        /// <summary>
        ///   メンテナンス操作権限「サービススペシャル」の表示名
        /// </summary>
        internal static string OperationLevelAuthorityC {
            get {
                return ResourceManager.GetString("OperationLevelAuthorityC", resourceCulture);
            }
        }

        /// <summary>
        ///   操作レベル設定用データベースファイル選択ダイアログのフィルタ
        /// </summary>
        internal static string DatabaseSelectFilter {
            get {
                return ResourceManager.GetString("DatabaseSelectFilter", resourceCulture);
            }
        }
    }
}
