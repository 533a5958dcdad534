/*
 * Typed wrapper around the embedded Kontenblatt.rpt layout. The base ReportClass finds the layout
 * through ResourceName. The section and parameter properties index straight into the loaded report
 * definition, so they only work after the layout is available and only while its order matches the
 * indexes here. Four parameters are exposed: from date, to date, and two account fields. Callers
 * set their values through these properties before running the report. The static constructor
 * ensures the unit class has finished its class-level setup first.
 */
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Delphi.System;
using Borland.Vcl;
using KontenblattUnit.Units;

namespace KontenblattUnit
{
    [TUnitName("KontenblattUnit")]
    public partial class Kontenblatt : ReportClass
    {

        /// <summary>
        /// No setup beyond what the base constructor does.
        /// </summary>
        public Kontenblatt()
        { }

        /// <summary>
        /// Assignments are ignored; the name is always "Kontenblatt.rpt".
        /// </summary>
        [BrowsableAttribute(false)]
        public override string ResourceName
        {
            get
            {
                string result = default(string);
                result = "Kontenblatt.rpt";
                return result;
            }
            set
            { }
        }
        /// <summary>
        /// Seven sections are exposed by position, not in name order: Section3 is 0, Section1 is 1,
        /// Section8 is 2, Section5 is 3, Section9 is 4, Section4 is 5 and Section2 is 6.
        /// </summary>
        [BrowsableAttribute(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section3
        {
            get
            {
                Section result = default(Section);
                result = ReportDefinition.Sections[0];
                return result;
            }
        }
        [BrowsableAttribute(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section1
        {
            get
            {
                Section result = default(Section);
                result = ReportDefinition.Sections[1];
                return result;
            }
        }
        /// <summary>
        /// Section8 and Section9 sit between the other sections by position, so a name's digit
        /// cannot be used to guess its index.
        /// </summary>
        [BrowsableAttribute(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section8
        {
            get
            {
                Section result = default(Section);
                result = ReportDefinition.Sections[2];
                return result;
            }
        }
        [BrowsableAttribute(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section5
        {
            get
            {
                Section result = default(Section);
                result = ReportDefinition.Sections[3];
                return result;
            }
        }
        [BrowsableAttribute(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section9
        {
            get
            {
                Section result = default(Section);
                result = ReportDefinition.Sections[4];
                return result;
            }
        }
        [BrowsableAttribute(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section4
        {
            get
            {
                Section result = default(Section);
                result = ReportDefinition.Sections[5];
                return result;
            }
        }
        /// <summary>
        /// The highest index used is 6, so the layout must contain at least seven sections for
        /// every property to resolve.
        /// </summary>
        [BrowsableAttribute(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section2
        {
            get
            {
                Section result = default(Section);
                result = ReportDefinition.Sections[6];
                return result;
            }
        }
        /// <summary>
        /// Parameter indexes are 0 for DatumVon, 1 for DatumBis, 2 for Konto and 3 for Konto2. The
        /// field's own name is never checked, so reordering parameters in the .rpt silently swaps
        /// what these properties return.
        /// </summary>
        [BrowsableAttribute(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_DatumVon
        {
            get
            {
                IParameterField result = default(IParameterField);
                result = DataDefinition.ParameterFields[0];
                return result;
            }
        }
        [BrowsableAttribute(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_DatumBis
        {
            get
            {
                IParameterField result = default(IParameterField);
                result = DataDefinition.ParameterFields[1];
                return result;
            }
        }
        [BrowsableAttribute(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_Konto
        {
            get
            {
                IParameterField result = default(IParameterField);
                result = DataDefinition.ParameterFields[2];
                return result;
            }
        }
        /// <summary>
        /// Konto2 is a separate parameter at index 3, distinct from Konto at index 2; setting one
        /// leaves the other untouched.
        /// </summary>
        [BrowsableAttribute(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_Konto2
        {
            get
            {
                IParameterField result = default(IParameterField);
                result = DataDefinition.ParameterFields[3];
                return result;
            }
        }
        /// <summary>
        /// Forces the unit class's type initializer to run first; the runtime runs it at most once,
        /// so later calls do nothing.
        /// </summary>
        static Kontenblatt()
			{
				RuntimeHelpers.RunClassConstructor(typeof(KontenblattUnit.Units.KontenblattUnit).TypeHandle);
			}
    }
}
