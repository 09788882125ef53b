/*
 * Maps each ContentAlignment value to the matching TextFormatFlags and to a horizontal and a
 * vertical StringAlignment. The static constructor fills a lookup table with nine entries and then
 * checks that every value of the enum has one. A gap therefore throws the first time the class is
 * used, not later at a call site. The three public converters share one private lookup helper,
 * which returns a per-converter default for any value missing from the table, such as a combined
 * or out-of-range value cast to the enum.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace CalvaVik.SetupSystem.SS00001.Extensions {
    public static class ContentAlignmentExtension {
        /// <summary>
        /// Holds the three equivalent alignment forms for one ContentAlignment value.
        /// </summary>
        private class ContentAlignmentInfo {
            public TextFormatFlags TextAlign;
            /// <summary>
            /// StringAlign is the horizontal placement and StringLineAlign the vertical one;
            /// RectangleExtension.GetAlignedInbound reads them that way for X and Y.
            /// </summary>
            public StringAlignment StringAlign;
            public StringAlignment StringLineAlign;
        }
        /// <summary>
        /// The table is written only in the static constructor and only read afterwards.
        /// </summary>
        private static Dictionary<ContentAlignment, ContentAlignmentInfo> extensionInfo;
        static ContentAlignmentExtension() {
            extensionInfo = new Dictionary<ContentAlignment, ContentAlignmentInfo>();

            // TextFormatFlags.Default is used for top-left because the Left and Top flags are both
            // zero, so no flag needs to be set.
            extensionInfo.Add(ContentAlignment.TopLeft,      new ContentAlignmentInfo { 
                TextAlign = TextFormatFlags.Default, 
                StringAlign = StringAlignment.Near, 
                StringLineAlign = StringAlignment.Near
            });
            extensionInfo.Add(ContentAlignment.TopCenter,    new ContentAlignmentInfo { 
                TextAlign = TextFormatFlags.HorizontalCenter, 
                StringAlign = StringAlignment.Center, 
                StringLineAlign = StringAlignment.Near
            });
            extensionInfo.Add(ContentAlignment.TopRight,     new ContentAlignmentInfo { 
                TextAlign = TextFormatFlags.Right, 
                StringAlign = StringAlignment.Far, 
                StringLineAlign = StringAlignment.Near
            });
            extensionInfo.Add(ContentAlignment.MiddleLeft,   new ContentAlignmentInfo { 
                TextAlign = TextFormatFlags.VerticalCenter, 
                StringAlign = StringAlignment.Near, 
                StringLineAlign = StringAlignment.Center
            });
            extensionInfo.Add(ContentAlignment.MiddleCenter, new ContentAlignmentInfo { 
                TextAlign = TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter, 
                StringAlign = StringAlignment.Center, 
                StringLineAlign = StringAlignment.Center
            });
            extensionInfo.Add(ContentAlignment.MiddleRight,  new ContentAlignmentInfo { 
                TextAlign = TextFormatFlags.Right | TextFormatFlags.VerticalCenter, 
                StringAlign = StringAlignment.Far, 
                StringLineAlign = StringAlignment.Center
            });
            extensionInfo.Add(ContentAlignment.BottomLeft,   new ContentAlignmentInfo { 
                TextAlign = TextFormatFlags.Bottom, 
                StringAlign = StringAlignment.Near, 
                StringLineAlign = StringAlignment.Far
            });
            extensionInfo.Add(ContentAlignment.BottomCenter, new ContentAlignmentInfo { 
                TextAlign = TextFormatFlags.Bottom | TextFormatFlags.HorizontalCenter, 
                StringAlign = StringAlignment.Center, 
                StringLineAlign = StringAlignment.Far
            });
            extensionInfo.Add(ContentAlignment.BottomRight,  new ContentAlignmentInfo { 
                TextAlign = TextFormatFlags.Bottom | TextFormatFlags.Right, 
                StringAlign = StringAlignment.Far, 
                StringLineAlign = StringAlignment.Far
            });

            // An exception thrown here reaches callers wrapped in a TypeInitializationException,
            // and every later use of the class fails the same way.
            foreach (ContentAlignment value in Enum.GetValues(typeof(ContentAlignment))) {
                if (!extensionInfo.ContainsKey(value)) {
                    throw new Exception("付加情報を関連付けていないContentAlignment列挙子が存在する");
                }
            }
        }
        /// <summary>
        /// A value without an entry returns defaultValue instead of throwing, so a bad cast yields
        /// top-left style results.
        /// </summary>
        private static T getExtensionValue<T>(this ContentAlignment self, Func<ContentAlignmentInfo, T> getter, T defaultValue) {
            T result = defaultValue;
            ContentAlignmentInfo info = null;
            if (extensionInfo.TryGetValue(self, out info)) {
                result = getter(info);
            }
            return result;
        }

        public static TextFormatFlags ToTextFormat(this ContentAlignment self) {
            // Example: MiddleRight gives Right | VerticalCenter; unknown values give Default,
            // which is top-left.
            return self.getExtensionValue((info) => info.TextAlign, TextFormatFlags.Default);
        }

        public static StringAlignment ToStringAlign(this ContentAlignment self) {
            // Example: BottomCenter gives Center; unknown values give Near.
            return self.getExtensionValue((info) => info.StringAlign, StringAlignment.Near);
        }

        public static StringAlignment ToStringLineAlign(this ContentAlignment self) {
            // Example: BottomCenter gives Far; unknown values give Near.
            return self.getExtensionValue((info) => info.StringLineAlign, StringAlignment.Near);
        }
    }
}
