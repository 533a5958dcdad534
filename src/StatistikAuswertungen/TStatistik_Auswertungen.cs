/*
 * Sets up the statistics screen of the main form. One method fills the report list for the chosen
 * main category, and the other lays out the parameter area for the chosen report. Both read the
 * current selection from list boxes on the global FHauptformular. They write captions, description
 * text, list contents and panel visibility directly back onto that form. Several branches load
 * choice lists through the shared query ADOQAllgemain on the global DataModule1: each closes it,
 * replaces its SQL, reopens it and copies one trimmed column row by row into a combo box.
 * StatistikAuswertungenAnzeigen matches the report names that StatistikHauptbereicheAnzeigen puts
 * into the report list, and the class itself keeps no state between calls.
 */
using System;
using Borland.Delphi;
using Borland.Vcl;
using System.ComponentModel;
using System.Windows.Forms;
using CrystalDecisions.Windows.Forms;
using CrystalDecisions.Shared;
using Borland.Delphi.Units;

namespace StatistikAuswertungen
{
	/// <summary>
	/// A data module that declares no fields of its own. Every value it reads or writes lives on
	/// FHauptformular or in ADOQAllgemain of DataModule1, so both of these globals must already
	/// exist whenever either method is called. Calling a method twice with the same selection gives
	/// the same screen, apart from list contents that come from the database at that moment.
	/// </summary>
	public class TStatistik_Auswertungen : Borland.Vcl.TDataModule
	{
		/// <summary>
		/// Rebuilds the report list and the right-hand parameter area for the main category
		/// selected in LBStatistikHauptkategorien. It does this with an if/else-if chain over the
		/// four category texts Vorgänge, Umsätze, Kunden and Kassen. A category text matching none
		/// of them changes nothing. The Umsätze branch also changes nothing unless the role is
		/// Administrator.
		/// </summary>
		public void StatistikHauptbereicheAnzeigen()
		{
			// ItemIndex is used as the index without a check, so a category must be selected when
			// this runs. string.CompareOrdinal returning 0 means the two strings are equal
			// character for character, with case and umlauts included. A list entry of "vorgänge"
			// or "Vorgänge " would therefore not enter this branch.
			if (string.CompareOrdinal(Hauptformular.Units.Hauptformular.FHauptformular.LBStatistikHauptkategorien.Items[Hauptformular.Units.Hauptformular.FHauptformular.LBStatistikHauptkategorien.ItemIndex], "Vorgänge") == 0)
			{
				// The report list and the description memo are cleared before new entries are
				// added. Without this, choosing Vorgänge twice in a row would leave 28 report
				// entries instead of 14, and each description line would pile up under the
				// previous one.
				Hauptformular.Units.Hauptformular.FHauptformular.LBStatistikAuswertungen.Items.Clear();
				Hauptformular.Units.Hauptformular.FHauptformular.MStatistikBeschreibung.Lines.Clear();
				// The order of these 14 Add calls is the display order, with Abreiseliste first.
				// Each text is compared exactly in StatistikAuswertungenAnzeigen, so renaming an
				// entry here also needs the same text changed in the matching comparison there.
				// Otherwise picking the renamed entry would reach no branch.
				Hauptformular.Units.Hauptformular.FHauptformular.LBStatistikAuswertungen.Items.Add("Abreiseliste");
				Hauptformular.Units.Hauptformular.FHauptformular.LBStatistikAuswertungen.Items.Add("Ankunftsliste");
				Hauptformular.Units.Hauptformular.FHauptformular.LBStatistikAuswertungen.Items.Add("Vorgänge nach Reisedatum");
				Hauptformular.Units.Hauptformular.FHauptformular.LBStatistikAuswertungen.Items.Add("Vorgänge nach Buchungsdatum und Reisedatum");
				Hauptformular.Units.Hauptformular.FHauptformular.LBStatistikAuswertungen.Items.Add("Vorgänge für Kunden");
				Hauptformular.Units.Hauptformular.FHauptformular.LBStatistikAuswertungen.Items.Add("Vorgänge Buchungsarten nach Reisedatum");
				Hauptformular.Units.Hauptformular.FHauptformular.LBStatistikAuswertungen.Items.Add("Vorgänge Buchungsarten nach Buchungsdatum");
				Hauptformular.Units.Hauptformular.FHauptformular.LBStatistikAuswertungen.Items.Add("Vorgänge Status nach Reisedatum");
				Hauptformular.Units.Hauptformular.FHauptformular.LBStatistikAuswertungen.Items.Add("Vorgänge Status nach Buchungsdatum");
				Hauptformular.Units.Hauptformular.FHauptformular.LBStatistikAuswertungen.Items.Add("Vorgänge Veranstalter nach Reisedatum");
				Hauptformular.Units.Hauptformular.FHauptformular.LBStatistikAuswertungen.Items.Add("Vorgänge Veranstalter nach Buchungsdatum");
				Hauptformular.Units.Hauptformular.FHauptformular.LBStatistikAuswertungen.Items.Add("Anzahl Vorgänge nach Buchungsdatum pro Mitarbeiter");
				Hauptformular.Units.Hauptformular.FHauptformular.LBStatistikAuswertungen.Items.Add("Anzahl Vorgänge nach Reisedatum pro Mitarbeiter");
				Hauptformular.Units.Hauptformular.FHauptformular.LBStatistikAuswertungen.Items.Add("Zahlungsein/ausgänge Vorgänge nach Buchungsdatum und Reisedatum");
				// The description and the group box caption are preset for Abreiseliste, the first
				// entry, although nothing here selects an entry in the report list. The right-hand
				// side therefore shows the departure list setup until the user picks a report and
				// StatistikAuswertungenAnzeigen replaces it.
				Hauptformular.Units.Hauptformular.FHauptformular.MStatistikBeschreibung.Lines.Add("Beschreibung für Abreiseliste folgt!");
				Hauptformular.Units.Hauptformular.FHauptformular.GBStatistikParameterAuswertungen.Caption = "Parameter Abreiseliste";
				// Of the six parameter panels switched here, only the departure/arrival panel is
				// left visible. This matches the panel choice of the Abreiseliste branch in
				// StatistikAuswertungenAnzeigen. That branch additionally hides the employee and
				// date controls, which this branch leaves as they were.
				Hauptformular.Units.Hauptformular.FHauptformular.PParameterStatistikKontenblatt.Visible = false;
				Hauptformular.Units.Hauptformular.FHauptformular.PStatistikParameterAbreiseliste_Ankunftsliste.Visible = true;
				Hauptformular.Units.Hauptformular.FHauptformular.PStatistikVorgaengeBuchungsReisedatum.Visible = false;
				Hauptformular.Units.Hauptformular.FHauptformular.PParameterMitKunden.Visible = false;
				Hauptformular.Units.Hauptformular.FHauptformular.PStatistikParameterBuchungsarten.Visible = false;
				Hauptformular.Units.Hauptformular.FHauptformular.PStatistikParameterVeranstalter.Visible = false;
			}
			else 
				if (string.CompareOrdinal(Hauptformular.Units.Hauptformular.FHauptformular.LBStatistikHauptkategorien.Items[Hauptformular.Units.Hauptformular.FHauptformular.LBStatistikHauptkategorien.ItemIndex], "Umsätze") == 0)
				{
					// The Umsätze reports are listed only when the Rolle string on the main form
					// is exactly "Administrator". For any other role the whole branch is skipped.
					// The report list then keeps the entries of the previously chosen category,
					// and the description, caption and panels stay as they were. For example, a
					// user choosing Umsätze right after Vorgänge still sees the 14 Vorgänge
					// entries.
					if (string.CompareOrdinal(Hauptformular.Units.Hauptformular.FHauptformular.Rolle, "Administrator") == 0)
					{
						// Same reset as in the Vorgänge branch. The old entries must go before the
						// 19 revenue entries below are added.
						Hauptformular.Units.Hauptformular.FHauptformular.LBStatistikAuswertungen.Items.Clear();
						Hauptformular.Units.Hauptformular.FHauptformular.MStatistikBeschreibung.Lines.Clear();
						// 19 entries follow, in the order they will appear. Four of them are
						// looked at specially later: the two "Gebucht Bis" reports show the date
						// field, and the four Reisetyp reports replace the list of the booking
						// type panel with rows from KUNDEN_REISETYP. The two Serviceentgelt
						// reports show that panel without its label and list.
						Hauptformular.Units.Hauptformular.FHauptformular.LBStatistikAuswertungen.Items.Add("Buchungen nach Reisedatum");
						Hauptformular.Units.Hauptformular.FHauptformular.LBStatistikAuswertungen.Items.Add("Buchungen nach Buchungsdatum");
						Hauptformular.Units.Hauptformular.FHauptformular.LBStatistikAuswertungen.Items.Add("IATA Liste");
						Hauptformular.Units.Hauptformular.FHauptformular.LBStatistikAuswertungen.Items.Add("Umsatz nach Buchungsdatum nach Monat");
						Hauptformular.Units.Hauptformular.FHauptformular.LBStatistikAuswertungen.Items.Add("Umsatz nach Reisedatum nach Monat");
						Hauptformular.Units.Hauptformular.FHauptformular.LBStatistikAuswertungen.Items.Add("Umsatz Mitarbeiter nach Buchungsdatum");
						Hauptformular.Units.Hauptformular.FHauptformular.LBStatistikAuswertungen.Items.Add("Umsatz Mitarbeiter nach Reisedatum");
						Hauptformular.Units.Hauptformular.FHauptformular.LBStatistikAuswertungen.Items.Add("Umsatz Filiale Mitarbeiter nach Buchungsdatum");
						Hauptformular.Units.Hauptformular.FHauptformular.LBStatistikAuswertungen.Items.Add("Umsatz Filiale Mitarbeiter nach Reisedatum");
						// The "Gebucht Bis" texts differ from the entry above only by their
						// suffix. StatistikAuswertungenAnzeigen uses full equality rather than a
						// prefix test, so each gets its own branch, and there the date label and
						// edit become visible.
						Hauptformular.Units.Hauptformular.FHauptformular.LBStatistikAuswertungen.Items.Add("Umsatz Filiale Mitarbeiter nach Reisedatum Gebucht Bis");
						Hauptformular.Units.Hauptformular.FHauptformular.LBStatistikAuswertungen.Items.Add("Umsatz Veranstalter nach Reisedatum");
						Hauptformular.Units.Hauptformular.FHauptformular.LBStatistikAuswertungen.Items.Add("Umsatz Veranstalter nach Reisedatum Gebucht Bis");
						Hauptformular.Units.Hauptformular.FHauptformular.LBStatistikAuswertungen.Items.Add("Umsatz Veranstalter nach Buchungsdatum");
						Hauptformular.Units.Hauptformular.FHauptformular.LBStatistikAuswertungen.Items.Add("Umsatz Reisetyp nach Reisedatum");
						Hauptformular.Units.Hauptformular.FHauptformular.LBStatistikAuswertungen.Items.Add("Umsatz Reisetyp nach Buchungsdatum");
						Hauptformular.Units.Hauptformular.FHauptformular.LBStatistikAuswertungen.Items.Add("Umsatz Reisetyp nach Reisedatum inkl. Inkasso");
						Hauptformular.Units.Hauptformular.FHauptformular.LBStatistikAuswertungen.Items.Add("Umsatz Reisetyp nach Buchungsdatum inkl. Inkasso");
						Hauptformular.Units.Hauptformular.FHauptformular.LBStatistikAuswertungen.Items.Add("Umsatz Serviceentgelt nach Reisedatum");
						Hauptformular.Units.Hauptformular.FHauptformular.LBStatistikAuswertungen.Items.Add("Umsatz Serviceentgelt nach Buchungsdatum");
						// As in the Vorgänge branch, the description and caption are set for the
						// first entry of the new list, Buchungen nach Reisedatum, so the screen
						// matches that report before any selection is made.
						Hauptformular.Units.Hauptformular.FHauptformular.MStatistikBeschreibung.Lines.Add("Beschreibung für Buchungen nach Reisedatum folgt!");
						Hauptformular.Units.Hauptformular.FHauptformular.GBStatistikParameterAuswertungen.Caption = "Parameter Buchungen nach Reisedatum";
						Hauptformular.Units.Hauptformular.FHauptformular.PParameterStatistikKontenblatt.Visible = false;
						// The departure/arrival panel is shown because the first revenue entry
						// uses that panel in StatistikAuswertungenAnzeigen. The other five panels
						// are hidden so that nothing from the previous category stays on screen.
						Hauptformular.Units.Hauptformular.FHauptformular.PStatistikParameterAbreiseliste_Ankunftsliste.Visible = true;
						Hauptformular.Units.Hauptformular.FHauptformular.PStatistikVorgaengeBuchungsReisedatum.Visible = false;
						Hauptformular.Units.Hauptformular.FHauptformular.PParameterMitKunden.Visible = false;
						Hauptformular.Units.Hauptformular.FHauptformular.PStatistikParameterBuchungsarten.Visible = false;
						Hauptformular.Units.Hauptformular.FHauptformular.PStatistikParameterVeranstalter.Visible = false;
					}
				}
				else 
					if (string.CompareOrdinal(Hauptformular.Units.Hauptformular.FHauptformular.LBStatistikHauptkategorien.Items[Hauptformular.Units.Hauptformular.FHauptformular.LBStatistikHauptkategorien.ItemIndex], "Kunden") == 0)
					{
						// Customer category: the same clear-and-fill pattern, without any role
						// check. Every user who can select Kunden gets these nine entries.
						Hauptformular.Units.Hauptformular.FHauptformular.LBStatistikAuswertungen.Items.Clear();
						Hauptformular.Units.Hauptformular.FHauptformular.MStatistikBeschreibung.Lines.Clear();
						// Nine entries are listed in display order. Three of them use the shared
						// employee combo box ComBStatistikMitarbeiter with a different label
						// caption and list in StatistikAuswertungenAnzeigen: "Budgetierung nach
						// Eingabedatum nach Mitarbeiter", "Kundendaten nach Filiale" and
						// "Kundendaten nach Marketingaktion". Two of them, "Kundendaten" and the
						// customer-related Vorgänge entry elsewhere, switch to the customer panel
						// instead.
						Hauptformular.Units.Hauptformular.FHauptformular.LBStatistikAuswertungen.Items.Add("Budgetierung");
						Hauptformular.Units.Hauptformular.FHauptformular.LBStatistikAuswertungen.Items.Add("Budgetierung nach Eingabedatum");
						Hauptformular.Units.Hauptformular.FHauptformular.LBStatistikAuswertungen.Items.Add("Budgetierung nach Eingabedatum nach Mitarbeiter");
						Hauptformular.Units.Hauptformular.FHauptformular.LBStatistikAuswertungen.Items.Add("Geburtstagsliste");
						Hauptformular.Units.Hauptformular.FHauptformular.LBStatistikAuswertungen.Items.Add("Geburtstagsliste AP");
						Hauptformular.Units.Hauptformular.FHauptformular.LBStatistikAuswertungen.Items.Add("Geburtstagsliste AP nach Kunde");
						Hauptformular.Units.Hauptformular.FHauptformular.LBStatistikAuswertungen.Items.Add("Kundendaten nach Filiale");
						Hauptformular.Units.Hauptformular.FHauptformular.LBStatistikAuswertungen.Items.Add("Kundendaten nach Marketingaktion");
						Hauptformular.Units.Hauptformular.FHauptformular.LBStatistikAuswertungen.Items.Add("Kundendaten");
						// This description and caption name the customer list as a whole rather
						// than the first entry, unlike the Vorgänge and Umsätze branches.
						Hauptformular.Units.Hauptformular.FHauptformular.MStatistikBeschreibung.Lines.Add("Beschreibung für Kundenliste folgt!");
						Hauptformular.Units.Hauptformular.FHauptformular.GBStatistikParameterAuswertungen.Caption = "Parameter Kundenliste";
						Hauptformular.Units.Hauptformular.FHauptformular.PParameterStatistikKontenblatt.Visible = false;
						// The departure/arrival panel is shown while the employee label and combo
						// box are hidden further down. The three customer reports that show that
						// label and combo box therefore start from a hidden state whenever this
						// category is chosen again. The Vorgänge and Umsätze branches do not touch
						// these two controls.
						Hauptformular.Units.Hauptformular.FHauptformular.PStatistikParameterAbreiseliste_Ankunftsliste.Visible = true;
						Hauptformular.Units.Hauptformular.FHauptformular.PStatistikVorgaengeBuchungsReisedatum.Visible = false;
						Hauptformular.Units.Hauptformular.FHauptformular.PParameterMitKunden.Visible = false;
						Hauptformular.Units.Hauptformular.FHauptformular.PStatistikParameterBuchungsarten.Visible = false;
						Hauptformular.Units.Hauptformular.FHauptformular.PStatistikParameterVeranstalter.Visible = false;
						Hauptformular.Units.Hauptformular.FHauptformular.LStatistikMitarbeiter.Visible = false;
						Hauptformular.Units.Hauptformular.FHauptformular.ComBStatistikMitarbeiter.Visible = false;
					}
					else 
						if (string.CompareOrdinal(Hauptformular.Units.Hauptformular.FHauptformular.LBStatistikHauptkategorien.Items[Hauptformular.Units.Hauptformular.FHauptformular.LBStatistikHauptkategorien.ItemIndex], "Kassen") == 0)
						{
							// Cash category: it has a single report, and its parameter panel is
							// prepared here directly. A user therefore sees the bank choice
							// without first having to click the one entry.
							Hauptformular.Units.Hauptformular.FHauptformular.LBStatistikAuswertungen.Items.Clear();
							Hauptformular.Units.Hauptformular.FHauptformular.MStatistikBeschreibung.Lines.Clear();
							Hauptformular.Units.Hauptformular.FHauptformular.LBStatistikAuswertungen.Items.Add("Erfassungsprotokoll Kassen");
							// The memo is cleared a second time before the description line is
							// added. The memo ends with exactly one line either way.
							Hauptformular.Units.Hauptformular.FHauptformular.MStatistikBeschreibung.Lines.Clear();
							Hauptformular.Units.Hauptformular.FHauptformular.MStatistikBeschreibung.Lines.Add("Beschreibung für Erfassungsprotokoll Kassen folgt!");
							Hauptformular.Units.Hauptformular.FHauptformular.GBStatistikParameterAuswertungen.Caption = "Parameter Erfassungsprotokoll Kassen";
							// ADOQAllgemain is one query object shared through DataModule1. It is
							// closed before its SQL is replaced and reopened afterwards, so the
							// new statement is what runs. After this branch the query stays open
							// on the bank result, positioned at its end, until other code sets it
							// up again.
							Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
							Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
							// Inner join written in the where clause: it keeps only BANK rows
							// whose KONTOART_ID_FK points to a BANK_KONTOART row named exactly
							// 'Kasse', and returns their BANKNAME. Identifiers are double-quoted,
							// so their case must match the database objects as written.
							Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"BANKNAME\" from \"BANK\",\"BANK_KONTOART\" where (\"BANK\".\"KONTOART_ID_FK\"=\"BANK_KONTOART\".\"KONTOART_ID_PK\") and (\"BANK_KONTOART\".\"KONTOART_NAME\"='Kasse')");
							// Opening the query runs the statement and places the cursor on the
							// first row, or directly at Eof when no cash account exists.
							Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
							// The text and the items of CBBank are cleared so that no bank name
							// from an earlier fill remains as the shown value or as a list entry.
							Hauptformular.Units.Hauptformular.FHauptformular.CBBank.Text = "";
							Hauptformular.Units.Hauptformular.FHauptformular.CBBank.Items.Clear();
							// Standard dataset walk: the body runs once per row, and Next moves
							// the cursor on until Eof becomes true. Without the Next call the loop
							// would never end. With an empty result the body never runs and CBBank
							// stays empty.
							while (!Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Eof)
							{
								// FieldByName looks the column up by name and raises an exception
								// if the result has no BANKNAME column. Trim strips leading and
								// trailing spaces, so a stored value such as "Kasse Nord  "
								// appears as "Kasse Nord".
								Hauptformular.Units.Hauptformular.FHauptformular.CBBank.Items.Add(Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.FieldByName("BANKNAME").AsString));
								Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Next();
							}
							// The account sheet panel is shown and the other five panels are
							// hidden. This is the same panel state that the Erfassungsprotokoll
							// Kassen branch of StatistikAuswertungenAnzeigen produces, so choosing
							// the category and choosing the report give the same layout.
							Hauptformular.Units.Hauptformular.FHauptformular.PParameterStatistikKontenblatt.Visible = true;
							Hauptformular.Units.Hauptformular.FHauptformular.PStatistikVorgaengeBuchungsReisedatum.Visible = false;
							Hauptformular.Units.Hauptformular.FHauptformular.PStatistikParameterAbreiseliste_Ankunftsliste.Visible = false;
							Hauptformular.Units.Hauptformular.FHauptformular.PParameterMitKunden.Visible = false;
							Hauptformular.Units.Hauptformular.FHauptformular.PStatistikParameterBuchungsarten.Visible = false;
							Hauptformular.Units.Hauptformular.FHauptformular.PStatistikParameterVeranstalter.Visible = false;
						}
		}

		/// <summary>
		/// Sets up the parameter area for the report selected in LBStatistikAuswertungen. It resets
		/// the booking type label and list to visible, then walks a long if/else-if chain that
		/// compares the selected text with each report name. The first branch whose name is equal
		/// writes the description line and group box caption and shows exactly one parameter panel.
		/// Some branches also show or hide the employee and date controls or refill a choice list
		/// from the database. A text that matches no branch leaves everything except the two reset
		/// controls unchanged.
		/// </summary>
		public void StatistikAuswertungenAnzeigen()
		{
			// Only the service fee reports hide the label and the list of the booking type panel,
			// so every report shows them again first.
			Hauptformular.Units.Hauptformular.FHauptformular.LStatistikBuchungsart.Visible = true;
			Hauptformular.Units.Hauptformular.FHauptformular.CBStatistikBuchungsart.Visible = true;
			// As in StatistikHauptbereicheAnzeigen, ItemIndex is used unchecked, so a report must
			// be selected. The chain compares for full equality, so the order of branches does not
			// decide which one runs. For example, "Umsatz Filiale Mitarbeiter nach Reisedatum
			// Gebucht Bis" never enters the branch for "Umsatz Filiale Mitarbeiter nach
			// Reisedatum", whatever their order.
			if (string.CompareOrdinal(Hauptformular.Units.Hauptformular.FHauptformular.LBStatistikAuswertungen.Items[Hauptformular.Units.Hauptformular.FHauptformular.LBStatistikAuswertungen.ItemIndex], "Abreiseliste") == 0)
			{
				// Every branch first clears the memo and then adds one line. Reselecting the same
				// report therefore still shows a single description line.
				Hauptformular.Units.Hauptformular.FHauptformular.MStatistikBeschreibung.Lines.Clear();
				Hauptformular.Units.Hauptformular.FHauptformular.MStatistikBeschreibung.Lines.Add("Beschreibung für Abreiseliste folgt!");
				Hauptformular.Units.Hauptformular.FHauptformular.GBStatistikParameterAuswertungen.Caption = "Parameter Abreiseliste";
				// This is the standard layout for the list and revenue reports. The
				// departure/arrival panel is visible, the other five panels are hidden, and the
				// employee label, employee combo, date label and date edit are hidden as well.
				// Most branches below repeat this pattern with only their texts changed.
				Hauptformular.Units.Hauptformular.FHauptformular.PStatistikParameterAbreiseliste_Ankunftsliste.Visible = true;
				Hauptformular.Units.Hauptformular.FHauptformular.PStatistikVorgaengeBuchungsReisedatum.Visible = false;
				Hauptformular.Units.Hauptformular.FHauptformular.PParameterMitKunden.Visible = false;
				Hauptformular.Units.Hauptformular.FHauptformular.PParameterStatistikKontenblatt.Visible = false;
				Hauptformular.Units.Hauptformular.FHauptformular.PStatistikParameterBuchungsarten.Visible = false;
				Hauptformular.Units.Hauptformular.FHauptformular.PStatistikParameterVeranstalter.Visible = false;
				// The employee and date controls are hidden explicitly because the Mitarbeiter,
				// Filiale, Aktion and "Gebucht Bis" branches make them visible. Without these four
				// lines they would remain on screen after switching from one of those reports to
				// this one.
				Hauptformular.Units.Hauptformular.FHauptformular.LStatistikMitarbeiter.Visible = false;
				Hauptformular.Units.Hauptformular.FHauptformular.ComBStatistikMitarbeiter.Visible = false;
				Hauptformular.Units.Hauptformular.FHauptformular.LStatistikDatum.Visible = false;
				Hauptformular.Units.Hauptformular.FHauptformular.EStatistikDatum.Visible = false;
			}
			else 
				if (string.CompareOrdinal(Hauptformular.Units.Hauptformular.FHauptformular.LBStatistikAuswertungen.Items[Hauptformular.Units.Hauptformular.FHauptformular.LBStatistikAuswertungen.ItemIndex], "Ankunftsliste") == 0)
				{
					// Arrival list: the panel and control states are the same as for Abreiseliste,
					// and only the description and caption texts differ.
					Hauptformular.Units.Hauptformular.FHauptformular.MStatistikBeschreibung.Lines.Clear();
					Hauptformular.Units.Hauptformular.FHauptformular.MStatistikBeschreibung.Lines.Add("Beschreibung für Ankunftsliste folgt!");
					Hauptformular.Units.Hauptformular.FHauptformular.GBStatistikParameterAuswertungen.Caption = "Parameter Ankunftsliste";
					Hauptformular.Units.Hauptformular.FHauptformular.PStatistikParameterAbreiseliste_Ankunftsliste.Visible = true;
					Hauptformular.Units.Hauptformular.FHauptformular.PStatistikVorgaengeBuchungsReisedatum.Visible = false;
					Hauptformular.Units.Hauptformular.FHauptformular.PParameterMitKunden.Visible = false;
					Hauptformular.Units.Hauptformular.FHauptformular.PParameterStatistikKontenblatt.Visible = false;
					Hauptformular.Units.Hauptformular.FHauptformular.PStatistikParameterBuchungsarten.Visible = false;
					Hauptformular.Units.Hauptformular.FHauptformular.PStatistikParameterVeranstalter.Visible = false;
					Hauptformular.Units.Hauptformular.FHauptformular.LStatistikMitarbeiter.Visible = false;
					Hauptformular.Units.Hauptformular.FHauptformular.ComBStatistikMitarbeiter.Visible = false;
					Hauptformular.Units.Hauptformular.FHauptformular.LStatistikDatum.Visible = false;
					Hauptformular.Units.Hauptformular.FHauptformular.EStatistikDatum.Visible = false;
				}
				else 
					if (string.CompareOrdinal(Hauptformular.Units.Hauptformular.FHauptformular.LBStatistikAuswertungen.Items[Hauptformular.Units.Hauptformular.FHauptformular.LBStatistikAuswertungen.ItemIndex], "Anzahl Vorgänge nach Buchungsdatum pro Mitarbeiter") == 0)
					{
						// Count of cases by booking date per employee: standard layout. The
						// employee combo box stays hidden here, so this report gets no employee
						// choice from this method.
						Hauptformular.Units.Hauptformular.FHauptformular.MStatistikBeschreibung.Lines.Clear();
						Hauptformular.Units.Hauptformular.FHauptformular.MStatistikBeschreibung.Lines.Add("Beschreibung für Anzahl Vorgänge nach Buchungsdatum pro Mitarbeiter folgt!");
						Hauptformular.Units.Hauptformular.FHauptformular.GBStatistikParameterAuswertungen.Caption = "Parameter Anzahl Vorgänge nach Buchungsdatum pro Mitarbeiter";
						Hauptformular.Units.Hauptformular.FHauptformular.PStatistikParameterAbreiseliste_Ankunftsliste.Visible = true;
						Hauptformular.Units.Hauptformular.FHauptformular.PStatistikVorgaengeBuchungsReisedatum.Visible = false;
						Hauptformular.Units.Hauptformular.FHauptformular.PParameterMitKunden.Visible = false;
						Hauptformular.Units.Hauptformular.FHauptformular.PParameterStatistikKontenblatt.Visible = false;
						Hauptformular.Units.Hauptformular.FHauptformular.PStatistikParameterBuchungsarten.Visible = false;
						Hauptformular.Units.Hauptformular.FHauptformular.PStatistikParameterVeranstalter.Visible = false;
						Hauptformular.Units.Hauptformular.FHauptformular.LStatistikMitarbeiter.Visible = false;
						Hauptformular.Units.Hauptformular.FHauptformular.ComBStatistikMitarbeiter.Visible = false;
						Hauptformular.Units.Hauptformular.FHauptformular.LStatistikDatum.Visible = false;
						Hauptformular.Units.Hauptformular.FHauptformular.EStatistikDatum.Visible = false;
					}
					else 
						if (string.CompareOrdinal(Hauptformular.Units.Hauptformular.FHauptformular.LBStatistikAuswertungen.Items[Hauptformular.Units.Hauptformular.FHauptformular.LBStatistikAuswertungen.ItemIndex], "Anzahl Vorgänge nach Reisedatum pro Mitarbeiter") == 0)
						{
							// Same layout as the booking date variant above. Only the wording of
							// the description and caption changes to the travel date.
							Hauptformular.Units.Hauptformular.FHauptformular.MStatistikBeschreibung.Lines.Clear();
							Hauptformular.Units.Hauptformular.FHauptformular.MStatistikBeschreibung.Lines.Add("Beschreibung für Anzahl Vorgänge nach Reisedatum pro Mitarbeiter folgt!");
							Hauptformular.Units.Hauptformular.FHauptformular.GBStatistikParameterAuswertungen.Caption = "Parameter Anzahl Vorgänge nach Reisedatum pro Mitarbeiter";
							Hauptformular.Units.Hauptformular.FHauptformular.PStatistikParameterAbreiseliste_Ankunftsliste.Visible = true;
							Hauptformular.Units.Hauptformular.FHauptformular.PStatistikVorgaengeBuchungsReisedatum.Visible = false;
							Hauptformular.Units.Hauptformular.FHauptformular.PParameterMitKunden.Visible = false;
							Hauptformular.Units.Hauptformular.FHauptformular.PParameterStatistikKontenblatt.Visible = false;
							Hauptformular.Units.Hauptformular.FHauptformular.PStatistikParameterBuchungsarten.Visible = false;
							Hauptformular.Units.Hauptformular.FHauptformular.PStatistikParameterVeranstalter.Visible = false;
							Hauptformular.Units.Hauptformular.FHauptformular.LStatistikMitarbeiter.Visible = false;
							Hauptformular.Units.Hauptformular.FHauptformular.ComBStatistikMitarbeiter.Visible = false;
							Hauptformular.Units.Hauptformular.FHauptformular.LStatistikDatum.Visible = false;
							Hauptformular.Units.Hauptformular.FHauptformular.EStatistikDatum.Visible = false;
						}
						else 
							if (string.CompareOrdinal(Hauptformular.Units.Hauptformular.FHauptformular.LBStatistikAuswertungen.Items[Hauptformular.Units.Hauptformular.FHauptformular.LBStatistikAuswertungen.ItemIndex], "Vorgänge nach Reisedatum") == 0)
							{
								// Cases by travel date: standard layout with the departure/arrival
								// panel and all four extra controls hidden.
								Hauptformular.Units.Hauptformular.FHauptformular.MStatistikBeschreibung.Lines.Clear();
								Hauptformular.Units.Hauptformular.FHauptformular.MStatistikBeschreibung.Lines.Add("Beschreibung für Vorgänge nach Reisedatum folgt!");
								Hauptformular.Units.Hauptformular.FHauptformular.GBStatistikParameterAuswertungen.Caption = "Parameter Vorgänge nach Reisedatum";
								Hauptformular.Units.Hauptformular.FHauptformular.PStatistikParameterAbreiseliste_Ankunftsliste.Visible = true;
								Hauptformular.Units.Hauptformular.FHauptformular.PStatistikVorgaengeBuchungsReisedatum.Visible = false;
								Hauptformular.Units.Hauptformular.FHauptformular.PParameterMitKunden.Visible = false;
								Hauptformular.Units.Hauptformular.FHauptformular.PParameterStatistikKontenblatt.Visible = false;
								Hauptformular.Units.Hauptformular.FHauptformular.PStatistikParameterBuchungsarten.Visible = false;
								Hauptformular.Units.Hauptformular.FHauptformular.PStatistikParameterVeranstalter.Visible = false;
								Hauptformular.Units.Hauptformular.FHauptformular.LStatistikMitarbeiter.Visible = false;
								Hauptformular.Units.Hauptformular.FHauptformular.ComBStatistikMitarbeiter.Visible = false;
								Hauptformular.Units.Hauptformular.FHauptformular.LStatistikDatum.Visible = false;
								Hauptformular.Units.Hauptformular.FHauptformular.EStatistikDatum.Visible = false;
							}
							else 
								if (string.CompareOrdinal(Hauptformular.Units.Hauptformular.FHauptformular.LBStatistikAuswertungen.Items[Hauptformular.Units.Hauptformular.FHauptformular.LBStatistikAuswertungen.ItemIndex], "Vorgänge nach Buchungsdatum und Reisedatum") == 0)
								{
									// Here the panel PStatistikVorgaengeBuchungsReisedatum becomes
									// the visible one, and the departure/arrival panel is hidden.
									// The employee and date controls are hidden too, so they
									// cannot remain from an earlier report.
									Hauptformular.Units.Hauptformular.FHauptformular.MStatistikBeschreibung.Lines.Clear();
									Hauptformular.Units.Hauptformular.FHauptformular.MStatistikBeschreibung.Lines.Add("Beschreibung für Vorgänge nach Buchungsdatum und Reisedatum folgt!");
									Hauptformular.Units.Hauptformular.FHauptformular.GBStatistikParameterAuswertungen.Caption = "Parameter Vorgänge nach Buchungsdatum und Reisedatum";
									Hauptformular.Units.Hauptformular.FHauptformular.PStatistikVorgaengeBuchungsReisedatum.Visible = true;
									Hauptformular.Units.Hauptformular.FHauptformular.PStatistikParameterAbreiseliste_Ankunftsliste.Visible = false;
									Hauptformular.Units.Hauptformular.FHauptformular.PParameterMitKunden.Visible = false;
									Hauptformular.Units.Hauptformular.FHauptformular.PParameterStatistikKontenblatt.Visible = false;
									Hauptformular.Units.Hauptformular.FHauptformular.PStatistikParameterBuchungsarten.Visible = false;
									Hauptformular.Units.Hauptformular.FHauptformular.PStatistikParameterVeranstalter.Visible = false;
									Hauptformular.Units.Hauptformular.FHauptformular.LStatistikMitarbeiter.Visible = false;
									Hauptformular.Units.Hauptformular.FHauptformular.ComBStatistikMitarbeiter.Visible = false;
									Hauptformular.Units.Hauptformular.FHauptformular.LStatistikDatum.Visible = false;
									Hauptformular.Units.Hauptformular.FHauptformular.EStatistikDatum.Visible = false;
								}
								else 
									if (string.CompareOrdinal(Hauptformular.Units.Hauptformular.FHauptformular.LBStatistikAuswertungen.Items[Hauptformular.Units.Hauptformular.FHauptformular.LBStatistikAuswertungen.ItemIndex], "Zahlungsein/ausgänge Vorgänge nach Buchungsdatum und Reisedatum") == 0)
									{
										// Incoming and outgoing payments share the
										// booking-and-travel-date panel with the branch above.
										// Switching between these two reports only changes the
										// texts.
										Hauptformular.Units.Hauptformular.FHauptformular.MStatistikBeschreibung.Lines.Clear();
										Hauptformular.Units.Hauptformular.FHauptformular.MStatistikBeschreibung.Lines.Add("Beschreibung für Zahlungsein/ausgänge Vorgänge nach Buchungsdatum und Reisedatum folgt!");
										Hauptformular.Units.Hauptformular.FHauptformular.GBStatistikParameterAuswertungen.Caption = "Parameter Zahlungsein/ausgänge Vorgänge nach Buchungsdatum und Reisedatum";
										Hauptformular.Units.Hauptformular.FHauptformular.PStatistikVorgaengeBuchungsReisedatum.Visible = true;
										Hauptformular.Units.Hauptformular.FHauptformular.PStatistikParameterAbreiseliste_Ankunftsliste.Visible = false;
										Hauptformular.Units.Hauptformular.FHauptformular.PParameterMitKunden.Visible = false;
										Hauptformular.Units.Hauptformular.FHauptformular.PParameterStatistikKontenblatt.Visible = false;
										Hauptformular.Units.Hauptformular.FHauptformular.PStatistikParameterBuchungsarten.Visible = false;
										Hauptformular.Units.Hauptformular.FHauptformular.PStatistikParameterVeranstalter.Visible = false;
										Hauptformular.Units.Hauptformular.FHauptformular.LStatistikMitarbeiter.Visible = false;
										Hauptformular.Units.Hauptformular.FHauptformular.ComBStatistikMitarbeiter.Visible = false;
										Hauptformular.Units.Hauptformular.FHauptformular.LStatistikDatum.Visible = false;
										Hauptformular.Units.Hauptformular.FHauptformular.EStatistikDatum.Visible = false;
									}
									else 
										if (string.CompareOrdinal(Hauptformular.Units.Hauptformular.FHauptformular.LBStatistikAuswertungen.Items[Hauptformular.Units.Hauptformular.FHauptformular.LBStatistikAuswertungen.ItemIndex], "Vorgänge für Kunden") == 0)
										{
											// Cases for customers: the customer panel
											// PParameterMitKunden is shown, after the other five
											// are hidden. The employee and date controls are not
											// touched, so they keep whatever state the previous
											// report left.
											Hauptformular.Units.Hauptformular.FHauptformular.MStatistikBeschreibung.Lines.Clear();
											Hauptformular.Units.Hauptformular.FHauptformular.MStatistikBeschreibung.Lines.Add("Beschreibung für Vorgänge für Kunden folgt!");
											Hauptformular.Units.Hauptformular.FHauptformular.GBStatistikParameterAuswertungen.Caption = "Parameter Vorgänge für Kunden";
											Hauptformular.Units.Hauptformular.FHauptformular.PStatistikParameterAbreiseliste_Ankunftsliste.Visible = false;
											Hauptformular.Units.Hauptformular.FHauptformular.PStatistikVorgaengeBuchungsReisedatum.Visible = false;
											Hauptformular.Units.Hauptformular.FHauptformular.PParameterStatistikKontenblatt.Visible = false;
											Hauptformular.Units.Hauptformular.FHauptformular.PStatistikParameterBuchungsarten.Visible = false;
											Hauptformular.Units.Hauptformular.FHauptformular.PStatistikParameterVeranstalter.Visible = false;
											Hauptformular.Units.Hauptformular.FHauptformular.PParameterMitKunden.Visible = true;
										}
										else 
											if (string.CompareOrdinal(Hauptformular.Units.Hauptformular.FHauptformular.LBStatistikAuswertungen.Items[Hauptformular.Units.Hauptformular.FHauptformular.LBStatistikAuswertungen.ItemIndex], "Kundendaten") == 0)
											{
												// Customer data uses the same customer panel, with
												// the same assignments as the branch above apart
												// from the description and caption.
												Hauptformular.Units.Hauptformular.FHauptformular.MStatistikBeschreibung.Lines.Clear();
												Hauptformular.Units.Hauptformular.FHauptformular.MStatistikBeschreibung.Lines.Add("Beschreibung für Kundendaten folgt!");
												Hauptformular.Units.Hauptformular.FHauptformular.GBStatistikParameterAuswertungen.Caption = "Parameter Kundendaten";
												Hauptformular.Units.Hauptformular.FHauptformular.PStatistikParameterAbreiseliste_Ankunftsliste.Visible = false;
												Hauptformular.Units.Hauptformular.FHauptformular.PStatistikVorgaengeBuchungsReisedatum.Visible = false;
												Hauptformular.Units.Hauptformular.FHauptformular.PParameterStatistikKontenblatt.Visible = false;
												Hauptformular.Units.Hauptformular.FHauptformular.PStatistikParameterBuchungsarten.Visible = false;
												Hauptformular.Units.Hauptformular.FHauptformular.PStatistikParameterVeranstalter.Visible = false;
												Hauptformular.Units.Hauptformular.FHauptformular.PParameterMitKunden.Visible = true;
											}
											else 
												if (string.CompareOrdinal(Hauptformular.Units.Hauptformular.FHauptformular.LBStatistikAuswertungen.Items[Hauptformular.Units.Hauptformular.FHauptformular.LBStatistikAuswertungen.ItemIndex], "Vorgänge Buchungsarten nach Reisedatum") == 0)
												{
													// The first booking type report shows the booking
													// type panel with a fixed choice list. The label
													// reads "Buchungsart:" and the status-all checkbox
													// is hidden, because that checkbox belongs to the
													// Status reports that share this panel.
													Hauptformular.Units.Hauptformular.FHauptformular.MStatistikBeschreibung.Lines.Clear();
													Hauptformular.Units.Hauptformular.FHauptformular.MStatistikBeschreibung.Lines.Add("Beschreibung für Vorgänge Buchungsarten nach Reisedatum folgt!");
													Hauptformular.Units.Hauptformular.FHauptformular.GBStatistikParameterAuswertungen.Caption = "Parameter Vorgänge Buchungsarten nach Reisedatum";
													Hauptformular.Units.Hauptformular.FHauptformular.PStatistikParameterAbreiseliste_Ankunftsliste.Visible = false;
													Hauptformular.Units.Hauptformular.FHauptformular.PStatistikVorgaengeBuchungsReisedatum.Visible = false;
													Hauptformular.Units.Hauptformular.FHauptformular.PParameterMitKunden.Visible = false;
													Hauptformular.Units.Hauptformular.FHauptformular.PParameterStatistikKontenblatt.Visible = false;
													Hauptformular.Units.Hauptformular.FHauptformular.PStatistikParameterVeranstalter.Visible = false;
													Hauptformular.Units.Hauptformular.FHauptformular.LStatistikBuchungsart.Caption = "Buchungsart:";
													Hauptformular.Units.Hauptformular.FHauptformular.CBStatistikStatusAlle.Visible = false;
													// The list is cleared and refilled with four fixed
													// entries, without a database query. Setting Text to
													// "Filiale" shows the first entry as the starting
													// value, so the combo box is never empty for these
													// reports.
													Hauptformular.Units.Hauptformular.FHauptformular.CBStatistikBuchungsart.Items.Clear();
													Hauptformular.Units.Hauptformular.FHauptformular.CBStatistikBuchungsart.Items.Add("Filiale");
													Hauptformular.Units.Hauptformular.FHauptformular.CBStatistikBuchungsart.Items.Add("Telefon");
													Hauptformular.Units.Hauptformular.FHauptformular.CBStatistikBuchungsart.Items.Add("Email");
													Hauptformular.Units.Hauptformular.FHauptformular.CBStatistikBuchungsart.Items.Add("Internet");
													Hauptformular.Units.Hauptformular.FHauptformular.CBStatistikBuchungsart.Text = "Filiale";
													// The panel is made visible only after its label,
													// checkbox and list are prepared. Earlier
													// assignments set up the other panels, and this one
													// is never hidden in this branch.
													Hauptformular.Units.Hauptformular.FHauptformular.PStatistikParameterBuchungsarten.Visible = true;
												}
												else 
													if (string.CompareOrdinal(Hauptformular.Units.Hauptformular.FHauptformular.LBStatistikAuswertungen.Items[Hauptformular.Units.Hauptformular.FHauptformular.LBStatistikAuswertungen.ItemIndex], "Vorgänge Buchungsarten nach Buchungsdatum") == 0)
													{
														// Booking date variant of the booking types report.
														// It repeats the fixed four-entry list and the
														// "Filiale" starting value.
														Hauptformular.Units.Hauptformular.FHauptformular.MStatistikBeschreibung.Lines.Clear();
														Hauptformular.Units.Hauptformular.FHauptformular.MStatistikBeschreibung.Lines.Add("Beschreibung für Vorgänge Buchungsarten nach Buchungsdatum folgt!");
														Hauptformular.Units.Hauptformular.FHauptformular.GBStatistikParameterAuswertungen.Caption = "Parameter Vorgänge Buchungsarten nach Buchungsdatum";
														Hauptformular.Units.Hauptformular.FHauptformular.PStatistikParameterAbreiseliste_Ankunftsliste.Visible = false;
														Hauptformular.Units.Hauptformular.FHauptformular.PStatistikVorgaengeBuchungsReisedatum.Visible = false;
														Hauptformular.Units.Hauptformular.FHauptformular.PParameterMitKunden.Visible = false;
														Hauptformular.Units.Hauptformular.FHauptformular.PParameterStatistikKontenblatt.Visible = false;
														Hauptformular.Units.Hauptformular.FHauptformular.PStatistikParameterVeranstalter.Visible = false;
														Hauptformular.Units.Hauptformular.FHauptformular.LStatistikBuchungsart.Caption = "Buchungsart:";
														Hauptformular.Units.Hauptformular.FHauptformular.CBStatistikStatusAlle.Visible = false;
														Hauptformular.Units.Hauptformular.FHauptformular.CBStatistikBuchungsart.Items.Clear();
														Hauptformular.Units.Hauptformular.FHauptformular.CBStatistikBuchungsart.Items.Add("Filiale");
														Hauptformular.Units.Hauptformular.FHauptformular.CBStatistikBuchungsart.Items.Add("Telefon");
														Hauptformular.Units.Hauptformular.FHauptformular.CBStatistikBuchungsart.Items.Add("Email");
														Hauptformular.Units.Hauptformular.FHauptformular.CBStatistikBuchungsart.Items.Add("Internet");
														Hauptformular.Units.Hauptformular.FHauptformular.CBStatistikBuchungsart.Text = "Filiale";
														Hauptformular.Units.Hauptformular.FHauptformular.PStatistikParameterBuchungsarten.Visible = true;
													}
													else 
														if (string.CompareOrdinal(Hauptformular.Units.Hauptformular.FHauptformular.LBStatistikAuswertungen.Items[Hauptformular.Units.Hauptformular.FHauptformular.LBStatistikAuswertungen.ItemIndex], "Vorgänge Status nach Reisedatum") == 0)
														{
															// The same panel is reused for status. The label
															// becomes "Status:", and the status-all checkbox is
															// shown and unchecked each time this report is
															// chosen, so an earlier tick does not carry over.
															Hauptformular.Units.Hauptformular.FHauptformular.MStatistikBeschreibung.Lines.Clear();
															Hauptformular.Units.Hauptformular.FHauptformular.MStatistikBeschreibung.Lines.Add("Beschreibung für Vorgänge Status nach Reisedatum folgt!");
															Hauptformular.Units.Hauptformular.FHauptformular.GBStatistikParameterAuswertungen.Caption = "Parameter Vorgänge Status nach Reisedatum";
															Hauptformular.Units.Hauptformular.FHauptformular.PStatistikParameterAbreiseliste_Ankunftsliste.Visible = false;
															Hauptformular.Units.Hauptformular.FHauptformular.PStatistikVorgaengeBuchungsReisedatum.Visible = false;
															Hauptformular.Units.Hauptformular.FHauptformular.PParameterMitKunden.Visible = false;
															Hauptformular.Units.Hauptformular.FHauptformular.PParameterStatistikKontenblatt.Visible = false;
															Hauptformular.Units.Hauptformular.FHauptformular.PStatistikParameterVeranstalter.Visible = false;
															Hauptformular.Units.Hauptformular.FHauptformular.LStatistikBuchungsart.Caption = "Status:";
															Hauptformular.Units.Hauptformular.FHauptformular.CBStatistikStatusAlle.Visible = true;
															Hauptformular.Units.Hauptformular.FHauptformular.CBStatistikStatusAlle.Checked = false;
															// The shared query is closed, given a new statement
															// and reopened, as in the bank lists. The statement
															// has no ORDER BY, so the status names appear in
															// whatever order the database returns them.
															Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
															Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
															Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"STATUS_NAME\" from \"VORGANG_STATUS\"");
															Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
															// Text is emptied rather than preset. Unlike the
															// booking type reports, a status report starts with
															// no value shown until the user picks one.
															Hauptformular.Units.Hauptformular.FHauptformular.CBStatistikBuchungsart.Text = "";
															Hauptformular.Units.Hauptformular.FHauptformular.CBStatistikBuchungsart.Items.Clear();
															while (!Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Eof)
															{
																// Fields[0] is the first and only column of the
																// result, STATUS_NAME. Its Text is trimmed before
																// being added, one entry per row.
																Hauptformular.Units.Hauptformular.FHauptformular.CBStatistikBuchungsart.Items.Add(Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields[0].Text));
																Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Next();
															}
															// The panel is shown at the end, once the status
															// list is complete. An empty VORGANG_STATUS table
															// gives a visible panel with an empty list.
															Hauptformular.Units.Hauptformular.FHauptformular.PStatistikParameterBuchungsarten.Visible = true;
														}
														else 
															if (string.CompareOrdinal(Hauptformular.Units.Hauptformular.FHauptformular.LBStatistikAuswertungen.Items[Hauptformular.Units.Hauptformular.FHauptformular.LBStatistikAuswertungen.ItemIndex], "Vorgänge Status nach Buchungsdatum") == 0)
															{
																// Booking date variant of the status report. It runs
																// the same query and leaves the same panel state as
																// the travel date variant.
																Hauptformular.Units.Hauptformular.FHauptformular.MStatistikBeschreibung.Lines.Clear();
																Hauptformular.Units.Hauptformular.FHauptformular.MStatistikBeschreibung.Lines.Add("Beschreibung für Vorgänge Status nach Buchungsdatum folgt!");
																Hauptformular.Units.Hauptformular.FHauptformular.GBStatistikParameterAuswertungen.Caption = "Parameter Vorgänge Status nach Buchungsdatum";
																Hauptformular.Units.Hauptformular.FHauptformular.PStatistikParameterAbreiseliste_Ankunftsliste.Visible = false;
																Hauptformular.Units.Hauptformular.FHauptformular.PStatistikVorgaengeBuchungsReisedatum.Visible = false;
																Hauptformular.Units.Hauptformular.FHauptformular.PParameterMitKunden.Visible = false;
																Hauptformular.Units.Hauptformular.FHauptformular.PParameterStatistikKontenblatt.Visible = false;
																Hauptformular.Units.Hauptformular.FHauptformular.PStatistikParameterVeranstalter.Visible = false;
																Hauptformular.Units.Hauptformular.FHauptformular.LStatistikBuchungsart.Caption = "Status:";
																Hauptformular.Units.Hauptformular.FHauptformular.CBStatistikStatusAlle.Visible = true;
																Hauptformular.Units.Hauptformular.FHauptformular.CBStatistikStatusAlle.Checked = false;
																Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
																Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
																Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"STATUS_NAME\" from \"VORGANG_STATUS\"");
																Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
																Hauptformular.Units.Hauptformular.FHauptformular.CBStatistikBuchungsart.Text = "";
																Hauptformular.Units.Hauptformular.FHauptformular.CBStatistikBuchungsart.Items.Clear();
																while (!Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Eof)
																{
																	Hauptformular.Units.Hauptformular.FHauptformular.CBStatistikBuchungsart.Items.Add(Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields[0].Text));
																	Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Next();
																}
																Hauptformular.Units.Hauptformular.FHauptformular.PStatistikParameterBuchungsarten.Visible = true;
															}
															else 
																if (string.CompareOrdinal(Hauptformular.Units.Hauptformular.FHauptformular.LBStatistikAuswertungen.Items[Hauptformular.Units.Hauptformular.FHauptformular.LBStatistikAuswertungen.ItemIndex], "Vorgänge Veranstalter nach Reisedatum") == 0)
																{
																	// Organiser report: only the organiser panel
																	// PStatistikParameterVeranstalter is made visible.
																	// The caption leaves out the word Vorgänge that the
																	// description contains. The employee and date
																	// controls keep their previous state.
																	Hauptformular.Units.Hauptformular.FHauptformular.MStatistikBeschreibung.Lines.Clear();
																	Hauptformular.Units.Hauptformular.FHauptformular.MStatistikBeschreibung.Lines.Add("Beschreibung für Vorgänge Veranstalter nach Reisedatum folgt!");
																	Hauptformular.Units.Hauptformular.FHauptformular.GBStatistikParameterAuswertungen.Caption = "Parameter Veranstalter nach Reisedatum";
																	Hauptformular.Units.Hauptformular.FHauptformular.PStatistikParameterAbreiseliste_Ankunftsliste.Visible = false;
																	Hauptformular.Units.Hauptformular.FHauptformular.PStatistikVorgaengeBuchungsReisedatum.Visible = false;
																	Hauptformular.Units.Hauptformular.FHauptformular.PParameterMitKunden.Visible = false;
																	Hauptformular.Units.Hauptformular.FHauptformular.PParameterStatistikKontenblatt.Visible = false;
																	Hauptformular.Units.Hauptformular.FHauptformular.PStatistikParameterBuchungsarten.Visible = false;
																	Hauptformular.Units.Hauptformular.FHauptformular.PStatistikParameterVeranstalter.Visible = true;
																}
																else 
																	if (string.CompareOrdinal(Hauptformular.Units.Hauptformular.FHauptformular.LBStatistikAuswertungen.Items[Hauptformular.Units.Hauptformular.FHauptformular.LBStatistikAuswertungen.ItemIndex], "Vorgänge Veranstalter nach Buchungsdatum") == 0)
																	{
																		// Booking date variant: identical panel handling,
																		// and only the texts differ.
																		Hauptformular.Units.Hauptformular.FHauptformular.MStatistikBeschreibung.Lines.Clear();
																		Hauptformular.Units.Hauptformular.FHauptformular.MStatistikBeschreibung.Lines.Add("Beschreibung für Vorgänge Veranstalter nach Buchungsdatum folgt!");
																		Hauptformular.Units.Hauptformular.FHauptformular.GBStatistikParameterAuswertungen.Caption = "Parameter Veranstalter nach Buchungsdatum";
																		Hauptformular.Units.Hauptformular.FHauptformular.PStatistikParameterAbreiseliste_Ankunftsliste.Visible = false;
																		Hauptformular.Units.Hauptformular.FHauptformular.PStatistikVorgaengeBuchungsReisedatum.Visible = false;
																		Hauptformular.Units.Hauptformular.FHauptformular.PParameterMitKunden.Visible = false;
																		Hauptformular.Units.Hauptformular.FHauptformular.PParameterStatistikKontenblatt.Visible = false;
																		Hauptformular.Units.Hauptformular.FHauptformular.PStatistikParameterBuchungsarten.Visible = false;
																		Hauptformular.Units.Hauptformular.FHauptformular.PStatistikParameterVeranstalter.Visible = true;
																	}
																	else 
																		if (string.CompareOrdinal(Hauptformular.Units.Hauptformular.FHauptformular.LBStatistikAuswertungen.Items[Hauptformular.Units.Hauptformular.FHauptformular.LBStatistikAuswertungen.ItemIndex], "Buchungen nach Reisedatum") == 0)
																		{
																			// The first revenue report uses the standard layout
																			// with the departure/arrival panel. This is the
																			// state that StatistikHauptbereicheAnzeigen already
																			// preset when the Umsätze category was chosen.
																			Hauptformular.Units.Hauptformular.FHauptformular.MStatistikBeschreibung.Lines.Clear();
																			Hauptformular.Units.Hauptformular.FHauptformular.MStatistikBeschreibung.Lines.Add("Beschreibung für Buchungen nach Reisedatum folgt!");
																			Hauptformular.Units.Hauptformular.FHauptformular.GBStatistikParameterAuswertungen.Caption = "Parameter Buchungen nach Reisedatum";
																			Hauptformular.Units.Hauptformular.FHauptformular.PStatistikParameterAbreiseliste_Ankunftsliste.Visible = true;
																			Hauptformular.Units.Hauptformular.FHauptformular.PStatistikVorgaengeBuchungsReisedatum.Visible = false;
																			Hauptformular.Units.Hauptformular.FHauptformular.PParameterMitKunden.Visible = false;
																			Hauptformular.Units.Hauptformular.FHauptformular.PParameterStatistikKontenblatt.Visible = false;
																			Hauptformular.Units.Hauptformular.FHauptformular.PStatistikParameterBuchungsarten.Visible = false;
																			Hauptformular.Units.Hauptformular.FHauptformular.PStatistikParameterVeranstalter.Visible = false;
																			Hauptformular.Units.Hauptformular.FHauptformular.LStatistikMitarbeiter.Visible = false;
																			Hauptformular.Units.Hauptformular.FHauptformular.ComBStatistikMitarbeiter.Visible = false;
																			Hauptformular.Units.Hauptformular.FHauptformular.LStatistikDatum.Visible = false;
																			Hauptformular.Units.Hauptformular.FHauptformular.EStatistikDatum.Visible = false;
																		}
																		else 
																			if (string.CompareOrdinal(Hauptformular.Units.Hauptformular.FHauptformular.LBStatistikAuswertungen.Items[Hauptformular.Units.Hauptformular.FHauptformular.LBStatistikAuswertungen.ItemIndex], "Buchungen nach Buchungsdatum") == 0)
																			{
																				// Revenue bookings by booking date: standard layout,
																				// with the employee and date controls hidden.
																				Hauptformular.Units.Hauptformular.FHauptformular.MStatistikBeschreibung.Lines.Clear();
																				Hauptformular.Units.Hauptformular.FHauptformular.MStatistikBeschreibung.Lines.Add("Beschreibung für Buchungen nach Buchungsdatum folgt!");
																				Hauptformular.Units.Hauptformular.FHauptformular.GBStatistikParameterAuswertungen.Caption = "Parameter Buchungen nach Buchungsdatum";
																				Hauptformular.Units.Hauptformular.FHauptformular.PStatistikParameterAbreiseliste_Ankunftsliste.Visible = true;
																				Hauptformular.Units.Hauptformular.FHauptformular.PStatistikVorgaengeBuchungsReisedatum.Visible = false;
																				Hauptformular.Units.Hauptformular.FHauptformular.PParameterMitKunden.Visible = false;
																				Hauptformular.Units.Hauptformular.FHauptformular.PParameterStatistikKontenblatt.Visible = false;
																				Hauptformular.Units.Hauptformular.FHauptformular.PStatistikParameterBuchungsarten.Visible = false;
																				Hauptformular.Units.Hauptformular.FHauptformular.PStatistikParameterVeranstalter.Visible = false;
																				Hauptformular.Units.Hauptformular.FHauptformular.LStatistikMitarbeiter.Visible = false;
																				Hauptformular.Units.Hauptformular.FHauptformular.ComBStatistikMitarbeiter.Visible = false;
																				Hauptformular.Units.Hauptformular.FHauptformular.LStatistikDatum.Visible = false;
																				Hauptformular.Units.Hauptformular.FHauptformular.EStatistikDatum.Visible = false;
																			}
																			else 
																				if (string.CompareOrdinal(Hauptformular.Units.Hauptformular.FHauptformular.LBStatistikAuswertungen.Items[Hauptformular.Units.Hauptformular.FHauptformular.LBStatistikAuswertungen.ItemIndex], "Erfassungsprotokoll Kassen") == 0)
																				{
																					// The cash registration log repeats the setup of the
																					// Kassen category branch in
																					// StatistikHauptbereicheAnzeigen. Clicking the
																					// single entry rebuilds CBBank from the database, so
																					// banks added meanwhile appear.
																					Hauptformular.Units.Hauptformular.FHauptformular.MStatistikBeschreibung.Lines.Clear();
																					Hauptformular.Units.Hauptformular.FHauptformular.MStatistikBeschreibung.Lines.Add("Beschreibung für Erfassungsprotokoll Kassen folgt!");
																					Hauptformular.Units.Hauptformular.FHauptformular.GBStatistikParameterAuswertungen.Caption = "Parameter Erfassungsprotokoll Kassen";
																					// The shared query has to be closed before the SQL
																					// changes, and reopened after the Add call, so the
																					// bank statement replaces whatever statement ran
																					// last.
																					Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
																					Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
																					// This is the same join as in the category method:
																					// banks whose account type is named exactly 'Kasse'.
																					Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"BANKNAME\" from \"BANK\",\"BANK_KONTOART\" where (\"BANK\".\"KONTOART_ID_FK\"=\"BANK_KONTOART\".\"KONTOART_ID_PK\") and (\"BANK_KONTOART\".\"KONTOART_NAME\"='Kasse')");
																					Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
																					// The old text and items are cleared first.
																					// Otherwise each click on the report would append
																					// the bank names again, and two clicks with three
																					// cash accounts would give six entries.
																					Hauptformular.Units.Hauptformular.FHauptformular.CBBank.Text = "";
																					Hauptformular.Units.Hauptformular.FHauptformular.CBBank.Items.Clear();
																					// The loop reads one row per pass and advances with
																					// Next until Eof. With no matching bank it adds
																					// nothing.
																					while (!Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Eof)
																					{
																						Hauptformular.Units.Hauptformular.FHauptformular.CBBank.Items.Add(Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.FieldByName("BANKNAME").AsString));
																						Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Next();
																					}
																					// The account sheet panel becomes the only visible
																					// panel. The employee and date controls are not
																					// changed in this branch.
																					Hauptformular.Units.Hauptformular.FHauptformular.PParameterStatistikKontenblatt.Visible = true;
																					Hauptformular.Units.Hauptformular.FHauptformular.PStatistikVorgaengeBuchungsReisedatum.Visible = false;
																					Hauptformular.Units.Hauptformular.FHauptformular.PStatistikParameterAbreiseliste_Ankunftsliste.Visible = false;
																					Hauptformular.Units.Hauptformular.FHauptformular.PParameterMitKunden.Visible = false;
																					Hauptformular.Units.Hauptformular.FHauptformular.PStatistikParameterBuchungsarten.Visible = false;
																					Hauptformular.Units.Hauptformular.FHauptformular.PStatistikParameterVeranstalter.Visible = false;
																				}
																				else 
																					if (string.CompareOrdinal(Hauptformular.Units.Hauptformular.FHauptformular.LBStatistikAuswertungen.Items[Hauptformular.Units.Hauptformular.FHauptformular.LBStatistikAuswertungen.ItemIndex], "IATA Liste") == 0)
																					{
																						// IATA list: standard layout with the
																						// departure/arrival panel and the four extra
																						// controls hidden.
																						Hauptformular.Units.Hauptformular.FHauptformular.MStatistikBeschreibung.Lines.Clear();
																						Hauptformular.Units.Hauptformular.FHauptformular.MStatistikBeschreibung.Lines.Add("Beschreibung für IATA Liste folgt!");
																						Hauptformular.Units.Hauptformular.FHauptformular.GBStatistikParameterAuswertungen.Caption = "Parameter IATA Liste";
																						Hauptformular.Units.Hauptformular.FHauptformular.PStatistikParameterAbreiseliste_Ankunftsliste.Visible = true;
																						Hauptformular.Units.Hauptformular.FHauptformular.PStatistikVorgaengeBuchungsReisedatum.Visible = false;
																						Hauptformular.Units.Hauptformular.FHauptformular.PParameterMitKunden.Visible = false;
																						Hauptformular.Units.Hauptformular.FHauptformular.PParameterStatistikKontenblatt.Visible = false;
																						Hauptformular.Units.Hauptformular.FHauptformular.PStatistikParameterBuchungsarten.Visible = false;
																						Hauptformular.Units.Hauptformular.FHauptformular.PStatistikParameterVeranstalter.Visible = false;
																						Hauptformular.Units.Hauptformular.FHauptformular.LStatistikMitarbeiter.Visible = false;
																						Hauptformular.Units.Hauptformular.FHauptformular.ComBStatistikMitarbeiter.Visible = false;
																						Hauptformular.Units.Hauptformular.FHauptformular.LStatistikDatum.Visible = false;
																						Hauptformular.Units.Hauptformular.FHauptformular.EStatistikDatum.Visible = false;
																					}
																					else 
																						if (string.CompareOrdinal(Hauptformular.Units.Hauptformular.FHauptformular.LBStatistikAuswertungen.Items[Hauptformular.Units.Hauptformular.FHauptformular.LBStatistikAuswertungen.ItemIndex], "Umsatz nach Buchungsdatum nach Monat") == 0)
																						{
																							// Monthly revenue by booking date uses the standard
																							// layout, so no month-specific control is shown by
																							// this method.
																							Hauptformular.Units.Hauptformular.FHauptformular.MStatistikBeschreibung.Lines.Clear();
																							Hauptformular.Units.Hauptformular.FHauptformular.MStatistikBeschreibung.Lines.Add("Beschreibung für Umsatz nach Buchungsdatum nach Monat folgt!");
																							Hauptformular.Units.Hauptformular.FHauptformular.GBStatistikParameterAuswertungen.Caption = "Parameter Umsatz nach Buchungsdatum nach Monat";
																							Hauptformular.Units.Hauptformular.FHauptformular.PStatistikParameterAbreiseliste_Ankunftsliste.Visible = true;
																							Hauptformular.Units.Hauptformular.FHauptformular.PStatistikVorgaengeBuchungsReisedatum.Visible = false;
																							Hauptformular.Units.Hauptformular.FHauptformular.PParameterMitKunden.Visible = false;
																							Hauptformular.Units.Hauptformular.FHauptformular.PParameterStatistikKontenblatt.Visible = false;
																							Hauptformular.Units.Hauptformular.FHauptformular.PStatistikParameterBuchungsarten.Visible = false;
																							Hauptformular.Units.Hauptformular.FHauptformular.PStatistikParameterVeranstalter.Visible = false;
																							Hauptformular.Units.Hauptformular.FHauptformular.LStatistikMitarbeiter.Visible = false;
																							Hauptformular.Units.Hauptformular.FHauptformular.ComBStatistikMitarbeiter.Visible = false;
																							Hauptformular.Units.Hauptformular.FHauptformular.LStatistikDatum.Visible = false;
																							Hauptformular.Units.Hauptformular.FHauptformular.EStatistikDatum.Visible = false;
																						}
																						else 
																							if (string.CompareOrdinal(Hauptformular.Units.Hauptformular.FHauptformular.LBStatistikAuswertungen.Items[Hauptformular.Units.Hauptformular.FHauptformular.LBStatistikAuswertungen.ItemIndex], "Umsatz nach Reisedatum nach Monat") == 0)
																							{
																								// Travel date counterpart of the monthly revenue
																								// report, with the same layout.
																								Hauptformular.Units.Hauptformular.FHauptformular.MStatistikBeschreibung.Lines.Clear();
																								Hauptformular.Units.Hauptformular.FHauptformular.MStatistikBeschreibung.Lines.Add("Beschreibung für Umsatz nach Reisedatum nach Monat folgt!");
																								Hauptformular.Units.Hauptformular.FHauptformular.GBStatistikParameterAuswertungen.Caption = "Parameter Umsatz nach Reisedatum nach Monat";
																								Hauptformular.Units.Hauptformular.FHauptformular.PStatistikParameterAbreiseliste_Ankunftsliste.Visible = true;
																								Hauptformular.Units.Hauptformular.FHauptformular.PStatistikVorgaengeBuchungsReisedatum.Visible = false;
																								Hauptformular.Units.Hauptformular.FHauptformular.PParameterMitKunden.Visible = false;
																								Hauptformular.Units.Hauptformular.FHauptformular.PParameterStatistikKontenblatt.Visible = false;
																								Hauptformular.Units.Hauptformular.FHauptformular.PStatistikParameterBuchungsarten.Visible = false;
																								Hauptformular.Units.Hauptformular.FHauptformular.PStatistikParameterVeranstalter.Visible = false;
																								Hauptformular.Units.Hauptformular.FHauptformular.LStatistikMitarbeiter.Visible = false;
																								Hauptformular.Units.Hauptformular.FHauptformular.ComBStatistikMitarbeiter.Visible = false;
																								Hauptformular.Units.Hauptformular.FHauptformular.LStatistikDatum.Visible = false;
																								Hauptformular.Units.Hauptformular.FHauptformular.EStatistikDatum.Visible = false;
																							}
																							else 
																								if (string.CompareOrdinal(Hauptformular.Units.Hauptformular.FHauptformular.LBStatistikAuswertungen.Items[Hauptformular.Units.Hauptformular.FHauptformular.LBStatistikAuswertungen.ItemIndex], "Umsatz Mitarbeiter nach Buchungsdatum") == 0)
																								{
																									// Revenue per employee by booking date: the employee
																									// combo stays hidden here, as in every
																									// standard-layout branch.
																									Hauptformular.Units.Hauptformular.FHauptformular.MStatistikBeschreibung.Lines.Clear();
																									Hauptformular.Units.Hauptformular.FHauptformular.MStatistikBeschreibung.Lines.Add("Beschreibung für Umsatz Mitarbeiter nach Buchungsdatum folgt!");
																									Hauptformular.Units.Hauptformular.FHauptformular.GBStatistikParameterAuswertungen.Caption = "Parameter Umsatz Mitarbeiter nach Buchungsdatum";
																									Hauptformular.Units.Hauptformular.FHauptformular.PStatistikParameterAbreiseliste_Ankunftsliste.Visible = true;
																									Hauptformular.Units.Hauptformular.FHauptformular.PStatistikVorgaengeBuchungsReisedatum.Visible = false;
																									Hauptformular.Units.Hauptformular.FHauptformular.PParameterMitKunden.Visible = false;
																									Hauptformular.Units.Hauptformular.FHauptformular.PParameterStatistikKontenblatt.Visible = false;
																									Hauptformular.Units.Hauptformular.FHauptformular.PStatistikParameterBuchungsarten.Visible = false;
																									Hauptformular.Units.Hauptformular.FHauptformular.PStatistikParameterVeranstalter.Visible = false;
																									Hauptformular.Units.Hauptformular.FHauptformular.LStatistikMitarbeiter.Visible = false;
																									Hauptformular.Units.Hauptformular.FHauptformular.ComBStatistikMitarbeiter.Visible = false;
																									Hauptformular.Units.Hauptformular.FHauptformular.LStatistikDatum.Visible = false;
																									Hauptformular.Units.Hauptformular.FHauptformular.EStatistikDatum.Visible = false;
																								}
																								else 
																									if (string.CompareOrdinal(Hauptformular.Units.Hauptformular.FHauptformular.LBStatistikAuswertungen.Items[Hauptformular.Units.Hauptformular.FHauptformular.LBStatistikAuswertungen.ItemIndex], "Umsatz Mitarbeiter nach Reisedatum") == 0)
																									{
																										// Travel date counterpart of the branch above, with
																										// identical control states.
																										Hauptformular.Units.Hauptformular.FHauptformular.MStatistikBeschreibung.Lines.Clear();
																										Hauptformular.Units.Hauptformular.FHauptformular.MStatistikBeschreibung.Lines.Add("Beschreibung für Umsatz Mitarbeiter nach Reisedatum folgt!");
																										Hauptformular.Units.Hauptformular.FHauptformular.GBStatistikParameterAuswertungen.Caption = "Parameter Umsatz Mitarbeiter nach Reisedatum";
																										Hauptformular.Units.Hauptformular.FHauptformular.PStatistikParameterAbreiseliste_Ankunftsliste.Visible = true;
																										Hauptformular.Units.Hauptformular.FHauptformular.PStatistikVorgaengeBuchungsReisedatum.Visible = false;
																										Hauptformular.Units.Hauptformular.FHauptformular.PParameterMitKunden.Visible = false;
																										Hauptformular.Units.Hauptformular.FHauptformular.PParameterStatistikKontenblatt.Visible = false;
																										Hauptformular.Units.Hauptformular.FHauptformular.PStatistikParameterBuchungsarten.Visible = false;
																										Hauptformular.Units.Hauptformular.FHauptformular.PStatistikParameterVeranstalter.Visible = false;
																										Hauptformular.Units.Hauptformular.FHauptformular.LStatistikMitarbeiter.Visible = false;
																										Hauptformular.Units.Hauptformular.FHauptformular.ComBStatistikMitarbeiter.Visible = false;
																										Hauptformular.Units.Hauptformular.FHauptformular.LStatistikDatum.Visible = false;
																										Hauptformular.Units.Hauptformular.FHauptformular.EStatistikDatum.Visible = false;
																									}
																									else 
																										if (string.CompareOrdinal(Hauptformular.Units.Hauptformular.FHauptformular.LBStatistikAuswertungen.Items[Hauptformular.Units.Hauptformular.FHauptformular.LBStatistikAuswertungen.ItemIndex], "Umsatz Filiale Mitarbeiter nach Reisedatum Gebucht Bis") == 0)
																										{
																											// This is one of only two branches that show the
																											// date label and date edit, the other being the
																											// organiser "Gebucht Bis" report. Every other branch
																											// that uses the departure/arrival panel hides them
																											// again.
																											Hauptformular.Units.Hauptformular.FHauptformular.MStatistikBeschreibung.Lines.Clear();
																											Hauptformular.Units.Hauptformular.FHauptformular.MStatistikBeschreibung.Lines.Add("Beschreibung für Umsatz Filiale Mitarbeiter nach Reisedatum Gebucht Bis folgt!");
																											Hauptformular.Units.Hauptformular.FHauptformular.GBStatistikParameterAuswertungen.Caption = "Parameter Umsatz Filiale Mitarbeiter nach Reisedatum Gebucht Bis";
																											Hauptformular.Units.Hauptformular.FHauptformular.PStatistikParameterAbreiseliste_Ankunftsliste.Visible = true;
																											Hauptformular.Units.Hauptformular.FHauptformular.PStatistikVorgaengeBuchungsReisedatum.Visible = false;
																											Hauptformular.Units.Hauptformular.FHauptformular.PParameterMitKunden.Visible = false;
																											Hauptformular.Units.Hauptformular.FHauptformular.PParameterStatistikKontenblatt.Visible = false;
																											Hauptformular.Units.Hauptformular.FHauptformular.PStatistikParameterBuchungsarten.Visible = false;
																											Hauptformular.Units.Hauptformular.FHauptformular.PStatistikParameterVeranstalter.Visible = false;
																											Hauptformular.Units.Hauptformular.FHauptformular.LStatistikMitarbeiter.Visible = false;
																											Hauptformular.Units.Hauptformular.FHauptformular.ComBStatistikMitarbeiter.Visible = false;
																											// The date controls are switched on after the
																											// employee controls are switched off, so this report
																											// shows the date field and no employee choice.
																											Hauptformular.Units.Hauptformular.FHauptformular.LStatistikDatum.Visible = true;
																											Hauptformular.Units.Hauptformular.FHauptformular.EStatistikDatum.Visible = true;
																										}
																										else 
																											if (string.CompareOrdinal(Hauptformular.Units.Hauptformular.FHauptformular.LBStatistikAuswertungen.Items[Hauptformular.Units.Hauptformular.FHauptformular.LBStatistikAuswertungen.ItemIndex], "Umsatz Filiale Mitarbeiter nach Buchungsdatum") == 0)
																											{
																												// Branch revenue per employee by booking date:
																												// standard layout, and the date controls stay
																												// hidden.
																												Hauptformular.Units.Hauptformular.FHauptformular.MStatistikBeschreibung.Lines.Clear();
																												Hauptformular.Units.Hauptformular.FHauptformular.MStatistikBeschreibung.Lines.Add("Beschreibung für Umsatz Filiale Mitarbeiter nach Buchungsdatum folgt!");
																												Hauptformular.Units.Hauptformular.FHauptformular.GBStatistikParameterAuswertungen.Caption = "Parameter Umsatz Filiale Mitarbeiter nach Buchungsdatum";
																												Hauptformular.Units.Hauptformular.FHauptformular.PStatistikParameterAbreiseliste_Ankunftsliste.Visible = true;
																												Hauptformular.Units.Hauptformular.FHauptformular.PStatistikVorgaengeBuchungsReisedatum.Visible = false;
																												Hauptformular.Units.Hauptformular.FHauptformular.PParameterMitKunden.Visible = false;
																												Hauptformular.Units.Hauptformular.FHauptformular.PParameterStatistikKontenblatt.Visible = false;
																												Hauptformular.Units.Hauptformular.FHauptformular.PStatistikParameterBuchungsarten.Visible = false;
																												Hauptformular.Units.Hauptformular.FHauptformular.PStatistikParameterVeranstalter.Visible = false;
																												Hauptformular.Units.Hauptformular.FHauptformular.LStatistikMitarbeiter.Visible = false;
																												Hauptformular.Units.Hauptformular.FHauptformular.ComBStatistikMitarbeiter.Visible = false;
																												Hauptformular.Units.Hauptformular.FHauptformular.LStatistikDatum.Visible = false;
																												Hauptformular.Units.Hauptformular.FHauptformular.EStatistikDatum.Visible = false;
																											}
																											else 
																												if (string.CompareOrdinal(Hauptformular.Units.Hauptformular.FHauptformular.LBStatistikAuswertungen.Items[Hauptformular.Units.Hauptformular.FHauptformular.LBStatistikAuswertungen.ItemIndex], "Umsatz Filiale Mitarbeiter nach Reisedatum") == 0)
																												{
																													// Travel date variant without the "Gebucht Bis"
																													// suffix. It hides the date controls that the
																													// suffixed report just above shows.
																													Hauptformular.Units.Hauptformular.FHauptformular.MStatistikBeschreibung.Lines.Clear();
																													Hauptformular.Units.Hauptformular.FHauptformular.MStatistikBeschreibung.Lines.Add("Beschreibung für Umsatz Filiale Mitarbeiter nach Reisedatum folgt!");
																													Hauptformular.Units.Hauptformular.FHauptformular.GBStatistikParameterAuswertungen.Caption = "Parameter Umsatz Filiale Mitarbeiter nach Reisedatum";
																													Hauptformular.Units.Hauptformular.FHauptformular.PStatistikParameterAbreiseliste_Ankunftsliste.Visible = true;
																													Hauptformular.Units.Hauptformular.FHauptformular.PStatistikVorgaengeBuchungsReisedatum.Visible = false;
																													Hauptformular.Units.Hauptformular.FHauptformular.PParameterMitKunden.Visible = false;
																													Hauptformular.Units.Hauptformular.FHauptformular.PParameterStatistikKontenblatt.Visible = false;
																													Hauptformular.Units.Hauptformular.FHauptformular.PStatistikParameterBuchungsarten.Visible = false;
																													Hauptformular.Units.Hauptformular.FHauptformular.PStatistikParameterVeranstalter.Visible = false;
																													Hauptformular.Units.Hauptformular.FHauptformular.LStatistikMitarbeiter.Visible = false;
																													Hauptformular.Units.Hauptformular.FHauptformular.ComBStatistikMitarbeiter.Visible = false;
																													Hauptformular.Units.Hauptformular.FHauptformular.LStatistikDatum.Visible = false;
																													Hauptformular.Units.Hauptformular.FHauptformular.EStatistikDatum.Visible = false;
																												}
																												else 
																													if (string.CompareOrdinal(Hauptformular.Units.Hauptformular.FHauptformular.LBStatistikAuswertungen.Items[Hauptformular.Units.Hauptformular.FHauptformular.LBStatistikAuswertungen.ItemIndex], "Umsatz Veranstalter nach Buchungsdatum") == 0)
																													{
																														// Organiser revenue by booking date: despite the
																														// organiser subject, this uses the departure/arrival
																														// panel rather than PStatistikParameterVeranstalter,
																														// which stays hidden.
																														Hauptformular.Units.Hauptformular.FHauptformular.MStatistikBeschreibung.Lines.Clear();
																														Hauptformular.Units.Hauptformular.FHauptformular.MStatistikBeschreibung.Lines.Add("Beschreibung für Umsatz Veranstalter nach Buchungsdatum folgt!");
																														Hauptformular.Units.Hauptformular.FHauptformular.GBStatistikParameterAuswertungen.Caption = "Parameter Umsatz Veranstalter nach Buchungsdatum";
																														Hauptformular.Units.Hauptformular.FHauptformular.PStatistikParameterAbreiseliste_Ankunftsliste.Visible = true;
																														Hauptformular.Units.Hauptformular.FHauptformular.PStatistikVorgaengeBuchungsReisedatum.Visible = false;
																														Hauptformular.Units.Hauptformular.FHauptformular.PParameterMitKunden.Visible = false;
																														Hauptformular.Units.Hauptformular.FHauptformular.PParameterStatistikKontenblatt.Visible = false;
																														Hauptformular.Units.Hauptformular.FHauptformular.PStatistikParameterBuchungsarten.Visible = false;
																														Hauptformular.Units.Hauptformular.FHauptformular.PStatistikParameterVeranstalter.Visible = false;
																														Hauptformular.Units.Hauptformular.FHauptformular.LStatistikMitarbeiter.Visible = false;
																														Hauptformular.Units.Hauptformular.FHauptformular.ComBStatistikMitarbeiter.Visible = false;
																														Hauptformular.Units.Hauptformular.FHauptformular.LStatistikDatum.Visible = false;
																														Hauptformular.Units.Hauptformular.FHauptformular.EStatistikDatum.Visible = false;
																													}
																													else 
																														if (string.CompareOrdinal(Hauptformular.Units.Hauptformular.FHauptformular.LBStatistikAuswertungen.Items[Hauptformular.Units.Hauptformular.FHauptformular.LBStatistikAuswertungen.ItemIndex], "Umsatz Veranstalter nach Reisedatum") == 0)
																														{
																															// Organiser revenue by travel date: the same
																															// standard layout as the booking date variant.
																															Hauptformular.Units.Hauptformular.FHauptformular.MStatistikBeschreibung.Lines.Clear();
																															Hauptformular.Units.Hauptformular.FHauptformular.MStatistikBeschreibung.Lines.Add("Beschreibung für Umsatz Veranstalter nach Reisedatum folgt!");
																															Hauptformular.Units.Hauptformular.FHauptformular.GBStatistikParameterAuswertungen.Caption = "Parameter Umsatz Veranstalter nach Reisedatum";
																															Hauptformular.Units.Hauptformular.FHauptformular.PStatistikParameterAbreiseliste_Ankunftsliste.Visible = true;
																															Hauptformular.Units.Hauptformular.FHauptformular.PStatistikVorgaengeBuchungsReisedatum.Visible = false;
																															Hauptformular.Units.Hauptformular.FHauptformular.PParameterMitKunden.Visible = false;
																															Hauptformular.Units.Hauptformular.FHauptformular.PParameterStatistikKontenblatt.Visible = false;
																															Hauptformular.Units.Hauptformular.FHauptformular.PStatistikParameterBuchungsarten.Visible = false;
																															Hauptformular.Units.Hauptformular.FHauptformular.PStatistikParameterVeranstalter.Visible = false;
																															Hauptformular.Units.Hauptformular.FHauptformular.LStatistikMitarbeiter.Visible = false;
																															Hauptformular.Units.Hauptformular.FHauptformular.ComBStatistikMitarbeiter.Visible = false;
																															Hauptformular.Units.Hauptformular.FHauptformular.LStatistikDatum.Visible = false;
																															Hauptformular.Units.Hauptformular.FHauptformular.EStatistikDatum.Visible = false;
																														}
																														else 
																															if (string.CompareOrdinal(Hauptformular.Units.Hauptformular.FHauptformular.LBStatistikAuswertungen.Items[Hauptformular.Units.Hauptformular.FHauptformular.LBStatistikAuswertungen.ItemIndex], "Umsatz Veranstalter nach Reisedatum Gebucht Bis") == 0)
																															{
																																// The organiser "Gebucht Bis" report has the same
																																// panels as the two above, plus the visible date
																																// label and edit.
																																Hauptformular.Units.Hauptformular.FHauptformular.MStatistikBeschreibung.Lines.Clear();
																																Hauptformular.Units.Hauptformular.FHauptformular.MStatistikBeschreibung.Lines.Add("Beschreibung für Umsatz Veranstalter nach Reisedatum Gebucht Bis folgt!");
																																Hauptformular.Units.Hauptformular.FHauptformular.GBStatistikParameterAuswertungen.Caption = "Parameter Umsatz Veranstalter nach Reisedatum Gebucht Bis";
																																Hauptformular.Units.Hauptformular.FHauptformular.PStatistikParameterAbreiseliste_Ankunftsliste.Visible = true;
																																Hauptformular.Units.Hauptformular.FHauptformular.PStatistikVorgaengeBuchungsReisedatum.Visible = false;
																																Hauptformular.Units.Hauptformular.FHauptformular.PParameterMitKunden.Visible = false;
																																Hauptformular.Units.Hauptformular.FHauptformular.PParameterStatistikKontenblatt.Visible = false;
																																Hauptformular.Units.Hauptformular.FHauptformular.PStatistikParameterBuchungsarten.Visible = false;
																																Hauptformular.Units.Hauptformular.FHauptformular.PStatistikParameterVeranstalter.Visible = false;
																																Hauptformular.Units.Hauptformular.FHauptformular.LStatistikMitarbeiter.Visible = false;
																																Hauptformular.Units.Hauptformular.FHauptformular.ComBStatistikMitarbeiter.Visible = false;
																																// The date controls are set to visible last,
																																// overriding nothing else in this branch.
																																Hauptformular.Units.Hauptformular.FHauptformular.LStatistikDatum.Visible = true;
																																Hauptformular.Units.Hauptformular.FHauptformular.EStatistikDatum.Visible = true;
																															}
																															else 
																																if (string.CompareOrdinal(Hauptformular.Units.Hauptformular.FHauptformular.LBStatistikAuswertungen.Items[Hauptformular.Units.Hauptformular.FHauptformular.LBStatistikAuswertungen.ItemIndex], "Umsatz Reisetyp nach Reisedatum") == 0)
																																{
																																	// The revenue-by-travel-type reports reuse the
																																	// booking type panel with the label "Reisetyp:". The
																																	// status-all checkbox is hidden and unchecked, so a
																																	// tick set in a status report does not remain on the
																																	// checkbox.
																																	Hauptformular.Units.Hauptformular.FHauptformular.MStatistikBeschreibung.Lines.Clear();
																																	Hauptformular.Units.Hauptformular.FHauptformular.MStatistikBeschreibung.Lines.Add("Beschreibung für Status nach Reisedatum folgt!");
																																	Hauptformular.Units.Hauptformular.FHauptformular.GBStatistikParameterAuswertungen.Caption = "Parameter Umsatz Reisetyp nach Reisedatum";
																																	Hauptformular.Units.Hauptformular.FHauptformular.PStatistikParameterAbreiseliste_Ankunftsliste.Visible = false;
																																	Hauptformular.Units.Hauptformular.FHauptformular.PStatistikVorgaengeBuchungsReisedatum.Visible = false;
																																	Hauptformular.Units.Hauptformular.FHauptformular.PParameterMitKunden.Visible = false;
																																	Hauptformular.Units.Hauptformular.FHauptformular.PParameterStatistikKontenblatt.Visible = false;
																																	Hauptformular.Units.Hauptformular.FHauptformular.PStatistikParameterVeranstalter.Visible = false;
																																	Hauptformular.Units.Hauptformular.FHauptformular.LStatistikBuchungsart.Caption = "Reisetyp:";
																																	Hauptformular.Units.Hauptformular.FHauptformular.CBStatistikStatusAlle.Visible = false;
																																	Hauptformular.Units.Hauptformular.FHauptformular.CBStatistikStatusAlle.Checked = false;
																																	// The list of travel types comes from the NAME
																																	// column of KUNDEN_REISETYP. The shared query is
																																	// closed, reassigned and reopened as in the other
																																	// lookups, and with no ORDER BY the row order
																																	// depends on the database.
																																	Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
																																	Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
																																	Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"NAME\" from \"KUNDEN_REISETYP\"");
																																	Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
																																	// Text and items are cleared before filling, so the
																																	// combo box holds only travel types and shows no
																																	// preselected value.
																																	Hauptformular.Units.Hauptformular.FHauptformular.CBStatistikBuchungsart.Text = "";
																																	Hauptformular.Units.Hauptformular.FHauptformular.CBStatistikBuchungsart.Items.Clear();
																																	while (!Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Eof)
																																	{
																																		// Fields[0] is the single NAME column. Each trimmed
																																		// value becomes one entry, and rows with equal names
																																		// would appear more than once because the query does
																																		// not group them.
																																		Hauptformular.Units.Hauptformular.FHauptformular.CBStatistikBuchungsart.Items.Add(Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields[0].Text));
																																		Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Next();
																																	}
																																	// The panel is shown once the list is filled. An
																																	// empty KUNDEN_REISETYP table leaves the combo box
																																	// empty.
																																	Hauptformular.Units.Hauptformular.FHauptformular.PStatistikParameterBuchungsarten.Visible = true;
																																}
																																else 
																																	if (string.CompareOrdinal(Hauptformular.Units.Hauptformular.FHauptformular.LBStatistikAuswertungen.Items[Hauptformular.Units.Hauptformular.FHauptformular.LBStatistikAuswertungen.ItemIndex], "Umsatz Reisetyp nach Buchungsdatum") == 0)
																																	{
																																		// Booking date variant: it runs the same query and
																																		// leaves the same control states. Only the caption
																																		// differs.
																																		Hauptformular.Units.Hauptformular.FHauptformular.MStatistikBeschreibung.Lines.Clear();
																																		Hauptformular.Units.Hauptformular.FHauptformular.MStatistikBeschreibung.Lines.Add("Beschreibung für Status nach Buchungsdatum folgt!");
																																		Hauptformular.Units.Hauptformular.FHauptformular.GBStatistikParameterAuswertungen.Caption = "Parameter Umsatz Reisetyp nach Buchungsdatum";
																																		Hauptformular.Units.Hauptformular.FHauptformular.PStatistikParameterAbreiseliste_Ankunftsliste.Visible = false;
																																		Hauptformular.Units.Hauptformular.FHauptformular.PStatistikVorgaengeBuchungsReisedatum.Visible = false;
																																		Hauptformular.Units.Hauptformular.FHauptformular.PParameterMitKunden.Visible = false;
																																		Hauptformular.Units.Hauptformular.FHauptformular.PParameterStatistikKontenblatt.Visible = false;
																																		Hauptformular.Units.Hauptformular.FHauptformular.PStatistikParameterVeranstalter.Visible = false;
																																		Hauptformular.Units.Hauptformular.FHauptformular.LStatistikBuchungsart.Caption = "Reisetyp:";
																																		Hauptformular.Units.Hauptformular.FHauptformular.CBStatistikStatusAlle.Visible = false;
																																		Hauptformular.Units.Hauptformular.FHauptformular.CBStatistikStatusAlle.Checked = false;
																																		Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
																																		Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
																																		Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"NAME\" from \"KUNDEN_REISETYP\"");
																																		Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
																																		Hauptformular.Units.Hauptformular.FHauptformular.CBStatistikBuchungsart.Text = "";
																																		Hauptformular.Units.Hauptformular.FHauptformular.CBStatistikBuchungsart.Items.Clear();
																																		while (!Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Eof)
																																		{
																																			Hauptformular.Units.Hauptformular.FHauptformular.CBStatistikBuchungsart.Items.Add(Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields[0].Text));
																																			Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Next();
																																		}
																																		Hauptformular.Units.Hauptformular.FHauptformular.PStatistikParameterBuchungsarten.Visible = true;
																																	}
																																	else 
																																		if (string.CompareOrdinal(Hauptformular.Units.Hauptformular.FHauptformular.LBStatistikAuswertungen.Items[Hauptformular.Units.Hauptformular.FHauptformular.LBStatistikAuswertungen.ItemIndex], "Umsatz Reisetyp nach Reisedatum inkl. Inkasso") == 0)
																																		{
																																			// The travel date report including collection uses
																																			// the same travel type setup as the plain variant.
																																			Hauptformular.Units.Hauptformular.FHauptformular.MStatistikBeschreibung.Lines.Clear();
																																			Hauptformular.Units.Hauptformular.FHauptformular.MStatistikBeschreibung.Lines.Add("Beschreibung für Status nach Reisedatum inkl. Inkasso folgt!");
																																			Hauptformular.Units.Hauptformular.FHauptformular.GBStatistikParameterAuswertungen.Caption = "Parameter Umsatz Reisetyp nach Reisedatum inkl. Inkasso";
																																			Hauptformular.Units.Hauptformular.FHauptformular.PStatistikParameterAbreiseliste_Ankunftsliste.Visible = false;
																																			Hauptformular.Units.Hauptformular.FHauptformular.PStatistikVorgaengeBuchungsReisedatum.Visible = false;
																																			Hauptformular.Units.Hauptformular.FHauptformular.PParameterMitKunden.Visible = false;
																																			Hauptformular.Units.Hauptformular.FHauptformular.PParameterStatistikKontenblatt.Visible = false;
																																			Hauptformular.Units.Hauptformular.FHauptformular.PStatistikParameterVeranstalter.Visible = false;
																																			Hauptformular.Units.Hauptformular.FHauptformular.LStatistikBuchungsart.Caption = "Reisetyp:";
																																			Hauptformular.Units.Hauptformular.FHauptformular.CBStatistikStatusAlle.Visible = false;
																																			Hauptformular.Units.Hauptformular.FHauptformular.CBStatistikStatusAlle.Checked = false;
																																			Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
																																			Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
																																			Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"NAME\" from \"KUNDEN_REISETYP\"");
																																			Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
																																			Hauptformular.Units.Hauptformular.FHauptformular.CBStatistikBuchungsart.Text = "";
																																			Hauptformular.Units.Hauptformular.FHauptformular.CBStatistikBuchungsart.Items.Clear();
																																			while (!Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Eof)
																																			{
																																				Hauptformular.Units.Hauptformular.FHauptformular.CBStatistikBuchungsart.Items.Add(Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields[0].Text));
																																				Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Next();
																																			}
																																			Hauptformular.Units.Hauptformular.FHauptformular.PStatistikParameterBuchungsarten.Visible = true;
																																		}
																																		else 
																																			if (string.CompareOrdinal(Hauptformular.Units.Hauptformular.FHauptformular.LBStatistikAuswertungen.Items[Hauptformular.Units.Hauptformular.FHauptformular.LBStatistikAuswertungen.ItemIndex], "Umsatz Reisetyp nach Buchungsdatum inkl. Inkasso") == 0)
																																			{
																																				// Booking date report including collection: the
																																				// fourth report with this identical travel type list
																																				// setup.
																																				Hauptformular.Units.Hauptformular.FHauptformular.MStatistikBeschreibung.Lines.Clear();
																																				Hauptformular.Units.Hauptformular.FHauptformular.MStatistikBeschreibung.Lines.Add("Beschreibung für Status nach Buchungsdatum inkl. Inkasso folgt!");
																																				Hauptformular.Units.Hauptformular.FHauptformular.GBStatistikParameterAuswertungen.Caption = "Parameter Umsatz Reisetyp nach Buchungsdatum inkl. Inkasso";
																																				Hauptformular.Units.Hauptformular.FHauptformular.PStatistikParameterAbreiseliste_Ankunftsliste.Visible = false;
																																				Hauptformular.Units.Hauptformular.FHauptformular.PStatistikVorgaengeBuchungsReisedatum.Visible = false;
																																				Hauptformular.Units.Hauptformular.FHauptformular.PParameterMitKunden.Visible = false;
																																				Hauptformular.Units.Hauptformular.FHauptformular.PParameterStatistikKontenblatt.Visible = false;
																																				Hauptformular.Units.Hauptformular.FHauptformular.PStatistikParameterVeranstalter.Visible = false;
																																				Hauptformular.Units.Hauptformular.FHauptformular.LStatistikBuchungsart.Caption = "Reisetyp:";
																																				Hauptformular.Units.Hauptformular.FHauptformular.CBStatistikStatusAlle.Visible = false;
																																				Hauptformular.Units.Hauptformular.FHauptformular.CBStatistikStatusAlle.Checked = false;
																																				Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
																																				Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
																																				Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"NAME\" from \"KUNDEN_REISETYP\"");
																																				Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
																																				Hauptformular.Units.Hauptformular.FHauptformular.CBStatistikBuchungsart.Text = "";
																																				Hauptformular.Units.Hauptformular.FHauptformular.CBStatistikBuchungsart.Items.Clear();
																																				while (!Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Eof)
																																				{
																																					Hauptformular.Units.Hauptformular.FHauptformular.CBStatistikBuchungsart.Items.Add(Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields[0].Text));
																																					Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Next();
																																				}
																																				Hauptformular.Units.Hauptformular.FHauptformular.PStatistikParameterBuchungsarten.Visible = true;
																																			}
																																			else 
																																				if (string.CompareOrdinal(Hauptformular.Units.Hauptformular.FHauptformular.LBStatistikAuswertungen.Items[Hauptformular.Units.Hauptformular.FHauptformular.LBStatistikAuswertungen.ItemIndex], "Umsatz Serviceentgelt nach Reisedatum") == 0)
																																				{
																																					// The service fee reports show the booking type
																																					// panel but hide its label and list, and the
																																					// status-all checkbox is hidden and unchecked. The
																																					// list items are not cleared here, so
																																					// CBStatistikBuchungsart keeps the entries of the
																																					// last report that filled it while it is hidden.
																																					Hauptformular.Units.Hauptformular.FHauptformular.MStatistikBeschreibung.Lines.Clear();
																																					Hauptformular.Units.Hauptformular.FHauptformular.MStatistikBeschreibung.Lines.Add("Beschreibung für Umsatz Serviceentgelt nach Reisedatum folgt!");
																																					Hauptformular.Units.Hauptformular.FHauptformular.GBStatistikParameterAuswertungen.Caption = "Parameter Umsatz Serviceentgelt nach Reisedatum";
																																					Hauptformular.Units.Hauptformular.FHauptformular.PStatistikParameterAbreiseliste_Ankunftsliste.Visible = false;
																																					Hauptformular.Units.Hauptformular.FHauptformular.PStatistikVorgaengeBuchungsReisedatum.Visible = false;
																																					Hauptformular.Units.Hauptformular.FHauptformular.PParameterMitKunden.Visible = false;
																																					Hauptformular.Units.Hauptformular.FHauptformular.PParameterStatistikKontenblatt.Visible = false;
																																					Hauptformular.Units.Hauptformular.FHauptformular.PStatistikParameterVeranstalter.Visible = false;
																																					Hauptformular.Units.Hauptformular.FHauptformular.LStatistikBuchungsart.Visible = false;
																																					Hauptformular.Units.Hauptformular.FHauptformular.CBStatistikStatusAlle.Visible = false;
																																					Hauptformular.Units.Hauptformular.FHauptformular.CBStatistikStatusAlle.Checked = false;
																																					Hauptformular.Units.Hauptformular.FHauptformular.CBStatistikBuchungsart.Visible = false;
																																					Hauptformular.Units.Hauptformular.FHauptformular.PStatistikParameterBuchungsarten.Visible = true;
																																				}
																																				else 
																																					if (string.CompareOrdinal(Hauptformular.Units.Hauptformular.FHauptformular.LBStatistikAuswertungen.Items[Hauptformular.Units.Hauptformular.FHauptformular.LBStatistikAuswertungen.ItemIndex], "Umsatz Serviceentgelt nach Buchungsdatum") == 0)
																																					{
																																						// Booking date variant of the service fee report,
																																						// with the same hidden label, list and checkbox.
																																						Hauptformular.Units.Hauptformular.FHauptformular.MStatistikBeschreibung.Lines.Clear();
																																						Hauptformular.Units.Hauptformular.FHauptformular.MStatistikBeschreibung.Lines.Add("Beschreibung für Umsatz Serviceentgelt nach Buchungsdatum folgt!");
																																						Hauptformular.Units.Hauptformular.FHauptformular.GBStatistikParameterAuswertungen.Caption = "Parameter Umsatz Serviceentgelt nach Buchungsdatum";
																																						Hauptformular.Units.Hauptformular.FHauptformular.PStatistikParameterAbreiseliste_Ankunftsliste.Visible = false;
																																						Hauptformular.Units.Hauptformular.FHauptformular.PStatistikVorgaengeBuchungsReisedatum.Visible = false;
																																						Hauptformular.Units.Hauptformular.FHauptformular.PParameterMitKunden.Visible = false;
																																						Hauptformular.Units.Hauptformular.FHauptformular.PParameterStatistikKontenblatt.Visible = false;
																																						Hauptformular.Units.Hauptformular.FHauptformular.PStatistikParameterVeranstalter.Visible = false;
																																						Hauptformular.Units.Hauptformular.FHauptformular.LStatistikBuchungsart.Visible = false;
																																						Hauptformular.Units.Hauptformular.FHauptformular.CBStatistikStatusAlle.Visible = false;
																																						Hauptformular.Units.Hauptformular.FHauptformular.CBStatistikStatusAlle.Checked = false;
																																						Hauptformular.Units.Hauptformular.FHauptformular.CBStatistikBuchungsart.Visible = false;
																																						Hauptformular.Units.Hauptformular.FHauptformular.PStatistikParameterBuchungsarten.Visible = true;
																																					}
																																					else 
																																						if (string.CompareOrdinal(Hauptformular.Units.Hauptformular.FHauptformular.LBStatistikAuswertungen.Items[Hauptformular.Units.Hauptformular.FHauptformular.LBStatistikAuswertungen.ItemIndex], "Kunden") == 0)
																																						{
																																							// When the report text is "Kunden", all six
																																							// parameter panels are hidden and no panel replaces
																																							// them. The employee and date controls are not
																																							// touched.
																																							Hauptformular.Units.Hauptformular.FHauptformular.MStatistikBeschreibung.Lines.Clear();
																																							Hauptformular.Units.Hauptformular.FHauptformular.MStatistikBeschreibung.Lines.Add("Beschreibung für Kundenliste folgt!");
																																							Hauptformular.Units.Hauptformular.FHauptformular.GBStatistikParameterAuswertungen.Caption = "Parameter Kundenliste";
																																							Hauptformular.Units.Hauptformular.FHauptformular.PStatistikParameterAbreiseliste_Ankunftsliste.Visible = false;
																																							Hauptformular.Units.Hauptformular.FHauptformular.PStatistikVorgaengeBuchungsReisedatum.Visible = false;
																																							Hauptformular.Units.Hauptformular.FHauptformular.PParameterMitKunden.Visible = false;
																																							Hauptformular.Units.Hauptformular.FHauptformular.PParameterStatistikKontenblatt.Visible = false;
																																							Hauptformular.Units.Hauptformular.FHauptformular.PStatistikParameterBuchungsarten.Visible = false;
																																							Hauptformular.Units.Hauptformular.FHauptformular.PStatistikParameterVeranstalter.Visible = false;
																																						}
																																						else 
																																							if (string.CompareOrdinal(Hauptformular.Units.Hauptformular.FHauptformular.LBStatistikAuswertungen.Items[Hauptformular.Units.Hauptformular.FHauptformular.LBStatistikAuswertungen.ItemIndex], "KundenEmail") == 0)
																																							{
																																								// "KundenEmail" gives the same all-panels-hidden
																																								// layout with its own description and caption.
																																								Hauptformular.Units.Hauptformular.FHauptformular.MStatistikBeschreibung.Lines.Clear();
																																								Hauptformular.Units.Hauptformular.FHauptformular.MStatistikBeschreibung.Lines.Add("Beschreibung für KundenEmail folgt!");
																																								Hauptformular.Units.Hauptformular.FHauptformular.GBStatistikParameterAuswertungen.Caption = "Parameter KundenEmail";
																																								Hauptformular.Units.Hauptformular.FHauptformular.PStatistikParameterAbreiseliste_Ankunftsliste.Visible = false;
																																								Hauptformular.Units.Hauptformular.FHauptformular.PStatistikVorgaengeBuchungsReisedatum.Visible = false;
																																								Hauptformular.Units.Hauptformular.FHauptformular.PParameterMitKunden.Visible = false;
																																								Hauptformular.Units.Hauptformular.FHauptformular.PParameterStatistikKontenblatt.Visible = false;
																																								Hauptformular.Units.Hauptformular.FHauptformular.PStatistikParameterBuchungsarten.Visible = false;
																																								Hauptformular.Units.Hauptformular.FHauptformular.PStatistikParameterVeranstalter.Visible = false;
																																							}
																																							else 
																																								if (string.CompareOrdinal(Hauptformular.Units.Hauptformular.FHauptformular.LBStatistikAuswertungen.Items[Hauptformular.Units.Hauptformular.FHauptformular.LBStatistikAuswertungen.ItemIndex], "Kundenmerkmal") == 0)
																																								{
																																									// "Kundenmerkmal" is handled like the two branches
																																									// above: texts change and every parameter panel is
																																									// hidden.
																																									Hauptformular.Units.Hauptformular.FHauptformular.MStatistikBeschreibung.Lines.Clear();
																																									Hauptformular.Units.Hauptformular.FHauptformular.MStatistikBeschreibung.Lines.Add("Beschreibung für Kundenmerkmal folgt!");
																																									Hauptformular.Units.Hauptformular.FHauptformular.GBStatistikParameterAuswertungen.Caption = "Parameter Kundenmarkmal";
																																									Hauptformular.Units.Hauptformular.FHauptformular.PStatistikParameterAbreiseliste_Ankunftsliste.Visible = false;
																																									Hauptformular.Units.Hauptformular.FHauptformular.PStatistikVorgaengeBuchungsReisedatum.Visible = false;
																																									Hauptformular.Units.Hauptformular.FHauptformular.PParameterMitKunden.Visible = false;
																																									Hauptformular.Units.Hauptformular.FHauptformular.PParameterStatistikKontenblatt.Visible = false;
																																									Hauptformular.Units.Hauptformular.FHauptformular.PStatistikParameterBuchungsarten.Visible = false;
																																									Hauptformular.Units.Hauptformular.FHauptformular.PStatistikParameterVeranstalter.Visible = false;
																																								}
																																								else 
																																									if (string.CompareOrdinal(Hauptformular.Units.Hauptformular.FHauptformular.LBStatistikAuswertungen.Items[Hauptformular.Units.Hauptformular.FHauptformular.LBStatistikAuswertungen.ItemIndex], "Budgetierung") == 0)
																																									{
																																										// Budgeting uses the standard layout with the
																																										// departure/arrival panel and the employee and date
																																										// controls hidden. This is the first entry of the
																																										// Kunden category.
																																										Hauptformular.Units.Hauptformular.FHauptformular.MStatistikBeschreibung.Lines.Clear();
																																										Hauptformular.Units.Hauptformular.FHauptformular.MStatistikBeschreibung.Lines.Add("Beschreibung für Budgetierung folgt!");
																																										Hauptformular.Units.Hauptformular.FHauptformular.GBStatistikParameterAuswertungen.Caption = "Parameter Budgetierung";
																																										Hauptformular.Units.Hauptformular.FHauptformular.PStatistikParameterAbreiseliste_Ankunftsliste.Visible = true;
																																										Hauptformular.Units.Hauptformular.FHauptformular.PStatistikVorgaengeBuchungsReisedatum.Visible = false;
																																										Hauptformular.Units.Hauptformular.FHauptformular.PParameterMitKunden.Visible = false;
																																										Hauptformular.Units.Hauptformular.FHauptformular.PParameterStatistikKontenblatt.Visible = false;
																																										Hauptformular.Units.Hauptformular.FHauptformular.PStatistikParameterBuchungsarten.Visible = false;
																																										Hauptformular.Units.Hauptformular.FHauptformular.PStatistikParameterVeranstalter.Visible = false;
																																										Hauptformular.Units.Hauptformular.FHauptformular.LStatistikMitarbeiter.Visible = false;
																																										Hauptformular.Units.Hauptformular.FHauptformular.ComBStatistikMitarbeiter.Visible = false;
																																										Hauptformular.Units.Hauptformular.FHauptformular.LStatistikDatum.Visible = false;
																																										Hauptformular.Units.Hauptformular.FHauptformular.EStatistikDatum.Visible = false;
																																									}
																																									else 
																																										if (string.CompareOrdinal(Hauptformular.Units.Hauptformular.FHauptformular.LBStatistikAuswertungen.Items[Hauptformular.Units.Hauptformular.FHauptformular.LBStatistikAuswertungen.ItemIndex], "Budgetierung nach Eingabedatum") == 0)
																																										{
																																											// Budgeting by entry date: standard layout,
																																											// identical to plain budgeting apart from the texts.
																																											Hauptformular.Units.Hauptformular.FHauptformular.MStatistikBeschreibung.Lines.Clear();
																																											Hauptformular.Units.Hauptformular.FHauptformular.MStatistikBeschreibung.Lines.Add("Beschreibung für Budgetierung nach Eingabedatum folgt!");
																																											Hauptformular.Units.Hauptformular.FHauptformular.GBStatistikParameterAuswertungen.Caption = "Parameter Budgetierung nach Eingabedatum";
																																											Hauptformular.Units.Hauptformular.FHauptformular.PStatistikParameterAbreiseliste_Ankunftsliste.Visible = true;
																																											Hauptformular.Units.Hauptformular.FHauptformular.PStatistikVorgaengeBuchungsReisedatum.Visible = false;
																																											Hauptformular.Units.Hauptformular.FHauptformular.PParameterMitKunden.Visible = false;
																																											Hauptformular.Units.Hauptformular.FHauptformular.PParameterStatistikKontenblatt.Visible = false;
																																											Hauptformular.Units.Hauptformular.FHauptformular.PStatistikParameterBuchungsarten.Visible = false;
																																											Hauptformular.Units.Hauptformular.FHauptformular.PStatistikParameterVeranstalter.Visible = false;
																																											Hauptformular.Units.Hauptformular.FHauptformular.LStatistikMitarbeiter.Visible = false;
																																											Hauptformular.Units.Hauptformular.FHauptformular.ComBStatistikMitarbeiter.Visible = false;
																																											Hauptformular.Units.Hauptformular.FHauptformular.LStatistikDatum.Visible = false;
																																											Hauptformular.Units.Hauptformular.FHauptformular.EStatistikDatum.Visible = false;
																																										}
																																										else 
																																											if (string.CompareOrdinal(Hauptformular.Units.Hauptformular.FHauptformular.LBStatistikAuswertungen.Items[Hauptformular.Units.Hauptformular.FHauptformular.LBStatistikAuswertungen.ItemIndex], "Budgetierung nach Eingabedatum nach Mitarbeiter") == 0)
																																											{
																																												// This branch shows the shared combo box
																																												// ComBStatistikMitarbeiter as an employee choice. It
																																												// keeps the departure/arrival panel and hides the
																																												// date controls.
																																												Hauptformular.Units.Hauptformular.FHauptformular.MStatistikBeschreibung.Lines.Clear();
																																												Hauptformular.Units.Hauptformular.FHauptformular.MStatistikBeschreibung.Lines.Add("Beschreibung für Budgetierung nach Eingabedatum nach Mitarbeiter folgt!");
																																												Hauptformular.Units.Hauptformular.FHauptformular.GBStatistikParameterAuswertungen.Caption = "Parameter Budgetierung nach Eingabedatum nach Mitarbeiter";
																																												Hauptformular.Units.Hauptformular.FHauptformular.PStatistikParameterAbreiseliste_Ankunftsliste.Visible = true;
																																												Hauptformular.Units.Hauptformular.FHauptformular.PStatistikVorgaengeBuchungsReisedatum.Visible = false;
																																												Hauptformular.Units.Hauptformular.FHauptformular.PParameterMitKunden.Visible = false;
																																												Hauptformular.Units.Hauptformular.FHauptformular.PParameterStatistikKontenblatt.Visible = false;
																																												Hauptformular.Units.Hauptformular.FHauptformular.PStatistikParameterBuchungsarten.Visible = false;
																																												Hauptformular.Units.Hauptformular.FHauptformular.PStatistikParameterVeranstalter.Visible = false;
																																												Hauptformular.Units.Hauptformular.FHauptformular.LStatistikDatum.Visible = false;
																																												Hauptformular.Units.Hauptformular.FHauptformular.EStatistikDatum.Visible = false;
																																												// The label caption is set each time because the
																																												// same label reads "Filiale:" or "Aktion:" in the
																																												// two customer data branches below.
																																												Hauptformular.Units.Hauptformular.FHauptformular.LStatistikMitarbeiter.Visible = true;
																																												Hauptformular.Units.Hauptformular.FHauptformular.LStatistikMitarbeiter.Caption = "Mitarbeiter:";
																																												Hauptformular.Units.Hauptformular.FHauptformular.ComBStatistikMitarbeiter.Visible = true;
																																												// The employee names come from USER_NAME in
																																												// VERWALTUNG_MITARBEITER, loaded through the shared
																																												// query in the usual close, set SQL, open order.
																																												Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
																																												Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
																																												Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"USER_NAME\" from \"VERWALTUNG_MITARBEITER\"");
																																												Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
																																												// "Alle" is added first, so it sits at index 0 and
																																												// the employees follow from index 1. For example,
																																												// two employees in the table give three entries. The
																																												// Filiale and Aktion lists below get no such entry.
																																												Hauptformular.Units.Hauptformular.FHauptformular.ComBStatistikMitarbeiter.Items.Clear();
																																												Hauptformular.Units.Hauptformular.FHauptformular.ComBStatistikMitarbeiter.Items.Add("Alle");
																																												while (!Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Eof)
																																												{
																																													// FieldByName("USER_NAME") raises an exception if
																																													// the column is missing from the result. Each
																																													// trimmed name is added as one entry, with no
																																													// sorting beyond the database's row order.
																																													Hauptformular.Units.Hauptformular.FHauptformular.ComBStatistikMitarbeiter.Items.Add(Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.FieldByName("USER_NAME").AsString));
																																													Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Next();
																																												}
																																											}
																																											else 
																																												if (string.CompareOrdinal(Hauptformular.Units.Hauptformular.FHauptformular.LBStatistikAuswertungen.Items[Hauptformular.Units.Hauptformular.FHauptformular.LBStatistikAuswertungen.ItemIndex], "Geburtstagsliste") == 0)
																																												{
																																													// Birthday list: standard layout with the
																																													// departure/arrival panel and the four extra
																																													// controls hidden.
																																													Hauptformular.Units.Hauptformular.FHauptformular.MStatistikBeschreibung.Lines.Clear();
																																													Hauptformular.Units.Hauptformular.FHauptformular.MStatistikBeschreibung.Lines.Add("Beschreibung für Geburtstagsliste folgt!");
																																													Hauptformular.Units.Hauptformular.FHauptformular.GBStatistikParameterAuswertungen.Caption = "Parameter Geburtstagsliste";
																																													Hauptformular.Units.Hauptformular.FHauptformular.PStatistikParameterAbreiseliste_Ankunftsliste.Visible = true;
																																													Hauptformular.Units.Hauptformular.FHauptformular.PStatistikVorgaengeBuchungsReisedatum.Visible = false;
																																													Hauptformular.Units.Hauptformular.FHauptformular.PParameterMitKunden.Visible = false;
																																													Hauptformular.Units.Hauptformular.FHauptformular.PParameterStatistikKontenblatt.Visible = false;
																																													Hauptformular.Units.Hauptformular.FHauptformular.PStatistikParameterBuchungsarten.Visible = false;
																																													Hauptformular.Units.Hauptformular.FHauptformular.PStatistikParameterVeranstalter.Visible = false;
																																													Hauptformular.Units.Hauptformular.FHauptformular.LStatistikMitarbeiter.Visible = false;
																																													Hauptformular.Units.Hauptformular.FHauptformular.ComBStatistikMitarbeiter.Visible = false;
																																													Hauptformular.Units.Hauptformular.FHauptformular.LStatistikDatum.Visible = false;
																																													Hauptformular.Units.Hauptformular.FHauptformular.EStatistikDatum.Visible = false;
																																												}
																																												else 
																																													if (string.CompareOrdinal(Hauptformular.Units.Hauptformular.FHauptformular.LBStatistikAuswertungen.Items[Hauptformular.Units.Hauptformular.FHauptformular.LBStatistikAuswertungen.ItemIndex], "Geburtstagsliste AP") == 0)
																																													{
																																														// The birthday list for AP uses the same layout as
																																														// the plain birthday list.
																																														Hauptformular.Units.Hauptformular.FHauptformular.MStatistikBeschreibung.Lines.Clear();
																																														Hauptformular.Units.Hauptformular.FHauptformular.MStatistikBeschreibung.Lines.Add("Beschreibung für Geburtstagsliste AP folgt!");
																																														Hauptformular.Units.Hauptformular.FHauptformular.GBStatistikParameterAuswertungen.Caption = "Parameter Geburtstagsliste AP";
																																														Hauptformular.Units.Hauptformular.FHauptformular.PStatistikParameterAbreiseliste_Ankunftsliste.Visible = true;
																																														Hauptformular.Units.Hauptformular.FHauptformular.PStatistikVorgaengeBuchungsReisedatum.Visible = false;
																																														Hauptformular.Units.Hauptformular.FHauptformular.PParameterMitKunden.Visible = false;
																																														Hauptformular.Units.Hauptformular.FHauptformular.PParameterStatistikKontenblatt.Visible = false;
																																														Hauptformular.Units.Hauptformular.FHauptformular.PStatistikParameterBuchungsarten.Visible = false;
																																														Hauptformular.Units.Hauptformular.FHauptformular.PStatistikParameterVeranstalter.Visible = false;
																																														Hauptformular.Units.Hauptformular.FHauptformular.LStatistikMitarbeiter.Visible = false;
																																														Hauptformular.Units.Hauptformular.FHauptformular.ComBStatistikMitarbeiter.Visible = false;
																																														Hauptformular.Units.Hauptformular.FHauptformular.LStatistikDatum.Visible = false;
																																														Hauptformular.Units.Hauptformular.FHauptformular.EStatistikDatum.Visible = false;
																																													}
																																													else 
																																														if (string.CompareOrdinal(Hauptformular.Units.Hauptformular.FHauptformular.LBStatistikAuswertungen.Items[Hauptformular.Units.Hauptformular.FHauptformular.LBStatistikAuswertungen.ItemIndex], "Geburtstagsliste AP nach Kunde") == 0)
																																														{
																																															// The AP birthday list per customer also uses the
																																															// standard layout. No customer choice is shown by
																																															// this branch.
																																															Hauptformular.Units.Hauptformular.FHauptformular.MStatistikBeschreibung.Lines.Clear();
																																															Hauptformular.Units.Hauptformular.FHauptformular.MStatistikBeschreibung.Lines.Add("Beschreibung für Geburtstagsliste AP nach Kunde folgt!");
																																															Hauptformular.Units.Hauptformular.FHauptformular.GBStatistikParameterAuswertungen.Caption = "Parameter Geburtstagsliste AP nach Kunde";
																																															Hauptformular.Units.Hauptformular.FHauptformular.PStatistikParameterAbreiseliste_Ankunftsliste.Visible = true;
																																															Hauptformular.Units.Hauptformular.FHauptformular.PStatistikVorgaengeBuchungsReisedatum.Visible = false;
																																															Hauptformular.Units.Hauptformular.FHauptformular.PParameterMitKunden.Visible = false;
																																															Hauptformular.Units.Hauptformular.FHauptformular.PParameterStatistikKontenblatt.Visible = false;
																																															Hauptformular.Units.Hauptformular.FHauptformular.PStatistikParameterBuchungsarten.Visible = false;
																																															Hauptformular.Units.Hauptformular.FHauptformular.PStatistikParameterVeranstalter.Visible = false;
																																															Hauptformular.Units.Hauptformular.FHauptformular.LStatistikMitarbeiter.Visible = false;
																																															Hauptformular.Units.Hauptformular.FHauptformular.ComBStatistikMitarbeiter.Visible = false;
																																															Hauptformular.Units.Hauptformular.FHauptformular.LStatistikDatum.Visible = false;
																																															Hauptformular.Units.Hauptformular.FHauptformular.EStatistikDatum.Visible = false;
																																														}
																																														else 
																																															if (string.CompareOrdinal(Hauptformular.Units.Hauptformular.FHauptformular.LBStatistikAuswertungen.Items[Hauptformular.Units.Hauptformular.FHauptformular.LBStatistikAuswertungen.ItemIndex], "Kundendaten nach Filiale") == 0)
																																															{
																																																// Customer data per branch office reuses the
																																																// employee label and combo box, with the label
																																																// reading "Filiale:". The date controls are hidden
																																																// and the departure/arrival panel is shown.
																																																Hauptformular.Units.Hauptformular.FHauptformular.MStatistikBeschreibung.Lines.Clear();
																																																Hauptformular.Units.Hauptformular.FHauptformular.MStatistikBeschreibung.Lines.Add("Beschreibung für Kundendaten nach Filiale Folgt folgt!");
																																																Hauptformular.Units.Hauptformular.FHauptformular.GBStatistikParameterAuswertungen.Caption = "Parameter Kundendaten nach Filiale";
																																																Hauptformular.Units.Hauptformular.FHauptformular.PStatistikParameterAbreiseliste_Ankunftsliste.Visible = true;
																																																Hauptformular.Units.Hauptformular.FHauptformular.PStatistikVorgaengeBuchungsReisedatum.Visible = false;
																																																Hauptformular.Units.Hauptformular.FHauptformular.PParameterMitKunden.Visible = false;
																																																Hauptformular.Units.Hauptformular.FHauptformular.PParameterStatistikKontenblatt.Visible = false;
																																																Hauptformular.Units.Hauptformular.FHauptformular.PStatistikParameterBuchungsarten.Visible = false;
																																																Hauptformular.Units.Hauptformular.FHauptformular.PStatistikParameterVeranstalter.Visible = false;
																																																Hauptformular.Units.Hauptformular.FHauptformular.LStatistikDatum.Visible = false;
																																																Hauptformular.Units.Hauptformular.FHauptformular.EStatistikDatum.Visible = false;
																																																// Only the caption tells the user what the shared
																																																// combo box now holds. Code reading
																																																// ComBStatistikMitarbeiter has to know which report
																																																// is selected to interpret its value.
																																																Hauptformular.Units.Hauptformular.FHauptformular.LStatistikMitarbeiter.Visible = true;
																																																Hauptformular.Units.Hauptformular.FHauptformular.LStatistikMitarbeiter.Caption = "Filiale:";
																																																Hauptformular.Units.Hauptformular.FHauptformular.ComBStatistikMitarbeiter.Visible = true;
																																																Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
																																																Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
																																																// The branch office names come from NAME1 in
																																																// VERWALTUNG_FILIALE. The list is cleared and
																																																// refilled without an "Alle" entry, so it holds
																																																// exactly one entry per row returned.
																																																Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"NAME1\" from \"VERWALTUNG_FILIALE\"");
																																																Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
																																																Hauptformular.Units.Hauptformular.FHauptformular.ComBStatistikMitarbeiter.Items.Clear();
																																																while (!Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Eof)
																																																{
																																																	Hauptformular.Units.Hauptformular.FHauptformular.ComBStatistikMitarbeiter.Items.Add(Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.FieldByName("NAME1").AsString));
																																																	Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Next();
																																																}
																																															}
																																															else 
																																																if (string.CompareOrdinal(Hauptformular.Units.Hauptformular.FHauptformular.LBStatistikAuswertungen.Items[Hauptformular.Units.Hauptformular.FHauptformular.LBStatistikAuswertungen.ItemIndex], "Kundendaten nach Marketingaktion") == 0)
																																																{
																																																	// Customer data per marketing action uses the same
																																																	// shared label and combo box, now captioned
																																																	// "Aktion:".
																																																	Hauptformular.Units.Hauptformular.FHauptformular.MStatistikBeschreibung.Lines.Clear();
																																																	Hauptformular.Units.Hauptformular.FHauptformular.MStatistikBeschreibung.Lines.Add("Beschreibung für Kundendaten nach Marketingaktion Folgt folgt!");
																																																	Hauptformular.Units.Hauptformular.FHauptformular.GBStatistikParameterAuswertungen.Caption = "Parameter Kundendaten nach Marketingaktion";
																																																	Hauptformular.Units.Hauptformular.FHauptformular.PStatistikParameterAbreiseliste_Ankunftsliste.Visible = true;
																																																	Hauptformular.Units.Hauptformular.FHauptformular.PStatistikVorgaengeBuchungsReisedatum.Visible = false;
																																																	Hauptformular.Units.Hauptformular.FHauptformular.PParameterMitKunden.Visible = false;
																																																	Hauptformular.Units.Hauptformular.FHauptformular.PParameterStatistikKontenblatt.Visible = false;
																																																	Hauptformular.Units.Hauptformular.FHauptformular.PStatistikParameterBuchungsarten.Visible = false;
																																																	Hauptformular.Units.Hauptformular.FHauptformular.PStatistikParameterVeranstalter.Visible = false;
																																																	Hauptformular.Units.Hauptformular.FHauptformular.LStatistikDatum.Visible = false;
																																																	Hauptformular.Units.Hauptformular.FHauptformular.EStatistikDatum.Visible = false;
																																																	Hauptformular.Units.Hauptformular.FHauptformular.LStatistikMitarbeiter.Visible = true;
																																																	Hauptformular.Units.Hauptformular.FHauptformular.LStatistikMitarbeiter.Caption = "Aktion:";
																																																	Hauptformular.Units.Hauptformular.FHauptformular.ComBStatistikMitarbeiter.Visible = true;
																																																	Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
																																																	Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
																																																	// Grouping by BEZEICHNUNG returns each name once,
																																																	// and ORDER BY sorts them ascending. For example,
																																																	// relation rows named "Herbst", "Frühjahr" and
																																																	// "Herbst" produce the two entries "Frühjahr" and
																																																	// "Herbst". This is the only list in the file with a
																																																	// defined order.
																																																	Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"BEZEICHNUNG\" from \"MARKETING_KUNDE_AKTION_RELATION\" group by \"BEZEICHNUNG\" order By \"BEZEICHNUNG\" ASC");
																																																	Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
																																																	Hauptformular.Units.Hauptformular.FHauptformular.ComBStatistikMitarbeiter.Items.Clear();
																																																	while (!Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Eof)
																																																	{
																																																		Hauptformular.Units.Hauptformular.FHauptformular.ComBStatistikMitarbeiter.Items.Add(Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.FieldByName("BEZEICHNUNG").AsString));
																																																		Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Next();
																																																	}
																																																}
		}

		/// <summary>
		/// The owner is passed to the VCL data module base. In the VCL, the owner component frees
		/// the components it owns when it is freed itself.
		/// </summary>
		public TStatistik_Auswertungen(System.ComponentModel.Component AOwner) : base(AOwner)
		{
		}

		/// <summary>
		/// Metaclass companion used by the Delphi VCL for .NET. It exposes one shared Instance for
		/// the TStatistik_Auswertungen type.
		/// </summary>
		public new class Meta : Borland.Vcl.TDataModule.Meta
		{
			/// <summary>
			/// A single static instance, created when the Meta type is first initialised. It hides
			/// the Instance of the base metaclass through "new".
			/// </summary>
			public static new Meta Instance = new Meta();

			public Meta()
			{
				// The type handle of TStatistik_Auswertungen is stored in the inherited
				// FInstanceTypeHandle, so this metaclass refers to the data module type rather
				// than to TDataModule.
				FInstanceTypeHandle = typeof(TStatistik_Auswertungen).TypeHandle;
			}
		}
	}
}
