namespace CalvaVik.SetupSystem.SS02040.Properties {
    /// <summary>
    ///   エラー メッセージなどを検索するための、型指定されたリソース クラスです。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder クラスが ResGen
    // または Visual Studio のようなツールを使用して自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションと共に
    // ResGen を実行し直すか、または VS プロジェクトをビルドし直します。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("CalvaVik.SetupSystem.SS02040.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        internal static string CompareTool_Classes {
            get {
                return ResourceManager.GetString("CompareTool_Classes", resourceCulture);
            }
        }
        
        internal static string CompareTool_CopyToLeft {
            get {
                return ResourceManager.GetString("CompareTool_CopyToLeft", resourceCulture);
            }
        }
        
        internal static string CompareTool_CopyToLeftAll {
            get {
                return ResourceManager.GetString("CompareTool_CopyToLeftAll", resourceCulture);
            }
        }
        
        internal static string CompareTool_CopyToOther {
            get {
                return ResourceManager.GetString("CompareTool_CopyToOther", resourceCulture);
            }
        }
        
        internal static string CompareTool_CopyToRight {
            get {
                return ResourceManager.GetString("CompareTool_CopyToRight", resourceCulture);
            }
        }
        
        internal static string CompareTool_CopyToRightAll {
            get {
                return ResourceManager.GetString("CompareTool_CopyToRightAll", resourceCulture);
            }
        }
        
        internal static string CompareTool_Select {
            get {
                return ResourceManager.GetString("CompareTool_Select", resourceCulture);
            }
        }
        
        /// <summary>
        ///   現在のスレッドの CurrentUICulture プロパティをオーバーライドします。
        ///   すべてのリソース参照はこのプロパティを使用して実行されます。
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

        internal static string Compare_LeftTargetInfoGroupName {
            get {
                return ResourceManager.GetString("Compare_LeftTargetInfoGroupName", resourceCulture);
            }
        }
        
        internal static string Compare_RightTargetInfoGroupName {
            get {
                return ResourceManager.GetString("Compare_RightTargetInfoGroupName", resourceCulture);
            }
        }
        
        internal static string Compare_TargetAxisFormat {
            get {
                return ResourceManager.GetString("Compare_TargetAxisFormat", resourceCulture);
            }
        }
        
        internal static string Compare_TargetAxisNamedFormat {
            get {
                return ResourceManager.GetString("Compare_TargetAxisNamedFormat", resourceCulture);
            }
        }
        
        internal static string Compare_TargetFileFormat {
            get {
                return ResourceManager.GetString("Compare_TargetFileFormat", resourceCulture);
            }
        }
        
        internal static string CompareSelector_ErrMsg_IdenticalTarget {
            get {
                return ResourceManager.GetString("CompareSelector_ErrMsg_IdenticalTarget", resourceCulture);
            }
        }
        
        internal static string CompareSelector_ErrMsg_NotSelectedAxis {
            get {
                return ResourceManager.GetString("CompareSelector_ErrMsg_NotSelectedAxis", resourceCulture);
            }
        }
        
        internal static string CompareSelector_ErrMsg_NotSelectedFile {
            get {
                return ResourceManager.GetString("CompareSelector_ErrMsg_NotSelectedFile", resourceCulture);
            }
        }
        
        internal static string Msg_ParameterSave_Safety {
            get {
                return ResourceManager.GetString("Msg_ParameterSave_Safety", resourceCulture);
            }
        }
        
        internal static string Msg_WrnAmpExternalUpdated {
            get {
                return ResourceManager.GetString("Msg_WrnAmpExternalUpdated", resourceCulture);
            }
        }
        
        internal static string ParameterCompareLogFileSave {
            get {
                return ResourceManager.GetString("ParameterCompareLogFileSave", resourceCulture);
            }
        }
        
        internal static string ParameterSelect_Source_Axis {
            get {
                return ResourceManager.GetString("ParameterSelect_Source_Axis", resourceCulture);
            }
        }
        
        internal static string ParameterSelect_Source_DataFile {
            get {
                return ResourceManager.GetString("ParameterSelect_Source_DataFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ToolIcon_CopyToLeft {
            get {
                object obj = ResourceManager.GetObject("ToolIcon_CopyToLeft", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ToolIcon_CopyToLeftAll {
            get {
                object obj = ResourceManager.GetObject("ToolIcon_CopyToLeftAll", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ToolIcon_CopyToRight {
            get {
                object obj = ResourceManager.GetObject("ToolIcon_CopyToRight", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ToolIcon_CopyToRightAll {
            get {
                object obj = ResourceManager.GetObject("ToolIcon_CopyToRightAll", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ToolIcon_FilePrint {
            get {
                object obj = ResourceManager.GetObject("ToolIcon_FilePrint", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ToolIcon_FilePrintPreview {
            get {
                object obj = ResourceManager.GetObject("ToolIcon_FilePrintPreview", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ToolIcon_FileSave {
            get {
                object obj = ResourceManager.GetObject("ToolIcon_FileSave", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ToolIcon_FileSaveBoth {
            get {
                object obj = ResourceManager.GetObject("ToolIcon_FileSaveBoth", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ToolIcon_FileSaveLeft {
            get {
                object obj = ResourceManager.GetObject("ToolIcon_FileSaveLeft", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ToolIcon_FileSaveRight {
            get {
                object obj = ResourceManager.GetObject("ToolIcon_FileSaveRight", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ToolIcon_FileSelect {
            get {
                object obj = ResourceManager.GetObject("ToolIcon_FileSelect", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ToolIcon_HelpManual {
            get {
                object obj = ResourceManager.GetObject("ToolIcon_HelpManual", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ToolIcon_Import {
            get {
                object obj = ResourceManager.GetObject("ToolIcon_Import", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
