/*
 * Focus-exit and double-click handlers for the main form's entry fields. Most exit handlers trim
 * the field, upper-case its first character and write the text back; a field that is empty or
 * holds only blanks is left untouched. Four handlers also look values up through the shared query
 * DataModule1.ADOQAllgemain. Each of them closes it, clears its SQL, adds new statements and
 * reopens it before reading fields by position, so none relies on what another handler left in it.
 * When a lookup finds nothing, the handler may, depending on form flags, show a message, clear the
 * field and move focus back to it.
 */
using System;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using static Datenmodul.Units.Datenmodul;

namespace Hauptformular
{
    [TUnitName("Hauptformular")]
    public partial class TFHauptformular : TForm
    {
        /// <summary>
        /// Resolves the cash-sale selection in ComBBarAuswahl. It joins VORGANG_BARVERKAUF_AUSWAHL
        /// to BANK_KONTENRAHMEN on the account number, fills the account fields from that row and
        /// derives the tax display fields from the stored MWST_PRO text. A second query then checks
        /// the selection table alone. A selection that exists but has no matching account row
        /// clears the account fields without a message, while an unknown selection is rejected.
        /// </summary>
        public void ComBBarAuswahlExit(object Sender)
        {
            int WAnzahl;
            int Wpos;
            // Trim removes surrounding blanks, so a field holding only spaces counts as empty and
            // the handler does nothing.
            string Wert = SysUtils.Trim(this.ComBBarAuswahl.Text);
            if (!string.IsNullOrEmpty(Wert))
            {
                string VoL;
                string Hin;
                string Wtext = SysUtils.Trim(Wert);
                // WAnzahl is the length of the trimmed text, so Substring(1, WAnzahl - 1) takes
                // everything after the first character. For "kasse" that gives "k" and "asse",
                // written back as "Kasse". Only the first character changes case.
                WAnzahl = Wtext == null ? 0 : Wtext.Length;
                VoL = Wert.Substring(0, 1);
                Hin = Wert.Substring(1, WAnzahl - 1);
                this.ComBBarAuswahl.Text = VoL.ToUpper() + Hin;
                DataModule1.ADOQAllgemain.Active = false;
                DataModule1.ADOQAllgemain.SQL.Clear();
                DataModule1.ADOQAllgemain.SQL.Add("Select \"VORGANG_BARVERKAUF_AUSWAHL\".\"KONTENRAHMEN_ID_FK\",\"BANK_KONTENRAHMEN\".\"NAME\",\"BANK_KONTENRAHMEN\".\"ART\",\"BANK_KONTENRAHMEN\".\"MWST_PRO\"");
                // The filter uses the trimmed input as typed, not the capitalized text written
                // back above. Doubling single quotes keeps a value such as Bar'1 inside the SQL
                // literal as 'Bar''1'.
                DataModule1.ADOQAllgemain.SQL.Add("from \"VORGANG_BARVERKAUF_AUSWAHL\",\"BANK_KONTENRAHMEN\" Where (\"VORGANG_BARVERKAUF_AUSWAHL\".\"KONTENRAHMEN_ID_FK\" = \"BANK_KONTENRAHMEN\".\"KONTO_NR\") and (\"VORGANG_BARVERKAUF_AUSWAHL\".\"BAR_AUSWAHL\"='" + SysUtils.Trim(Wert).Replace("'", "''") + "'" + ")");
                DataModule1.ADOQAllgemain.Active = true;
                // Fields are read by their position in the select list: 0 is KONTENRAHMEN_ID_FK, 1
                // NAME, 2 ART and 3 MWST_PRO. With several matching rows, the values of the first
                // row are used.
                if (DataModule1.ADOQAllgemain.RecordCount != 0)
                {
                    this.EBarKonto1_1.Text = SysUtils.Trim(DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text);
                    this.EBarKonto1_2.Text = SysUtils.Trim(DataModule1.ADOQAllgemain.Fields.get_Fields(1).Text);
                    this.EBarKonto1_3.Text = SysUtils.Trim(DataModule1.ADOQAllgemain.Fields.get_Fields(3).Text);
                    this.CBBarverkaufZahlung.Text = SysUtils.Trim(DataModule1.ADOQAllgemain.Fields.get_Fields(2).Text);
                    // The ART value decides the tax prefix: "Einnahmen" gives "USt.", and any
                    // other value gives "VSt.".
                    if (SysUtils.Trim(DataModule1.ADOQAllgemain.Fields.get_Fields(2).Text) == "Einnahmen")
                    {
                        // Pos is one-based and returns 0 when there is no percent sign, so in
                        // effect any rate text without "%" takes this branch. A stored rate of 19
                        // becomes "USt. 19%" in ComBBarSteuer, "19" in EBarSteuerPro and "USt." in
                        // EBarSteuerart.
                        if ((SysUtils.Trim(DataModule1.ADOQAllgemain.Fields.get_Fields(3).Text) == "16") || (SysUtils.Trim(DataModule1.ADOQAllgemain.Fields.get_Fields(3).Text) == "7") || (SysUtils.Trim(DataModule1.ADOQAllgemain.Fields.get_Fields(3).Text) == "0") || (SysUtils.Trim(DataModule1.ADOQAllgemain.Fields.get_Fields(3).Text) == "19") || Borland.Delphi.Units.System.Pos("%", SysUtils.Trim(DataModule1.ADOQAllgemain.Fields.get_Fields(3).Text)) == 0)
                        {
                            this.ComBBarSteuer.Text = "USt. " + SysUtils.Trim(DataModule1.ADOQAllgemain.Fields.get_Fields(3).Text) + "%";
                            this.EBarSteuerPro.Text = SysUtils.Trim(DataModule1.ADOQAllgemain.Fields.get_Fields(3).Text);
                            this.EBarSteuerart.Text = "USt.";
                        }
                        else
                        {
                            // A rate that already carries a percent sign is shown exactly as
                            // stored.
                            this.ComBBarSteuer.Text = SysUtils.Trim(DataModule1.ADOQAllgemain.Fields.get_Fields(3).Text);
                            Wpos = Borland.Delphi.Units.System.Pos("%", SysUtils.Trim(DataModule1.ADOQAllgemain.Fields.get_Fields(3).Text));
                            // Fallback for stored rates that carry a percent sign: the text is read as a four-character tax kind followed by
                            // the rate and a percent sign, so a stored "USt. 5%" gives Pos = 7,
                            // Substring(4, 2) = " 5", trimmed to "5", and kind "USt.".
                            this.EBarSteuerPro.Text = SysUtils.Trim(SysUtils.Trim(DataModule1.ADOQAllgemain.Fields.get_Fields(3).Text).Substring(4, Wpos - 5));
                            this.EBarSteuerart.Text = SysUtils.Trim(SysUtils.Trim(DataModule1.ADOQAllgemain.Fields.get_Fields(3).Text).Substring(0, 4));
                        }
                    }
                    else if ((SysUtils.Trim(DataModule1.ADOQAllgemain.Fields.get_Fields(3).Text) == "16") || (SysUtils.Trim(DataModule1.ADOQAllgemain.Fields.get_Fields(3).Text) == "7") || (SysUtils.Trim(DataModule1.ADOQAllgemain.Fields.get_Fields(3).Text) == "0") || (SysUtils.Trim(DataModule1.ADOQAllgemain.Fields.get_Fields(3).Text) == "19") || Borland.Delphi.Units.System.Pos("%", SysUtils.Trim(DataModule1.ADOQAllgemain.Fields.get_Fields(3).Text)) == 0)
                    {
                        // Follows the same rules as the Einnahmen case but with the "VSt." prefix,
                        // so a stored rate of 7 shows as "VSt. 7%".
                        this.ComBBarSteuer.Text = "VSt. " + SysUtils.Trim(DataModule1.ADOQAllgemain.Fields.get_Fields(3).Text) + "%";
                        this.EBarSteuerPro.Text = SysUtils.Trim(DataModule1.ADOQAllgemain.Fields.get_Fields(3).Text);
                        this.EBarSteuerart.Text = "VSt.";
                    }
                    else
                    {
                        // A stored rate with a percent sign is split into kind and rate in the
                        // same way as the Einnahmen fallback above.
                        this.ComBBarSteuer.Text = SysUtils.Trim(DataModule1.ADOQAllgemain.Fields.get_Fields(3).Text);
                        Wpos = Borland.Delphi.Units.System.Pos("%", SysUtils.Trim(DataModule1.ADOQAllgemain.Fields.get_Fields(3).Text));
                        this.EBarSteuerPro.Text = SysUtils.Trim(SysUtils.Trim(DataModule1.ADOQAllgemain.Fields.get_Fields(3).Text).Substring(4, Wpos - 5));
                        this.EBarSteuerart.Text = SysUtils.Trim(SysUtils.Trim(DataModule1.ADOQAllgemain.Fields.get_Fields(3).Text).Substring(0, 4));
                    }
                }
                else
                {
                    // When no joined row exists, ComBBarKasse and the account fields are cleared
                    // and EBarKonto1_3 is reset to zero. CBBarverkaufZahlung and the three tax
                    // fields keep their previous values.
                    this.ComBBarKasse.Text = "";
                    this.EBarKonto1_1.Text = "";
                    this.EBarKonto1_2.Text = "";
                    // StrToFloat parses "0,00" with the current format settings. Format with
                    // "%10.2f" pads the number to width 10 with two decimals, and Trim then strips
                    // that padding.
                    this.EBarKonto1_3.Text = SysUtils.Trim(SysUtils.Format("%10.2f", new object[] { SysUtils.StrToFloat("0,00") }));
                }
                // The second query reopens the shared dataset on the selection table only, without
                // the join. This tells an unknown selection apart from one whose account row is
                // missing.
                DataModule1.ADOQAllgemain.Active = false;
                DataModule1.ADOQAllgemain.SQL.Clear();
                DataModule1.ADOQAllgemain.SQL.Add("Select \"VORGANG_BARVERKAUF_AUSWAHL\".\"KONTENRAHMEN_ID_FK\"");
                DataModule1.ADOQAllgemain.SQL.Add("from \"VORGANG_BARVERKAUF_AUSWAHL\" Where (\"VORGANG_BARVERKAUF_AUSWAHL\".\"BAR_AUSWAHL\"='" + SysUtils.Trim(Wert).Replace("'", "''") + "'" + ")");
                DataModule1.ADOQAllgemain.Active = true;
                if (DataModule1.ADOQAllgemain.RecordCount == 0)
                {
                    // The message is shown, the combo is cleared and focus moves back into it.
                    // Leaving the field again while it is empty skips every check.
                    Dialogs.ShowMessage("Auswahl nicht vorhanden!");
                    this.ComBBarAuswahl.Text = "";
                    this.ComBBarAuswahl.SetFocus();
                }
            }
        }
        /// <summary>
        /// Capitalizes the payment type and accepts it only if ZAHLUNGSART has a row whose ABKZ
        /// equals the capitalized text. Otherwise it warns, clears the combo and returns focus to
        /// it. The shared dataset stays open on the result afterwards.
        /// </summary>
        public void ComBBarZahlungsartExit(object Sender)
        {
            int WAnzahl;
            string WZahlung = SysUtils.Trim(this.ComBBarZahlungsart.Text);
            if (!string.IsNullOrEmpty(WZahlung))
            {
                string VoL;
                string Hin;
                string Wtext = SysUtils.Trim(WZahlung);
                WAnzahl = Wtext == null ? 0 : Wtext.Length;
                VoL = WZahlung.Substring(0, 1);
                Hin = WZahlung.Substring(1, WAnzahl - 1);
                this.ComBBarZahlungsart.Text = VoL.ToUpper() + Hin;
                DataModule1.ADOQAllgemain.Active = false;
                DataModule1.ADOQAllgemain.SQL.Clear();
                // Unlike the cash-sale lookup, this filter uses the capitalized value, so "bar" is
                // looked up as "Bar".
                DataModule1.ADOQAllgemain.SQL.Add("Select * from \"ZAHLUNGSART\" where \"ABKZ\"='" + (VoL.ToUpper() + Hin).Replace("'", "''") + "'");
                DataModule1.ADOQAllgemain.Active = true;
                if (DataModule1.ADOQAllgemain.RecordCount == 0)
                {
                    Dialogs.ShowMessage("Zahlungsart nicht vorhanden!");
                    this.ComBBarZahlungsart.Text = "";
                    this.ComBBarZahlungsart.SetFocus();
                }
            }
        }
        /// <summary>
        /// Only normalizes the entry by trimming it and upper-casing the first character; no lookup
        /// follows. For example, "abc" becomes "Abc".
        /// </summary>
        public void ComBKundeKreditkarteTypExit(object Sender)
        {
            int WAnzahl;
            string Wert = SysUtils.Trim(this.ComBKundeKreditkarteTyp.Text);
            if (!string.IsNullOrEmpty(Wert))
            {
                string VoL;
                string Hin;
                string Wtext = SysUtils.Trim(Wert);
                WAnzahl = Wtext == null ? 0 : Wtext.Length;
                VoL = Wert.Substring(0, 1);
                // A one-character entry gives Substring(1, 0), an empty rest, so "x" becomes "X".
                Hin = Wert.Substring(1, WAnzahl - 1);
                this.ComBKundeKreditkarteTyp.Text = VoL.ToUpper() + Hin;
            }
        }
        /// <summary>
        /// Uses the same trim-and-capitalize steps as ComBKundeKreditkarteTypExit, applied to
        /// EReisepassAusstellungsort.
        /// </summary>
        public void EReisepassAusstellungsortExit(object Sender)
        {
            int WAnzahl;
            string Wert = SysUtils.Trim(this.EReisepassAusstellungsort.Text);
            if (!string.IsNullOrEmpty(Wert))
            {
                string VoL;
                string Hin;
                string Wtext = SysUtils.Trim(Wert);
                WAnzahl = Wtext == null ? 0 : Wtext.Length;
                VoL = Wert.Substring(0, 1);
                Hin = Wert.Substring(1, WAnzahl - 1);
                this.EReisepassAusstellungsort.Text = VoL.ToUpper() + Hin;
            }
        }
        /// <summary>
        /// Uses the same trim-and-capitalize steps, applied to EAnsprechpartnerAusstellungsort.
        /// </summary>
        public void EAnsprechpartnerAusstellungsortExit(object Sender)
        {
            int WAnzahl;
            string Wert = SysUtils.Trim(this.EAnsprechpartnerAusstellungsort.Text);
            if (!string.IsNullOrEmpty(Wert))
            {
                string VoL;
                string Hin;
                string Wtext = SysUtils.Trim(Wert);
                WAnzahl = Wtext == null ? 0 : Wtext.Length;
                VoL = Wert.Substring(0, 1);
                Hin = Wert.Substring(1, WAnzahl - 1);
                this.EAnsprechpartnerAusstellungsort.Text = VoL.ToUpper() + Hin;
            }
        }
        /// <summary>
        /// Uses the same trim-and-capitalize steps, applied to EAnsprechpartnerGeburtsort.
        /// </summary>
        public void EAnsprechpartnerGeburtsortExit(object Sender)
        {
            int WAnzahl;
            string Wert = SysUtils.Trim(this.EAnsprechpartnerGeburtsort.Text);
            if (!string.IsNullOrEmpty(Wert))
            {
                string VoL;
                string Hin;
                string Wtext = SysUtils.Trim(Wert);
                WAnzahl = Wtext == null ? 0 : Wtext.Length;
                VoL = Wert.Substring(0, 1);
                Hin = Wert.Substring(1, WAnzahl - 1);
                this.EAnsprechpartnerGeburtsort.Text = VoL.ToUpper() + Hin;
            }
        }
        /// <summary>
        /// Uses the same trim-and-capitalize steps, applied to ComBAnsprechpartnerTitel. The rest
        /// of the text keeps its case, so "dR." becomes "DR.".
        /// </summary>
        public void ComBAnsprechpartnerTitelExit(object Sender)
        {
            int WAnzahl;
            string Wert = SysUtils.Trim(this.ComBAnsprechpartnerTitel.Text);
            if (!string.IsNullOrEmpty(Wert))
            {
                string VoL;
                string Hin;
                string Wtext = SysUtils.Trim(Wert);
                WAnzahl = Wtext == null ? 0 : Wtext.Length;
                VoL = Wert.Substring(0, 1);
                Hin = Wert.Substring(1, WAnzahl - 1);
                this.ComBAnsprechpartnerTitel.Text = VoL.ToUpper() + Hin;
            }
        }
        /// <summary>
        /// Uses the same trim-and-capitalize steps, applied to ComBAnsprechpartnerAnrede.
        /// </summary>
        public void ComBAnsprechpartnerAnredeExit(object Sender)
        {
            int WAnzahl;
            string Wert = SysUtils.Trim(this.ComBAnsprechpartnerAnrede.Text);
            if (!string.IsNullOrEmpty(Wert))
            {
                string VoL;
                string Hin;
                string Wtext = SysUtils.Trim(Wert);
                WAnzahl = Wtext == null ? 0 : Wtext.Length;
                VoL = Wert.Substring(0, 1);
                Hin = Wert.Substring(1, WAnzahl - 1);
                this.ComBAnsprechpartnerAnrede.Text = VoL.ToUpper() + Hin;
            }
        }
        /// <summary>
        /// Uses the same trim-and-capitalize steps, applied to ComBKundeTitel.
        /// </summary>
        public void ComBKundeTitelExit(object Sender)
        {
            int WAnzahl;
            string Wert = SysUtils.Trim(this.ComBKundeTitel.Text);
            if (!string.IsNullOrEmpty(Wert))
            {
                string VoL;
                string Hin;
                string Wtext = SysUtils.Trim(Wert);
                WAnzahl = Wtext == null ? 0 : Wtext.Length;
                VoL = Wert.Substring(0, 1);
                Hin = Wert.Substring(1, WAnzahl - 1);
                this.ComBKundeTitel.Text = VoL.ToUpper() + Hin;
            }
        }
        /// <summary>
        /// Uses the same trim-and-capitalize steps, applied to ComBKundeAnrede.
        /// </summary>
        public void ComBKundeAnredeExit(object Sender)
        {
            int WAnzahl;
            string Wert = SysUtils.Trim(this.ComBKundeAnrede.Text);
            if (!string.IsNullOrEmpty(Wert))
            {
                string VoL;
                string Hin;
                string Wtext = SysUtils.Trim(Wert);
                WAnzahl = Wtext == null ? 0 : Wtext.Length;
                VoL = Wert.Substring(0, 1);
                Hin = Wert.Substring(1, WAnzahl - 1);
                this.ComBKundeAnrede.Text = VoL.ToUpper() + Hin;
            }
        }
        /// <summary>
        /// Uses the same trim-and-capitalize steps, applied to ComBMitarbeiterTitel.
        /// </summary>
        public void ComBMitarbeiterTitelExit(object Sender)
        {
            int WAnzahl;
            string Wert = SysUtils.Trim(this.ComBMitarbeiterTitel.Text);
            if (!string.IsNullOrEmpty(Wert))
            {
                string VoL;
                string Hin;
                string Wtext = SysUtils.Trim(Wert);
                WAnzahl = Wtext == null ? 0 : Wtext.Length;
                VoL = Wert.Substring(0, 1);
                Hin = Wert.Substring(1, WAnzahl - 1);
                this.ComBMitarbeiterTitel.Text = VoL.ToUpper() + Hin;
            }
        }
        /// <summary>
        /// Uses the same trim-and-capitalize steps, applied to ComBMitarbeiterAnrede.
        /// </summary>
        public void ComBMitarbeiterAnredeExit(object Sender)
        {
            int WAnzahl;
            string Wert = SysUtils.Trim(this.ComBMitarbeiterAnrede.Text);
            if (!string.IsNullOrEmpty(Wert))
            {
                string VoL;
                string Hin;
                string Wtext = SysUtils.Trim(Wert);
                WAnzahl = Wtext == null ? 0 : Wtext.Length;
                VoL = Wert.Substring(0, 1);
                Hin = Wert.Substring(1, WAnzahl - 1);
                this.ComBMitarbeiterAnrede.Text = VoL.ToUpper() + Hin;
            }
        }
        /// <summary>
        /// Looks up a customer by number. It pads the entry with leading zeros to six characters,
        /// joins KUNDE with its title, salutation and country tables, and fills the name fields and
        /// EVorgangText from the row. The joins are written as WHERE conditions, so a customer
        /// without a matching title, salutation or country row returns nothing and is treated as
        /// not present.
        /// </summary>
        public void EVorgangKundeNRExit(object Sender)
        {
            // WKeinVorgang is always true, so the later test only checks whether Vorgang is true.
            bool WKeinVorgang = true;
            if (!string.IsNullOrEmpty(SysUtils.Trim(this.EVorgangKundeNR.Text)))
            {
                int WLength;
                string Wert = SysUtils.Trim(this.EVorgangKundeNR.Text);
                string Wtext = SysUtils.Trim(Wert);
                WLength = Wtext == null ? 0 : Wtext.Length;
                // Entries shorter than six characters get leading zeros, so "42" becomes "000042".
                // Entries of six or more characters are used unchanged.
                if (WLength == 1)
                {
                    Wert = "00000" + Wert;
                }
                else if (WLength == 2)
                {
                    Wert = "0000" + Wert;
                }
                else if (WLength == 3)
                {
                    Wert = "000" + Wert;
                }
                else if (WLength == 4)
                {
                    Wert = "00" + Wert;
                }
                else if (WLength == 5)
                {
                    Wert = "0" + Wert;
                }
                DataModule1.ADOQAllgemain.Active = false;
                DataModule1.ADOQAllgemain.SQL.Clear();
                DataModule1.ADOQAllgemain.SQL.Add("Select \"KUNDE\".\"NAME1\",\"KUNDE\".\"NAME2\",\"KUNDE\".\"NAME3\",\"KUNDE\".\"STRASSE\",\"KUNDE\".\"PLZ\",\"KUNDE\".\"ORT\",\"KUNDEN_ANREDE\".\"KUNDEN_ANREDE\",\"KUNDEN_TITEL\".\"KUNDEN_TITEL\",\"VORGANG_LAND\".\"LAND_BZG\",\"KUNDE\".\"SPERREN\"");
                DataModule1.ADOQAllgemain.SQL.Add("From \"KUNDE\",\"KUNDEN_TITEL\",\"KUNDEN_ANREDE\",\"VORGANG_LAND\" Where (\"KUNDE\".\"TITEL\"=\"KUNDEN_TITEL\".\"KUNDEN_TITEL_ID_PK\")");
                // KD_ID_PK is compared as a quoted string, so the padded form must match the
                // stored key exactly.
                DataModule1.ADOQAllgemain.SQL.Add("and (\"KUNDE\".\"ANREDE\"=\"KUNDEN_ANREDE\".\"KUNDEN_ANREDE_ID_PK\") and (\"KUNDE\".\"LAND\"=\"VORGANG_LAND\".\"LAND_ID_PK\") and (\"KD_ID_PK\" = '" + Wert.Replace("'", "''") + "'" + ")");
                DataModule1.ADOQAllgemain.Active = true;
                if (DataModule1.ADOQAllgemain.RecordCount != 0)
                {
                    // Position 9 is SPERREN. "X" marks a blocked customer, which is rejected with
                    // its own message and the field cleared.
                    if (SysUtils.Trim(DataModule1.ADOQAllgemain.Fields.get_Fields(9).Text) == "X")
                    {
                        Dialogs.ShowMessage("Kunde kann nicht zugeordnet werden! Kunde ist gesperrt!");
                        this.EVorgangKundeNR.Text = "";
                        this.EVorgangKundeNR.SetFocus();
                    }
                    else if (string.IsNullOrEmpty(SysUtils.Trim(DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text)) && string.IsNullOrEmpty(SysUtils.Trim(DataModule1.ADOQAllgemain.Fields.get_Fields(1).Text)))
                    {
                        // When NAME1 and NAME2 are both empty, NAME3 fills EVorgangKD_Name2 and
                        // EVorgangText, and EvorgangKD_Name1 keeps whatever it held before.
                        this.EVorgangKD_Name2.Text = SysUtils.Trim(DataModule1.ADOQAllgemain.Fields.get_Fields(2).Text);
                        // The padded number is written back, so the field shows the six-character
                        // form.
                        this.EVorgangKundeNR.Text = Wert;
                        this.EVorgangText.Text = SysUtils.Trim(DataModule1.ADOQAllgemain.Fields.get_Fields(2).Text);
                    }
                    else
                    {
                        this.EvorgangKD_Name1.Text = SysUtils.Trim(DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text);
                        this.EVorgangKD_Name2.Text = SysUtils.Trim(DataModule1.ADOQAllgemain.Fields.get_Fields(1).Text);
                        this.EVorgangKundeNR.Text = Wert;
                        // EVorgangText puts NAME2 before NAME1, so NAME1 "Meier" and NAME2 "Anna"
                        // give "Anna Meier".
                        this.EVorgangText.Text = SysUtils.Trim(DataModule1.ADOQAllgemain.Fields.get_Fields(1).Text) + " " + SysUtils.Trim(DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text);
                    }
                }
                else if (this.Vorgang == WKeinVorgang)
                {
                    // The not-found message appears only while Vorgang is true; otherwise an
                    // unknown number stays in the field without any message.
                    Dialogs.ShowMessage("Kunde nicht vorhanden!");
                    this.EVorgangKundeNR.Text = "";
                    this.EVorgangKundeNR.SetFocus();
                }
            }
        }
        /// <summary>
        /// Uses the same trim-and-capitalize steps, applied to EVorgangAPReisepassOrt.
        /// </summary>
        public void EVorgangAPReisepassOrtExit(object Sender)
        {
            int WAnzahl;
            string Wert = SysUtils.Trim(this.EVorgangAPReisepassOrt.Text);
            if (!string.IsNullOrEmpty(Wert))
            {
                string VoL;
                string Hin;
                string Wtext = SysUtils.Trim(Wert);
                WAnzahl = Wtext == null ? 0 : Wtext.Length;
                VoL = Wert.Substring(0, 1);
                Hin = Wert.Substring(1, WAnzahl - 1);
                this.EVorgangAPReisepassOrt.Text = VoL.ToUpper() + Hin;
            }
        }
        /// <summary>
        /// Substring(1) takes the rest of the string directly and gives the same result as the
        /// length-based form used in the other handlers.
        /// </summary>
        public void ComBVorgangAPTitelExit(object Sender)
        {
            if (!string.IsNullOrEmpty(SysUtils.Trim(this.ComBVorgangAPTitel.Text)))
            {
                string VoL;
                string Hin;
                string Wert = SysUtils.Trim(this.ComBVorgangAPTitel.Text);
                VoL = Wert.Substring(0, 1);
                Hin = Wert.Substring(1);
                this.ComBVorgangAPTitel.Text = VoL.ToUpper() + Hin;
            }
        }
        /// <summary>
        /// Uses the same capitalization as ComBVorgangAPTitelExit, applied to ComBVorgangAPAnrede.
        /// </summary>
        public void ComBVorgangAPAnredeExit(object Sender)
        {
            if (!string.IsNullOrEmpty(SysUtils.Trim(this.ComBVorgangAPAnrede.Text)))
            {
                string VoL;
                string Hin;
                string Wert = SysUtils.Trim(this.ComBVorgangAPAnrede.Text);
                VoL = Wert.Substring(0, 1);
                Hin = Wert.Substring(1);
                this.ComBVorgangAPAnrede.Text = VoL.ToUpper() + Hin;
            }
        }
        /// <summary>
        /// Uses the same trim-and-capitalize steps, applied to EVeranstalterAP_Strasse.
        /// </summary>
        public void EVeranstalterAP_StrasseExit(object Sender)
        {
            int WAnzahl;
            string Wert = SysUtils.Trim(this.EVeranstalterAP_Strasse.Text);
            if (!string.IsNullOrEmpty(Wert))
            {
                string VoL;
                string Hin;
                string Wtext = SysUtils.Trim(Wert);
                WAnzahl = Wtext == null ? 0 : Wtext.Length;
                VoL = Wert.Substring(0, 1);
                Hin = Wert.Substring(1, WAnzahl - 1);
                this.EVeranstalterAP_Strasse.Text = VoL.ToUpper() + Hin;
            }
        }
        /// <summary>
        /// Uses the same trim-and-capitalize steps, applied to EVeranstalterAP_Name2.
        /// </summary>
        public void EVeranstalterAP_Name2Exit(object Sender)
        {
            int WAnzahl;
            string Wert = SysUtils.Trim(this.EVeranstalterAP_Name2.Text);
            if (!string.IsNullOrEmpty(Wert))
            {
                string VoL;
                string Hin;
                string Wtext = SysUtils.Trim(Wert);
                WAnzahl = Wtext == null ? 0 : Wtext.Length;
                VoL = Wert.Substring(0, 1);
                Hin = Wert.Substring(1, WAnzahl - 1);
                this.EVeranstalterAP_Name2.Text = VoL.ToUpper() + Hin;
            }
        }
        /// <summary>
        /// Uses the same trim-and-capitalize steps, applied to EVeranstalterStrasse.
        /// </summary>
        public void EVeranstalterStrasseExit(object Sender)
        {
            int WAnzahl;
            string Wert = SysUtils.Trim(this.EVeranstalterStrasse.Text);
            if (!string.IsNullOrEmpty(Wert))
            {
                string VoL;
                string Hin;
                string Wtext = SysUtils.Trim(Wert);
                WAnzahl = Wtext == null ? 0 : Wtext.Length;
                VoL = Wert.Substring(0, 1);
                Hin = Wert.Substring(1, WAnzahl - 1);
                this.EVeranstalterStrasse.Text = VoL.ToUpper() + Hin;
            }
        }
        /// <summary>
        /// Double-clicking the grid only brings the related tab sheet forward with Show; no record
        /// data is passed to it.
        /// </summary>
        public void DBGridVorgangLeistungenDblClick(object Sender)
        {
            this.TSLeistung.Show();
        }
        /// <summary>
        /// Brings TSBuchhaltungAuszug forward in the same way.
        /// </summary>
        public void DBGridBankAuszugDblClick(object Sender)
        {
            this.TSBuchhaltungAuszug.Show();
        }
        /// <summary>
        /// Brings TSMitarbeiter forward in the same way.
        /// </summary>
        public void DBGridMitarbeiterDblClick(object Sender)
        {
            this.TSMitarbeiter.Show();
        }
        /// <summary>
        /// Matches the entered name exactly against NAME1 in VORGANG_UNTERKUNFT, counting only rows
        /// flagged UNTERKUNFT_ANZEIGEN = 'X'. The query runs whenever the combo is not blank, but
        /// its result is used only while PVorgangsverwaltung2 is visible.
        /// </summary>
        public void ComBLeistungExit(object Sender)
        {
            // WLeistung is always true, so both comparisons below only test whether those flags
            // are true.
            bool WLeistung = true;
            string Wert = SysUtils.Trim(this.ComBLeistung.Text);
            if (!string.IsNullOrEmpty(SysUtils.Trim(this.ComBLeistung.Text)))
            {
                DataModule1.ADOQAllgemain.Active = false;
                DataModule1.ADOQAllgemain.SQL.Clear();
                DataModule1.ADOQAllgemain.SQL.Add("Select \"UNTERKUNFT_ID_PK\",\"NAME1\" from \"VORGANG_UNTERKUNFT\" where (\"NAME1\"='" + Wert.Replace("'", "''") + "'" + " and \"UNTERKUNFT_ANZEIGEN\"='X') order by \"NAME1\" ASC");
                DataModule1.ADOQAllgemain.Active = true;
                if (this.PVorgangsverwaltung2.Visible == WLeistung)
                {
                    if (DataModule1.ADOQAllgemain.RecordCount != 0)
                    {
                        // On a match, the combo takes the stored NAME1 and ELeistung_ID takes
                        // UNTERKUNFT_ID_PK. If several rows share the name, the first row in NAME1
                        // order is used.
                        this.ComBLeistung.Text = SysUtils.Trim(DataModule1.ADOQAllgemain.Fields.get_Fields(1).Text);
                        this.ELeistung_ID.Text = SysUtils.Trim(DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text);
                    }
                    else if (this.Vorgang_Leistung == WLeistung)
                    {
                        // Rejection clears both the name and the id, and happens only while
                        // Vorgang_Leistung is true. Otherwise an unmatched name stays in the combo
                        // and ELeistung_ID is left unchanged.
                        Dialogs.ShowMessage("Unterkunft nicht vorhanden!");
                        this.ComBLeistung.Text = "";
                        this.ELeistung_ID.Text = "";
                        this.ComBLeistung.SetFocus();
                    }
                }
            }
        }
    }
}
