namespace CalvaVik.SetupSystem.SS00510.Properties {
    /// <summary>
    ///   ローカライズされた文字列などを検索するための、厳密に型指定されたリソース クラスです。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder によって自動生成されました
    // クラスを再生成する代わりに、ビルド プロセスを再実行してください。
    // または、VS プロジェクト ファイルを修正してから、このクラスを再生成してください。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class Resources_OperatingManual {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources_OperatingManual() {
        }

        /// <summary>
        ///   このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("CalvaVik.SetupSystem.SS00510.Properties.Resources_OperatingManual", typeof(Resources_OperatingManual).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   厳密に型指定されたこのリソース クラスを使用して、すべての resource lookup に対し、
        ///   現在のスレッドの CurrentUICulture プロパティをオーバーライドします。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Manual_AdjustManualTcomp に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string Manual_AdjustManualTcomp {
            get {
                return ResourceManager.GetString("Manual_AdjustManualTcomp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Manual_AdjustManualVref に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string Manual_AdjustManualVref {
            get {
                return ResourceManager.GetString("Manual_AdjustManualVref", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Manual_AdjustTComp に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string Manual_AdjustTComp {
            get {
                return ResourceManager.GetString("Manual_AdjustTComp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Manual_AdjustVRef に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string Manual_AdjustVRef {
            get {
                return ResourceManager.GetString("Manual_AdjustVRef", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Manual_AlarmHistory に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string Manual_AlarmHistory {
            get {
                return ResourceManager.GetString("Manual_AlarmHistory", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Manual_AutoTuneDampingFreq に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string Manual_AutoTuneDampingFreq {
            get {
                return ResourceManager.GetString("Manual_AutoTuneDampingFreq", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Manual_AutoTuneNotichFilter に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string Manual_AutoTuneNotichFilter {
            get {
                return ResourceManager.GetString("Manual_AutoTuneNotichFilter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Manual_BrakeControl に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string Manual_BrakeControl {
            get {
                return ResourceManager.GetString("Manual_BrakeControl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Manual_DataUploader に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string Manual_DataUploader {
            get {
                return ResourceManager.GetString("Manual_DataUploader", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Manual_DriveRecorder に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string Manual_DriveRecorder {
            get {
                return ResourceManager.GetString("Manual_DriveRecorder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Manual_FreqResTuning に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string Manual_FreqResTuning {
            get {
                return ResourceManager.GetString("Manual_FreqResTuning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Manual_FunctionalParameter に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string Manual_FunctionalParameter {
            get {
                return ResourceManager.GetString("Manual_FunctionalParameter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Manual_IOMonitor に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string Manual_IOMonitor {
            get {
                return ResourceManager.GetString("Manual_IOMonitor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Manual_LifeExpectancy に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string Manual_LifeExpectancy {
            get {
                return ResourceManager.GetString("Manual_LifeExpectancy", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Manual_Monitor に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string Manual_Monitor {
            get {
                return ResourceManager.GetString("Manual_Monitor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Manual_OperationScroll に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string Manual_OperationScroll {
            get {
                return ResourceManager.GetString("Manual_OperationScroll", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Manual_OperationTrace に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string Manual_OperationTrace {
            get {
                return ResourceManager.GetString("Manual_OperationTrace", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Manual_ParameterComparison に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string Manual_ParameterComparison {
            get {
                return ResourceManager.GetString("Manual_ParameterComparison", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Manual_ParameterConversion に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string Manual_ParameterConversion {
            get {
                return ResourceManager.GetString("Manual_ParameterConversion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Manual_ParamterEachGroup に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string Manual_ParamterEachGroup {
            get {
                return ResourceManager.GetString("Manual_ParamterEachGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Manual_Pnl_Adjustment に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string Manual_Pnl_Adjustment {
            get {
                return ResourceManager.GetString("Manual_Pnl_Adjustment", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Manual_Pnl_Communication に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string Manual_Pnl_Communication {
            get {
                return ResourceManager.GetString("Manual_Pnl_Communication", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Manual_Pnl_DataFile に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string Manual_Pnl_DataFile {
            get {
                return ResourceManager.GetString("Manual_Pnl_DataFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Manual_Pnl_DataFile_AlarmHistory に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string Manual_Pnl_DataFile_AlarmHistory {
            get {
                return ResourceManager.GetString("Manual_Pnl_DataFile_AlarmHistory", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Manual_Pnl_DataFile_DFT に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string Manual_Pnl_DataFile_DFT {
            get {
                return ResourceManager.GetString("Manual_Pnl_DataFile_DFT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Manual_Pnl_DataFile_DriveRecorder に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string Manual_Pnl_DataFile_DriveRecorder {
            get {
                return ResourceManager.GetString("Manual_Pnl_DataFile_DriveRecorder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Manual_Pnl_DataFile_FunctionalParameter に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string Manual_Pnl_DataFile_FunctionalParameter {
            get {
                return ResourceManager.GetString("Manual_Pnl_DataFile_FunctionalParameter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Manual_Pnl_DataFile_MonitorSnapshot に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string Manual_Pnl_DataFile_MonitorSnapshot {
            get {
                return ResourceManager.GetString("Manual_Pnl_DataFile_MonitorSnapshot", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Manual_Pnl_DataFile_OperationScroll に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string Manual_Pnl_DataFile_OperationScroll {
            get {
                return ResourceManager.GetString("Manual_Pnl_DataFile_OperationScroll", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Manual_Pnl_DataFile_OperationTrace に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string Manual_Pnl_DataFile_OperationTrace {
            get {
                return ResourceManager.GetString("Manual_Pnl_DataFile_OperationTrace", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Manual_Pnl_DataFile_ParamterEachGroup に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string Manual_Pnl_DataFile_ParamterEachGroup {
            get {
                return ResourceManager.GetString("Manual_Pnl_DataFile_ParamterEachGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Manual_Pnl_DataFile_ParamterVerification に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string Manual_Pnl_DataFile_ParamterVerification {
            get {
                return ResourceManager.GetString("Manual_Pnl_DataFile_ParamterVerification", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Manual_Pnl_DataFile_PointData に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string Manual_Pnl_DataFile_PointData {
            get {
                return ResourceManager.GetString("Manual_Pnl_DataFile_PointData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Manual_Pnl_DataFile_SystemAnalysis に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string Manual_Pnl_DataFile_SystemAnalysis {
            get {
                return ResourceManager.GetString("Manual_Pnl_DataFile_SystemAnalysis", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Manual_Pnl_Diagnosis に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string Manual_Pnl_Diagnosis {
            get {
                return ResourceManager.GetString("Manual_Pnl_Diagnosis", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Manual_Pnl_DirectMemory に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string Manual_Pnl_DirectMemory {
            get {
                return ResourceManager.GetString("Manual_Pnl_DirectMemory", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Manual_Pnl_Measurement に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string Manual_Pnl_Measurement {
            get {
                return ResourceManager.GetString("Manual_Pnl_Measurement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Manual_Pnl_Monitor に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string Manual_Pnl_Monitor {
            get {
                return ResourceManager.GetString("Manual_Pnl_Monitor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Manual_Pnl_Parmeter に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string Manual_Pnl_Parmeter {
            get {
                return ResourceManager.GetString("Manual_Pnl_Parmeter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Manual_Pnl_PointData に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string Manual_Pnl_PointData {
            get {
                return ResourceManager.GetString("Manual_Pnl_PointData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Manual_Pnl_Project に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string Manual_Pnl_Project {
            get {
                return ResourceManager.GetString("Manual_Pnl_Project", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Manual_Pnl_ServoTuning に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string Manual_Pnl_ServoTuning {
            get {
                return ResourceManager.GetString("Manual_Pnl_ServoTuning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Manual_Pnl_Testoperation に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string Manual_Pnl_Testoperation {
            get {
                return ResourceManager.GetString("Manual_Pnl_Testoperation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Manual_Pnl_Tools に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string Manual_Pnl_Tools {
            get {
                return ResourceManager.GetString("Manual_Pnl_Tools", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Manual_PointData に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string Manual_PointData {
            get {
                return ResourceManager.GetString("Manual_PointData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Manual_PositionTuning に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string Manual_PositionTuning {
            get {
                return ResourceManager.GetString("Manual_PositionTuning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Manual_SaveAdaptNotchFilter に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string Manual_SaveAdaptNotchFilter {
            get {
                return ResourceManager.GetString("Manual_SaveAdaptNotchFilter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Manual_SaveAutoTuneResult に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string Manual_SaveAutoTuneResult {
            get {
                return ResourceManager.GetString("Manual_SaveAutoTuneResult", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Manual_ServoTuneConditionView に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string Manual_ServoTuneConditionView {
            get {
                return ResourceManager.GetString("Manual_ServoTuneConditionView", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Manual_ServoTuneConditionWizard に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string Manual_ServoTuneConditionWizard {
            get {
                return ResourceManager.GetString("Manual_ServoTuneConditionWizard", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Manual_ServoTuneExecExternal に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string Manual_ServoTuneExecExternal {
            get {
                return ResourceManager.GetString("Manual_ServoTuneExecExternal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Manual_ServoTuneExecInternal に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string Manual_ServoTuneExecInternal {
            get {
                return ResourceManager.GetString("Manual_ServoTuneExecInternal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Manual_StatusHistory に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string Manual_StatusHistory {
            get {
                return ResourceManager.GetString("Manual_StatusHistory", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Manual_SystemAnalysis に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string Manual_SystemAnalysis {
            get {
                return ResourceManager.GetString("Manual_SystemAnalysis", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Manual_TestJog に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string Manual_TestJog {
            get {
                return ResourceManager.GetString("Manual_TestJog", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Manual_TestOriginSearch に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string Manual_TestOriginSearch {
            get {
                return ResourceManager.GetString("Manual_TestOriginSearch", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Manual_TestPositioning に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string Manual_TestPositioning {
            get {
                return ResourceManager.GetString("Manual_TestPositioning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Manual_WarningInfo に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string Manual_WarningInfo {
            get {
                return ResourceManager.GetString("Manual_WarningInfo", resourceCulture);
            }
        }
    }
}
