namespace CalvaVik.SetupSystem.SS03040.Properties {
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
                    resourceMan = new global::System.Resources.ResourceManager("CalvaVik.SetupSystem.SS03040.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        /// <summary>Reply code: {0}</summary>
        internal static string Msg_ClearFailed_Detail_RcvCode {
            get { return ResourceManager.GetString("Msg_ClearFailed_Detail_RcvCode", resourceCulture); }
        }

        /// <summary>The servo amplifier did not finish clearing in time.</summary>
        internal static string Msg_ClearFailed_Detail_Timeout {
            get { return ResourceManager.GetString("Msg_ClearFailed_Detail_Timeout", resourceCulture); }
        }

        /// <summary>Clear the status history of the servo amplifier?</summary>
        internal static string Msg_ConfirmStatusHistory {
            get { return ResourceManager.GetString("Msg_ConfirmStatusHistory", resourceCulture); }
        }

        /// <summary>Clearing the status history failed.</summary>
        internal static string Msg_ProgressState_ClearFailed {
            get { return ResourceManager.GetString("Msg_ProgressState_ClearFailed", resourceCulture); }
        }

        /// <summary>The status history has been cleared.</summary>
        internal static string Msg_ProgressState_ClearSuccess {
            get { return ResourceManager.GetString("Msg_ProgressState_ClearSuccess", resourceCulture); }
        }

        /// <summary>Clearing the status history...</summary>
        internal static string Msg_ProgressState_ExecClear {
            get { return ResourceManager.GetString("Msg_ProgressState_ExecClear", resourceCulture); }
        }

        /// <summary>Close</summary>
        internal static string Text_FrmProgessButton {
            get { return ResourceManager.GetString("Text_FrmProgessButton", resourceCulture); }
        }
    }
}
