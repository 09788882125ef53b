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
    internal class ResourceFileNames {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal ResourceFileNames() {
        }
        
        /// <summary>
        ///   このクラスで使用されているキャッシュされた ResourceManager のインスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("CalvaVik.SetupSystem.SS00000.Properties.ResourceFileNames", typeof(ResourceFileNames).Assembly);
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
        
        internal static string All {
            get {
                return ResourceManager.GetString("All", resourceCulture);
            }
        }
        
        internal static string DFT {
            get {
                return ResourceManager.GetString("DFT", resourceCulture);
            }
        }
        
        internal static string DriveRecorder {
            get {
                return ResourceManager.GetString("DriveRecorder", resourceCulture);
            }
        }
        
        internal static string DriveRecorderBinary {
            get {
                return ResourceManager.GetString("DriveRecorderBinary", resourceCulture);
            }
        }
        
        internal static string Monitor {
            get {
                return ResourceManager.GetString("Monitor", resourceCulture);
            }
        }
        
        internal static string Motor {
            get {
                return ResourceManager.GetString("Motor", resourceCulture);
            }
        }
        
        internal static string OperationScroll {
            get {
                return ResourceManager.GetString("OperationScroll", resourceCulture);
            }
        }
        
        internal static string OperationTrace {
            get {
                return ResourceManager.GetString("OperationTrace", resourceCulture);
            }
        }
        
        internal static string OperationTraceBinary {
            get {
                return ResourceManager.GetString("OperationTraceBinary", resourceCulture);
            }
        }
        
        internal static string Parameter {
            get {
                return ResourceManager.GetString("Parameter", resourceCulture);
            }
        }
        
        internal static string ParameterCompareResult {
            get {
                return ResourceManager.GetString("ParameterCompareResult", resourceCulture);
            }
        }
        
        internal static string ParameterCSV {
            get {
                return ResourceManager.GetString("ParameterCSV", resourceCulture);
            }
        }
        
        internal static string PointData {
            get {
                return ResourceManager.GetString("PointData", resourceCulture);
            }
        }
        
        internal static string PointDataOutputText {
            get {
                return ResourceManager.GetString("PointDataOutputText", resourceCulture);
            }
        }
        
        internal static string PositioningOperation {
            get {
                return ResourceManager.GetString("PositioningOperation", resourceCulture);
            }
        }
        
        internal static string ProgramMacro {
            get {
                return ResourceManager.GetString("ProgramMacro", resourceCulture);
            }
        }
        
        internal static string Project {
            get {
                return ResourceManager.GetString("Project", resourceCulture);
            }
        }
        
        internal static string RS1Parameter {
            get {
                return ResourceManager.GetString("RS1Parameter", resourceCulture);
            }
        }
        
        internal static string SnapShot {
            get {
                return ResourceManager.GetString("SnapShot", resourceCulture);
            }
        }
        
        internal static string StatusHistory {
            get {
                return ResourceManager.GetString("StatusHistory", resourceCulture);
            }
        }
        
        internal static string SystemAnalysis {
            get {
                return ResourceManager.GetString("SystemAnalysis", resourceCulture);
            }
        }
        
        internal static string SystemAnalysisBinary {
            get {
                return ResourceManager.GetString("SystemAnalysisBinary", resourceCulture);
            }
        }
        
        internal static string TuningCondition {
            get {
                return ResourceManager.GetString("TuningCondition", resourceCulture);
            }
        }
    }
}
