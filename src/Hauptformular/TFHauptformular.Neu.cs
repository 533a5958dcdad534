/*
 * Prepares a blank entry in whichever area of the main form is active, driven by a long series of
 * form-level mode flags tested in fixed source order. For each flag that is set, the matching
 * input controls are enabled, their values cleared or given defaults, and focus is moved. Several
 * areas first check preconditions against the database or a date limit, and a failed check ends
 * the whole click with a message. Every lookup reuses the data module's general query
 * ADOQAllgemain, which each block closes, refills, parameterizes and reopens. Some blocks rewrite
 * the mode flags, so one block can switch on a later block in the same click or keep another from
 * running; a few areas hand the work to separate modules.
 */
namespace Hauptformular
{
	using System;
	using Borland.Vcl;
	using Borland.Vcl.Units;

	public partial class TFHauptformular : TForm
	{
		/// <summary>
		/// Sender is never read; the handler works only from the form's flags and controls. The
		/// flag blocks are not mutually exclusive. Each one whose flag is set when execution
		/// reaches it runs, unless an earlier block has already returned. So the order of the
		/// blocks below decides which flag rewrites take effect within a single click.
		/// </summary>
		public void INeuClick(Object Sender)
		{
			// Locals shared by all blocks. vorgangId is filled separately in each process-related
			// block from a different caption. bankId and auszugId belong to the two bank statement
			// blocks. modus must be a variable because the delegated "new" methods take it by ref.
			string vorgangId;
			string bankId;
			string auszugId;
			string letzteAuszugNr;
			// auszugNrOhneNullen and neueAuszugNr start as null. Only the statement numbering
			// steps assign them: first the stripped number, then the padded result that is written
			// to EAuszugAuszugNR.
			string auszugNrOhneNullen = null;
			string neueAuszugNr = null;
			string sql;
			string modus;
			int laenge;
			int stellen;
			int position;
			Borland.Delphi.TDateTime heute;
			Borland.Delphi.TDateTime jetzt;
			Borland.Delphi.TDateTime geschaeftsjahr;
			// jetzt and heute are taken once, at entry. heute, with the time part stripped, feeds
			// the LZDatum check in the process block. The statement blocks read Now() again into
			// jetzt and compare its date part with GJahr. Date text fields elsewhere call Now()
			// directly, so all of them show the date at the moment of the click.
			jetzt = SysUtils.Now();
			heute = jetzt.Date();
			// Exact, case-sensitive comparison with "NO". When it matches, only a warning box
			// appears, and none of the blocks below run because all of them sit in the else
			// branch. Any other value lets the flag blocks run.
			if (this.G_Berechtigung == "NO")
			{
				System.Windows.Forms.MessageBox.Show("Ihre Lizenz ist abgelaufen! Wenden Sie sich bitte an den Support!", "Programm ohne Namen", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
			}
			else
			{
				// Both customer modes need a KD_SCHLUESSEL value in VERWALTUNG_PARAMETER. Only
				// Fields[0] of the first returned row is read. If it is blank after trimming, a
				// message is shown and the method returns, so no later block runs either, even for
				// other flags that are set.
				if (this.Kunde_Liste || this.Kunde_Detail)
				{
					// Every lookup on ADOQAllgemain follows this pattern: close, clear SQL, add
					// the new text, assign named parameters, reopen, then read Fields by position.
					// Parameters are assigned only after SQL.Add because the query builds its
					// parameter list from the SQL text; ParamByName called earlier would not find
					// the name. Fields[n] follows the order of the select list, so reordering
					// columns in a statement shifts every positional read of its result.
					Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
					Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
					Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"KD_SCHLUESSEL\" from \"VERWALTUNG_PARAMETER\"");
					Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
					if (string.IsNullOrEmpty(SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields[0].Text)))
					{
						Borland.Vcl.Units.Dialogs.ShowMessage("Sie müssen erst in den Parametern eine Startkundennummer vergeben!");
						return;
					}
				}
				// Customer list mode shows TSKunde and makes it the active page of PCKunden.
				// Setting Kunde_Detail to true here means the Kunde_Detail block right below also
				// runs in this same click. It repeats the enabling and clearing on the same
				// controls and again ends with focus on EKundeSeit.
				if (this.Kunde_Liste)
				{
					this.Kunde_Detail = true;
					this.KundeBearbeiten = true;
					this.TSKunde.Show();
					this.PCKunden.ActivePage = this.TSKunde;
					this.EKundeSeit.Enabled = true;
					this.EKundeDatum.Enabled = true;
					this.ComBKundeAnrede.Enabled = true;
					this.ComBKundeTitel.Enabled = true;
					this.EKundeName1.Enabled = true;
					this.EKundeVorname.Enabled = true;
					this.EKundeFirma.Enabled = true;
					this.EKundeStrasse.Enabled = true;
					this.ComBKundeLand.Enabled = true;
					this.EKundePlz.Enabled = true;
					this.ComBKundeOrt.Enabled = true;
					this.EKundeGebDatum.Enabled = true;
					this.EKundeGeburtsort.Enabled = true;
					this.CBKundeMarketing.Enabled = true;
					this.EKundeTelefonPrivat.Enabled = true;
					this.EKundeTelefonFirma.Enabled = true;
					this.EKundeTelefax.Enabled = true;
					this.EKundeMobil.Enabled = true;
					this.EKundeInternet.Enabled = true;
					this.EKundeEmail.Enabled = true;
					this.ELeistungLeistungsart.Enabled = true;
					this.CBKundeGesperrt.Enabled = true;
					// EKunde_ID3 is emptied and the three KUNDE_ flags are cleared. The
					// PFahrzeuge, PBankdaten, PKundentyp, PReisetyp, PKundeKundenhistorie and
					// PReisepass panels are hidden, so panels opened for a previously shown
					// customer do not stay visible over the blank entry.
					this.EKunde_ID3.Text = "";
					this.KUNDE_KFZ = false;
					this.KUNDE_BANKDATEN = false;
					this.KUNDE_REISEPASSDATEN = false;
					this.PFahrzeuge.Visible = false;
					this.PBankdaten.Visible = false;
					this.PKundentyp.Visible = false;
					this.PReisetyp.Visible = false;
					this.PKundeKundenhistorie.Visible = false;
					this.PReisepass.Visible = false;
					// Both date fields get today's date through DateToStr, so the text follows the
					// system short date format. ComBKundeLand defaults to "D", CBKundeMarketing
					// starts checked and CBKundeGesperrt starts unchecked. The service fields on
					// the customer page are cleared as well.
					this.EKundeDatum.Text = SysUtils.DateToStr(SysUtils.Now());
					this.EKundeSeit.Text = SysUtils.DateToStr(SysUtils.Now());
					this.EKundeGebDatum.Text = "";
					this.EKundeGeburtsort.Text = "";
					this.ComBKundeAnrede.Text = "";
					this.ComBKundeTitel.Text = "";
					this.ComBKundeLand.Text = "D";
					this.EKundeLF_NR.Text = "";
					this.EKundeNummer.Text = "";
					this.EKundeName1.Text = "";
					this.EKundeVorname.Text = "";
					this.EKundeFirma.Text = "";
					this.EKundeStrasse.Text = "";
					this.EKundePlz.Text = "";
					this.ComBKundeOrt.Text = "";
					this.EKundeTelefonPrivat.Text = "";
					this.EKundeTelefonFirma.Text = "";
					this.EKundeTelefax.Text = "";
					this.EKundeEmail.Text = "";
					this.EKundeMobil.Text = "";
					this.EKundeInternet.Text = "";
					this.CBKundeMarketing.Checked = true;
					this.CBKundeGesperrt.Checked = false;
					this.ELeistungLeistungsart.Text = "";
					this.ELeistungLeistungsart_ID.Text = "";
					this.ELeistungNummer.Text = "";
					this.ELeistungAnzahl.Text = "";
					this.ELeistungEinzelpreis.Text = "";
					// Focus goes to EKundeSeit with its text selected, so typing replaces the
					// prefilled date. In the VCL, SetFocus on a disabled or invisible control
					// raises an error. That is why the control is enabled and the page shown
					// before this call.
					this.EKundeSeit.SetFocus();
					this.EKundeSeit.SelectAll();
				}
				// Runs for the detail page directly, or after the list block above has switched it
				// on. Unlike the list block, it neither shows TSKunde nor changes the active page
				// of PCKunden, so it works on whatever page is already displayed.
				if (this.Kunde_Detail)
				{
					this.KundeBearbeiten = true;
					this.EKundeSeit.Enabled = true;
					this.EKundeDatum.Enabled = true;
					this.ComBKundeAnrede.Enabled = true;
					this.ComBKundeTitel.Enabled = true;
					this.EKundeName1.Enabled = true;
					this.EKundeVorname.Enabled = true;
					this.EKundeFirma.Enabled = true;
					this.EKundeStrasse.Enabled = true;
					this.ComBKundeLand.Enabled = true;
					this.EKundePlz.Enabled = true;
					this.ComBKundeOrt.Enabled = true;
					this.EKundeGebDatum.Enabled = true;
					this.EKundeGeburtsort.Enabled = true;
					this.CBKundeMarketing.Enabled = true;
					this.EKundeTelefonPrivat.Enabled = true;
					this.EKundeTelefonFirma.Enabled = true;
					this.EKundeTelefax.Enabled = true;
					this.EKundeMobil.Enabled = true;
					this.EKundeInternet.Enabled = true;
					this.EKundeEmail.Enabled = true;
					this.ELeistungLeistungsart.Enabled = true;
					this.CBKundeGesperrt.Enabled = true;
					this.EKunde_ID3.Text = "";
					this.KUNDE_KFZ = false;
					this.KUNDE_BANKDATEN = false;
					this.KUNDE_REISEPASSDATEN = false;
					this.PFahrzeuge.Visible = false;
					this.PBankdaten.Visible = false;
					this.PKundentyp.Visible = false;
					this.PReisetyp.Visible = false;
					this.PKundeKundenhistorie.Visible = false;
					this.PReisepass.Visible = false;
					this.EKundeDatum.Text = SysUtils.DateToStr(SysUtils.Now());
					this.EKundeSeit.Text = SysUtils.DateToStr(SysUtils.Now());
					this.EKundeGeburtsort.Text = "";
					this.EKundeGebDatum.Text = "";
					this.ComBKundeAnrede.Text = "";
					this.ComBKundeTitel.Text = "";
					this.ComBKundeLand.Text = "D";
					this.EKundeNummer.Text = "";
					this.EKundeLF_NR.Text = "";
					this.EKundeName1.Text = "";
					this.EKundeVorname.Text = "";
					this.EKundeFirma.Text = "";
					this.EKundeStrasse.Text = "";
					this.EKundePlz.Text = "";
					this.ComBKundeOrt.Text = "";
					this.EKundeTelefonPrivat.Text = "";
					this.EKundeTelefonFirma.Text = "";
					this.EKundeTelefax.Text = "";
					this.EKundeEmail.Text = "";
					this.EKundeMobil.Text = "";
					this.EKundeInternet.Text = "";
					this.CBKundeMarketing.Checked = true;
					this.CBKundeGesperrt.Checked = false;
					this.ELeistungLeistungsart.Text = "";
					this.ELeistungLeistungsart_ID.Text = "";
					this.ELeistungNummer.Text = "";
					this.ELeistungAnzahl.Text = "";
					this.ELeistungEinzelpreis.Text = "";
					this.EKundeSeit.SetFocus();
					this.EKundeSeit.SelectAll();
				}
				// The customer contact-person block depends only on Kunde_AP, so it can run in the
				// same click as the customer blocks. The contact fields are enabled, the listed
				// values emptied, ComBKundeAPLand set to "D" and both checkboxes unchecked, and
				// focus goes to the salutation combo.
				if (this.Kunde_AP)
				{
					this.KundeAPBearbeiten = true;
					this.ComBAnsprechpartnerAnrede.Enabled = true;
					this.ComBAnsprechpartnerTitel.Enabled = true;
					this.EAnsprechpartnerName.Enabled = true;
					this.EAnsprechpartnerVorname.Enabled = true;
					this.EAnsprechpartnerStrasse.Enabled = true;
					this.ComBAnsprechpartnerOrt.Enabled = true;
					this.EAnsprechpartnerPLZ.Enabled = true;
					this.ComBKundeAPLand.Enabled = true;
					this.EAnsprechpartnerGeb_Datum.Enabled = true;
					this.EAnsprechpartnerGeburtsort.Enabled = true;
					this.EAnsprechpartnerReisepassNr.Enabled = true;
					this.EAnsprechpartnerAusstellungsort.Enabled = true;
					this.EAnsprechpartnerDatum.Enabled = true;
					this.EAnsprechpartnerInternet.Enabled = true;
					this.EAnsprechpartnerEmail.Enabled = true;
					this.EAnsprechpartnerTelefonPrivat.Enabled = true;
					this.EAnsprechpartnerTelefonFirma.Enabled = true;
					this.EAnsprechpartnerTelefax.Enabled = true;
					this.EAnsprechpartnerMobil.Enabled = true;
					this.CBAdresse_Verwenden.Enabled = true;
					this.CBKunde_AP_Sperren.Enabled = true;
					this.REAnsprechpartnerDetailNotiz.Enabled = true;
					this.EAP_ID.Text = "";
					this.EAP_LF_NR.Text = "";
					this.EAnsprechpartnerVorname.Text = "";
					this.ComBAnsprechpartnerAnrede.Text = "";
					this.EAnsprechpartnerGeb_Datum.Text = "";
					this.EAnsprechpartnerGeburtsort.Text = "";
					this.EAnsprechpartnerReisepassNr.Text = "";
					this.EAnsprechpartnerAusstellungsort.Text = "";
					this.EAnsprechpartnerInternet.Text = "";
					this.EAnsprechpartnerEmail.Text = "";
					this.EAnsprechpartnerTelefonPrivat.Text = "";
					this.EAnsprechpartnerTelefonFirma.Text = "";
					this.EAnsprechpartnerTelefax.Text = "";
					this.EAnsprechpartnerMobil.Text = "";
					this.REAnsprechpartnerDetailNotiz.Text = "";
					this.ComBAnsprechpartnerTitel.Text = "";
					this.ComBAnsprechpartnerAnrede.Text = "";
					this.ComBKundeAPLand.Text = "D";
					this.CBAdresse_Verwenden.Checked = false;
					this.CBKunde_AP_Sperren.Checked = false;
					this.EAnsprechpartnerGeb_Datum.Text = "";
					this.ComBAnsprechpartnerAnrede.SetFocus();
				}
				// && binds tighter than ||, so this reads as (Vorgang and not Termin and not
				// Kunde_Detail) or Vorgang_Liste. The five parameter columns are read from the
				// first row. If any of them is blank after trimming, the message appears and the
				// method returns before any control or flag is changed.
				if (this.Vorgang && !this.Termin && !this.Kunde_Detail || this.Vorgang_Liste)
				{
					Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
					Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
					Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"VORGANG_ID_FK\",\"VORGANG_RECHNUNG_NR\",\"VORGANG_GUTSCHRIFT_NR\",\"VORGANG_ANGEBOT_NR\",\"VORGANG_STORNO_NR\" from \"VERWALTUNG_PARAMETER\"");
					Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
					if (string.IsNullOrEmpty(SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields[0].Text)) || string.IsNullOrEmpty(SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields[1].Text)) || string.IsNullOrEmpty(SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields[2].Text)) || string.IsNullOrEmpty(SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields[3].Text)) || string.IsNullOrEmpty(SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields[4].Text)))
					{
						Borland.Vcl.Units.Dialogs.ShowMessage("Sie müssen erst in den Parametern eine Startvorgangsnummer, Rechnungsnummer und Gutschriftsnummer vergeben!");
						return;
					}
				}
				// Same flag combination as the first half of the check above, so this block runs
				// only after the parameter check has passed. If today is later than LZDatum, a
				// warning box appears and the method returns. On the LZDatum day itself the block
				// still proceeds.
				if (this.Vorgang && !this.Termin && !this.Kunde_Detail)
				{
					if (heute > this.LZDatum)
					{
						System.Windows.Forms.MessageBox.Show("Ihre Lizenz ist abgelaufen! Wenden Sie sich bitte an den Support!", "Programm ohne Namen", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
						return;
					}
					else
					{
						// A process that is already being edited blocks a new one: the message
						// appears and the method returns. The exception is when Vorgang_Liste is
						// also set; then this path goes on and sets VorgangBearbeiten.
						if (this.VorgangBearbeiten && !this.Vorgang_Liste)
						{
							Borland.Vcl.Units.Dialogs.ShowMessage("Sie müssen den Vorgang erst speichern oder abbrechen!");
							return;
						}
						else
						{
							// All process entry fields are enabled. The dates are then set to
							// today, EVorgangAnzahlung to "0,00" and ComBVorgangBuchungsart to
							// "Filiale". CBVorgangUmsatz is checked and CBVorgangAbschliessen
							// unchecked. LVorgangStatus gets the new-entry caption, and customer
							// name and phone fields are emptied.
							this.VorgangBearbeiten = true;
							this.EVorgangDatum.Enabled = true;
							this.EVorgangReisetyp.Enabled = true;
							this.EVorgangVom.Enabled = true;
							this.EVorgangBis.Enabled = true;
							this.EVorgangDauer.Enabled = true;
							this.EVorgangPersonen.Enabled = true;
							this.EVorgang_Ab1.Enabled = true;
							this.EVorgang_Ab2.Enabled = true;
							this.EVorgang_Reiseziel1.Enabled = true;
							this.EVorgang_Reiseziel2.Enabled = true;
							this.ComBVorgang_Status.Enabled = true;
							this.EUnterlage_Eingang.Enabled = true;
							this.EUnterlageAusgang.Enabled = true;
							this.ComBVorgangMitarbeiter.Enabled = true;
							this.ComBVorgangBuchungsart.Enabled = true;
							this.CBVorgangUmsatz.Enabled = true;
							this.REVorgangNotiz.Enabled = true;
							this.EVorgangText.Enabled = true;
							this.IVorgangKunden_ID.Enabled = true;
							this.EVorgangKundeNR.Enabled = true;
							this.IVorgangReisetyp.Enabled = true;
							this.IVorgangReiseziel_Ab.Enabled = true;
							this.IVorgang_Reiseziel_Ziel.Enabled = true;
							this.IVorgangTermin.Enabled = true;
							this.EVorgangAnzahlung.Enabled = true;
							this.CBVorgangAbschliessen.Checked = false;
							this.ComBVorgang_Status.Text = "";
							this.CBVorgangUmsatz.Checked = true;
							this.EVorgangDatum.Text = SysUtils.DateToStr(SysUtils.Now());
							this.EVorgangVom.Text = SysUtils.DateToStr(SysUtils.Now());
							this.EVorgangBis.Text = SysUtils.DateToStr(SysUtils.Now());
							this.EUnterlage_Eingang.Text = "";
							this.EUnterlageAusgang.Text = "";
							this.EVorgang_Ab1.Text = "";
							this.EVorgang_Ab2.Text = "";
							this.EVorgang_Ab_ID.Text = "";
							this.EVorgang_Reiseziel1.Text = "";
							this.EVorgang_Reiseziel2.Text = "";
							this.EVorgang_Reiseziel_ID.Text = "";
							this.EVorgangReisetyp.Text = "";
							this.EVorgang_Reisetyp_ID.Text = "";
							this.EVorgangBuchungsNR.Text = "";
							this.EVorgangRechnungsNR.Text = "";
							this.EVorgang_LF_NR.Text = "";
							this.EVorgangKundeNR.Text = "";
							this.EVorgangDauer.Text = "";
							this.EVorgangPersonen.Text = "";
							this.EVorgangTermin.Text = "";
							this.REVorgangNotiz.Text = "";
							this.EVorgangAnzahlung.Text = "0,00";
							this.ComBVorgangBuchungsart.Text = "Filiale";
							this.EVorgangDatum.SetFocus();
							this.EVorgangDatum.SelectAll();
							this.EvorgangKD_Name1.Text = "";
							this.EVorgangKD_Name2.Text = "";
							this.EVorgangKD_Tel1.Text = "";
							this.EVorgangText.Text = "";
							this.LVorgangStatus.Text = "Vorgang Neueingabe";
							// ComBVorgangMitarbeiter is preset to the USER_NAME of the current
							// User, looked up in VERWALTUNG_MITARBEITER with User as the key. Only
							// its text is set; its item list is not reloaded on this path.
							Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
							Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
							Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"USER_NAME\" from \"VERWALTUNG_MITARBEITER\" where \"MITARBEITER_ID_PK\"=:MitarbeiterId");
							Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("MitarbeiterId").Value = this.User;
							Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
							this.ComBVorgangMitarbeiter.Text = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields[0].Text);
							// This code expects a comma decimal separator. StrToFloat parses
							// "0,00" with the locale's separator, Format with "%10.2f" pads the
							// result to ten characters ("      0,00"), and Trim removes the
							// padding, leaving "0,00". The same chain produces every zero amount
							// in this method.
							this.EBuchungReisepreis.Text = SysUtils.Trim(SysUtils.Format("%10.2f", new object[] { SysUtils.StrToFloat("0,00") }));
							this.EBuchungDavonInkasso.Text = SysUtils.Trim(SysUtils.Format("%10.2f", new object[] { SysUtils.StrToFloat("0,00") }));
							this.EBuchungZahlungReisebuero.Text = SysUtils.Trim(SysUtils.Format("%10.2f", new object[] { SysUtils.StrToFloat("0,00") }));
							this.EBuchungZahlungErhalten.Text = SysUtils.Trim(SysUtils.Format("%10.2f", new object[] { SysUtils.StrToFloat("0,00") }));
							this.EBuchungRestzahlung.Text = SysUtils.Trim(SysUtils.Format("%10.2f", new object[] { SysUtils.StrToFloat("0,00") }));
							this.EVorgangZahlung.Text = "";
							this.ComBVorgangZahlung.Text = "";
							this.ComBVorgangZahlungsart.Text = "";
							// The bank-entry dataset is closed, given a fixed filter of '0' on
							// VORGANG_ID_FK instead of a real process id, and reopened. As a
							// result, the grid no longer lists the entries of the process that was
							// shown before.
							Datenmodul.Units.Datenmodul.DataModule1.ADODSVorgangBank.Active = false;
							Datenmodul.Units.Datenmodul.DataModule1.ADODSVorgangBank.CommandText = "Select \"AUSZUG_ID_PK\", \"BANK_ID_FK\", \"KONTENRAHMEN_ID_FK\", \"DATUM\", \"EINNAHME_AUSGABE\", \"BETRAG\" from \"BANK_AUSZUG\" where \"VORGANG_ID_FK\"='0'";
							Datenmodul.Units.Datenmodul.DataModule1.ADODSVorgangBank.Active = true;
							// These tab sheets are disabled for the new entry. Nothing in this
							// method enables them again.
							this.TSVorgaenge.Enabled = false;
							this.TSReisende.Enabled = false;
							this.TSLeistungen.Enabled = false;
							this.TSLeistung.Enabled = false;
							this.TSListeFlugdaten.Enabled = false;
							this.TSFlugdaten.Enabled = false;
						}
					}
				}
				// Entry from the process list. The flag rewrite below leaves Vorgang and
				// VorgangBearbeiten set and clears the customer, Termin, Unterkunft, Veranstalter,
				// Bank, Auszug_Detail and Param flags, so the later blocks that test these stay
				// idle in this click. Clearing Vorgang_Liste means a later click goes through the
				// plain Vorgang path instead.
				if (this.Vorgang_Liste)
				{
					if (this.VorgangBearbeiten)
					{
						Borland.Vcl.Units.Dialogs.ShowMessage("Sie müssen den Vorgang erst speichern oder abbrechen!");
						return;
					}
					else
					{
						this.VorgangBearbeiten = true;
						this.Kunde_Detail = false;
						this.Kunde_Liste = false;
						this.Kunde_Notiz = false;
						this.Kunde_AP = false;
						this.Kunde_Liste = false;
						this.Vorgang = true;
						this.Vorgang_Liste = false;
						this.Unterkunft = false;
						this.Termin = false;
						this.Veranstalter_Detail = false;
						this.Veranstalter = false;
						this.Veranstalter_AP = false;
						this.Bank = false;
						this.Auszug_Detail = false;
						this.Parameter = false;
						this.Veranstalter_Liste = false;
						this.KontorahmenKategorie = false;
						this.Abfahrt_Liste = false;
						this.Abfahrt_Detail = false;
						this.ParamUStVoll = false;
						this.ParamUStHalb = false;
						this.ParamEntgelt100 = false;
						this.ParamEntgelt25 = false;
						this.ParamEntgelt5 = false;
						this.ParamEntgeltSteuerfrei = false;
						this.ParamUmbuchungskonto = false;
						// Unlike the plain Vorgang path, this one switches PCVorgangsverwaltung to
						// TSVorgang. It also reloads the four combo lists below from the database
						// before the current user is preset.
						this.PCVorgangsverwaltung.ActivePage = this.TSVorgang;
						this.EVorgangDatum.Enabled = true;
						this.EVorgangReisetyp.Enabled = true;
						this.EVorgangVom.Enabled = true;
						this.EVorgangBis.Enabled = true;
						this.EVorgangDauer.Enabled = true;
						this.EVorgangPersonen.Enabled = true;
						this.EVorgang_Ab1.Enabled = true;
						this.EVorgang_Ab2.Enabled = true;
						this.EVorgang_Reiseziel1.Enabled = true;
						this.EVorgang_Reiseziel2.Enabled = true;
						this.ComBVorgang_Status.Enabled = true;
						this.EUnterlage_Eingang.Enabled = true;
						this.EUnterlageAusgang.Enabled = true;
						this.ComBVorgangMitarbeiter.Enabled = true;
						this.ComBVorgangBuchungsart.Enabled = true;
						this.CBVorgangUmsatz.Enabled = true;
						this.REVorgangNotiz.Enabled = true;
						this.EVorgangKundeNR.Enabled = true;
						this.EVorgangText.Enabled = true;
						this.IVorgangKunden_ID.Enabled = true;
						this.IVorgangReisetyp.Enabled = true;
						this.IVorgangReiseziel_Ab.Enabled = true;
						this.IVorgang_Reiseziel_Ziel.Enabled = true;
						this.IVorgangTermin.Enabled = true;
						this.EVorgangAnzahlung.Enabled = true;
						this.CBVorgangAbschliessen.Checked = false;
						this.ComBVorgang_Status.Text = "";
						this.CBVorgangUmsatz.Checked = true;
						this.EVorgangDatum.Text = SysUtils.DateToStr(SysUtils.Now());
						this.EVorgangVom.Text = SysUtils.DateToStr(SysUtils.Now());
						this.EVorgangBis.Text = SysUtils.DateToStr(SysUtils.Now());
						this.EUnterlage_Eingang.Text = "";
						this.EUnterlageAusgang.Text = "";
						this.EVorgang_Ab1.Text = "";
						this.EVorgang_Ab2.Text = "";
						this.EVorgang_Ab_ID.Text = "";
						this.EVorgang_Reiseziel1.Text = "";
						this.EVorgang_Reiseziel2.Text = "";
						this.EVorgang_Reiseziel_ID.Text = "";
						this.EVorgangReisetyp.Text = "";
						this.EVorgang_Reisetyp_ID.Text = "";
						this.EVorgangBuchungsNR.Text = "";
						this.EVorgangRechnungsNR.Text = "";
						this.EVorgang_LF_NR.Text = "";
						this.EVorgangKundeNR.Text = "";
						this.EVorgangDauer.Text = "";
						this.EVorgangPersonen.Text = "";
						this.EVorgangTermin.Text = "";
						this.REVorgangNotiz.Text = "";
						this.EVorgangAnzahlung.Text = "0,00";
						this.ComBVorgangBuchungsart.Text = "Filiale";
						this.EVorgangDatum.SetFocus();
						this.EVorgangDatum.SelectAll();
						this.EvorgangKD_Name1.Text = "";
						this.EVorgangKD_Name2.Text = "";
						this.EVorgangKD_Tel1.Text = "";
						this.LVorgangStatus.Text = "Vorgang Neueingabe";
						// The status combo receives every trimmed STATUS_NAME in the order the
						// table returns them. The loop advances with Next until Eof. An empty
						// table leaves the combo with no items, and its text was already emptied
						// above.
						Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
						Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
						Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"VORGANG_STATUS_ID_PK\",\"STATUS_NAME\" from \"VORGANG_STATUS\"");
						Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
						this.ComBVorgang_Status.Items.Clear();
						while (!Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Eof)
						{
							this.ComBVorgang_Status.Items.Add(SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.FieldByName("STATUS_NAME").AsString));
							Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Next();
						}
						// The bank combo lists only banks linked to the current User through
						// MITARBEITER_BANK_RELATION, sorted by BANKNAME. A user with no linked
						// bank gets an empty list.
						Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
						Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
						Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"BANKNAME\" from \"BANK\",\"MITARBEITER_BANK_RELATION\" where (\"BANK\".\"BANK_ID_PK\"=\"MITARBEITER_BANK_RELATION\".\"BANK_ID_FK\") and (\"MITARBEITER_BANK_RELATION\".\"MITARBEITER_ID_FK\"=:MitarbeiterId) order by \"BANKNAME\"");
						Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("MitarbeiterId").Value = this.User;
						Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
						this.ComBVorgangBank.Items.Clear();
						while (!Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Eof)
						{
							this.ComBVorgangBank.Items.Add(SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.FieldByName("BANKNAME").AsString));
							Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Next();
						}
						// The employee combo lists USER_NAME values whose MITARBEITER_ANZEIGEN is
						// not 'X', in ascending order. In SQL, a NULL MITARBEITER_ANZEIGEN also
						// fails the <> test, so such rows are left out as well.
						Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
						Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
						Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"USER_NAME\" from \"VERWALTUNG_MITARBEITER\" where \"MITARBEITER_ANZEIGEN\" <> 'X' order By \"USER_NAME\" ASC");
						Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
						this.ComBVorgangMitarbeiter.Items.Clear();
						while (!Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Eof)
						{
							this.ComBVorgangMitarbeiter.Items.Add(SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.FieldByName("USER_NAME").AsString));
							Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Next();
						}
						// The payment-type combo lists ABKZ values of ZAHLUNGSART rows whose
						// VORGANG_BAR is 'X'. Its text is emptied further down, so no type is
						// preselected.
						Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
						Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
						Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"ABKZ\" from \"ZAHLUNGSART\" where \"VORGANG_BAR\"='X'");
						Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
						this.ComBVorgangZahlungsart.Items.Clear();
						while (!Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Eof)
						{
							this.ComBVorgangZahlungsart.Items.Add(SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.FieldByName("ABKZ").AsString));
							Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Next();
						}
						// The current user's name is written into ComBVorgangMitarbeiter only
						// after its item list has been reloaded above. The amounts then get the
						// same zero formatting as the plain path.
						Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
						Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
						Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"USER_NAME\" from \"VERWALTUNG_MITARBEITER\" where \"MITARBEITER_ID_PK\"=:MitarbeiterId");
						Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("MitarbeiterId").Value = this.User;
						Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
						this.ComBVorgangMitarbeiter.Text = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields[0].Text);
						this.EBuchungReisepreis.Text = SysUtils.Trim(SysUtils.Format("%10.2f", new object[] { SysUtils.StrToFloat("0,00") }));
						this.EBuchungDavonInkasso.Text = SysUtils.Trim(SysUtils.Format("%10.2f", new object[] { SysUtils.StrToFloat("0,00") }));
						this.EBuchungZahlungReisebuero.Text = SysUtils.Trim(SysUtils.Format("%10.2f", new object[] { SysUtils.StrToFloat("0,00") }));
						this.EBuchungZahlungErhalten.Text = SysUtils.Trim(SysUtils.Format("%10.2f", new object[] { SysUtils.StrToFloat("0,00") }));
						this.EBuchungRestzahlung.Text = SysUtils.Trim(SysUtils.Format("%10.2f", new object[] { SysUtils.StrToFloat("0,00") }));
						this.EVorgangZahlung.Text = "";
						this.ComBVorgangZahlung.Text = "";
						this.ComBVorgangZahlungsart.Text = "";
						this.EVorgangText.Text = "";
						Datenmodul.Units.Datenmodul.DataModule1.ADODSVorgangBank.Active = false;
						Datenmodul.Units.Datenmodul.DataModule1.ADODSVorgangBank.CommandText = "Select \"AUSZUG_ID_PK\", \"BANK_ID_FK\", \"KONTENRAHMEN_ID_FK\", \"DATUM\", \"EINNAHME_AUSGABE\", \"BETRAG\" from \"BANK_AUSZUG\" where \"VORGANG_ID_FK\"='0'";
						Datenmodul.Units.Datenmodul.DataModule1.ADODSVorgangBank.Active = true;
						this.TSVorgaenge.Enabled = false;
						this.TSReisende.Enabled = false;
						this.TSLeistungen.Enabled = false;
						this.TSLeistung.Enabled = false;
						this.TSListeFlugdaten.Enabled = false;
						this.TSFlugdaten.Enabled = false;
					}
				}
				// The process id is taken from LVorgang3's caption by dropping its first eight
				// characters and trimming. For example, "ABCDEFGH 17" yields "17". A caption
				// shorter than eight characters makes Substring throw. A new service entry is
				// prepared only if VORGANG_ABGESCHLOSSEN is not "X". For a closed process nothing
				// is reset, but ADODSLeistungReisendeZugeordnet is still closed.
				if (this.Vorgang_Leistung)
				{
					vorgangId = SysUtils.Trim(this.LVorgang3.Caption);
					vorgangId = SysUtils.Trim(vorgangId.Substring(8));
					Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
					Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
					Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"VORGANG_ABGESCHLOSSEN\" from \"VORGANG\" where \"VORGANG_ID_PK\"=:VorgangId");
					Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("VorgangId").Value = vorgangId;
					Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
					if (SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields[0].Text) != "X")
					{
						// Among others, the rewrite clears Termin, UntekunftListe, Unterkunft, all
						// Veranstalter flags, Bank, Auszug_Detail, Barverkauf_Liste,
						// VorgangReisende, LeistungsartDetail, KontorahmenKategorie and
						// Kunde_Notiz, so their blocks below stay idle. Leistung_Liste,
						// AuszugListe, Barverkauf, Kontenrahmen, the Mitarbeiter flags, Filiale
						// and Serviceentgelt are not touched and can still run.
						this.LeistungBearbeiten = true;
						this.Kunde_Detail = false;
						this.Kunde_Liste = false;
						this.Kunde_Notiz = false;
						this.Kunde_AP = false;
						this.Kunde_Liste = false;
						this.Vorgang = false;
						this.Vorgang_Liste = false;
						this.Unterkunft = false;
						this.Termin = false;
						this.Veranstalter_Detail = false;
						this.Veranstalter = false;
						this.Veranstalter_AP = false;
						this.Bank = false;
						this.Auszug_Detail = false;
						this.Parameter = false;
						this.Veranstalter_Liste = false;
						this.Veranstalter = false;
						this.UntekunftListe = false;
						this.Unterkunft = false;
						this.VorgangReisende = false;
						this.LeistungsartDetail = false;
						this.Barverkauf_Liste = false;
						this.KontorahmenKategorie = false;
						this.VorgangAbbrechen = false;
						this.Abfahrt_Liste = false;
						this.Abfahrt_Detail = false;
						this.ParamUStVoll = false;
						this.ParamUStHalb = false;
						this.ParamEntgelt100 = false;
						this.ParamEntgelt25 = false;
						this.ParamEntgelt5 = false;
						this.ParamEntgeltSteuerfrei = false;
						this.ParamUmbuchungskonto = false;
						// TSLeistung and its fields are enabled, and the service fee and passenger
						// buttons are made visible. Values are reset to empty, with
						// ELeistungAnzahl "1", ELeistungGebuehr "0,00" and EServiceMwSt "0".
						// CBMitOhneMwSt starts checked, and both flat-rate boxes and both VAT
						// boxes start unchecked.
						this.TSLeistung.Enabled = true;
						this.ELeistungVon.Enabled = true;
						this.ELeistungBis.Enabled = true;
						this.ComBLeistung.Enabled = true;
						this.ILeistungUnterkunft.Enabled = true;
						this.ELeistungBuchungsNR.Enabled = true;
						this.ELeistungAnzahl.Enabled = true;
						this.ComBLeistungZimmer.Enabled = true;
						this.ELeistungVeranstalter1.Enabled = true;
						this.ELeistungVeranstalter2.Enabled = true;
						this.ILeistungVeranstalter.Enabled = true;
						this.ELeistungEinzelpreis.Enabled = true;
						this.ComBLeistungZahlungsart.Enabled = true;
						this.CBLeistungInklusiveMwSt.Enabled = true;
						this.CBLeistungPlusMwSt.Enabled = true;
						this.ELeistungProvisionProzent.Enabled = true;
						this.ELeistungProvisionEuro.Enabled = true;
						this.ELeistungZubucherName.Enabled = true;
						this.RELeistungNotiz.Enabled = true;
						this.CBMitOhneMwSt.Enabled = true;
						this.ELeistungLeistungsart.Enabled = true;
						this.ILeistungLeistungsart.Enabled = true;
						this.LBLeistungServiceentgelt.Enabled = true;
						this.BitBtnLeistungServiceentgeltEntfernen.Visible = true;
						this.BitBtnLeistungServiceentgeltHinzufuegen.Visible = true;
						this.CBLeistungPauschal.Enabled = true;
						this.CBEPreisPauschal.Enabled = true;
						this.BitBtnLeistungReiseteilnehmerEinfuegen.Visible = true;
						this.BitBtnLeistungReiseteilnehmerLoeschen.Visible = true;
						this.BitBtnLeistungReiseteilnehmerAlle.Visible = true;
						this.ELeistungInklusiveMwSt1.Enabled = true;
						this.ELeistungPlusMwSt1.Enabled = true;
						this.ELeistungVon.Text = SysUtils.DateToStr(SysUtils.Now());
						this.ELeistungBis.Text = SysUtils.DateToStr(SysUtils.Now());
						this.ComBLeistungZimmer.Text = "";
						this.ELeistungVeranstalter1.Text = "";
						this.ELeistungVeranstalter2.Text = "";
						this.ELeistungVeranstalter_ID.Text = "";
						this.ComBLeistungZahlungsart.Text = "";
						this.ComBLeistung.Text = "";
						this.ELeistung_ID.Text = "";
						this.ELeistungProvisionProzent.Text = "";
						this.ELeistungProvisionEuro.Text = "";
						this.ELeistungZubucherName.Text = "";
						this.RELeistungNotiz.Text = "";
						this.CBLeistungInklusiveMwSt.Checked = false;
						this.CBLeistungPlusMwSt.Checked = false;
						this.ELeistungInklusiveMwSt2.Text = "";
						this.ELeistungPlusMwSt2.Text = "";
						this.CBMitOhneMwSt.Checked = true;
						this.ELeistungLeistungsart.Text = "";
						this.ELeistungLeistungsart_ID.Text = "";
						this.ELeistungEinzelpreis.Text = "";
						this.ELeistungGesamtpreis.Text = "";
						this.ELeistungAnzahl.Text = "1";
						this.ELeistungNummer.Text = "";
						this.ELeistungBuchungsNR.Text = "";
						this.ELeistungGebuehr.Text = "0,00";
						this.EServiceMwSt.Text = "0";
						this.ELeistungLeistungLF_NR.Text = "";
						this.ELeistungLeistung_ID.Text = "";
						this.LBLeistungServiceentgelt.Clear();
						this.CBLeistungPauschal.Checked = false;
						this.CBEPreisPauschal.Checked = false;
						// G_L_Anzahl and G_L_SG_P are form-level strings. This method only empties
						// them, together with the fields.
						this.G_L_Anzahl = "";
						this.G_L_SG_P = "";
						this.ComBLeistung.SetFocus();
						// The dates set to today above are replaced by the process's VOM and BIS
						// text, looked up with the same vorgangId used for the closed check.
						Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
						Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
						Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"VOM\",\"BIS\" from \"VORGANG\" where \"VORGANG_ID_PK\"=:VorgangId");
						Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("VorgangId").Value = vorgangId;
						Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
						this.ELeistungVon.Text = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields[0].Text);
						this.ELeistungBis.Text = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields[1].Text);
					}
					// Runs whether or not the process is closed, so the passenger assignment
					// dataset is always left closed after this block.
					Datenmodul.Units.Datenmodul.DataModule1.ADODSLeistungReisendeZugeordnet.Active = false;
				}
				// Same as the block above, but the id comes from LVorgang2's caption (first eight
				// characters dropped) and PCVorgangsverwaltung is switched to TSLeistung. It sets
				// Vorgang_Leistung and clears Leistung_Liste. Because the Vorgang_Leistung block
				// sits earlier in the method, it does not run again now; a later click takes that
				// path.
				if (this.Leistung_Liste)
				{
					vorgangId = SysUtils.Trim(this.LVorgang2.Caption);
					vorgangId = SysUtils.Trim(vorgangId.Substring(8));
					Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
					Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
					Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"VORGANG_ABGESCHLOSSEN\" from \"VORGANG\" where \"VORGANG_ID_PK\"=:VorgangId");
					Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("VorgangId").Value = vorgangId;
					Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
					if (SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields[0].Text) != "X")
					{
						this.LeistungBearbeiten = true;
						this.Kunde_Detail = false;
						this.Kunde_Liste = false;
						this.Kunde_Notiz = false;
						this.Kunde_AP = false;
						this.Kunde_Liste = false;
						this.Vorgang = false;
						this.Vorgang_Liste = false;
						this.Unterkunft = false;
						this.Termin = false;
						this.Veranstalter_Detail = false;
						this.Veranstalter = false;
						this.Veranstalter_AP = false;
						this.Bank = false;
						this.Auszug_Detail = false;
						this.Parameter = false;
						this.Veranstalter_Liste = false;
						this.Veranstalter = false;
						this.UntekunftListe = false;
						this.Unterkunft = false;
						this.VorgangReisende = false;
						this.LeistungsartDetail = false;
						this.Barverkauf_Liste = false;
						this.KontorahmenKategorie = false;
						this.VorgangAbbrechen = false;
						this.Abfahrt_Liste = false;
						this.Abfahrt_Detail = false;
						this.ParamUStVoll = false;
						this.ParamUStHalb = false;
						this.ParamEntgelt100 = false;
						this.ParamEntgelt25 = false;
						this.ParamEntgelt5 = false;
						this.ParamEntgeltSteuerfrei = false;
						this.ParamUmbuchungskonto = false;
						this.PCVorgangsverwaltung.ActivePage = this.TSLeistung;
						this.TSLeistung.Enabled = true;
						this.ELeistungVon.Enabled = true;
						this.ELeistungBis.Enabled = true;
						this.ComBLeistung.Enabled = true;
						this.ILeistungUnterkunft.Enabled = true;
						this.ELeistungBuchungsNR.Enabled = true;
						this.ELeistungAnzahl.Enabled = true;
						this.ComBLeistungZimmer.Enabled = true;
						this.ELeistungVeranstalter1.Enabled = true;
						this.ELeistungVeranstalter2.Enabled = true;
						this.ILeistungVeranstalter.Enabled = true;
						this.ELeistungEinzelpreis.Enabled = true;
						this.ComBLeistungZahlungsart.Enabled = true;
						this.CBLeistungInklusiveMwSt.Enabled = true;
						this.CBLeistungPlusMwSt.Enabled = true;
						this.ELeistungProvisionProzent.Enabled = true;
						this.ELeistungProvisionEuro.Enabled = true;
						this.ELeistungZubucherName.Enabled = true;
						this.RELeistungNotiz.Enabled = true;
						this.CBMitOhneMwSt.Enabled = true;
						this.ELeistungLeistungsart.Enabled = true;
						this.ILeistungLeistungsart.Enabled = true;
						this.LBLeistungServiceentgelt.Enabled = true;
						this.BitBtnLeistungServiceentgeltEntfernen.Visible = true;
						this.BitBtnLeistungServiceentgeltHinzufuegen.Visible = true;
						this.BitBtnLeistungReiseteilnehmerEinfuegen.Visible = true;
						this.BitBtnLeistungReiseteilnehmerLoeschen.Visible = true;
						this.BitBtnLeistungReiseteilnehmerAlle.Visible = true;
						this.CBLeistungPauschal.Enabled = true;
						this.CBEPreisPauschal.Enabled = true;
						this.ELeistungInklusiveMwSt1.Enabled = true;
						this.ELeistungPlusMwSt1.Enabled = true;
						this.Vorgang_Leistung = true;
						this.Leistung_Liste = false;
						this.ELeistungVon.Text = SysUtils.DateToStr(SysUtils.Now());
						this.ELeistungBis.Text = SysUtils.DateToStr(SysUtils.Now());
						this.ComBLeistungZimmer.Text = "";
						this.ELeistungVeranstalter1.Text = "";
						this.ELeistungVeranstalter2.Text = "";
						this.ELeistungVeranstalter_ID.Text = "";
						this.ComBLeistungZahlungsart.Text = "";
						this.ComBLeistung.Text = "";
						this.ELeistung_ID.Text = "";
						this.ELeistungProvisionProzent.Text = "";
						this.ELeistungProvisionEuro.Text = "";
						this.ELeistungZubucherName.Text = "";
						this.RELeistungNotiz.Text = "";
						this.CBLeistungInklusiveMwSt.Checked = false;
						this.CBLeistungPlusMwSt.Checked = false;
						this.ELeistungInklusiveMwSt2.Text = "";
						this.ELeistungPlusMwSt2.Text = "";
						this.CBMitOhneMwSt.Checked = true;
						this.ELeistungLeistungsart.Text = "";
						this.ELeistungLeistungsart_ID.Text = "";
						this.ELeistungEinzelpreis.Text = "";
						this.ELeistungGesamtpreis.Text = "";
						this.ELeistungAnzahl.Text = "1";
						this.ELeistungNummer.Text = "";
						this.ELeistungBuchungsNR.Text = "";
						this.ELeistungLeistungLF_NR.Text = "";
						this.ELeistungLeistung_ID.Text = "";
						this.ELeistungGebuehr.Text = "0,00";
						this.EServiceMwSt.Text = "0";
						this.LBLeistungServiceentgelt.Clear();
						this.G_L_Anzahl = "";
						this.G_L_SG_P = "";
						this.ComBLeistung.SetFocus();
						Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
						Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
						Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"VOM\",\"BIS\" from \"VORGANG\" where \"VORGANG_ID_PK\"=:VorgangId");
						Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("VorgangId").Value = vorgangId;
						Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
						this.ELeistungVon.Text = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields[0].Text);
						this.ELeistungBis.Text = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields[1].Text);
					}
					Datenmodul.Units.Datenmodul.DataModule1.ADODSLeistungReisendeZugeordnet.Active = false;
				}
				// Appointment entry. The status is preset to "Offen" and the date comes from
				// MonthCalendar1's selected day rather than today. The employee combo is preset
				// from the User lookup. Focus goes to the date with its text selected.
				if (this.Termin)
				{
					this.TerminBearbeiten = true;
					this.ComBTerminStatus.Text = "Offen";
					this.ComBTerminDauer.Text = "";
					this.ETerminVorgangsnummer.Text = "";
					this.ETerminAnrede.Text = "";
					this.ETerminName.Text = "";
					this.ETerminVorname.Text = "";
					this.ETermin_ID.Text = "";
					this.ETerminLF_NR.Text = "";
					this.RETerminNotiz.Text = "";
					this.ETerminOrt.Text = "";
					this.ETerminDatum.Text = SysUtils.DateToStr(this.MonthCalendar1.Date);
					Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
					Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
					Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"USER_NAME\" from \"VERWALTUNG_MITARBEITER\" where \"MITARBEITER_ID_PK\"=:MitarbeiterId");
					Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("MitarbeiterId").Value = this.User;
					Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
					this.ComBTerminMitarbeiter.Text = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields[0].Text);
					this.ETerminDatum.Enabled = true;
					this.ComBTerminMitarbeiter.Enabled = true;
					this.ComBTerminStatus.Enabled = true;
					this.ComBTerminDauer.Enabled = true;
					this.ETerminOrt.Enabled = true;
					this.RETerminNotiz.Enabled = true;
					this.ETerminDatum.SetFocus();
					this.ETerminDatum.SelectAll();
				}
				// The accommodation list and detail are handled by VerwaltungLeistungNeu with
				// modus "NeuListe" or "NeuDetail". modus is passed by ref, so the callee may
				// change it, but nothing here reads it afterwards. If both flags are set, the
				// method is called twice in one click.
				if (this.UntekunftListe)
				{
					modus = "NeuListe";
					VerwaltungLeistungen.Units.VerwaltungLeistungen.VerwaltungLeistung.VerwaltungLeistungNeu(ref modus);
				}
				if (this.Unterkunft)
				{
					modus = "NeuDetail";
					VerwaltungLeistungen.Units.VerwaltungLeistungen.VerwaltungLeistung.VerwaltungLeistungNeu(ref modus);
				}
				// Besides the flag set in the note below, this block clears Veranstalter and
				// Veranstalter_AP. That keeps the two operator blocks that follow from repeating
				// the reset in this click. PCVeranstalter is switched to TSVeranstalterDetail
				// before focus is set.
				if (this.Veranstalter_Liste)
				{
					// Sets Veranstalter_Detail because the operator page is opened. No block in
					// this method tests that flag, so nothing else runs for it in this
					// click.
					this.Kunde_Detail = false;
					this.Kunde_Liste = false;
					this.Kunde_Notiz = false;
					this.Kunde_AP = false;
					this.Kunde_Liste = false;
					this.Vorgang = false;
					this.Vorgang_Liste = false;
					this.Unterkunft = false;
					this.Termin = false;
					this.Veranstalter_Detail = true;
					this.Veranstalter = false;
					this.Veranstalter_AP = false;
					this.Bank = false;
					this.Auszug_Detail = false;
					this.Parameter = false;
					this.Veranstalter_Liste = false;
					this.Barverkauf_Liste = false;
					this.KontorahmenKategorie = false;
					this.VorgangAbbrechen = false;
					this.Abfahrt_Liste = false;
					this.Abfahrt_Detail = false;
					this.ParamUStVoll = false;
					this.ParamUStHalb = false;
					this.ParamEntgelt100 = false;
					this.ParamEntgelt25 = false;
					this.ParamEntgelt5 = false;
					this.ParamEntgeltSteuerfrei = false;
					this.ParamUmbuchungskonto = false;
					this.PCVeranstalter.ActivePage = this.TSVeranstalterDetail;
					this.VeranstalterBearbeiten = true;
					this.EVeranstalterAgenturNR.Enabled = true;
					this.EVeranstalter.Enabled = true;
					this.EVeranstalterVeranstalter.Enabled = true;
					this.EVeranstalterName1.Enabled = true;
					this.EVeranstalterName2.Enabled = true;
					this.EVeranstalterStrasse.Enabled = true;
					this.ComBVeranstalterLand.Enabled = true;
					this.EVeranstalterPLZ.Enabled = true;
					this.ComBVeranstalterOrt.Enabled = true;
					this.EVeranstalterTel1.Enabled = true;
					this.EVeranstalterTel2.Enabled = true;
					this.EVeranstalterFax.Enabled = true;
					this.EVeranstalterMobil.Enabled = true;
					this.EVeranstalterEmail.Enabled = true;
					this.EVeranstalterInternet.Enabled = true;
					this.ComBVeranstalterZahlungsart.Enabled = true;
					this.REVeranstalterNotiz.Enabled = true;
					this.EVeranstalterSteuerNR.Enabled = true;
					this.EVeranstalterUst.Enabled = true;
					this.EVeranstalterGesJahrVon.Enabled = true;
					this.EVeranstalterGesJahrBis.Enabled = true;
					this.EVeranstalterAgenturNR.SetFocus();
					// ADODSVeranstalterBank is closed, so bank rows of the previously shown
					// operator do not remain in view. EVeranstalter gets today's date,
					// ComBVeranstalterLand gets "D", and the two period fields get fixed text
					// defaults.
					Datenmodul.Units.Datenmodul.DataModule1.ADODSVeranstalterBank.Active = false;
					this.EVeranstalter_ID.Text = "";
					this.EVeranstalterLF_NR.Text = "";
					this.EVeranstalterAgenturNR.Text = "";
					this.EVeranstalter.Text = SysUtils.DateToStr(SysUtils.Now());
					this.EVeranstalterVeranstalter.Text = "";
					this.EVeranstalterName1.Text = "";
					this.EVeranstalterName2.Text = "";
					this.EVeranstalterStrasse.Text = "";
					this.EVeranstalterPLZ.Text = "";
					this.ComBVeranstalterOrt.Text = "";
					this.ComBVeranstalterLand.Text = "D";
					this.EVeranstalterTel1.Text = "";
					this.EVeranstalterTel2.Text = "";
					this.EVeranstalterFax.Text = "";
					this.EVeranstalterMobil.Text = "";
					this.EVeranstalterEmail.Text = "";
					this.EVeranstalterInternet.Text = "";
					this.REVeranstalterNotiz.Text = "";
					this.ComBVeranstalterZahlungsart.Text = "";
					this.EGrundprovision.Text = "";
					this.EVeranstalterSteuerNR.Text = "";
					this.EVeranstalterUst.Text = "";
					this.EVeranstalterGesJahrVon.Text = "01.11";
					this.EVeranstalterGesJahrBis.Text = "31.10";
				}
				// Operator detail without contact-person mode. It does the same reset as the list
				// block but neither switches pages nor rewrites flags, and it moves focus only
				// after all values are set.
				if (this.Veranstalter && !this.Veranstalter_AP)
				{
					this.VeranstalterBearbeiten = true;
					this.EVeranstalterAgenturNR.Enabled = true;
					this.EVeranstalter.Enabled = true;
					this.EVeranstalterVeranstalter.Enabled = true;
					this.EVeranstalterName1.Enabled = true;
					this.EVeranstalterName2.Enabled = true;
					this.EVeranstalterStrasse.Enabled = true;
					this.ComBVeranstalterLand.Enabled = true;
					this.EVeranstalterPLZ.Enabled = true;
					this.ComBVeranstalterOrt.Enabled = true;
					this.EVeranstalterTel1.Enabled = true;
					this.EVeranstalterTel2.Enabled = true;
					this.EVeranstalterFax.Enabled = true;
					this.EVeranstalterMobil.Enabled = true;
					this.EVeranstalterEmail.Enabled = true;
					this.EVeranstalterInternet.Enabled = true;
					this.ComBVeranstalterZahlungsart.Enabled = true;
					this.REVeranstalterNotiz.Enabled = true;
					this.EVeranstalterSteuerNR.Enabled = true;
					this.EVeranstalterUst.Enabled = true;
					this.EVeranstalterGesJahrVon.Enabled = true;
					this.EVeranstalterGesJahrBis.Enabled = true;
					Datenmodul.Units.Datenmodul.DataModule1.ADODSVeranstalterBank.Active = false;
					this.EVeranstalter_ID.Text = "";
					this.EVeranstalterLF_NR.Text = "";
					this.EVeranstalterAgenturNR.Text = "";
					this.EVeranstalter.Text = SysUtils.DateToStr(SysUtils.Now());
					this.EVeranstalterVeranstalter.Text = "";
					this.EVeranstalterName1.Text = "";
					this.EVeranstalterName2.Text = "";
					this.EVeranstalterStrasse.Text = "";
					this.EVeranstalterPLZ.Text = "";
					this.ComBVeranstalterOrt.Text = "";
					this.ComBVeranstalterLand.Text = "D";
					this.EVeranstalterTel1.Text = "";
					this.EVeranstalterTel2.Text = "";
					this.EVeranstalterFax.Text = "";
					this.EVeranstalterMobil.Text = "";
					this.EVeranstalterEmail.Text = "";
					this.EVeranstalterInternet.Text = "";
					this.REVeranstalterNotiz.Text = "";
					this.ComBVeranstalterZahlungsart.Text = "";
					this.EGrundprovision.Text = "";
					this.EVeranstalterSteuerNR.Text = "";
					this.EVeranstalterUst.Text = "";
					this.EVeranstalterGesJahrVon.Text = "01.11";
					this.EVeranstalterGesJahrBis.Text = "31.10";
					this.EVeranstalterAgenturNR.SetFocus();
				}
				// The operator contact-person block can run in the same click as other blocks. Its
				// fields are enabled and emptied, the country is set to "D", and focus goes to the
				// salutation combo.
				if (this.Veranstalter_AP)
				{
					this.VeranstalterAPBearbeiten = true;
					this.EVeranstalterAP_Abteilung.Enabled = true;
					this.ComBVeranstalterAP_Anrede.Enabled = true;
					this.ComBVeranstalterAP_Titel.Enabled = true;
					this.EVeranstalterAP_Name1.Enabled = true;
					this.EVeranstalterAP_Name2.Enabled = true;
					this.EVeranstalterAP_Strasse.Enabled = true;
					this.ComBVeranstalterAP_Land.Enabled = true;
					this.EVeranstalterAP_PLZ.Enabled = true;
					this.ComBVeranstalterAP_Ort.Enabled = true;
					this.EVeranstalterAP_Tel1.Enabled = true;
					this.EVeranstalterAP_Tel2.Enabled = true;
					this.EVeranstalterAP_Fax.Enabled = true;
					this.EVeranstalterAP_Mobil.Enabled = true;
					this.EVeranstalterAP_Email.Enabled = true;
					this.EVeranstalterAP_Internet.Enabled = true;
					this.REVeranstalterAP_Notiz.Enabled = true;
					this.EVeranstalterAP_ID.Text = "";
					this.EVeranstalterAP_Abteilung.Text = "";
					this.EVeranstalterAP_Name1.Text = "";
					this.EVeranstalterAP_Name2.Text = "";
					this.EVeranstalterAP_Strasse.Text = "";
					this.ComBVeranstalterAP_Ort.Text = "";
					this.EVeranstalterAP_PLZ.Text = "";
					this.EVeranstalterAP_Tel1.Text = "";
					this.EVeranstalterAP_Tel2.Text = "";
					this.EVeranstalterAP_Fax.Text = "";
					this.EVeranstalterAP_Mobil.Text = "";
					this.EVeranstalterAP_Email.Text = "";
					this.EVeranstalterAP_Internet.Text = "";
					this.REVeranstalterAP_Notiz.Text = "";
					this.ComBVeranstalterAP_Land.Text = "D";
					this.ComBVeranstalterAP_Anrede.Text = "";
					this.ComBVeranstalterAP_Titel.Text = "";
					this.ComBVeranstalterAP_Anrede.SetFocus();
				}
				// Bank account entry. EBankSaldo starts at "0,00", both CBBankKasse and
				// CBBankAuszug start unchecked, and focus goes to the bank name.
				if (this.Bank)
				{
					this.BankBearbeiten = true;
					this.EBankBankname.Enabled = true;
					this.EBankKonto_Nr.Enabled = true;
					this.EBank_BLZ.Enabled = true;
					this.EBankSaldo.Enabled = true;
					this.REBankNotiz.Enabled = true;
					this.CBBankKasse.Enabled = true;
					this.CBBankAuszug.Enabled = true;
					this.ComBBank_Kontoart.Enabled = true;
					this.EBank_Kontoart.Enabled = true;
					this.IBank_KontoNr.Enabled = true;
					this.EBankBank_ID.Text = "";
					this.EBankLF_NR.Text = "";
					this.EBankBankname.Text = "";
					this.EBankKonto_Nr.Text = "";
					this.EBank_BLZ.Text = "";
					this.EBankSaldo.Text = "0,00";
					this.REBankNotiz.Text = "";
					this.ComBBank_Kontoart.Text = "";
					this.EBank_Kontoart.Text = "";
					this.CBBankKasse.Checked = false;
					this.CBBankAuszug.Checked = false;
					this.EBankBankname.SetFocus();
				}
				// New bank statement from the list. GJahr must be later than today's date.
				// Otherwise only a warning box appears, and because there is no return, later
				// blocks still run. TSBuchhaltungAuszug is shown first, so the focus call at the
				// end reaches a visible control.
				if (this.AuszugListe)
				{
					geschaeftsjahr = this.GJahr;
					jetzt = SysUtils.Now();
					if (geschaeftsjahr > jetzt.Date())
					{
						this.TSBuchhaltungAuszug.Show();
						this.AuszugBearbeiten = true;
						this.EAuszug.Enabled = true;
						this.EAuszugAuszugNR.Enabled = true;
						this.EAuszugBlatt.Enabled = true;
						this.EAuszugVorgang.Enabled = true;
						this.EAuszugKonto1_1.Enabled = true;
						this.EAuszugKonto1_2.Enabled = true;
						this.EAuszugKonto1_3.Enabled = true;
						this.EAuszugKonto2_1.Enabled = true;
						this.EAuszugKonto2_2.Enabled = true;
						this.EAuszugKonto2_3.Enabled = true;
						this.EAuszugDocumentNR.Enabled = true;
						this.EAuszugText.Enabled = true;
						this.EAuszugNotiz.Enabled = true;
						this.ComBAuszugArt.Enabled = true;
						this.EAuszugZahlung.Enabled = true;
						this.IAuszugVorgangNR.Enabled = true;
						this.IAuszugKonto1.Enabled = true;
						this.IAuszugKonto2.Enabled = true;
						this.IAuszugDocumentNR.Enabled = true;
						this.ComBAuszugArt2.Enabled = true;
						this.EAuszugProvKontoNR.Enabled = true;
						this.EAuszugProv.Enabled = true;
						this.EAuszugProvEUR.Enabled = true;
						// Statement fields are emptied, both type combos are set to "Einnahmen",
						// RGSteuerart is set to its first item, and all amount fields get the zero
						// form.
						this.EAuszug_ID.Text = "";
						this.EAuszugAuszugNR.Text = "";
						this.EAuszugBlatt.Text = "";
						this.EAuszugVorgang.Text = "";
						this.EAuszugKonto1_1.Text = "";
						this.EAuszugKonto1_2.Text = "";
						this.EAuszugKonto1_3.Text = "";
						this.EAuszugKonto2_1.Text = "";
						this.EAuszugKonto2_2.Text = "";
						this.EAuszugKonto2_3.Text = "";
						this.EAuszugDocumentNR.Text = "";
						this.EAuszugText.Text = "";
						this.EAuszugNotiz.Text = "";
						this.ComBAuszugArt.Text = "Einnahmen";
						this.ComBAuszugArt2.Text = "Einnahmen";
						this.EAuszugZahlung.Text = "";
						this.DBEAuszugVorname.Text = "";
						this.DBEAuszugName.Text = "";
						this.DBEAuszugKDNR.Text = "";
						this.DBEAuszugTitel.Text = "";
						this.DBEAuszugAnrede.Text = "";
						this.EAuszugBelegNr.Text = "";
						this.EAuszugProvKontoNR.Text = "";
						this.EAuszugProvKontoName.Text = "";
						this.EAuszugProv.Text = "0,00";
						this.EAuszugProvEUR.Text = "0,00";
						this.EAuszugProvKontoPro.Text = "0,00";
						this.EAuszugKontoMwstEUR.Text = "0,00";
						this.EAuszugProvNetto.Text = "0,00";
						this.RGSteuerart.ItemIndex = 0;
						this.ESteuerEur.Text = "0";
						this.EAuszugReisepreis.Text = SysUtils.Trim(SysUtils.Format("%10.2f", new object[] { SysUtils.StrToFloat("0,00") }));
						this.EAuszugInkasso.Text = SysUtils.Trim(SysUtils.Format("%10.2f", new object[] { SysUtils.StrToFloat("0,00") }));
						this.EAuszugZahlungErhalten.Text = SysUtils.Trim(SysUtils.Format("%10.2f", new object[] { SysUtils.StrToFloat("0,00") }));
						this.EAuszugRestzahlung.Text = SysUtils.Trim(SysUtils.Format("%10.2f", new object[] { SysUtils.StrToFloat("0,00") }));
						this.EAuszugBuero.Text = SysUtils.Trim(SysUtils.Format("%10.2f", new object[] { SysUtils.StrToFloat("0,00") }));
						this.DBEAuszugVeranstalterZahlung.Text = SysUtils.Trim(SysUtils.Format("%10.2f", new object[] { SysUtils.StrToFloat("0,00") }));
						this.DBEAuszugVeranstalterRestzahlung.Text = SysUtils.Trim(SysUtils.Format("%10.2f", new object[] { SysUtils.StrToFloat("0,00") }));
						this.DBEInkassoProv.Text = SysUtils.Trim(SysUtils.Format("%10.2f", new object[] { SysUtils.StrToFloat("0,00") }));
						this.DBEInkassoProv_Steuer.Text = SysUtils.Trim(SysUtils.Format("%10.2f", new object[] { SysUtils.StrToFloat("0,00") }));
						// The bank id comes from column 1 of the current row in
						// DBGridBuchhaltungBank. If it is blank, the lookup is skipped: number and
						// sheet stay empty from the clearing above, and the saldo captions keep
						// their previous text.
						bankId = SysUtils.Trim(this.DBGridBuchhaltungBank.get_Fields(1).Text);
						if (!string.IsNullOrEmpty(bankId))
						{
							// Max(AUSZUG_ID_PK) picks this bank's entry with the highest key,
							// which the code treats as the latest statement. For a bank with no
							// entries, the result is NULL and its text empty. The else branch then
							// starts with saldo "0,00", number "0001" and sheet "1".
							Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
							Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
							Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select Max(\"AUSZUG_ID_PK\") Auszug_ID from \"BANK_AUSZUG\" where \"BANK_ID_FK\"=:BankId");
							Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("BankId").Value = bankId;
							Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
							if (!string.IsNullOrEmpty(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields[0].Text))
							{
								auszugId = Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields[0].Text;
								// The second lookup reads number, sheet, date and saldo of that
								// entry. Both saldo captions show the saldo formatted; for
								// example, "1234,5" parses to 1234.5 and is shown as "1234,50".
								// EAuszug takes the entry's DATUM text, not today's date.
								Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
								Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
								Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"AUSZUG_NR\",\"AUSZUG_BLATT\",\"DATUM\",\"SALDO\" from \"BANK_AUSZUG\" where \"AUSZUG_ID_PK\"=:AuszugId");
								Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("AuszugId").Value = auszugId;
								Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
								this.LAktuellerSaldo.Caption = SysUtils.Trim(SysUtils.Format("%10.2f", new object[] { SysUtils.StrToFloat(SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields[3].Text)) }));
								this.LSaldovorschau.Caption = SysUtils.Trim(SysUtils.Format("%10.2f", new object[] { SysUtils.StrToFloat(SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields[3].Text)) }));
								this.EAuszug.Text = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields[2].Text);
								if (!string.IsNullOrEmpty(SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields[0].Text)))
								{
									// Column 7 of the bank grid chooses the numbering. With "X",
									// the number is incremented and the sheet restarts at "1".
									// With any other value, the last number and sheet are reused
									// unchanged.
									if (SysUtils.Trim(this.DBGridBuchhaltungBank.get_Fields(7).Text) == "X")
									{
										// Leading zeros are stripped by checking the first four
										// characters. At most one branch can match: the one at the
										// position of the first non-zero digit. For "0042",
										// positions 1 and 2 see zeros, and position 3 sees '4' and
										// yields "42". Every checked character goes through
										// StrToInt, so a non-digit among them raises a conversion
										// error.
										letzteAuszugNr = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields[0].Text);
										laenge = (SysUtils.Trim(letzteAuszugNr) ?? "").Length;
										for (position = 1; position <= laenge; position++)
										{
											if (position == 1 && SysUtils.StrToInt(letzteAuszugNr[0].ToString()) != 0)
											{
												auszugNrOhneNullen = letzteAuszugNr.Substring(position - 1);
											}
											else if (position == 2 && SysUtils.StrToInt(letzteAuszugNr[0].ToString()) == 0 && SysUtils.StrToInt(letzteAuszugNr[1].ToString()) != 0)
											{
												auszugNrOhneNullen = letzteAuszugNr.Substring(position - 1);
											}
											else if (position == 3 && SysUtils.StrToInt(letzteAuszugNr[0].ToString()) == 0 && SysUtils.StrToInt(letzteAuszugNr[1].ToString()) == 0 && SysUtils.StrToInt(letzteAuszugNr[2].ToString()) != 0)
											{
												auszugNrOhneNullen = letzteAuszugNr.Substring(position - 1);
											}
											else if (position == 4 && SysUtils.StrToInt(letzteAuszugNr[0].ToString()) == 0 && SysUtils.StrToInt(letzteAuszugNr[1].ToString()) == 0 && SysUtils.StrToInt(letzteAuszugNr[2].ToString()) == 0 && SysUtils.StrToInt(letzteAuszugNr[3].ToString()) != 0)
											{
												auszugNrOhneNullen = letzteAuszugNr.Substring(position - 1);
											}
										}
										// The stripped number is incremented and padded back to
										// four digits. "42" becomes 43, then "0043". "999" becomes
										// 1000, which has four digits and is kept as is. "12345"
										// becomes "12346" with no padding.
										auszugNrOhneNullen = SysUtils.IntToStr(SysUtils.StrToInt(SysUtils.Trim(auszugNrOhneNullen)) + 1);
										stellen = auszugNrOhneNullen.Length;
										switch (stellen)
										{
											case 1:
												neueAuszugNr = "000" + auszugNrOhneNullen;
												break;
											case 2:
												neueAuszugNr = "00" + auszugNrOhneNullen;
												break;
											case 3:
												neueAuszugNr = "0" + auszugNrOhneNullen;
												break;
											default:
												if (stellen > 3)
												{
													neueAuszugNr = auszugNrOhneNullen;
												}
												break;
										}
										this.EAuszugAuszugNR.Text = neueAuszugNr;
									}
									else
									{
										this.EAuszugAuszugNR.Text = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields[0].Text);
									}
								}
								else
								{
									// The last entry exists but has no number, so numbering starts
									// at "0001".
									this.EAuszugAuszugNR.Text = "0001";
								}
								// If the last entry has a sheet, it restarts at "1" when grid
								// column 7 is "X" and is kept otherwise. A blank sheet also gives
								// "1".
								if (!string.IsNullOrEmpty(SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields[1].Text)))
								{
									if (SysUtils.Trim(this.DBGridBuchhaltungBank.get_Fields(7).Text) == "X")
									{
										this.EAuszugBlatt.Text = "1";
									}
									else
									{
										this.EAuszugBlatt.Text = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields[1].Text);
									}
								}
								else
								{
									this.EAuszugBlatt.Text = "1";
								}
							}
							else
							{
								this.LAktuellerSaldo.Caption = "0,00";
								this.LSaldovorschau.Caption = "0,00";
								this.EAuszugAuszugNR.Text = "0001";
								this.EAuszugBlatt.Text = "1";
							}
						}
						// Focus and selection go to the statement date after all values are set,
						// so typing replaces the prefilled date.
						this.EAuszug.SetFocus();
						this.EAuszug.SelectAll();
					}
					else
					{
						System.Windows.Forms.MessageBox.Show("Ihre Lizenz ist abgelaufen! Wenden Sie sich bitte an den Support!", "Programm ohne Namen", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
					}
				}
				// Detail variant of the statement entry, with the same GJahr check and reset. The
				// bank id comes from EAuszugBank_ID instead of the grid, while the numbering
				// choice still reads column 7 of DBGridBuchhaltungBank. TSBuchhaltungAuszug is not
				// shown, and focus is set before the lookup rather than after it.
				if (this.Auszug_Detail)
				{
					geschaeftsjahr = this.GJahr;
					jetzt = SysUtils.Now();
					if (geschaeftsjahr > jetzt.Date())
					{
						this.AuszugBearbeiten = true;
						this.EAuszug.Enabled = true;
						this.EAuszugAuszugNR.Enabled = true;
						this.EAuszugBlatt.Enabled = true;
						this.EAuszugVorgang.Enabled = true;
						this.EAuszugKonto1_1.Enabled = true;
						this.EAuszugKonto1_2.Enabled = true;
						this.EAuszugKonto1_3.Enabled = true;
						this.EAuszugKonto2_1.Enabled = true;
						this.EAuszugKonto2_2.Enabled = true;
						this.EAuszugKonto2_3.Enabled = true;
						this.EAuszugDocumentNR.Enabled = true;
						this.EAuszugText.Enabled = true;
						this.EAuszugNotiz.Enabled = true;
						this.ComBAuszugArt.Enabled = true;
						this.EAuszugZahlung.Enabled = true;
						this.IAuszugVorgangNR.Enabled = true;
						this.IAuszugKonto1.Enabled = true;
						this.IAuszugKonto2.Enabled = true;
						this.IAuszugDocumentNR.Enabled = true;
						this.ComBAuszugArt2.Enabled = true;
						this.EAuszugProvKontoNR.Enabled = true;
						this.EAuszugProv.Enabled = true;
						this.EAuszugProvEUR.Enabled = true;
						this.EAuszug_ID.Text = "";
						this.EAuszugAuszugNR.Text = "";
						this.EAuszugBlatt.Text = "";
						this.EAuszugVorgang.Text = "";
						this.EAuszugKonto1_1.Text = "";
						this.EAuszugKonto1_2.Text = "";
						this.EAuszugKonto1_3.Text = "";
						this.EAuszugKonto2_1.Text = "";
						this.EAuszugKonto2_2.Text = "";
						this.EAuszugKonto2_3.Text = "";
						this.EAuszugDocumentNR.Text = "";
						this.EAuszugText.Text = "";
						this.EAuszugNotiz.Text = "";
						this.ComBAuszugArt.Text = "Einnahmen";
						this.ComBAuszugArt2.Text = "Einnahmen";
						this.EAuszugZahlung.Text = "";
						this.DBEAuszugVorname.Text = "";
						this.DBEAuszugName.Text = "";
						this.DBEAuszugKDNR.Text = "";
						this.DBEAuszugTitel.Text = "";
						this.DBEAuszugAnrede.Text = "";
						this.EAuszugBelegNr.Text = "";
						this.EAuszugProvKontoNR.Text = "";
						this.EAuszugProvKontoName.Text = "";
						this.EAuszugProv.Text = "0,00";
						this.EAuszugProvEUR.Text = "0,00";
						this.EAuszugProvKontoPro.Text = "0,00";
						this.EAuszugKontoMwstEUR.Text = "0,00";
						this.EAuszugProvNetto.Text = "0,00";
						this.RGSteuerart.ItemIndex = 0;
						this.ESteuerEur.Text = "0";
						this.EAuszug.SetFocus();
						this.EAuszug.SelectAll();
						// Zero amounts use the same Format chain. Unlike the list path,
						// DBEInkassoProv and DBEInkassoProv_Steuer are not reset here.
						this.EAuszugReisepreis.Text = SysUtils.Trim(SysUtils.Format("%10.2f", new object[] { SysUtils.StrToFloat("0,00") }));
						this.EAuszugInkasso.Text = SysUtils.Trim(SysUtils.Format("%10.2f", new object[] { SysUtils.StrToFloat("0,00") }));
						this.EAuszugZahlungErhalten.Text = SysUtils.Trim(SysUtils.Format("%10.2f", new object[] { SysUtils.StrToFloat("0,00") }));
						this.EAuszugRestzahlung.Text = SysUtils.Trim(SysUtils.Format("%10.2f", new object[] { SysUtils.StrToFloat("0,00") }));
						this.EAuszugBuero.Text = SysUtils.Trim(SysUtils.Format("%10.2f", new object[] { SysUtils.StrToFloat("0,00") }));
						this.DBEAuszugVeranstalterZahlung.Text = SysUtils.Trim(SysUtils.Format("%10.2f", new object[] { SysUtils.StrToFloat("0,00") }));
						this.DBEAuszugVeranstalterRestzahlung.Text = SysUtils.Trim(SysUtils.Format("%10.2f", new object[] { SysUtils.StrToFloat("0,00") }));
						bankId = SysUtils.Trim(this.EAuszugBank_ID.Text);
						if (!string.IsNullOrEmpty(bankId))
						{
							Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
							Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
							Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select Max(\"AUSZUG_ID_PK\") Auszug_ID from \"BANK_AUSZUG\" where \"BANK_ID_FK\"=:BankId");
							Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("BankId").Value = bankId;
							Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
							if (!string.IsNullOrEmpty(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields[0].Text))
							{
								auszugId = Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields[0].Text;
								Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
								Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
								Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"AUSZUG_NR\",\"AUSZUG_BLATT\",\"DATUM\",\"SALDO\" from \"BANK_AUSZUG\" where \"AUSZUG_ID_PK\"=:AuszugId");
								Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("AuszugId").Value = auszugId;
								Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
								this.LAktuellerSaldo.Caption = SysUtils.Trim(SysUtils.Format("%10.2f", new object[] { SysUtils.StrToFloat(SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields[3].Text)) }));
								this.LSaldovorschau.Caption = SysUtils.Trim(SysUtils.Format("%10.2f", new object[] { SysUtils.StrToFloat(SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields[3].Text)) }));
								this.EAuszug.Text = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields[2].Text);
								if (!string.IsNullOrEmpty(SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields[0].Text)))
								{
									// Same stripping, increment and padding as in the list block.
									// For "0100", position 2 finds '1' and yields "100", which
									// becomes 101 and then "0101".
									if (SysUtils.Trim(this.DBGridBuchhaltungBank.get_Fields(7).Text) == "X")
									{
										letzteAuszugNr = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields[0].Text);
										laenge = (SysUtils.Trim(letzteAuszugNr) ?? "").Length;
										for (position = 1; position <= laenge; position++)
										{
											if (position == 1 && SysUtils.StrToInt(letzteAuszugNr[0].ToString()) != 0)
											{
												auszugNrOhneNullen = letzteAuszugNr.Substring(position - 1);
											}
											else if (position == 2 && SysUtils.StrToInt(letzteAuszugNr[0].ToString()) == 0 && SysUtils.StrToInt(letzteAuszugNr[1].ToString()) != 0)
											{
												auszugNrOhneNullen = letzteAuszugNr.Substring(position - 1);
											}
											else if (position == 3 && SysUtils.StrToInt(letzteAuszugNr[0].ToString()) == 0 && SysUtils.StrToInt(letzteAuszugNr[1].ToString()) == 0 && SysUtils.StrToInt(letzteAuszugNr[2].ToString()) != 0)
											{
												auszugNrOhneNullen = letzteAuszugNr.Substring(position - 1);
											}
											else if (position == 4 && SysUtils.StrToInt(letzteAuszugNr[0].ToString()) == 0 && SysUtils.StrToInt(letzteAuszugNr[1].ToString()) == 0 && SysUtils.StrToInt(letzteAuszugNr[2].ToString()) == 0 && SysUtils.StrToInt(letzteAuszugNr[3].ToString()) != 0)
											{
												auszugNrOhneNullen = letzteAuszugNr.Substring(position - 1);
											}
										}
										auszugNrOhneNullen = SysUtils.IntToStr(SysUtils.StrToInt(SysUtils.Trim(auszugNrOhneNullen)) + 1);
										stellen = auszugNrOhneNullen.Length;
										switch (stellen)
										{
											case 1:
												neueAuszugNr = "000" + auszugNrOhneNullen;
												break;
											case 2:
												neueAuszugNr = "00" + auszugNrOhneNullen;
												break;
											case 3:
												neueAuszugNr = "0" + auszugNrOhneNullen;
												break;
											default:
												if (stellen > 3)
												{
													neueAuszugNr = auszugNrOhneNullen;
												}
												break;
										}
										this.EAuszugAuszugNR.Text = neueAuszugNr;
									}
									else
									{
										// Without "X" in column 7, the last number is reused as
										// stored, trimmed but not re-padded.
										this.EAuszugAuszugNR.Text = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields[0].Text);
									}
								}
								else
								{
									this.EAuszugAuszugNR.Text = "0001";
								}
								if (!string.IsNullOrEmpty(SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields[1].Text)))
								{
									if (SysUtils.Trim(this.DBGridBuchhaltungBank.get_Fields(7).Text) == "X")
									{
										this.EAuszugBlatt.Text = "1";
									}
									else
									{
										this.EAuszugBlatt.Text = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields[1].Text);
									}
								}
								else
								{
									this.EAuszugBlatt.Text = "1";
								}
							}
							else
							{
								this.LAktuellerSaldo.Caption = "0,00";
								this.LSaldovorschau.Caption = "0,00";
								this.EAuszugAuszugNR.Text = "0001";
								this.EAuszugBlatt.Text = "1";
							}
						}
					}
					else
					{
						System.Windows.Forms.MessageBox.Show("Ihre Lizenz ist abgelaufen! Wenden Sie sich bitte an den Support!", "Programm ohne Namen", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
					}
				}
				// Chart-of-accounts entry. EKontenrahmenMWST starts at "0,00", CBKontenrahmenArt
				// at "Einnahmen", CBKontoSperren unchecked and CBBarverkaufAnzeigen checked. The
				// category, type and evaluation combos and their ids are emptied, and no focus is
				// moved.
				if (this.Kontenrahmen)
				{
					this.KontenrahmenBearbeiten = true;
					this.EKontenrahmenBezeichnung.Enabled = true;
					this.EKontenrahmenKontoNR.Enabled = true;
					this.EKontenrahmenMWST.Enabled = true;
					this.EKontenrahmenSKR.Enabled = true;
					this.EKontenrahmenNotiz.Enabled = true;
					this.CBKontenrahmenArt.Enabled = true;
					this.CBKontoart_0_Konto.Enabled = true;
					this.CBBarverkaufAnzeigen.Enabled = true;
					this.ComBKontenrahmenSteuer.Enabled = true;
					this.EKontenrahmen_ID.Text = "";
					this.EKontenrahmenBezeichnung.Text = "";
					this.EKontenrahmenKontoNR.Text = "";
					this.EKontenrahmenMWST.Text = "0,00";
					this.EKontenrahmenSKR.Text = "";
					this.EKontenrahmenNotiz.Text = "";
					this.CBKontenrahmenArt.Text = "Einnahmen";
					this.ComBKontorahmenKategorie.Enabled = true;
					this.ComBKontorahmenKontoart.Enabled = true;
					this.ComBAuswertung.Enabled = true;
					this.CBKontoSperren.Enabled = true;
					this.CBKontoSperren.Checked = false;
					this.ComBKontorahmenKategorie.Text = "";
					this.ComBKontorahmenKontoart.Text = "";
					this.ComBAuswertung.Text = "";
					this.EKontorahmenKontoart_ID.Text = "";
					this.EAuswertung_ID.Text = "";
					this.CBBarverkaufAnzeigen.Checked = true;
				}
				// Cash sale from the list. The flags are switched to Barverkauf, so the Barverkauf
				// block right below also runs in this click, repeats the reset and ends with focus
				// on EBarDokNr. Every other later block's flag, from Mitarbeiter_Liste through
				// Kunde_Notiz, is cleared here, so only that block follows.
				if (this.Barverkauf_Liste)
				{
					this.BarverkaufBearbeiten = true;
					this.Filiale = false;
					this.Kunde_Detail = false;
					this.Kunde_AP = false;
					this.Kunde_Notiz = false;
					this.Unterkunft = false;
					this.Termin = false;
					this.Veranstalter_AP = false;
					this.Veranstalter = false;
					this.Veranstalter_Detail = false;
					this.Bank = false;
					this.Auszug_Detail = false;
					this.Parameter = false;
					this.Kunde_Liste = false;
					this.Vorgang_Liste = false;
					this.Vorgang_Leistung = false;
					this.VorgangReisende = false;
					this.Veranstalter_Liste = false;
					this.Veranstalter_Prov = false;
					this.LeistungsartDetail = false;
					this.ReisezielDetail = false;
					this.UntekunftListe = false;
					this.Leistung_Liste = false;
					this.Mitarbeiter_Liste = false;
					this.Kontenrahmen = false;
					this.AuszugListe = false;
					this.startpanel = false;
					this.Serviceentgelt = false;
					this.Mitarbeiter_Detail = false;
					this.Barverkauf = true;
					this.KontorahmenKategorie = false;
					this.VorgangAbbrechen = false;
					this.Abfahrt_Liste = false;
					this.Abfahrt_Detail = false;
					this.ParamUStVoll = false;
					this.ParamUStHalb = false;
					this.ParamEntgelt100 = false;
					this.ParamEntgelt25 = false;
					this.ParamEntgelt5 = false;
					this.ParamEntgeltSteuerfrei = false;
					this.ParamUmbuchungskonto = false;
					this.Kunde_Notiz = false;
					this.Kunde_Liste = false;
					this.Vorgang = false;
					this.Vorgang_Liste = false;
					this.Unterkunft = false;
					this.Termin = false;
					this.Veranstalter_Detail = false;
					this.Veranstalter = false;
					this.Auszug_Detail = false;
					this.Parameter = false;
					this.Barverkauf_Liste = false;
					this.EBarDatum.Text = SysUtils.DateToStr(SysUtils.Now());
					this.EBarverkauf.Text = SysUtils.DateToStr(SysUtils.Now());
					this.EBarverkauf_ID.Text = "";
					this.EBarDokNr.Text = "";
					this.ComBBarAuswahl.Text = "";
					this.EBarBezeichnung.Text = "";
					// EBarBetrag gets a zero amount and, unlike the other entry fields, is left
					// disabled further down. ComBbuchZahlungsart is preset to "Bar", and the
					// service fee list is emptied with its buttons shown.
					this.EBarBetrag.Text = SysUtils.Trim(SysUtils.Format("%10.2f", new object[] { SysUtils.StrToFloat("0,00") }));
					this.ComBBarZahlungsart.Text = "";
					this.EBarKunde_ID.Text = "";
					this.ComBBarKundeAnrede.Text = "";
					this.ComBBarKundeTitel.Text = "";
					this.EBarKundeName.Text = "";
					this.EBarKundeVorname.Text = "";
					this.EBarKundeStrasse.Text = "";
					this.ComBBarKundeLand.Text = "D";
					this.EBarKundePLZ.Text = "";
					this.ComBBarKundeOrt.Text = "";
					this.EBarZahlung.Text = SysUtils.Trim(SysUtils.Format("%10.2f", new object[] { SysUtils.StrToFloat("0,00") }));
					this.ComBBarKasse.Text = "";
					this.EBarKonto1_1.Text = "";
					this.EBarKonto1_2.Text = "";
					this.EBarKonto1_3.Text = SysUtils.Trim(SysUtils.Format("%10.2f", new object[] { SysUtils.StrToFloat("0,00") }));
					this.EBarZahlungSaldo.Text = SysUtils.Trim(SysUtils.Format("%10.2f", new object[] { SysUtils.StrToFloat("0,00") }));
					this.EBarRestzahlung.Text = SysUtils.Trim(SysUtils.Format("%10.2f", new object[] { SysUtils.StrToFloat("0,00") }));
					this.REBarNotiz.Text = "";
					this.ComBbuchZahlungsart.Text = "Bar";
					this.LBBarServiceentgelt.Clear();
					this.BitBtnBarServiceentgeltHinzufuegen.Visible = true;
					this.BitBtnBarServiceentgeltEntfernen.Visible = true;
					this.LBBarServiceentgelt.Enabled = true;
					this.EBarEinzelpreis.Enabled = true;
					this.EBarEinzelpreis.Text = "0,00";
					this.EBarServiceentgelt.Text = "0,00";
					this.EBarServiceentgeltMwSt.Text = "0";
					this.CBBarAbgeschlossen.Checked = false;
					// These three controls are reached through the global FHauptformular instance
					// instead of this, so they act on this form only when that reference points to
					// it.
					Hauptformular.Units.Hauptformular.FHauptformular.RGBarSteuerart.ItemIndex = 0;
					Hauptformular.Units.Hauptformular.FHauptformular.RGBarSteuerart.Enabled = true;
					Hauptformular.Units.Hauptformular.FHauptformular.ComBBarSteuer.Enabled = true;
					Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
					Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
					Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"USER_NAME\" from \"VERWALTUNG_MITARBEITER\" where \"MITARBEITER_ID_PK\"=:MitarbeiterId");
					Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("MitarbeiterId").Value = this.User;
					Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
					// The employee combo is preset from the User lookup, TSBarverkauf is shown,
					// and ADODSBarKasse is closed before the cash sale fields are enabled.
					this.ComBBarMitarbeiter.Text = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields[0].Text);
					this.TSBarverkauf.Show();
					Datenmodul.Units.Datenmodul.DataModule1.ADODSBarKasse.Active = false;
					this.EBarDatum.Enabled = true;
					this.EBarverkauf.Enabled = true;
					this.EBarDokNr.Enabled = true;
					this.ComBBarAuswahl.Enabled = true;
					this.EBarBezeichnung.Enabled = true;
					this.EBarBetrag.Enabled = false;
					this.ComBBarZahlungsart.Enabled = true;
					this.ComBBarMitarbeiter.Enabled = true;
					this.CBBarverkaufZahlung.Text = "Einnahmen";
					this.CBBarverkaufZahlung.Enabled = true;
					this.EBarKunde_ID.Enabled = true;
					this.EBarKundeName.Enabled = true;
					this.EBarKundeVorname.Enabled = true;
					this.EBarZahlung.Enabled = true;
					this.ComBBarKasse.Enabled = true;
					this.EBarKonto1_1.Enabled = true;
					this.REBarNotiz.Enabled = true;
					this.IBarKunde.Enabled = true;
					this.IBarKonto.Enabled = true;
					this.ComBbuchZahlungsart.Enabled = true;
				}
				// Direct cash sale entry, also reached through the list block above. It does the
				// same reset without rewriting flags or showing TSBarverkauf, and ends with focus
				// on EBarDokNr.
				if (this.Barverkauf)
				{
					this.BarverkaufBearbeiten = true;
					this.EBarDatum.Text = SysUtils.DateToStr(SysUtils.Now());
					this.EBarverkauf.Text = SysUtils.DateToStr(SysUtils.Now());
					this.EBarverkauf_ID.Text = "";
					this.EBarDokNr.Text = "";
					this.ComBBarAuswahl.Text = "";
					this.EBarBezeichnung.Text = "";
					this.EBarBetrag.Text = SysUtils.Trim(SysUtils.Format("%10.2f", new object[] { SysUtils.StrToFloat("0,00") }));
					this.ComBBarZahlungsart.Text = "";
					this.EBarKunde_ID.Text = "";
					this.ComBBarKundeAnrede.Text = "";
					this.ComBBarKundeTitel.Text = "";
					this.EBarKunde_ID.Enabled = true;
					this.EBarKundeName.Text = "";
					this.EBarKundeVorname.Text = "";
					this.EBarKundeStrasse.Text = "";
					this.ComBBarKundeLand.Text = "D";
					this.EBarKundePLZ.Text = "";
					this.ComBBarKundeOrt.Text = "";
					this.EBarZahlung.Text = SysUtils.Trim(SysUtils.Format("%10.2f", new object[] { SysUtils.StrToFloat("0,00") }));
					this.ComBBarKasse.Text = "";
					this.EBarKonto1_1.Text = "";
					this.EBarKonto1_2.Text = "";
					this.EBarKonto1_3.Text = SysUtils.Trim(SysUtils.Format("%10.2f", new object[] { SysUtils.StrToFloat("0,00") }));
					this.EBarZahlungSaldo.Text = SysUtils.Trim(SysUtils.Format("%10.2f", new object[] { SysUtils.StrToFloat("0,00") }));
					this.EBarRestzahlung.Text = SysUtils.Trim(SysUtils.Format("%10.2f", new object[] { SysUtils.StrToFloat("0,00") }));
					this.REBarNotiz.Text = "";
					this.ComBbuchZahlungsart.Text = "Bar";
					this.LBBarServiceentgelt.Clear();
					this.BitBtnBarServiceentgeltHinzufuegen.Visible = true;
					this.BitBtnBarServiceentgeltEntfernen.Visible = true;
					this.LBBarServiceentgelt.Enabled = true;
					this.EBarEinzelpreis.Enabled = true;
					this.EBarEinzelpreis.Text = "0,00";
					this.EBarServiceentgelt.Text = "0,00";
					this.EBarServiceentgeltMwSt.Text = "0";
					this.CBBarAbgeschlossen.Checked = false;
					Hauptformular.Units.Hauptformular.FHauptformular.RGBarSteuerart.ItemIndex = 0;
					Hauptformular.Units.Hauptformular.FHauptformular.RGBarSteuerart.Enabled = true;
					Hauptformular.Units.Hauptformular.FHauptformular.ComBBarSteuer.Enabled = true;
					Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
					Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
					Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"USER_NAME\" from \"VERWALTUNG_MITARBEITER\" where \"MITARBEITER_ID_PK\"=:MitarbeiterId");
					Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("MitarbeiterId").Value = this.User;
					Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
					this.ComBBarMitarbeiter.Text = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields[0].Text);
					Datenmodul.Units.Datenmodul.DataModule1.ADODSBarKasse.Active = false;
					this.EBarDatum.Enabled = true;
					this.EBarverkauf.Enabled = true;
					this.EBarDokNr.Enabled = true;
					this.ComBBarAuswahl.Enabled = true;
					this.EBarBezeichnung.Enabled = true;
					this.EBarBetrag.Enabled = false;
					this.ComBBarZahlungsart.Enabled = true;
					this.ComBBarMitarbeiter.Enabled = true;
					this.CBBarverkaufZahlung.Text = "Einnahmen";
					this.CBBarverkaufZahlung.Enabled = true;
					this.EBarKundeName.Enabled = true;
					this.EBarKundeVorname.Enabled = true;
					this.EBarZahlung.Enabled = true;
					this.ComBBarKasse.Enabled = true;
					this.EBarKonto1_1.Enabled = true;
					this.REBarNotiz.Enabled = true;
					this.IBarKunde.Enabled = true;
					this.IBarKonto.Enabled = true;
					this.ComBbuchZahlungsart.Enabled = true;
					this.EBarDokNr.SetFocus();
				}
				// TSMitarbeiter is shown for any role. Fields are enabled and emptied only when
				// Rolle is exactly "Administrator"; for other roles the page opens with its
				// controls unchanged. In the administrator case, EMitarbeiter gets today's date,
				// the country gets "D", and CBMitarbeiterAusblenden and CBMKasseFreigeben are
				// enabled and unchecked.
				if (this.Mitarbeiter_Liste)
				{
					this.TSMitarbeiter.Show();
					if (this.Rolle == "Administrator")
					{
						this.MitarbeiterBearbeiten = true;
						this.EMitarbeiter.Enabled = true;
						this.EMitarbeiterName1.Enabled = true;
						this.EMitarbeiterName2.Enabled = true;
						this.EMitarbeiterStrasse.Enabled = true;
						this.ComBMitarbeiterLand.Enabled = true;
						this.EMitarbeiterPLZ.Enabled = true;
						this.ComBMitarbeiterOrt.Enabled = true;
						this.EMitarbeiterGeb.Enabled = true;
						this.EMitarbeiterTelP.Enabled = true;
						this.EMitarbeiterTelF.Enabled = true;
						this.EMitarbeiterFax.Enabled = true;
						this.EMitarbeiterMobil.Enabled = true;
						this.REMitarbeiterNotiz.Enabled = true;
						this.ComBMitarbeiterAnrede.Enabled = true;
						this.ComBMitarbeiterTitel.Enabled = true;
						this.ComBMitarbeiterFiliale.Enabled = true;
						this.EMitarbeiterEmail.Enabled = true;
						this.EMitarbeiterSMTP.Enabled = true;
						this.EMitarbeiterPOP3.Enabled = true;
						this.EMitarbeiterAuthentifizierung.Enabled = true;
						this.EMitarbeiterEmailUser.Enabled = true;
						this.EMitarbeiterEmailPW.Enabled = true;
						this.EMitarbeiterUser.Enabled = true;
						this.EMitarbeiterPW.Enabled = true;
						this.ComBRolle.Enabled = true;
						this.EMitarbeiter_ID.Text = "";
						this.EMitarbeiter.Text = SysUtils.DateToStr(SysUtils.Now());
						this.EMitarbeiterName1.Text = "";
						this.EMitarbeiterName2.Text = "";
						this.EMitarbeiterStrasse.Text = "";
						this.ComBMitarbeiterLand.Text = "D";
						this.EMitarbeiterPLZ.Text = "";
						this.ComBMitarbeiterOrt.Text = "";
						this.EMitarbeiterGeb.Text = "";
						this.EMitarbeiterTelP.Text = "";
						this.EMitarbeiterTelF.Text = "";
						this.EMitarbeiterFax.Text = "";
						this.EMitarbeiterMobil.Text = "";
						this.REMitarbeiterNotiz.Text = "";
						this.ComBMitarbeiterAnrede.Text = "";
						this.ComBMitarbeiterTitel.Text = "";
						this.ComBMitarbeiterFiliale.Text = "";
						this.EMitarbeiterEmail.Text = "";
						this.EMitarbeiterSMTP.Text = "";
						this.EMitarbeiterPOP3.Text = "";
						this.EMitarbeiterAuthentifizierung.Text = "";
						this.EMitarbeiterEmailUser.Text = "";
						this.EMitarbeiterEmailPW.Text = "";
						this.EMitarbeiterUser.Text = "";
						this.EMitarbeiterPW.Text = "";
						this.ComBRolle.Text = "";
						this.CBMitarbeiterAusblenden.Enabled = true;
						this.CBMitarbeiterAusblenden.Checked = false;
						this.CBMKasseFreigeben.Enabled = true;
						this.CBMKasseFreigeben.Checked = false;
						this.EMitarbeiter.SetFocus();
						this.EMitarbeiter.SelectAll();
					}
					// The bank-assignment dataset is rebuilt for every role, not only
					// administrators. CommandText is assigned while the dataset is closed, and it
					// is then reopened.
					sql = "Select \"MITARBEITER_BANK_RELATION\".\"MITARBEITER_BANK_RELATION_ID_PK\",\"MITARBEITER_BANK_RELATION\".\"BANK_ID_FK\",\"BANK\".\"BANKNAME\"";
					sql = sql + "from \"MITARBEITER_BANK_RELATION\",\"BANK\" where (\"MITARBEITER_BANK_RELATION\".\"MITARBEITER_ID_FK\"=\"BANK\".\"BANK_ID_PK\") and (\"MITARBEITER_BANK_RELATION\".\"MITARBEITER_ID_FK\"='') order by \"BANKNAME\" ASC";
					Datenmodul.Units.Datenmodul.DataModule1.ADODSMitarbeiterBankZuge.Active = false;
					Datenmodul.Units.Datenmodul.DataModule1.ADODSMitarbeiterBankZuge.CommandText = sql;
					Datenmodul.Units.Datenmodul.DataModule1.ADODSMitarbeiterBankZuge.Active = true;
				}
				// Detail variant. It does not show TSMitarbeiter and does not touch
				// CBMitarbeiterAusblenden; otherwise it does the same administrator-only reset.
				if (this.Mitarbeiter_Detail)
				{
					if (this.Rolle == "Administrator")
					{
						this.MitarbeiterBearbeiten = true;
						this.EMitarbeiter.Enabled = true;
						this.EMitarbeiterName1.Enabled = true;
						this.EMitarbeiterName2.Enabled = true;
						this.EMitarbeiterStrasse.Enabled = true;
						this.ComBMitarbeiterLand.Enabled = true;
						this.EMitarbeiterPLZ.Enabled = true;
						this.ComBMitarbeiterOrt.Enabled = true;
						this.EMitarbeiterGeb.Enabled = true;
						this.EMitarbeiterTelP.Enabled = true;
						this.EMitarbeiterTelF.Enabled = true;
						this.EMitarbeiterFax.Enabled = true;
						this.EMitarbeiterMobil.Enabled = true;
						this.REMitarbeiterNotiz.Enabled = true;
						this.ComBMitarbeiterAnrede.Enabled = true;
						this.ComBMitarbeiterTitel.Enabled = true;
						this.ComBMitarbeiterFiliale.Enabled = true;
						this.EMitarbeiterEmail.Enabled = true;
						this.EMitarbeiterSMTP.Enabled = true;
						this.EMitarbeiterPOP3.Enabled = true;
						this.EMitarbeiterAuthentifizierung.Enabled = true;
						this.EMitarbeiterEmailUser.Enabled = true;
						this.EMitarbeiterEmailPW.Enabled = true;
						this.EMitarbeiterUser.Enabled = true;
						this.EMitarbeiterPW.Enabled = true;
						this.ComBRolle.Enabled = true;
						this.CBMKasseFreigeben.Enabled = true;
						this.CBMKasseFreigeben.Checked = false;
						this.EMitarbeiter_ID.Text = "";
						this.EMitarbeiter.Text = SysUtils.DateToStr(SysUtils.Now());
						this.EMitarbeiterName1.Text = "";
						this.EMitarbeiterName2.Text = "";
						this.EMitarbeiterStrasse.Text = "";
						this.ComBMitarbeiterLand.Text = "D";
						this.EMitarbeiterPLZ.Text = "";
						this.ComBMitarbeiterOrt.Text = "";
						this.EMitarbeiterGeb.Text = "";
						this.EMitarbeiterTelP.Text = "";
						this.EMitarbeiterTelF.Text = "";
						this.EMitarbeiterFax.Text = "";
						this.EMitarbeiterMobil.Text = "";
						this.REMitarbeiterNotiz.Text = "";
						this.ComBMitarbeiterAnrede.Text = "";
						this.ComBMitarbeiterTitel.Text = "";
						this.ComBMitarbeiterFiliale.Text = "";
						this.EMitarbeiterEmail.Text = "";
						this.EMitarbeiterSMTP.Text = "";
						this.EMitarbeiterPOP3.Text = "";
						this.EMitarbeiterAuthentifizierung.Text = "";
						this.EMitarbeiterEmailUser.Text = "";
						this.EMitarbeiterEmailPW.Text = "";
						this.EMitarbeiterUser.Text = "";
						this.EMitarbeiterPW.Text = "";
						this.ComBRolle.Text = "";
						this.EMitarbeiter.SetFocus();
						this.EMitarbeiter.SelectAll();
					}
					// Same bank-assignment query as in the list block, again run for every role.
					sql = "Select \"MITARBEITER_BANK_RELATION\".\"MITARBEITER_BANK_RELATION_ID_PK\",\"MITARBEITER_BANK_RELATION\".\"BANK_ID_FK\",\"BANK\".\"BANKNAME\"";
					sql = sql + "from \"MITARBEITER_BANK_RELATION\",\"BANK\" where (\"MITARBEITER_BANK_RELATION\".\"MITARBEITER_ID_FK\"=\"BANK\".\"BANK_ID_PK\") and (\"MITARBEITER_BANK_RELATION\".\"MITARBEITER_ID_FK\"='') order by \"BANKNAME\" ASC";
					Datenmodul.Units.Datenmodul.DataModule1.ADODSMitarbeiterBankZuge.Active = false;
					Datenmodul.Units.Datenmodul.DataModule1.ADODSMitarbeiterBankZuge.CommandText = sql;
					Datenmodul.Units.Datenmodul.DataModule1.ADODSMitarbeiterBankZuge.Active = true;
				}
				// The role test sits in the condition itself, so for non-administrators this block
				// does nothing at all. The country gets "D", the two period fields get fixed text
				// defaults, and focus goes to EFilialeName1.
				if (this.Filiale && this.Rolle == "Administrator")
				{
					this.FilialeBearbeiten = true;
					this.EFilialeName1.Enabled = true;
					this.EFilialeName2.Enabled = true;
					this.EFilialeStrasse.Enabled = true;
					this.ComBFilialeLand.Enabled = true;
					this.EFilialePLZ.Enabled = true;
					this.ComBFilialeOtr.Enabled = true;
					this.EFilialeTel1.Enabled = true;
					this.EFilialeTel2.Enabled = true;
					this.EFilialeFax.Enabled = true;
					this.EFilialeMobil.Enabled = true;
					this.EFilialeInternet.Enabled = true;
					this.EFilialeEmail.Enabled = true;
					this.EFilialeUstNR.Enabled = true;
					this.EFilialeSteuerNR.Enabled = true;
					this.EFilialeAuthentifizierung.Enabled = true;
					this.EFilialeSMTP.Enabled = true;
					this.EFilialePOP3.Enabled = true;
					this.EFilialeEmailUser.Enabled = true;
					this.EFilialeEmailPW.Enabled = true;
					this.EDocVorlage.Enabled = true;
					this.EFilialeGeJahrVon.Enabled = true;
					this.EFilialeGesJahrBis.Enabled = true;
					this.EDocVorlage.Text = "";
					this.EFilialeLF_NR.Text = "";
					this.EFiliale_ID.Text = "";
					this.EFilialeName1.Text = "";
					this.EFilialeName2.Text = "";
					this.EFilialeStrasse.Text = "";
					this.ComBFilialeLand.Text = "D";
					this.EFilialePLZ.Text = "";
					this.ComBFilialeOtr.Text = "";
					this.EFilialeTel1.Text = "";
					this.EFilialeTel2.Text = "";
					this.EFilialeFax.Text = "";
					this.EFilialeMobil.Text = "";
					this.EFilialeInternet.Text = "";
					this.EFilialeEmail.Text = "";
					this.EFilialeUstNR.Text = "";
					this.EFilialeSteuerNR.Text = "";
					this.EFilialeAuthentifizierung.Text = "";
					this.EFilialeSMTP.Text = "";
					this.EFilialePOP3.Text = "";
					this.EFilialeEmailUser.Text = "";
					this.EFilialeEmailPW.Text = "";
					this.EFilialeGeJahrVon.Text = "01.01";
					this.EFilialeGesJahrBis.Text = "31.12";
					this.EFilialeName1.SetFocus();
				}
				// Traveller entry. The process id is read from LVorgang's caption after eight
				// characters, as in the service blocks. Fields are reset only when the lookup
				// returned a row and VORGANG_ABGESCHLOSSEN is not "X". EVorgangAPReisepass gets
				// today's date and CBKundeZubucher starts unchecked.
				if (this.VorgangReisende)
				{
					vorgangId = SysUtils.Trim(this.LVorgang.Caption);
					vorgangId = SysUtils.Trim(vorgangId.Substring(8));
					Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
					Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
					Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"VORGANG_ABGESCHLOSSEN\" from \"VORGANG\" where \"VORGANG_ID_PK\"=:VorgangId");
					Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("VorgangId").Value = vorgangId;
					Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
					if (SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields[0].Text) != "X" && Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.RecordCount != 0)
					{
						this.EVorgangAPName1.Text = "";
						this.EVorgangAPName2.Text = "";
						this.ComBVorgangAPAnrede.Text = "";
						this.ComBVorgangAPTitel.Text = "";
						this.EVorgangAP.Text = "";
						this.REVorgangAPNotiz.Text = "";
						this.EVorgangAPReisepassNR.Text = "";
						this.EVorgangAPReisepassOrt.Text = "";
						this.EVorgangAPReisepass.Text = SysUtils.DateToStr(SysUtils.Now());
						this.EKundeZubucherStrasse.Text = "";
						this.EKundeZubucherPLZ.Text = "";
						this.EKundeZubucherOrt.Text = "";
						this.CBKundeZubucher.Checked = false;
						this.EVorgangAPName1.Enabled = true;
						this.EVorgangAPName2.Enabled = true;
						this.ComBVorgangAPAnrede.Enabled = true;
						this.ComBVorgangAPTitel.Enabled = true;
						this.EVorgangAP.Enabled = true;
						this.REVorgangAPNotiz.Enabled = true;
						this.EVorgangAPReisepassNR.Enabled = true;
						this.EVorgangAPReisepassOrt.Enabled = true;
						this.EVorgangAPReisepass.Enabled = true;
						this.EKundeZubucherStrasse.Enabled = true;
						this.EKundeZubucherPLZ.Enabled = true;
						this.EKundeZubucherOrt.Enabled = true;
						this.CBKundeZubucher.Enabled = true;
						this.ComBVorgangAPAnrede.SetFocus();
					}
				}
				// Operator commission entry. EVeranstalterProvisionProvision is emptied,
				// EVeranstalterProvisionUmsatz set to "0,00", the id cleared, and focus goes to
				// EVeranstalterProvisionUmsatz.
				if (this.Veranstalter_Prov)
				{
					this.VernastalterProvBearbeiten = true;
					this.EVeranstalterProvisionProvision.Enabled = true;
					this.EVeranstalterProvisionUmsatz.Enabled = true;
					this.EVeranstalterProvisionProvision.Text = "";
					this.EVeranstalterProvisionUmsatz.Text = "0,00";
					this.EVeranstalterProvision_ID.Text = "";
					this.EVeranstalterProvisionUmsatz.SetFocus();
				}
				// Service types and destinations are handed to their own modules with modus "Neu",
				// passed by ref. Their result is not read here.
				if (this.LeistungsartDetail)
				{
					modus = "Neu";
					VerwaltungLeistungsarten.Units.VerwaltungLeistungsarten.VerwaltungLeistungsart.VerwaltungLeistungsartNeu(ref modus);
				}
				if (this.ReisezielDetail)
				{
					modus = "Neu";
					VerwaltungReiseziele.Units.VerwaltungReiseziele.VerwaltungReiseziel.VerwaltungReisezielNeu(ref modus);
				}
				// this.User is passed by ref, so Serviceentgelt_Neu can replace the form's User
				// value. Other blocks use that value as the employee id in their lookups on later
				// clicks.
				if (this.Serviceentgelt)
				{
					ServiceentgeltHauptmodul.Units.ServiceentgeltHauptmodul.Serviceentgelt_Hauptmodul.Serviceentgelt_Neu(ref this.User);
				}
				// EKontoart is made writable and highlighted with a yellow background and green
				// font, and it and EKontoart_ID are emptied. Nothing in this method restores the
				// read-only state or the colors.
				if (this.KontorahmenKategorie)
				{
					this.EKontoart.ReadOnly = false;
					this.EKontoart.Color = TColor.clYellow;
					this.EKontoart.Font.Color = TColor.clGreen;
					this.EKontoart.Text = "";
					this.EKontoart_ID.Text = "";
				}
				// Customer notes are created by Notiz_Neu in UKundeNotiz. As the last block, it
				// runs after every other block whose flag was set in this click.
				if (this.Kunde_Notiz)
				{
					UKundeNotiz.Units.UKundeNotiz.UKunde_Notiz.Notiz_Neu();
				}
			}
		}
	}
}
