namespace CalvaVik.SetupSystem.SS00000.Installer {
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
    internal class InstallerResources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal InstallerResources() {
        }
        
        /// <summary>
        ///   このクラスで使用されているキャッシュされた ResourceManager のインスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("CalvaVik.SetupSystem.SS00000.Installer.InstallerResources", typeof(InstallerResources).Assembly);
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
        
        internal static string Install_AppName {
            get {
                return ResourceManager.GetString("Install_AppName", resourceCulture);
            }
        }
        
        internal static string Install_AppPublisher {
            get {
                return ResourceManager.GetString("Install_AppPublisher", resourceCulture);
            }
        }
        
        internal static string Install_IconName {
            get {
                return ResourceManager.GetString("Install_IconName", resourceCulture);
            }
        }
        
        internal static string Install_PublisherURL {
            get {
                return ResourceManager.GetString("Install_PublisherURL", resourceCulture);
            }
        }
        
        internal static string Install_StartMenuGroupName {
            get {
                return ResourceManager.GetString("Install_StartMenuGroupName", resourceCulture);
            }
        }
        
        internal static string InstallInit_Msg_NeedsDotNetFw {
            get {
                return ResourceManager.GetString("InstallInit_Msg_NeedsDotNetFw", resourceCulture);
            }
        }
        
        internal static string Page_CustomMotor_Caption {
            get {
                return ResourceManager.GetString("Page_CustomMotor_Caption", resourceCulture);
            }
        }
        
        internal static string Page_CustomMotor_Description {
            get {
                return ResourceManager.GetString("Page_CustomMotor_Description", resourceCulture);
            }
        }
        
        internal static string Page_CustomMotor_Keyword {
            get {
                return ResourceManager.GetString("Page_CustomMotor_Keyword", resourceCulture);
            }
        }
        
        internal static string Page_CustomMotor_Msg_ContainInvalidWarning {
            get {
                return ResourceManager.GetString("Page_CustomMotor_Msg_ContainInvalidWarning", resourceCulture);
            }
        }
        
        internal static string Page_CustomMotor_Msg_ResourceError {
            get {
                return ResourceManager.GetString("Page_CustomMotor_Msg_ResourceError", resourceCulture);
            }
        }
        
        internal static string Page_CustomMotor_Msg_VerifyError {
            get {
                return ResourceManager.GetString("Page_CustomMotor_Msg_VerifyError", resourceCulture);
            }
        }
        
        internal static string Page_CustomMotor_SubCaption {
            get {
                return ResourceManager.GetString("Page_CustomMotor_SubCaption", resourceCulture);
            }
        }
        
        internal static string Page_InstallComponents_Caption {
            get {
                return ResourceManager.GetString("Page_InstallComponents_Caption", resourceCulture);
            }
        }
        
        internal static string Page_InstallComponents_Description {
            get {
                return ResourceManager.GetString("Page_InstallComponents_Description", resourceCulture);
            }
        }
        
        internal static string Page_InstallComponents_State_Extracting {
            get {
                return ResourceManager.GetString("Page_InstallComponents_State_Extracting", resourceCulture);
            }
        }
        
        internal static string Page_InstallComponents_State_Installing {
            get {
                return ResourceManager.GetString("Page_InstallComponents_State_Installing", resourceCulture);
            }
        }
        
        internal static string Page_InstallComponentsFailed_Caption {
            get {
                return ResourceManager.GetString("Page_InstallComponentsFailed_Caption", resourceCulture);
            }
        }
        
        internal static string Page_InstallComponentsFailed_Description {
            get {
                return ResourceManager.GetString("Page_InstallComponentsFailed_Description", resourceCulture);
            }
        }
        
        internal static string Page_InstallComponentsFailed_Message {
            get {
                return ResourceManager.GetString("Page_InstallComponentsFailed_Message", resourceCulture);
            }
        }
        
        internal static string Page_InstallDriverFailed_Message {
            get {
                return ResourceManager.GetString("Page_InstallDriverFailed_Message", resourceCulture);
            }
        }
        
        internal static string Page_InstallReady_CaptionCustomMotor {
            get {
                return ResourceManager.GetString("Page_InstallReady_CaptionCustomMotor", resourceCulture);
            }
        }
        
        internal static string Page_InstallReady_CaptionDepends {
            get {
                return ResourceManager.GetString("Page_InstallReady_CaptionDepends", resourceCulture);
            }
        }
        
        internal static string Page_InstallReady_CaptionInstallPath {
            get {
                return ResourceManager.GetString("Page_InstallReady_CaptionInstallPath", resourceCulture);
            }
        }
    }
}
