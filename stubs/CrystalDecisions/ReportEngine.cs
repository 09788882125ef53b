// Stand-in for SAP Crystal Reports for .NET (CrystalDecisions.CrystalReports.Engine, CrystalDecisions.Shared,
// CrystalDecisions.Windows.Forms), which no package registry serves. It holds only the types and members the
// project's report code calls (014 FrmPreview, 042 parameter list print, 046 alarm history print) and renders a
// report as plain text: no .rpt designer format, no formulas, no graphics.
//
// A report class (a ReportClass subclass) reads its layout from the embedded resource named by FullResourceName,
// written in this stand-in's plain XML form:
//   <Report Table="T" GroupBy="Column">             Table: the data table the Detail sections repeat over;
//                                                   GroupBy: a Column of T; GroupHeader/GroupFooter print per value
//     <Parameter Name="P" />                        a parameter field (DataDefinition.ParameterFields, in order)
//     <Section Name="S" Kind="ReportHeader|PageHeader|GroupHeader|Detail|GroupFooter|ReportFooter|PageFooter">
//       <Text Name="txt" Row="0" Width="20" Size="9">design text</Text>
//       <Field Name="fld" Row="0" Width="10" Source="{T.Column} | {?P} | PrintDate | PageNumber | TotalPageCount" />
//       <Subreport Name="Sub" />                    prints the subreport of that name here
//     </Section>
//     <Subreport Name="Sub" Table="T2"> ...Sections... </Subreport>
//   </Report>
// Objects of a section with the same Row print on one line, in the order written, each padded to its Width.
// A field reads the current row of the report's Table, or the first row of another table of the data source.
namespace CrystalDecisions.Shared
{
    /// <summary>パラメータフィールド</summary>
    public interface IParameterField
    {
        string ParameterFieldName { get; }
    }
}

namespace CrystalDecisions.CrystalReports.Engine
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Data;
    using System.Drawing;
    using System.Drawing.Printing;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Xml.Linq;
    using CrystalDecisions.Shared;

    /// <summary>名前と位置で引ける読み取り専用コレクション</summary>
    public class NamedCollection<T> : IEnumerable<T>
    {
        internal readonly List<T> Items = new List<T>();
        private readonly Func<T, string> nameOf;

        internal NamedCollection(Func<T, string> nameOf) { this.nameOf = nameOf; }

        public int Count { get { return Items.Count; } }

        public T this[int index] { get { return Items[index]; } }

        public T this[string name]
        {
            get
            {
                foreach (var item in Items)
                    if (string.Equals(nameOf(item), name, StringComparison.OrdinalIgnoreCase)) return item;
                throw new ArgumentException("Invalid index: " + name);
            }
        }

        public IEnumerator<T> GetEnumerator() { return Items.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return Items.GetEnumerator(); }
    }

    public class Sections : NamedCollection<Section> { internal Sections() : base(s => s.Name) { } }
    public class ReportObjects : NamedCollection<ReportObject> { internal ReportObjects() : base(o => o.Name) { } }
    public class Subreports : NamedCollection<ReportDocument> { internal Subreports() : base(r => r.Name) { } }
    public class ParameterFieldDefinitions : NamedCollection<ParameterFieldDefinition>
    {
        internal ParameterFieldDefinitions() : base(p => p.ParameterFieldName) { }
    }

    internal enum SectionKind { ReportHeader, PageHeader, GroupHeader, Detail, GroupFooter, ReportFooter, PageFooter }

    public class SectionFormat
    {
        /// <summary>true のセクションは出力しない</summary>
        public bool EnableSuppress { get; set; }
    }

    public class Section
    {
        internal SectionKind Kind;
        private readonly ReportObjects reportObjects = new ReportObjects();
        private readonly SectionFormat sectionFormat = new SectionFormat();

        public string Name { get; internal set; }
        public ReportObjects ReportObjects { get { return reportObjects; } }
        public SectionFormat SectionFormat { get { return sectionFormat; } }
    }

    public abstract class ReportObject
    {
        internal int Row;
        internal int Width;

        public string Name { get; internal set; }

        /// <summary>このオブジェクトが出力する文字列</summary>
        internal abstract string Format(ReportDocument report, RenderContext ctx);
    }

    public class TextObject : ReportObject
    {
        public string Text { get; set; }
        public Font Font { get; private set; }

        internal TextObject(Font font) { Font = font; }

        /// <summary>
        /// The font is only stored: rendering here writes plain text cut to each object's Width,
        /// and printing uses one fixed monospace font, whereas the real TextObject.ApplyFont
        /// changes how the object prints.
        /// </summary>
        public void ApplyFont(Font font) { Font = font; }

        internal override string Format(ReportDocument report, RenderContext ctx) { return Text ?? string.Empty; }
    }

    public class FieldObject : ReportObject
    {
        internal string Source;
        public Font Font { get; private set; }

        internal FieldObject(Font font) { Font = font; }

        /// <summary>
        /// As with TextObject, the applied font never reaches the output in this stub, unlike the
        /// real FieldObject.ApplyFont.
        /// </summary>
        public void ApplyFont(Font font) { Font = font; }

        internal override string Format(ReportDocument report, RenderContext ctx)
        {
            switch (Source)
            {
                case "PrintDate": return ctx.PrintTime.ToString("d", CultureInfo.CurrentCulture);
                case "PageNumber": return ctx.PageNumber.ToString(CultureInfo.CurrentCulture);
                case "TotalPageCount": return ctx.PageCount.ToString(CultureInfo.CurrentCulture);
            }
            string inner = Source.Trim('{', '}');
            if (inner.StartsWith("?"))
            {
                return Convert.ToString(report.GetParameterValue(inner.Substring(1)), CultureInfo.CurrentCulture);
            }
            int dot = inner.LastIndexOf('.');
            DataView view = report.FindTable(inner.Substring(0, dot));
            // 出力中の表なら現在行、それ以外の表は先頭行
            DataRowView row = ctx.Row != null && ctx.Row.DataView == view ? ctx.Row
                : view == null || view.Count == 0 ? null : view[0];
            if (row == null) return string.Empty;
            object v = row[inner.Substring(dot + 1)];
            return v == DBNull.Value ? string.Empty : Convert.ToString(v, CultureInfo.CurrentCulture);
        }
    }

    /// <summary>セクションにサブレポートを差し込むオブジェクト</summary>
    public class SubreportObject : ReportObject
    {
        public string SubreportName { get; internal set; }

        internal override string Format(ReportDocument report, RenderContext ctx) { return string.Empty; }
    }

    public class ParameterFieldDefinition : IParameterField
    {
        internal bool HasValue;
        internal object Value;

        public string ParameterFieldName { get; internal set; }
    }

    public class ReportDefinition
    {
        private readonly Sections sections = new Sections();
        private readonly ReportObjects reportObjects = new ReportObjects();

        public Sections Sections { get { return sections; } }

        /// <summary>全セクションのオブジェクト（サブレポートの中身は含まない）</summary>
        public ReportObjects ReportObjects { get { return reportObjects; } }
    }

    public class DataDefinition
    {
        private readonly ParameterFieldDefinitions parameterFields = new ParameterFieldDefinitions();

        public ParameterFieldDefinitions ParameterFields { get { return parameterFields; } }
    }

    public class PrintOptions
    {
        /// <summary>出力先プリンタ名（空なら既定のプリンタ）</summary>
        public string PrinterName { get; set; }
    }

    /// <summary>出力中の位置（ページ、現在行）</summary>
    internal class RenderContext
    {
        public DateTime PrintTime;
        public int PageNumber;
        public int PageCount;
        public DataRowView Row;
    }

    public class ReportDocument : IDisposable
    {
        /// <summary>1 ページの行数（ページヘッダ・フッタを含む）</summary>
        internal const int LinesPerPage = 60;

        private readonly ReportDefinition reportDefinition = new ReportDefinition();
        private readonly DataDefinition dataDefinition = new DataDefinition();
        private readonly Subreports subreports = new Subreports();
        private readonly PrintOptions printOptions = new PrintOptions();
        private List<KeyValuePair<string, DataView>> tables;
        private ReportDocument parent;

        internal string TableName;
        internal string GroupBy;

        public string Name { get; private set; }
        public bool IsSubreport { get { return parent != null; } }

        public ReportDefinition ReportDefinition { get { EnsureLoaded(); return reportDefinition; } }
        public DataDefinition DataDefinition { get { EnsureLoaded(); return dataDefinition; } }
        public Subreports Subreports { get { EnsureLoaded(); return subreports; } }
        public PrintOptions PrintOptions { get { return printOptions; } }

        /// <summary>レイアウトを読み込む（ReportClass が埋め込みリソースから読む）</summary>
        protected virtual void EnsureLoaded() { }

        /// <summary>
        /// データソースを設定する。DataSet は表名で、DataTable と DataView は単独の表としてフィールドに結び付く。
        /// サブレポートは親のデータソースから自分の表を引く。
        /// </summary>
        public void SetDataSource(object dataSource)
        {
            EnsureLoaded();
            var list = new List<KeyValuePair<string, DataView>>();
            if (dataSource is DataSet)
            {
                foreach (DataTable t in ((DataSet)dataSource).Tables)
                    list.Add(new KeyValuePair<string, DataView>(t.TableName, new DataView(t)));
            }
            else if (dataSource is DataTable)
            {
                var t = (DataTable)dataSource;
                list.Add(new KeyValuePair<string, DataView>(t.TableName, new DataView(t)));
            }
            else if (dataSource is DataView)
            {
                var v = (DataView)dataSource;
                list.Add(new KeyValuePair<string, DataView>(v.Table.TableName, v));
            }
            else
            {
                // Only DataSet, DataTable and DataView are accepted here. The real SetDataSource
                // also has overloads for an IDataReader and for any IEnumerable, but such sources
                // end in this ArgumentException in this stub.
                throw new ArgumentException("Unsupported data source: " + (dataSource == null ? "null" : dataSource.GetType().FullName));
            }
            tables = list;
        }

        public void SetParameterValue(string name, object val)
        {
            ParameterFieldDefinition p = DataDefinition.ParameterFields[name];
            p.Value = val;
            p.HasValue = true;
        }

        internal object GetParameterValue(string name)
        {
            foreach (var p in DataDefinition.ParameterFields)
                if (p.ParameterFieldName == name)
                {
                    if (!p.HasValue) throw new InvalidOperationException("Missing parameter values: " + name);
                    return p.Value;
                }
            if (parent != null) return parent.GetParameterValue(name);
            throw new ArgumentException("Invalid parameter field name: " + name);
        }

        /// <summary>データソースの表（名前で、単独の表なら名前を問わず）</summary>
        internal DataView FindTable(string name)
        {
            if (tables == null) return parent == null ? null : parent.FindTable(name);
            foreach (var t in tables)
                if (string.Equals(t.Key, name, StringComparison.OrdinalIgnoreCase)) return t.Value;
            if (tables.Count == 1) return tables[0].Value;
            return parent == null ? null : parent.FindTable(name);
        }

        #region レイアウトの読み込み

        /// <summary>スタンドインの XML レイアウトを読み込む</summary>
        protected void LoadLayout(Stream stream)
        {
            LoadLayout(XElement.Load(stream));
        }

        private void LoadLayout(XElement root)
        {
            TableName = (string)root.Attribute("Table");
            GroupBy = (string)root.Attribute("GroupBy");
            foreach (var p in root.Elements("Parameter"))
                dataDefinition.ParameterFields.Items.Add(new ParameterFieldDefinition { ParameterFieldName = (string)p.Attribute("Name") });
            foreach (var s in root.Elements("Subreport"))
            {
                var sub = new ReportDocument { Name = (string)s.Attribute("Name"), parent = this };
                sub.LoadLayout(s);
                subreports.Items.Add(sub);
            }
            foreach (var s in root.Elements("Section"))
            {
                var section = new Section
                {
                    Name = (string)s.Attribute("Name"),
                    Kind = (SectionKind)Enum.Parse(typeof(SectionKind), (string)s.Attribute("Kind")),
                };
                foreach (var o in s.Elements())
                {
                    ReportObject obj;
                    var font = new Font(System.Windows.Forms.Control.DefaultFont.FontFamily, (float?)o.Attribute("Size") ?? 9f);
                    switch (o.Name.LocalName)
                    {
                        case "Text": obj = new TextObject(font) { Text = o.Value }; break;
                        case "Field": obj = new FieldObject(font) { Source = (string)o.Attribute("Source") }; break;
                        case "Subreport": obj = new SubreportObject { SubreportName = (string)o.Attribute("Name") }; break;
                        default: throw new FormatException("Unknown report object: " + o.Name.LocalName);
                    }
                    obj.Name = (string)o.Attribute("Name");
                    obj.Row = (int?)o.Attribute("Row") ?? 0;
                    obj.Width = (int?)o.Attribute("Width") ?? 0;
                    section.ReportObjects.Items.Add(obj);
                    reportDefinition.ReportObjects.Items.Add(obj);
                }
                reportDefinition.Sections.Items.Add(section);
            }
        }

        #endregion

        #region 出力

        /// <summary>ページごとの行に展開する</summary>
        internal List<List<string>> RenderPages()
        {
            EnsureLoaded();
            var ctx = new RenderContext { PrintTime = DateTime.Now };
            List<string> body = RenderBody(ctx);
            DataView view = FindTable(TableName);
            ctx.Row = view != null && view.Count > 0 ? view[0] : null;
            ctx.PageCount = 1;
            int headerLines = RenderKind(SectionKind.PageHeader, ctx).Count;
            int footerLines = RenderKind(SectionKind.PageFooter, ctx).Count;
            // Pages are cut at a fixed count of text lines, unlike the real engine, which breaks
            // pages by paper size and section heights. For example, a 2-line page header and a
            // 1-line page footer leave 57 body lines per page.
            int perPage = Math.Max(1, LinesPerPage - headerLines - footerLines);
            ctx.PageCount = Math.Max(1, (body.Count + perPage - 1) / perPage);

            var pages = new List<List<string>>();
            for (int i = 0; i < ctx.PageCount; i++)
            {
                ctx.PageNumber = i + 1;
                var page = RenderKind(SectionKind.PageHeader, ctx);
                page.AddRange(body.Skip(i * perPage).Take(perPage));
                page.AddRange(RenderKind(SectionKind.PageFooter, ctx));
                pages.Add(page);
            }
            return pages;
        }

        /// <summary>ページヘッダ・フッタ以外の本文（サブレポートとして差し込む場合もこれ）</summary>
        private List<string> RenderBody(RenderContext ctx)
        {
            var lines = new List<string>();
            DataView view = FindTable(TableName);
            var rows = view == null ? new List<DataRowView>() : view.Cast<DataRowView>().ToList();

            ctx.Row = rows.FirstOrDefault();
            lines.AddRange(RenderKind(SectionKind.ReportHeader, ctx));
            object group = null;
            for (int i = 0; i < rows.Count; i++)
            {
                object value = GroupBy == null ? null : rows[i][GroupBy];
                if (i == 0 || !Equals(value, group))
                {
                    if (i > 0)
                    {
                        ctx.Row = rows[i - 1];
                        lines.AddRange(RenderKind(SectionKind.GroupFooter, ctx));
                    }
                    ctx.Row = rows[i];
                    lines.AddRange(RenderKind(SectionKind.GroupHeader, ctx));
                    group = value;
                }
                ctx.Row = rows[i];
                lines.AddRange(RenderKind(SectionKind.Detail, ctx));
            }
            if (rows.Count > 0)
            {
                ctx.Row = rows[rows.Count - 1];
                lines.AddRange(RenderKind(SectionKind.GroupFooter, ctx));
            }
            lines.AddRange(RenderKind(SectionKind.ReportFooter, ctx));
            return lines;
        }

        private List<string> RenderKind(SectionKind kind, RenderContext ctx)
        {
            var lines = new List<string>();
            foreach (var section in reportDefinition.Sections)
            {
                if (section.Kind != kind || section.SectionFormat.EnableSuppress) continue;
                var subLines = new List<string>();
                foreach (var row in section.ReportObjects.GroupBy(o => o.Row).OrderBy(g => g.Key))
                {
                    var cells = new List<string>();
                    foreach (var obj in row)
                    {
                        var sub = obj as SubreportObject;
                        if (sub != null)
                        {
                            subLines.AddRange(subreports[sub.SubreportName].RenderBody(
                                new RenderContext { PrintTime = ctx.PrintTime, PageNumber = ctx.PageNumber, PageCount = ctx.PageCount }));
                            continue;
                        }
                        string text = obj.Format(this, ctx).Replace("\r", "").Replace('\n', ' ');
                        cells.Add(obj.Width > 0 ? text.PadRight(obj.Width).Substring(0, obj.Width) : text);
                    }
                    if (cells.Count > 0) lines.Add(string.Join(" ", cells).TrimEnd());
                }
                lines.AddRange(subLines);
            }
            return lines;
        }

        /// <summary>
        /// プリンタへ出力する。startPageN と endPageN がともに 0 なら全ページ。
        /// </summary>
        public void PrintToPrinter(int nCopies, bool collated, int startPageN, int endPageN)
        {
            List<List<string>> pages = RenderPages();
            int first = startPageN == 0 && endPageN == 0 ? 1 : Math.Max(1, startPageN);
            int last = startPageN == 0 && endPageN == 0 ? pages.Count : Math.Min(pages.Count, endPageN);
            using (var doc = new PrintDocument())
            using (var font = new Font(FontFamily.GenericMonospace, 9f))
            {
                if (!string.IsNullOrEmpty(printOptions.PrinterName))
                    doc.PrinterSettings.PrinterName = printOptions.PrinterName;
                doc.PrinterSettings.Copies = (short)nCopies;
                doc.PrinterSettings.Collate = collated;
                doc.DocumentName = Name ?? GetType().Name;
                int current = first;
                doc.PrintPage += (s, e) =>
                {
                    float y = e.MarginBounds.Top;
                    foreach (var line in pages[current - 1])
                    {
                        e.Graphics.DrawString(line, font, Brushes.Black, e.MarginBounds.Left, y);
                        y += font.GetHeight(e.Graphics);
                    }
                    current++;
                    e.HasMorePages = current <= last;
                };
                doc.Print();
            }
        }

        #endregion

        /// <summary>
        /// Dispose frees nothing in this stub, unlike the real ReportDocument, which releases the
        /// loaded report's resources.
        /// </summary>
        public virtual void Dispose() { }
    }

    /// <summary>
    /// 型付きレポートの基底。レイアウトは FullResourceName の埋め込みリソース（派生クラスのアセンブリ）から
    /// 最初に使われたときに読む。
    /// </summary>
    public class ReportClass : ReportDocument
    {
        private bool loaded;

        public virtual string ResourceName { get; set; }
        public virtual bool NewGenerator { get; set; }
        public virtual string FullResourceName { get; set; }

        protected override void EnsureLoaded()
        {
            if (loaded) return;
            loaded = true;
            using (Stream stream = GetType().Assembly.GetManifestResourceStream(FullResourceName))
            {
                if (stream == null)
                    throw new InvalidOperationException("Load report failed: resource " + FullResourceName + " not found.");
                LoadLayout(stream);
            }
        }
    }
}
