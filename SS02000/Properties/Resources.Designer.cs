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
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   このクラスで使用されるキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("CalvaVik.SetupSystem.SS02000.Properties.Resources", typeof(Resources).Assembly);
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
        internal static string EditMenu_MotorParameter {
            get {
                return ResourceManager.GetString("EditMenu_MotorParameter", resourceCulture);
            }
        }
        
        /// <summary>
        /// 類似したローカライズされた System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EditMenuIcon_GroupParam {
            get {
                object obj = ResourceManager.GetObject("EditMenuIcon_GroupParam", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// 類似したローカライズされた System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EditMenuIcon_Maintenance {
            get {
                object obj = ResourceManager.GetObject("EditMenuIcon_Maintenance", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// 類似したローカライズされた System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EditMenuIcon_MotorParam {
            get {
                object obj = ResourceManager.GetObject("EditMenuIcon_MotorParam", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// 類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string FuncEdit_FullClose_EN1 {
            get {
                return ResourceManager.GetString("FuncEdit_FullClose_EN1", resourceCulture);
            }
        }
        
        /// <summary>
        /// 類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string FuncEdit_FullClose_EN2 {
            get {
                return ResourceManager.GetString("FuncEdit_FullClose_EN2", resourceCulture);
            }
        }
        
        /// <summary>
        /// 類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string FuncEdit_FullClose_X3 {
            get {
                return ResourceManager.GetString("FuncEdit_FullClose_X3", resourceCulture);
            }
        }
        
        /// <summary>
        /// 類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string FuncEdit_FullClose_X4 {
            get {
                return ResourceManager.GetString("FuncEdit_FullClose_X4", resourceCulture);
            }
        }
        
        /// <summary>
        /// 類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string FuncEdit_ParamSymbolCaptionFormat {
            get {
                return ResourceManager.GetString("FuncEdit_ParamSymbolCaptionFormat", resourceCulture);
            }
        }
        
        /// <summary>
        /// 類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string FuncEdit_UnknownTableValue {
            get {
                return ResourceManager.GetString("FuncEdit_UnknownTableValue", resourceCulture);
            }
        }
        
        /// <summary>
        /// 類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string FuncEditNodeText_Operate {
            get {
                return ResourceManager.GetString("FuncEditNodeText_Operate", resourceCulture);
            }
        }
        
        /// <summary>
        /// 類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string FuncEditNodeText_OperateCommon1 {
            get {
                return ResourceManager.GetString("FuncEditNodeText_OperateCommon1", resourceCulture);
            }
        }
        
        /// <summary>
        /// 類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string FuncEditNodeText_OperateCommon2 {
            get {
                return ResourceManager.GetString("FuncEditNodeText_OperateCommon2", resourceCulture);
            }
        }
        
        /// <summary>
        /// 類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string FuncEditNodeText_OperatePositioning {
            get {
                return ResourceManager.GetString("FuncEditNodeText_OperatePositioning", resourceCulture);
            }
        }
        
        /// <summary>
        /// 類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string FuncEditNodeText_OperateState {
            get {
                return ResourceManager.GetString("FuncEditNodeText_OperateState", resourceCulture);
            }
        }
        
        /// <summary>
        /// 類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string FuncEditNodeText_OperateTorque {
            get {
                return ResourceManager.GetString("FuncEditNodeText_OperateTorque", resourceCulture);
            }
        }
        
        /// <summary>
        /// 類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string FuncEditNodeText_OperateVelocity {
            get {
                return ResourceManager.GetString("FuncEditNodeText_OperateVelocity", resourceCulture);
            }
        }
        
        /// <summary>
        /// 類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string FuncEditNodeText_System {
            get {
                return ResourceManager.GetString("FuncEditNodeText_System", resourceCulture);
            }
        }
        
        /// <summary>
        /// 類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string FuncEditNodeText_SystemBasic {
            get {
                return ResourceManager.GetString("FuncEditNodeText_SystemBasic", resourceCulture);
            }
        }
        
        /// <summary>
        /// 類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string FuncEditNodeText_SystemExternals {
            get {
                return ResourceManager.GetString("FuncEditNodeText_SystemExternals", resourceCulture);
            }
        }
        
        /// <summary>
        /// 類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string FuncEditNodeText_SystemFullClose {
            get {
                return ResourceManager.GetString("FuncEditNodeText_SystemFullClose", resourceCulture);
            }
        }
        
        /// <summary>
        /// 類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string FuncName_AdjustOffsetAnalogTorque {
            get {
                return ResourceManager.GetString("FuncName_AdjustOffsetAnalogTorque", resourceCulture);
            }
        }
        
        /// <summary>
        /// 類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string FuncName_AdjustOffsetAnalogTorqueAdd {
            get {
                return ResourceManager.GetString("FuncName_AdjustOffsetAnalogTorqueAdd", resourceCulture);
            }
        }
        
        /// <summary>
        /// 類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string FuncName_AdjustOffsetAnalogVelocity {
            get {
                return ResourceManager.GetString("FuncName_AdjustOffsetAnalogVelocity", resourceCulture);
            }
        }
        
        /// <summary>
        /// 類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string FuncName_AdjustOffsetAnalogVelocityAdd {
            get {
                return ResourceManager.GetString("FuncName_AdjustOffsetAnalogVelocityAdd", resourceCulture);
            }
        }
        
        /// <summary>
        /// 類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string FuncTitle_FuncParamEdit {
            get {
                return ResourceManager.GetString("FuncTitle_FuncParamEdit", resourceCulture);
            }
        }
        
        /// <summary>
        /// 類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string FunEdit_ParamCaptionFormat {
            get {
                return ResourceManager.GetString("FunEdit_ParamCaptionFormat", resourceCulture);
            }
        }
        
        /// <summary>
        /// 類似したローカライズされた System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap FunEditNodeIcon_GroupOperation {
            get {
                object obj = ResourceManager.GetObject("FunEditNodeIcon_GroupOperation", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// 類似したローカライズされた System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap FunEditNodeIcon_GroupSystem {
            get {
                object obj = ResourceManager.GetObject("FunEditNodeIcon_GroupSystem", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// 類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string Msg_ConfirmDestroyInputValues {
            get {
                return ResourceManager.GetString("Msg_ConfirmDestroyInputValues", resourceCulture);
            }
        }
        
        /// <summary>
        /// 類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string Msg_ErrIllegalInputValues {
            get {
                return ResourceManager.GetString("Msg_ErrIllegalInputValues", resourceCulture);
            }
        }
        
        /// <summary>
        /// 類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string Msg_Updating {
            get {
                return ResourceManager.GetString("Msg_Updating", resourceCulture);
            }
        }
        
        /// <summary>
        /// 類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string Tip_ShowParamInfo {
            get {
                return ResourceManager.GetString("Tip_ShowParamInfo", resourceCulture);
            }
        }
        
        /// <summary>
        /// 類似した System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ToolIcon_FileOpen {
            get {
                object obj = ResourceManager.GetObject("ToolIcon_FileOpen", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// 類似した System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ToolIcon_FileSave {
            get {
                object obj = ResourceManager.GetObject("ToolIcon_FileSave", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// 類似した System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ToolIcon_HelpManual {
            get {
                object obj = ResourceManager.GetObject("ToolIcon_HelpManual", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// 類似した System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ToolIcon_InfoPane {
            get {
                object obj = ResourceManager.GetObject("ToolIcon_InfoPane", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// 類似した System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ToolIcon_ParameterCompare {
            get {
                object obj = ResourceManager.GetObject("ToolIcon_ParameterCompare", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// 類似した System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ToolIcon_ParameterRead {
            get {
                object obj = ResourceManager.GetObject("ToolIcon_ParameterRead", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// 類似した System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ToolIcon_ParameterWrite {
            get {
                object obj = ResourceManager.GetObject("ToolIcon_ParameterWrite", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// 類似した System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ToolIcon_ParamTransferAtoF {
            get {
                object obj = ResourceManager.GetObject("ToolIcon_ParamTransferAtoF", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// 類似した System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ToolIcon_ParamTransferFtoA {
            get {
                object obj = ResourceManager.GetObject("ToolIcon_ParamTransferFtoA", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// 類似した System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ToolIcon_Print {
            get {
                object obj = ResourceManager.GetObject("ToolIcon_Print", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// 類似した System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ToolIcon_PrintPreview {
            get {
                object obj = ResourceManager.GetObject("ToolIcon_PrintPreview", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
