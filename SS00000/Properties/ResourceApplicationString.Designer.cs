namespace CalvaVik.SetupSystem.SS00000.Properties {
    /// <summary>
    ///   ローカライズされた文字列などを検索するための、厳密に型指定されたリソース クラスです。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder が
    // ResGen または Visual Studio のようなツールを使用して自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションと共に
    // ResGen を実行し直すか、または VS プロジェクトをビルドし直してください。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class ResourceApplicationString {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal ResourceApplicationString() {
        }
        
        /// <summary>
        ///   このクラスで使用されているキャッシュされた ResourceManager のインスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("CalvaVik.SetupSystem.SS00000.Properties.ResourceApplicationString", typeof(ResourceApplicationString).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   厳密に型指定されたこのリソース クラスを使用して、すべての検索リソースの現在のスレッドの CurrentUICulture
        ///   プロパティをオーバーライドします。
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
        
        internal static string SS00000_000 {
            get {
                return ResourceManager.GetString("SS00000_000", resourceCulture);
            }
        }
        
        internal static string SS00000_001 {
            get {
                return ResourceManager.GetString("SS00000_001", resourceCulture);
            }
        }
        
        internal static string SS00000_002 {
            get {
                return ResourceManager.GetString("SS00000_002", resourceCulture);
            }
        }
        
        internal static string SS00000_003 {
            get {
                return ResourceManager.GetString("SS00000_003", resourceCulture);
            }
        }
        
        internal static string SS00000_004 {
            get {
                return ResourceManager.GetString("SS00000_004", resourceCulture);
            }
        }
        
        internal static string SS00000_005 {
            get {
                return ResourceManager.GetString("SS00000_005", resourceCulture);
            }
        }
        
        internal static string SS00000_006 {
            get {
                return ResourceManager.GetString("SS00000_006", resourceCulture);
            }
        }
        
        internal static string SS00000_010 {
            get {
                return ResourceManager.GetString("SS00000_010", resourceCulture);
            }
        }
        
        internal static string SS00000_030 {
            get {
                return ResourceManager.GetString("SS00000_030", resourceCulture);
            }
        }
        
        internal static string SS00000_101 {
            get {
                return ResourceManager.GetString("SS00000_101", resourceCulture);
            }
        }
        
        internal static string SS00000_105 {
            get {
                return ResourceManager.GetString("SS00000_105", resourceCulture);
            }
        }
        
        internal static string SS00000_106 {
            get {
                return ResourceManager.GetString("SS00000_106", resourceCulture);
            }
        }
        
        internal static string SS00000_107 {
            get {
                return ResourceManager.GetString("SS00000_107", resourceCulture);
            }
        }
        
        internal static string SS00000_108 {
            get {
                return ResourceManager.GetString("SS00000_108", resourceCulture);
            }
        }
        
        internal static string SS00000_109 {
            get {
                return ResourceManager.GetString("SS00000_109", resourceCulture);
            }
        }
        
        internal static string SS00000_301 {
            get {
                return ResourceManager.GetString("SS00000_301", resourceCulture);
            }
        }
        
        internal static string SS00000_302 {
            get {
                return ResourceManager.GetString("SS00000_302", resourceCulture);
            }
        }
        
        internal static string SS00000_303 {
            get {
                return ResourceManager.GetString("SS00000_303", resourceCulture);
            }
        }
        
        internal static string SS00000_401 {
            get {
                return ResourceManager.GetString("SS00000_401", resourceCulture);
            }
        }
        
        internal static string SS00000_402 {
            get {
                return ResourceManager.GetString("SS00000_402", resourceCulture);
            }
        }
        
        internal static string SS00081_001 {
            get {
                return ResourceManager.GetString("SS00081_001", resourceCulture);
            }
        }
        
        internal static string SS01000_001 {
            get {
                return ResourceManager.GetString("SS01000_001", resourceCulture);
            }
        }
        
        internal static string SS01012_001 {
            get {
                return ResourceManager.GetString("SS01012_001", resourceCulture);
            }
        }
        
        internal static string SS01012_002 {
            get {
                return ResourceManager.GetString("SS01012_002", resourceCulture);
            }
        }
        
        internal static string SS01012_003 {
            get {
                return ResourceManager.GetString("SS01012_003", resourceCulture);
            }
        }
        
        internal static string SS01012_004 {
            get {
                return ResourceManager.GetString("SS01012_004", resourceCulture);
            }
        }
        
        internal static string SS01012_005 {
            get {
                return ResourceManager.GetString("SS01012_005", resourceCulture);
            }
        }
        
        internal static string SS01020_001 {
            get {
                return ResourceManager.GetString("SS01020_001", resourceCulture);
            }
        }
        
        internal static string SS01020_002 {
            get {
                return ResourceManager.GetString("SS01020_002", resourceCulture);
            }
        }
        
        internal static string SS01020_003 {
            get {
                return ResourceManager.GetString("SS01020_003", resourceCulture);
            }
        }
        
        internal static string SS01020_004 {
            get {
                return ResourceManager.GetString("SS01020_004", resourceCulture);
            }
        }
        
        internal static string SS01023_001 {
            get {
                return ResourceManager.GetString("SS01023_001", resourceCulture);
            }
        }
        
        internal static string SS01023_002 {
            get {
                return ResourceManager.GetString("SS01023_002", resourceCulture);
            }
        }
        
        internal static string SS02000_001 {
            get {
                return ResourceManager.GetString("SS02000_001", resourceCulture);
            }
        }
        
        internal static string SS02000_002 {
            get {
                return ResourceManager.GetString("SS02000_002", resourceCulture);
            }
        }
        
        internal static string SS02000_003 {
            get {
                return ResourceManager.GetString("SS02000_003", resourceCulture);
            }
        }
        
        internal static string SS02000_004 {
            get {
                return ResourceManager.GetString("SS02000_004", resourceCulture);
            }
        }
        
        internal static string SS02000_005 {
            get {
                return ResourceManager.GetString("SS02000_005", resourceCulture);
            }
        }
        
        internal static string SS02000_006 {
            get {
                return ResourceManager.GetString("SS02000_006", resourceCulture);
            }
        }
        
        internal static string SS02000_007 {
            get {
                return ResourceManager.GetString("SS02000_007", resourceCulture);
            }
        }
        
        internal static string SS02000_008 {
            get {
                return ResourceManager.GetString("SS02000_008", resourceCulture);
            }
        }
        
        internal static string SS02000_009 {
            get {
                return ResourceManager.GetString("SS02000_009", resourceCulture);
            }
        }
        
        internal static string SS02000_010 {
            get {
                return ResourceManager.GetString("SS02000_010", resourceCulture);
            }
        }
        
        internal static string SS02000_011 {
            get {
                return ResourceManager.GetString("SS02000_011", resourceCulture);
            }
        }
        
        internal static string SS02000_020 {
            get {
                return ResourceManager.GetString("SS02000_020", resourceCulture);
            }
        }
        
        internal static string SS02000_021 {
            get {
                return ResourceManager.GetString("SS02000_021", resourceCulture);
            }
        }
        
        internal static string SS02000_100 {
            get {
                return ResourceManager.GetString("SS02000_100", resourceCulture);
            }
        }
        
        internal static string SS02300_001 {
            get {
                return ResourceManager.GetString("SS02300_001", resourceCulture);
            }
        }
        
        internal static string SS02300_002 {
            get {
                return ResourceManager.GetString("SS02300_002", resourceCulture);
            }
        }
        
        internal static string SS03000_001 {
            get {
                return ResourceManager.GetString("SS03000_001", resourceCulture);
            }
        }
        
        internal static string SS03000_002 {
            get {
                return ResourceManager.GetString("SS03000_002", resourceCulture);
            }
        }
        
        internal static string SS04020_001 {
            get {
                return ResourceManager.GetString("SS04020_001", resourceCulture);
            }
        }
        
        internal static string SS04020_002 {
            get {
                return ResourceManager.GetString("SS04020_002", resourceCulture);
            }
        }
        
        internal static string SS04020_003 {
            get {
                return ResourceManager.GetString("SS04020_003", resourceCulture);
            }
        }
        
        internal static string SS04200_001 {
            get {
                return ResourceManager.GetString("SS04200_001", resourceCulture);
            }
        }
        
        internal static string SS04200_002 {
            get {
                return ResourceManager.GetString("SS04200_002", resourceCulture);
            }
        }
        
        internal static string SS06000_001 {
            get {
                return ResourceManager.GetString("SS06000_001", resourceCulture);
            }
        }
        
        internal static string SS06100_001 {
            get {
                return ResourceManager.GetString("SS06100_001", resourceCulture);
            }
        }
        
        internal static string SS06300_001 {
            get {
                return ResourceManager.GetString("SS06300_001", resourceCulture);
            }
        }
        
        internal static string SS06300_002 {
            get {
                return ResourceManager.GetString("SS06300_002", resourceCulture);
            }
        }
        
        internal static string SS06300_010 {
            get {
                return ResourceManager.GetString("SS06300_010", resourceCulture);
            }
        }
        
        internal static string SS06300_011 {
            get {
                return ResourceManager.GetString("SS06300_011", resourceCulture);
            }
        }
        
        internal static string SS06300_012 {
            get {
                return ResourceManager.GetString("SS06300_012", resourceCulture);
            }
        }
    }
}
