#pragma warning disable 1591

namespace CalvaVik.SetupSystem.SS01200.Properties {
    /// <summary>
    ///   ローカライズされた文字列などを検索するための、厳密に型指定されたリソース クラスです。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder クラスが ResGen
    // または Visual Studio のようなツールを使用して自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションを指定して
    // ResGen を実行し直すか、または VS プロジェクトをビルドし直してください。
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
        ///   このクラスで使用されているキャッシュされた ResourceManager のインスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("CalvaVik.SetupSystem.SS01200.Properties.Resources", typeof(Resources).Assembly);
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
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Anim_ParamInitializing {
            get {
                object obj = ResourceManager.GetObject("Anim_ParamInitializing", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   現在の設定値 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string FormItem_CurrentPermission {
            get {
                return ResourceManager.GetString("FormItem_CurrentPermission", resourceCulture);
            }
        }
        
        /// <summary>
        ///   アンプの全パラメータを初期化します。\n続行しますか？ に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Msg_ConfParamInitExecute {
            get {
                return ResourceManager.GetString("Msg_ConfParamInitExecute", resourceCulture);
            }
        }
        
        /// <summary>
        ///   編集権限がない場合はパラメータ初期化を実行できません。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Msg_ErrLaunchNotPermit {
            get {
                return ResourceManager.GetString("Msg_ErrLaunchNotPermit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   パラメータ初期化に失敗しました。\nアンプの状態を確認してください。\n[{0}] に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Msg_ErrParameterInitFailed {
            get {
                return ResourceManager.GetString("Msg_ErrParameterInitFailed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   パラメータ初期化後のパラメータ読み出しに失敗しました。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Msg_ErrParamInitReadbackFailed {
            get {
                return ResourceManager.GetString("Msg_ErrParamInitReadbackFailed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   編集権限の設定に失敗しました。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Msg_ErrPermissionSettingFailed {
            get {
                return ResourceManager.GetString("Msg_ErrPermissionSettingFailed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   パラメータ初期化が完了しました。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Msg_InfoParamInitResultNotify {
            get {
                return ResourceManager.GetString("Msg_InfoParamInitResultNotify", resourceCulture);
            }
        }
        
        /// <summary>
        ///   パラメータ初期化結果 - パラメータ に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Title_ParamInitResultParameters {
            get {
                return ResourceManager.GetString("Title_ParamInitResultParameters", resourceCulture);
            }
        }
        
        /// <summary>
        ///   パラメータ初期化結果確認 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Title_ParamInitResultReadProgress {
            get {
                return ResourceManager.GetString("Title_ParamInitResultReadProgress", resourceCulture);
            }
        }
    }
}
#pragma warning restore 1591
