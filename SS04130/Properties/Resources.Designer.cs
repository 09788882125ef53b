namespace CalvaVik.SetupSystem.SS04130.Properties {
    /// <summary>
    ///   FrmSS04130・FrmSaveAdaptiveNotch の画像リソース（呼び出し側が使うもののみ）
    /// </summary>
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("CalvaVik.SetupSystem.SS04130.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }
        
        internal static System.Drawing.Bitmap AttentionIcon {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("AttentionIcon", null))); }
        }
        
        internal static System.Drawing.Bitmap Icon_WriteParam {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Icon_WriteParam", null))); }
        }
        
        internal static System.Drawing.Bitmap ToolIcon_HelpManual {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("ToolIcon_HelpManual", null))); }
        }
    }
}
