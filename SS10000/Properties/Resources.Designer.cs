namespace CalvaVik.SetupSystem.SS10000.Properties {
    /// <summary>
    ///   複数の地域に対してローカライズされた文字列などを検索するための、厳密に型指定されたリソース クラスです。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder クラスが ResGen
    // または Visual Studio のようなツールを使用して、自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションを指定して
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
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("CalvaVik.SetupSystem.SS10000.Properties.Resources", typeof(Resources).Assembly);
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
        
        internal static string AmpStatusGroupName {
            get {
                return ResourceManager.GetString("AmpStatusGroupName", resourceCulture);
            }
        }
        
        internal static string DgvHeaderNumTitle {
            get {
                return ResourceManager.GetString("DgvHeaderNumTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Icon_Minus に類似したローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Icon_Minus {
            get {
                object obj = ResourceManager.GetObject("Icon_Minus", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Icon_Plus に類似したローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Icon_Plus {
            get {
                object obj = ResourceManager.GetObject("Icon_Plus", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Icon_StatusActive に類似したローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Icon_StatusActive {
            get {
                object obj = ResourceManager.GetObject("Icon_StatusActive", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Icon_StatusInactive に類似したローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Icon_StatusInactive {
            get {
                object obj = ResourceManager.GetObject("Icon_StatusInactive", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string Msg_ConfirmOriginSetting {
            get {
                return ResourceManager.GetString("Msg_ConfirmOriginSetting", resourceCulture);
            }
        }
        
        internal static string Msg_Error_PointDataTotalNum {
            get {
                return ResourceManager.GetString("Msg_Error_PointDataTotalNum", resourceCulture);
            }
        }
        
        internal static string Msg_ErrorCode {
            get {
                return ResourceManager.GetString("Msg_ErrorCode", resourceCulture);
            }
        }
        
        internal static string Msg_ErrorCode_Alarm {
            get {
                return ResourceManager.GetString("Msg_ErrorCode_Alarm", resourceCulture);
            }
        }
        
        internal static string Msg_ErrorCode_CantServoOn {
            get {
                return ResourceManager.GetString("Msg_ErrorCode_CantServoOn", resourceCulture);
            }
        }
        
        internal static string Msg_ErrorCode_FailedComplete {
            get {
                return ResourceManager.GetString("Msg_ErrorCode_FailedComplete", resourceCulture);
            }
        }
        
        internal static string Msg_ErrorCode_MotorNotSupported {
            get {
                return ResourceManager.GetString("Msg_ErrorCode_MotorNotSupported", resourceCulture);
            }
        }
        
        internal static string Msg_ErrorCode_NotExecuted {
            get {
                return ResourceManager.GetString("Msg_ErrorCode_NotExecuted", resourceCulture);
            }
        }
        
        internal static string Msg_ErrorCode_NotReady {
            get {
                return ResourceManager.GetString("Msg_ErrorCode_NotReady", resourceCulture);
            }
        }
        
        internal static string Msg_ErrorCode_NotSupported {
            get {
                return ResourceManager.GetString("Msg_ErrorCode_NotSupported", resourceCulture);
            }
        }
        
        internal static string Msg_ErrorCode_Other {
            get {
                return ResourceManager.GetString("Msg_ErrorCode_Other", resourceCulture);
            }
        }
        
        internal static string Msg_ErrorCodeOption {
            get {
                return ResourceManager.GetString("Msg_ErrorCodeOption", resourceCulture);
            }
        }
        
        internal static string Msg_ErrorMsg_StateError {
            get {
                return ResourceManager.GetString("Msg_ErrorMsg_StateError", resourceCulture);
            }
        }
        
        internal static string Msg_ExeMultiSelectText {
            get {
                return ResourceManager.GetString("Msg_ExeMultiSelectText", resourceCulture);
            }
        }
        
        internal static string Msg_ExeOneSelectText {
            get {
                return ResourceManager.GetString("Msg_ExeOneSelectText", resourceCulture);
            }
        }
        
        internal static string Msg_NotSupportSelectedAmp {
            get {
                return ResourceManager.GetString("Msg_NotSupportSelectedAmp", resourceCulture);
            }
        }
        
        internal static string Msg_OriginSettingFailed_Detail_RcvCode {
            get {
                return ResourceManager.GetString("Msg_OriginSettingFailed_Detail_RcvCode", resourceCulture);
            }
        }
        
        internal static string Msg_OriginSettingFailed_Detail_Timeout {
            get {
                return ResourceManager.GetString("Msg_OriginSettingFailed_Detail_Timeout", resourceCulture);
            }
        }
        
        internal static string Msg_OriginSettingState_Exec {
            get {
                return ResourceManager.GetString("Msg_OriginSettingState_Exec", resourceCulture);
            }
        }
        
        internal static string Msg_OriginSettingState_Failed {
            get {
                return ResourceManager.GetString("Msg_OriginSettingState_Failed", resourceCulture);
            }
        }
        
        internal static string Msg_OriginSettingState_Success {
            get {
                return ResourceManager.GetString("Msg_OriginSettingState_Success", resourceCulture);
            }
        }
        
        internal static string Msg_PointDataWord {
            get {
                return ResourceManager.GetString("Msg_PointDataWord", resourceCulture);
            }
        }
        
        internal static string Msg_ReadConfirm {
            get {
                return ResourceManager.GetString("Msg_ReadConfirm", resourceCulture);
            }
        }

        internal static string Msg_TransferComplete {
            get {
                return ResourceManager.GetString("Msg_TransferComplete", resourceCulture);
            }
        }

        internal static string Msg_WriteComplete {
            get {
                return ResourceManager.GetString("Msg_WriteComplete", resourceCulture);
            }
        }
        
        internal static string Msg_WriteConfirm {
            get {
                return ResourceManager.GetString("Msg_WriteConfirm", resourceCulture);
            }
        }
        
        internal static string Msg_WriteConfirmSelectedData {
            get {
                return ResourceManager.GetString("Msg_WriteConfirmSelectedData", resourceCulture);
            }
        }
        
        internal static string PointDataModifyTitle {
            get {
                return ResourceManager.GetString("PointDataModifyTitle", resourceCulture);
            }
        }
        
        internal static string PointDataTestOperationName {
            get {
                return ResourceManager.GetString("PointDataTestOperationName", resourceCulture);
            }
        }
        
        internal static string Text_FrmProgessButton {
            get {
                return ResourceManager.GetString("Text_FrmProgessButton", resourceCulture);
            }
        }
        
        internal static string Title_ParameterMonitorGroup {
            get {
                return ResourceManager.GetString("Title_ParameterMonitorGroup", resourceCulture);
            }
        }
        
        internal static string Title_ParameterSettingGroup {
            get {
                return ResourceManager.GetString("Title_ParameterSettingGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ToolIcon_Copy に類似したローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ToolIcon_Copy {
            get {
                object obj = ResourceManager.GetObject("ToolIcon_Copy", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   ToolIcon_FileOpen に類似したローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ToolIcon_FileOpen {
            get {
                object obj = ResourceManager.GetObject("ToolIcon_FileOpen", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   ToolIcon_FileSave に類似したローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ToolIcon_FileSave {
            get {
                object obj = ResourceManager.GetObject("ToolIcon_FileSave", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   ToolIcon_FileSaveAs に類似したローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ToolIcon_FileSaveAs {
            get {
                object obj = ResourceManager.GetObject("ToolIcon_FileSaveAs", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   ToolIcon_HelpManual に類似したローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ToolIcon_HelpManual {
            get {
                object obj = ResourceManager.GetObject("ToolIcon_HelpManual", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   ToolIcon_NewFile に類似したローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ToolIcon_NewFile {
            get {
                object obj = ResourceManager.GetObject("ToolIcon_NewFile", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   ToolIcon_ParameterRead に類似したローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ToolIcon_ParameterRead {
            get {
                object obj = ResourceManager.GetObject("ToolIcon_ParameterRead", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   ToolIcon_ParameterWrite に類似したローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ToolIcon_ParameterWrite {
            get {
                object obj = ResourceManager.GetObject("ToolIcon_ParameterWrite", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   ToolIcon_Past に類似したローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ToolIcon_Past {
            get {
                object obj = ResourceManager.GetObject("ToolIcon_Past", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   ToolIcon_TextOutput に類似したローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ToolIcon_TextOutput {
            get {
                object obj = ResourceManager.GetObject("ToolIcon_TextOutput", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
