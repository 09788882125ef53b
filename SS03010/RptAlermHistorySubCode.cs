/*
 * A typed wrapper around a Crystal Reports definition embedded as a resource. It exposes sections
 * named for the current alarm, a parameter snapshot and the alarm history, plus three caption
 * parameters. The resource-name properties tell the report engine which embedded .rpt to load, and
 * their setters discard any assigned value. The section and parameter properties fetch entries by
 * fixed position, so they match the layout only while the embedded report keeps this order of
 * sections and parameter fields.
 */
namespace CalvaVik.SetupSystem.SS03010
{
    using CrystalDecisions.CrystalReports.Engine;
    using CrystalDecisions.Shared;
    using System.ComponentModel;

    public class RptAlermHistorySubCode : ReportClass
    {
        public RptAlermHistorySubCode()
        {
        }

        /// <summary>
        /// The setter ignores assignments, so the resource name always stays this value.
        /// </summary>
        public override string ResourceName
        {
            get
            {
                return "RptAlermHistorySubCode.rpt";
            }
            set
            {
            }
        }

        public override bool NewGenerator
        {
            get
            {
                return true;
            }
            set
            {
            }
        }

        /// <summary>
        /// The engine looks up the embedded report by this full name, including the namespace path,
        /// so it must match the resource as built into the assembly.
        /// </summary>
        public override string FullResourceName
        {
            get
            {
                return "CalvaVik.SetupSystem.SS03010.RptAlermHistorySubCode.rpt";
            }
            set
            {
            }
        }

        /// <summary>
        /// Hidden from the designer and the property grid; returns the first section of the
        /// definition.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public Section ReportHeaderSection
        {
            get
            {
                return base.ReportDefinition.Sections[0];
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section PageHeaderSection
        {
            get
            {
                return base.ReportDefinition.Sections[1];
            }
        }

        /// <summary>
        /// Index 2 of the section list; indices 0 through 6 correspond to the seven section
        /// properties in declaration order.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public Section CurrentAlarmSection
        {
            get
            {
                return base.ReportDefinition.Sections[2];
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public Section ParameterSnapshotSection
        {
            get
            {
                return base.ReportDefinition.Sections[3];
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public Section AlarmHistorySection
        {
            get
            {
                return base.ReportDefinition.Sections[4];
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public Section ReportFooterSection
        {
            get
            {
                return base.ReportDefinition.Sections[5];
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section PageFooterSection
        {
            get
            {
                return base.ReportDefinition.Sections[6];
            }
        }

        /// <summary>
        /// Position 0 in the parameter field list; the other two captions follow at positions 1 and
        /// 2.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public IParameterField Parameter_AlarmCurrentCaption
        {
            get
            {
                return base.DataDefinition.ParameterFields[0];
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public IParameterField Parameter_ParameterSnapshotCaption
        {
            get
            {
                return base.DataDefinition.ParameterFields[1];
            }
        }

        /// <summary>
        /// The last parameter field, at position 2; the report must define at least three parameter
        /// fields for this to resolve.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_AlarmHistoryCaption
        {
            get
            {
                return base.DataDefinition.ParameterFields[2];
            }
        }
    }
}
