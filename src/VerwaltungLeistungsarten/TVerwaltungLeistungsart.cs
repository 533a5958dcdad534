/*
 * Keeps the VORGANG_LEISTUNGSART table in step with the main form. It loads, searches, inserts,
 * updates and deletes rows, and copies the selected row between the grid and edit boxes. Each
 * method works on controls and flags of the global main form instance, not on its own fields.
 * Writes go through the shared ADOQAllgemain query of the global data module, and each write
 * replaces that query's SQL and parameters. Reads close ADODSLeistungsart, give it new
 * CommandText, reopen it and reattach it to DSLeistungsart. An edit runs Neu or Bearbeiten to
 * enable the name box, then Speichern, which inserts or updates depending on whether the ID box is
 * empty.
 */
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using Datenmodul.Units;
using Hauptformular.Units;
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using VerwaltungLeistungsarten.Units;

namespace VerwaltungLeistungsarten
{
	/// <summary>
	/// Data module that owns the Leistungsart dataset and its data source. Every public method
	/// takes LA by ref, but only Abbrechen and Auswahl read it to pick a branch.
	/// </summary>
	[TUnitName("VerwaltungLeistungsarten")]
	public class TVerwaltungLeistungsart : TDataModule
	{
		/// <summary>
		/// Dataset for the list. Each refresh closes it, replaces CommandText with a select of
		/// LEISTUNGSART_ID_PK, NAME and NOTIZ, and reopens it. Keeping that close-change-open order
		/// is what makes the new text take effect.
		/// </summary>
		public TADODataSet ADODSLeistungsart;

		/// <summary>
		/// Data source that is pointed at ADODSLeistungsart again after each reopen in this module.
		/// </summary>
		public TDataSource DSLeistungsart;

		/// <summary>
		/// Syncs the ID and name edit boxes with the current grid row. With at least one record,
		/// the grid's first and second fields, trimmed, go into ELeistungsart_ID and ELeistungsart.
		/// With zero records both boxes are emptied, so a stale ID cannot steer Speichern into an
		/// update.
		/// </summary>
		public void DSLeistungsartDataChange(object Sender, TField Field)
		{
			// RecordCount is compared as text. A count of 0 gives "0" and selects the clearing
			// branch; any other count, e.g. 3, gives "3" and copies the row.
			string text = SysUtils.IntToStr(ADODSLeistungsart.RecordCount);
			if (text != "0")
			{
				TCustomEdit eLeistungsart_ID = Hauptformular.Units.Hauptformular.FHauptformular.ELeistungsart_ID;
				string text2 = SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.DBGridLeistungsart.get_Fields(0).Text);
				string text3 = text2;
				eLeistungsart_ID.Text = text3;
				TCustomEdit eLeistungsart = Hauptformular.Units.Hauptformular.FHauptformular.ELeistungsart;
				text2 = SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.DBGridLeistungsart.get_Fields(1).Text);
				text3 = text2;
				eLeistungsart.Text = text3;
			}
			else
			{
				TCustomEdit eLeistungsart_ID2 = Hauptformular.Units.Hauptformular.FHauptformular.ELeistungsart_ID;
				string text3 = "";
				eLeistungsart_ID2.Text = text3;
				TCustomEdit eLeistungsart2 = Hauptformular.Units.Hauptformular.FHauptformular.ELeistungsart;
				text3 = "";
				eLeistungsart2.Text = text3;
			}
		}

		/// <summary>
		/// Saves the name box. An empty name shows a message, focuses the box and returns with
		/// nothing written and the box still enabled. Otherwise an empty ID box inserts a new row
		/// and a filled one updates the row with that ID. Both paths reload the list, then lock the
		/// name box and clear LeistungsartBearbeiten.
		/// </summary>
		public void VerwaltungLeistungsartSpeichern(ref string LA)
		{
			// The ID is read once here and bound as the update key further down. It is not
			// trimmed, whereas Loeschen trims it.
			string eLeistungsart_ID = Hauptformular.Units.Hauptformular.FHauptformular.ELeistungsart_ID.Text;
			string text = Hauptformular.Units.Hauptformular.FHauptformular.ELeistungsart.Text;
			// Only an empty name is rejected. A name made of spaces passes this check because Text
			// is not trimmed.
			if (string.IsNullOrEmpty(text))
			{
				Dialogs.ShowMessage("Leistungsart muß angegeben werden!");
				Hauptformular.Units.Hauptformular.FHauptformular.ELeistungsart.SetFocus();
			}
			else
			{
				// An empty ID means the box was cleared by Neu or by an empty list in the data
				// change handler, so the name is stored as a new row. Only NAME is given in the
				// insert.
				if (string.IsNullOrEmpty(Hauptformular.Units.Hauptformular.FHauptformular.ELeistungsart_ID.Text))
				{
					TADOQuery aDOQAllgemain = Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain;
					TStrings sQL = aDOQAllgemain.SQL;
					// The shared query keeps SQL and parameters from its previous use, so the text
					// is cleared before the insert is built. The NAME parameter exists only after
					// the :NAME placeholder has been added, which is why ParamByName comes after
					// the Add calls.
					sQL.Clear();
					sQL.Add("Insert into \"VORGANG_LEISTUNGSART\" (\"NAME\")");
					sQL.Add("VALUES (:NAME)");
					aDOQAllgemain.Parameters.ParamByName("NAME").Value = text;
					aDOQAllgemain.ExecSQL();
					// After the insert the list is reloaded without an order by clause, unlike the
					// update, delete and full-list paths. The rows therefore come back in whatever
					// order the database returns.
					ADODSLeistungsart.Active = false;
					ADODSLeistungsart.CommandText = "Select \"LEISTUNGSART_ID_PK\",\"NAME\",\"NOTIZ\" from \"VORGANG_LEISTUNGSART\"";
					ADODSLeistungsart.Active = true;
					DSLeistungsart.DataSet = ADODSLeistungsart;
				}
				else if (!string.IsNullOrEmpty(Hauptformular.Units.Hauptformular.FHauptformular.ELeistungsart_ID.Text))
				{
					// Update path: the name is written to the row whose LEISTUNGSART_ID_PK equals
					// the ID box text. For example, ID 7 with name Flug renames row 7. The reload
					// afterwards sorts by NAME.
					TADOQuery aDOQAllgemain2 = Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain;
					TStrings sQL2 = aDOQAllgemain2.SQL;
					sQL2.Clear();
					sQL2.Add("Update \"VORGANG_LEISTUNGSART\" Set \"NAME\"=:NAME where \"LEISTUNGSART_ID_PK\"=:ID");
					aDOQAllgemain2.Parameters.ParamByName("NAME").Value = text;
					aDOQAllgemain2.Parameters.ParamByName("ID").Value = eLeistungsart_ID;
					aDOQAllgemain2.ExecSQL();
					ADODSLeistungsart.Active = false;
					ADODSLeistungsart.CommandText = "Select \"LEISTUNGSART_ID_PK\",\"NAME\",\"NOTIZ\" from \"VORGANG_LEISTUNGSART\" order by \"NAME\"";
					ADODSLeistungsart.Active = true;
					DSLeistungsart.DataSet = ADODSLeistungsart;
				}
				// Reached after either write but not after the empty-name rejection, so editing
				// mode ends only when something was saved.
				Hauptformular.Units.Hauptformular.FHauptformular.ELeistungsart.Enabled = false;
				Hauptformular.Units.Hauptformular.FHauptformular.LeistungsartBearbeiten = false;
			}
		}

		/// <summary>
		/// Starts a new entry: sets editing mode, enables and empties the name box, and empties the
		/// ID box. The empty ID box makes the next Speichern take the insert path.
		/// </summary>
		public void VerwaltungLeistungsartNeu(ref string LA)
		{
			Hauptformular.Units.Hauptformular.FHauptformular.LeistungsartBearbeiten = true;
			Hauptformular.Units.Hauptformular.FHauptformular.ELeistungsart.Enabled = true;
			TCustomEdit eLeistungsart = Hauptformular.Units.Hauptformular.FHauptformular.ELeistungsart;
			string text = "";
			eLeistungsart.Text = text;
			TCustomEdit eLeistungsart_ID = Hauptformular.Units.Hauptformular.FHauptformular.ELeistungsart_ID;
			text = "";
			eLeistungsart_ID.Text = text;
			Hauptformular.Units.Hauptformular.FHauptformular.ELeistungsart.SetFocus();
		}

		/// <summary>
		/// Enters editing for the current row. The ID box keeps its value, so the next Speichern
		/// takes the update path for that ID.
		/// </summary>
		public void VerwaltungLeistungsartBearbeiten(ref string LA)
		{
			Hauptformular.Units.Hauptformular.FHauptformular.LeistungsartBearbeiten = true;
			Hauptformular.Units.Hauptformular.FHauptformular.ELeistungsart.Enabled = true;
			Hauptformular.Units.Hauptformular.FHauptformular.ELeistungsart.SetFocus();
		}

		/// <summary>
		/// Leaves the panel or editing depending on LA. "Vorgang" returns to the Vorgang panel and
		/// resets the Leistungsart selection flags. "Abbrechen" only ends name editing. "Marketing"
		/// returns to the Marketing panel. Any other value changes nothing.
		/// </summary>
		public void VerwaltungLeistungsartAbbrechen(ref string LA)
		{
			if (LA == "Vorgang")
			{
				Hauptformular.Units.Hauptformular.FHauptformular.Leistungsart = false;
				Hauptformular.Units.Hauptformular.FHauptformular.LeistungsartDetail = false;
				// LeistungBearbeiten and Vorgang_Leistung are set back to true here, the reverse
				// of what Auswahl set when it opened this panel from the Vorgang side.
				Hauptformular.Units.Hauptformular.FHauptformular.LeistungBearbeiten = true;
				Hauptformular.Units.Hauptformular.FHauptformular.Vorgang_Leistung = true;
				Hauptformular.Units.Hauptformular.FHauptformular.PLeistungsartReiseziele.Visible = false;
				Hauptformular.Units.Hauptformular.FHauptformular.PVorgangsverwaltung2.Visible = true;
			}
			else if (LA == "Abbrechen")
			{
				Hauptformular.Units.Hauptformular.FHauptformular.LeistungBearbeiten = true;
				Hauptformular.Units.Hauptformular.FHauptformular.LeistungsartBearbeiten = false;
				Hauptformular.Units.Hauptformular.FHauptformular.ELeistungsart.Enabled = false;
			}
			else if (LA == "Marketing")
			{
				Hauptformular.Units.Hauptformular.FHauptformular.MarketingLeistungsart = false;
				Hauptformular.Units.Hauptformular.FHauptformular.PLeistungsartReiseziele.Visible = false;
				Hauptformular.Units.Hauptformular.FHauptformular.PMarketing2.Visible = true;
			}
		}

		/// <summary>
		/// Deletes the row in the ID box only when a lookup in VORGANG_LEISTUNGEN finds no rows
		/// whose LEISTUNG_ID_FK equals that ID; otherwise it shows a message. With an empty ID box
		/// nothing is queried. In every case the list is then reloaded sorted by NAME and the name
		/// box disabled.
		/// </summary>
		public void VerwaltungLeistungsartLoeschen(ref string LA)
		{
			if (!string.IsNullOrEmpty(Hauptformular.Units.Hauptformular.FHauptformular.ELeistungsart_ID.Text))
			{
				// The shared query is closed first because a previous result set may still be
				// open. It is then opened rather than executed, since this is a select whose
				// RecordCount is needed.
				Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
				TStrings sQL = Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL;
				sQL.Clear();
				sQL.Add("Select \"LEISTUNG_ID_FK\" from \"VORGANG_LEISTUNGEN\" Where \"LEISTUNG_ID_FK\"=:ID");
				// The ID is trimmed here and in the delete, so an ID box holding " 12 " is bound
				// as 12.
				Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("ID").Value = SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.ELeistungsart_ID.Text);
				Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
				// The count is compared as text again: "0" means no matching rows in
				// VORGANG_LEISTUNGEN and lets the delete run.
				string text = SysUtils.IntToStr(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.RecordCount);
				if (text != "0")
				{
					Dialogs.ShowMessage("Leistungsart kann nicht gelöscht werden! Wird verwendet!");
				}
				else
				{
					TADOQuery aDOQAllgemain = Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain;
					TStrings sQL2 = aDOQAllgemain.SQL;
					sQL2.Clear();
					sQL2.Add("Delete from \"VORGANG_LEISTUNGSART\" where \"LEISTUNGSART_ID_PK\"=:ID");
					aDOQAllgemain.Parameters.ParamByName("ID").Value = SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.ELeistungsart_ID.Text);
					aDOQAllgemain.ExecSQL();
				}
			}
			// Runs whether or not a delete happened, so the grid always shows the table as it
			// stands afterwards.
			ADODSLeistungsart.Active = false;
			ADODSLeistungsart.CommandText = "Select \"LEISTUNGSART_ID_PK\",\"NAME\",\"NOTIZ\" from \"VORGANG_LEISTUNGSART\" order by \"NAME\"";
			ADODSLeistungsart.Active = true;
			DSLeistungsart.DataSet = ADODSLeistungsart;
			Hauptformular.Units.Hauptformular.FHauptformular.ELeistungsart.Enabled = false;
		}

		/// <summary>
		/// Filters the list by the column named in the search combo box. A non-empty term matches
		/// rows whose upper-cased column starts with the upper-cased term, or whose column starts
		/// with the term with its first letter capitalized. An empty term reloads the full list
		/// sorted by NAME.
		/// </summary>
		public void VerwaltungLeistungsartSuchen(ref string LA)
		{
			string text = SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.ComBSuche.Text);
			string text2 = SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.ESuchen.Text);
			if (text == "NAME")
			{
				text = "NAME";
			}
			if (!string.IsNullOrEmpty(text2))
			{
				// Worked example: the term "reise" gives text3 "r", then text2 "reise" (first
				// letter lowered) and text3 "Reise". SUCHE1 becomes "REISE%" and SUCHE2 "Reise%".
				// A one-letter term such as "f" works too, because Substring(1) of a length-1
				// string is empty.
				string text3 = text2.Substring(0, 1);
				text2 = text3.ToLower() + text2.Substring(1);
				text3 = text3.ToUpper() + text2.Substring(1);
				ADODSLeistungsart.Active = false;
				// The column name goes into the SQL inside double quotes, with any embedded double
				// quote doubled, so the combo text stays one quoted identifier. The search term
				// goes in only through parameters. This filtered query has no order by clause.
				ADODSLeistungsart.CommandText = "Select \"LEISTUNGSART_ID_PK\",\"NAME\",\"NOTIZ\" from \"VORGANG_LEISTUNGSART\" where (UPPER(\"" + text.Replace("\"", "\"\"") + "\") Like :SUCHE1 or \"" + text.Replace("\"", "\"\"") + "\" Like :SUCHE2)";
				// Parameters are filled only after CommandText is set, because assigning the text
				// rebuilds the parameter list from its :SUCHE1 and :SUCHE2 placeholders.
				ADODSLeistungsart.Parameters.ParamByName("SUCHE1").Value = text2.ToUpper() + "%";
				ADODSLeistungsart.Parameters.ParamByName("SUCHE2").Value = text3 + "%";
				ADODSLeistungsart.Active = true;
				DSLeistungsart.DataSet = ADODSLeistungsart;
			}
			else
			{
				ADODSLeistungsart.Active = false;
				ADODSLeistungsart.CommandText = "Select \"LEISTUNGSART_ID_PK\",\"NAME\",\"NOTIZ\" from \"VORGANG_LEISTUNGSART\" order by \"NAME\"";
				ADODSLeistungsart.Active = true;
				DSLeistungsart.DataSet = ADODSLeistungsart;
			}
		}

		/// <summary>
		/// Switches the main form to the Leistungsart view. It hides the other panels, clears the
		/// flags of other views and searches, and sets LeistungsartDetail and LeistungsartSuchen.
		/// It then resets the search combo to the single entry NAME with an empty term and loads
		/// the full list.
		/// </summary>
		public void VerwaltungLeistungsartAnzeigen(ref string LA)
		{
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
			Hauptformular.Units.Hauptformular.FHauptformular.PTermine.Visible = false;
			Hauptformular.Units.Hauptformular.FHauptformular.PBarverkauf.Visible = false;
			Hauptformular.Units.Hauptformular.FHauptformular.PGebuehrenordnung.Visible = false;
			Hauptformular.Units.Hauptformular.FHauptformular.PMarketing2.Visible = false;
			Hauptformular.Units.Hauptformular.FHauptformular.PParameter.Visible = false;
			Hauptformular.Units.Hauptformular.FHauptformular.PKundeFahrzeug.Visible = false;
			Hauptformular.Units.Hauptformular.FHauptformular.startpanel = false;
			Hauptformular.Units.Hauptformular.FHauptformular.PStatistikAuswertungen.Visible = false;
			Hauptformular.Units.Hauptformular.FHauptformular.PBuchhaltungAuswertungen.Visible = false;
			Hauptformular.Units.Hauptformular.FHauptformular.PKundeVerwaltung.Visible = false;
			Hauptformular.Units.Hauptformular.FHauptformular.RGVorgangArchiv.Visible = false;
			Hauptformular.Units.Hauptformular.FHauptformular.LeistungsartDetail = true;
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
			Hauptformular.Units.Hauptformular.FHauptformular.ReisezielDetail = false;
			Hauptformular.Units.Hauptformular.FHauptformular.UntekunftListe = false;
			Hauptformular.Units.Hauptformular.FHauptformular.Leistung_Liste = false;
			Hauptformular.Units.Hauptformular.FHauptformular.Mitarbeiter_Liste = false;
			Hauptformular.Units.Hauptformular.FHauptformular.Kontenrahmen = false;
			Hauptformular.Units.Hauptformular.FHauptformular.AuszugListe = false;
			Hauptformular.Units.Hauptformular.FHauptformular.startpanel = false;
			Hauptformular.Units.Hauptformular.FHauptformular.TerminVorgangAnzeigen = false;
			Hauptformular.Units.Hauptformular.FHauptformular.VorgangAnzeigen = false;
			Hauptformular.Units.Hauptformular.FHauptformular.Barverkauf = false;
			Hauptformular.Units.Hauptformular.FHauptformular.Serviceentgelt = false;
			Hauptformular.Units.Hauptformular.FHauptformular.Mitarbeiter_Detail = false;
			Hauptformular.Units.Hauptformular.FHauptformular.Barverkauf_Liste = false;
			Hauptformular.Units.Hauptformular.FHauptformular.Vorgang = false;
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
			Hauptformular.Units.Hauptformular.FHauptformular.Kundensuche = false;
			Hauptformular.Units.Hauptformular.FHauptformular.VeranstalterSuchen = false;
			Hauptformular.Units.Hauptformular.FHauptformular.VorgangSuchen = false;
			Hauptformular.Units.Hauptformular.FHauptformular.KundeAPSuche = false;
			Hauptformular.Units.Hauptformular.FHauptformular.Leistung_Suchen = false;
			Hauptformular.Units.Hauptformular.FHauptformular.VeranstalterAPSuchen = false;
			// LeistungsartSuchen is the only search flag in this block set to true.
			Hauptformular.Units.Hauptformular.FHauptformular.LeistungsartSuchen = true;
			Hauptformular.Units.Hauptformular.FHauptformular.ReisezielSuchen = false;
			Hauptformular.Units.Hauptformular.FHauptformular.UnterkunftSuchen = false;
			Hauptformular.Units.Hauptformular.FHauptformular.MitarbeiterSuchen = false;
			Hauptformular.Units.Hauptformular.FHauptformular.FilialeSuchen = false;
			Hauptformular.Units.Hauptformular.FHauptformular.TerminSuchen = false;
			Hauptformular.Units.Hauptformular.FHauptformular.BarverkaufSuchen = false;
			Hauptformular.Units.Hauptformular.FHauptformular.BankSuchen = false;
			Hauptformular.Units.Hauptformular.FHauptformular.KontenrahmenSuchen = false;
			Hauptformular.Units.Hauptformular.FHauptformular.AuszugSuchen = false;
			Hauptformular.Units.Hauptformular.FHauptformular.VorgangReisendeSuchen = false;
			Hauptformular.Units.Hauptformular.FHauptformular.VorgangSuchenDetail = false;
			Hauptformular.Units.Hauptformular.FHauptformular.UnterkunftVerwaltungSuchen = false;
			// Suchen puts the combo text into the SQL as the column name, so leaving NAME as the
			// only entry makes a search filter on NAME.
			Hauptformular.Units.Hauptformular.FHauptformular.ComBSuche.Items.Clear();
			Hauptformular.Units.Hauptformular.FHauptformular.ComBSuche.Items.Add("NAME");
			Hauptformular.Units.Hauptformular.FHauptformular.ComBSuche.Text = "NAME";
			Hauptformular.Units.Hauptformular.FHauptformular.ESuchen.Text = "";
			// ESuchen was just emptied, so this condition holds and the full list is loaded sorted
			// by NAME.
			if (string.IsNullOrEmpty(SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.ESuchen.Text)))
			{
				ADODSLeistungsart.Active = false;
				ADODSLeistungsart.CommandText = "Select \"LEISTUNGSART_ID_PK\",\"NAME\",\"NOTIZ\" from \"VORGANG_LEISTUNGSART\" order by \"NAME\"";
				ADODSLeistungsart.Active = true;
				DSLeistungsart.DataSet = ADODSLeistungsart;
			}
		}

		/// <summary>
		/// Opens the list for picking a Leistungsart from another screen, after reloading it sorted
		/// by NAME. LA "Auswahl" sets Leistungsart, hides the Vorgang panel and resets the search
		/// controls. "MarketingAuswahl" sets MarketingLeistungsart and hides the Marketing panel.
		/// Zuordnen later reads these two flags to decide where to copy the choice.
		/// </summary>
		public void VerwaltungLeistungsartAuswahl(ref string LA)
		{
			// Goes through the global module instance held by the unit. If this method is called
			// on another instance, that instance's dataset is left untouched.
			VerwaltungLeistungsarten.Units.VerwaltungLeistungsarten.VerwaltungLeistungsart.ADODSLeistungsart.Active = false;
			VerwaltungLeistungsarten.Units.VerwaltungLeistungsarten.VerwaltungLeistungsart.ADODSLeistungsart.CommandText = "Select \"LEISTUNGSART_ID_PK\",\"NAME\",\"NOTIZ\" from \"VORGANG_LEISTUNGSART\" order by \"NAME\"";
			VerwaltungLeistungsarten.Units.VerwaltungLeistungsarten.VerwaltungLeistungsart.ADODSLeistungsart.Active = true;
			if (LA == "Auswahl")
			{
				Hauptformular.Units.Hauptformular.FHauptformular.Leistungsart = true;
				Hauptformular.Units.Hauptformular.FHauptformular.LeistungsartDetail = true;
				Hauptformular.Units.Hauptformular.FHauptformular.Vorgang_Leistung = false;
				Hauptformular.Units.Hauptformular.FHauptformular.LeistungBearbeiten = false;
				Hauptformular.Units.Hauptformular.FHauptformular.PVorgangsverwaltung2.Visible = false;
				Hauptformular.Units.Hauptformular.FHauptformular.PLeistungsartReiseziele.Visible = true;
				Hauptformular.Units.Hauptformular.FHauptformular.PCLeistungsartReiseziele.ActivePage = Hauptformular.Units.Hauptformular.FHauptformular.TSLeistungsart;
				Hauptformular.Units.Hauptformular.FHauptformular.Kundensuche = false;
				Hauptformular.Units.Hauptformular.FHauptformular.VeranstalterSuchen = false;
				Hauptformular.Units.Hauptformular.FHauptformular.VorgangSuchen = false;
				Hauptformular.Units.Hauptformular.FHauptformular.KundeAPSuche = false;
				Hauptformular.Units.Hauptformular.FHauptformular.Leistung_Suchen = false;
				Hauptformular.Units.Hauptformular.FHauptformular.VeranstalterAPSuchen = false;
				Hauptformular.Units.Hauptformular.FHauptformular.LeistungsartSuchen = true;
				Hauptformular.Units.Hauptformular.FHauptformular.ReisezielSuchen = false;
				Hauptformular.Units.Hauptformular.FHauptformular.UnterkunftSuchen = false;
				Hauptformular.Units.Hauptformular.FHauptformular.MitarbeiterSuchen = false;
				Hauptformular.Units.Hauptformular.FHauptformular.FilialeSuchen = false;
				Hauptformular.Units.Hauptformular.FHauptformular.TerminSuchen = false;
				Hauptformular.Units.Hauptformular.FHauptformular.BarverkaufSuchen = false;
				Hauptformular.Units.Hauptformular.FHauptformular.BankSuchen = false;
				Hauptformular.Units.Hauptformular.FHauptformular.KontenrahmenSuchen = false;
				Hauptformular.Units.Hauptformular.FHauptformular.AuszugSuchen = false;
				Hauptformular.Units.Hauptformular.FHauptformular.VorgangReisendeSuchen = false;
				Hauptformular.Units.Hauptformular.FHauptformular.VorgangSuchenDetail = false;
				Hauptformular.Units.Hauptformular.FHauptformular.ComBSuche.Items.Clear();
				Hauptformular.Units.Hauptformular.FHauptformular.ComBSuche.Items.Add("NAME");
				Hauptformular.Units.Hauptformular.FHauptformular.ComBSuche.Text = "NAME";
				Hauptformular.Units.Hauptformular.FHauptformular.ESuchen.Text = "";
			}
			else if (LA == "MarketingAuswahl")
			{
				Hauptformular.Units.Hauptformular.FHauptformular.LeistungsartDetail = true;
				Hauptformular.Units.Hauptformular.FHauptformular.MarketingLeistungsart = true;
				Hauptformular.Units.Hauptformular.FHauptformular.PMarketing2.Visible = false;
				Hauptformular.Units.Hauptformular.FHauptformular.PLeistungsartReiseziele.Visible = true;
				Hauptformular.Units.Hauptformular.FHauptformular.PCLeistungsartReiseziele.ActivePage = Hauptformular.Units.Hauptformular.FHauptformular.TSLeistungsart;
			}
		}

		/// <summary>
		/// Copies the selected grid row into the screen that opened the list and returns there. The
		/// Leistungsart flag is checked first, so if both it and MarketingLeistungsart are true the
		/// Vorgang branch wins. If neither is true, nothing happens.
		/// </summary>
		public void VerwaltungLeistungsartZuordnen(ref string LA)
		{
			bool flag = true;
			// StrToBool turns "-1" into true, as Delphi treats any nonzero number as true, so this
			// branch runs when Leistungsart is true.
			if (Hauptformular.Units.Hauptformular.FHauptformular.Leistungsart == SysUtils.StrToBool("-1", false))
			{
				TCustomEdit eLeistungLeistungsart_ID = Hauptformular.Units.Hauptformular.FHauptformular.ELeistungLeistungsart_ID;
				// Unlike in the data change handler, the field texts are copied here without
				// trimming.
				string text = Hauptformular.Units.Hauptformular.FHauptformular.DBGridLeistungsart.get_Fields(0).Text;
				string text2 = text;
				eLeistungLeistungsart_ID.Text = text2;
				TCustomEdit eLeistungLeistungsart = Hauptformular.Units.Hauptformular.FHauptformular.ELeistungLeistungsart;
				text = Hauptformular.Units.Hauptformular.FHauptformular.DBGridLeistungsart.get_Fields(1).Text;
				text2 = text;
				eLeistungLeistungsart.Text = text2;
				Hauptformular.Units.Hauptformular.FHauptformular.PLeistungsartReiseziele.Visible = false;
				Hauptformular.Units.Hauptformular.FHauptformular.PVorgangsverwaltung2.Visible = true;
				// Leistungsart and LeistungsartDetail are cleared so a later Zuordnen does not
				// copy into the Vorgang boxes again.
				Hauptformular.Units.Hauptformular.FHauptformular.Leistungsart = false;
				Hauptformular.Units.Hauptformular.FHauptformular.LeistungsartDetail = false;
				Hauptformular.Units.Hauptformular.FHauptformular.ELeistungsart.Enabled = false;
				Hauptformular.Units.Hauptformular.FHauptformular.Vorgang_Leistung = true;
				Hauptformular.Units.Hauptformular.FHauptformular.LeistungBearbeiten = true;
				Hauptformular.Units.Hauptformular.FHauptformular.ELeistungEinzelpreis.SetFocus();
			}
			else if (Hauptformular.Units.Hauptformular.FHauptformular.MarketingLeistungsart == flag)
			{
				// Marketing branch: the same copy goes into the Marketing ID and name boxes before
				// returning to PMarketing2. MarketingLeistungsart stays true here, unlike
				// Leistungsart in the first branch; only Abbrechen with "Marketing" clears it.
				TCustomEdit eMarktingLeistungsart_ID = Hauptformular.Units.Hauptformular.FHauptformular.EMarktingLeistungsart_ID;
				string text = Hauptformular.Units.Hauptformular.FHauptformular.DBGridLeistungsart.get_Fields(0).Text;
				string text2 = text;
				eMarktingLeistungsart_ID.Text = text2;
				TCustomEdit eMarketingLeistungsart = Hauptformular.Units.Hauptformular.FHauptformular.EMarketingLeistungsart;
				text = Hauptformular.Units.Hauptformular.FHauptformular.DBGridLeistungsart.get_Fields(1).Text;
				text2 = text;
				eMarketingLeistungsart.Text = text2;
				Hauptformular.Units.Hauptformular.FHauptformular.PLeistungsartReiseziele.Visible = false;
				Hauptformular.Units.Hauptformular.FHauptformular.PMarketing2.Visible = true;
				Hauptformular.Units.Hauptformular.FHauptformular.LeistungsartDetail = false;
				Hauptformular.Units.Hauptformular.FHauptformular.ELeistungsart.Enabled = false;
			}
		}

		/// <summary>
		/// Forces the class constructor of the VerwaltungLeistungsarten unit type to run before
		/// this type is first used.
		/// </summary>
		static TVerwaltungLeistungsart()
		{
			RuntimeHelpers.RunClassConstructor(typeof(VerwaltungLeistungsarten.Units.VerwaltungLeistungsarten).TypeHandle);
		}

		/// <summary>
		/// Owner constructor that passes the owner on to TDataModule.
		/// </summary>
		public TVerwaltungLeistungsart(Component AOwner)
			: base(AOwner)
		{
		}

		/// <summary>
		/// CreateNew variant that forwards all its arguments to the matching base constructor.
		/// </summary>
		[TIdentifier("CreateNew")]
		public TVerwaltungLeistungsart(Component AOwner, [DefaultParameterValue(0)] int Dummy, [In][DefaultParameterValue(default(TCreateNewDataModule))] TCreateNewDataModule ACreateNew)
			: base(AOwner, Dummy, ACreateNew)
		{
		}

		/// <summary>
		/// Class-reference metadata for this type. Instance is the shared metadata object, and its
		/// constructor records TVerwaltungLeistungsart as the type it stands for.
		/// </summary>
		public new class Meta : TDataModule.Meta
		{
			public static new Meta Instance = new Meta();

			public Meta()
			{
				FInstanceTypeHandle = typeof(TVerwaltungLeistungsart).TypeHandle;
			}
		}
	}
}
