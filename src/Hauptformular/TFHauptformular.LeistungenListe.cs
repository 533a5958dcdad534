/*
 * Builds the services list for a selected booking and edits one tour operator's bank rows.
 * TSLeistungenShow finds a booking key from the current screen flags and the form's fields, then
 * clears almost every other screen flag. It loads the customer name from VORGANG or, if no row
 * matches, from VORGANG_ARCHIV, and then points DSVorgangLeistungen at a freshly opened
 * ADODSVorgangLeistung. The three bank handlers work as a cycle: Neu empties and unlocks the
 * fields, Bearbeiten only unlocks them, and Speichern writes the row, locks the fields again and
 * reloads the bank grid. ADOQAllgemain on DataModule1 is one shared query object, so each use
 * overwrites its SQL and result.
 */
using System;
using System.Windows.Forms;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;

namespace Hauptformular {
  public partial class TFHauptformular : TForm {
    #region Event Handling Functions

    /// <summary>
    /// Show handler for the TSLeistungen tab; nothing is queried unless a non-empty booking key is
    /// found.
    /// </summary>
    public void TSLeistungenShow(Object Sender) {
      bool Loc_Bool;
      string Loc_String;
      string Loc_String_SQL, Loc_String_SQL2, Loc_String_SQL3;

      // Loc_Bool is always true, so every comparison with it below only tests whether a flag is
      // set.
      Loc_Bool = true;

      // The search box is refilled with column names each time the tab is shown, with NAME
      // preselected and the search text emptied.
      ComBSuche.Items.Clear();
      ComBSuche.Items.Add("NAME");
      ComBSuche.Items.Add("BUCHUNGS_NR");
      ComBSuche.Items.Add("VON");
      ComBSuche.Items.Add("BIS");
      ComBSuche.Items.Add("PREIS");
      ComBSuche.Text = "NAME";
      ESuchen.Text = "";
      Leistung_Suchen = true;

      // The first matching condition decides where the key comes from. Most branches take the
      // trimmed booking number field. When a screen flag is set but none of TerminVorgangAnzeigen,
      // KundeVorgangAnzeigen or KundeVorgangAnzeigen2 is, the key is taken from a label caption
      // instead. If no condition matches, it comes from the grid.
      if (Vorgang == Loc_Bool) {
        Loc_String = SysUtils.Trim(EVorgangBuchungsNR.Text);
      }
      else {
        if ((Vorgang_Leistung == Loc_Bool) && (TerminVorgangAnzeigen == Loc_Bool)) {
          Loc_String = SysUtils.Trim(EVorgangBuchungsNR.Text);
        }
        else {
          if ((VorgangReisende == Loc_Bool) && (TerminVorgangAnzeigen == Loc_Bool)) {
            Loc_String = SysUtils.Trim(EVorgangBuchungsNR.Text);
          }
          else {
            if ((Vorgang_Leistung == Loc_Bool) && (KundeVorgangAnzeigen == Loc_Bool)) {
              Loc_String = SysUtils.Trim(EVorgangBuchungsNR.Text);
            }
            else {
              if ((Vorgang_Leistung == Loc_Bool) && (KundeVorgangAnzeigen2 == Loc_Bool)) {
                Loc_String = SysUtils.Trim(EVorgangBuchungsNR.Text);
              }
              else {
                if ((VorgangReisende == Loc_Bool) && (KundeVorgangAnzeigen == Loc_Bool)) {
                  Loc_String = SysUtils.Trim(EVorgangBuchungsNR.Text);
                }
                else {
                  if ((VorgangReisende == Loc_Bool) && (KundeVorgangAnzeigen2 == Loc_Bool)) {
                    Loc_String = SysUtils.Trim(EVorgangBuchungsNR.Text);
                  }
                  else {
                    if ((VorgangReisende == Loc_Bool) && (KundeVorgangAnzeigen != Loc_Bool) && (KundeVorgangAnzeigen2 != Loc_Bool) && (TerminVorgangAnzeigen != Loc_Bool)) {
                      // Drops the first 8 characters of the caption and trims the rest. For
                      // example, "Vorgang: 4711" gives " 4711", which becomes "4711". The caption
                      // must have at least 8 characters, or Substring throws.
                      Loc_String = SysUtils.Trim(LVorgang.Caption);
                      Loc_String = SysUtils.Trim(Loc_String.Substring(8));
                    }
                    else {
                      if ((Abfahrt_Detail == Loc_Bool) && (TerminVorgangAnzeigen == Loc_Bool)) {
                        Loc_String = SysUtils.Trim(EVorgangBuchungsNR.Text);
                      }
                      else {
                        if ((Abfahrt_Detail == Loc_Bool) && (KundeVorgangAnzeigen == Loc_Bool)) {
                          Loc_String = SysUtils.Trim(EVorgangBuchungsNR.Text);
                        }
                        else {
                          if ((Abfahrt_Detail == Loc_Bool) && (KundeVorgangAnzeigen2 == Loc_Bool)) {
                            Loc_String = SysUtils.Trim(EVorgangBuchungsNR.Text);
                          }
                          else {
                            if ((Abfahrt_Detail == Loc_Bool) && (KundeVorgangAnzeigen != Loc_Bool) && (KundeVorgangAnzeigen2 != Loc_Bool) && (TerminVorgangAnzeigen != Loc_Bool)) {
                              // Same caption rule as above, applied to LVorgang5 for the departure
                              // detail screen.
                              Loc_String = SysUtils.Trim(LVorgang5.Caption);
                              Loc_String = SysUtils.Trim(Loc_String.Substring(8));
                            }
                            else {
                              if ((Abfahrt_Liste == Loc_Bool) && (TerminVorgangAnzeigen == Loc_Bool)) {
                                Loc_String = SysUtils.Trim(EVorgangBuchungsNR.Text);
                              }
                              else {
                                if ((Abfahrt_Liste == Loc_Bool) && (KundeVorgangAnzeigen == Loc_Bool)) {
                                  Loc_String = SysUtils.Trim(EVorgangBuchungsNR.Text);
                                }
                                else {
                                  if ((Abfahrt_Liste == Loc_Bool) && (KundeVorgangAnzeigen2 == Loc_Bool)) {
                                    Loc_String = SysUtils.Trim(EVorgangBuchungsNR.Text);
                                  }
                                  else {
                                    if ((Abfahrt_Liste == Loc_Bool) && (KundeVorgangAnzeigen != Loc_Bool) && (KundeVorgangAnzeigen2 != Loc_Bool) && (TerminVorgangAnzeigen != Loc_Bool)) {
                                      // Same caption rule, applied to LVorgang4 for the departure
                                      // list screen.
                                      Loc_String = SysUtils.Trim(LVorgang4.Caption);
                                      Loc_String = SysUtils.Trim(Loc_String.Substring(8));
                                    }
                                    else {
                                      if ((Vorgang_Leistung == Loc_Bool) && (KundeVorgangAnzeigen != Loc_Bool) && (KundeVorgangAnzeigen2 != Loc_Bool) && (TerminVorgangAnzeigen != Loc_Bool)) {
                                        // Same caption rule, applied to LVorgang3 for the services
                                        // screen.
                                        Loc_String = SysUtils.Trim(LVorgang3.Caption);
                                        Loc_String = SysUtils.Trim(Loc_String.Substring(8));
                                      }
                                      else {
                                        // Fallback: field 1 of the current row in the bookings
                                        // list grid.
                                        Loc_String = SysUtils.Trim(DBGridVorgaenge_Liste.get_Fields(1).Text);
                                      }
                                    }
                                  }
                                }
                              }
                            }
                          }
                        }
                      }
                    }
                  }
                }
              }
            }
          }
        }
      }

      // With an empty key the method stops here, so no flags change and the services dataset keeps
      // its old contents.
      if (!String.IsNullOrEmpty(Loc_String)) {
        // Uses the same "Vorgang: " prefix that the caption branches above cut off again.
        LVorgang2.Caption = "Vorgang: " + Loc_String;


        // Every other search mode, screen and parameter flag is cleared, so Leistung_Liste is the
        // only screen flag set afterwards. Because Vorgang and the other screen flags become
        // false, the next call resolves the key through the later branches of the chain.
        VorgangSuchen = false;
        Kundensuche = false;
        KundeAPSuche = false;
        VeranstalterSuchen = false;
        VeranstalterAPSuchen = false;
        LeistungsartSuchen = false;
        ReisezielSuchen = false;
        UnterkunftSuchen = false;
        MitarbeiterSuchen = false;
        FilialeSuchen = false;
        TerminSuchen = false;
        BarverkaufSuchen = false;
        BankSuchen = false;
        KontenrahmenSuchen = false;
        Vorgang_Liste = false;
        AuszugSuchen = false;
        AuszugListe = false;
        startpanel = false;
        Barverkauf_Liste = false;
        VorgangReisendeSuchen = false;

        VorgangSuchenDetail = false;
        VorgangAnzeigen = false;
        VorgangAbbrechen = false;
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
        Mitarbeiter_Liste = false;
        Kontenrahmen = false;
        AuszugListe = false;
        startpanel = false;
        Barverkauf = false;
        Serviceentgelt = false;
        Mitarbeiter_Detail = false;
        Barverkauf_Liste = false;
        KontorahmenKategorie = false;

        VorgangAnzeigen = false;
        Abfahrt_Liste = false;
        Abfahrt_Detail = false;

        ParamUStVoll = false;
        ParamUStHalb = false;
        ParamEntgelt100 = false;
        ParamEntgelt25 = false;
        ParamEntgelt5 = false;
        ParamEntgeltSteuerfrei = false;
        ParamUmbuchungskonto = false;

        // Hides the archive radio group on the main form instance.
        Hauptformular.Units.Hauptformular.FHauptformular.RGVorgangArchiv.Visible = false;
        Leistung_Liste = true;
        //ADOQAllgemain
        Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
        // The query is closed before its SQL is replaced and reopened afterwards. This close,
        // change, open order is repeated for every query below.
        Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
        // Joins customer and booking to read the three name columns for this booking key. The key
        // is passed through SqlText before being placed between quotes.
        Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"NAME1\",\"NAME2\",\"NAME3\" from \"KUNDE\",\"VORGANG\" where (\"VORGANG\".\"KD_ID_FK\"=\"KUNDE\".\"KD_ID_PK\") and (\"VORGANG\".\"VORGANG_ID_PK\"='" + SqlText(Loc_String) + "'" + ")");
        Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
        // No row in the active bookings table means the booking is looked up in VORGANG_ARCHIV
        // instead.
        if (Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.RecordCount == 0) {
          Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
          Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
          Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"NAME1\",\"NAME2\",\"NAME3\" from \"KUNDE\",\"VORGANG_ARCHIV\" where (\"VORGANG_ARCHIV\".\"KD_ID_FK\"=\"KUNDE\".\"KD_ID_PK\") and (\"VORGANG_ARCHIV\".\"VORGANG_ID_PK\"='" + SqlText(Loc_String) + "'" + ")");
          Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
        }
        // If NAME1 and NAME2 are both blank, only NAME3 is shown. Otherwise the label reads
        // "Kunde: NAME1, NAME2", for example "Kunde: A, B".
        if ((String.IsNullOrEmpty(SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text))) && (String.IsNullOrEmpty(SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(1).Text)))) {
          LVorgangKunde2.Caption = "Kunde: " + SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(2).Text);
        }
        else {
          LVorgangKunde2.Caption = "Kunde: " + SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text) + ", " + SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(1).Text);
        }

        // The full services list is loaded only while the search text is empty. It was emptied at
        // the top of this method.
        if (String.IsNullOrEmpty(SysUtils.Trim(ESuchen.Text))) {
          // The three SQL parts are joined with no spaces between them. This works only because
          // each seam falls next to a quote or a parenthesis, so keep that in mind when editing
          // them. Rows are sorted by VON and then by NR.
          Loc_String_SQL = "Select \"VORGANG_LEISTUNGEN\".\"LF_NR\", \"VORGANG_LEISTUNGEN_ID_PK\",\"VORGANG_LEISTUNGSART\".\"NAME\",\"BUCHUNGS_NR\",\"VON\",\"BIS\",\"PREIS1\",\"VERANSTALTER\".\"NAME1\",\"ERSTELLT_AM\",\"GEAENDERT_AM\"";
          Loc_String_SQL2 = "from \"VORGANG_LEISTUNGEN\",\"VORGANG_LEISTUNGSART\",\"VERANSTALTER\" Where (\"VORGANG_LEISTUNGSART\".\"LEISTUNGSART_ID_PK\" = \"VORGANG_LEISTUNGEN\".\"LEISTUNG_ID_FK\") and";
          Loc_String_SQL3 = "(\"VORGANG_LEISTUNGEN\".\"VERANSTALTER_ID_FK\"=\"VERANSTALTER\".\"VERANSTALTER_ID_PK\") and (\"VORGANG_ID_FK\"='" + SqlText(Loc_String) + "'" + ") order by \"VON\",\"NR\" ASC";
          //ADODSVorgangLeistung
          Datenmodul.Units.Datenmodul.DataModule1.ADODSVorgangLeistung.Active = false;
          // The dataset is closed, gets the new command and is reopened, then DSVorgangLeistungen
          // is bound to it so the grid shows the new rows.
          Datenmodul.Units.Datenmodul.DataModule1.ADODSVorgangLeistung.CommandText = Loc_String_SQL + Loc_String_SQL2 + Loc_String_SQL3;
          Datenmodul.Units.Datenmodul.DataModule1.ADODSVorgangLeistung.Active = true;
          //DSVorgangLeistungen
          Datenmodul.Units.Datenmodul.DataModule1.DSVorgangLeistungen.DataSet = Datenmodul.Units.Datenmodul.DataModule1.ADODSVorgangLeistung;
        }
      }
    }

    /// <summary>
    /// Saves the bank fields for the tour operator in EVeranstalter_ID. An empty bank ID field
    /// means insert, and a filled one means update. Without an operator ID nothing is written, but
    /// the fields are still locked and the grid is reloaded.
    /// </summary>
    public void IVeranstalterBankSpeichernClick(Object Sender) {
      
      string  Loc_String;


      Loc_String = SysUtils.Trim(EVeranstalter_ID.Text);
      string Loc_Bankdaten_ID = SysUtils.Trim(EVeranstalterBank_ID.Text);
      string Loc_Bankdaten_Name = SysUtils.Trim(EVeranstalterBankname.Text);
      string Loc_Bankdaten_BLZ = SysUtils.Trim(EVeranstalterBLZ.Text);
      string Loc_Bankdaten_KONTO_NR = SysUtils.Trim(EVeranstalterKonto_NR.Text);
      string Loc_Bankdaten_BIC = SysUtils.Trim(EVeranstalterBIC.Text);
      string Loc_Bankdaten_IBAN = SysUtils.Trim(EVeranstalterIBAN.Text);

      // Blank inputs get placeholders before writing: the bank name becomes a single space, and
      // BLZ, account number, BIC and IBAN become "0". For example, an empty IBAN is stored as '0'.
      if (String.IsNullOrEmpty(Loc_Bankdaten_Name)) {
        Loc_Bankdaten_Name = " ";
      }
      if (String.IsNullOrEmpty(Loc_Bankdaten_BLZ)) {
        Loc_Bankdaten_BLZ = "0";
      }
      if (String.IsNullOrEmpty(Loc_Bankdaten_KONTO_NR)) {
        Loc_Bankdaten_KONTO_NR = "0";
      }
      if (String.IsNullOrEmpty(Loc_Bankdaten_BIC)) {
        Loc_Bankdaten_BIC = "0";
      }
      if (String.IsNullOrEmpty(Loc_Bankdaten_IBAN)) {
        Loc_Bankdaten_IBAN = "0";
      }

      // These tests use the untrimmed texts, while the values written are trimmed, so an ID field
      // holding only spaces counts as filled here.
      if ((!String.IsNullOrEmpty(EVeranstalter_ID.Text)) && (String.IsNullOrEmpty(EVeranstalterBank_ID.Text))) {
        // ADOQAllgemain
        Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
        // Values are written in column order: operator ID, name, account number, BLZ, BIC, IBAN.
        // The order of the values must match the column list.
        Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Insert into \"VERANSTALTER_BANKDATEN\" (\"VERANSTALTER_ID_FK\",\"BANKNAME\",\"KONTO_NR\",\"BLZ\",\"BIC\",\"IBAN\")");
        Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("VALUES (" + "\'" + SqlText(Loc_String) + "\'" + "," +
                                                                  "\'" + SqlText(Loc_Bankdaten_Name) + "\'" + "," +
                                                                  "\'" + SqlText(Loc_Bankdaten_KONTO_NR) + "\'" + "," +
                                                                  "\'" + SqlText(Loc_Bankdaten_BLZ) + "\'" + "," +
                                                                  "\'" + SqlText(Loc_Bankdaten_BIC) + "\'" + "," +
                                                                  "\'" + SqlText(Loc_Bankdaten_IBAN) + "\'" + ")");
        // ExecSQL runs the insert without opening a result set.
        Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.ExecSQL();



        //ADOQAllgemain
        Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
        Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
        // The new row is the tour operator's bank row with the highest ID, compared as a number.
        // It fills the ID field, so later saves update instead of inserting again.
        Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select Max(Cast(\"VERANSTALTER_BANKDATEN_ID_PK\" as Integer)) from \"VERANSTALTER_BANKDATEN\" where \"VERANSTALTER_ID_FK\"=:VERANSTALTER_ID");
        // This lookup binds the operator ID as a parameter instead of splicing it into the text.
        Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("VERANSTALTER_ID").Value = Loc_String;
        Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;

        //EVeranstalterBank_ID
        EVeranstalterBank_ID.Text = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text);
      }
     
      else {
        if ((!String.IsNullOrEmpty(EVeranstalter_ID.Text)) && (!String.IsNullOrEmpty(EVeranstalterBank_ID.Text))) {
          //ADOQAllgemain
          Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
          // The update finds the row only by the bank ID from the field and leaves the operator
          // link unchanged. The ID is escaped with SqlText, and the closing quote is added before
          // Trim.
          Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Update \"VERANSTALTER_BANKDATEN\" Set \"BANKNAME\"=" + "\'" + SqlText(Loc_Bankdaten_Name) + "\'" + ",\"KONTO_NR\"=" + "\'" + SqlText(Loc_Bankdaten_KONTO_NR) + "\'" + ",\"BLZ\"=" + "\'" + SqlText(Loc_Bankdaten_BLZ) + "\'" +",\"BIC\"=" + "\'" + SqlText(Loc_Bankdaten_BIC) + "\'" +",\"IBAN\"=" + "\'" + SqlText(Loc_Bankdaten_IBAN) + "\'" + "where \"VERANSTALTER_BANKDATEN_ID_PK\"=" + "\'" + SysUtils.Trim(SqlText(EVeranstalterBank_ID.Text) + "\'"));
          Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.ExecSQL();
        }
      }

      // EVeranstalterBankname
      
      EVeranstalterBankname.Enabled = false;
      // After saving, the inputs stay locked until Bearbeiten or Neu unlocks them.
      EVeranstalterKonto_NR.Enabled = false;
      EVeranstalterBLZ.Enabled = false;
      EVeranstalterBIC.Enabled = false;
      EVeranstalterIBAN.Enabled = false;
      //ADODSVeranstalterBank
      Datenmodul.Units.Datenmodul.DataModule1.ADODSVeranstalterBank.Active = false;
      // Reloads the bank grid with every bank row of the same operator ID, including a new or
      // changed one.
      Datenmodul.Units.Datenmodul.DataModule1.ADODSVeranstalterBank.CommandText = "Select \"VERANSTALTER_BANKDATEN_ID_PK\" ,\"KONTO_NR\",\"BLZ\",\"BANKNAME\",\"BIC\",\"IBAN\" from \"VERANSTALTER_BANKDATEN\" where \"VERANSTALTER_ID_FK\"=" + "\'" + SqlText(Loc_String) + "\'";
      Datenmodul.Units.Datenmodul.DataModule1.ADODSVeranstalterBank.Active = true;
    }

    /// <summary>
    /// Unlocks the inputs but keeps EVeranstalterBank_ID, so the next save updates the current row.
    /// </summary>
    public void IVeranstalterBankBearbeitenClick(Object Sender) {
      EVeranstalterBankname.Enabled = true;
      EVeranstalterKonto_NR.Enabled = true;
      EVeranstalterBLZ.Enabled = true;
      EVeranstalterBIC.Enabled = true;
      EVeranstalterIBAN.Enabled = true;
    }

    /// <summary>
    /// Clearing EVeranstalterBank_ID is what makes the next save take the insert path. The other
    /// fields are emptied so no old values are carried into the new row.
    /// </summary>
    public void IVeranstalterBankNeuClick(Object Sender) {
      EVeranstalterBankname.Enabled = true;
      EVeranstalterKonto_NR.Enabled = true;
      EVeranstalterBLZ.Enabled = true;
      EVeranstalterBIC.Enabled = true;
      EVeranstalterIBAN.Enabled = true;
      EVeranstalterBank_ID.Text = "";
      EVeranstalterBankname.Text = "";
      EVeranstalterKonto_NR.Text = "";
      EVeranstalterBLZ.Text = "";
      EVeranstalterBIC.Text = "";
      EVeranstalterIBAN.Text = "";
    }



    #endregion Event Handling Functions
  }
}
