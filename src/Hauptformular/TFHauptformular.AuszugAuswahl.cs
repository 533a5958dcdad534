/*
 * Click handlers on the main form that each start a selection mode. Three handlers reload the same
 * joined account-chart query into ADODSKontenrahmen and show the account-chart tab with a
 * NUMMER/BEZEICHNUNG search. One handler opens ADOStoredProc_VORGANG_LISTE and shows the Vorgänge
 * tab with a longer list of search fields, and two handlers only switch between the PProvision and
 * PBuchung panels. The shared form flags record which selection was started, and every handler
 * except the panel toggles closes PBuchhaltungBuchhaltung, clears ESuchen and moves focus there.
 */
namespace Hauptformular
{
	using Borland.Delphi;
	using Borland.Vcl;
	using Borland.Delphi.Units;
	using Borland.Vcl.Units;
	using Borland.VclInterop;
	using CrystalDecisions.CrystalReports.Engine;
	using CrystalDecisions.ReportSource;
	using CrystalDecisions.Shared;
	using CrystalDecisions.Windows.Forms;
	using Microsoft.Office.Interop.Word;
	using System;
	using System.Windows.Forms;

	public partial class TFHauptformular : Borland.Vcl.TForm
	{
		/// <summary>
		/// Sets AuszugProvKto but, unlike the Konto1 and Konto2 handlers, leaves the Kontenrahmen
		/// flag untouched. It opens the account list with BEZEICHNUNG as the default search field.
		/// </summary>
		public void IAuszugProvKtoClick(object Sender)
		{
			this.AuszugProvKto = true;
			this.Auszug_Detail = false;
			this.PBuchhaltungBuchhaltung.Visible = false;

			string sqlSelect, sqlFrom, sqlOrder;
			// The three parts are only valid joined in this order. sqlFrom begins with a comma
			// because it continues the column list, and sqlOrder begins with "and" because it
			// extends the WHERE clause that joins the three tables.
			sqlSelect = "Select \"BANK_KONTENRAHMEN_ID_PK\", \"NAME\", \"MWST_PRO\", \"KONTO_NR\", " +
				"\"SKR\", \"BANK_KONTENRAHMEN\".\"ART\", \"NOTIZ\",\"BANK_KONTOART\".\"KONTOART_NAME\","
				+
				"\"BANK_KONTOART\".\"KONTOART_ID_PK\",\"AUSWERTUNG_GUV\".\"AUSWERTUNG_GUV_NAME\",\"AUS" +
				"WERTUNG_GUV\".\"AUSWERTUNG_GUV_ID_PK\"";
			sqlFrom = ",\"GESPERRT\",\"0_KONTO\" from \"BANK_KONTENRAHMEN\",\"BANK_KONTOART\",\"AUSWER" +
				"TUNG_GUV\" Where (\"BANK_KONTENRAHMEN\".\"KONTOART_ID_FK\" = \"BANK_KONTOART" +
				"\".\"KONTOART_ID_PK\") and (\"BANK_KONTENRAHMEN\".\"AUSWERTUNG_GUV_ID_FK\" = \"AUSWE" +
				"RTUNG_GUV\".\"AUSWERTUNG_GUV_ID_PK\")";
			sqlOrder = "and (\"KONTO_ANZEIGEN\"<> \'X\') order by \"KONTO_NR\"";
			// The dataset is closed before its CommandText changes and reopened afterwards, so the
			// query runs again with the new text.
			Datenmodul.Units.Datenmodul.DataModule1.ADODSKontenrahmen.Active = false;
			Datenmodul.Units.Datenmodul.DataModule1.ADODSKontenrahmen.CommandText = sqlSelect + 
				sqlFrom + sqlOrder;
			Datenmodul.Units.Datenmodul.DataModule1.ADODSKontenrahmen.Active = true;
			this.PKontenrahmen.Visible = true;
			this.TSKontenrahmen.Show();
			this.KontenrahmenSuchen = true;
			this.VorgangSuchenDetail = false;
			this.AuszugSuchen = false;
			this.ComBSuche.Items.Clear();
			this.ComBSuche.Items.Add("NUMMER");
			this.ComBSuche.Items.Add("BEZEICHNUNG");
			this.ComBSuche.Text = "BEZEICHNUNG";
			this.ESuchen.Text = "";
			this.ESuchen.SetFocus();
		}

		/// <summary>
		/// Shows the booking panel and hides the provision panel; no flags or data change.
		/// </summary>
		public void IAuszugBuchungClick(object Sender)
		{
			this.PProvision.Visible = false;
			this.PBuchung.Visible = true;
		}

		/// <summary>
		/// The reverse of the booking toggle, which also presets ComBAuszugArt2 to "Einnahmen".
		/// </summary>
		public void IAuszugProvisionClick(object Sender)
		{
			this.PProvision.Visible = true;
			this.PBuchung.Visible = false;
			this.ComBAuszugArt2.Text = "Einnahmen";
		}

		/// <summary>
		/// Sets the same AuszugKonto1 flag as IAuszugKonto1Click but not Kontenrahmen, and it lists
		/// VORGANG records instead of accounts.
		/// </summary>
		public void IAuszugVorgangNRClick(object Sender)
		{
			this.AuszugKonto1 = true;
			this.Auszug_Detail = false;
			this.PBuchhaltungBuchhaltung.Visible = false;
			Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
			Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
			// Reads the highest LF_NR. On an empty table MAX yields no value, so the field text is
			// empty and is replaced by "0". StrToInt raises if the text is not an integer.
			Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select Max(\"" +
				"VORGANG\".\"LF_NR\") \"LF_NR\" from \"VORGANG\"");
			Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
			int anzahl;
			string maxNummer = Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text;
			if (string.IsNullOrEmpty(maxNummer))
			{
				maxNummer = "0";
			}
			// The data source is bound to the stored procedure before it is opened, so the grid
			// shows its rows.
			Datenmodul.Units.Datenmodul.DataModule1.DSProc_VORGAN_LISTE.DataSet = 
				Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_LISTE;
			// Only a maximum above 60 gives a nonzero ANZAHL, equal to the maximum minus 30. For
			// example, a maximum of 100 passes 70, while 60 or less passes 0. In the first branch
			// the procedure is reopened only when ESuchen is blank after trimming; otherwise it
			// keeps whatever state it had.
			if (SysUtils.StrToInt(maxNummer) > 60)
			{
				maxNummer = SysUtils.IntToStr(SysUtils.StrToInt(maxNummer) - 30);
				anzahl = SysUtils.StrToInt(maxNummer);
				if (string.IsNullOrEmpty(SysUtils.Trim(this.ESuchen.Text)))
				{
					Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_LISTE.Active = false;
					Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_LISTE.Parameters
						.ParamByName("ANZAHL").Value = anzahl;
					// Prepared is set before Active, so the procedure opens with the new ANZAHL
					// value.
					Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_LISTE.Prepared = true;
					Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_LISTE.Active = true;
				}
			}
			else
			{
				anzahl = 0;
				Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_LISTE.Active = false;
				Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_LISTE.Parameters.ParamByName
					("ANZAHL").Value = anzahl;
				Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_LISTE.Prepared = true;
				Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_LISTE.Active = true;
			}
			// Only the VorgangSuchen flag is set, while both other search flags are cleared, so
			// the search now applies to the Vorgänge list.
			this.PCVorgangsverwaltung.ActivePage = this.TSVorgaenge;
			this.PVorgangsverwaltung2.Visible = true;
			this.VorgangSuchenDetail = false;
			this.AuszugSuchen = false;
			this.VorgangSuchen = true;
			// The list is rebuilt from scratch so no account-search entries remain, and the
			// default field is NAME, VORNAME.
			this.ComBSuche.Items.Clear();
			this.ComBSuche.Items.Add("NAME, VORNAME");
			this.ComBSuche.Items.Add("VORGANGS-NR");
			this.ComBSuche.Items.Add("RECHNUNGSNUMMER");
			this.ComBSuche.Items.Add("REISEDATUM");
			this.ComBSuche.Items.Add("BUCHUNGSDATUM");
			this.ComBSuche.Items.Add("REISETEILNEHMER");
			this.ComBSuche.Items.Add("VERANSTALTER");
			this.ComBSuche.Items.Add("BETRAG");
			this.ComBSuche.Items.Add("BUCHUNGS-NR Veranstalter");
			this.ComBSuche.Items.Add("TICKET-NR");
			this.ComBSuche.Items.Add("FILEKEY");
			this.ComBSuche.Items.Add("FIRMA");
			this.ComBSuche.Items.Add("STATUS");
			this.ComBSuche.Text = "NAME, VORNAME";
			this.ESuchen.Text = "";
			this.ESuchen.SetFocus();
		}

		/// <summary>
		/// The same steps as IAuszugKonto1Click, except that it sets AuszugKonto2 and defaults the
		/// search to NUMMER instead of BEZEICHNUNG.
		/// </summary>
		public void IAuszugKonto2Click(object Sender)
		{
			this.AuszugKonto2 = true;
			this.Kontenrahmen = true;
			this.Auszug_Detail = false;
			this.PBuchhaltungBuchhaltung.Visible = false;

			string sqlSelect, sqlFrom, sqlOrder;
			sqlSelect = "Select \"BANK_KONTENRAHMEN_ID_PK\", \"NAME\", \"MWST_PRO\", \"KONTO_NR\", " +
				"\"SKR\", \"BANK_KONTENRAHMEN\".\"ART\", \"NOTIZ\",\"BANK_KONTOART\".\"KONTOART_NAME\","
				+
				"\"BANK_KONTOART\".\"KONTOART_ID_PK\",\"AUSWERTUNG_GUV\".\"AUSWERTUNG_GUV_NAME\",\"AUS" +
				"WERTUNG_GUV\".\"AUSWERTUNG_GUV_ID_PK\"";
			sqlFrom = ",\"GESPERRT\",\"0_KONTO\" from \"BANK_KONTENRAHMEN\",\"BANK_KONTOART\",\"AUSWER" +
				"TUNG_GUV\" Where (\"BANK_KONTENRAHMEN\".\"KONTOART_ID_FK\" = \"BANK_KONTOART" +
				"\".\"KONTOART_ID_PK\") and (\"BANK_KONTENRAHMEN\".\"AUSWERTUNG_GUV_ID_FK\" = \"AUSWE" +
				"RTUNG_GUV\".\"AUSWERTUNG_GUV_ID_PK\")";
			sqlOrder = "and (\"KONTO_ANZEIGEN\"<> \'X\') order by \"KONTO_NR\"";
			Datenmodul.Units.Datenmodul.DataModule1.ADODSKontenrahmen.Active = false;
			Datenmodul.Units.Datenmodul.DataModule1.ADODSKontenrahmen.CommandText = sqlSelect + 
				sqlFrom + sqlOrder;
			Datenmodul.Units.Datenmodul.DataModule1.ADODSKontenrahmen.Active = true;
			this.PKontenrahmen.Visible = true;
			this.TSKontenrahmen.Show();
			this.KontenrahmenSuchen = true;
			this.VorgangSuchenDetail = false;
			this.AuszugSuchen = false;
			// The search options are cleared and re-added, so earlier Vorgang fields disappear.
			this.ComBSuche.Items.Clear();
			this.ComBSuche.Items.Add("NUMMER");
			this.ComBSuche.Items.Add("BEZEICHNUNG");
			this.ComBSuche.Text = "NUMMER";
			this.ESuchen.Text = "";
			this.ESuchen.SetFocus();
		}

		/// <summary>
		/// Sets AuszugKonto1 and Kontenrahmen, then reloads the account chart with the query shared
		/// by the other account handlers. Rows whose KONTO_ANZEIGEN is 'X' are excluded, and the
		/// result is ordered by KONTO_NR.
		/// </summary>
		public void IAuszugKonto1Click(object Sender)
		{
			this.AuszugKonto1 = true;
			this.Kontenrahmen = true;
			this.Auszug_Detail = false;
			this.PBuchhaltungBuchhaltung.Visible = false;

			string sqlSelect, sqlFrom, sqlOrder;
			sqlSelect = "Select \"BANK_KONTENRAHMEN_ID_PK\", \"NAME\", \"MWST_PRO\", \"KONTO_NR\", " +
				"\"SKR\", \"BANK_KONTENRAHMEN\".\"ART\", \"NOTIZ\",\"BANK_KONTOART\".\"KONTOART_NAME\","
				+
				"\"BANK_KONTOART\".\"KONTOART_ID_PK\",\"AUSWERTUNG_GUV\".\"AUSWERTUNG_GUV_NAME\",\"AUS" +
				"WERTUNG_GUV\".\"AUSWERTUNG_GUV_ID_PK\"";
			sqlFrom = ",\"GESPERRT\",\"0_KONTO\" from \"BANK_KONTENRAHMEN\",\"BANK_KONTOART\",\"AUSWER" +
				"TUNG_GUV\" Where (\"BANK_KONTENRAHMEN\".\"KONTOART_ID_FK\" = \"BANK_KONTOART" +
				"\".\"KONTOART_ID_PK\") and (\"BANK_KONTENRAHMEN\".\"AUSWERTUNG_GUV_ID_FK\" = \"AUSWE" +
				"RTUNG_GUV\".\"AUSWERTUNG_GUV_ID_PK\")";
			sqlOrder = "and (\"KONTO_ANZEIGEN\"<> \'X\') order by \"KONTO_NR\"";
			Datenmodul.Units.Datenmodul.DataModule1.ADODSKontenrahmen.Active = false;
			Datenmodul.Units.Datenmodul.DataModule1.ADODSKontenrahmen.CommandText = sqlSelect + 
				sqlFrom + sqlOrder;
			Datenmodul.Units.Datenmodul.DataModule1.ADODSKontenrahmen.Active = true;
			this.PKontenrahmen.Visible = true;
			this.TSKontenrahmen.Show();
			this.KontenrahmenSuchen = true;
			this.VorgangSuchenDetail = false;
			this.AuszugSuchen = false;
			this.ComBSuche.Items.Clear();
			this.ComBSuche.Items.Add("NUMMER");
			this.ComBSuche.Items.Add("BEZEICHNUNG");
			// BEZEICHNUNG is the default here, as in IAuszugProvKtoClick.
			this.ComBSuche.Text = "BEZEICHNUNG";
			this.ESuchen.Text = "";
			this.ESuchen.SetFocus();
		}
	}
}
