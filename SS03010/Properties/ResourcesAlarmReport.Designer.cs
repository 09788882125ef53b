namespace CalvaVik.SetupSystem.SS03010.Properties {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class ResourcesAlarmReport {
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;

        internal ResourcesAlarmReport() {
        }

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("CalvaVik.SetupSystem.SS03010.Properties.ResourcesAlarmReport", typeof(ResourcesAlarmReport).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        /// <summary>Servo amplifier model</summary>
        internal static string AmpTypeCaption {
            get { return ResourceManager.GetString("AmpTypeCaption", resourceCulture); }
        }

        /// <summary>File date</summary>
        internal static string FileDateCaption {
            get { return ResourceManager.GetString("FileDateCaption", resourceCulture); }
        }

        /// <summary>File name</summary>
        internal static string FileNameCaption {
            get { return ResourceManager.GetString("FileNameCaption", resourceCulture); }
        }

        /// <summary>Servo motor model</summary>
        internal static string MotorTypeCaption {
            get { return ResourceManager.GetString("MotorTypeCaption", resourceCulture); }
        }

        /// <summary>Date</summary>
        internal static string ReportDateCaption {
            get { return ResourceManager.GetString("ReportDateCaption", resourceCulture); }
        }

        /// <summary>Page</summary>
        internal static string ReportPageNoCaption {
            get { return ResourceManager.GetString("ReportPageNoCaption", resourceCulture); }
        }

        /// <summary>Alarm history</summary>
        internal static string ReportTitle {
            get { return ResourceManager.GetString("ReportTitle", resourceCulture); }
        }
    }
}
