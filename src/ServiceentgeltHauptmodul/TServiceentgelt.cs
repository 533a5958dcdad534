/*
 * Maintains the service fee records in LEISTUNG_SERVICEENTGELT through the controls and state
 * flags of the main form. One method shows the panel and fills its lists. Others unlock or lock
 * the edit fields, keep the VAT choice and the percentage to consider consistent, and save a
 * record. All database work goes through the shared query ADOQAllgemain and the grid dataset
 * ADODSServiceentgelt, so each step closes and reloads them before use. The usual order is
 * MaskeAnzeigen to fill the combo boxes, then Neu or Bearbeiten to unlock, then Speichern or
 * Abbrechen to lock again. The ref parameter User is not read by any of these methods.
 */
using System;
using Hauptformular.Units;
using Datenmodul.Units;
namespace ServiceentgeltHauptmodul
{
	//-------------------------------
	// Klasse TServiceentgelt              /
	//-------------------------------
	[Borland.Delphi.TUnitNameAttribute("ServiceentgeltHauptmodul")]
	public class TServiceentgelt : Borland.Vcl.TDataModule
	{
		/// <summary>
		/// Validates the form, inserts when the ID field is empty and updates otherwise, then
		/// reloads the grid and locks the fields. Each failed check shows a message, focuses the
		/// offending control and returns before any database access.
		/// </summary>
		public void Serviceentgelt_Speichern(ref string User)
		{
			// Speichern Serviceentgelt
			Hauptformular.Units.Hauptformular.FHauptformular.ESuchen.SetFocus();
			// Rejects a real VAT choice combined with percentage "0", e.g. "VOLL" with "0"; the
			// pair "KEINE" with "0" passes, which is the pair the consistency checks below
			// produce.
			if ((System.String) Borland.Vcl.Units.SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.ComBServiceentgeltMwSt.Text) != 
				(System.String) "KEINE" && 
				(System.String) Borland.Vcl.Units.SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.ComBZuBeruecksichtigen.Text) == 
				(System.String) "0")
			{
				Borland.Vcl.Units.Dialogs.ShowMessage("0 ist für zu Versteuern in Verbindung mit der ausgewählten MwSt nicht möglich!");
				Hauptformular.Units.Hauptformular.FHauptformular.ComBZuBeruecksichtigen.SetFocus();
				return;
			}
			string Serviceentgelte_ID = Borland.Vcl.Units.SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.EServiceentgelt_ID.Text);
			string ServiceentgeltName = Borland.Vcl.Units.SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.EServiceentgeltName.Text);
			string ServiceentgeltBetrag = Borland.Vcl.Units.SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.EServiceentgeltBetrag.Text);
			string MWST = Borland.Vcl.Units.SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.ComBServiceentgeltMwSt.Text);
			string zuBeruecksichtigen = Borland.Vcl.Units.SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.ComBZuBeruecksichtigen.Text);
			if ((System.String) ServiceentgeltName == (System.String) "")
			{
				Borland.Vcl.Units.Dialogs.ShowMessage("Name muß angegeben werden!");
				Hauptformular.Units.Hauptformular.FHauptformular.EServiceentgeltName.SetFocus();
				return;
			}
			if ((System.String) MWST == (System.String) "")
			{
				Borland.Vcl.Units.Dialogs.ShowMessage("MWST muß angegeben werden!");
				Hauptformular.Units.Hauptformular.FHauptformular.ComBServiceentgeltMwSt.SetFocus();
				return;
			}
			if ((System.String) zuBeruecksichtigen == (System.String) "")
			{
				Borland.Vcl.Units.Dialogs.ShowMessage("Prozent der zu berücksichtigenden MwSt muß angegeben werden!");
				Hauptformular.Units.Hauptformular.FHauptformular.ComBZuBeruecksichtigen.SetFocus();
				return;
			}
			// An empty amount becomes zero in comma notation, so it goes through the same
			// comma-to-point conversion as a typed amount.
			if ((System.String) ServiceentgeltBetrag == (System.String) "")
			{
				ServiceentgeltBetrag = "0,00";
			}
			// An empty ID field, as left by Serviceentgelt_Neu, selects the insert branch.
			if ((System.String) Serviceentgelte_ID == (System.String) "")
			{
				// Datensatz neu anlegen
				Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
				Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Insert into \"LEISTUNG_SERVICEENTGELT\" (\"NAME\",\"BETRAG\",\"NOTIZ\",\"MWST_SATZ\",\"PRO_BERUECKSICHTIGEN\")");
				// NOTIZ is not a parameter; every new row gets a single space there.
				Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("VALUES (:NAME,:BETRAG,' ',:MWST_SATZ,:PRO_BERUECKSICHTIGEN)");
				Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("NAME").Value = ServiceentgeltName;
				// Each comma becomes a point before binding, so "12,50" is passed as "12.50".
				Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("BETRAG").Value = ServiceentgeltBetrag.Replace( ',','.');
				Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("MWST_SATZ").Value = MWST;
				Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("PRO_BERUECKSICHTIGEN").Value = zuBeruecksichtigen;
				Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.ExecSQL();
				// The query is closed and emptied before the lookup so it can be reopened as a
				// select.
				Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
				Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
				// The new key is looked up by name; with several rows of the same name the
				// highest ID, that of the row just inserted, is shown.
				Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select Max(Cast(\"LEISTUNG_SERVICEENTGELT_ID_PK\" as Integer)) from \"LEISTUNG_SERVICEENTGELT\" where \"NAME\"=:NAME");
				Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("NAME").Value = ServiceentgeltName;
				Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
				// Writing the found key into the ID field makes a second save of the same form
				// take the update branch instead of inserting again.
				Hauptformular.Units.Hauptformular.FHauptformular.EServiceentgelt_ID.Text = Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text);
			}
			else
			{
				// Datensatz Updaten
				Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
				Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Update \"LEISTUNG_SERVICEENTGELT\" Set "
							+ "\"NAME\"=:NAME" 
							+ ",\"BETRAG\"=:BETRAG"
							+ ",\"MWST_SATZ\"=:MWST_SATZ"
							+ ",\"PRO_BERUECKSICHTIGEN\"=:PRO_BERUECKSICHTIGEN"
							+ " Where \"LEISTUNG_SERVICEENTGELT_ID_PK\"=:ID");
				Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("NAME").Value = ServiceentgeltName;
				Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("BETRAG").Value = ServiceentgeltBetrag.Replace( ',','.');
				Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("MWST_SATZ").Value = MWST;
				Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("PRO_BERUECKSICHTIGEN").Value = zuBeruecksichtigen;
				// The key is bound as the trimmed text of the ID field.
				Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("ID").Value = Serviceentgelte_ID;
				Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.ExecSQL();
			}	
			// Reloads the grid so the saved row appears; this select has no order by, unlike the
			// one in MaskeAnzeigen.
			Datenmodul.Units.Datenmodul.DataModule1.ADODSServiceentgelt.Active = false;
			Datenmodul.Units.Datenmodul.DataModule1.ADODSServiceentgelt.CommandText = "Select \"LEISTUNG_SERVICEENTGELT_ID_PK\",\"NAME\",\"BETRAG\",\"MWST_SATZ\",\"PRO_BERUECKSICHTIGEN\" from \"LEISTUNG_SERVICEENTGELT\"";
			Datenmodul.Units.Datenmodul.DataModule1.ADODSServiceentgelt.Active = true;
			// Fields are locked and the edit flag cleared only after a write; every validation
			// failure returned earlier and leaves them editable.
			Hauptformular.Units.Hauptformular.FHauptformular.EServiceentgeltName.Enabled = false;
			Hauptformular.Units.Hauptformular.FHauptformular.EServiceentgeltBetrag.Enabled = false;
			Hauptformular.Units.Hauptformular.FHauptformular.ComBServiceentgeltMwSt.Enabled = false;
			Hauptformular.Units.Hauptformular.FHauptformular.ComBZuBeruecksichtigen.Enabled = false;
			Hauptformular.Units.Hauptformular.FHauptformular.ServiceentgeltBearbeiten = false;
		}

		/// <summary>
		/// Prepares an empty record. Clearing the ID makes Speichern insert. The defaults are
		/// amount "0,00", VAT "0" and percentage "100", and with these values Speichern's first
		/// check passes because the VAT text is not "KEINE".
		/// </summary>
		public void Serviceentgelt_Neu(ref string User)
		{
			// Neue Serviceentgelt erfassen
			Hauptformular.Units.Hauptformular.FHauptformular.Serviceentgelt = true;
			Hauptformular.Units.Hauptformular.FHauptformular.ServiceentgeltBearbeiten = true;
			Hauptformular.Units.Hauptformular.FHauptformular.EServiceentgeltName.Enabled = true;
			Hauptformular.Units.Hauptformular.FHauptformular.EServiceentgeltBetrag.Enabled = true;
			Hauptformular.Units.Hauptformular.FHauptformular.ComBServiceentgeltMwSt.Enabled = true;
			Hauptformular.Units.Hauptformular.FHauptformular.ComBZuBeruecksichtigen.Enabled = true;
			Hauptformular.Units.Hauptformular.FHauptformular.EServiceentgelt_ID.Text = "";
			Hauptformular.Units.Hauptformular.FHauptformular.EServiceentgeltName.Text = "";
			Hauptformular.Units.Hauptformular.FHauptformular.EServiceentgeltBetrag.Text = "0,00";
			Hauptformular.Units.Hauptformular.FHauptformular.ComBServiceentgeltMwSt.Text = "0";
			Hauptformular.Units.Hauptformular.FHauptformular.ComBZuBeruecksichtigen.Text = "100";
			Hauptformular.Units.Hauptformular.FHauptformular.EServiceentgeltName.SetFocus();
		}

		/// <summary>
		/// Unlike Neu, keeps the shown values and ID, so the following save updates the row whose
		/// ID is displayed.
		/// </summary>
		public void Serviceentgelt_Bearbeiten(ref string User)
		{
			// Serviceentgelten bearbeiten
			Hauptformular.Units.Hauptformular.FHauptformular.ServiceentgeltBearbeiten = true;
			Hauptformular.Units.Hauptformular.FHauptformular.EServiceentgeltName.Enabled = true;
			Hauptformular.Units.Hauptformular.FHauptformular.EServiceentgeltBetrag.Enabled = true;
			Hauptformular.Units.Hauptformular.FHauptformular.ComBServiceentgeltMwSt.Enabled = true;
			Hauptformular.Units.Hauptformular.FHauptformular.ComBZuBeruecksichtigen.Enabled = true;
			Hauptformular.Units.Hauptformular.FHauptformular.EServiceentgeltName.SetFocus();
		}

		/// <summary>
		/// Only locks the fields and clears the edit flag; typed values stay in the controls and
		/// nothing is reloaded.
		/// </summary>
		public void Serviceentgelt_Abbrechen(ref string User)
		{
			// Serviceentgelt Abbrechen
			Hauptformular.Units.Hauptformular.FHauptformular.ServiceentgeltBearbeiten = false;
			Hauptformular.Units.Hauptformular.FHauptformular.EServiceentgeltName.Enabled = false;
			Hauptformular.Units.Hauptformular.FHauptformular.EServiceentgeltBetrag.Enabled = false;
			Hauptformular.Units.Hauptformular.FHauptformular.ComBServiceentgeltMwSt.Enabled = false;
			Hauptformular.Units.Hauptformular.FHauptformular.ComBZuBeruecksichtigen.Enabled = false;
		}

		public void Serviceentgelt_Loeschen(ref string User)
		{
		}

		/// <summary>
		/// Welche names the control that changed: "MwSt" or "%"; any other value changes nothing.
		/// Both branches keep one rule: VAT "KEINE" goes together with percentage "0".
		/// </summary>
		public void Serviceentgelt_PruefungZuVersteuern(ref string User,ref string Welche)
		{
			// Prüfung zu Versteuern auf KEINE bzw %
			if ((System.String) Welche == (System.String) "MwSt")
			{
				// Choosing "KEINE" forces the percentage to "0" and locks it; any other VAT choice
				// unlocks it again without changing its value.
				if ((System.String) Borland.Vcl.Units.SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.ComBServiceentgeltMwSt.Text) == (System.String) "KEINE")
				{
					Hauptformular.Units.Hauptformular.FHauptformular.ComBZuBeruecksichtigen.Text = "0";
					Hauptformular.Units.Hauptformular.FHauptformular.ComBZuBeruecksichtigen.Enabled = false;
				}
				else
				{
					Hauptformular.Units.Hauptformular.FHauptformular.ComBZuBeruecksichtigen.Enabled = true;
				}
			}
			else
				if ((System.String) Welche == (System.String) "%")
				{
					if ((System.String) Borland.Vcl.Units.SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.ComBServiceentgeltMwSt.Text) == (System.String) "KEINE")
					{
						// The comparison is untrimmed, so " 0" is also rewritten to "0".
						if ((System.String) Hauptformular.Units.Hauptformular.FHauptformular.ComBZuBeruecksichtigen.Text != (System.String) "0")
						{
							Hauptformular.Units.Hauptformular.FHauptformular.ComBZuBeruecksichtigen.Text = "0";
						}
					}
					else
						if ((System.String) Borland.Vcl.Units.SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.ComBZuBeruecksichtigen.Text) == (System.String) "0")
						{
							Hauptformular.Units.Hauptformular.FHauptformular.ComBServiceentgeltMwSt.Text = "KEINE";
						}
				}
		}

		/// <summary>
		/// Applies the same pairing rule when leaving the control. VAT "KEINE" sets the percentage
		/// to "0", and a percentage of "0" sets VAT to "KEINE"; each case returns immediately.
		/// </summary>
		public void Serviceentgelt_ZuVersteuernExit(ref string User)
		{
			// Prüfung auf Zu Versteuern Exit
			if ((System.String) Borland.Vcl.Units.SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.ComBServiceentgeltMwSt.Text) == (System.String) "KEINE")
			{
				Hauptformular.Units.Hauptformular.FHauptformular.ComBZuBeruecksichtigen.Text = "0";
				return;
			}
			if ((System.String) Borland.Vcl.Units.SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.ComBZuBeruecksichtigen.Text) == (System.String) "0")
			{
				Hauptformular.Units.Hauptformular.FHauptformular.ComBServiceentgeltMwSt.Text = "KEINE";
				return;
			}
			if ((System.String) Borland.Vcl.Units.SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.ComBServiceentgeltMwSt.Text) != 
				(System.String) "KEINE" && 
				(System.String) Borland.Vcl.Units.SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.ComBZuBeruecksichtigen.Text) == 
				(System.String) "0")
			{
				Borland.Vcl.Units.Dialogs.ShowMessage("0 ist für zu Versteuern in Verbindung mit der ausgewählten MwSt nicht möglich!");
				Hauptformular.Units.Hauptformular.FHauptformular.ComBZuBeruecksichtigen.SetFocus();
				return;
			}
		}

		/// <summary>
		/// Switches the main form to the service fee view. It hides the other panels and shows
		/// PGebuehrenordnung, clears every other view flag, loads the grid sorted by name, and
		/// refills both combo boxes.
		/// </summary>
		public void Serviceentgelt_MaskeAnzeigen(ref string User)
		{
			// zur Anzeige abbrechen, diese alle nicht benötigten unsichtbar machen
			Hauptformular.Units.Hauptformular.FHauptformular.myPanel.Visible = false;
			Hauptformular.Units.Hauptformular.FHauptformular.PKunden.Visible = false;
			Hauptformular.Units.Hauptformular.FHauptformular.PVorgangsverwaltung2.Visible = false;
			Hauptformular.Units.Hauptformular.FHauptformular.PMerkmaleReisetypen.Visible = false;
			Hauptformular.Units.Hauptformular.FHauptformular.PVeranstalter.Visible = false;
			Hauptformular.Units.Hauptformular.FHauptformular.PBuchhaltungBuchhaltung.Visible = false;
			Hauptformular.Units.Hauptformular.FHauptformular.PKontenrahmen.Visible = false;
			Hauptformular.Units.Hauptformular.FHauptformular.PControlling.Visible = false;
			Hauptformular.Units.Hauptformular.FHauptformular.PKostenrahmen.Visible = false;
			Hauptformular.Units.Hauptformular.FHauptformular.PFiliale.Visible = false;
			Hauptformular.Units.Hauptformular.FHauptformular.PMitarbeiterverwaltung.Visible = false;
			Hauptformular.Units.Hauptformular.FHauptformular.PUnterkuenfte.Visible = false;
			Hauptformular.Units.Hauptformular.FHauptformular.PLeistungsartReiseziele.Visible = false;
			Hauptformular.Units.Hauptformular.FHauptformular.PTermine.Visible = false;
			Hauptformular.Units.Hauptformular.FHauptformular.PBarverkauf.Visible = false;
			Hauptformular.Units.Hauptformular.FHauptformular.PMarketing2.Visible = false;
			Hauptformular.Units.Hauptformular.FHauptformular.PParameter.Visible = false;
			Hauptformular.Units.Hauptformular.FHauptformular.PKundeFahrzeug.Visible = false;
			Hauptformular.Units.Hauptformular.FHauptformular.PStatistikAuswertungen.Visible = false;
			Hauptformular.Units.Hauptformular.FHauptformular.PBuchhaltungAuswertungen.Visible = false;
			Hauptformular.Units.Hauptformular.FHauptformular.PKundeVerwaltung.Visible = false;
			Hauptformular.Units.Hauptformular.FHauptformular.RGVorgangArchiv.Visible = false;
			Hauptformular.Units.Hauptformular.FHauptformular.PGebuehrenordnung.Visible = true;

			// Among these flags only Serviceentgelt is set true, so the main form treats every
			// other module as inactive.
			Hauptformular.Units.Hauptformular.FHauptformular.Filiale = false;
			Hauptformular.Units.Hauptformular.FHauptformular.Kunde_Detail = false;
			Hauptformular.Units.Hauptformular.FHauptformular.Kunde_AP = false;
			Hauptformular.Units.Hauptformular.FHauptformular.Kunde_Notiz = false;
			Hauptformular.Units.Hauptformular.FHauptformular.Unterkunft = false;
			Hauptformular.Units.Hauptformular.FHauptformular.Termin = false;
			Hauptformular.Units.Hauptformular.FHauptformular.Veranstalter_AP = false;
			Hauptformular.Units.Hauptformular.FHauptformular.Veranstalter = false;
			Hauptformular.Units.Hauptformular.FHauptformular.Veranstalter_Detail = false;
			Hauptformular.Units.Hauptformular.FHauptformular.Bank = false;
			Hauptformular.Units.Hauptformular.FHauptformular.Auszug_Detail = false;
			Hauptformular.Units.Hauptformular.FHauptformular.Parameter = false;
			Hauptformular.Units.Hauptformular.FHauptformular.Kunde_Liste = false;
			Hauptformular.Units.Hauptformular.FHauptformular.Vorgang_Liste = false;
			Hauptformular.Units.Hauptformular.FHauptformular.Vorgang_Leistung = false;
			Hauptformular.Units.Hauptformular.FHauptformular.VorgangReisende = false;
			Hauptformular.Units.Hauptformular.FHauptformular.Veranstalter_Liste = false;
			Hauptformular.Units.Hauptformular.FHauptformular.Veranstalter_Prov = false;
			Hauptformular.Units.Hauptformular.FHauptformular.LeistungsartDetail = false;
			Hauptformular.Units.Hauptformular.FHauptformular.ReisezielDetail = false;
			Hauptformular.Units.Hauptformular.FHauptformular.UntekunftListe = false;
			Hauptformular.Units.Hauptformular.FHauptformular.Leistung_Liste = false;
			Hauptformular.Units.Hauptformular.FHauptformular.Mitarbeiter_Liste = false;
			Hauptformular.Units.Hauptformular.FHauptformular.Kontenrahmen = false;
			Hauptformular.Units.Hauptformular.FHauptformular.AuszugListe = false;
			Hauptformular.Units.Hauptformular.FHauptformular.startpanel = false;
			Hauptformular.Units.Hauptformular.FHauptformular.Mitarbeiter_Detail = false;
			Hauptformular.Units.Hauptformular.FHauptformular.Barverkauf = false;
			Hauptformular.Units.Hauptformular.FHauptformular.Serviceentgelt = true;
			Hauptformular.Units.Hauptformular.FHauptformular.Barverkauf_Liste = false;
			Hauptformular.Units.Hauptformular.FHauptformular.KontorahmenKategorie = false;
			Hauptformular.Units.Hauptformular.FHauptformular.VorgangAbbrechen = false;
			Hauptformular.Units.Hauptformular.FHauptformular.Abfahrt_Liste = false;
			Hauptformular.Units.Hauptformular.FHauptformular.Abfahrt_Detail = false;
			Hauptformular.Units.Hauptformular.FHauptformular.ParamUStVoll = false;
			Hauptformular.Units.Hauptformular.FHauptformular.ParamUStHalb = false;
			Hauptformular.Units.Hauptformular.FHauptformular.ParamEntgelt100 = false;
			Hauptformular.Units.Hauptformular.FHauptformular.ParamEntgelt25 = false;
			Hauptformular.Units.Hauptformular.FHauptformular.ParamEntgelt5 = false;
			Hauptformular.Units.Hauptformular.FHauptformular.ParamEntgeltSteuerfrei = false;
			Hauptformular.Units.Hauptformular.FHauptformular.ParamUmbuchungskonto = false;
			Hauptformular.Units.Hauptformular.FHauptformular.VerwaltungBarAuswahl = false;
			// File Serviceentgeltn auswählen
			Datenmodul.Units.Datenmodul.DataModule1.ADODSServiceentgelt.Active = false;

			Datenmodul.Units.Datenmodul.DataModule1.ADODSServiceentgelt.CommandText = "Select \"LEISTUNG_SERVICEENTGELT_ID_PK\",\"NAME\",\"BETRAG\",\"MWST_SATZ\",\"PRO_BERUECKSICHTIGEN\" from \"LEISTUNG_SERVICEENTGELT\" order by \"NAME\"";
			Datenmodul.Units.Datenmodul.DataModule1.ADODSServiceentgelt.Active = true;
			// MWST füllen
			Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
			Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
			// Picks the highest MWST_ID_PK whose DATUM is not after today; today is embedded as
			// text in the local DateToStr format, so the database must read dates in that format.
			Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select Max(\"MWST_ID_PK\") from \"MWST_SAETZE\" where \"DATUM\" <= '" + Borland.Vcl.Units.SysUtils.DateToStr( Borland.Vcl.Units.SysUtils.Now()) + "'");
			Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
			string MWSTNr = Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text);
			Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
			Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
			Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select\"MWST_VOLL\",\"MWST_HALB\" from \"MWST_SAETZE\" where \"MWST_ID_PK\" = '" + MWSTNr + "'");
			Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
			// ComboBoxen befüllen
			Hauptformular.Units.Hauptformular.FHauptformular.ComBServiceentgeltMwSt.Items.Clear();
			// The VAT list holds three fixed labels; "KEINE" is the value the consistency checks
			// treat as no VAT.
			Hauptformular.Units.Hauptformular.FHauptformular.ComBServiceentgeltMwSt.Items.Add( "VOLL");
			Hauptformular.Units.Hauptformular.FHauptformular.ComBServiceentgeltMwSt.Items.Add( "HALB");
			Hauptformular.Units.Hauptformular.FHauptformular.ComBServiceentgeltMwSt.Items.Add( "KEINE");
			Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
			Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
			// Percentages are listed highest first, e.g. 100 before 50; each value is trimmed, and
			// an empty table leaves the list empty.
			Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add( "Select\"PROZENT\" from \"MWST_ZU_BERUECKSICHTIGEN\" order by \"PROZENT\" DESC");
			Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
			Hauptformular.Units.Hauptformular.FHauptformular.ComBZuBeruecksichtigen.Items.Clear();
			while ( !Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Eof )
			{
				Hauptformular.Units.Hauptformular.FHauptformular.ComBZuBeruecksichtigen.Items.Add( Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text));
				Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Next();
			}
		}

		public TServiceentgelt(System.ComponentModel.Component AOwner) : base(AOwner)
		{
		}

		[Borland.Delphi.TIdentifierAttribute("CreateNew")]
		public TServiceentgelt(System.ComponentModel.Component AOwner, [System.Runtime.InteropServices.DefaultParameterValue(0)] int Dummy, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.DefaultParameterValue((Borland.Vcl.TCreateNewDataModule)0)] Borland.Vcl.TCreateNewDataModule a) : base(AOwner, Dummy, a)
		{
		}

		static TServiceentgelt()
		{
			// Runs the static constructor of
			// ServiceentgeltHauptmodul.Units.ServiceentgeltHauptmodul before this type is first
			// used.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ServiceentgeltHauptmodul.Units.ServiceentgeltHauptmodul).TypeHandle);
		}

		public new class Meta : Borland.Vcl.TDataModule.Meta
		{
			public static new Meta Instance = new Meta();

			public Meta()
			{
				FInstanceTypeHandle = typeof(TServiceentgelt).TypeHandle;
			}
		}
	}

}
