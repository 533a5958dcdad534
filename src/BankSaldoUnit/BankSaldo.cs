/*
 * Wraps an embedded Crystal Reports layout as a typed report object. The base ReportClass finds
 * the layout through ResourceName, and the properties below return its sections and parameter
 * fields by fixed position rather than by name. Callers fill in the four parameters (bank name,
 * from date, to date, balance) through these properties before running the report, so each
 * position must match the order the layout defines. The static constructor makes sure the unit
 * class has finished its own class-level setup before this type is used.
 */
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Delphi.System;
using Borland.Vcl;
using BankSaldoUnit.Units;

namespace BankSaldoUnit
{
    [TUnitName("BankSaldoUnit")]
    public partial class BankSaldo : ReportClass
    {

        /// <summary>
        /// Adds no setup beyond the base constructor.
        /// </summary>
        public BankSaldo()
        { }

        /// <summary>
        /// The setter discards its value, so the resource name is always "BankSaldo.rpt" whatever a
        /// designer or caller assigns.
        /// </summary>
        [BrowsableAttribute(false)]
        public override string ResourceName
        {
            get
            {
                string result = default(string);
                result = "BankSaldo.rpt";
                return result;
            }
            set
            { }
        }
        /// <summary>
        /// Sections are taken by position, and the digit in a property name is not that position:
        /// Section3 is 0, Section1 is 1, Section5 is 2, Section4 is 3 and Section2 is 4.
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
        /// Adding, removing or reordering sections in the layout changes which section each of
        /// these properties returns.
        /// </summary>
        [BrowsableAttribute(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section5
        {
            get
            {
                Section result = default(Section);
                result = ReportDefinition.Sections[2];
                return result;
            }
        }
        [BrowsableAttribute(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section4
        {
            get
            {
                Section result = default(Section);
                result = ReportDefinition.Sections[3];
                return result;
            }
        }
        [BrowsableAttribute(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section2
        {
            get
            {
                Section result = default(Section);
                result = ReportDefinition.Sections[4];
                return result;
            }
        }
        /// <summary>
        /// Parameters are looked up by index 0 to 3 in the layout's own order. The property name is
        /// never compared with the field's name, so a reordered parameter in the .rpt ends up
        /// behind the wrong property.
        /// </summary>
        [BrowsableAttribute(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_Bankname
        {
            get
            {
                IParameterField result = default(IParameterField);
                result = DataDefinition.ParameterFields[0];
                return result;
            }
        }
        [BrowsableAttribute(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_DatumVon
        {
            get
            {
                IParameterField result = default(IParameterField);
                result = DataDefinition.ParameterFields[1];
                return result;
            }
        }
        [BrowsableAttribute(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_DatumBis
        {
            get
            {
                IParameterField result = default(IParameterField);
                result = DataDefinition.ParameterFields[2];
                return result;
            }
        }
        [BrowsableAttribute(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_Saldo
        {
            get
            {
                IParameterField result = default(IParameterField);
                result = DataDefinition.ParameterFields[3];
                return result;
            }
        }
        /// <summary>
        /// Forces the unit class's type initializer to run before this report type is first used.
        /// The runtime runs a type initializer at most once, so repeated calls here cost nothing.
        /// </summary>
        static BankSaldo()
			{
				RuntimeHelpers.RunClassConstructor(typeof(BankSaldoUnit.Units.BankSaldoUnit).TypeHandle);
			}
    }
}
