/*
 * Holds form locations, sizes, widths and grid column values as a tree of SizeSettngsContainer
 * sections, and reads and writes that tree as one XML document. Save builds a document whose root
 * element is named by NodeName, lets SaveInternal fill it and writes it as indented UTF-8. Load
 * parses a document, requires the same root name and hands the root to LoadInternal. Each Try
 * variant runs the matching call through tryAction, which turns any exception into a false result.
 */
namespace CalvaVik.SetupSystem.SS00070 {
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Text;
    using System.Xml;
    using System.Xml.Linq;

    public sealed class SizeSettings : SizeSettngsContainer {

        public SizeSettings.MainFormSettings MainForm { get; private set; }

        public SizeSettings.GroupParamSettings GroupParameter { get; private set; }

        public SizeSettings.AlarmHistorySettings AlarmHistory { get; private set; }

        public SizeSettings.AlarmDiagnoseSettings AlarmDiagnose { get; private set; }

        /// <summary>
        /// Delegates to the base ResetInternal for the whole tree.
        /// </summary>
        public void Reset() {
            this.ResetInternal();
        }

        /// <summary>
        /// Returns false instead of throwing if the reset fails.
        /// </summary>
        public bool TryReset() {
            return this.tryAction(() => { this.Reset(); });
        }

        internal SizeSettings() : base("Setup.SizeSettings") {
            // Runs during construction, so the base setup is done before any Save, Load or Reset
            // call.
            this.InitInternal(new System.Collections.Generic.Dictionary<System.Type, TypeConverter>());
        }

        internal void Save(string path) {
            // FileMode.Create replaces an existing file, so it is truncated before SaveInternal
            // runs; FileShare.Read lets others read it meanwhile. File output always has a BOM and
            // an XML declaration.
            using (var fs = new FileStream(path, FileMode.Create, FileAccess.Write, FileShare.Read)) {
                this.Save(fs, true, true);
            }
        }

        internal void Save(Stream stream, bool withBom, bool withDecl) {
            var doc = new XDocument();
            // The root element is attached to the document before SaveInternal fills it with the
            // section elements.
            var node = new XElement(this.NodeName);
            doc.Add(node);
            this.SaveInternal(node);
            // CloseOutput false leaves the caller's stream open; withBom picks UTF-8 with or
            // without a byte order mark, and withDecl false omits the <?xml ?> header.
            var settings = new XmlWriterSettings() {
                Indent = true,
                CloseOutput = false,
                Encoding = new UTF8Encoding(withBom),
                OmitXmlDeclaration = !withDecl,
            };
            // Disposing the writer flushes the buffered XML into the stream, so the data is
            // complete only after this block.
            using (var writer = XmlWriter.Create(stream, settings)) {
                doc.Save(writer);
            }
        }

        internal bool TrySave(string path) {
            return this.tryAction(() => { this.Save(path); });
        }

        internal bool TrySave(Stream stream, bool withBom, bool withDecl) {
            return this.tryAction(() => { this.Save(stream, withBom, withDecl); });
        }

        internal void Load(string path) {
            // FileMode.Open throws if the file is missing; TryLoad turns that into false.
            using (var fs = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read)) {
                this.Load(fs);
            }
        }

        internal void Load(Stream stream) {
            // CloseInput false keeps the caller's stream open; IgnoreWhitespace drops the
            // indentation Save writes, so it does not become text nodes.
            var settings = new XmlReaderSettings() {
                CloseInput = false,
                IgnoreWhitespace = true,
            };
            using (var reader = XmlReader.Create(stream, settings)) {
                var doc = XDocument.Load(reader);
                // A document with any other root name throws FormatException before LoadInternal
                // sees it.
                if (doc.Root.Name != this.NodeName) {
                    throw new FormatException();
                }
                this.LoadInternal(doc.Root);
            }
        }

        internal bool TryLoad(string path) {
            return this.tryAction(() => { this.Load(path); });
        }

        internal bool TryLoad(Stream stream) {
            return this.tryAction(() => { this.Load(stream); });
        }

        /// <summary>
        /// Catches every exception and discards its details; anything the action changed before
        /// failing is not undone.
        /// </summary>
        private bool tryAction(Action action) {
            var result = false;
            try {
                action();
                result = true;
            } catch (Exception) {
                // nop
            }
            return result;
        }

        public class MainFormSettings : SizeSettngsContainer {
            /// <summary>
            /// Nullable form position and size values plus a width for the navigation menu.
            /// </summary>
            public Point? Location { get; set; }
            public Size? Size { get; set; }
            public int? NavMenuWidth { get; set; }
        }

        public class GroupParamSettings : SizeSettngsContainer {

            /// <summary>
            /// Besides size and menu width, holds visibility and a double ratio for the info area.
            /// </summary>
            public Size? Size { get; set; }
            public int? GroupMenuWidth { get; set; }
            public bool? InfoAreaVisible { get; set; }
            public double? InfoAreaDistanceRate { get; set; }

            /// <summary>
            /// Both grids share the ColumnsSettings type, so they carry the same sixteen int column
            /// entries.
            /// </summary>
            public GroupParamSettings.ColumnsSettings GroupColumns { get; private set; }
            public GroupParamSettings.ColumnsSettings MaintenanceColumns { get; private set; }

            public class ColumnsSettings : SizeSettngsContainer {
                public int? Reboot { get; set; }
                public int? CheckProperty { get; set; }
                public int? GroupName { get; set; }
                public int? ID { get; set; }
                public int? ParamClass { get; set; }
                public int? Address { get; set; }
                public int? Symbol { get; set; }
                public int? Name { get; set; }
                public int? Unit { get; set; }
                public int? PresentValue { get; set; }
                public int? InputValue { get; set; }
                public int? StandardValue { get; set; }
                public int? MinimumValue { get; set; }
                public int? MaximumValue { get; set; }
                public int? SafetyTimestamp { get; set; }
                public int? SafetyVersion { get; set; }
            }
        }

        public class AlarmHistorySettings : SizeSettngsContainer {

            public Size? Size { get; set; }

            /// <summary>
            /// Current and history grids share one column type; the snapshot grid has its own.
            /// </summary>
            public AlarmHistorySettings.AlarmGridColumnWeightSettings CurrentColumns { get; private set; }
            public AlarmHistorySettings.AlarmGridColumnWeightSettings HistoryColumns { get; private set; }
            public AlarmHistorySettings.SnapshotColumnWeightSettings SnapshotColumns { get; private set; }

            public class AlarmGridColumnWeightSettings : SizeSettngsContainer {
                /// <summary>
                /// Mixes int entries (RowHeader, Diagnose) with float entries for the data columns.
                /// </summary>
                public int? RowHeader { get; set; }
                public float? Code { get; set; }
                public float? Name { get; set; }
                public float? State { get; set; }
                public float? Time { get; set; }
                public int? Diagnose { get; set; }
            }

            public class SnapshotColumnWeightSettings : SizeSettngsContainer {
                /// <summary>
                /// ID is an int while the other four columns are floats.
                /// </summary>
                public int? ID { get; set; }
                public float? Symbol { get; set; }
                public float? Name { get; set; }
                public float? Value { get; set; }
                public float? Unit { get; set; }
            }
        }

        public class AlarmDiagnoseSettings : SizeSettngsContainer {

            public Size? Size { get; set; }

            public AlarmDiagnoseSettings.AlarmGridColumnWeightSettings AlarmColumns { get; private set; }
            public AlarmDiagnoseSettings.FactorColumnSettings FactorColumns { get; private set; }

            /// <summary>
            /// A separate type from the alarm history grid's, with only the four float columns and
            /// no RowHeader or Diagnose.
            /// </summary>
            public class AlarmGridColumnWeightSettings : SizeSettngsContainer {
                public float? Code { get; set; }
                public float? Name { get; set; }
                public float? State { get; set; }
                public float? Time { get; set; }
            }

            public class FactorColumnSettings : SizeSettngsContainer {
                /// <summary>
                /// Three int entries for the factor grid.
                /// </summary>
                public int? Num { get; set; }
                public int? Cause { get; set; }
                public int? Measures { get; set; }
            }
        }
    }
}
