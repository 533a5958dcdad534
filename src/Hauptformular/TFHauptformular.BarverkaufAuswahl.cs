/*
 * Handlers for the cash-sale part of the main form. IAuszugDocumentNRClick lists cash sales so
 * that one can be picked as the document for a statement entry, and sets AuszugDokument.
 * DBGridBarverkaufListeDblClick acts on that flag when a grid row is double-clicked: it fills the
 * statement fields from the chosen sale, clears the flag and can offer to book its service fee.
 * IBarKontoClick switches the shared search box and panels to the chart of accounts instead. The
 * handlers share the mode flags, the ComBSuche/ESuchen search controls and the general query
 * ADOQAllgemain, which each step closes, clears and refills in turn.
 */
namespace Hauptformular
{
	using System;
	using System.Drawing;
	using Borland.Vcl;
	using Borland.Vcl.Units;
	using Borland.Delphi;
	using System.Windows.Forms;
	using CrystalDecisions.CrystalReports.Engine;
	using CrystalDecisions.ReportSource;
	using CrystalDecisions.Windows.Forms;
	using Buchung_Serviceentgelt_Barverkauf.Units;
	using Datenmodul.Units;
	public partial class TFHauptformular : Borland.Vcl.TForm
	{
		/// <summary>
		/// Opens the cash-sale list in statement-document mode, loading only the newest sales when
		/// there are many of them.
		/// </summary>
		public void IAuszugDocumentNRClick(object Sender)
		{
			AuszugDokument = true;
			Auszug_Detail = false;
			PBuchhaltungBuchhaltung.Visible = false;
			// The shared query is closed before its SQL changes, and Add appends, so Clear keeps
			// an earlier statement from being left in front of this one.
			Datenmodul.DataModule1.ADOQAllgemain.Active = false;
			Datenmodul.DataModule1.ADOQAllgemain.@SQL.Clear();
			Datenmodul.DataModule1.ADOQAllgemain.@SQL.Add("Select Max(\"VORGANG_BARVERKAUF\".\"BARVERKAUF_ID_PK\") from \"VORGANG_BARVERKAUF\"");
			Datenmodul.DataModule1.ADOQAllgemain.Active = true;
			string VorgangMaxNummer, ZusatzTextSQLSelect, ZusatzTextSQLWHERE;
			string SuchenBelegNrZahlenAnzateil = SysUtils.Trim(Datenmodul.DataModule1.ADOQAllgemain.Fields[0].Text);
			string SuchenBelegNrZahlenAnzahl = Datenmodul.DataModule1.ADOQAllgemain.Fields[0].Text;
			// An empty table gives an empty maximum; turning it into "0" keeps StrToInt from
			// failing and sends control to the branch that loads every row.
			if (SuchenBelegNrZahlenAnzateil == "")
			{
				SuchenBelegNrZahlenAnzateil = "0";
			}
			// Worked example: with a maximum of 167 the limit becomes 137, and the filter "> 137"
			// keeps ids 138 to 167, so at most 30 sales, newest first.
			if (SysUtils.StrToInt(SuchenBelegNrZahlenAnzateil) > 60)
			{//z.B. 167
				//Vorgangsnummer
				SuchenBelegNrZahlenAnzateil = SysUtils.IntToStr(SysUtils.StrToInt(SuchenBelegNrZahlenAnzateil) - 30);
				// When the search box holds text, the sale dataset is not reloaded here and keeps
				// whatever query it last ran.
				if (System.Convert.ToBoolean("" == SysUtils.Trim(ESuchen.Text)) )
				{
					//Vorgangsnummer
					VorgangMaxNummer = "Select \"VORGANG_BARVERKAUF\".\"BARVERKAUF_ID_PK\", \"VORGANG_BARVERKAUF\".\"KD_ID_FK\", \"KUNDE\".\"NAME1\",\"VORGANG_BARVERKAUF_AUSWAHL\".\"BAR_AUSWAHL\",\"VORGANG_BARVERKAUF\".\"DATUM\",\"VORGANG_BARVERKAUF\".\"POLICE\",\"VORGANG_BARVERKAUF\".\"BEZEICHNUNG\",";
					ZusatzTextSQLSelect = "\"VORGANG_BARVERKAUF\".\"PREIS\",\"VORGANG_BARVERKAUF\".\"BEGINN\",\"VORGANG_BARVERKAUF\".\"KD_NAME1\",\"VORGANG_BARVERKAUF\".\"BARVERKAUF_ABGESCHLOSSEN\" from \"VORGANG_BARVERKAUF\" Left Join \"KUNDE\" on \"VORGANG_BARVERKAUF\".\"KD_ID_FK\"=\"KUNDE\".\"KD_ID_PK\"";
					ZusatzTextSQLWHERE = "Left Join \"VORGANG_BARVERKAUF_AUSWAHL\" on \"VORGANG_BARVERKAUF\".\"AUSWAHL_ID_FK\"=\"VORGANG_BARVERKAUF_AUSWAHL\".\"BAR_AUSWAHL_ID_PK\" where \"VORGANG_BARVERKAUF\".\"BARVERKAUF_ID_PK\" > '" + SuchenBelegNrZahlenAnzateil + "'" + "order by \"VORGANG_BARVERKAUF\".\"BARVERKAUF_ID_PK\" DESC";
					Datenmodul.DataModule1.ADODSBarverkauf.Active = false;
					Datenmodul.DataModule1.ADODSBarverkauf.CommandText = VorgangMaxNummer + ZusatzTextSQLSelect + ZusatzTextSQLWHERE;
					Datenmodul.DataModule1.ADODSBarverkauf.Active = true;
				}
			}
			else
			{
				//Vorgangsnummer
				VorgangMaxNummer = "Select \"VORGANG_BARVERKAUF\".\"BARVERKAUF_ID_PK\", \"VORGANG_BARVERKAUF\".\"KD_ID_FK\", \"KUNDE\".\"NAME1\",\"VORGANG_BARVERKAUF_AUSWAHL\".\"BAR_AUSWAHL\",\"VORGANG_BARVERKAUF\".\"DATUM\",\"VORGANG_BARVERKAUF\".\"POLICE\",\"VORGANG_BARVERKAUF\".\"BEZEICHNUNG\",";
				ZusatzTextSQLSelect = "\"VORGANG_BARVERKAUF\".\"PREIS\",\"VORGANG_BARVERKAUF\".\"BEGINN\",\"VORGANG_BARVERKAUF\".\"KD_NAME1\",\"VORGANG_BARVERKAUF\".\"BARVERKAUF_ABGESCHLOSSEN\" from \"VORGANG_BARVERKAUF\" Left Join \"KUNDE\" on \"VORGANG_BARVERKAUF\".\"KD_ID_FK\"=\"KUNDE\".\"KD_ID_PK\"";
				// With 60 or fewer sales there is no id filter, so every sale is listed, newest
				// first.
				ZusatzTextSQLWHERE = "Left Join \"VORGANG_BARVERKAUF_AUSWAHL\" on \"VORGANG_BARVERKAUF\".\"AUSWAHL_ID_FK\"=\"VORGANG_BARVERKAUF_AUSWAHL\".\"BAR_AUSWAHL_ID_PK\" order by \"VORGANG_BARVERKAUF\".\"BARVERKAUF_ID_PK\" DESC";
				Datenmodul.DataModule1.ADODSBarverkauf.Active = false;
				Datenmodul.DataModule1.ADODSBarverkauf.CommandText = VorgangMaxNummer + ZusatzTextSQLSelect + ZusatzTextSQLWHERE;
				Datenmodul.DataModule1.ADODSBarverkauf.Active = true;
			}
			// These flags mark the search box as searching cash sales; the combo is refilled with
			// the fields offered for that search and defaults to the customer name.
			PBarverkauf.Visible = true;
			VorgangSuchenDetail = false;
			AuszugSuchen = false;
			BarverkaufSuchen = true;
			ComBSuche.Items.Clear();
			ComBSuche.Items.Add("REISEDATUM");
			ComBSuche.Items.Add("DATUM");
			ComBSuche.Items.Add("KUNDENNAME");
			ComBSuche.Items.Add("KUNDENNAME Barv.");
			ComBSuche.Items.Add("PREIS");
			ComBSuche.Items.Add("DOKUMENTENNUMMER");
			ComBSuche.Items.Add("BARVERKAUF NR.");
			ComBSuche.Items.Add("AUSWAHL");
			ComBSuche.Text = "KUNDENNAME";
			ESuchen.Text = "";
			ESuchen.SetFocus();
		}

		public void DBGridBarverkaufListeDblClick(object Sender)
		{
			// This branch only runs after IAuszugDocumentNRClick has set AuszugDokument, and the
			// branch clears the flag again further down.
			if (AuszugDokument)
			{
				// Amount fields are reset first, so a value left from an earlier sale doesn't
				// remain if the lookup below returns nothing usable.
				EAuszugRestzahlung.Text = "0,00";
				EAuszugZahlungErhalten.Text = "0,00";
				EAuszugReisepreis.Text = "0,00";
				EAuszugInkasso.Text = "0,00";
				EAuszugBuero.Text = "0,00";
				System.Windows.Forms.DialogResult Anwerten;
				string RechenFeld;
				string Document_NR = SysUtils.Trim(DBGridBarverkaufListe.get_Fields(0).Text);
				Datenmodul.DataModule1.ADOQAllgemain.Active = false;
				Datenmodul.DataModule1.ADOQAllgemain.@SQL.Clear();
				Datenmodul.DataModule1.ADOQAllgemain.@SQL.Add("Select \"PREIS\",\"ZAHLUNG\", \"ANZAHLUNG\", \"RESTZAHLUNG\" from \"VORGANG_BARVERKAUF\" where \"BARVERKAUF_ID_PK\"=:BARVERKAUF_ID");
				Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("BARVERKAUF_ID").Value = Document_NR;
				Datenmodul.DataModule1.ADOQAllgemain.Active = true;
				// PREIS is formatted to two decimals and falls back to 0 when it can't be parsed,
				// so 1200 becomes 1200,00; RechenFeld keeps it to reuse as the received amount.
				RechenFeld = SysUtils.Trim(SysUtils.Format("%10.2f", new object[]{SysUtils.StrToFloatDef(SysUtils.Trim(Datenmodul.DataModule1.ADOQAllgemain.Fields[0].Text), 0)}));
				EAuszugReisepreis.Text = SysUtils.Trim(SysUtils.Format("%10.2f", new object[]{SysUtils.StrToFloat(SysUtils.Trim(RechenFeld))}));
				EAuszugZahlung.Text = SysUtils.Trim(SysUtils.Format("%10.2f", new object[]{SysUtils.StrToFloatDef(SysUtils.Trim(Datenmodul.DataModule1.ADOQAllgemain.Fields[3].Text), 0)}));
				// A remaining balance of exactly "0" counts as fully paid: the received amount is
				// the whole price and the balance field turns green. Otherwise the deposit is
				// shown as received and the field turns red.
				if (System.Convert.ToBoolean(SysUtils.Trim(Datenmodul.DataModule1.ADOQAllgemain.Fields[3].Text) == "0") )
				{
					EAuszugZahlungErhalten.Text = SysUtils.Trim(SysUtils.Format("%10.2f", new object[]{SysUtils.StrToFloat(SysUtils.Trim(RechenFeld))}));
					EAuszugRestzahlung.Color = (Borland.Vcl.TColor)ColorTranslator.ToWin32(System.Drawing.Color.FromArgb(255,128,255,0));
				}
				else
				{
					EAuszugZahlungErhalten.Text = SysUtils.Trim(SysUtils.Format("%10.2f", new object[]{SysUtils.StrToFloat(SysUtils.Trim(Datenmodul.DataModule1.ADOQAllgemain.Fields[2].Text))}));
					EAuszugRestzahlung.Color = (Borland.Vcl.TColor)ColorTranslator.ToWin32(System.Drawing.Color.FromArgb(255,255,74,74));
				}
				// The entry type starts as income and is switched to expenses below when the
				// balance carries a minus sign.
				ComBAuszugArt.Text = "Einnahmen";
				EAuszugRestzahlung.Text = SysUtils.Trim(SysUtils.Format("%10.2f", new object[]{SysUtils.StrToFloatDef(SysUtils.Trim(Datenmodul.DataModule1.ADOQAllgemain.Fields[3].Text), 0)}));
				RechenFeld = "0";
				// Fields are read by position in the select: 0 is PREIS, 2 is ANZAHLUNG, 3 is
				// RESTZAHLUNG. A null balance shows as empty text, which the parsing further up
				// reads as zero; this branch then sets the amounts to 0,00.
				if (System.Convert.ToBoolean(SysUtils.Trim(Datenmodul.DataModule1.ADOQAllgemain.Fields[3].Text) != "") )
				{
					RechenFeld = SysUtils.Trim(EAuszugZahlung.Text);
					// The amount is kept without its sign, and the sign moves into the entry type:
					// "-25,50" becomes "25,50" with type Ausgaben.
					if (RechenFeld.IndexOf((char)'-') != -1)
					{
						RechenFeld = RechenFeld.Substring(RechenFeld.IndexOf((char)'-') + 1);
						ComBAuszugArt.Text = "Ausgaben";
						EAuszugZahlung.Text = SysUtils.Trim(SysUtils.Format("%8.2f", new object[]{SysUtils.StrToFloat(RechenFeld)}));
					}
				}
				else
				{
					EAuszugRestzahlung.Text = SysUtils.Trim(SysUtils.Format("%10.2f", new object[]{SysUtils.StrToFloat("0,00")}));
					EAuszugZahlung.Text = SysUtils.Trim(SysUtils.Format("%10.2f", new object[]{SysUtils.StrToFloat("0,00")}));
				}
				EAuszugVorgang.Text = "";
				EAuszugVorgangKD_ID.Text = "";
				EAuszugText.Text = Text;
				EAuszugVorgang.Text = "";
				EAuszugVorgangKD_ID.Text = "";
				// Grid columns are read by index, so these positions must match the column order
				// of DBGridBarverkaufListe.
				EAuszugVorgangKD_ID.Text = SysUtils.Trim(DBGridBarverkaufListe.get_Fields(9).Text);
				EAuszugDocumentNR.Text = SysUtils.Trim(DBGridBarverkaufListe.get_Fields(2).Text);
				EAuszugDocument_ID.Text = SysUtils.Trim(DBGridBarverkaufListe.get_Fields(0).Text);
				EAuszugText.Text = SysUtils.Trim(DBGridBarverkaufListe.get_Fields(4).Text);
				// Once the sale has been taken over, document mode ends, so a later double-click
				// doesn't overwrite the statement fields until the document button is clicked
				// again; the panels switch back to bookkeeping.
				AuszugDokument = false;
				Auszug_Detail = true;
				BarverkaufKonto = false;
				PBarverkauf.Visible = false;
				PBuchhaltungBuchhaltung.Visible = true;
				//UmsatzserviceSuchen
				Datenmodul.DataModule1.ADOQAllgemain.Active = false;
				Datenmodul.DataModule1.ADOQAllgemain.@SQL.Clear();
				// This looks for a statement entry with the text Serviceentgelt for the same
				// policy (grid column 2); the fee check below only runs when there is no such
				// entry yet.
				Datenmodul.DataModule1.ADOQAllgemain.@SQL.Add("Select \"AUSGABE\" from \"BANK_AUSZUG\" where \"POLICE\"=:POLICE" + " and " + "\"TEXT\"='Serviceentgelt'");
				Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("POLICE").Value = SysUtils.Trim(DBGridBarverkaufListe.get_Fields(2).Text);
				Datenmodul.DataModule1.ADOQAllgemain.Active = true;
				if (Datenmodul.DataModule1.ADOQAllgemain.RecordCount == 0)
				{
					Datenmodul.DataModule1.ADOQAllgemain.Active = false;
					Datenmodul.DataModule1.ADOQAllgemain.@SQL.Clear();
					// The service fees are found through BARVERKAUF_SERVICE_RELATION and
					// LEISTUNG_SERVICEENTGELT, limited to the id of the selected sale.
					Datenmodul.DataModule1.ADOQAllgemain.@SQL.Add("select \"BARVERKAUF_SERVICE_RELATION\".\"ENTGELT\" ,\"LEISTUNG_SERVICEENTGELT\".\"MWST_SATZ\",\"LEISTUNG_SERVICEENTGELT\".\"PRO_BERUECKSICHTIGEN\"");
					Datenmodul.DataModule1.ADOQAllgemain.@SQL.Add("From  \"BARVERKAUF_SERVICE_RELATION\", \"LEISTUNG_SERVICEENTGELT\",\"VORGANG_BARVERKAUF\",\"VORGANG_LEISTUNGEN\" where ");
					Datenmodul.DataModule1.ADOQAllgemain.@SQL.Add("(\"VORGANG_BARVERKAUF\".\"BARVERKAUF_ID_PK\" = \"BARVERKAUF_SERVICE_RELATION\".\"BARVERKAUF_ID_FK\") and (\"BARVERKAUF_SERVICE_RELATION\".\"SERVICEENTGELT_ID_FK\" = \"LEISTUNG_SERVICEENTGELT\".\"LEISTUNG_SERVICEENTGELT_ID_PK\")");
					Datenmodul.DataModule1.ADOQAllgemain.@SQL.Add("and(\"VORGANG_BARVERKAUF\".\"BARVERKAUF_ID_PK\"=:BARVERKAUF_ID)");
					Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("BARVERKAUF_ID").Value = SysUtils.Trim(DBGridBarverkaufListe.get_Fields(0).Text);
					Datenmodul.DataModule1.ADOQAllgemain.Active = true;
					if (Datenmodul.DataModule1.ADOQAllgemain.RecordCount != 0)
					{
						// The fee is booked only if the user answers Yes. On either answer, focus
						// then moves to the first account field of the statement entry.
						Anwerten = System.Windows.Forms.MessageBox.Show("Serviceentgelt für diesen Barverkauf jetzt verbuchen?", "Programm ohne Namen", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Information);
						if (Anwerten == System.Windows.Forms.DialogResult.Yes)
						{
							Buchung_Serviceentgelt_Barverkauf.BuchungenServiceentgeltBarverkauf.ServiceentgeltBuchenBarverkauf();
							Hauptformular.Units.Hauptformular.FHauptformular.EAuszugKonto1_1.SetFocus();
						}
						else
						{
							Hauptformular.Units.Hauptformular.FHauptformular.EAuszugKonto1_1.SetFocus();
						}
					}
					
				}
			}
			// AuszugDokument was cleared above, so when Barverkauf_Liste is set the sale tab is
			// shown both after a statement selection and on an ordinary double-click in list mode.
			if (Barverkauf_Liste == true && AuszugDokument != true)
			{
				TSBarverkauf.Show();
			}
		}

		/// <summary>
		/// Switches from the cash-sale list to the chart of accounts, set up for picking an account
		/// for a cash sale.
		/// </summary>
		public void IBarKontoClick(object Sender)
		{
			// BarverkaufKonto marks that the account is chosen for a cash sale. The search box now
			// searches accounts, offering number or name and defaulting to name.
			BarverkaufKonto = true;
			Kontenrahmen = true;
			Barverkauf = false;
			PBarverkauf.Visible = false;
			TSKontenrahmen.Show();
			KontenrahmenSuchen = true;
			BarverkaufSuchen = false;
			ComBSuche.Items.Clear();
			ComBSuche.Items.Add("NUMMER");
			ComBSuche.Items.Add("BEZEICHNUNG");
			ComBSuche.Text = "BEZEICHNUNG";
			ESuchen.Text = "";
			// Accounts are joined to their account type and GuV evaluation through the WHERE
			// clause, so an account with no matching row in either table is left out.
			String AbfrageVergangsTabelle = "Select \"BANK_KONTENRAHMEN_ID_PK\", \"NAME\", \"MWST_PRO\", \"KONTO_NR\", \"SKR\", \"BANK_KONTENRAHMEN\".\"ART\", \"NOTIZ\",\"BANK_KONTOART\".\"KONTOART_NAME\",\"BANK_KONTOART\".\"KONTOART_ID_PK\",\"AUSWERTUNG_GUV\".\"AUSWERTUNG_GUV_NAME\",\"AUSWERTUNG_GUV\".\"AUSWERTUNG_GUV_ID_PK\"";
			String ZusatzTextWHEREAbfrageVergangsTabelle = ",\"GESPERRT\",\"0_KONTO\" from \"BANK_KONTENRAHMEN\",\"BANK_KONTOART\",\"AUSWERTUNG_GUV\" Where (\"BANK_KONTENRAHMEN\".\"KONTOART_ID_FK\" = \"BANK_KONTOART\".\"KONTOART_ID_PK\") and (\"BANK_KONTENRAHMEN\".\"AUSWERTUNG_GUV_ID_FK\" = \"AUSWERTUNG_GUV\".\"AUSWERTUNG_GUV_ID_PK\")";
			// Only accounts marked with X for cash sales are listed; under SQL null rules a null
			// KONTO_ANZEIGEN also fails the "<> 'X'" test and is left out. The list is ordered by
			// account number.
			String VergangsORDER = "and (\"BANK_KONTENRAHMEN\".\"BARVERKAUF_ANZEIGEN\"='X')and (\"KONTO_ANZEIGEN\"<> 'X') order by \"BANK_KONTENRAHMEN\".\"KONTO_NR\"";
			// The dataset is closed before CommandText changes and reopened to run the new query,
			// then the account panel is shown.
			Datenmodul.DataModule1.ADODSKontenrahmen.Active = false;
			Datenmodul.DataModule1.ADODSKontenrahmen.CommandText = AbfrageVergangsTabelle + ZusatzTextWHEREAbfrageVergangsTabelle + VergangsORDER;
			Datenmodul.DataModule1.ADODSKontenrahmen.Active = true;
			PKontenrahmen.Visible = true;
		}
		
	}
	
}
