namespace CalvaVik.SetupSystem.SS02000 {
    /// <summary>
    ///   現地化された文字列などを検索するための、厳密に型指定されたリソース クラスです。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder クラスが ResGen
    // または Visual Studio のようなツールを使用して自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションと共に
    // ResGen を実行し直すか、または VS プロジェクトをビルドし直します。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class FuncEditImages {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal FuncEditImages() {
        }
        
        /// <summary>
        ///   このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("CalvaVik.SetupSystem.SS02000.FuncEditImages", typeof(FuncEditImages).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   厳密に型指定されたこのリソース クラスを使用して、現在のスレッドの
        ///   CurrentUICulture プロパティをすべての
        ///   リソース參照に対してオーバーライドします。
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
        ///  と似たローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap DesignElem_Amplifier {
            get {
                object obj = ResourceManager.GetObject("DesignElem_Amplifier", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///  と似たローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap DesignElem_Amplifier_G1Analog {
            get {
                object obj = ResourceManager.GetObject("DesignElem_Amplifier_G1Analog", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///  と似たローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap DesignElem_Amplifier_G1EtherCAT {
            get {
                object obj = ResourceManager.GetObject("DesignElem_Amplifier_G1EtherCAT", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///  と似たローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap DesignElem_BrakeReleaseExplain {
            get {
                object obj = ResourceManager.GetObject("DesignElem_BrakeReleaseExplain", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///  と似たローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap DesignElem_BrakeWorkExplain {
            get {
                object obj = ResourceManager.GetObject("DesignElem_BrakeWorkExplain", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///  と似たローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap DesignElem_Computer {
            get {
                object obj = ResourceManager.GetObject("DesignElem_Computer", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///  と似たローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap DesignElem_Controller {
            get {
                object obj = ResourceManager.GetObject("DesignElem_Controller", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///  と似たローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap DesignElem_Encoder {
            get {
                object obj = ResourceManager.GetObject("DesignElem_Encoder", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///  と似たローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap DesignElem_Monitor {
            get {
                object obj = ResourceManager.GetObject("DesignElem_Monitor", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///  と似たローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap DesignElem_Motor {
            get {
                object obj = ResourceManager.GetObject("DesignElem_Motor", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///  と似たローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap DesignElem_Oscillo {
            get {
                object obj = ResourceManager.GetObject("DesignElem_Oscillo", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///  と似たローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap DesignElem_PosStateExplain {
            get {
                object obj = ResourceManager.GetObject("DesignElem_PosStateExplain", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///  と似たローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap DesignElem_Resistance {
            get {
                object obj = ResourceManager.GetObject("DesignElem_Resistance", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///  と似たローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap DesignElem_Settings {
            get {
                object obj = ResourceManager.GetObject("DesignElem_Settings", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///  と似たローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap DesignElem_SettingsSmall {
            get {
                object obj = ResourceManager.GetObject("DesignElem_SettingsSmall", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///  と似たローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Icon_AllCollapse {
            get {
                object obj = ResourceManager.GetObject("Icon_AllCollapse", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///  と似たローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Icon_AllExpand {
            get {
                object obj = ResourceManager.GetObject("Icon_AllExpand", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///  と似たローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ParamImg_PMOD_1 {
            get {
                object obj = ResourceManager.GetObject("ParamImg_PMOD_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///  と似たローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ParamImg_PMOD_2 {
            get {
                object obj = ResourceManager.GetObject("ParamImg_PMOD_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///  と似たローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ParamImg_PMOD_3 {
            get {
                object obj = ResourceManager.GetObject("ParamImg_PMOD_3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
