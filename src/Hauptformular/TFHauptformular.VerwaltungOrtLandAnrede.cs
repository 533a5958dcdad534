/*
 * Event handlers for the main form: most pass a fixed word or flag by reference to routines in
 * other units that manage places, countries, titles, salutations and marketing choices, and the
 * edit, delete, new and save actions run only when the form's Rolle field is exactly
 * "Administrator". The remaining handlers work directly with DataModule1. Most of these use the
 * shared ADOQAllgemain query in the same order: deactivate it, clear its SQL, add text, set
 * parameters, activate it, then read fields by index, so each run overwrites whatever the last
 * handler left in it. The chart-of-accounts combos depend on one another: choosing a category
 * stores its key in EKontorahmenKategorie_ID and refills the account-type list, and choosing an
 * account type then reads that stored key. The remaining handlers tidy edit text as keys are
 * released, rebuild the customer grid query, toggle grid sorting and reset the form's view flags.
 */
using Borland.Vcl;
using System.Windows.Forms;

namespace Hauptformular {
    public partial class TFHauptformular : TForm {
        public void IMarketingLeistungsartClick(object Sender) {
            // The word goes through a local variable because a C# ref argument must be a variable,
            // not a literal. The called routine can change it, but the handler ignores the result.
            // The same pattern is used by every forwarding handler below.
            var MarketingAuswahl = "MarketingAuswahl";
            VerwaltungLeistungsarten.Units.VerwaltungLeistungsarten.VerwaltungLeistungsart.VerwaltungLeistungsartAuswahl(ref MarketingAuswahl);
        }

        public void IMarketingLeistungClick(object Sender) {
            var Marketing = "Marketing";
            VerwaltungLeistungen.Units.VerwaltungLeistungen.VerwaltungLeistung.VerwaltungLeistungAuswaehlen(ref Marketing);
        }

        public void IMarketingVeranstalterClick(object Sender) {
            var Veranstalter = "Veranstalter";
            VerwaltungMarketing1.Units.VerwaltungMarketing1.VerwaltungMarketing1_1.MarketingVeranstalterAuswaehlen(ref Veranstalter);
        }

        public void IMarketingReisezielClick(object Sender) {
            var Marketing = "Marketing";
            VerwaltungReiseziele.Units.VerwaltungReiseziele.VerwaltungReiseziel.VerwaltungReisezielAuswahl(ref Marketing);
        }

        /// <summary>
        /// Looks up the signed-in employee by the form's User field, asks a Yes/No question showing
        /// the trimmed USER_NAME, and logs out only on Yes. User is passed by ref, so
        /// BenutzerAbmelden can change the form's own field.
        /// </summary>
        public void Abmelden1Click(object Sender) {
            // The shared query must be closed before its SQL and parameters are replaced; changing
            // them while it is open would mix the statements of the handlers that share it.
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add(@"Select ""VERWALTUNG_MITARBEITER"".""MITARBEITER_ID_PK"",""VERWALTUNG_MITARBEITER"".""USER_NAME"",""VERWALTUNG_MITARBEITER"".""NAME1"",""VERWALTUNG_MITARBEITER"".""NAME2""");
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add(@" from ""VERWALTUNG_MITARBEITER"" where ""VERWALTUNG_MITARBEITER"".""MITARBEITER_ID_PK""=:MitarbeiterID");
            // The employee ID is bound through the :MitarbeiterID parameter, so its value never
            // becomes part of the SQL text.
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("MitarbeiterID").Value = User;
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
            var Show = global::System.Windows.Forms.DialogResult.None;
            // Field indices follow the SELECT list: 0 is MITARBEITER_ID_PK, 1 USER_NAME, 2 NAME1
            // and 3 NAME2. Only the first row of the result is read.
            string Identifiaction = Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(1).Text);
            string Name1 = Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(2).Text);
            string Name2 = Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(3).Text);
            // Show starts as DialogResult.None and only holds a real answer after this call. Any
            // answer other than Yes, including closing the box, leaves the user logged in.
            Show = global::System.Windows.Forms.MessageBox.Show(@"Benutzer " + Identifiaction + @" abmelden?", @"Programm ohne Namen", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (Show == DialogResult.Yes) {
                ProgrammAbmeldenBeenden.Units.ProgrammAbmeldenBeenden.PragrammAbmeldenBeenden.BenutzerAbmelden(ref User);
            }
        }

        /// <summary>
        /// When focus leaves the date edit, the trimmed text goes to Datum_Erzeugen_Exit and the
        /// trimmed result replaces the edit's text. This lets the helper complete or reformat a
        /// partly typed date.
        /// </summary>
        public void EVorgangDatumExit(object Sender) {
            var EVorgangDatumText = Borland.Vcl.Units.SysUtils.Trim(EVorgangDatum.Text);
            var EVorgangDatumExit = Funktionsmodul.Units.Funktionsmodul.FunktionenPruefmodul.Datum_Erzeugen_Exit(ref EVorgangDatumText);
            EVorgangDatum.Text = Borland.Vcl.Units.SysUtils.Trim(EVorgangDatumExit);
        }

        /// <summary>
        /// Runs after every key release. The trimmed text and the key code as decimal text (for
        /// example "49") go to Datum_Erzeugen, whose result replaces the edit's text.
        /// </summary>
        public void EVorgangDatumKeyUp(object Sender, ref ushort Key, TShiftState Shift) {
            var EVorgangDatumText = Borland.Vcl.Units.SysUtils.Trim(EVorgangDatum.Text);
            var EVorgangDatumKey = Key.ToString();
            var EVorgangDatumKeyUp = Funktionsmodul.Units.Funktionsmodul.FunktionenPruefmodul.Datum_Erzeugen(ref EVorgangDatumText, ref EVorgangDatumKey);
            // The length is taken before trimming, and a null result counts as 0. SelStart then
            // puts the caret after the last character, so the next keystroke appends at the end.
            var EVorgangDatumAnzahl = EVorgangDatumKeyUp?.Length ?? 0;
            EVorgangDatum.Text = Borland.Vcl.Units.SysUtils.Trim(EVorgangDatumKeyUp);
            EVorgangDatum.SelStart = EVorgangDatumAnzahl;
        }

        /// <summary>
        /// Showing the place/country tab passes true by ref to LandOrt. The flag is a variable only
        /// because the parameter is ref.
        /// </summary>
        public void TSLandOrtShow(object Sender) {
            var Link = true;
            VerwaltungKunden.Units.VerwaltungKunden.VerwaltungKunde.LandOrt(ref Link);
        }

        /// <summary>
        /// Fires on every key release, whatever the key, so the search reruns with each character
        /// typed.
        /// </summary>
        public void EVerwaltungOrtSuchenKeyUp(object Sender, ref ushort Key, TShiftState Shift) {
            var Suchen = "Suchen";
            VerwaltungKunden.Units.VerwaltungKunden.VerwaltungKunde.OrtSuchen(ref Suchen);
        }

        /// <summary>
        /// Capitalises the first letter of the place name on every key release. For example, "
        /// berlin " is trimmed to "berlin", split into "b" and "erlin", and written back as
        /// "Berlin".
        /// </summary>
        public void EVerwaltungOrtKeyUp(object Sender, ref ushort Key, TShiftState Shift) {
            int LengthTxt;
            string TxtText, NewTxtText, NewTxt1, NewTxt2;
            var SplitTxt = Borland.Vcl.Units.SysUtils.Trim(EVerwaltungOrt.Text);
            // An empty or all-blank edit skips the work, because Substring(0, 1) needs at least
            // one character.
            if (!string.IsNullOrEmpty(SplitTxt)) {
                TxtText = Borland.Vcl.Units.SysUtils.Trim(SplitTxt);
                // SplitTxt is already trimmed, so trimming it again leaves it unchanged and
                // LengthTxt is its full length. For "a" the rest is Substring(1, 0), an empty
                // string, giving "A".
                LengthTxt = TxtText?.Length ?? 0;
                NewTxt1 = SplitTxt.Substring(0, 0 + 1);
                NewTxt2 = SplitTxt.Substring(1, LengthTxt - 1);
                // ToUpper uses the current culture, so letters such as "ä" become "Ä". Only the
                // first character changes; "bad tölz" becomes "Bad tölz".
                NewTxtText = NewTxt1.ToUpper() + NewTxt2;
                EVerwaltungOrt.Text = NewTxtText;
            }
        }

        public void IVerwaltungOrtLoeschenClick(object Sender) {
            // The role check is an exact, case-sensitive string comparison. For any other role the
            // click does nothing and shows no message.
            if (Rolle == "Administrator") {
                // The place, title and salutation delete handlers pass "Löschen" with an umlaut,
                // while the country delete handler passes "Loeschen". The receiving routines get
                // exactly these texts.
                var Loeschen = "Löschen";
                VerwaltungKunden.Units.VerwaltungKunden.VerwaltungKunde.OrtLoeschen(ref Loeschen);
            }
        }

        public void IVerwaltungOrtNeuClick(object Sender) {
            if (Rolle == "Administrator") {
                var Neu = "Neu";
                VerwaltungKunden.Units.VerwaltungKunden.VerwaltungKunde.OrtNeu(ref Neu);
            }
        }

        public void IVerwaltungOrtBearbeitenClick(object Sender) {
            if (Rolle == "Administrator") {
                var Bearbeiten = "Bearbeiten";
                VerwaltungKunden.Units.VerwaltungKunden.VerwaltungKunde.OrtBearbeiten(ref Bearbeiten);
            }
        }

        /// <summary>
        /// Cancel for places is limited to administrators, unlike the cancel handlers for
        /// countries, titles and salutations, which run for any role.
        /// </summary>
        public void IVerwaltungOrtAbbrechenClick(object Sender) {
            if (Rolle == "Administrator") {
                var Abbrechen = "Abbrechen";
                VerwaltungKunden.Units.VerwaltungKunden.VerwaltungKunde.OrtAbbrechen(ref Abbrechen);
            }
        }

        public void IVerwaltungOrtSpeichernClick(object Sender) {
            if (Rolle == "Administrator") {
                var Speichern = "Speichern";
                VerwaltungKunden.Units.VerwaltungKunden.VerwaltungKunde.OrtSpeichern(ref Speichern);
            }
        }

        /// <summary>
        /// Same first-letter capitalisation as the place edit, applied to the country name. For
        /// example, "deutschland" becomes "Deutschland".
        /// </summary>
        public void EVerwaltungLandKeyUp(object Sender, ref ushort Key, TShiftState Shift) {
            int LengthTxt;
            string TxtText, NewTxtText, NewTxt1, NewTxt2;
            var SplitTxt = Borland.Vcl.Units.SysUtils.Trim(EVerwaltungLand.Text);
            if (!string.IsNullOrEmpty(SplitTxt)) {
                TxtText = Borland.Vcl.Units.SysUtils.Trim(SplitTxt);
                LengthTxt = TxtText?.Length ?? 0;
                NewTxt1 = SplitTxt.Substring(0, 0 + 1);
                NewTxt2 = SplitTxt.Substring(1, LengthTxt - 1);
                NewTxtText = NewTxt1.ToUpper() + NewTxt2;
                EVerwaltungLand.Text = NewTxtText;
            }
        }

        /// <summary>
        /// Reruns the country search on every key release, whatever the key.
        /// </summary>
        public void EVerwaltungLandSuchenKeyUp(object Sender, ref ushort Key, TShiftState Shift) {
            var Suchen = "Suchen";
            VerwaltungKunden.Units.VerwaltungKunden.VerwaltungKunde.LandSuchen(ref Suchen);
        }

        public void IVerwaltungLandLoeschenClick(object Sender) {
            if (Rolle == "Administrator") {
                // This text is spelled "Loeschen", whereas the other delete handlers in this file
                // pass "Löschen".
                var Loeschen = "Loeschen";
                VerwaltungKunden.Units.VerwaltungKunden.VerwaltungKunde.LandLoeschen(ref Loeschen);
            }
        }

        public void IVerwaltungLandNeuClick(object Sender) {
            if (Rolle == "Administrator") {
                var Neu = "Neu";
                VerwaltungKunden.Units.VerwaltungKunden.VerwaltungKunde.LandNeu(ref Neu);
            }
        }

        public void IVerwaltungLandBearbeitenClick(object Sender) {
            if (Rolle == "Administrator") {
                var Bearbeiten = "Bearbeiten";
                VerwaltungKunden.Units.VerwaltungKunden.VerwaltungKunde.LandBearbeiten(ref Bearbeiten);
            }
        }

        /// <summary>
        /// No role check here, so any user can cancel a country edit.
        /// </summary>
        public void IVerwaltungLandAbbrechenClick(object Sender) {
            var Abbrechen = "Abbrechen";
            VerwaltungKunden.Units.VerwaltungKunden.VerwaltungKunde.LandAbbrechen(ref Abbrechen);
        }

        public void IVerwaltungLandSpeichernClick(object Sender) {
            if (Rolle == "Administrator") {
                var Speichern = "Speichern";
                VerwaltungKunden.Units.VerwaltungKunden.VerwaltungKunde.LandSpeichern(ref Speichern);
            }
        }

        /// <summary>
        /// Reruns the title search on every key release, whatever the key.
        /// </summary>
        public void EKundeVerwaltungTitelSuchenKeyUp(object Sender, ref ushort Key, TShiftState Shift) {
            var Suchen = "Suchen";
            VerwaltungKunden.Units.VerwaltungKunden.VerwaltungKunde.TitelSuchen(ref Suchen);
        }

        public void ITitelLoeschenClick(object Sender) {
            if (Rolle == "Administrator") {
                var Loeschen = "Löschen";
                VerwaltungKunden.Units.VerwaltungKunden.VerwaltungKunde.TitelLoeschen(ref Loeschen);
            }
        }

        public void ITitelNeuClick(object Sender) {
            if (Rolle == "Administrator") {
                var Neu = "Neu";
                VerwaltungKunden.Units.VerwaltungKunden.VerwaltungKunde.TitelNeu(ref Neu);
            }
        }

        public void ITitelBearbeitenClick(object Sender) {
            if (Rolle == "Administrator") {
                var Bearbeiten = "Bearbeiten";
                VerwaltungKunden.Units.VerwaltungKunden.VerwaltungKunde.TitelBearbeiten(ref Bearbeiten);
            }
        }

        /// <summary>
        /// Cancelling a title edit has no role check, matching the country and salutation cancel
        /// handlers.
        /// </summary>
        public void ITitelAbbrechenClick(object Sender) {
            var Abbrechen = "Abbrechen";
            VerwaltungKunden.Units.VerwaltungKunden.VerwaltungKunde.TitelAbbrechen(ref Abbrechen);
        }

        public void ITitelSpeichernClick(object Sender) {
            if (Rolle == "Administrator") {
                var Speichern = "Speichern";
                VerwaltungKunden.Units.VerwaltungKunden.VerwaltungKunde.TitelSpeichern(ref Speichern);
            }
        }

        /// <summary>
        /// Reruns the salutation search on every key release, whatever the key.
        /// </summary>
        public void EKundeVerwaltungAnredeSuchenKeyUp(object Sender, ref ushort Key, TShiftState Shift) {
            var Suchen = "Suchen";
            VerwaltungKunden.Units.VerwaltungKunden.VerwaltungKunde.AnredeSuchen(ref Suchen);
        }

        /// <summary>
        /// Showing the salutation/title tab passes true by ref to AnredeTitel, in the same way that
        /// TSLandOrtShow calls LandOrt.
        /// </summary>
        public void TSAnredeTitelShow(object Sender) {
            var Link = true;
            VerwaltungKunden.Units.VerwaltungKunden.VerwaltungKunde.AnredeTitel(ref Link);
        }

        public void IAnredeLoeschenClick(object Sender) {
            if (Rolle == "Administrator") {
                var Loeschen = "Löschen";
                VerwaltungKunden.Units.VerwaltungKunden.VerwaltungKunde.AnredeLoeschen(ref Loeschen);
            }
        }

        public void IAnredeNeuClick(object Sender) {
            if (Rolle == "Administrator") {
                var Neu = "Neu";
                VerwaltungKunden.Units.VerwaltungKunden.VerwaltungKunde.AnredeNeu(ref Neu);
            }
        }

        public void IAnredeBearbeitenClick(object Sender) {
            if (Rolle == "Administrator") {
                var Bearbeiten = "Bearbeiten";
                VerwaltungKunden.Units.VerwaltungKunden.VerwaltungKunde.AnredeBearbeiten(ref Bearbeiten);
            }
        }

        /// <summary>
        /// Cancelling a salutation edit has no role check.
        /// </summary>
        public void IAnredeAbbrechenClick(object Sender) {
            var Abbrechen = "Abbrechen";
            VerwaltungKunden.Units.VerwaltungKunden.VerwaltungKunde.AnredeAbbrechen(ref Abbrechen);
        }

        public void IAnredeSpeichernClick(object Sender) {
            if (Rolle == "Administrator") {
                var Speichern = "Speichern";
                VerwaltungKunden.Units.VerwaltungKunden.VerwaltungKunde.AnredeSpeichern(ref Speichern);
            }
        }

        /// <summary>
        /// Reloads the customer grid only when the released key's decimal text is "116" and the
        /// form's Kunde_Liste flag is true. Any other key, or any other active view, leaves the
        /// grid as it is.
        /// </summary>
        public void DBGrid1KeyUp(object Sender, ref ushort Key, TShiftState Shift) {
            var Kunde_Liste_Intern = true;
            if ((Key.ToString() == "116") && (Kunde_Liste == Kunde_Liste_Intern)) {
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
                // MAX over KUNDE.LF_NR returns one row, which is empty when the table has no rows.
                // The empty case is handled just below.
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add(@"Select Max(""KUNDE"".""LF_NR"") from ""KUNDE""");
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
                string LF_NR = Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text);
                string LF_NR1 = Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text;
                // An empty maximum, meaning no customers, becomes "0", so StrToInt below always
                // receives a number string and the else branch loads the full, empty list.
                if (string.IsNullOrEmpty(LF_NR)) {
                    LF_NR = "0";
                }
                // Above 100 rows by number, only the newest part is loaded. For example, a maximum
                // of 230 gives a threshold of "180", and the grid shows rows with LF_NR > '180' in
                // descending order.
                if (Borland.Vcl.Units.SysUtils.StrToInt(LF_NR) > 100) {
                    LF_NR = Borland.Vcl.Units.SysUtils.IntToStr(Borland.Vcl.Units.SysUtils.StrToInt(LF_NR) - 50);
                    var Ausgabe = @"Select""LF_NR"",""KD_ID_PK"",""KUNDEN_ANREDE"".""KUNDEN_ANREDE"",""NAME1"",""NAME2"",""STRASSE"",""VORGANG_LAND"".""LAND_BZG"",""PLZ"",""ORT"",""TEL_PRIVAT"",""TEL_FIRMA"",""FAX"",""MOBIL"",""EMAIL"",""INTERNET"",""NAME3"",""SPERREN""";
                    // The WHERE clause joins KUNDE to KUNDEN_ANREDE and VORGANG_LAND. A customer
                    // whose ANREDE or LAND has no matching row there does not appear in the grid.
                    var Tabelle = @"from""KUNDE"",""KUNDEN_ANREDE"",""VORGANG_LAND"" Where (""KUNDE"".""ANREDE""=""KUNDEN_ANREDE"".""KUNDEN_ANREDE_ID_PK"")";
                    var ZwischenVariable = @"and (""KUNDE"".""LAND""= ""VORGANG_LAND"".""LAND_ID_PK"") and (""KUNDE"".""LF_NR"" > '" + LF_NR + @"'" + @") order by ""LF_NR"" DESC";
                    // ADODataSet1 is closed before its CommandText changes and reopened
                    // afterwards, so the grid re-reads with the new statement.
                    ADODataSet1.Active = false;
                    ADODataSet1.CommandText = Ausgabe + Tabelle + ZwischenVariable;
                    ADODataSet1.Active = true;
                } else {
                    // With a maximum of 100 or less, the same columns and joins are used without
                    // the LF_NR filter, so every joined customer is listed, newest number first.
                    var Ausgabe = @"Select""LF_NR"",""KD_ID_PK"",""KUNDEN_ANREDE"".""KUNDEN_ANREDE"",""NAME1"",""NAME2"",""STRASSE"",""VORGANG_LAND"".""LAND_BZG"",""PLZ"",""ORT"",""TEL_PRIVAT"",""TEL_FIRMA"",""FAX"",""MOBIL"",""EMAIL"",""INTERNET"",""NAME3"",""SPERREN""";
                    var Tabelle = @"from""KUNDE"",""KUNDEN_ANREDE"",""VORGANG_LAND"" Where (""KUNDE"".""ANREDE""=""KUNDEN_ANREDE"".""KUNDEN_ANREDE_ID_PK"")";
                    var ZwischenVariable = @"and (""KUNDE"".""LAND""= ""VORGANG_LAND"".""LAND_ID_PK"") order by ""LF_NR"" DESC";
                    ADODataSet1.Active = false;
                    ADODataSet1.CommandText = Ausgabe + Tabelle + ZwischenVariable;
                    ADODataSet1.Active = true;
                }
            }
        }

        /// <summary>
        /// Entering the customer tab clears Kunde_Detail, so the customer view starts with the
        /// detail flag off.
        /// </summary>
        public void TSKundenEnter(object Sender) {
            Kunde_Detail = false;
        }

        public void LBKontoDblClick(object Sender) {
            // The double-clicked entry's trimmed text is the search value. In both branches it is
            // matched for equality against a name column, not as a pattern.
            var Suchen = Borland.Vcl.Units.SysUtils.Trim(LBKonto.Items.get_Strings(LBKonto.ItemIndex));
            string Suche;
            string ZwischenVariable;
            string ZwischenVariable1;
            // LKontoart's caption chooses the target view. "Kasse" or "Bank" opens the bank/cash
            // register, and any other caption opens the chart of accounts.
            if ((Borland.Vcl.Units.SysUtils.Trim(LKontoart.Caption) == "Kasse") || (Borland.Vcl.Units.SysUtils.Trim(LKontoart.Caption) == "Bank")) {
                PKontenrahmen.Visible = false;
                PBuchhaltungBuchhaltung.Visible = true;
                TSBuchhaltungBankKasse.Show();
                Suche = @"Select ""LF_NR"", ""BANK_ID_PK"",""BANKNAME"",""KONTO_NR"",""BLZ"",""SALDO"",""AUSZUG"",""KASSE"",""NOTIZ"",""BANK_KONTOART"".""KONTOART_NAME"",""KONTOART_ID_FK"" from ""BANK"",""BANK_KONTOART""";
                // Rows are limited to BANK entries whose BANKNAME equals the clicked text, joined
                // to their account type, newest BANK_ID_PK first.
                ZwischenVariable1 = @"where (""BANK"".""KONTOART_ID_FK""=""BANK_KONTOART"".""KONTOART_ID_PK"") and (""BANK"".""BANKNAME""=:Suchen) order by ""BANK_ID_PK"" DESC";
                Datenmodul.Units.Datenmodul.DataModule1.ADODSBank.Active = false;
                Datenmodul.Units.Datenmodul.DataModule1.ADODSBank.CommandText = Suche + ZwischenVariable1;
                // The parameter exists only after CommandText is assigned, so it has to be set
                // between these two steps and before the dataset is reopened.
                Datenmodul.Units.Datenmodul.DataModule1.ADODSBank.Parameters.ParamByName("Suchen").Value = Suchen;
                Datenmodul.Units.Datenmodul.DataModule1.ADODSBank.Active = true;
            } else {
                TSKontenrahmen.Show();
                Suche = @"Select ""BANK_KONTENRAHMEN_ID_PK"", ""NAME"", ""MWST_PRO"", ""KONTO_NR"", ""SKR"", ""ART"", ""NOTIZ"",""BANK_KONTOART"".""KONTOART_NAME"",""BANK_KONTOART"".""KONTOART_ID_PK"",""AUSWERTUNG_GUV"".""AUSWERTUNG_GUV_NAME"",""AUSWERTUNG_GUV"".""AUSWERTUNG_GUV_ID_PK"",""GESPERRT"",""0_KONTO""";
                // The string ends in "and", and the next string begins with the name condition.
                // Both are needed together and in this order, or the WHERE clause is incomplete.
                ZwischenVariable = @"from ""BANK_KONTENRAHMEN"",""BANK_KONTOART"",""AUSWERTUNG_GUV"" Where (""BANK_KONTENRAHMEN"".""KONTOART_ID_FK"" = ""BANK_KONTOART"".""KONTOART_ID_PK"") and (""BANK_KONTENRAHMEN"".""AUSWERTUNG_GUV_ID_FK"" = ""AUSWERTUNG_GUV"".""AUSWERTUNG_GUV_ID_PK"") and";
                ZwischenVariable1 = @"(""BANK_KONTENRAHMEN"".""NAME""=:Suchen) order by ""BANK_KONTENRAHMEN"".""KONTO_NR""";
                Datenmodul.Units.Datenmodul.DataModule1.ADODSKontenrahmen.Active = false;
                // The three parts are joined without separators. This works because each boundary
                // falls next to a quoted identifier or a parenthesis.
                Datenmodul.Units.Datenmodul.DataModule1.ADODSKontenrahmen.CommandText = Suche + ZwischenVariable + ZwischenVariable1;
                Datenmodul.Units.Datenmodul.DataModule1.ADODSKontenrahmen.Parameters.ParamByName("Suchen").Value = Suchen;
                Datenmodul.Units.Datenmodul.DataModule1.ADODSKontenrahmen.Active = true;
            }
        }

        /// <summary>
        /// Clicking a column title toggles the ADO client-side sort on that column. Pos is 1-based
        /// and returns 0 when nothing is found. If Sort is "KONTO_NR ASC", a click on KONTO_NR
        /// gives "KONTO_NR DESC", and a second click gives "KONTO_NR ASC" again. A click on NAME in
        /// that state gives "NAME ASC".
        /// </summary>
        public void DBGridKontenrahmenTitleClick(TColumn Column) {
            // The type test keeps the cast from running against a data set that is not ADO-based;
            // for any other type the click does nothing.
            if (DBGridKontenrahmen.DataSource.DataSet is TCustomADODataSet) {
                TCustomADODataSet myADODataset;
                myADODataset = DBGridKontenrahmen.DataSource.DataSet as TCustomADODataSet;
                if (Borland.Delphi.Units.System.Pos(Column.Field.FieldName, myADODataset.Sort) == 1 &&
                            Borland.Delphi.Units.System.Pos(" DESC", myADODataset.Sort) == 0) {
                    myADODataset.Sort = Column.Field.FieldName + " DESC";
                } else {
                    myADODataset.Sort = Column.Field.FieldName + " ASC";
                }
            }
        }

        /// <summary>
        /// Any key release empties the combo and its hidden ID edit, so typed text never remains.
        /// The ID is filled again only through ComBAuswertungSelect.
        /// </summary>
        public void ComBAuswertungKeyUp(object Sender, ref ushort Key, TShiftState Shift) {
            ComBAuswertung.Text = "";
            EAuswertung_ID.Text = "";
            ComBAuswertung.SetFocus();
        }

        /// <summary>
        /// Any key release clears the account-type text and its stored ID. The category ID and the
        /// list items stay, so choosing from the list still works.
        /// </summary>
        public void ComBKontorahmenKontoartKeyUp(object Sender, ref ushort Key, TShiftState Shift) {
            ComBKontorahmenKontoart.Text = "";
            EKontorahmenKontoart_ID.Text = "";
            ComBKontorahmenKontoart.SetFocus();
        }

        /// <summary>
        /// Only the category text is cleared. EKontorahmenKategorie_ID and the account-type list
        /// keep the values from the last category selection.
        /// </summary>
        public void ComBKontorahmenKategorieKeyUp(object Sender, ref ushort Key, TShiftState Shift) {
            ComBKontorahmenKategorie.Text = "";
            ComBKontorahmenKategorie.SetFocus();
        }

        /// <summary>
        /// Looks up the key of the chosen account type by name across all categories and copies the
        /// first row's value into EBank_Kontoart.
        /// </summary>
        public void ComBBank_KontoartSelect(object Sender) {
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add(@"Select ""KONTOART_ID_PK"" from ""BANK_KONTOART"" where (""KONTOART_NAME""=:KontoartName)");
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("KontoartName").Value = Borland.Vcl.Units.SysUtils.Trim(ComBBank_Kontoart.Text);
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
            EBank_Kontoart.Text = Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text);
        }

        /// <summary>
        /// Maps the chosen evaluation name to its AUSWERTUNG_GUV_ID_PK and stores it in
        /// EAuswertung_ID. Only the first matching row is read.
        /// </summary>
        public void ComBAuswertungSelect(object Sender) {
            string Auswertung = Borland.Vcl.Units.SysUtils.Trim(ComBAuswertung.Text);
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add(@"Select ""AUSWERTUNG_GUV_ID_PK"" from ""AUSWERTUNG_GUV"" where ""AUSWERTUNG_GUV_NAME""=:Auswertung");
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("Auswertung").Value = Auswertung;
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
            EAuswertung_ID.Text = Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text);
        }

        /// <summary>
        /// Account-type names are looked up within the category whose key
        /// ComBKontorahmenKategorieSelect put into EKontorahmenKategorie_ID. Choosing a type before
        /// a category binds whatever text that edit holds.
        /// </summary>
        public void ComBKontorahmenKontoartSelect(object Sender) {
            string Kontorahmen_Kontoart = Borland.Vcl.Units.SysUtils.Trim(ComBKontorahmenKontoart.Text);
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add(@"Select ""KONTOART_ID_PK"" from ""BANK_KONTOART"" where ""KONTOART_NAME""=:KontoartName and ""KATEGORIE_ID_FK""=:KategorieID");
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("KontoartName").Value = Kontorahmen_Kontoart;
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("KategorieID").Value = Borland.Vcl.Units.SysUtils.Trim(EKontorahmenKategorie_ID.Text);
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
            EKontorahmenKontoart_ID.Text = Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text);
        }

        /// <summary>
        /// Choosing a category first clears the dependent account-type text, ID and list, then
        /// resolves the category key and fills the list with that category's account types.
        /// </summary>
        public void ComBKontorahmenKategorieSelect(object Sender) {
            string Kontorahmen_Kategorie = Borland.Vcl.Units.SysUtils.Trim(ComBKontorahmenKategorie.Text);
            ComBKontorahmenKontoart.Text = "";
            EKontorahmenKontoart_ID.Text = "";
            ComBKontorahmenKontoart.Items.Clear();
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add(@"Select ""KATEGORIE_ID_PK"" from ""BANK_KATEGORIE"" where ""KATEGORIE_NAME""=:KategorieName");
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("KategorieName").Value = Kontorahmen_Kategorie;
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
            // The category key is kept in a local because the query is reused right away. The next
            // statement binds this value rather than re-reading the closed query.
            string KATEGORIE_ID = Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text);
            EKontorahmenKategorie_ID.Text = KATEGORIE_ID;
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add(@"Select ""KONTOART_NAME"" from ""BANK_KONTOART"" where ""KATEGORIE_ID_FK""=:KategorieID");
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("KategorieID").Value = KATEGORIE_ID;
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
            // The list is filled only when rows exist. Both branches end with the account-type
            // text and ID empty, so the user has to choose a type again.
            if (Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.RecordCount != 0) {
                ComBKontorahmenKontoart.Text = "";
                EKontorahmenKontoart_ID.Text = "";
                ComBKontorahmenKontoart.Items.Clear();
                // Walks the result from the first record to Eof with Next, adding each trimmed
                // KONTOART_NAME in query order. Duplicate names are added as often as they occur.
                while (!Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Eof) {
                    ComBKontorahmenKontoart.Items.Add(Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.FieldByName(@"KONTOART_NAME").AsString));
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Next();
                }
            } else {
                ComBKontorahmenKontoart.Text = "";
                EKontorahmenKontoart_ID.Text = "";
                ComBKontorahmenKontoart.Items.Clear();
            }
        }

        /// <summary>
        /// Showing the category tab clears every view flag listed here and sets
        /// KontorahmenKategorie as the only one that is true. A flag not named in this list keeps
        /// its value.
        /// </summary>
        public void TSKategorieShow(object Sender) {
            Filiale = false;
            Kunde_Detail = false;
            Kunde_AP = false;
            Kunde_Notiz = false;
            Unterkunft = false;
            Termin = false;
            Vorgang = false;
            Veranstalter_AP = false;
            Veranstalter = false;
            Veranstalter_Detail = false;
            Bank = false;
            Auszug_Detail = false;
            Parameter = false;
            Kunde_Liste = false;
            Vorgang_Liste = false;
            Vorgang_Leistung = false;
            VorgangReisende = false;
            Veranstalter_Liste = false;
            Veranstalter_Prov = false;
            LeistungsartDetail = false;
            ReisezielDetail = false;
            UntekunftListe = false;
            Leistung_Liste = false;
            Mitarbeiter_Liste = false;
            Kontenrahmen = false;
            AuszugListe = false;
            startpanel = false;
            TerminVorgangAnzeigen = false;
            VorgangAnzeigen = false;
            KontorahmenKategorie = true;
            ParamUStVoll = false;
            ParamUStHalb = false;
            ParamEntgelt100 = false;
            ParamEntgelt25 = false;
            ParamEntgelt5 = false;
            ParamEntgeltSteuerfrei = false;
            ParamUmbuchungskonto = false;
            // Both datasets are closed, given full-table statements with no filter or ORDER BY,
            // and reopened, so each showing of the tab re-reads all categories and account
            // classes.
            Datenmodul.Units.Datenmodul.DataModule1.ADODSKategorie.Active = false;
            Datenmodul.Units.Datenmodul.DataModule1.ADODSKategorie.CommandText = @"Select ""KATEGORIE_ID_PK"", ""KATEGORIE_NAME"" from ""BANK_KATEGORIE""";
            Datenmodul.Units.Datenmodul.DataModule1.ADODSKategorie.Active = true;
            Datenmodul.Units.Datenmodul.DataModule1.ADODSKontenklassen.Active = false;
            Datenmodul.Units.Datenmodul.DataModule1.ADODSKontenklassen.CommandText = @"Select ""KONTENKLASSE_ID_PK"", ""KONTENKLASSE_NAME"",""KONTEN_VON"",""KONTEN_BIS"" from ""BANK_KONTENKLASSEN""";
            Datenmodul.Units.Datenmodul.DataModule1.ADODSKontenklassen.Active = true;
        }
    }
}
