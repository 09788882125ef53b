namespace CalvaVik.SetupSystem.SS06300.Properties {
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
        ///   このクラスによって使用されるキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("CalvaVik.SetupSystem.SS06300.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   厳密に型指定されたこのリソース クラスを使用して、すべての resource lookup
        ///   操作の現在のスレッドの CurrentUICulture プロパティをオーバーライドします。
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
        ///   &lt;ローカライズされたリソースの修了&gt; に類似した型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Button_WriteTo {
            get {
                object obj = ResourceManager.GetObject("Button_WriteTo", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   &lt;ローカライズされたリソースの修了&gt; に類似した型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Button_WriteToFilter {
            get {
                object obj = ResourceManager.GetObject("Button_WriteToFilter", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        internal static string DumpingFreqSet_InvalidCondition {
            get {
                return ResourceManager.GetString("DumpingFreqSet_InvalidCondition", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        internal static string DumpingFreqSet_NeedCursor {
            get {
                return ResourceManager.GetString("DumpingFreqSet_NeedCursor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        internal static string DumpingFreqSet_ParameterProtect {
            get {
                return ResourceManager.GetString("DumpingFreqSet_ParameterProtect", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        internal static string ExtModeConditionSetting_MeasureTime {
            get {
                return ResourceManager.GetString("ExtModeConditionSetting_MeasureTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        internal static string ExtModeConditionSetting_MeasureTimeDefault {
            get {
                return ResourceManager.GetString("ExtModeConditionSetting_MeasureTimeDefault", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        internal static string ExtModeConditionSetting_Title {
            get {
                return ResourceManager.GetString("ExtModeConditionSetting_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &lt;ローカライズされたリソースの修了&gt; に類似した型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Icon_ToCollapse {
            get {
                object obj = ResourceManager.GetObject("Icon_ToCollapse", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   &lt;ローカライズされたリソースの修了&gt; に類似した型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Icon_ToExpand {
            get {
                object obj = ResourceManager.GetObject("Icon_ToExpand", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        internal static string LabelFilterCharacteristics {
            get {
                return ResourceManager.GetString("LabelFilterCharacteristics", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        internal static string LabelFilterDepth {
            get {
                return ResourceManager.GetString("LabelFilterDepth", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        internal static string LabelFilterFreq {
            get {
                return ResourceManager.GetString("LabelFilterFreq", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        internal static string LabelLoopSettingsToApply {
            get {
                return ResourceManager.GetString("LabelLoopSettingsToApply", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        internal static string LabelLoopSettingsToEdit {
            get {
                return ResourceManager.GetString("LabelLoopSettingsToEdit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &lt;ローカライズされたリソースの修了&gt; に類似した型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap MarginMarkerLegend_Gain {
            get {
                object obj = ResourceManager.GetObject("MarginMarkerLegend_Gain", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   &lt;ローカライズされたリソースの修了&gt; に類似した型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap MarginMarkerLegend_Phase {
            get {
                object obj = ResourceManager.GetObject("MarginMarkerLegend_Phase", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        internal static string ModeExpalinCLoop {
            get {
                return ResourceManager.GetString("ModeExpalinCLoop", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        internal static string ModeExplainClose {
            get {
                return ResourceManager.GetString("ModeExplainClose", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        internal static string ModeExplainNormal {
            get {
                return ResourceManager.GetString("ModeExplainNormal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        internal static string ModeExplainOpen {
            get {
                return ResourceManager.GetString("ModeExplainOpen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        internal static string ModeNameCLoop {
            get {
                return ResourceManager.GetString("ModeNameCLoop", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        internal static string ModeNameClose {
            get {
                return ResourceManager.GetString("ModeNameClose", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        internal static string ModeNameNormal {
            get {
                return ResourceManager.GetString("ModeNameNormal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        internal static string ModeNameOpen {
            get {
                return ResourceManager.GetString("ModeNameOpen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        internal static string NameExtConvertionTool {
            get {
                return ResourceManager.GetString("NameExtConvertionTool", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        internal static string NameExtConvertionToolClass {
            get {
                return ResourceManager.GetString("NameExtConvertionToolClass", resourceCulture);
            }
        }

        internal static string NotchFilterSet_InvalidCondition {
            get {
                return ResourceManager.GetString("NotchFilterSet_InvalidCondition", resourceCulture);
            }
        }

        internal static string NotchFilterSet_NeedCursor {
            get {
                return ResourceManager.GetString("NotchFilterSet_NeedCursor", resourceCulture);
            }
        }

        internal static string NotchFilterSet_ParameterProtect {
            get {
                return ResourceManager.GetString("NotchFilterSet_ParameterProtect", resourceCulture);
            }
        }

        
        /// <summary>
        ///   &lt;ローカライズされたリソースの修了&gt; に類似した型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ParamModeToAddress {
            get {
                object obj = ResourceManager.GetObject("ParamModeToAddress", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   &lt;ローカライズされたリソースの修了&gt; に類似した型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ParamModeToSelect {
            get {
                object obj = ResourceManager.GetObject("ParamModeToSelect", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        internal static string PrintDocumentName {
            get {
                return ResourceManager.GetString("PrintDocumentName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &lt;ローカライズされたリソースの修了&gt; に類似した型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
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
        internal static string ResCursorTorqueLimit {
            get {
                return ResourceManager.GetString("ResCursorTorqueLimit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        internal static string ResErrStrAlarm {
            get {
                return ResourceManager.GetString("ResErrStrAlarm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        internal static string ResErrStrCantServoOn {
            get {
                return ResourceManager.GetString("ResErrStrCantServoOn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        internal static string ResErrStrFailedComplete {
            get {
                return ResourceManager.GetString("ResErrStrFailedComplete", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        internal static string ResErrStrNotReady {
            get {
                return ResourceManager.GetString("ResErrStrNotReady", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        internal static string ResErrStrNotSupported {
            get {
                return ResourceManager.GetString("ResErrStrNotSupported", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        internal static string ResErrStrOverTravel {
            get {
                return ResourceManager.GetString("ResErrStrOverTravel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        internal static string ResExtModeRunning_BtnAbort {
            get {
                return ResourceManager.GetString("ResExtModeRunning_BtnAbort", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        internal static string ResExtModeRunning_BtnCompleted {
            get {
                return ResourceManager.GetString("ResExtModeRunning_BtnCompleted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        internal static string ResExtModeRunning_MsgCompleted {
            get {
                return ResourceManager.GetString("ResExtModeRunning_MsgCompleted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        internal static string ResExtModeRunning_MsgRunning {
            get {
                return ResourceManager.GetString("ResExtModeRunning_MsgRunning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        internal static string ResExtModeRunning_RemainTime {
            get {
                return ResourceManager.GetString("ResExtModeRunning_RemainTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        internal static string ResExtModeRunning_Title {
            get {
                return ResourceManager.GetString("ResExtModeRunning_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        internal static string ScaleTitlePhaseLagOff {
            get {
                return ResourceManager.GetString("ScaleTitlePhaseLagOff", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        internal static string ScaleTitlePhaseLagOn {
            get {
                return ResourceManager.GetString("ScaleTitlePhaseLagOn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        internal static string SourceAxis {
            get {
                return ResourceManager.GetString("SourceAxis", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &lt;ローカライズされたリソースの修了&gt; に類似した型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Symbol_Down {
            get {
                object obj = ResourceManager.GetObject("Symbol_Down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   &lt;ローカライズされたリソースの修了&gt; に類似した型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Symbol_Up {
            get {
                object obj = ResourceManager.GetObject("Symbol_Up", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        internal static string TitleExtConditionSetting_CLoop {
            get {
                return ResourceManager.GetString("TitleExtConditionSetting_CLoop", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        internal static string TitleExtConditionSetting_Close {
            get {
                return ResourceManager.GetString("TitleExtConditionSetting_Close", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        internal static string TitleExtConditionSetting_Open {
            get {
                return ResourceManager.GetString("TitleExtConditionSetting_Open", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        internal static string TitlePrintCLoop {
            get {
                return ResourceManager.GetString("TitlePrintCLoop", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        internal static string TitlePrintClose {
            get {
                return ResourceManager.GetString("TitlePrintClose", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        internal static string TitlePrintFreqResTuning {
            get {
                return ResourceManager.GetString("TitlePrintFreqResTuning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        internal static string TitlePrintNormal {
            get {
                return ResourceManager.GetString("TitlePrintNormal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        internal static string TitlePrintOpen_Close {
            get {
                return ResourceManager.GetString("TitlePrintOpen_Close", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        internal static string TitlePrintOpen_Open {
            get {
                return ResourceManager.GetString("TitlePrintOpen_Open", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        internal static string TitleScaleTorqueLimit {
            get {
                return ResourceManager.GetString("TitleScaleTorqueLimit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &lt;ローカライズされたリソースの修了&gt; に類似した型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ToolIcon_FileCopy {
            get {
                object obj = ResourceManager.GetObject("ToolIcon_FileCopy", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   &lt;ローカライズされたリソースの修了&gt; に類似した型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ToolIcon_FileOpen {
            get {
                object obj = ResourceManager.GetObject("ToolIcon_FileOpen", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   &lt;ローカライズされたリソースの修了&gt; に類似した型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ToolIcon_FilePreview {
            get {
                object obj = ResourceManager.GetObject("ToolIcon_FilePreview", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   &lt;ローカライズされたリソースの修了&gt; に類似した型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ToolIcon_FilePrint {
            get {
                object obj = ResourceManager.GetObject("ToolIcon_FilePrint", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   &lt;ローカライズされたリソースの修了&gt; に類似した型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ToolIcon_FileProjectAdd {
            get {
                object obj = ResourceManager.GetObject("ToolIcon_FileProjectAdd", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   &lt;ローカライズされたリソースの修了&gt; に類似した型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ToolIcon_FileSave {
            get {
                object obj = ResourceManager.GetObject("ToolIcon_FileSave", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   &lt;ローカライズされたリソースの修了&gt; に類似した型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ToolIcon_HelpManual {
            get {
                object obj = ResourceManager.GetObject("ToolIcon_HelpManual", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   &lt;ローカライズされたリソースの修了&gt; に類似した型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ToolIcon_InfoPane {
            get {
                object obj = ResourceManager.GetObject("ToolIcon_InfoPane", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   &lt;ローカライズされたリソースの修了&gt; に類似した型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ToolIcon_SysAnaAnalyze {
            get {
                object obj = ResourceManager.GetObject("ToolIcon_SysAnaAnalyze", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   &lt;ローカライズされたリソースの修了&gt; に類似した型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ToolIcon_SysAnaClear {
            get {
                object obj = ResourceManager.GetObject("ToolIcon_SysAnaClear", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
