/*
 * Event handlers of the main form for one maintenance job and several input fields and menu items.
 * The job re-books bank statement rows dated before 01.01.2007 from one account to another, using
 * four account IDs read from the VERWALTUNG_PARAMETER table. The handlers share the data module's
 * ADOQAllgemain query, emptying and refilling its SQL each time, so only one statement is ever
 * held at once. The other handlers fill or tidy fields, reload the cash sale grid, switch panels,
 * or pass fixed selector strings by ref to routines in the statistics, service fee, screenshot and
 * marketing modules.
 */
namespace Hauptformular
{
    using System;
    using Borland.Delphi;
    using Borland.Vcl;
    using Borland.Vcl.Units;
    using Datenmodul.Units;
    using Funktionsmodul.Units;
    using ParameterStatistikVeranstalter.Units;
    using ServiceentgeltHauptmodul.Units;
    using Screenshotmodul.Units;
    using VerwaltungMarketing1.Units;

	public partial class TFHauptformular : Borland.Vcl.TForm
    {
        /// <summary>
        /// Reads the first row of VERWALTUNG_PARAMETER and runs two updates on BANK_AUSZUG,
        /// touching only rows dated before 01.01.2007. The first moves rows booked on the UST_16
        /// account to the UST_VOLL account. The second moves rows booked on VST_16 to
        /// ABZIEH_VORST_VOLL_KONTO_ID_FK. If any of the four values is empty, it shows a message
        /// and changes nothing.
        /// </summary>
        public void BTUpdateVstUstClick( object Sender)
        {
            // The query is closed before its SQL is swapped, and reopened so the parameter row can
            // be read through Fields.
            Datenmodul.DataModule1.ADOQAllgemain.Active = false;
            Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
            Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"ABZIEH_VORST_VOLL_KONTO_ID_FK\",\"UST_VOLL\",\"UST_16\",\"VST_16\" from \"" +
                "VERWALTUNG_PARAMETER\"");
            Datenmodul.DataModule1.ADOQAllgemain.Active = true;
            TADOQuery ADOQAllgemain;
            TStrings strings;
            TADOQuery ADOQAllgemain2;
            TStrings strings2;
            string TUst_16;
            // The field index follows the SELECT column order: index 0 is
            // ABZIEH_VORST_VOLL_KONTO_ID_FK, 1 is UST_VOLL, 2 is UST_16 and 3 is VST_16.
            string TUst_16_Neu = System.String.Copy(System.String.Copy(SysUtils.Trim(Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(0).
                Text)));
            TUst_16 = System.String.Copy(System.String.Copy(SysUtils.Trim(Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(1).Text)));
            string TUst_16_Voll = System.String.Copy(System.String.Copy(SysUtils.Trim(Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(2).
                Text)));
            string TVst_16_Voll = System.String.Copy(System.String.Copy(SysUtils.Trim(Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(3).
                Text)));
            if (((System.String.Compare(TUst_16_Neu, "") != 0) && (System.String.Compare(TUst_16, "") != 0)) && (System.String.Compare(
                TVst_16_Voll, "") != 0) && (System.String.Compare(TUst_16_Voll, "") != 0))
            {
                // ADOQAllgemain and ADOQAllgemain2 both refer to the shared data module query.
                // Each update therefore clears and replaces the SELECT text before binding its
                // parameters.
                ADOQAllgemain = Datenmodul.DataModule1.ADOQAllgemain;
                strings = ADOQAllgemain.SQL;
                strings.Clear();
                strings.Add("Update \"BANK_AUSZUG\" SET \"KONTENRAHMEN_ID_FK\"=:KontoNeu where \"KONTENRAHMEN_ID_FK\"" +
                    "=:KontoAlt and \"DATUM\" < \'01.01.2007\'");
                // KontoNeu is the target account and KontoAlt the account the rows are moved off.
                ADOQAllgemain.Parameters.ParamByName("KontoNeu").Value = TUst_16;
                ADOQAllgemain.Parameters.ParamByName("KontoAlt").Value = TUst_16_Voll;
                ADOQAllgemain.ExecSQL();
                // The second update reuses the same query object with the same statement text,
                // bound to the other pair of accounts.
                ADOQAllgemain2 = Datenmodul.DataModule1.ADOQAllgemain;
                strings2 = ADOQAllgemain2.SQL;
                strings2.Clear();
                strings2.Add("Update \"BANK_AUSZUG\" SET \"KONTENRAHMEN_ID_FK\"=:KontoNeu where \"KONTENRAHMEN" +
                    "_ID_FK\"=:KontoAlt and \"DATUM\" < \'01.01.2007\'");
                ADOQAllgemain2.Parameters.ParamByName("KontoNeu").Value = TUst_16_Neu;
                ADOQAllgemain2.Parameters.ParamByName("KontoAlt").Value = TVst_16_Voll;
                ADOQAllgemain2.ExecSQL();
            }
            else
            {
                Dialogs.ShowMessage("Es müssen erst alle Konten ausgefüllt sien!");
                // Returns early, so "Fertig!" appears only after both updates have run.
                return;
            }
            Dialogs.ShowMessage("Fertig!");
        }

        public void IParameterVST16Click( object Sender)
        {
            // The flag is set before ParameterAuswaehlen runs, so it is already true during that
            // call. Nothing in this handler resets it.
            ParamVST16 = true;
            ParameterAuswaehlen();
        }

        public void IParameterUST16Click( object Sender)
        {
            ParamUST16 = true;
            ParameterAuswaehlen();
        }

        public void ComBZuBeruecksichtigenExit( object Sender)
        {
            // User is passed by ref, so the called routine can change the form's field directly.
            ServiceentgeltHauptmodul.Serviceentgelt_Hauptmodul.Serviceentgelt_ZuVersteuernExit(ref User);
        }

        public void ComBZuBeruecksichtigenSelect( object Sender)
        {
            // The selector is "%" here and "MwSt" in the VAT combo's handler. Both handlers call
            // the same check routine and differ only in this string.
            string FMwSt_MwSt_Mittel = "%";
            ServiceentgeltHauptmodul.Serviceentgelt_Hauptmodul.Serviceentgelt_PruefungZuVersteuern(ref User, ref FMwSt_MwSt_Mittel);
        }

        public void ComBServiceentgeltMwStSelect( object Sender)
        {
            string FMwSt_MwSt_Mittel = "MwSt";
            ServiceentgeltHauptmodul.Serviceentgelt_Hauptmodul.Serviceentgelt_PruefungZuVersteuern(ref User, ref FMwSt_MwSt_Mittel);
        }

        public void Screenshorspeichernundffnen1Click( object Sender)
        {
            int TScreenShotWeite;
            int TScreenShotHoehe;
            // "JA" is the save flag passed to GetScreenShot. Width and height come from the
            // primary screen's bounds, and height is passed before width.
            string TScreenShotSpeichern = "JA";
            TScreenShotWeite = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width;
            TScreenShotHoehe = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height;
            Screenshotmodul.Screenshot_Formular.GetScreenShot(TScreenShotSpeichern,
                TScreenShotHoehe, TScreenShotWeite);
        }

        /// <summary>
        /// Splits the tax combo text into a 4-character type code and the rate before '%'. For
        /// "ABCD 19%", '%' is at index 7, so pos is 8 and Substring(4, 3) gives " 19", which is
        /// trimmed to "19". The text must have '%' at index 5 or later, otherwise the length pos -
        /// 5 is negative and Substring throws.
        /// </summary>
        public void ComBBarSteuerSelect( object Sender)
        {
            int pos;
            pos = System.String.Copy(SysUtils.Trim(ComBBarSteuer.Text)).IndexOf(('%')) + 1;
            EBarSteuerPro.Text = SysUtils.Trim(System.String.Copy(SysUtils.Trim(ComBBarSteuer.Text)).Substring(4, pos - 5));
            EBarSteuerart.Text = SysUtils.Trim(System.String.Copy(SysUtils.Trim(ComBBarSteuer.Text)).Substring(0, 4));
        }

        /// <summary>
        /// Only key code 116 acts. It clears the search field and reloads the cash sale grid,
        /// newest ID first.
        /// </summary>
        public void DBGridBarverkaufListeKeyUp(object Sender, ref ushort Key, TShiftState
            Shift)
        {
            string TAdoID;
            if (Key == 116)
            {
                ESuchen.Text = "";
                Datenmodul.DataModule1.ADOQAllgemain.Active = false;
                Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
                Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select Max(\"VORGANG_BARVERKAUF\".\"BARVERKAUF_ID_PK\") from \"VORGANG_BARVERKAUF\"" +
                    "");
                Datenmodul.DataModule1.ADOQAllgemain.Active = true;
                // MAX over an empty table yields NULL, which reads back as an empty text. That is
                // mapped to "0", so the "all rows" branch runs.
                TAdoID = System.String.Copy(SysUtils.Trim(Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text));
                if (System.String.Compare(TAdoID, "") == 0)
                    TAdoID = "0";
                // Above 60, only IDs greater than max - 30 are loaded. For a max of 100, TAdoID
                // becomes 70 and rows 71 to 100 are shown. At 60 or below, the whole table is
                // loaded.
                if (SysUtils.StrToInt(TAdoID) > 60)
                {
                    TAdoID = SysUtils.IntToStr(SysUtils.StrToInt(TAdoID) - 30);
                    Datenmodul.DataModule1.ADODSBarverkauf.Active = false;
                    Datenmodul.DataModule1.ADODSBarverkauf.CommandText = "Select \"VORGANG_BARVERKAUF\".\"BARVERKAUF_ID_PK\", " + "\"VORGANG_BARVERKAUF\".\"KD_ID_FK\"" +
                        ", \"KUNDE\".\"NAME1\",\"VORGANG_BARVERKAUF_AUSWAHL\".\"BAR_AUSWAHL\",\"VORGANG_BARVERKAUF\".\"DATUM\",\"VORGANG_BARVERKAUF\"" +
                        ".\"POLICE\",\"VORGANG_BARVERKAUF\".\"BEZEICHNUNG\"," + "\"VORGANG_BARVERKAUF\".\"PREIS\",\"VORGANG_BARVERKAUF\".\"BEGINN\",\"VORG" +
                        "ANG_BARVERKAUF\".\"KD_NAME1\",\"VORGANG_BARVERKAUF\".\"BARVERKAUF_ABGESCHLOSSEN\"" + " from \"VORGANG_BARVERKAUF\" Left Join \"" +
                        "KUNDE\" on \"VORGANG_BARVERKAUF\".\"KD_ID_FK\"=\"KUNDE\".\"KD_ID_PK\"" + "Left Join \"VORGANG_BARVERKAUF_AUSWAHL\" on \"VORGA" +
                        "NG_BARVERKAUF\".\"AUSWAHL_ID_FK\"=\"VORGANG_BARVERKAUF_AUSWAHL\".\"BAR_AUSWAHL_ID_PK\"" + " where \"VORGANG_BARVERKAUF\".\"" +
                        "BARVERKAUF_ID_PK\" > " + '\'' + TAdoID + '\'' + " order by \"VORGANG_BARVERKAUF\".\"BARVERKAUF_ID_PK\" DESC";
                    Datenmodul.DataModule1.ADODSBarverkauf.Active = true;
                }
                else
                {
                    Datenmodul.DataModule1.ADODSBarverkauf.Active = false;
                    Datenmodul.DataModule1.ADODSBarverkauf.CommandText = "Select \"VORGANG_BARVERKAUF\".\"BARVERKAUF_ID_PK\", " + "\"VORGANG_BARVERKAUF\".\"KD_ID_FK\"" +
                        ", \"KUNDE\".\"NAME1\",\"VORGANG_BARVERKAUF_AUSWAHL\".\"BAR_AUSWAHL\",\"VORGANG_BARVERKAUF\".\"DATUM\",\"VORGANG_BARVERKAUF\"" +
                        ".\"POLICE\",\"VORGANG_BARVERKAUF\".\"BEZEICHNUNG\"," + "\"VORGANG_BARVERKAUF\".\"PREIS\",\"VORGANG_BARVERKAUF\".\"BEGINN\",\"VORG" +
                        "ANG_BARVERKAUF\".\"KD_NAME1\",\"VORGANG_BARVERKAUF\".\"BARVERKAUF_ABGESCHLOSSEN\"" + " from \"VORGANG_BARVERKAUF\" Left Join \"" +
                        "KUNDE\" on \"VORGANG_BARVERKAUF\".\"KD_ID_FK\"=\"KUNDE\".\"KD_ID_PK\"" + "Left Join \"VORGANG_BARVERKAUF_AUSWAHL\" on \"VORGA" +
                        "NG_BARVERKAUF\".\"AUSWAHL_ID_FK\"=\"VORGANG_BARVERKAUF_AUSWAHL\".\"BAR_AUSWAHL_ID_PK\"" + " order by \"VORGANG_BARVERKAUF\"" +
                        ".\"BARVERKAUF_ID_PK\" DESC";
                    Datenmodul.DataModule1.ADODSBarverkauf.Active = true;
                }
            }
        }

        public void ComBBarAuswahlSelect( object Sender)
        {
            string TBuchung;
            TBuchung = System.String.Copy(SysUtils.Trim(ComBBarAuswahl.Text));
            // ToUpper makes the check case-insensitive. Any other selection leaves
            // CBBarverkaufZahlung unchanged.
            if (System.String.Compare(TBuchung.ToUpper(), "AUSGABEN") == 0)
            {
                CBBarverkaufZahlung.Text = "Ausgaben";
            }
        }

        public void IStatistikVeranstalterClick( object Sender)
        {
            string TVeranstalter = "Veranstalter";
            // The literal is copied into a local because the routine takes it by ref.
            ParameterStatistikVeranstalter.ParameterStatistik_Veranstalter.StatistikVeranstalterAuswaehlen(ref TVeranstalter);
        }

        public void EStatistikVeranstalter1Exit( object Sender)
        {
            string TVeranstalter = "Veranstalter";
            ParameterStatistikVeranstalter.ParameterStatistik_Veranstalter.StatistikVeranstalterAuswaehlenExit(ref TVeranstalter);
        }

        /// <summary>
        /// Runs the tour operator statistic only when RGStatistikAusgabeart.ItemIndex is 0. The
        /// group box caption picks "Reisedatum" or "Buchungsdatum" as the date basis. Any other
        /// caption or output type does nothing.
        /// </summary>
        public void BtOKVeranstalterClick( object Sender)
        {
            string TLGruppe;
            string TVon;
            string TBis;
            string TKontenrahmen_ID;
            string TVeranstalter;
            // The caption is matched as exact text, so a change to the group box caption in the
            // designer stops this handler from running either statistic.
            TLGruppe = System.String.Copy(System.String.Copy(SysUtils.Trim(GBStatistikParameterAuswertungen.Caption)));
            TVon = System.String.Copy(System.String.Copy(SysUtils.Trim(EVeranstalterVon.Text)));
            TBis = System.String.Copy(System.String.Copy(SysUtils.Trim(EVeranstalterBis.Text)));
            // Unlike the other values, the ID is trimmed and copied only once. All four are passed
            // by ref to StatistikVorgaengeVeranstalterAnzeigen.
            TKontenrahmen_ID = System.String.Copy(SysUtils.Trim(EStatistikVeranstalter_ID.Text));
            if (RGStatistikAusgabeart.ItemIndex == 0)
            {
                if (System.String.Compare(TLGruppe, "Parameter Veranstalter nach Reisedatum") == 0)
                {
                    TVeranstalter = "Reisedatum";
                    ParameterStatistikVeranstalter.ParameterStatistik_Veranstalter.StatistikVorgaengeVeranstalterAnzeigen(ref TVeranstalter, ref
                        TKontenrahmen_ID, ref TVon, ref TBis);
                }
                else if (System.String.Compare(TLGruppe, "Parameter Veranstalter nach Buchungsdatum") == 0)
                {
                    TVeranstalter = "Buchungsdatum";
                    ParameterStatistikVeranstalter.ParameterStatistik_Veranstalter.StatistikVorgaengeVeranstalterAnzeigen(ref TVeranstalter, ref
                        TKontenrahmen_ID, ref TVon, ref TBis);
                }
            }
        }

        public void EVeranstalterBisExit( object Sender)
        {
            string TDatum;
            TDatum = System.String.Copy(SysUtils.Trim(EVeranstalterBis.Text));
            // On leaving the field, the typed text is replaced by Datum_Erzeugen_Exit's result,
            // trimmed.
            string TDatumNeu = Funktionsmodul.FunktionenPruefmodul.Datum_Erzeugen_Exit(ref TDatum);
            EVeranstalterBis.Text = System.String.Copy(SysUtils.Trim(TDatumNeu));
        }

        public void EVeranstalterBisKeyUp( object Sender, ref ushort Key, TShiftState
            Shift)
        {
            int TPosition;
            string TDatum;
            TDatum = System.String.Copy(SysUtils.Trim(EVeranstalterBis.Text));
            // Key.ToString() on a ushort gives the decimal key code, for example "65", not the
            // typed character.
            string TZeichen = Key.ToString();
            string TDatumNeu = Funktionsmodul.FunktionenPruefmodul.Datum_Erzeugen(ref TDatum, ref TZeichen);
            // The length is taken before trimming and is 0 for a null result. The caret is then
            // placed there, which is the end of the text unless the result had surrounding spaces.
            TPosition = ((TDatumNeu) != null ? TDatumNeu.Length : 0);
            EVeranstalterBis.Text = System.String.Copy(SysUtils.Trim(TDatumNeu));
            // SelStart is set after Text, because assigning Text would otherwise move the caret
            // again.
            EVeranstalterBis.SelStart = TPosition;
        }

        public void EVeranstalterVonExit( object Sender)
        {
            string TDatum;
            TDatum = System.String.Copy(SysUtils.Trim(EVeranstalterVon.Text));
            string TDatumNeu = Funktionsmodul.FunktionenPruefmodul.Datum_Erzeugen_Exit(ref TDatum);
            EVeranstalterVon.Text = System.String.Copy(SysUtils.Trim(TDatumNeu));
        }

        public void EVeranstalterVonKeyUp( object Sender, ref ushort Key, TShiftState
            Shift)
        {
            int TPosition;
            string TDatum;
            TDatum = System.String.Copy(SysUtils.Trim(EVeranstalterVon.Text));
            string TZeichen = Key.ToString();
            string TDatumNeu = Funktionsmodul.FunktionenPruefmodul.Datum_Erzeugen(ref TDatum, ref TZeichen);
            TPosition = ((TDatumNeu) != null ? TDatumNeu.Length : 0);
            EVeranstalterVon.Text = System.String.Copy(SysUtils.Trim(TDatumNeu));
            EVeranstalterVon.SelStart = TPosition;
        }

        public void IMarketingAusfuehrenClick( object Sender)
        {
            string TPersonal;
            // The caption is set before the report call. This handler never resets it.
            LMarketingInBearbeitung.Caption = "Abfrage wird bearbeitet!";
            TPersonal = "Marketing";
            VerwaltungMarketing1.VerwaltungMarketing1_1.MarketingReportAnzeigen(ref TPersonal);
        }

        /// <summary>
        /// Hides all the listed work panels and shows only the customer administration panel,
        /// opened on the TSAnredeTitel tab. The VerwaltungBarAuswahl flag is cleared and the
        /// account edit is made read-only.
        /// </summary>
        public void IVerwaltungClick( object Sender)
        {
            myPanel.Visible = false;
            PKunden.Visible = false;
            PVorgangsverwaltung2.Visible = false;
            PMerkmaleReisetypen.Visible = false;
            PVeranstalter.Visible = false;
            PBuchhaltungBuchhaltung.Visible = false;
            PKontenrahmen.Visible = false;
            PControlling.Visible = false;
            PKostenrahmen.Visible = false;
            PFiliale.Visible = false;
            PMitarbeiterverwaltung.Visible = false;
            PUnterkuenfte.Visible = false;
            PLeistungsartReiseziele.Visible = false;
            PTermine.Visible = false;
            PBarverkauf.Visible = false;
            PGebuehrenordnung.Visible = false;
            PParameter.Visible = false;
            PKundeFahrzeug.Visible = false;
            PStatistikAuswertungen.Visible = false;
            PBuchhaltungAuswertungen.Visible = false;
            PMarketing2.Visible = false;
            // startpanel is cleared together with the panel switch, so the start panel state
            // matches what is visible.
            startpanel = false;
            PCKundeVerwaltung.ActivePage = TSAnredeTitel;
            RGVorgangArchiv.Visible = false;
            PKundeVerwaltung.Visible = true;
            VerwaltungBarAuswahl = false;
            EVerwaltungBarAuswahlKonto.ReadOnly = true;
        }

        /// <summary>
        /// When leaving a non-empty field, checks that it parses with StrToDate. It then pads
        /// one-digit parts around the first dot with a leading zero.
        /// </summary>
        public void EVeranstalterGesJahrBisExit(object Sender)
        {
            string TTag = null;
            int TPosition1;
            int TLaenge;
            // An empty field skips both the check and the padding.
            if (System.String.Compare(SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.EVeranstalterGesJahrBis.Text), "") != 0)
            {
                string TMonat;
                string TDatumHinfuerLG;
                string TDatumHinfuer;
                try 
                {
                    // The result is not kept. The call only tests parsing, and an EConvertError
                    // shows the message, returns focus to the field and leaves.
                    SysUtils.StrToDate(Hauptformular.Units.Hauptformular.FHauptformular.EVeranstalterGesJahrBis.Text);
                }
                catch (EConvertError)
                {
                    Dialogs.ShowMessage("Hier darf nur ein gültiges Datum eingegeben werden! z.B. 11.11.2005");
                    Hauptformular.Units.Hauptformular.FHauptformular.EVeranstalterGesJahrBis.SetFocus();
                    return;
                }
                // TTag is still null here, and String.Compare orders null before any string, so
                // this block always runs.
                if (System.String.Compare(TTag, "10") < 0)
                {
                    // Position vom Punkt ermitteln
                    TPosition1 = SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.EVeranstalterGesJahrBis.Text).IndexOf(('.')) + 1;
                    // Wie viele Zeichen sind im Datumfeld eingetragen
                    TLaenge = ((SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.EVeranstalterGesJahrBis.Text)) != null ? SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.EVeranstalterGesJahrBis.Text).Length : 0);
                    TDatumHinfuer = System.String.Copy(System.String.Copy(SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.EVeranstalterGesJahrBis.Text)));
                    // Example: "12.3" has its dot at 3 and length 4. The part after the dot is
                    // padded, giving "12.03". "12.10" has length 5 and is written back unchanged.
                    if (TPosition1 == 3)
                    {
                        // Zur Monatsermittelung das Datumsfeld von links 2 Zeichen inn TMonat
                        TMonat = System.String.Copy(TDatumHinfuer.Substring(0, 2));
                        if (TLaenge == 4)
                        {
                            // Wenn ein Zeichen im Monat sein sollte wird mit 0 aufgefüllt.
                            TDatumHinfuerLG = "0" + TDatumHinfuer.Substring(3, 1);
                            // Wandelt das Datum wieder zum besseren darstellen um
                            TDatumHinfuer = TMonat + "." + TDatumHinfuerLG;
                        }
                        // Zeigt das entsptrechende Datum an.
                        Hauptformular.Units.Hauptformular.FHauptformular.EVeranstalterGesJahrBis.Text = TDatumHinfuer;
                    }
                    // Example: "3.5" has its dot at 2 and length 3, giving "03.05". For "3.11",
                    // length 4, the padded TMonat is built but TDatumHinfuer keeps "3.11", so that
                    // text is written back unchanged.
                    if (TPosition1 == 2)
                    {
                        // Zur Monatsermittelung das Datumsfeld von links 1 Zeichen in TMonat
                        TMonat = System.String.Copy(TDatumHinfuer.Substring(0, 1));
                        // Wenn nur ein Zeichen im Monat steht wird mit 0 aufgefüllt.
                        TMonat = "0" + TMonat;
                        if (TLaenge == 3)
                        {
                            // Wenn ein Zeichen im Monat sein sollte wird mit 0 aufgefüllt.
                            TDatumHinfuerLG = "0" + TDatumHinfuer.Substring(2, 1);
                            // Wandelt das Datum wieder zum besseren darstellen um
                            TDatumHinfuer = TMonat + "." + TDatumHinfuerLG;
                        }
                        // Zeigt das entsptrechende Datum an.
                        Hauptformular.Units.Hauptformular.FHauptformular.EVeranstalterGesJahrBis.Text = TDatumHinfuer;
                    }
                }
            }
        }
    }
}
