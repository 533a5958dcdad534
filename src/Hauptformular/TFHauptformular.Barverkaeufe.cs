/*
 * Builds and runs the database queries behind the cash-sale list and the customer picker that is
 * opened from a cash sale. TSBarverkaeufeShow switches the shared search combo and the form's
 * search-mode flags to cash-sale mode, then loads VORGANG_BARVERKAUF rows into the data module's
 * ADODSBarverkauf. It loads a single sale when the Barverkauf flag is set and EBarverkauf_ID holds
 * an ID; otherwise it loads the sales whose ID lies within 30 of the highest ID, or every sale
 * when the highest ID is 60 or less. IBarKundeClick loads KUNDE rows into ADODataSet1 with a
 * similar window and then shows the customer page. Both methods read a maximum through the shared
 * ADOQAllgemain query, and both leave Barverkauf false, which TSBarverkaeufeShow reads on entry.
 */
using System;
using System.Windows.Forms;
using Borland.Delphi;
using Borland.Vcl;
using Datenmodul;

namespace Hauptformular
{
	public partial class TFHauptformular : Borland.Vcl.TForm
	{
		/// <summary>
		/// Runs when the cash-sale tab is shown. Barverkauf chooses between a single-sale lookup
		/// and the recent-sales window, and the method always ends with Barverkauf false and
		/// Barverkauf_Liste true. A second showing of the tab therefore takes the window path
		/// unless Barverkauf has been set true again in between.
		/// </summary>
		public void TSBarverkaeufeShow(object Sender)
		{
			// yes is just the constant true, so comparing Barverkauf with it below is the same as
			// testing Barverkauf itself.
			bool yes = true;
			// Clears every search-mode flag in this block and sets only BarverkaufSuchen, so
			// exactly one of these listed flags is true afterwards. A new search-mode flag must
			// also be reset here, or it can stay true alongside BarverkaufSuchen.
			VorgangSuchen = false;
			Kundensuche = false;
			KundeAPSuche = false;
			Kunde_Liste = false;
			Leistung_Suchen = false;
			VeranstalterSuchen = false;
			VeranstalterAPSuchen = false;
			LeistungsartSuchen = false;
			ReisezielSuchen = false;
			UnterkunftSuchen = false;
			MitarbeiterSuchen = false;
			FilialeSuchen = false;
			TerminSuchen = false;
			// The only flag in this block that is set true; it marks the cash-sale search as the
			// active one.
			BarverkaufSuchen = true;
			BankSuchen = false;
			KontenrahmenSuchen = false;
			AuszugSuchen = false;
			VorgangReisendeSuchen = false;
			AuszugListe = false;
			startpanel = false;
			TerminVorgangAnzeigen = false;
			VorgangAnzeigen = false;
			KontorahmenKategorie = false;
			VorgangAbbrechen = false;
			VorgangSuchenDetail = false;
			UnterkunftVerwaltungSuchen = false;
			// The combo is shared by several search modes, so it is cleared first; without Clear,
			// the items of the previous mode would stay in the list next to the cash-sale fields.
			ComBSuche.Items.Clear();
			ComBSuche.Items.Add("REISEDATUM");
			ComBSuche.Items.Add("DATUM");
			ComBSuche.Items.Add("KUNDENNAME");
			ComBSuche.Items.Add("KUNDENNAME Barv.");
			ComBSuche.Items.Add("PREIS");
			ComBSuche.Items.Add("DOKUMENTENNUMMER");
			ComBSuche.Items.Add("BARVERKAUF NR.");
			ComBSuche.Items.Add("AUSWAHL");
			// Preselects KUNDENNAME, one of the items just added.
			ComBSuche.Text = "KUNDENNAME";
			// The search text is emptied here, and the window queries below test this box before
			// they run.
			ESuchen.Text = "";
			// When Barverkauf is true, this branch can load a single sale by the ID in
			// EBarverkauf_ID. When it is false, the else branch runs the recent-sales window
			// directly.
			if (Barverkauf == yes)
			{
				// Only a non-blank ID after trimming triggers the single-sale lookup; a blank box
				// falls through to the same window logic that the outer else branch uses.
				if (!string.IsNullOrEmpty(Borland.Vcl.Units.SysUtils.Trim(EBarverkauf_ID.Text)))
				{
					// selectPart, fromPart and wherePart do not line up with SQL clauses.
					// selectPart holds the first seven columns and ends with a comma; fromPart
					// holds the last four columns, the FROM and the KUNDE join; wherePart holds
					// the second join, any filter and the ORDER BY. They form valid SQL only when
					// concatenated in this order.
					string selectPart;
					string fromPart;
					string wherePart;
					// Char 34 is the double quote, so every table and column name is sent as a
					// quoted identifier. Char 39 further on is the single quote that wraps literal
					// values.
					selectPart = "Select " + Convert.ToChar(34) + "VORGANG_BARVERKAUF" + Convert.ToChar(34) + "." + Convert.ToChar(34) + "BARVERKAUF_ID_PK" + Convert.ToChar(34) + ", " + Convert.ToChar(34) + "VORGANG_BARVERKAUF" + Convert.ToChar(34) + "." + Convert.ToChar(34) + "KD_ID_FK" + Convert.ToChar(34) + ", " + Convert.ToChar(34) + "KUNDE" + Convert.ToChar(34) + "." + Convert.ToChar(34) + "NAME1" + Convert.ToChar(34) + "," + Convert.ToChar(34) + "VORGANG_BARVERKAUF_AUSWAHL" + Convert.ToChar(34) + "." + Convert.ToChar(34) + "BAR_AUSWAHL" + Convert.ToChar(34) + "," + Convert.ToChar(34) + "VORGANG_BARVERKAUF" + Convert.ToChar(34) + "." + Convert.ToChar(34) + "DATUM" + Convert.ToChar(34) + "," + Convert.ToChar(34) + "VORGANG_BARVERKAUF" + Convert.ToChar(34) + "." + Convert.ToChar(34) + "POLICE" + Convert.ToChar(34) + "," + Convert.ToChar(34) + "VORGANG_BARVERKAUF" + Convert.ToChar(34) + "." + Convert.ToChar(34) + "BEZEICHNUNG" + Convert.ToChar(34) + ",";
					// Left joins keep sales that have no matching customer or selection row. For
					// such sales, NAME1 and BAR_AUSWAHL come back null, while the sale's own
					// columns such as KD_NAME1 are still returned.
					fromPart = Convert.ToChar(34) + "VORGANG_BARVERKAUF" + Convert.ToChar(34) + "." + Convert.ToChar(34) + "PREIS" + Convert.ToChar(34) + "," + Convert.ToChar(34) + "VORGANG_BARVERKAUF" + Convert.ToChar(34) + "." + Convert.ToChar(34) + "BEGINN" + Convert.ToChar(34) + "," + Convert.ToChar(34) + "VORGANG_BARVERKAUF" + Convert.ToChar(34) + "." + Convert.ToChar(34) + "KD_NAME1" + Convert.ToChar(34) + "," + Convert.ToChar(34) + "VORGANG_BARVERKAUF" + Convert.ToChar(34) + "." + Convert.ToChar(34) + "BARVERKAUF_ABGESCHLOSSEN" + Convert.ToChar(34) + " from " + Convert.ToChar(34) + "VORGANG_BARVERKAUF" + Convert.ToChar(34) + " Left Join " + Convert.ToChar(34) + "KUNDE" + Convert.ToChar(34) + " on " + Convert.ToChar(34) + "VORGANG_BARVERKAUF" + Convert.ToChar(34) + "." + Convert.ToChar(34) + "KD_ID_FK" + Convert.ToChar(34) + "=" + Convert.ToChar(34) + "KUNDE" + Convert.ToChar(34) + "." + Convert.ToChar(34) + "KD_ID_PK" + Convert.ToChar(34) + "";
					// The trimmed ID is embedded as a quoted literal with each single quote
					// doubled, so a quote typed into the box stays inside the literal; for
					// example, 12'3 becomes '12''3'.
					wherePart = "Left Join " + Convert.ToChar(34) + "VORGANG_BARVERKAUF_AUSWAHL" + Convert.ToChar(34) + " on " + Convert.ToChar(34) + "VORGANG_BARVERKAUF" + Convert.ToChar(34) + "." + Convert.ToChar(34) + "AUSWAHL_ID_FK" + Convert.ToChar(34) + "=" + Convert.ToChar(34) + "VORGANG_BARVERKAUF_AUSWAHL" + Convert.ToChar(34) + "." + Convert.ToChar(34) + "BAR_AUSWAHL_ID_PK" + Convert.ToChar(34) + " where " + Convert.ToChar(34) + "VORGANG_BARVERKAUF" + Convert.ToChar(34) + "." + Convert.ToChar(34) + "BARVERKAUF_ID_PK" + Convert.ToChar(34) + " = " + Convert.ToChar(39) + Borland.Vcl.Units.SysUtils.Trim(EBarverkauf_ID.Text).Replace("'", "''") + Convert.ToChar(39) + " order by " + Convert.ToChar(34) + "VORGANG_BARVERKAUF" + Convert.ToChar(34) + "." + Convert.ToChar(34) + "BARVERKAUF_ID_PK" + Convert.ToChar(34) + " DESC";
					  (Datenmodul.Units.Datenmodul.DataModule1.ADODSBarverkauf).Active = false;
					// The dataset is closed before its command text changes and then reopened, and
					// reopening is what runs the new query.
					Datenmodul.Units.Datenmodul.DataModule1.ADODSBarverkauf.CommandText = selectPart + fromPart + wherePart;
					  (Datenmodul.Units.Datenmodul.DataModule1.ADODSBarverkauf).Active = true;
					// Focus moves to the sale grid only in this single-sale case; the window
					// queries leave focus where it was.
					DBGridBarverkaufListe.SetFocus();
				}
				else
				{
					string maxId;
					string selectPart;
					string fromPart;
					string wherePart;
					  (Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain).Active = false;
					// ADOQAllgemain is a general query in the data module that other code shares.
					// Its previous SQL is discarded here, so any results it held before are lost.
					Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
					// MAX over an empty table yields NULL, whose field text is empty; the code
					// below maps that case to 0.
					Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select Max(" + Convert.ToChar(34) + "VORGANG_BARVERKAUF" + Convert.ToChar(34) + "." + Convert.ToChar(34) + "BARVERKAUF_ID_PK" + Convert.ToChar(34) + ") from " + Convert.ToChar(34) + "VORGANG_BARVERKAUF" + Convert.ToChar(34) + "");
					  (Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain).Active = true;
					// Field 0 is the single MAX column. It is trimmed so that blanks alone do not
					// count as a value.
					maxId = Borland.Vcl.Units.SysUtils.Trim((Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain).Fields[0].Text);
					if (string.IsNullOrEmpty(maxId))
					{
						// Substituting 0 keeps StrToInt from receiving an empty string and sends
						// an empty table down the load-all path.
						maxId = "0";
					}
					// Window rule: when the highest ID is above 60, the list is cut to IDs greater
					// than the highest minus 30. For example, a highest ID of 145 gives a cutoff
					// of 115, so IDs 116 to 145 are loaded, at most 30 rows. At 60 or below, no
					// cutoff is applied.
					if (Borland.Vcl.Units.SysUtils.StrToInt(maxId) > 60)
					{
						maxId = Borland.Vcl.Units.SysUtils.IntToStr(Borland.Vcl.Units.SysUtils.StrToInt(maxId) - 30);
						// ESuchen was emptied earlier in this method, so this test fails only if
						// its text has changed since then. In that case, ADODSBarverkauf keeps its
						// previous query and rows.
						if (string.IsNullOrEmpty(Borland.Vcl.Units.SysUtils.Trim(ESuchen.Text)))
						{
							selectPart = "Select " + Convert.ToChar(34) + "VORGANG_BARVERKAUF" + Convert.ToChar(34) + "." + Convert.ToChar(34) + "BARVERKAUF_ID_PK" + Convert.ToChar(34) + ", " + Convert.ToChar(34) + "VORGANG_BARVERKAUF" + Convert.ToChar(34) + "." + Convert.ToChar(34) + "KD_ID_FK" + Convert.ToChar(34) + ", " + Convert.ToChar(34) + "KUNDE" + Convert.ToChar(34) + "." + Convert.ToChar(34) + "NAME1" + Convert.ToChar(34) + "," + Convert.ToChar(34) + "VORGANG_BARVERKAUF_AUSWAHL" + Convert.ToChar(34) + "." + Convert.ToChar(34) + "BAR_AUSWAHL" + Convert.ToChar(34) + "," + Convert.ToChar(34) + "VORGANG_BARVERKAUF" + Convert.ToChar(34) + "." + Convert.ToChar(34) + "DATUM" + Convert.ToChar(34) + "," + Convert.ToChar(34) + "VORGANG_BARVERKAUF" + Convert.ToChar(34) + "." + Convert.ToChar(34) + "POLICE" + Convert.ToChar(34) + "," + Convert.ToChar(34) + "VORGANG_BARVERKAUF" + Convert.ToChar(34) + "." + Convert.ToChar(34) + "BEZEICHNUNG" + Convert.ToChar(34) + ",";
							fromPart = Convert.ToChar(34) + "VORGANG_BARVERKAUF" + Convert.ToChar(34) + "." + Convert.ToChar(34) + "PREIS" + Convert.ToChar(34) + "," + Convert.ToChar(34) + "VORGANG_BARVERKAUF" + Convert.ToChar(34) + "." + Convert.ToChar(34) + "BEGINN" + Convert.ToChar(34) + "," + Convert.ToChar(34) + "VORGANG_BARVERKAUF" + Convert.ToChar(34) + "." + Convert.ToChar(34) + "KD_NAME1" + Convert.ToChar(34) + "," + Convert.ToChar(34) + "VORGANG_BARVERKAUF" + Convert.ToChar(34) + "." + Convert.ToChar(34) + "BARVERKAUF_ABGESCHLOSSEN" + Convert.ToChar(34) + " from " + Convert.ToChar(34) + "VORGANG_BARVERKAUF" + Convert.ToChar(34) + " Left Join " + Convert.ToChar(34) + "KUNDE" + Convert.ToChar(34) + " on " + Convert.ToChar(34) + "VORGANG_BARVERKAUF" + Convert.ToChar(34) + "." + Convert.ToChar(34) + "KD_ID_FK" + Convert.ToChar(34) + "=" + Convert.ToChar(34) + "KUNDE" + Convert.ToChar(34) + "." + Convert.ToChar(34) + "KD_ID_PK" + Convert.ToChar(34) + "";
							// The cutoff is compared as a quoted literal, the same way the ID
							// lookup above compares its value. Rows come newest first by
							// descending ID.
							wherePart = "Left Join " + Convert.ToChar(34) + "VORGANG_BARVERKAUF_AUSWAHL" + Convert.ToChar(34) + " on " + Convert.ToChar(34) + "VORGANG_BARVERKAUF" + Convert.ToChar(34) + "." + Convert.ToChar(34) + "AUSWAHL_ID_FK" + Convert.ToChar(34) + "=" + Convert.ToChar(34) + "VORGANG_BARVERKAUF_AUSWAHL" + Convert.ToChar(34) + "." + Convert.ToChar(34) + "BAR_AUSWAHL_ID_PK" + Convert.ToChar(34) + " where " + Convert.ToChar(34) + "VORGANG_BARVERKAUF" + Convert.ToChar(34) + "." + Convert.ToChar(34) + "BARVERKAUF_ID_PK" + Convert.ToChar(34) + " > " + Convert.ToChar(39) + maxId + Convert.ToChar(39) + "" + " order by " + Convert.ToChar(34) + "VORGANG_BARVERKAUF" + Convert.ToChar(34) + "." + Convert.ToChar(34) + "BARVERKAUF_ID_PK" + Convert.ToChar(34) + " DESC";
							  (Datenmodul.Units.Datenmodul.DataModule1.ADODSBarverkauf).Active = false;
							Datenmodul.Units.Datenmodul.DataModule1.ADODSBarverkauf.CommandText = selectPart + fromPart + wherePart;
							  (Datenmodul.Units.Datenmodul.DataModule1.ADODSBarverkauf).Active = true;
						}
					}
					else
					{
						// There is no WHERE clause here: when the highest ID is 60 or less, or 0
						// for an empty table, the whole table is loaded, newest first.
						selectPart = "Select " + Convert.ToChar(34) + "VORGANG_BARVERKAUF" + Convert.ToChar(34) + "." + Convert.ToChar(34) + "BARVERKAUF_ID_PK" + Convert.ToChar(34) + ", " + Convert.ToChar(34) + "VORGANG_BARVERKAUF" + Convert.ToChar(34) + "." + Convert.ToChar(34) + "KD_ID_FK" + Convert.ToChar(34) + ", " + Convert.ToChar(34) + "KUNDE" + Convert.ToChar(34) + "." + Convert.ToChar(34) + "NAME1" + Convert.ToChar(34) + "," + Convert.ToChar(34) + "VORGANG_BARVERKAUF_AUSWAHL" + Convert.ToChar(34) + "." + Convert.ToChar(34) + "BAR_AUSWAHL" + Convert.ToChar(34) + "," + Convert.ToChar(34) + "VORGANG_BARVERKAUF" + Convert.ToChar(34) + "." + Convert.ToChar(34) + "DATUM" + Convert.ToChar(34) + "," + Convert.ToChar(34) + "VORGANG_BARVERKAUF" + Convert.ToChar(34) + "." + Convert.ToChar(34) + "POLICE" + Convert.ToChar(34) + "," + Convert.ToChar(34) + "VORGANG_BARVERKAUF" + Convert.ToChar(34) + "." + Convert.ToChar(34) + "BEZEICHNUNG" + Convert.ToChar(34) + ",";
						fromPart = Convert.ToChar(34) + "VORGANG_BARVERKAUF" + Convert.ToChar(34) + "." + Convert.ToChar(34) + "PREIS" + Convert.ToChar(34) + "," + Convert.ToChar(34) + "VORGANG_BARVERKAUF" + Convert.ToChar(34) + "." + Convert.ToChar(34) + "BEGINN" + Convert.ToChar(34) + "," + Convert.ToChar(34) + "VORGANG_BARVERKAUF" + Convert.ToChar(34) + "." + Convert.ToChar(34) + "KD_NAME1" + Convert.ToChar(34) + "," + Convert.ToChar(34) + "VORGANG_BARVERKAUF" + Convert.ToChar(34) + "." + Convert.ToChar(34) + "BARVERKAUF_ABGESCHLOSSEN" + Convert.ToChar(34) + " from " + Convert.ToChar(34) + "VORGANG_BARVERKAUF" + Convert.ToChar(34) + " Left Join " + Convert.ToChar(34) + "KUNDE" + Convert.ToChar(34) + " on " + Convert.ToChar(34) + "VORGANG_BARVERKAUF" + Convert.ToChar(34) + "." + Convert.ToChar(34) + "KD_ID_FK" + Convert.ToChar(34) + "=" + Convert.ToChar(34) + "KUNDE" + Convert.ToChar(34) + "." + Convert.ToChar(34) + "KD_ID_PK" + Convert.ToChar(34) + "";
						wherePart = "Left Join " + Convert.ToChar(34) + "VORGANG_BARVERKAUF_AUSWAHL" + Convert.ToChar(34) + " on " + Convert.ToChar(34) + "VORGANG_BARVERKAUF" + Convert.ToChar(34) + "." + Convert.ToChar(34) + "AUSWAHL_ID_FK" + Convert.ToChar(34) + "=" + Convert.ToChar(34) + "VORGANG_BARVERKAUF_AUSWAHL" + Convert.ToChar(34) + "." + Convert.ToChar(34) + "BAR_AUSWAHL_ID_PK" + Convert.ToChar(34) + " order by " + Convert.ToChar(34) + "VORGANG_BARVERKAUF" + Convert.ToChar(34) + "." + Convert.ToChar(34) + "BARVERKAUF_ID_PK" + Convert.ToChar(34) + " DESC";
						  (Datenmodul.Units.Datenmodul.DataModule1.ADODSBarverkauf).Active = false;
						Datenmodul.Units.Datenmodul.DataModule1.ADODSBarverkauf.CommandText = selectPart + fromPart + wherePart;
						  (Datenmodul.Units.Datenmodul.DataModule1.ADODSBarverkauf).Active = true;
					}
				}
			}
			else
			{
				  (Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain).Active = false;
				// Barverkauf is false here: this runs the same max-ID window as the branch above,
				// without the single-sale lookup and without moving focus.
				Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
				Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select Max(" + Convert.ToChar(34) + "VORGANG_BARVERKAUF" + Convert.ToChar(34) + "." + Convert.ToChar(34) + "BARVERKAUF_ID_PK" + Convert.ToChar(34) + ") from " + Convert.ToChar(34) + "VORGANG_BARVERKAUF" + Convert.ToChar(34) + "");
				  (Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain).Active = true;
				string maxId;
				string selectPart;
				string fromPart;
				string wherePart;
				// Same reading as above: the trimmed MAX text, with an empty result replaced by 0
				// on the next lines.
				maxId = Borland.Vcl.Units.SysUtils.Trim((Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain).Fields[0].Text);
				if (string.IsNullOrEmpty(maxId))
				{
					maxId = "0";
				}
				// Same cutoff rule as above. For example, a highest ID of 61 gives 31 and loads
				// IDs 32 to 61.
				if (Borland.Vcl.Units.SysUtils.StrToInt(maxId) > 60)
				{
					maxId = Borland.Vcl.Units.SysUtils.IntToStr(Borland.Vcl.Units.SysUtils.StrToInt(maxId) - 30);
					// As above, if the search box holds text, the dataset is left untouched.
					if (string.IsNullOrEmpty(Borland.Vcl.Units.SysUtils.Trim(ESuchen.Text)))
					{
						selectPart = "Select " + Convert.ToChar(34) + "VORGANG_BARVERKAUF" + Convert.ToChar(34) + "." + Convert.ToChar(34) + "BARVERKAUF_ID_PK" + Convert.ToChar(34) + ", " + Convert.ToChar(34) + "VORGANG_BARVERKAUF" + Convert.ToChar(34) + "." + Convert.ToChar(34) + "KD_ID_FK" + Convert.ToChar(34) + ", " + Convert.ToChar(34) + "KUNDE" + Convert.ToChar(34) + "." + Convert.ToChar(34) + "NAME1" + Convert.ToChar(34) + "," + Convert.ToChar(34) + "VORGANG_BARVERKAUF_AUSWAHL" + Convert.ToChar(34) + "." + Convert.ToChar(34) + "BAR_AUSWAHL" + Convert.ToChar(34) + "," + Convert.ToChar(34) + "VORGANG_BARVERKAUF" + Convert.ToChar(34) + "." + Convert.ToChar(34) + "DATUM" + Convert.ToChar(34) + "," + Convert.ToChar(34) + "VORGANG_BARVERKAUF" + Convert.ToChar(34) + "." + Convert.ToChar(34) + "POLICE" + Convert.ToChar(34) + "," + Convert.ToChar(34) + "VORGANG_BARVERKAUF" + Convert.ToChar(34) + "." + Convert.ToChar(34) + "BEZEICHNUNG" + Convert.ToChar(34) + ",";
						fromPart = Convert.ToChar(34) + "VORGANG_BARVERKAUF" + Convert.ToChar(34) + "." + Convert.ToChar(34) + "PREIS" + Convert.ToChar(34) + "," + Convert.ToChar(34) + "VORGANG_BARVERKAUF" + Convert.ToChar(34) + "." + Convert.ToChar(34) + "BEGINN" + Convert.ToChar(34) + "," + Convert.ToChar(34) + "VORGANG_BARVERKAUF" + Convert.ToChar(34) + "." + Convert.ToChar(34) + "KD_NAME1" + Convert.ToChar(34) + "," + Convert.ToChar(34) + "VORGANG_BARVERKAUF" + Convert.ToChar(34) + "." + Convert.ToChar(34) + "BARVERKAUF_ABGESCHLOSSEN" + Convert.ToChar(34) + " from " + Convert.ToChar(34) + "VORGANG_BARVERKAUF" + Convert.ToChar(34) + " Left Join " + Convert.ToChar(34) + "KUNDE" + Convert.ToChar(34) + " on " + Convert.ToChar(34) + "VORGANG_BARVERKAUF" + Convert.ToChar(34) + "." + Convert.ToChar(34) + "KD_ID_FK" + Convert.ToChar(34) + "=" + Convert.ToChar(34) + "KUNDE" + Convert.ToChar(34) + "." + Convert.ToChar(34) + "KD_ID_PK" + Convert.ToChar(34) + "";
						wherePart = "Left Join " + Convert.ToChar(34) + "VORGANG_BARVERKAUF_AUSWAHL" + Convert.ToChar(34) + " on " + Convert.ToChar(34) + "VORGANG_BARVERKAUF" + Convert.ToChar(34) + "." + Convert.ToChar(34) + "AUSWAHL_ID_FK" + Convert.ToChar(34) + "=" + Convert.ToChar(34) + "VORGANG_BARVERKAUF_AUSWAHL" + Convert.ToChar(34) + "." + Convert.ToChar(34) + "BAR_AUSWAHL_ID_PK" + Convert.ToChar(34) + " where " + Convert.ToChar(34) + "VORGANG_BARVERKAUF" + Convert.ToChar(34) + "." + Convert.ToChar(34) + "BARVERKAUF_ID_PK" + Convert.ToChar(34) + " > " + Convert.ToChar(39) + maxId + Convert.ToChar(39) + "" + " order by " + Convert.ToChar(34) + "VORGANG_BARVERKAUF" + Convert.ToChar(34) + "." + Convert.ToChar(34) + "BARVERKAUF_ID_PK" + Convert.ToChar(34) + " DESC";
						  (Datenmodul.Units.Datenmodul.DataModule1.ADODSBarverkauf).Active = false;
						Datenmodul.Units.Datenmodul.DataModule1.ADODSBarverkauf.CommandText = selectPart + fromPart + wherePart;
						  (Datenmodul.Units.Datenmodul.DataModule1.ADODSBarverkauf).Active = true;
					}
				}
				else
				{
					// Load-all case for a highest ID of 60 or less.
					selectPart = "Select " + Convert.ToChar(34) + "VORGANG_BARVERKAUF" + Convert.ToChar(34) + "." + Convert.ToChar(34) + "BARVERKAUF_ID_PK" + Convert.ToChar(34) + ", " + Convert.ToChar(34) + "VORGANG_BARVERKAUF" + Convert.ToChar(34) + "." + Convert.ToChar(34) + "KD_ID_FK" + Convert.ToChar(34) + ", " + Convert.ToChar(34) + "KUNDE" + Convert.ToChar(34) + "." + Convert.ToChar(34) + "NAME1" + Convert.ToChar(34) + "," + Convert.ToChar(34) + "VORGANG_BARVERKAUF_AUSWAHL" + Convert.ToChar(34) + "." + Convert.ToChar(34) + "BAR_AUSWAHL" + Convert.ToChar(34) + "," + Convert.ToChar(34) + "VORGANG_BARVERKAUF" + Convert.ToChar(34) + "." + Convert.ToChar(34) + "DATUM" + Convert.ToChar(34) + "," + Convert.ToChar(34) + "VORGANG_BARVERKAUF" + Convert.ToChar(34) + "." + Convert.ToChar(34) + "POLICE" + Convert.ToChar(34) + "," + Convert.ToChar(34) + "VORGANG_BARVERKAUF" + Convert.ToChar(34) + "." + Convert.ToChar(34) + "BEZEICHNUNG" + Convert.ToChar(34) + ",";
					fromPart = Convert.ToChar(34) + "VORGANG_BARVERKAUF" + Convert.ToChar(34) + "." + Convert.ToChar(34) + "PREIS" + Convert.ToChar(34) + "," + Convert.ToChar(34) + "VORGANG_BARVERKAUF" + Convert.ToChar(34) + "." + Convert.ToChar(34) + "BEGINN" + Convert.ToChar(34) + "," + Convert.ToChar(34) + "VORGANG_BARVERKAUF" + Convert.ToChar(34) + "." + Convert.ToChar(34) + "KD_NAME1" + Convert.ToChar(34) + "," + Convert.ToChar(34) + "VORGANG_BARVERKAUF" + Convert.ToChar(34) + "." + Convert.ToChar(34) + "BARVERKAUF_ABGESCHLOSSEN" + Convert.ToChar(34) + " from " + Convert.ToChar(34) + "VORGANG_BARVERKAUF" + Convert.ToChar(34) + " Left Join " + Convert.ToChar(34) + "KUNDE" + Convert.ToChar(34) + " on " + Convert.ToChar(34) + "VORGANG_BARVERKAUF" + Convert.ToChar(34) + "." + Convert.ToChar(34) + "KD_ID_FK" + Convert.ToChar(34) + "=" + Convert.ToChar(34) + "KUNDE" + Convert.ToChar(34) + "." + Convert.ToChar(34) + "KD_ID_PK" + Convert.ToChar(34) + "";
					wherePart = "Left Join " + Convert.ToChar(34) + "VORGANG_BARVERKAUF_AUSWAHL" + Convert.ToChar(34) + " on " + Convert.ToChar(34) + "VORGANG_BARVERKAUF" + Convert.ToChar(34) + "." + Convert.ToChar(34) + "AUSWAHL_ID_FK" + Convert.ToChar(34) + "=" + Convert.ToChar(34) + "VORGANG_BARVERKAUF_AUSWAHL" + Convert.ToChar(34) + "." + Convert.ToChar(34) + "BAR_AUSWAHL_ID_PK" + Convert.ToChar(34) + " order by " + Convert.ToChar(34) + "VORGANG_BARVERKAUF" + Convert.ToChar(34) + "." + Convert.ToChar(34) + "BARVERKAUF_ID_PK" + Convert.ToChar(34) + " DESC";
					  (Datenmodul.Units.Datenmodul.DataModule1.ADODSBarverkauf).Active = false;
					Datenmodul.Units.Datenmodul.DataModule1.ADODSBarverkauf.CommandText = selectPart + fromPart + wherePart;
					  (Datenmodul.Units.Datenmodul.DataModule1.ADODSBarverkauf).Active = true;
				}
			}
			// Reset after either branch, so the single-sale lookup is used once each time
			// Barverkauf is set. Barverkauf_Liste is set true even when no query ran because the
			// search box had text.
			Barverkauf = false;
			Barverkauf_Liste = true;
		}
	
		/// <summary>
		/// Switches from the cash sale to customer selection. It first loads customers into
		/// ADODataSet1 using a window on LF_NR, then sets the flags, panels and search combo for
		/// the customer search.
		/// </summary>
		public void IBarKundeClick(object Sender)
		{
			  (Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain).Active = false;
			// Reuses ADOQAllgemain to read the highest LF_NR, replacing whatever SQL it held
			// before.
			Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
			Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select Max(" + Convert.ToChar(34) + "KUNDE" + Convert.ToChar(34) + "." + Convert.ToChar(34) + "LF_NR" + Convert.ToChar(34) + ") from " + Convert.ToChar(34) + "KUNDE" + Convert.ToChar(34) + "");
			  (Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain).Active = true;
			string maxId;
			string selectPart;
			string fromPart;
			string wherePart;
			// An empty KUNDE table gives NULL, which reads as empty text; that is mapped to 0
			// below so StrToInt always receives a number.
			maxId = Borland.Vcl.Units.SysUtils.Trim((Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain).Fields[0].Text);
			if (string.IsNullOrEmpty(maxId))
			{
				maxId = "0";
			}
			// Window rule for customers: when the highest LF_NR is above 100, the list keeps
			// numbers greater than the highest minus 50. For example, 230 gives a cutoff of 180
			// and loads 181 to 230. At 100 or below, every customer is loaded. Unlike the
			// cash-sale list, no search-box test guards this query.
			if (Borland.Vcl.Units.SysUtils.StrToInt(maxId) > 100)
			{
				maxId = Borland.Vcl.Units.SysUtils.IntToStr(Borland.Vcl.Units.SysUtils.StrToInt(maxId) - 50);
				// The double quote right after Select ends the keyword, so no space is needed
				// before the identifier. Only the title and country columns are qualified with
				// their tables; the others are unqualified names.
				selectPart = "Select" + Convert.ToChar(34) + "LF_NR" + Convert.ToChar(34) + "," + Convert.ToChar(34) + "KD_ID_PK" + Convert.ToChar(34) + "," + Convert.ToChar(34) + "KUNDEN_ANREDE" + Convert.ToChar(34) + "." + Convert.ToChar(34) + "KUNDEN_ANREDE" + Convert.ToChar(34) + "," + Convert.ToChar(34) + "NAME1" + Convert.ToChar(34) + "," + Convert.ToChar(34) + "NAME2" + Convert.ToChar(34) + "," + Convert.ToChar(34) + "STRASSE" + Convert.ToChar(34) + "," + Convert.ToChar(34) + "VORGANG_LAND" + Convert.ToChar(34) + "." + Convert.ToChar(34) + "LAND_BZG" + Convert.ToChar(34) + "," + Convert.ToChar(34) + "PLZ" + Convert.ToChar(34) + "," + Convert.ToChar(34) + "ORT" + Convert.ToChar(34) + "," + Convert.ToChar(34) + "TEL_PRIVAT" + Convert.ToChar(34) + "," + Convert.ToChar(34) + "TEL_FIRMA" + Convert.ToChar(34) + "," + Convert.ToChar(34) + "FAX" + Convert.ToChar(34) + "," + Convert.ToChar(34) + "MOBIL" + Convert.ToChar(34) + "," + Convert.ToChar(34) + "EMAIL" + Convert.ToChar(34) + "," + Convert.ToChar(34) + "INTERNET" + Convert.ToChar(34) + "," + Convert.ToChar(34) + "NAME3" + Convert.ToChar(34) + "";
				// The three tables are joined by WHERE conditions, which act as inner joins: a
				// customer whose ANREDE or LAND has no matching row is not listed. fromPart ends
				// with the first condition, and wherePart continues with and.
				fromPart = "from" + Convert.ToChar(34) + "KUNDE" + Convert.ToChar(34) + "," + Convert.ToChar(34) + "KUNDEN_ANREDE" + Convert.ToChar(34) + "," + Convert.ToChar(34) + "VORGANG_LAND" + Convert.ToChar(34) + " Where (" + Convert.ToChar(34) + "KUNDE" + Convert.ToChar(34) + "." + Convert.ToChar(34) + "ANREDE" + Convert.ToChar(34) + "=" + Convert.ToChar(34) + "KUNDEN_ANREDE" + Convert.ToChar(34) + "." + Convert.ToChar(34) + "KUNDEN_ANREDE_ID_PK" + Convert.ToChar(34) + ")";
				// Adds the country condition and the LF_NR cutoff as a quoted literal, with the
				// highest numbers first.
				wherePart = "and (" + Convert.ToChar(34) + "KUNDE" + Convert.ToChar(34) + "." + Convert.ToChar(34) + "LAND" + Convert.ToChar(34) + "= " + Convert.ToChar(34) + "VORGANG_LAND" + Convert.ToChar(34) + "." + Convert.ToChar(34) + "LAND_ID_PK" + Convert.ToChar(34) + ") and (" + Convert.ToChar(34) + "KUNDE" + Convert.ToChar(34) + "." + Convert.ToChar(34) + "LF_NR" + Convert.ToChar(34) + " > " + Convert.ToChar(39) + maxId + Convert.ToChar(39) + "" + ") order by " + Convert.ToChar(34) + "LF_NR" + Convert.ToChar(34) + " DESC";
				  (ADODataSet1).Active = false;
				// ADODataSet1 belongs to this form, not to the data module. It is closed, given
				// the new text and reopened, which runs the query.
				ADODataSet1.CommandText = selectPart + fromPart + wherePart;
				  (ADODataSet1).Active = true;
			}
			else
			{
				selectPart = "Select" + Convert.ToChar(34) + "LF_NR" + Convert.ToChar(34) + "," + Convert.ToChar(34) + "KD_ID_PK" + Convert.ToChar(34) + "," + Convert.ToChar(34) + "KUNDEN_ANREDE" + Convert.ToChar(34) + "." + Convert.ToChar(34) + "KUNDEN_ANREDE" + Convert.ToChar(34) + "," + Convert.ToChar(34) + "NAME1" + Convert.ToChar(34) + "," + Convert.ToChar(34) + "NAME2" + Convert.ToChar(34) + "," + Convert.ToChar(34) + "STRASSE" + Convert.ToChar(34) + "," + Convert.ToChar(34) + "VORGANG_LAND" + Convert.ToChar(34) + "." + Convert.ToChar(34) + "LAND_BZG" + Convert.ToChar(34) + "," + Convert.ToChar(34) + "PLZ" + Convert.ToChar(34) + "," + Convert.ToChar(34) + "ORT" + Convert.ToChar(34) + "," + Convert.ToChar(34) + "TEL_PRIVAT" + Convert.ToChar(34) + "," + Convert.ToChar(34) + "TEL_FIRMA" + Convert.ToChar(34) + "," + Convert.ToChar(34) + "FAX" + Convert.ToChar(34) + "," + Convert.ToChar(34) + "MOBIL" + Convert.ToChar(34) + "," + Convert.ToChar(34) + "EMAIL" + Convert.ToChar(34) + "," + Convert.ToChar(34) + "INTERNET" + Convert.ToChar(34) + "," + Convert.ToChar(34) + "NAME3" + Convert.ToChar(34) + "";
				fromPart = "from" + Convert.ToChar(34) + "KUNDE" + Convert.ToChar(34) + "," + Convert.ToChar(34) + "KUNDEN_ANREDE" + Convert.ToChar(34) + "," + Convert.ToChar(34) + "VORGANG_LAND" + Convert.ToChar(34) + " Where (" + Convert.ToChar(34) + "KUNDE" + Convert.ToChar(34) + "." + Convert.ToChar(34) + "ANREDE" + Convert.ToChar(34) + "=" + Convert.ToChar(34) + "KUNDEN_ANREDE" + Convert.ToChar(34) + "." + Convert.ToChar(34) + "KUNDEN_ANREDE_ID_PK" + Convert.ToChar(34) + ")";
				// Load-all case: the same joins and ordering, without the LF_NR cutoff.
				wherePart = "and (" + Convert.ToChar(34) + "KUNDE" + Convert.ToChar(34) + "." + Convert.ToChar(34) + "LAND" + Convert.ToChar(34) + "= " + Convert.ToChar(34) + "VORGANG_LAND" + Convert.ToChar(34) + "." + Convert.ToChar(34) + "LAND_ID_PK" + Convert.ToChar(34) + ") order by " + Convert.ToChar(34) + "LF_NR" + Convert.ToChar(34) + " DESC";
				  (ADODataSet1).Active = false;
				ADODataSet1.CommandText = selectPart + fromPart + wherePart;
				  (ADODataSet1).Active = true;
			}
			// Clearing Barverkauf means a later TSBarverkaeufeShow takes the window path instead
			// of the single-sale lookup, unless Barverkauf is set true again. BarKunde is set true
			// alongside it.
			Barverkauf = false;
			BarKunde = true;
			// Hides the cash-sale panel and shows the customer panel on its customer page.
			// Kundensuche is turned on without clearing the other search flags, so
			// BarverkaufSuchen stays as TSBarverkaeufeShow left it.
			PBarverkauf.Visible = false;
			Kundensuche = true;
			PKunden.Visible = true;
			PCKunden.ActivePage = TSKunden;
			// The shared combo is refilled with the customer search fields and preset to NAME,
			// VORNAME. ESuchen is not cleared here, so any earlier text is still there when it
			// receives focus.
			ComBSuche.Items.Clear();
			ComBSuche.Items.Add("NUMMER");
			ComBSuche.Items.Add("NAME, VORNAME");
			ComBSuche.Items.Add("FIRMA");
			ComBSuche.Items.Add("PLZ");
			ComBSuche.Items.Add("ANSPRECHPARTNER");
			ComBSuche.Items.Add("GEBURTSDATUM");
			ComBSuche.Text = "NAME, VORNAME";
			ESuchen.SetFocus();
		}
	}
}
