namespace CalvaVik.SetupSystem.SS01062.Properties {
    /// <summary>
    ///   ローカライズされた文字列などを検索するための、厳密に型指定されたリソース クラスです。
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
        ///   (内部使用) このクラスが使用している、キャッシュされた ResourceManager のインスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("CalvaVik.SetupSystem.SS01062.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   このリソース型を使用して、すべての resource Lookup に対して、現在のスレッドの CurrentUICulture プロパティをオーバーライドします。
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
        ///   {0}=No, {1}=ゲイン番号, {2}=パラメータごとの名称 に一致するローカライズされた文字列を検索します。
        /// </summary>
        internal static string AnalogChParameterInfoFormat {
            get {
                return ResourceManager.GetString("AnalogChParameterInfoFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Anim_RebootWaiting {
            get {
                object obj = ResourceManager.GetObject("Anim_RebootWaiting", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        internal static string Help_ResultButtons {
            get {
                return ResourceManager.GetString("Help_ResultButtons", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        internal static string Help_StabilizationMode {
            get {
                return ResourceManager.GetString("Help_StabilizationMode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap HelpIcon {
            get {
                object obj = ResourceManager.GetObject("HelpIcon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Icon_AutoRangeDisable {
            get {
                object obj = ResourceManager.GetObject("Icon_AutoRangeDisable", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Icon_AutoRangeEnable {
            get {
                object obj = ResourceManager.GetObject("Icon_AutoRangeEnable", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        internal static string Msg_ErrAfterRebootStatusIllegal {
            get {
                return ResourceManager.GetString("Msg_ErrAfterRebootStatusIllegal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        internal static string Msg_ErrAmpOscillated {
            get {
                return ResourceManager.GetString("Msg_ErrAmpOscillated", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        internal static string Msg_ErrAmpRead {
            get {
                return ResourceManager.GetString("Msg_ErrAmpRead", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        internal static string Msg_ErrAmpWrite {
            get {
                return ResourceManager.GetString("Msg_ErrAmpWrite", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        internal static string Msg_ErrNotExistAnalysisExe {
            get {
                return ResourceManager.GetString("Msg_ErrNotExistAnalysisExe", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        internal static string Msg_ErrParamInit {
            get {
                return ResourceManager.GetString("Msg_ErrParamInit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        internal static string Msg_ErrRebootCmdFail {
            get {
                return ResourceManager.GetString("Msg_ErrRebootCmdFail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        internal static string Msg_ErrRebootFail {
            get {
                return ResourceManager.GetString("Msg_ErrRebootFail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        internal static string Msg_ErrRebootServoReset {
            get {
                return ResourceManager.GetString("Msg_ErrRebootServoReset", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        internal static string Msg_ErrRebootServoStat {
            get {
                return ResourceManager.GetString("Msg_ErrRebootServoStat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        internal static string Msg_ErrRebootStatusError {
            get {
                return ResourceManager.GetString("Msg_ErrRebootStatusError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        internal static string Msg_ErrRebootTimeout {
            get {
                return ResourceManager.GetString("Msg_ErrRebootTimeout", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        internal static string Msg_ErrResumeConnect {
            get {
                return ResourceManager.GetString("Msg_ErrResumeConnect", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        internal static string Msg_PTuneConfirmSettingCancel {
            get {
                return ResourceManager.GetString("Msg_PTuneConfirmSettingCancel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        internal static string MsgErrAnaOutput {
            get {
                return ResourceManager.GetString("MsgErrAnaOutput", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        internal static string MsgErrAnaRetryOver {
            get {
                return ResourceManager.GetString("MsgErrAnaRetryOver", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        internal static string Name_Directory_PTuning_Analysis {
            get {
                return ResourceManager.GetString("Name_Directory_PTuning_Analysis", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        internal static string Name_File_Analysis_Dll {
            get {
                return ResourceManager.GetString("Name_File_Analysis_Dll", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        internal static string Name_File_Analysis_DllClass {
            get {
                return ResourceManager.GetString("Name_File_Analysis_DllClass", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        internal static string Name_File_Input1 {
            get {
                return ResourceManager.GetString("Name_File_Input1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        internal static string Name_File_Input2 {
            get {
                return ResourceManager.GetString("Name_File_Input2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        internal static string Name_File_Input3 {
            get {
                return ResourceManager.GetString("Name_File_Input3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        internal static string Name_File_Input3_Regular {
            get {
                return ResourceManager.GetString("Name_File_Input3_Regular", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        internal static string Name_File_Output1 {
            get {
                return ResourceManager.GetString("Name_File_Output1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        internal static string Name_File_Trace_Setting {
            get {
                return ResourceManager.GetString("Name_File_Trace_Setting", resourceCulture);
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ProcessingAnimation {
            get {
                object obj = ResourceManager.GetObject("ProcessingAnimation", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        internal static string RowTitle_ProgressTablePrefix {
            get {
                return ResourceManager.GetString("RowTitle_ProgressTablePrefix", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        internal static string Str_ResultMeasureParameter0 {
            get {
                return ResourceManager.GetString("Str_ResultMeasureParameter0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        internal static string Str_ResultMeasureParameter1 {
            get {
                return Resources.ResourceManager.GetString("Str_ResultMeasureParameter1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        internal static string Str_ResultMeasureParameter2 {
            get {
                return ResourceManager.GetString("Str_ResultMeasureParameter2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        internal static string Str_ResultMeasureUnit0 {
            get {
                return ResourceManager.GetString("Str_ResultMeasureUnit0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        internal static string Str_ResultMeasureUnit1 {
            get {
                return ResourceManager.GetString("Str_ResultMeasureUnit1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        internal static string Str_ResultMeasureUnit2 {
            get {
                return ResourceManager.GetString("Str_ResultMeasureUnit2", resourceCulture);
            }
        }        
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        internal static string Str_ResultPageErrorCaption {
            get {
                return ResourceManager.GetString("Str_ResultPageErrorCaption", resourceCulture);
            }
        }
                
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        internal static string Str_TuningPage_Count {
            get {
                return ResourceManager.GetString("Str_TuningPage_Count", resourceCulture);
            }
        }

        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        internal static string Str_TuningPage_Finish {
            get {
                return ResourceManager.GetString("Str_TuningPage_Finish", resourceCulture);
            }
        }

        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        internal static string Str_TuningPage_OnTuning {
            get {
                return ResourceManager.GetString("Str_TuningPage_OnTuning", resourceCulture);
            }
        }

        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        internal static string Str_TuningPage_Start {
            get {
                return ResourceManager.GetString("Str_TuningPage_Start", resourceCulture);
            }
        }

        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        internal static string Title_CreateBackup {
            get {
                return ResourceManager.GetString("Title_CreateBackup", resourceCulture);
            }
        }

        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        internal static string Title_PositionTuningDialog {
            get {
                return ResourceManager.GetString("Title_PositionTuningDialog", resourceCulture);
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
    }
}
