namespace CalvaVik.SetupSystem.SS03010.Properties {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;

        internal Resources() {
        }

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("CalvaVik.SetupSystem.SS03010.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static System.Drawing.Bitmap Icon_Information {
            get {
                object obj = ResourceManager.GetObject("Icon_Information", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap ToolIcon_AlarmClear {
            get {
                object obj = ResourceManager.GetObject("ToolIcon_AlarmClear", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap ToolIcon_AlarmHistoryClear {
            get {
                object obj = ResourceManager.GetObject("ToolIcon_AlarmHistoryClear", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap ToolIcon_DiagCurrentAlarm {
            get {
                object obj = ResourceManager.GetObject("ToolIcon_DiagCurrentAlarm", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap ToolIcon_DiagNextAlarm {
            get {
                object obj = ResourceManager.GetObject("ToolIcon_DiagNextAlarm", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap ToolIcon_DiagPrevAlarm {
            get {
                object obj = ResourceManager.GetObject("ToolIcon_DiagPrevAlarm", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap ToolIcon_FileOpen {
            get {
                object obj = ResourceManager.GetObject("ToolIcon_FileOpen", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap ToolIcon_HelpManual {
            get {
                object obj = ResourceManager.GetObject("ToolIcon_HelpManual", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap ToolIcon_Print {
            get {
                object obj = ResourceManager.GetObject("ToolIcon_Print", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap ToolIcon_PrintPreview {
            get {
                object obj = ResourceManager.GetObject("ToolIcon_PrintPreview", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>Alarm history {0}</summary>
        internal static string AlarmHistoryCountCaption {
            get { return ResourceManager.GetString("AlarmHistoryCountCaption", resourceCulture); }
        }

        /// <summary>---</summary>
        internal static string AlarmParamNoValue {
            get { return ResourceManager.GetString("AlarmParamNoValue", resourceCulture); }
        }

        /// <summary>Occurrence time</summary>
        internal static string AlarmTimeCaption {
            get { return ResourceManager.GetString("AlarmTimeCaption", resourceCulture); }
        }

        /// <summary> [{0}]</summary>
        internal static string AlarmTimeUnitFormat {
            get { return ResourceManager.GetString("AlarmTimeUnitFormat", resourceCulture); }
        }

        /// <summary>Current alarm</summary>
        internal static string CurrentAlarmCaption {
            get { return ResourceManager.GetString("CurrentAlarmCaption", resourceCulture); }
        }

        /// <summary>Diagnosis</summary>
        internal static string DiagnosisButton {
            get { return ResourceManager.GetString("DiagnosisButton", resourceCulture); }
        }

        /// <summary>{0}:{1:00}:{2:00}</summary>
        internal static string ElapsedTimeFormatRS2 {
            get { return ResourceManager.GetString("ElapsedTimeFormatRS2", resourceCulture); }
        }
    }
}
