namespace CalvaVik.SetupSystem.SS00020.Properties {
    using System;
    
    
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
        ///   このクラスで使用されるキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("CalvaVik.SetupSystem.SS00020.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   すべてに対し、現在のスレッドの CurrentUICulture プロパティをオーバーライドします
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
        ///   AlarmState に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string AxisSelector_AlarmState {
            get {
                return ResourceManager.GetString("AxisSelector_AlarmState", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ServoOffState に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string AxisSelector_ServoOffState {
            get {
                return ResourceManager.GetString("AxisSelector_ServoOffState", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ServoOnState に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string AxisSelector_ServoOnState {
            get {
                return ResourceManager.GetString("AxisSelector_ServoOnState", resourceCulture);
            }
        }
        
        /// <summary>
        ///   作業ディレクトリを選択してください. に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string FolderSelector_DialogDescription {
            get {
                return ResourceManager.GetString("FolderSelector_DialogDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   encoded_image_bmp に類似したサイズ (w x h) のビットマップを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Icon_Help {
            get {
                object obj = ResourceManager.GetObject("Icon_Help", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   encoded_image_bmp に類似したサイズ (w x h) のビットマップを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Icon_MinHelp {
            get {
                object obj = ResourceManager.GetObject("Icon_MinHelp", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   encoded_image_bmp に類似したサイズ (w x h) のビットマップを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Lamp_AlarmState {
            get {
                object obj = ResourceManager.GetObject("Lamp_AlarmState", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   encoded_image_bmp に類似したサイズ (w x h) のビットマップを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Lamp_NotAlarmState {
            get {
                object obj = ResourceManager.GetObject("Lamp_NotAlarmState", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   encoded_image_bmp に類似したサイズ (w x h) のビットマップを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Lamp_ServoOffState {
            get {
                object obj = ResourceManager.GetObject("Lamp_ServoOffState", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   encoded_image_bmp に類似したサイズ (w x h) のビットマップを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Lamp_ServoOnState {
            get {
                object obj = ResourceManager.GetObject("Lamp_ServoOnState", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
