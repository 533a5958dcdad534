/*
 * Handles leaving the account-number field of a statement entry. It looks the account up in
 * BANK_KONTENRAHMEN and refuses accounts named in VERWALTUNG_PARAMETER. Otherwise it fills in the
 * name, tax rate, ID and booking type, and sets the tax combo box from the rate and the type. It
 * then turns a negative payment into a positive one of the opposite type and shows a preview
 * balance that takes the payment and the provision into account. Both lookups run one after the
 * other on the shared DataModule1.ADOQAllgemain query, and BerechnungAuszugMwSt is called last.
 */
using Borland.Vcl;
using Borland.Vcl.Units;
using static Datenmodul.Units.Datenmodul;
namespace Hauptformular
{
    public partial class TFHauptformular : Borland.Vcl.TForm
    {
        /// <summary>
        /// Runs only when the trimmed account number is non-empty, and then changes the form only
        /// through the branches below.
        /// </summary>
        public void EAuszugKonto1_1Exit(object Sender)
        {
            // This local is always true, so the else-if at the end reduces to testing whether
            // Auszug_Detail is true.
            bool AKonto1Steuer = true;
            if (SysUtils.Trim(EAuszugKonto1_1.Text) != "")
            {
                // The query must be inactive before its SQL is replaced, and SQL.Clear keeps the
                // text of an earlier use from being kept in front of the new statement.
                DataModule1.ADOQAllgemain.Active = false;
                DataModule1.ADOQAllgemain.SQL.Clear();
                DataModule1.ADOQAllgemain.SQL.Add("Select \"ABZIEH_VORST_VOLL_KONTO_ID_FK\",\"UST_VOLL\",\"UST_16\",\"VST_16\",\"ABZIEH_VORST_HALB_KONTO_ID_FK\",\"UST_HALB\",\"ZAHLUNG_VERANSTALTER_KT_ID_FK\",\"ZAHLUNG_KUNDE_ID_FK\" from \"VERWALTUNG_PARAMETER\"");
                DataModule1.ADOQAllgemain.Active = true;
                // The eight columns are read from the first record by their position in the
                // SELECT, not by the local names. For example, Umst holds
                // ABZIEH_VORST_VOLL_KONTO_ID_FK and Ust7 holds ABZIEH_VORST_HALB_KONTO_ID_FK.
                string Umst = SysUtils.Trim(DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text);
                string Vorst = SysUtils.Trim(DataModule1.ADOQAllgemain.Fields.get_Fields(1).Text);
                string Ust16 = SysUtils.Trim(DataModule1.ADOQAllgemain.Fields.get_Fields(2).Text);
                string Vst16 = SysUtils.Trim(DataModule1.ADOQAllgemain.Fields.get_Fields(3).Text);
                string Ust7 = SysUtils.Trim(DataModule1.ADOQAllgemain.Fields.get_Fields(4).Text);
                string Vst7 = SysUtils.Trim(DataModule1.ADOQAllgemain.Fields.get_Fields(5).Text);
                string zahlver = SysUtils.Trim(DataModule1.ADOQAllgemain.Fields.get_Fields(6).Text);
                string zahlkun = SysUtils.Trim(DataModule1.ADOQAllgemain.Fields.get_Fields(7).Text);
                // The parameter values are copied into locals first because the same query object
                // is reused for the account lookup, which replaces this result set.
                DataModule1.ADOQAllgemain.Active = false;
                DataModule1.ADOQAllgemain.SQL.Clear();
                // Rows with KONTO_ANZEIGEN = 'X' are excluded, so a hidden account is handled like
                // an unknown one.
                DataModule1.ADOQAllgemain.SQL.Add("Select \"NAME\",\"MWST_PRO\",\"BANK_KONTENRAHMEN_ID_PK\",\"BANK_KONTENRAHMEN\".\"ART\" from \"BANK_KONTENRAHMEN\" where \"KONTO_NR\"=:KontoNr" + " and (\"KONTO_ANZEIGEN\"<> 'X')");
                // The trimmed text is bound as a parameter, so the number is compared as entered,
                // without padding spaces.
                DataModule1.ADOQAllgemain.Parameters.ParamByName("KontoNr").Value = SysUtils.Trim(EAuszugKonto1_1.Text);
                DataModule1.ADOQAllgemain.Active = true;
                // A non-zero RecordCount means the account exists and is visible. Otherwise
                // control goes to the else-if at the end.
                if (DataModule1.ADOQAllgemain.RecordCount != 0)
                {
                    // Only the first six parameter columns block direct booking. The two payment
                    // accounts in columns 6 and 7 pass this check and get special tax handling
                    // below.
                    if (Umst == SysUtils.Trim(EAuszugKonto1_1.Text) || Vorst == SysUtils.Trim(EAuszugKonto1_1.Text) || Ust16 == SysUtils.Trim(EAuszugKonto1_1.Text) || Ust7 == SysUtils.Trim(EAuszugKonto1_1.Text) || Vst16 == SysUtils.Trim(EAuszugKonto1_1.Text) || Vst7 == SysUtils.Trim(EAuszugKonto1_1.Text))
                    {
                        Dialogs.ShowMessage("Konto kann nicht direkt verbucht werden!");
                    }
                    else
                    {
                        // The columns are positional: 0 is NAME, 1 is MWST_PRO, 2 is the primary
                        // key and 3 is ART. The booking type set here can still be flipped below
                        // by a negative payment.
                        EAuszugKonto1_2.Text = SysUtils.Trim(DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text);
                        EAuszugKonto1_3.Text = SysUtils.Trim(DataModule1.ADOQAllgemain.Fields.get_Fields(1).Text);
                        EAuszugKonto1_ID.Text = SysUtils.Trim(DataModule1.ADOQAllgemain.Fields.get_Fields(2).Text);
                        ComBAuszugArt.Text = SysUtils.Trim(DataModule1.ADOQAllgemain.Fields.get_Fields(3).Text);
                        // Only the exact text "Einnahmen" selects the USt. branch. Any other ART
                        // value, including an empty one, goes to the VSt. branch.
                        if (SysUtils.Trim(DataModule1.ADOQAllgemain.Fields.get_Fields(3).Text) == "Einnahmen")
                        {
                            // Bookings on either payment account from the parameter table get a
                            // fixed 0% rate, and the combo box is locked so the user cannot change
                            // it.
                            if (zahlver == SysUtils.Trim(EAuszugKonto1_1.Text) || zahlkun == SysUtils.Trim(EAuszugKonto1_1.Text))
                            {
                                ComBSteuer.Text = "USt. 0%";
                                ESteuerPro.Text = "0";
                                ESteuerart.Text = "USt.";
                                ComBSteuer.Enabled = false;
                            }
                            else
                            {
                                // Bare rates stored as plain numbers, the listed ones or any
                                // without '%', are turned into the "USt. n%" form. Any other value
                                // is taken to already carry its prefix and '%' and is split below.
                                if (SysUtils.Trim(DataModule1.ADOQAllgemain.Fields.get_Fields(1).Text) == "16" || SysUtils.Trim(DataModule1.ADOQAllgemain.Fields.get_Fields(1).Text) == "7" || SysUtils.Trim(DataModule1.ADOQAllgemain.Fields.get_Fields(1).Text) == "0" || SysUtils.Trim(DataModule1.ADOQAllgemain.Fields.get_Fields(1).Text) == "19" || Borland.Delphi.Units.System.Pos("%", SysUtils.Trim(DataModule1.ADOQAllgemain.Fields.get_Fields(1).Text)) == 0)
                                {
                                    ComBSteuer.Text = "USt. " + SysUtils.Trim(DataModule1.ADOQAllgemain.Fields.get_Fields(1).Text) + "%";
                                    ESteuerPro.Text = SysUtils.Trim(DataModule1.ADOQAllgemain.Fields.get_Fields(1).Text);
                                    ESteuerart.Text = "USt.";
                                }
                                else
                                {
                                    ComBSteuer.Text = SysUtils.Trim(DataModule1.ADOQAllgemain.Fields.get_Fields(1).Text);
                                    // For a MWST_PRO value like "USt. 19%", Pos returns the
                                    // 1-based index of '%', here 8. Substring(4, 8 - 5) then takes
                                    // "19", and Substring(0, 4) takes "USt.". This only works if
                                    // the value has a four-character prefix, one separator
                                    // character and then a '%'.
                                    int wert = Borland.Delphi.Units.System.Pos("%", SysUtils.Trim(DataModule1.ADOQAllgemain.Fields.get_Fields(1).Text));
                                    ESteuerPro.Text = SysUtils.Trim(SysUtils.Trim(DataModule1.ADOQAllgemain.Fields.get_Fields(1).Text).Substring(4, wert - 5));
                                    ESteuerart.Text = SysUtils.Trim(SysUtils.Trim(DataModule1.ADOQAllgemain.Fields.get_Fields(1).Text).Substring(0, 4));
                                }
                                // The combo box is re-enabled here so that a lock left by an
                                // earlier payment-account entry does not carry over to an ordinary
                                // account.
                                ComBSteuer.Enabled = true;
                            }
                        }
                        else
                        {
                            if (zahlver == SysUtils.Trim(EAuszugKonto1_1.Text) || zahlkun == SysUtils.Trim(EAuszugKonto1_1.Text))
                            {
                                ComBSteuer.Text = "VSt. 0%";
                                ESteuerPro.Text = "0";
                                ESteuerart.Text = "VSt.";
                                ComBSteuer.Enabled = false;
                            }
                            else
                            {
                                // This mirrors the USt. branch with the "VSt." prefix and uses the
                                // same rules for bare numbers and for stored values that contain
                                // '%'.
                                if (SysUtils.Trim(DataModule1.ADOQAllgemain.Fields.get_Fields(1).Text) == "16" || SysUtils.Trim(DataModule1.ADOQAllgemain.Fields.get_Fields(1).Text) == "7" || SysUtils.Trim(DataModule1.ADOQAllgemain.Fields.get_Fields(1).Text) == "0" || SysUtils.Trim(DataModule1.ADOQAllgemain.Fields.get_Fields(1).Text) == "19" || Borland.Delphi.Units.System.Pos("%", SysUtils.Trim(DataModule1.ADOQAllgemain.Fields.get_Fields(1).Text)) == 0)
                                {
                                    ComBSteuer.Text = "VSt. " + SysUtils.Trim(DataModule1.ADOQAllgemain.Fields.get_Fields(1).Text) + "%";
                                    ESteuerPro.Text = SysUtils.Trim(DataModule1.ADOQAllgemain.Fields.get_Fields(1).Text);
                                    ESteuerart.Text = "VSt.";
                                }
                                else
                                {
                                    ComBSteuer.Text = SysUtils.Trim(DataModule1.ADOQAllgemain.Fields.get_Fields(1).Text);
                                    int wert = Borland.Delphi.Units.System.Pos("%", SysUtils.Trim(DataModule1.ADOQAllgemain.Fields.get_Fields(1).Text));
                                    ESteuerPro.Text = SysUtils.Trim(SysUtils.Trim(DataModule1.ADOQAllgemain.Fields.get_Fields(1).Text).Substring(4, wert - 5));
                                    ESteuerart.Text = SysUtils.Trim(SysUtils.Trim(DataModule1.ADOQAllgemain.Fields.get_Fields(1).Text).Substring(0, 4));
                                }
                                ComBSteuer.Enabled = true;
                            }
                        }
                        string Zah;
                        // An empty payment field counts as zero for the balance preview.
                        if (SysUtils.Trim(EAuszugZahlung.Text) == "")
                        {
                            Zah = "0";
                        }
                        else
                        {
                            Zah = SysUtils.Trim(EAuszugZahlung.Text);
                        }
                        string eur;
                        // Without a '-', the looked-up type is kept and only written back trimmed.
                        if (Zah.IndexOf('-') == -1)
                        {
                            eur = SysUtils.Trim(ComBAuszugArt.Text);
                            ComBAuszugArt.Text = eur;
                        }
                        else
                        {
                            // Everything up to and including the first '-' is dropped, so "-12.5"
                            // becomes "12.5".
                            Zah = Zah.Substring(Zah.IndexOf('-') + 1);
                            eur = SysUtils.Trim(ComBAuszugArt.Text);
                            // The sign is turned into the opposite type: "Ausgaben" becomes
                            // "Einnahmen", and any other value becomes "Ausgaben".
                            if (eur == "Ausgaben")
                            {
                                ComBAuszugArt.Text = "Einnahmen";
                            }
                            else
                            {
                                ComBAuszugArt.Text = "Ausgaben";
                            }
                            // The payment field is rewritten without its sign and with two
                            // decimals, so "-12.5" shows as "12.50" in the current decimal format.
                            // StrToFloat raises an exception for text it cannot parse.
                            EAuszugZahlung.Text = SysUtils.Trim(SysUtils.Format("%8.2f", new object[] { SysUtils.StrToFloat(Zah) }));
                        }
                        // An empty provision field counts as zero, and the eur variable is reused
                        // here to hold the provision amount.
                        if (SysUtils.Trim(EAuszugProvEUR.Text) == "")
                        {
                            eur = "0";
                        }
                        else
                        {
                            eur = SysUtils.Trim(EAuszugProvEUR.Text);
                        }
                        // The preview starts from the displayed current balance, parsed from the
                        // label caption with StrToFloat.
                        string Alt = SysUtils.Trim(LAktuellerSaldo.Caption);
                        string Neu;
                        if (SysUtils.Trim(ComBAuszugArt.Text) == "Einnahmen")
                        {
                            // For example, a balance of 100 and a payment of "-20" on an
                            // "Einnahmen" account gives Zah "20" and the type "Ausgaben", so Neu
                            // is 100 - 20 = 80.
                            Neu = SysUtils.FloatToStr(SysUtils.StrToFloat(Alt) + SysUtils.StrToFloat(Zah));
                        }
                        else
                        {
                            Neu = SysUtils.FloatToStr(SysUtils.StrToFloat(Alt) - SysUtils.StrToFloat(Zah));
                        }
                        string Neuneu;
                        // The provision sign depends on ComBAuszugArt2 and not on the payment
                        // type. Continuing the example, a provision of 5 on "Ausgaben" gives 80 -
                        // 5 = 75.
                        if (SysUtils.Trim(ComBAuszugArt2.Text) == "Einnahmen")
                        {
                            Neuneu = SysUtils.FloatToStr(SysUtils.StrToFloat(Neu) + SysUtils.StrToFloat(eur));
                        }
                        else
                        {
                            Neuneu = SysUtils.FloatToStr(SysUtils.StrToFloat(Neu) - SysUtils.StrToFloat(eur));
                        }
                        // The %10.2f format pads the value to width 10, and Trim removes the
                        // leading spaces, so 75 is shown as 75.00 with two decimals.
                        LSaldovorschau.Caption = SysUtils.Trim(SysUtils.Format("%10.2f", new object[] { SysUtils.StrToFloat(SysUtils.Trim(Neuneu)) }));
                        // This runs only after the tax fields, the payment and the booking type
                        // have all been set in this handler.
                        BerechnungAuszugMwSt();
                    }
                }
                else if (Auszug_Detail == AKonto1Steuer)
                {
                    // This branch runs only when no visible account matched and Auszug_Detail is
                    // true. The account fields are cleared and focus goes back to the number
                    // field.
                    Dialogs.ShowMessage("Konto nicht vorhanden!");
                    EAuszugKonto1_1.Text = "";
                    EAuszugKonto1_2.Text = "";
                    EAuszugKonto1_3.Text = "";
                    EAuszugKonto1_1.SetFocus();
                }
            }
        }
    }
}
