/*
 * Handles three events of the main form, all working through datasets in DataModule1.
 * ComBSucheSelect reads the trimmed sort choice from ComBSuche and checks each list flag that is
 * set (Vorgang_Liste, Leistung_Liste or Vorgang_Leistung, UntekunftListe, AuszugListe, Termin).
 * For each one it reloads the matching dataset, sorted or filtered by the column that choice
 * names, and then moves focus to ESuchen. The two exit handlers look up the typed name in a lookup
 * table, write back the stored name and key, and show a message when the name is missing, under
 * conditions each of them checks. The shared ADOQAllgemain query is reused by all three methods,
 * so each closes it and replaces its SQL before opening it.
 */
using System;
using System.Windows.Forms;
using Borland.Vcl; 

namespace Hauptformular
{
	[Borland.Delphi.TUnitNameAttribute("Hauptformular")]
	public partial class TFHauptformular : Borland.Vcl.TForm
	{
		/// <summary>
		/// [iDEA]11
		/// procedure ComBSucheSelect (Sender: TObject);
		/// [/iDEA]
		/// </summary>
		public void ComBSucheSelect(object Sender)
		{
			// Every list flag below is compared with this true constant, so a block runs exactly
			// when its flag is set; the blocks are separate ifs, so more than one can run in one
			// call.
			bool LokKonstante_7 = true;
			int AnzahlVorgang = 0;
			string VorSuche;
			string LTemp = null;
			string SQLText1, SQLText2, SQLText3;
			string ZWert;

			// VorSuche starts as the trimmed combo text and is rewritten in place to a column name
			// by the blocks below, so a later block sees the rewritten value, not the text shown:
			// with Vorgang_Liste and Leistung_Liste both set, BETRAG becomes PREIS and then
			// PREIS1.
			VorSuche = Borland.Vcl.Units.SysUtils.Trim(ComBSuche.Text);
			if (Vorgang_Liste == LokKonstante_7) 
			{
				// Closing before clearing the SQL lets the query take new text; reopened, it
				// returns the single highest LF_NR as text in Fields[0].
				Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
				Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
				Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select Max(\"VORGANG\".\"LF_NR\") \"LF_NR\" from \"VORGANG\"");
				Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
				LTemp = Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields[0].Text;
				// As in the list loader: above 60, 30 is taken off the highest LF_NR (e.g. 75
				// becomes 45), so only the newest bookings are listed; at 60 or below all (0).
				if (Borland.Vcl.Units.SysUtils.StrToInt(LTemp) > 60)
				{
					LTemp = Borland.Vcl.Units.SysUtils.IntToStr(Borland.Vcl.Units.SysUtils.StrToInt(LTemp) - 30);
				}
				else LTemp = "0";
				// This count goes to whichever stored procedure the choice selects, through the
				// parameter named by ZWert.
				AnzahlVorgang = Borland.Vcl.Units.SysUtils.StrToInt(LTemp);
				ZWert = "ANZAHL";
				// The three names are tested again one by one inside; each match rewrites VorSuche
				// to a column name, so at most one inner branch runs.
				if (((string.Compare(VorSuche, "VORGANGS-NR") == 0) || (string.Compare(VorSuche, "NAME, VORNAME") == 0) || (string.Compare(VorSuche, "REISEDATUM") == 0)))
				{
					if (string.Compare(VorSuche, "VORGANGS-NR") == 0)
					{
						VorSuche = "VORGANG_ID_PK";
						// Each branch keeps the same order: point DSProc_VORGAN_LISTE at the
						// procedure so controls bound to that source show it, close the procedure
						// so the new ANZAHL value takes effect, prepare it, and open it to run it.
						Datenmodul.Units.Datenmodul.DataModule1.DSProc_VORGAN_LISTE.DataSet = Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_LISTE;
						Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_LISTE.Active = false;
						Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_LISTE.Parameters.ParamByName(ZWert).Value = AnzahlVorgang;
						Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_LISTE.Prepared = true;
						Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_LISTE.Active = true;
					}
					if (string.Compare(VorSuche, "NAME, VORNAME") == 0)
					{
						VorSuche = "NAME1";
						Datenmodul.Units.Datenmodul.DataModule1.DSProc_VORGAN_LISTE.DataSet = Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_SORT_KUNDE;
						Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_SORT_KUNDE.Active = false;
						Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_SORT_KUNDE.Parameters.ParamByName(ZWert).Value = AnzahlVorgang;
						Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_SORT_KUNDE.Prepared = true;
						Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_SORT_KUNDE.Active = true;
					}
					if (string.Compare(VorSuche, "REISEDATUM") == 0)
					{
						VorSuche = "VOM";
						Datenmodul.Units.Datenmodul.DataModule1.DSProc_VORGAN_LISTE.DataSet = Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_SORT_REISEDATUM;
						Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_SORT_REISEDATUM.Active = false;
						Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_SORT_REISEDATUM.Parameters.ParamByName(ZWert).Value = AnzahlVorgang;
						Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_SORT_REISEDATUM.Prepared = true;
						Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_SORT_REISEDATUM.Active = true;
					}

				}
				// These checks still compare menu texts, and none of the column names written
				// above equals any of them, so only one procedure is opened per call.
				if ((string.Compare(VorSuche, "RECHNUNGSNUMMER") == 0))
				{
					VorSuche = "RECHNUNGS_NR";
					Datenmodul.Units.Datenmodul.DataModule1.DSProc_VORGAN_LISTE.DataSet = Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_SORT_RECHNUNGS_NR;
					Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_SORT_RECHNUNGS_NR.Active = false;
					Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_SORT_RECHNUNGS_NR.Parameters.ParamByName(ZWert).Value = AnzahlVorgang;
					Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_SORT_RECHNUNGS_NR.Prepared = true;
					Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_SORT_RECHNUNGS_NR.Active = true;
				}
				if ((string.Compare(VorSuche, "REISETEILNEHMER") == 0))
				{
					VorSuche = "NAME1";
					Datenmodul.Units.Datenmodul.DataModule1.DSProc_VORGAN_LISTE.DataSet = Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_SORT_REISENDE;
					Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_SORT_REISENDE.Active = false;
					Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_SORT_REISENDE.Parameters.ParamByName(ZWert).Value = AnzahlVorgang;
					Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_SORT_REISENDE.Prepared = true;
					Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_SORT_REISENDE.Active = true;
				}
				if ((string.Compare(VorSuche, "VERANSTALTER") == 0))
				{
					VorSuche = "NAME1";
					Datenmodul.Units.Datenmodul.DataModule1.DSProc_VORGAN_LISTE.DataSet = Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_SORT_VERANSTALTER;
					Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_SORT_VERANSTALTER.Active = false;
					Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_SORT_VERANSTALTER.Parameters.ParamByName(ZWert).Value = AnzahlVorgang;
					Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_SORT_VERANSTALTER.Prepared = true;
					Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_SORT_VERANSTALTER.Active = true;
				}
				if (string.Compare(VorSuche, "BETRAG") == 0)
				{
					VorSuche = "PREIS";
					Datenmodul.Units.Datenmodul.DataModule1.DSProc_VORGAN_LISTE.DataSet = Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_SORT_PREIS;
					Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_SORT_PREIS.Active = false;
					Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_SORT_PREIS.Parameters.ParamByName(ZWert).Value = AnzahlVorgang;
					Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_SORT_PREIS.Prepared = true;
					Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_SORT_PREIS.Active = true;
				}
				// string.Compare here is case-sensitive, so the combo entry must match this
				// mixed-case text with its space exactly.
				if ((string.Compare(VorSuche, "BUCHUNGS-NR Veranstalter") == 0))
				{
					VorSuche = "";
					Datenmodul.Units.Datenmodul.DataModule1.DSProc_VORGAN_LISTE.DataSet = Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_SORT_BUCHUNGS_NR;
					Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_SORT_BUCHUNGS_NR.Active = false;
					Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_SORT_BUCHUNGS_NR.Parameters.ParamByName(ZWert).Value = AnzahlVorgang;
					Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_SORT_BUCHUNGS_NR.Prepared = true;
					Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_SORT_BUCHUNGS_NR.Active = true;
				}
				if (string.Compare(VorSuche, "TICKET-NR") == 0)
				{
					VorSuche = "TICKET_NR";
					Datenmodul.Units.Datenmodul.DataModule1.DSProc_VORGAN_LISTE.DataSet = Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_SORT_TICKET_NR;
					Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_SORT_TICKET_NR.Active = false;
					Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_SORT_TICKET_NR.Parameters.ParamByName(ZWert).Value = AnzahlVorgang;
					Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_SORT_TICKET_NR.Prepared = true;
					Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_SORT_TICKET_NR.Active = true;
				}
				if (string.Compare(VorSuche, "FILEKEY") == 0)
				{
					VorSuche = "TICKET_NR";
					Datenmodul.Units.Datenmodul.DataModule1.DSProc_VORGAN_LISTE.DataSet = Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_SORT_FILEKEY;
					Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_SORT_FILEKEY.Active = false;
					Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_SORT_FILEKEY.Parameters.ParamByName(ZWert).Value = AnzahlVorgang;
					Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_SORT_FILEKEY.Prepared = true;
					Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_SORT_FILEKEY.Active = true;
				}
			}
	

			//*LEISTUNG*
			if(Leistung_Liste == LokKonstante_7 || Vorgang_Leistung == LokKonstante_7)
			{
				// Leistung_Liste is checked first, so when both flags are set the id comes from
				// LVorgang2.
				if(Leistung_Liste == LokKonstante_7)
				{
					LTemp = Borland.Vcl.Units.SysUtils.Trim(LVorgang2.Caption);
				}
				else if (Vorgang_Leistung == LokKonstante_7)
				{
					LTemp = Borland.Vcl.Units.SysUtils.Trim(LVorgang3.Caption);
				}
				// The first eight characters of the caption are dropped and the rest, trimmed,
				// becomes the VORGANG_ID parameter; a caption shorter than eight characters makes
				// Substring throw ArgumentOutOfRangeException.
				LTemp = Borland.Vcl.Units.SysUtils.Trim(LTemp.Substring(8));
				// Sorting by price also filters: only rows whose PREIS1 is greater than the
				// literal '0' are kept, and they are ordered by PREIS1.
				if ((string.Compare(VorSuche, "PREIS") == 0) )
				{
					VorSuche = "PREIS1";
					SQLText1 = "Select \"LF_NR\", \"VORGANG_LEISTUNGEN_ID_PK\",\"VORGANG_LEISTUNGSART\".\"NAME\",\"BUCHUNGS_NR\",\"VON\",\"BIS\",\"PREIS1\"";
					SQLText2 = "from \"VORGANG_LEISTUNGEN\",\"VORGANG_LEISTUNGSART\"" ;
					SQLText2 = SQLText2 + "Where (\"VORGANG_LEISTUNGSART\".\"LEISTUNGSART_ID_PK\" = \"VORGANG_LEISTUNGEN\".\"LEISTUNG_ID_FK\")";
					SQLText3 = "and (\"VORGANG_ID_FK\"=";
					SQLText3 = SQLText3 + ":VORGANG_ID";
					SQLText3 = SQLText3 +  ") and (\"";
					// Column names cannot be bound as parameters, so VorSuche is written into the
					// text in double quotes while the booking id goes through :VORGANG_ID.
					SQLText3 = SQLText3 + VorSuche;
					SQLText3 = SQLText3 + "\" >";
					SQLText3 = SQLText3 +  "'";
					SQLText3 = SQLText3 + "0";
					SQLText3 = SQLText3 +  "'";
					SQLText3 = SQLText3 + ") order by \"";
					SQLText3 = SQLText3 + VorSuche;
					SQLText3 = SQLText3 + "\"";
					// Closing the dataset before changing CommandText and the parameter makes the
					// reopen run the new statement; the data source is rebound afterwards.
					Datenmodul.Units.Datenmodul.DataModule1.ADODSVorgangLeistung.Active = false;
					Datenmodul.Units.Datenmodul.DataModule1.ADODSVorgangLeistung.CommandText = SQLText1 + SQLText2 + SQLText3;
					Datenmodul.Units.Datenmodul.DataModule1.ADODSVorgangLeistung.Parameters.ParamByName("VORGANG_ID").Value = LTemp;
					Datenmodul.Units.Datenmodul.DataModule1.ADODSVorgangLeistung.Active = true;
					Datenmodul.Units.Datenmodul.DataModule1.DSVorgangLeistungen.DataSet = Datenmodul.Units.Datenmodul.DataModule1.ADODSVorgangLeistung;
				}
				// The other accepted columns only reorder the services of the current booking,
				// with no filter.
				if ((string.Compare(VorSuche, "NAME")==0) 
					|| (string.Compare(VorSuche, "BUCHUNGS_NR")==0) 
					|| (string.Compare(VorSuche, "VON")==0) 
					|| (string.Compare(VorSuche, "BIS")==0) )
				{
					SQLText1 = "Select \"LF_NR\", \"VORGANG_LEISTUNGEN_ID_PK\",\"VORGANG_LEISTUNGSART\".\"NAME\",\"BUCHUNGS_NR\",\"VON\",\"BIS\",\"PREIS1\"";
					SQLText2 = "from \"VORGANG_LEISTUNGEN\",\"VORGANG_LEISTUNGSART\"" ;
					SQLText2 = SQLText2 + "Where (\"VORGANG_LEISTUNGSART\".\"LEISTUNGSART_ID_PK\" = \"VORGANG_LEISTUNGEN\".\"LEISTUNG_ID_FK\")";
					SQLText3 = "and (\"VORGANG_ID_FK\"=";
					SQLText3 = SQLText3 + ":VORGANG_ID";
					SQLText3 = SQLText3 + ") order by \"";
					SQLText3 = SQLText3 + VorSuche;
					SQLText3 = SQLText3 + "\"";
					Datenmodul.Units.Datenmodul.DataModule1.ADODSVorgangLeistung.Active = false;
					Datenmodul.Units.Datenmodul.DataModule1.ADODSVorgangLeistung.CommandText = SQLText1 + SQLText2 + SQLText3;
					Datenmodul.Units.Datenmodul.DataModule1.ADODSVorgangLeistung.Parameters.ParamByName("VORGANG_ID").Value = LTemp;
					Datenmodul.Units.Datenmodul.DataModule1.ADODSVorgangLeistung.Active = true;
					Datenmodul.Units.Datenmodul.DataModule1.DSVorgangLeistungen.DataSet = Datenmodul.Units.Datenmodul.DataModule1.ADODSVorgangLeistung;
				}
			}
			if (UntekunftListe == LokKonstante_7)
			{
				// For the accommodation list, sorting is handed to VerwaltungLeistungSortieren
				// with the text Sortieren passed by reference; VorSuche is not passed on.
				string tempVariable = "Sortieren";
				VerwaltungLeistungen.Units.VerwaltungLeistungen.VerwaltungLeistung.VerwaltungLeistungSortieren(ref tempVariable);
			}

			//*AUSZug*
			if (AuszugListe == LokKonstante_7)
			{
				// The bank is taken from the second field of the row currently selected in
				// DBGridBuchhaltungBank and is bound as :BANK_ID below.
				LTemp = DBGridBuchhaltungBank.get_Fields(1).Text;
				// Two menu texts are mapped to foreign-key columns, while BETRAG and DATUM already
				// equal column names and stay as they are; any other text is used unchanged as the
				// sort column.
				if ((string.Compare(VorSuche, "KONTO-NR") == 0))
				{
					VorSuche = "KONTENRAHMEN_ID_FK";
				}
				//*Vorgang
				if ((string.Compare(VorSuche, "VORGANG-NR") == 0))
				{
					VorSuche = "VORGANG_ID_FK";
				}
				//*Betrag
				if ((string.Compare(VorSuche, "BETRAG") == 0))
				{
					VorSuche = "BETRAG";
				}
				//*Datum
				if ((string.Compare(VorSuche, "DATUM") == 0))
				{
					VorSuche = "DATUM";
				}
				SQLText1 = "Select \"BANK_AUSZUG\".\"DATUM\",\"BANK_AUSZUG\".\"AUSZUG_ID_PK\",\"BANK_AUSZUG\".\"AUSZUG_NR\",\"BANK_AUSZUG\".\"AUSZUG_BLATT\",\"BANK_AUSZUG\".\"VORGANG_ID_FK\",\"BANK_AUSZUG\".\"TEXT\",\"BANK_KONTENRAHMEN\".\"KONTO_NR\",";
				SQLText2 = "\"BANK_KONTENRAHMEN\".\"NAME\",\"BANK_AUSZUG\".\"EINNAHME\",\"BANK_AUSZUG\".\"AUSGABE\",\"BANK_AUSZUG\".\"SALDO\",\"VERWALTUNG_MITARBEITER\".\"USER_NAME\",\"BANK_AUSZUG\".\"BELEG_NR\" from \"BANK_AUSZUG\" inner join \"BANK_KONTENRAHMEN\" on (\"BANK_KONTENRAHMEN\".\"KONTO_NR\" =" ;

				// The WHERE keeps the lines of the chosen bank only.
				SQLText3 = " \"BANK_AUSZUG\".\"KONTENRAHMEN_ID_FK\") Left join \"VERWALTUNG_MITARBEITER\" on (\"BANK_AUSZUG\".\"USER_ID_FK\"=\"VERWALTUNG_MITARBEITER\".\"MITARBEITER_ID_PK\") where (\"BANK_AUSZUG\".\"BANK_ID_FK\" =";
				SQLText3 = SQLText3 + ":BANK_ID";
				SQLText3 = SQLText3 +  ") order by \"";
				// Any double quote in VorSuche is doubled, so the whole value is read as one
				// quoted column name.
				SQLText3 = SQLText3 + VorSuche.Replace("\"", "\"\"");
				SQLText3 = SQLText3 + "\"";
				// As in the service list, the dataset is closed before the new command and BANK_ID
				// are set, then opened to run them; no data source is rebound here.
				Datenmodul.Units.Datenmodul.DataModule1.ADODSBankAuszug.Active = false;
				Datenmodul.Units.Datenmodul.DataModule1.ADODSBankAuszug.CommandText = SQLText1 + SQLText2 + SQLText3;
				Datenmodul.Units.Datenmodul.DataModule1.ADODSBankAuszug.Parameters.ParamByName("BANK_ID").Value = LTemp;
				Datenmodul.Units.Datenmodul.DataModule1.ADODSBankAuszug.Active = true;
			}
				//*Termine*
			if (Termin == LokKonstante_7)
			{
				// HEUTE filters rather than sorts: today's date is inserted as the text DateToStr
				// gives for Now, so it follows the current short date format, and only rows whose
				// DATUM equals that literal are kept.
				if ((string.Compare(VorSuche, "HEUTE") == 0))
				{
					Datenmodul.Units.Datenmodul.DataModule1.ADOSTermine.Active = false;
					Datenmodul.Units.Datenmodul.DataModule1.ADOSTermine.CommandText = "Select \"LF_NR\",\"TERMIN_ID_PK\",\"VORGANG_ID_FK\",\"DAUER\",\"ORT\",\"STATUS\",\"DATUM\",\"NOTIZ\",\"USER_ID_FK\" from \"TERMIN\" where \"DATUM\" ='" + Borland.Vcl.Units.SysUtils.DateToStr(Borland.Vcl.Units.SysUtils.Now()) + "'";
					 Datenmodul.Units.Datenmodul.DataModule1.ADOSTermine.Active = true;
					 Datenmodul.Units.Datenmodul.DataModule1.DSTermine.DataSet = Datenmodul.Units.Datenmodul.DataModule1.ADOSTermine;
				}
				if ((string.Compare(VorSuche, "DATUM") == 0))
				{
					Datenmodul.Units.Datenmodul.DataModule1.ADOSTermine.Active = false;
					// DATUM lists all appointments newest first; VORGANGS-NR below lists them
					// ascending by VORGANG_ID_FK, with no filter in either case.
					Datenmodul.Units.Datenmodul.DataModule1.ADOSTermine.CommandText = "Select \"LF_NR\",\"TERMIN_ID_PK\",\"VORGANG_ID_FK\",\"DAUER\",\"ORT\",\"STATUS\",\"DATUM\",\"NOTIZ\",\"USER_ID_FK\" from \"TERMIN\" order by \"DATUM\" DESC";
					Datenmodul.Units.Datenmodul.DataModule1.ADOSTermine.Active = true;
					Datenmodul.Units.Datenmodul.DataModule1.DSTermine.DataSet = Datenmodul.Units.Datenmodul.DataModule1.ADOSTermine;
				}
				if ((string.Compare(VorSuche, "VORGANGS-NR") == 0))
				{
					VorSuche = "VORGANG_ID_FK";
					Datenmodul.Units.Datenmodul.DataModule1.ADOSTermine.Active = false;
					Datenmodul.Units.Datenmodul.DataModule1.ADOSTermine.CommandText = "Select \"LF_NR\",\"TERMIN_ID_PK\",\"VORGANG_ID_FK\",\"DAUER\",\"ORT\",\"STATUS\",\"DATUM\",\"NOTIZ\",\"USER_ID_FK\" from \"TERMIN\" order by \"VORGANG_ID_FK\"";
					Datenmodul.Units.Datenmodul.DataModule1.ADOSTermine.Active = true;
					Datenmodul.Units.Datenmodul.DataModule1.DSTermine.DataSet = Datenmodul.Units.Datenmodul.DataModule1.ADOSTermine;
				}
			}
			// Focus returns to ESuchen after every choice, whichever blocks ran.
			ESuchen.SetFocus();
		}
		/// <summary>
		/// [iDEA]31
		/// procedure ELeistungLeistungsartExit (Sender: TObject);
		/// [/iDEA]
		/// </summary>
		public void ELeistungLeistungsartExit (object Sender)
		{
			bool LokKonstante_1 = true;
			string LTemp;

			LTemp = Borland.Vcl.Units.SysUtils.Trim(ELeistungLeistungsart.Text);
			// Runs when ELeistungLeistungsart is left; a blank entry leaves both fields untouched
			// and sends no query.
			if(string.Compare(Borland.Vcl.Units.SysUtils.Trim(ELeistungLeistungsart.Text), "") != 0)
			{
				Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
				Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
				// The name is bound through :NAME, and the select list fixes the field order:
				// Fields[0] is LEISTUNGSART_ID_PK and Fields[1] is NAME.
				Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"LEISTUNGSART_ID_PK\",\"NAME\" from \"VORGANG_LEISTUNGSART\" where \"NAME\"=:NAME");
				Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("NAME").Value = LTemp;
				Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
				if (Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.RecordCount != 0)
				{
					// On a match the box is rewritten with the stored spelling and the id field is
					// filled; if several rows share the name, the first row returned is used.
					ELeistungLeistungsart.Text = Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields[1].Text);
					ELeistungLeistungsart_ID.Text = Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields[0].Text);
				}
				else
				{
					// With no match both fields are cleared in every mode, but the message and the
					// return of focus happen only while Vorgang_Leistung is set.
					ELeistungLeistungsart.Text = "";
					ELeistungLeistungsart_ID.Text = "";
					if (Vorgang_Leistung == LokKonstante_1)
					{
						Borland.Vcl.Units.Dialogs.ShowMessage("Leistungsart nicht vorhanden!");
						ELeistungLeistungsart.SetFocus();
					}
				}
			}
		}
		/// <summary>
		/// [iDEA]32
		/// procedure ELeistungExit  (Sender: TObject);
		/// [/iDEA]
		/// </summary>
		public void ELeistungExit(object Sender)
		{
			bool LokKonstante_2 = true;
			string LTemp;
			LTemp = Borland.Vcl.Units.SysUtils.Trim(ComBLeistung.Text);
			if(string.Compare(Borland.Vcl.Units.SysUtils.Trim(ComBLeistung.Text), "") != 0)
			{
				Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
				Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
				// Same lookup pattern for accommodation names, matched on NAME1 in
				// VORGANG_UNTERKUNFT through :NAME1.
				Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"UNTERKUNFT_ID_PK\",\"NAME1\" from \"VORGANG_UNTERKUNFT\" where \"NAME1\"=:NAME1");
				Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("NAME1").Value = LTemp;
				Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
				// The query runs whenever the text is not blank, but its result is used only while
				// PVorgangsverwaltung2 is visible.
				if (PVorgangsverwaltung2.Visible == LokKonstante_2)
				{
					if (Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.RecordCount != 0)
					{
						ComBLeistung.Text = Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields[1].Text);
						ELeistung_ID.Text = Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields[0].Text);
					}
					else
					{
						// Unlike the service-type check, a missing name keeps the typed text and
						// the previous ELeistung_ID value, and focus goes back to ComBLeistung.
						Borland.Vcl.Units.Dialogs.ShowMessage("Unterkunft nicht vorhanden!");
						ComBLeistung.SetFocus();
					}
				}
			}
		}
	}
}
