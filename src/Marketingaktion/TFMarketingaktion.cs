/*
 * Lets the user pick a marketing action name and hands it to the marketing data module. Each
 * activation reloads the combo box from the shared query ADOQAllgemain. The button click copies
 * the trimmed box text into the static Aktionsname field, then closes the unit's FMarketingaktion
 * form.
 */
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Marketingaktion
{
    [TUnitName("Marketingaktion")]
    public class TFMarketingaktion : TForm
    {
        public TComboBox CBMarketingaktion;
        public TButton BtMarketingaktion;
        public TLabel Label1;

        public void BtMarketingaktionClick(object Sender)
        {
            VerwaltungMarketing1.Units.VerwaltungMarketing1.VerwaltungMarketing1_1.Aktionsname = SysUtils.Trim(CBMarketingaktion.Text);
            Marketingaktion.Units.Marketingaktion.FMarketingaktion.Close();
        }

        public void FormActivate(object Sender)
        {
            // The query is closed before its SQL text is replaced, then reopened to run the new
            // statement.
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
            // Grouping by BEZEICHNUNG yields each name once, sorted ascending.
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"BEZEICHNUNG\" from \"MARKETING_KUNDE_AKTION_RELATION\" group by \"BEZEICHNUNG\" order By \"BEZEICHNUNG\" ASC");
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
            CBMarketingaktion.Text = "";
            CBMarketingaktion.Items.Clear();
            // An empty first entry lets the user choose no action; picking it stores an empty
            // name.
            CBMarketingaktion.Items.Add("");
            while (!Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Eof)
            {
                // Names are trimmed, so a stored " A " is listed as "A".
                CBMarketingaktion.Items.Add(SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.FieldByName("BEZEICHNUNG").AsString));
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Next();
            }
        }

        static TFMarketingaktion()
        {
            // Runs the static initializer of the Marketingaktion unit class before this type is
            // first used.
            RuntimeHelpers.RunClassConstructor(typeof(Marketingaktion.Units.Marketingaktion).TypeHandle);
        }

        public TFMarketingaktion(Component AOwner) : base(AOwner)
        {
        }

        [TIdentifier("CreateNew")]
        public TFMarketingaktion(Component AOwner, [DefaultParameterValue(0)] int Dummy, [In] [DefaultParameterValue((TCreateNewForm)0)] TCreateNewForm a) : base(AOwner, Dummy, a)
        {
        }

        public new class Meta : TForm.Meta
        {
            public static new Meta Instance = new Meta();

            public Meta()
            {
                FInstanceTypeHandle = typeof(TFMarketingaktion).TypeHandle;
            }
        }
    }
}
