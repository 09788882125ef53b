namespace CalvaVik.SetupSystem.SS05000.Properties {
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;

        internal Resources() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("CalvaVik.SetupSystem.SS05000.Properties.Resources", typeof(Resources).Assembly);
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
        
        internal static string DataPreProcess_CutDownStationary {
            get {
                return ResourceManager.GetString("DataPreProcess_CutDownStationary", resourceCulture);
            }
        }
        
        internal static string DataPreProcess_None {
            get {
                return ResourceManager.GetString("DataPreProcess_None", resourceCulture);
            }
        }
        
        internal static string DFT_DataFileCaption {
            get {
                return ResourceManager.GetString("DFT_DataFileCaption", resourceCulture);
            }
        }
        
        internal static string DFTDataInfo {
            get {
                return ResourceManager.GetString("DFTDataInfo", resourceCulture);
            }
        }
        
        internal static string ErrMsg_DataNotEnough {
            get {
                return ResourceManager.GetString("ErrMsg_DataNotEnough", resourceCulture);
            }
        }
        
        internal static string ErrMsg_InvalidSamplingPeriod {
            get {
                return ResourceManager.GetString("ErrMsg_InvalidSamplingPeriod", resourceCulture);
            }
        }
        
        internal static string GraphVertCaption_Data {
            get {
                return ResourceManager.GetString("GraphVertCaption_Data", resourceCulture);
            }
        }
        
        internal static string GraphVertCaption_DataWithUnit {
            get {
                return ResourceManager.GetString("GraphVertCaption_DataWithUnit", resourceCulture);
            }
        }
        
        internal static string GraphVertCaption_Default {
            get {
                return ResourceManager.GetString("GraphVertCaption_Default", resourceCulture);
            }
        }
        
        internal static string PrintDocumentName {
            get {
                return ResourceManager.GetString("PrintDocumentName", resourceCulture);
            }
        }
        
        internal static string PSDCursorCaption {
            get {
                return ResourceManager.GetString("PSDCursorCaption", resourceCulture);
            }
        }
        
        internal static string PSDUnit {
            get {
                return ResourceManager.GetString("PSDUnit", resourceCulture);
            }
        }
        
        internal static string SourceInfo_SamplingPeriod {
            get {
                return ResourceManager.GetString("SourceInfo_SamplingPeriod", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 (Bitmap)的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap ToolIcon_FileCopy {
            get {
                object obj = ResourceManager.GetObject("ToolIcon_FileCopy", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Bitmap)的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap ToolIcon_FileOpen {
            get {
                object obj = ResourceManager.GetObject("ToolIcon_FileOpen", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Bitmap)的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap ToolIcon_FilePrint {
            get {
                object obj = ResourceManager.GetObject("ToolIcon_FilePrint", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Bitmap)的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap ToolIcon_FilePrintPreview {
            get {
                object obj = ResourceManager.GetObject("ToolIcon_FilePrintPreview", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Bitmap)的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap ToolIcon_FileProjectAdd {
            get {
                object obj = ResourceManager.GetObject("ToolIcon_FileProjectAdd", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Bitmap)的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap ToolIcon_FileSave {
            get {
                object obj = ResourceManager.GetObject("ToolIcon_FileSave", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Bitmap)的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap ToolIcon_InfoPane {
            get {
                object obj = ResourceManager.GetObject("ToolIcon_InfoPane", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string WindowFunction_Hamming {
            get {
                return ResourceManager.GetString("WindowFunction_Hamming", resourceCulture);
            }
        }
        
        internal static string WindowFunction_Hanning {
            get {
                return ResourceManager.GetString("WindowFunction_Hanning", resourceCulture);
            }
        }
        
        internal static string WindowFunction_Rectangular {
            get {
                return ResourceManager.GetString("WindowFunction_Rectangular", resourceCulture);
            }
        }
    }
}
