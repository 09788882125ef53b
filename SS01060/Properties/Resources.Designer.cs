namespace CalvaVik.SetupSystem.SS01060.Properties {
    /// <summary>
    ///   ローカライズされた文字列などを検索するための、強く型付けされたリソース クラスです。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder クラスによって
    // 自動生成されました。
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
        ///   このクラスで使用されているキャッシュされた ResourceManager インスタンスを
        ///   返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("CalvaVik.SetupSystem.SS01060.Properties.Resources", typeof(Resources).Assembly);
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
        ///   ソフトウェアリセットの見出しに使用するローカライズされた文字列を検索します。
        /// </summary>
        internal static string Caption_SoftwareReset {
            get {
                return ResourceManager.GetString("Caption_SoftwareReset", resourceCulture);
            }
        }
        
        /// <summary>
        ///   チューニング中断の確認に使用するローカライズされた文字列を検索します。
        /// </summary>
        internal static string Msg_ATuneCancel {
            get {
                return ResourceManager.GetString("Msg_ATuneCancel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   リブート後のアンプステータス異常に使用するローカライズされた文字列を検索します。
        /// </summary>
        internal static string Msg_ErrAfterRebootStatusIllegal {
            get {
                return ResourceManager.GetString("Msg_ErrAfterRebootStatusIllegal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   リブートコマンド失敗に使用するローカライズされた文字列を検索します。
        /// </summary>
        internal static string Msg_ErrRebootCmdFail {
            get {
                return ResourceManager.GetString("Msg_ErrRebootCmdFail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   リブート失敗に使用するローカライズされた文字列を検索します。
        /// </summary>
        internal static string Msg_ErrRebootFail {
            get {
                return ResourceManager.GetString("Msg_ErrRebootFail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ソフトウェアリセットによるリブート失敗に使用するローカライズされた文字列を検索します。
        /// </summary>
        internal static string Msg_ErrRebootServoReset {
            get {
                return ResourceManager.GetString("Msg_ErrRebootServoReset", resourceCulture);
            }
        }
        
        /// <summary>
        ///   サーボリブート時の状態取得失敗に使用するローカライズされた文字列を検索します。
        /// </summary>
        internal static string Msg_ErrRebootServoStat {
            get {
                return ResourceManager.GetString("Msg_ErrRebootServoStat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   リブート後のアンプステータスエラーに使用するローカライズされた文字列を検索します。
        /// </summary>
        internal static string Msg_ErrRebootStatusError {
            get {
                return ResourceManager.GetString("Msg_ErrRebootStatusError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   リブートのタイムアウトに使用するローカライズされた文字列を検索します。
        /// </summary>
        internal static string Msg_ErrRebootTimeout {
            get {
                return ResourceManager.GetString("Msg_ErrRebootTimeout", resourceCulture);
            }
        }
        
        /// <summary>
        ///   再開処理の接続失敗に使用するローカライズされた文字列を検索します。
        /// </summary>
        internal static string Msg_ErrResumeConnect {
            get {
                return ResourceManager.GetString("Msg_ErrResumeConnect", resourceCulture);
            }
        }
    }
}
