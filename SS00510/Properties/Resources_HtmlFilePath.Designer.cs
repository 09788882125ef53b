namespace CalvaVik.SetupSystem.SS00510.Properties {
    
    
    /// <summary>
    ///   入力支援ページ（HTML ファイルのパス）を検索するための、厳密に型指定されたリソース クラス。
    /// </summary>
    public class Resources_HtmlFilePath {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal Resources_HtmlFilePath() {
        }
        
        /// <summary>
        ///   このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("CalvaVik.SetupSystem.SS00510.Properties.Resources_HtmlFilePath", typeof(Resources_HtmlFilePath).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   システム基本設定パネルの入力支援ページ。
        /// </summary>
        public static string HelpPage_SystemBasicPanel {
            get {
                return ResourceManager.GetString("HelpPage_SystemBasicPanel", resourceCulture);
            }
        }

        /// <summary>
        ///   システム基本設定パネル（G1）の入力支援ページ。
        /// </summary>
        public static string HelpPage_SystemBasicPanelG1 {
            get {
                return ResourceManager.GetString("HelpPage_SystemBasicPanelG1", resourceCulture);
            }
        }

        /// <summary>
        ///   推奨値導出チューニング 条件設定ページの入力支援ページ。
        /// </summary>
        public static string HelpPage_PositionTuningPage {
            get {
                return ResourceManager.GetString("HelpPage_PositionTuningPage", resourceCulture);
            }
        }

        /// <summary>
        ///   イナーシャ測定画面の入力支援ページ。
        /// </summary>
        public static string HelpPage_MeasureInatia {
            get {
                return ResourceManager.GetString("HelpPage_MeasureInatia", resourceCulture);
            }
        }

        /// <summary>
        ///   振動抑制仕様ページの入力支援ページ。
        /// </summary>
        public static string HelpPage_SpecVibratePage {
            get {
                return ResourceManager.GetString("HelpPage_SpecVibratePage", resourceCulture);
            }
        }

        /// <summary>
        ///   周波数応答チューニング条件設定ページの入力支援ページ。
        /// </summary>
        public static string HelpPage_FreqResTuneSetting {
            get {
                return ResourceManager.GetString("HelpPage_FreqResTuneSetting", resourceCulture);
            }
        }
    }
}
