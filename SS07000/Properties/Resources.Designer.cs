namespace CalvaVik.SetupSystem.SS07000.Properties {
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
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("CalvaVik.SetupSystem.SS07000.Properties.Resources", typeof(Resources).Assembly);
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
        ///   再起動待ちのアニメーション
        /// </summary>
        internal static System.Drawing.Bitmap Anim_RebootWaiting {
            get {
                object obj = ResourceManager.GetObject("Anim_RebootWaiting", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   ヘルプマニュアルのツールアイコン
        /// </summary>
        internal static System.Drawing.Bitmap ToolIcon_HelpManual {
            get {
                object obj = ResourceManager.GetObject("ToolIcon_HelpManual", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   再起動の確認に失敗したときのメッセージ
        /// </summary>
        internal static string Msg_ErrRebootFail {
            get {
                return ResourceManager.GetString("Msg_ErrRebootFail", resourceCulture);
            }
        }

        /// <summary>
        ///   再起動の確認がタイムアウトしたときのメッセージ
        /// </summary>
        internal static string Msg_ErrRebootTimeout {
            get {
                return ResourceManager.GetString("Msg_ErrRebootTimeout", resourceCulture);
            }
        }

        /// <summary>
        ///   選択したファイルが対象のデータでないときのメッセージ
        /// </summary>
        internal static string Msg_ErrSelectedFile {
            get {
                return ResourceManager.GetString("Msg_ErrSelectedFile", resourceCulture);
            }
        }

        /// <summary>
        ///   アップロードするデータが選ばれていないときのメッセージ
        /// </summary>
        internal static string Msg_ErrSetting {
            get {
                return ResourceManager.GetString("Msg_ErrSetting", resourceCulture);
            }
        }

        /// <summary>
        ///   状態コード：失敗
        /// </summary>
        internal static string Msg_StatusCodeFaild {
            get {
                return ResourceManager.GetString("Msg_StatusCodeFaild", resourceCulture);
            }
        }

        /// <summary>
        ///   状態コード：未対応
        /// </summary>
        internal static string Msg_StatusNotSupport {
            get {
                return ResourceManager.GetString("Msg_StatusNotSupport", resourceCulture);
            }
        }

        /// <summary>
        ///   状態コード：その他（{0} はコード）
        /// </summary>
        internal static string Msg_StatusOther {
            get {
                return ResourceManager.GetString("Msg_StatusOther", resourceCulture);
            }
        }

        /// <summary>
        ///   アップロードに失敗したときのメッセージ
        /// </summary>
        internal static string Msg_UploadFail {
            get {
                return ResourceManager.GetString("Msg_UploadFail", resourceCulture);
            }
        }

        /// <summary>
        ///   対象のアンプでないときのメッセージ
        /// </summary>
        internal static string Msg_UploadNotSupport {
            get {
                return ResourceManager.GetString("Msg_UploadNotSupport", resourceCulture);
            }
        }
    }
}
