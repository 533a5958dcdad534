using System;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;

namespace Hauptformular
{
	public partial class TFHauptformular : TForm
	{
		/// <summary>
		/// Opens the chart of accounts as a picker for the parameter whose flag the caller has just
		/// set (ParamEntgelt…, ParamUSt…, ParamVST16, ParamUST16); the double click on the grid
		/// reads that flag to know which field gets the account. Same list as IVorstHalbClick.
		/// </summary>
		public void ParameterAuswaehlen()
		{
			Kontenrahmen = true;
			PParameter.Visible = false;
			String s_SQLQuery = "Select \"BANK_KONTENRAHMEN_ID_PK\", \"NAME\", \"MWST_PRO\", \"KONTO_NR\", \"SKR\", \"ART\", \"NOTIZ\"," +
						  "\"BANK_KONTOART\".\"KONTOART_NAME\",\"BANK_KONTOART\".\"KONTOART_ID_PK\"" +
						  ",\"AUSWERTUNG_GUV\".\"AUSWERTUNG_GUV_NAME\",\"AUSWERTUNG_GUV\".\"AUSWERTUNG_GUV_ID_PK\"" +
						  ",\"GESPERRT\",\"0_KONTO\"" +
						  "from \"BANK_KONTENRAHMEN\",\"BANK_KONTOART\",\"AUSWERTUNG_GUV\" " +
						  "Where (\"BANK_KONTENRAHMEN\".\"KONTOART_ID_FK\" = \"BANK_KONTOART\".\"KONTOART_ID_PK\") " +
						  "and (\"BANK_KONTENRAHMEN\".\"AUSWERTUNG_GUV_ID_FK\" = \"AUSWERTUNG_GUV\".\"AUSWERTUNG_GUV_ID_PK\") order by \"KONTO_NR\"";
			Datenmodul.Units.Datenmodul.DataModule1.ADODSKontenrahmen.Active = false;
			Datenmodul.Units.Datenmodul.DataModule1.ADODSKontenrahmen.CommandText = s_SQLQuery;
			Datenmodul.Units.Datenmodul.DataModule1.ADODSKontenrahmen.Active = true;
			PKontenrahmen.Visible = true;
		}

		/// <summary>
		/// Puts the VAT of the statement line's payment into ESteuerEur, the way EAuszugProvEURExit
		/// does for the commission: RGSteuerart index 0 means the tax is contained in the payment
		/// (19 % of 119.00 gives 19.00), any other index means it comes on top (19 % of 100.00 gives
		/// 19.00). Empty payment or rate count as 0, so the balance preview can always read a number.
		/// </summary>
		public void BerechnungAuszugMwSt()
		{
			string zahlung = SysUtils.Trim(EAuszugZahlung.Text);
			if (zahlung == "")
			{
				zahlung = "0";
			}
			string steuersatz = SysUtils.Trim(ESteuerPro.Text);
			if (steuersatz == "")
			{
				steuersatz = "0";
			}
			double mwst;
			if (RGSteuerart.ItemIndex == 0)
			{
				mwst = PruefeUeberlauf(SysUtils.StrToFloat(zahlung) * SysUtils.StrToFloat(steuersatz) / (100.0 + SysUtils.StrToFloat(steuersatz)));
			}
			else
			{
				mwst = PruefeUeberlauf(SysUtils.StrToFloat(zahlung) * SysUtils.StrToFloat(steuersatz) / 100.0);
			}
			ESteuerEur.Text = SysUtils.Trim(SysUtils.Format("%10.2f", new object[] { mwst }));
		}
	}
}
