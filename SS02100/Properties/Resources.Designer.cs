namespace CalvaVik.SetupSystem.SS02100.Properties {
    /// <summary>
    ///   SS02100（パラメータ変換）の文字列・画像リソース（Resources.resx）。画像は .resx に入れていない（null を返す）
    /// </summary>
    internal class Resources {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal Resources() {
        }

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("CalvaVik.SetupSystem.SS02100.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static string Conversion_SelectedDstFile {
            get {
                return ResourceManager.GetString("Conversion_SelectedDstFile", resourceCulture);
            }
        }

        internal static string Conversion_SelectedMotorFile {
            get {
                return ResourceManager.GetString("Conversion_SelectedMotorFile", resourceCulture);
            }
        }

        internal static string Conversion_SelectedSrcFile {
            get {
                return ResourceManager.GetString("Conversion_SelectedSrcFile", resourceCulture);
            }
        }

        internal static string ParameterSelect_Source_Axis {
            get {
                return ResourceManager.GetString("ParameterSelect_Source_Axis", resourceCulture);
            }
        }

        internal static string ParameterSelect_Source_DataFile {
            get {
                return ResourceManager.GetString("ParameterSelect_Source_DataFile", resourceCulture);
            }
        }

        internal static string ResultDescriptionAdded {
            get {
                return ResourceManager.GetString("ResultDescriptionAdded", resourceCulture);
            }
        }

        internal static string ResultDescriptionChanged {
            get {
                return ResourceManager.GetString("ResultDescriptionChanged", resourceCulture);
            }
        }

        internal static string ResultDescriptionDiffBetweenSeries {
            get {
                return ResourceManager.GetString("ResultDescriptionDiffBetweenSeries", resourceCulture);
            }
        }

        internal static string ResultDescriptionNotDefault {
            get {
                return ResourceManager.GetString("ResultDescriptionNotDefault", resourceCulture);
            }
        }

        internal static string ResultDescriptionOther {
            get {
                return ResourceManager.GetString("ResultDescriptionOther", resourceCulture);
            }
        }

        internal static string ResultDescriptionOutOfRange {
            get {
                return ResourceManager.GetString("ResultDescriptionOutOfRange", resourceCulture);
            }
        }

        internal static string ResultFilterAll {
            get {
                return ResourceManager.GetString("ResultFilterAll", resourceCulture);
            }
        }

        internal static global::System.Drawing.Bitmap ToolIcon_HelpManual {
            get {
                return (global::System.Drawing.Bitmap)ResourceManager.GetObject("ToolIcon_HelpManual", resourceCulture);
            }
        }
    }
}
