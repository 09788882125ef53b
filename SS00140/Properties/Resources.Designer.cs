namespace CalvaVik.SetupSystem.SS00140.Properties {
    /// <summary>
    ///   ローカライズされた文字列などを検索するための、厳密に型指定されたリソース クラスです。
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal Resources() {
        }

        /// <summary>
        ///   このクラスで使用されるキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("CalvaVik.SetupSystem.SS00140.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        /// <summary>
        ///   現在のスレッドの CurrentUICulture プロパティをオーバーライドします。
        /// </summary>
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        /// <summary>
        ///   パラメータ転送後の読み出しに失敗したときのメッセージ
        /// </summary>
        internal static string Msg_ErrParamTransferReadbackFailed {
            get {
                return ResourceManager.GetString("Msg_ErrParamTransferReadbackFailed", resourceCulture);
            }
        }

        /// <summary>
        ///   パラメータ転送結果の一覧の説明
        /// </summary>
        internal static string Msg_InfoParamTransferResultNotify {
            get {
                return ResourceManager.GetString("Msg_InfoParamTransferResultNotify", resourceCulture);
            }
        }

        /// <summary>
        ///   パラメータ転送結果の一覧のタイトル（{0} は軸）
        /// </summary>
        internal static string Title_ParamTransferResultParams {
            get {
                return ResourceManager.GetString("Title_ParamTransferResultParams", resourceCulture);
            }
        }

        /// <summary>
        ///   パラメータ転送結果の読み出し中の表示
        /// </summary>
        internal static string Title_ParamTransferResultReadProgress {
            get {
                return ResourceManager.GetString("Title_ParamTransferResultReadProgress", resourceCulture);
            }
        }
    }
}
