namespace CalvaVik.SetupSystem.SS03010.Properties {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class ResourcesDiagnose {
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;

        internal ResourcesDiagnose() {
        }

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("CalvaVik.SetupSystem.SS03010.Properties.ResourcesDiagnose", typeof(ResourcesDiagnose).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        /// <summary>Alarm diagnosis - {0} [Axis {1}] {2}</summary>
        internal static string FormTitleFormat {
            get { return ResourceManager.GetString("FormTitleFormat", resourceCulture); }
        }

        /// <summary>Alarm diagnosis - {0} [Axis {1}: {3}] {2}</summary>
        internal static string FormTitleFormatWithAxisName {
            get { return ResourceManager.GetString("FormTitleFormatWithAxisName", resourceCulture); }
        }
    }
}
