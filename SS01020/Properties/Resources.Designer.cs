namespace CalvaVik.SetupSystem.SS01020.Properties {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("CalvaVik.SetupSystem.SS01020.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string AssignList_COMPort {
            get {
                return ResourceManager.GetString("AssignList_COMPort", resourceCulture);
            }
        }
        
        internal static string AssignList_USBPort {
            get {
                return ResourceManager.GetString("AssignList_USBPort", resourceCulture);
            }
        }
        
        internal static string AutoAssign_Progress {
            get {
                return ResourceManager.GetString("AutoAssign_Progress", resourceCulture);
            }
        }
        
        internal static string AutoAssign_Progress_Detected {
            get {
                return ResourceManager.GetString("AutoAssign_Progress_Detected", resourceCulture);
            }
        }
        
        internal static string AutoAssign_Progress_Title {
            get {
                return ResourceManager.GetString("AutoAssign_Progress_Title", resourceCulture);
            }
        }
        
        internal static string AutoAssignMsg_Fail_AssignExist {
            get {
                return ResourceManager.GetString("AutoAssignMsg_Fail_AssignExist", resourceCulture);
            }
        }
        
        internal static string AutoAssignMsg_Fail_AxisNoDuplicate {
            get {
                return ResourceManager.GetString("AutoAssignMsg_Fail_AxisNoDuplicate", resourceCulture);
            }
        }
        
        internal static string AutoAssignMsg_Fail_SkipAxis {
            get {
                return ResourceManager.GetString("AutoAssignMsg_Fail_SkipAxis", resourceCulture);
            }
        }
        
        internal static string AutoAssignMsg_IncludeFailure {
            get {
                return ResourceManager.GetString("AutoAssignMsg_IncludeFailure", resourceCulture);
            }
        }
        
        internal static string AutoAssignMsg_NotFound {
            get {
                return ResourceManager.GetString("AutoAssignMsg_NotFound", resourceCulture);
            }
        }
        
        internal static string AutoAssignMsg_StartComSearch {
            get {
                return ResourceManager.GetString("AutoAssignMsg_StartComSearch", resourceCulture);
            }
        }
        
        internal static string AutoAssignMsg_Successful {
            get {
                return ResourceManager.GetString("AutoAssignMsg_Successful", resourceCulture);
            }
        }
        
        internal static string AutoSearch_Progress_Title {
            get {
                return ResourceManager.GetString("AutoSearch_Progress_Title", resourceCulture);
            }
        }
        
        internal static string AutoSearchMsg_StartNetworkSearch {
            get {
                return ResourceManager.GetString("AutoSearchMsg_StartNetworkSearch", resourceCulture);
            }
        }
        
        internal static string AutoSearchMsg_Successful {
            get {
                return ResourceManager.GetString("AutoSearchMsg_Successful", resourceCulture);
            }
        }
        
        internal static string Button_AutoAssignCom {
            get {
                return ResourceManager.GetString("Button_AutoAssignCom", resourceCulture);
            }
        }
        
        internal static string Button_AutoAssignNetwork {
            get {
                return ResourceManager.GetString("Button_AutoAssignNetwork", resourceCulture);
            }
        }
        
        internal static string Button_AutoAssignUsb {
            get {
                return ResourceManager.GetString("Button_AutoAssignUsb", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap ButtonIcon_AutoAssign {
            get {
                object obj = ResourceManager.GetObject("ButtonIcon_AutoAssign", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap ButtonIcon_AxisAdd {
            get {
                object obj = ResourceManager.GetObject("ButtonIcon_AxisAdd", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ButtonIcon_AxisRemove {
            get {
                object obj = ResourceManager.GetObject("ButtonIcon_AxisRemove", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap ButtonIcon_Connect {
            get {
                object obj = ResourceManager.GetObject("ButtonIcon_Connect", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap ButtonIcon_Disconnect {
            get {
                object obj = ResourceManager.GetObject("ButtonIcon_Disconnect", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string Help_ManualConnectIPAddress {
            get {
                return ResourceManager.GetString("Help_ManualConnectIPAddress", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap HelpIcon {
            get {
                object obj = ResourceManager.GetObject("HelpIcon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Lamp_DesignDummy {
            get {
                object obj = ResourceManager.GetObject("Lamp_DesignDummy", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap TabIcon_COM {
            get {
                object obj = ResourceManager.GetObject("TabIcon_COM", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap TabIcon_Network {
            get {
                object obj = ResourceManager.GetObject("TabIcon_Network", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap TabIcon_USB {
            get {
                object obj = ResourceManager.GetObject("TabIcon_USB", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
