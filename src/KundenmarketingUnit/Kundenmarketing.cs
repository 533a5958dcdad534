/*
 * Describes the Kundenmarketing.rpt report as a typed Crystal Reports document. It has no caching
 * wrapper here; callers create Kundenmarketing directly. Its properties reach into the loaded
 * report by position: five section properties index ReportDefinition.Sections, and eleven
 * Parameter_ properties index DataDefinition.ParameterFields from 0 to 10. Callers fill parameters
 * through these properties, so each index must line up with the parameter order stored in the
 * .rpt. The static constructor makes sure the type initializer of
 * KundenmarketingUnit.Units.KundenmarketingUnit has run before the report is first used.
 */
namespace KundenmarketingUnit
{
    using System.Runtime.CompilerServices;
    using System.ComponentModel;
    using Borland.Delphi;
    using Borland.Vcl;
    using CrystalDecisions.CrystalReports.Engine;
    using CrystalDecisions.Shared;

    [TUnitName("KundenmarketingUnit")]
    public class Kundenmarketing : ReportClass
    {
        /// <summary>
        /// The base class loads the embedded resource by this name. The setter keeps nothing, so it
        /// stays fixed to Kundenmarketing.rpt.
        /// </summary>
        [Browsable(false)]
        public override string ResourceName
        {
            get
            {
                string localResourceName;
                localResourceName = "Kundenmarketing.rpt";
                return localResourceName;
            }
            set
            { }
        }

        /// <summary>
        /// Sections are fetched by index, and the numbers in the names are not those indexes:
        /// Section3→[0], Section1→[1], Section5→[2], Section4→[3], Section2→[4]. If the sections
        /// are reordered in the designer, each property silently returns a different section.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public Section Section3
        {
            get
            {
                Section localSection1;
                localSection1 = ((ReportDocument)this).ReportDefinition.Sections[0];
                return localSection1;
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section1
        {
            get
            {
                Section localSection2;
                localSection2 = ((ReportDocument)this).ReportDefinition.Sections[1];
                return localSection2;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public Section Section5
        {
            get
            {
                Section localSection3;
                localSection3 = ((ReportDocument)this).ReportDefinition.Sections[2];
                return localSection3;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public Section Section4
        {
            get
            {
                Section localSection4;
                localSection4 = ((ReportDocument)this).ReportDefinition.Sections[3];
                return localSection4;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public Section Section2
        {
            get
            {
                Section localSection5;
                localSection5 = ((ReportDocument)this).ReportDefinition.Sections[4];
                return localSection5;
            }
        }

        /// <summary>
        /// Parameter properties depend only on position. Parameter_Von is ParameterFields[0], and
        /// each later property moves up by one, through Parameter_PLZ at [10], the eleventh entry.
        /// Adding, removing or reordering a parameter in the .rpt makes every later property point
        /// at the wrong field, so this order and the report's parameter order must change together.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_Von
        {
            get
            {
                IParameterField localIParameterField1;
                localIParameterField1 = ((ReportDocument)this).DataDefinition.ParameterFields[0];
                return localIParameterField1;
            }
        }

        /// <summary>
        /// Second parameter slot, index 1.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_Bis
        {
            get
            {
                IParameterField localIParameterField2;
                localIParameterField2 = ((ReportDocument)this).DataDefinition.ParameterFields[1];
                return localIParameterField2;
            }
        }

        /// <summary>
        /// Third slot, index 2; the name matches the one parameter in Kundenmerkmal.rpt, but the
        /// two reports index it separately.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_Kundenmerkmal
        {
            get
            {
                IParameterField localIParameterField3;
                localIParameterField3 = ((ReportDocument)this).DataDefinition.ParameterFields[2];
                return localIParameterField3;
            }
        }

        /// <summary>
        /// Index 3.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public IParameterField Parameter_Kundenreisetyp
        {
            get
            {
                IParameterField localIParameterField4;
                localIParameterField4 = ((ReportDocument)this).DataDefinition.ParameterFields[3];
                return localIParameterField4;
            }
        }

        /// <summary>
        /// Index 4.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public IParameterField Parameter_Umsatz
        {
            get
            {
                IParameterField localIParameterField5;
                localIParameterField5 = ((ReportDocument)this).DataDefinition.ParameterFields[4];
                return localIParameterField5;
            }
        }

        /// <summary>
        /// Index 5.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_Veranstalter
        {
            get
            {
                IParameterField localIParameterField6;
                localIParameterField6 = ((ReportDocument)this).DataDefinition.ParameterFields[5];
                return localIParameterField6;
            }
        }

        /// <summary>
        /// Index 6.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_Reiseziel
        {
            get
            {
                IParameterField localIParameterField7;
                localIParameterField7 = ((ReportDocument)this).DataDefinition.ParameterFields[6];
                return localIParameterField7;
            }
        }

        /// <summary>
        /// Index 7.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_Leistung
        {
            get
            {
                IParameterField localIParameterField8;
                localIParameterField8 = ((ReportDocument)this).DataDefinition.ParameterFields[7];
                return localIParameterField8;
            }
        }

        /// <summary>
        /// Index 8, directly after Parameter_Leistung.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_Leistungsart
        {
            get
            {
                IParameterField localIParameterField9;
                localIParameterField9 = ((ReportDocument)this).DataDefinition.ParameterFields[8];
                return localIParameterField9;
            }
        }

        /// <summary>
        /// Index 9.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_Datum
        {
            get
            {
                IParameterField localIParameterField10;
                localIParameterField10 = ((ReportDocument)this).DataDefinition.ParameterFields[9];
                return localIParameterField10;
            }
        }

        /// <summary>
        /// Last slot, index 10; the report must define at least eleven parameters for this lookup
        /// to reach a field.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public IParameterField Parameter_PLZ
        {
            get
            {
                IParameterField localIParameterField11;
                localIParameterField11 = ((ReportDocument)this).DataDefinition.ParameterFields[10];
                return localIParameterField11;
            }
        }

        /// <summary>
        /// Empty: loading happens in the base class through ResourceName.
        /// </summary>
        public Kundenmarketing()
        { }

        /// <summary>
        /// Runs the unit's type initializer if it has not yet run in this application domain;
        /// otherwise the call does nothing.
        /// </summary>
        static Kundenmarketing()
        {
            RuntimeHelpers.RunClassConstructor(typeof(KundenmarketingUnit.Units.KundenmarketingUnit).TypeHandle);
        }
    }
}
