/*
 * Fills the cash-sale page of the main form when it is shown. It marks that page as the active
 * one, disables the entry controls and loads every lookup combo box from the database. It then
 * fills the detail fields: with blank or zero defaults if the cash-sale dataset has no rows,
 * otherwise from the current row of the cash-sale grid and from follow-up queries keyed by that
 * row's ID, document number and selection. Almost all queries run one after another through the
 * single shared query ADOQAllgemain, so each result must be read before the next statement
 * replaces it. Money values are shown as text formatted with two decimals and trimmed.
 */
namespace Hauptformular
{
  using System;
  using System.Windows.Forms;
  using Borland.Delphi;
  using Borland.Vcl;
  using CrystalDecisions.CrystalReports.Engine;


  public partial class TFHauptformular : Borland.Vcl.TForm
  {
    /// <summary>
    /// Handler run when the cash-sale tab is shown; Sender is not read. It works in a fixed order:
    /// flags, control states, lookup lists, default tax label, then either the empty-record
    /// defaults or the load of the selected sale. Later steps overwrite the tax label, account and
    /// payment fields set by earlier ones, so moving a block changes what the user finally sees.
    /// </summary>
    public void TSBarverkaufShow(object Sender)
    {
      // Sets Barverkauf to true and every other flag in this list to false. These are fields of
      // the form, so the values remain after the handler returns.
      Filiale = false;
      Kunde_Detail = false;
      Kunde_AP = false;
      Kunde_Notiz = false;
      Unterkunft = false;
      Termin = false;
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
      Serviceentgelt = false;
      Mitarbeiter_Detail = false;
      Barverkauf = true;
      Barverkauf_Liste = false;
      KontorahmenKategorie = false;
      VorgangAbbrechen = false;
      Abfahrt_Liste = false;
      Abfahrt_Detail = false;
      BankKontoNr = false;
      ParamUStVoll = false;
      ParamUStHalb = false;
      ParamEntgelt100 = false;
      ParamEntgelt25 = false;
      ParamEntgelt5 = false;
      ParamEntgeltSteuerfrei = false;
      ParamUmbuchungskonto = false;
      // Every data entry control of the page starts disabled, and this handler does not enable any
      // of them again.
      EBarDatum.Enabled = false;
      EBarverkauf.Enabled = false;
      EBarDokNr.Enabled = false;
      ComBBarAuswahl.Enabled = false;
      EBarBezeichnung.Enabled = false;
      EBarBetrag.Enabled = false;
      ComBBarZahlungsart.Enabled = false;
      ComBBarMitarbeiter.Enabled = false;
      ComBBarKundeAnrede.Enabled = false;
      ComBBarKundeTitel.Enabled = false;
      EBarKundeName.Enabled = false;
      EBarKundeVorname.Enabled = false;
      EBarKundeStrasse.Enabled = false;
      ComBBarKundeLand.Enabled = false;
      EBarKundePLZ.Enabled = false;
      ComBBarKundeOrt.Enabled = false;
      EBarZahlung.Enabled = false;
      ComBBarKasse.Enabled = false;
      EBarKonto1_1.Enabled = false;
      REBarNotiz.Enabled = false;
      IBarKunde.Enabled = false;
      IBarKonto.Enabled = false;
      ComBbuchZahlungsart.Enabled = false;
      // Pattern used for each lookup below: close the shared query, clear and replace its SQL,
      // then reopen it. Whatever rows were open before are gone after the close.
      Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
      Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
      Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"MWST_VOLL\",\"MWST_HALB\" from \"MWST_SAETZE\" order by \"DATUM\" ASC");
      Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
      // The tax combo is rebuilt from scratch on every show, so showing the page repeatedly does
      // not pile up entries.
      ComBBarSteuer.Items.Clear();
      // First pass: for each MWST_SAETZE row, oldest date first, adds the full and then the
      // reduced rate as output-tax labels "USt. n%". Two rate rows give four USt entries, followed
      // by "USt. 0%". Equal rates in several rows give duplicate entries.
      while (Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Eof == false)
      {
        ComBBarSteuer.Items.Add("USt. " + Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text) + "%");
        ComBBarSteuer.Items.Add("USt. " + Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(1).Text) + "%");
        Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Next();
      }
      //while
      ComBBarSteuer.Items.Add("USt. 0%");
      // Rewinds to the first row so the same result set can be walked again for the input-tax
      // labels without a second query.
      Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.First();;
      // Second pass builds the matching "VSt. n%" labels in the same order, followed by "VSt. 0%".
      // With two rate rows the combo ends with ten items.
      while (Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Eof == false)
      {
        ComBBarSteuer.Items.Add("VSt. " + Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text) + "%");
        ComBBarSteuer.Items.Add("VSt. " + Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(1).Text) + "%");
        Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Next();
      }
      //while
      ComBBarSteuer.Items.Add("VSt. 0%");
      // The default label is the full rate of the oldest rate row, because the query is sorted by
      // DATUM ascending and First() returns to that row.
      Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.First();
      ComBBarSteuer.Text = "USt. " + Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text) + "%";
      int Temppos = 0;
      // Splits the label into rate and kind. Pos is 1-based: for "USt. 7%" it returns 7,
      // Substring(4, 7 - 5) takes " 7", trimmed to "7", and Substring(0, 4) takes "USt.". The
      // split depends on the label starting with a four-character prefix and a space.
      Temppos = Borland.Delphi.Units.System.Pos("%",Borland.Vcl.Units.SysUtils.Trim(ComBBarSteuer.Text));
      EBarSteuerPro.Text = Borland.Vcl.Units.SysUtils.Trim(Borland.Vcl.Units.SysUtils.Trim(ComBBarSteuer.Text).Substring(4 , Temppos - 5));;
      EBarSteuerart.Text = Borland.Vcl.Units.SysUtils.Trim(Borland.Vcl.Units.SysUtils.Trim(ComBBarSteuer.Text).Substring(0 , 4));;
      // Reopens the dataset of all service fees (ID, name, amount, rate, flag), ordered by name.
      // This handler reads none of its rows directly.
      Datenmodul.Units.Datenmodul.DataModule1.ADODSLeistungServiceentgelt.Active = false;
      Datenmodul.Units.Datenmodul.DataModule1.ADODSLeistungServiceentgelt.CommandText = "Select \"LEISTUNG_SERVICEENTGELT_ID_PK\",\"NAME\",\"BETRAG\",\"MWST_SATZ\",\"PRO_BERUECKSICHTIGEN\" from \"LEISTUNG_SERVICEENTGELT\" order by \"NAME\"";
      Datenmodul.Units.Datenmodul.DataModule1.ADODSLeistungServiceentgelt.Active = true;
      Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
      Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
      // Country list of trimmed names in alphabetical order.
      Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"LAND_BZG\" from \"VORGANG_LAND\" order by \"LAND_BZG\"");
      Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
      ComBBarKundeLand.Items.Clear();
      while (Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Eof == false)
      {
        ComBBarKundeLand.Items.Add(Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.FieldByName("LAND_BZG").AsString));
        Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Next();
      }
      //while
      Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
      Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
      // The employee list leaves out users whose MITARBEITER_ANZEIGEN is 'X'.
      Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"USER_NAME\" from \"VERWALTUNG_MITARBEITER\" where \"MITARBEITER_ANZEIGEN\" <> 'X' order By \"USER_NAME\" ASC");
      Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
      ComBBarMitarbeiter.Items.Clear();
      while (Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Eof == false)
      {
        ComBBarMitarbeiter.Items.Add(Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.FieldByName("USER_NAME").AsString));
        Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Next();
      }
      //while
      Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
      Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
      // Cash registers are the banks linked to the current user through MITARBEITER_BANK_RELATION,
      // without banks flagged 'X' in BANK_ANZEIGEN. The parameter is bound by the next line,
      // before the query opens.
      Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"BANKNAME\" from \"BANK\",\"MITARBEITER_BANK_RELATION\" where (\"BANK\".\"BANK_ID_PK\"=\"MITARBEITER_" +
        "BANK_RELATION\".\"BANK_ID_FK\") and (\"MITARBEITER_BANK_RELATION\".\"MITARBEITER_ID_FK\"=:MitarbeiterID)and (\"BANK\"." +
        "\"BANK_ANZEIGEN\" <>\'X\') order by \"BANKNAME\"");
      // User is the form's current employee ID and is assigned as is, without trimming.
      Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("MitarbeiterID").Value = User;
      Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
      ComBBarKasse.Items.Clear();
      while (Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Eof == false)
      {
        ComBBarKasse.Items.Add(Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.FieldByName("BANKNAME").AsString));
        Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Next();
      }
      //while
      Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
      Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
      // The branch name comes from the first field of the first VERWALTUNG_PARAMETER row.
      Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"FILIALE\" from  \"VERWALTUNG_PARAMETER\"");
      Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
      EBarFiliale.Text = Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text;
      Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
      Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
      // Selection list for what is sold. The chosen entry later picks the booking account through
      // VORGANG_BARVERKAUF_AUSWAHL.
      Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"BAR_AUSWAHL\" from \"VORGANG_BARVERKAUF_AUSWAHL\"");
      Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
      ComBBarAuswahl.Items.Clear();
      while (Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Eof == false)
      {
        ComBBarAuswahl.Items.Add(Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.FieldByName("BAR_AUSWAHL").AsString));
        Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Next();
      }
      //while
      Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
      Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
      // Salutations and titles fill their combos with display text only. The ID columns are
      // selected but not kept in the combo.
      Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add(("Select \"KUNDEN_ANREDE_ID_PK\",\"KUNDEN_ANREDE\" from \"KUNDEN_" +
        "ANREDE\""));
      Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
      ComBBarKundeAnrede.Items.Clear();
      while (Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Eof == false)
      {
        ComBBarKundeAnrede.Items.Add(Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.FieldByName("KUNDEN_ANREDE").AsString));
        Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Next();
      }
      //while
      Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
      Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
      Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add(("Select \"KUNDEN_TITEL_ID_PK\",\"KUNDEN_TITEL\" from \"KUNDEN_T" +
        "ITEL\""));
      Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
      ComBBarKundeTitel.Items.Clear();
      while (Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Eof == false)
      {
        ComBBarKundeTitel.Items.Add(Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.FieldByName("KUNDEN_TITEL").AsString));
        Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Next();
      }
      //while
      Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
      Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
      // Two payment-type lists: the sale's payment combo gets types flagged BARVERKAUF, and the
      // booking combo gets those flagged BARVERKAUF_BAR.
      Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"ABKZ\" from \"ZAHLUNGSART\" where \"BARVERKAUF\"=\'X\'");
      Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
      ComBBarZahlungsart.Items.Clear();
      while (Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Eof == false)
      {
        ComBBarZahlungsart.Items.Add(Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.FieldByName("ABKZ").AsString));
        Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Next();
      }
      //while
      Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
      Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
      Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"ABKZ\" from \"ZAHLUNGSART\" where \"BARVERKAUF_BAR\"=\'X\'");
      Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
      ComBbuchZahlungsart.Items.Clear();
      while (Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Eof == false)
      {
        ComBbuchZahlungsart.Items.Add(Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.FieldByName("ABKZ").AsString));
        Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Next();
      }
      //while
      ComBbuchZahlungsart.Text = "Bar";
      // RecordCount is turned into a string and compared with "0". A dataset with no cash sales
      // takes the blank-record branch; any other count loads the row selected in the grid.
      if (Borland.Delphi.Units.System.CompareStr(Borland.Vcl.Units.SysUtils.IntToStr(Datenmodul.Units.Datenmodul.DataModule1.ADODSBarverkauf.RecordCount) , "0") == 0)
      {
        // Both date fields start with today's date as DateToStr formats it.
        EBarDatum.Text = Borland.Vcl.Units.SysUtils.DateToStr(Borland.Vcl.Units.SysUtils.Now());
        EBarverkauf.Text = Borland.Vcl.Units.SysUtils.DateToStr(Borland.Vcl.Units.SysUtils.Now());
        EBarverkauf_ID.Text = "";
        EBarDokNr.Text = "";
        ComBBarAuswahl.Text = "";
        EBarBezeichnung.Text = "";
        EBarServiceentgeltMwSt.Text = "0";
        EBarServiceentgelt.Text = "0,00";
        // Zero amounts go through the same formatting as real ones: "%10.2f" pads to width 10 and
        // Trim drops the leading spaces, so 0 becomes "0,00". The literal "0,00" is parsed by
        // StrToFloat, so these lines take the comma as the decimal separator.
        EBarBetrag.Text = Borland.Vcl.Units.SysUtils.Trim(Borland.Vcl.Units.SysUtils.Format("%10.2f" , new Object[]{Borland.Vcl.Units.SysUtils.StrToFloat("0,00")}));
        ComBBarZahlungsart.Text = "";
        ComBBarMitarbeiter.Text = "";
        EBarKunde_ID.Text = "";
        ComBBarKundeAnrede.Text = "";
        ComBBarKundeTitel.Text = "";
        EBarKundeName.Text = "";
        EBarKundeVorname.Text = "";
        EBarKundeStrasse.Text = "";
        ComBBarKundeLand.Text = "";
        EBarKundePLZ.Text = "";
        ComBBarKundeOrt.Text = "";
        EBarZahlung.Text = Borland.Vcl.Units.SysUtils.Trim(Borland.Vcl.Units.SysUtils.Format("%10.2f" , new Object[]{Borland.Vcl.Units.SysUtils.StrToFloat("0,00")}));
        ComBBarKasse.Text = "";
        EBarKonto1_1.Text = "";
        EBarKonto1_2.Text = "";
        EBarKonto1_3.Text = Borland.Vcl.Units.SysUtils.Trim(Borland.Vcl.Units.SysUtils.Format("%10.2f" , new Object[]{Borland.Vcl.Units.SysUtils.StrToFloat("0,00")}));
        EBarZahlungSaldo.Text = Borland.Vcl.Units.SysUtils.Trim(Borland.Vcl.Units.SysUtils.Format("%10.2f" , new Object[]{Borland.Vcl.Units.SysUtils.StrToFloat("0,00")}));
        EBarRestzahlung.Text = Borland.Vcl.Units.SysUtils.Trim(Borland.Vcl.Units.SysUtils.Format("%10.2f" , new Object[]{Borland.Vcl.Units.SysUtils.StrToFloat("0,00")}));
        REBarNotiz.Text = "";
        // A new blank record always starts as not closed.
        CBBarAbgeschlossen.Checked = false;
      }
      else
      {
        // Customer fields and service-fee totals are cleared first, so nothing from a previously
        // shown sale remains when the lookups below find no customer or no fees.
        EBarKunde_ID.Text = "";
        ComBBarKundeAnrede.Text = "";
        ComBBarKundeTitel.Text = "";
        EBarKundeName.Text = "";
        EBarKundeVorname.Text = "";
        EBarKundeStrasse.Text = "";
        ComBBarKundeLand.Text = "";
        EBarKundePLZ.Text = "";
        ComBBarKundeOrt.Text = "";
        EBarServiceentgeltMwSt.Text = "0";
        EBarServiceentgelt.Text = "0,00";
        CBBarAbgeschlossen.Checked = false;
        // Grid column positions used here and below: 0 sale ID, 1 date, 2 document number, 3
        // selection, 4 description, 5 amount, 8 sale date. Reordering the grid columns changes
        // what lands in each field.
        EBarDatum.Text = Borland.Vcl.Units.SysUtils.Trim(DBGridBarverkaufListe.get_Fields(1).Text);
        EBarverkauf.Text = Borland.Vcl.Units.SysUtils.Trim(DBGridBarverkaufListe.get_Fields(8).Text);
        EBarverkauf_ID.Text = Borland.Vcl.Units.SysUtils.Trim(DBGridBarverkaufListe.get_Fields(0).Text);
        EBarDokNr.Text = Borland.Vcl.Units.SysUtils.Trim(DBGridBarverkaufListe.get_Fields(2).Text);
        ComBBarAuswahl.Text = Borland.Vcl.Units.SysUtils.Trim(DBGridBarverkaufListe.get_Fields(3).Text);
        Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
        Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
        // Resolves the sale's selection to its booking account: number, name, kind (ART) and tax
        // value MWST_PRO. Only accounts not flagged 'X' in KONTO_ANZEIGEN are returned. The two
        // SQL.Add calls become two lines of one statement.
        Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add(("Select \"VORGANG_BARVERKAUF_AUSWAHL\".\"KONTENRAHMEN_ID_FK\",\"BANK_KONTENRAHMEN" +
          "\".\"NAME\",\"BANK_KONTENRAHMEN\".\"ART\",\"BANK_KONTENRAHMEN\".\"MWST_PRO\""));
        Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("from \"VORGANG_BARVERKAUF_AUSWAHL\",\"BANK_KONTENRAHMEN\" Where (\"VORGANG_BARVERKAUF_" +
          "AUSWAHL\".\"KONTENRAHMEN_ID_FK\" = \"BANK_KONTENRAHMEN\".\"KONTO_NR\") and (\"VORGANG_BARV" +
          "ERKAUF_AUSWAHL\".\"BAR_AUSWAHL\"=:BarAuswahl" +
          ") and (\"BANK_KONTENRAHMEN\".\"KONTO_ANZEIGEN\"<> \'X\')");
        // The selection parameter is taken from grid column 3, trimmed, which is the same text
        // just shown in ComBBarAuswahl.
        Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("BarAuswahl").Value = Borland.Vcl.Units.SysUtils.Trim(DBGridBarverkaufListe.get_Fields(3).Text);
        Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
        if (Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.RecordCount != 0)
        {
          // Field order of this result: 0 account number, 1 account name, 2 kind, 3 tax value. The
          // kind goes into CBBarverkaufZahlung, and the tax value is shown in EBarKonto1_3.
          EBarKonto1_1.Text = Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text);
          EBarKonto1_2.Text = Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(1).Text);
          EBarKonto1_3.Text = Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(3).Text);
          CBBarverkaufZahlung.Text = Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(2).Text);
          // Kind "Einnahmen" selects output tax (USt.). Any other kind selects input tax (VSt.).
          if (Borland.Delphi.Units.System.CompareStr(Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(2).Text) , "Einnahmen") ==
            0)
          {
            // MWST_PRO may hold a bare rate (16, 7, 0, 19 or any other without "%"), which gets the
            // prefix and "%" added. Any other value must already be a full label such as "VSt. 7%", which is then split
            // the same way as the default label.
            if (((Borland.Delphi.Units.System.CompareStr(Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(3).Text) , "16") == 0) || (Borland.Delphi.Units.System.CompareStr(Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(3).Text) , "7") == 0)) || (Borland.Delphi.Units.System.CompareStr(Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(3).Text) , "0") == 0) || (Borland.Delphi.Units.System.CompareStr(Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(3).Text) , "19") == 0) || Borland.Delphi.Units.System.Pos("%", Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(3).Text)) == 0)
            {
              // A bare rate such as "19" becomes the label "USt. 19%", with rate "19" and kind
              // "USt.".
              ComBBarSteuer.Text = "USt. " + Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(3).Text) + "%";
              EBarSteuerPro.Text = Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(3).Text);
              EBarSteuerart.Text = "USt.";
            }
            else
            {
              // A full label such as "VSt. 7%" is shown unchanged. Pos gives 7, Substring(4, 2)
              // gives "7" after trimming, and Substring(0, 4) gives "VSt.". Here the kind comes
              // from the stored label, not from the account's ART.
              ComBBarSteuer.Text = Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(3).Text);
              Temppos = Borland.Delphi.Units.System.Pos("%",Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(3).Text));
              EBarSteuerPro.Text = Borland.Vcl.Units.SysUtils.Trim(Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(3).Text).Substring(4 , Temppos - 5));;
              EBarSteuerart.Text = Borland.Vcl.Units.SysUtils.Trim(Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(3).Text).Substring(0 , 4));;
            }
          }
          else
          {
            if (((Borland.Delphi.Units.System.CompareStr(Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(3).Text) , "16") == 0) || (Borland.Delphi.Units.System.CompareStr(Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(3).Text) , "7") == 0)) || (Borland.Delphi.Units.System.CompareStr(Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(3).Text) , "0") == 0) || (Borland.Delphi.Units.System.CompareStr(Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(3).Text) , "19") == 0) || Borland.Delphi.Units.System.Pos("%", Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(3).Text)) == 0)
            {
              // Same rules as the income branch, with "VSt." as the prefix for bare rates.
              ComBBarSteuer.Text = "VSt. " + Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(3).Text) + "%";
              EBarSteuerPro.Text = Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(3).Text);
              EBarSteuerart.Text = "VSt.";
            }
            else
            {
              ComBBarSteuer.Text = Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(3).Text);
              Temppos = Borland.Delphi.Units.System.Pos("%",Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(3).Text));
              EBarSteuerPro.Text = Borland.Vcl.Units.SysUtils.Trim(Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(3).Text).Substring(4 , Temppos - 5));;
              EBarSteuerart.Text = Borland.Vcl.Units.SysUtils.Trim(Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(3).Text).Substring(0 , 4));;
            }
          }
        }
        else
        {
          // No visible account for this selection: the register and account fields are cleared,
          // and the tax label keeps the default set before the branch.
          ComBBarKasse.Text = "";
          EBarKonto1_1.Text = "";
          EBarKonto1_2.Text = "";
          // The account's tax field shows 0,00, the same value as in a blank record.
          EBarKonto1_3.Text = Borland.Vcl.Units.SysUtils.Trim(Borland.Vcl.Units.SysUtils.Format("%10.2f" , new Object[]{Borland.Vcl.Units.SysUtils.StrToFloat("0,00")}));
        }
        EBarBezeichnung.Text = Borland.Vcl.Units.SysUtils.Trim(DBGridBarverkaufListe.get_Fields(4).Text);
        // An empty amount in column 5 counts as 0.
        EBarBetrag.Text = Borland.Vcl.Units.SysUtils.Trim(Borland.Vcl.Units.SysUtils.Format("%10.2f" , new Object[]{Borland.Vcl.Units.SysUtils.StrToFloatDef(Borland.Vcl.Units.SysUtils.Trim(DBGridBarverkaufListe.get_Fields(5).Text), 0)}));
        if (Borland.Delphi.Units.System.CompareStr(Borland.Vcl.Units.SysUtils.Trim(EBarBetrag.Text) , "") == 0)
        {
          EBarBetrag.Text = "0";
        }
        Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
        Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
        // Loads the service fees attached to this sale: fee name, fee ID, charged amount and its
        // tax. The query joins to LEISTUNG_SERVICEENTGELT and filters by the sale ID from grid
        // column 0.
        Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add(("Select \"LEISTUNG_SERVICEENTGELT\".\"NAME\", \"SERVICEENTGELT_ID_FK\", \"ENTGELT\"" +
          ",\"SERVICEENTGELT_MWST\""));
        Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("from \"BARVERKAUF_SERVICE_RELATION\",\"LEISTUNG_SERVICEENTGELT\" Where (\"BARVERKAUF" +
          "_SERVICE_RELATION\".\"SERVICEENTGELT_ID_FK\" = \"LEISTUNG_SERVICEENTGELT\".\"LEISTUNG_" +
          "SERVICEENTGELT_ID_PK\") and (\"BARVERKAUF_ID_FK\"=:BarverkaufID" +
          ")");
        Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("BarverkaufID").Value = Borland.Vcl.Units.SysUtils.Trim(DBGridBarverkaufListe.get_Fields(0).Text);
        Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
        // Totals are kept as strings and converted back and forth on each step. The row count is
        // likewise compared as text.
        string Anzahl = Borland.Vcl.Units.SysUtils.IntToStr(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.RecordCount);
        string Summe = "0";
        string Mwst_Summe = "0";
        string Betrag = "0";
        string Mwst_betrag = "0";
        // The fee list box is emptied before filling, so a sale without fees shows an empty list.
        LBBarServiceentgelt.Clear();
        if (Borland.Delphi.Units.System.CompareStr(Anzahl , "0") != 0)
        {
          while (Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Eof == false)
          {
            // Each fee is listed as "name | ID ° amount".
            LBBarServiceentgelt.Items.Add(Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text) + " | " + Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(1).Text) +
              " ° " + Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(2).Text));
            // A row without an amount adds nothing to either total. Otherwise its amount and tax
            // are normalised to two decimals.
            if (Borland.Delphi.Units.System.CompareStr(Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(2).Text) , "") != 0)
            {
              Betrag = Borland.Vcl.Units.SysUtils.Trim(Borland.Vcl.Units.SysUtils.Format("%8.2f" , new Object[]{Borland.Vcl.Units.SysUtils.StrToFloat(Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(2).Text))}));
              Mwst_betrag = Borland.Vcl.Units.SysUtils.Trim(Borland.Vcl.Units.SysUtils.Format("%8.2f" , new Object[]{Borland.Vcl.Units.SysUtils.StrToFloat(Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(3).Text))}));
            }
            else
            {
              Betrag = "0";
              Mwst_betrag = "0";
            }
            // Running total: both operands are rounded to two decimals through Format and parsed
            // again before adding, and FloatToStr writes the sum back. For example, Summe "0" plus
            // Betrag "12,50" gives "12,5", and a second fee of "3,25" then gives "15,75". The tax
            // total follows the same steps.
            Summe = Borland.Vcl.Units.SysUtils.FloatToStr(Borland.Vcl.Units.SysUtils.StrToFloat(Borland.Vcl.Units.SysUtils.Trim(Borland.Vcl.Units.SysUtils.Format("%8.2f" , new Object[]{Borland.Vcl.Units.SysUtils.StrToFloat(Summe)}))) + Borland.Vcl.Units.SysUtils.StrToFloat(Borland.Vcl.Units.SysUtils.Trim(Borland.Vcl.Units.SysUtils.Format("%8.2f" , new Object[]{Borland.Vcl.Units.SysUtils.StrToFloat(Betrag)}))));
            Mwst_Summe = Borland.Vcl.Units.SysUtils.FloatToStr(Borland.Vcl.Units.SysUtils.StrToFloat(Borland.Vcl.Units.SysUtils.Trim(Borland.Vcl.Units.SysUtils.Format("%8.2f" , new Object[]{Borland.Vcl.Units.SysUtils.StrToFloat(Mwst_Summe)}))) + Borland.Vcl.Units.SysUtils.StrToFloat(Borland.Vcl.Units.SysUtils.Trim(Borland.Vcl.Units.SysUtils.Format("%8.2f" , new Object[]{Borland.Vcl.Units.SysUtils.StrToFloat(Mwst_betrag)}))));
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Next();
          }
          //while
          EBarServiceentgelt.Text = Borland.Vcl.Units.SysUtils.Trim(Borland.Vcl.Units.SysUtils.Format("%8.2f" , new Object[]{Borland.Vcl.Units.SysUtils.StrToFloat(Summe)}));
          EBarServiceentgeltMwSt.Text = Borland.Vcl.Units.SysUtils.Trim(Borland.Vcl.Units.SysUtils.Format("%8.2f" , new Object[]{Borland.Vcl.Units.SysUtils.StrToFloat(Mwst_Summe)}));
        }
        // The unit price is the total amount minus the summed service fees, for example 100,00 −
        // 15,00 = 85,00. With no fees it equals the amount.
        EBarEinzelpreis.Text = Borland.Vcl.Units.SysUtils.Trim(Borland.Vcl.Units.SysUtils.Format("%8.2f" , new Object[]{(Borland.Vcl.Units.SysUtils.StrToFloat(Borland.Vcl.Units.SysUtils.Trim(EBarBetrag.Text)) - Borland.Vcl.Units.SysUtils.StrToFloat(Borland.Vcl.Units.SysUtils.Trim(EBarServiceentgelt.Text)))}));
        Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
        Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
        // Looks up the employee stored on the sale and puts that user's name into the employee
        // combo.
        Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"MITARBEITER_ID_FK\" from \"VORGANG_BARVERKAUF\" where \"BARVERKAUF_" +
          "ID_PK\"=:BarverkaufID");
        Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("BarverkaufID").Value = Borland.Vcl.Units.SysUtils.Trim(DBGridBarverkaufListe.get_Fields(0).Text);
        Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
        string TempMitarbeiterID = Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text);
        if (Borland.Delphi.Units.System.CompareStr(TempMitarbeiterID , "") != 0 || Borland.Delphi.Units.System.CompareStr(TempMitarbeiterID , "0") != 0)
        {
          Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
          Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
          Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"USER_NAME\" from \"VERWALTUNG_MITARBEITER\" where \"MITARBEITER_ID_PK\"=:MitarbeiterID");
          Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("MitarbeiterID").Value = TempMitarbeiterID;
          Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
          ComBBarMitarbeiter.Text = Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text);
        }
        Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
        Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
        // Reads the rest of the sale record in one query: 0 customer ID, 1 payment type ID, 2
        // note, 3 employee ID, 4 and 5 customer names stored on the sale, 6 closed flag.
        Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"KD_ID_FK\",\"ZAHLUNGSART_ID_FK\",\"NOTIZ\",\"MITARBEITER_I" +
          "D_FK\",\"KD_NAME1\",\"KD_NAME2\",\"BARVERKAUF_ABGESCHLOSSEN\" from \"VORGANG_BARVERKAUF\" whe" +
          "re \"BARVERKAUF_ID_PK\"=:BarverkaufID");
        Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("BarverkaufID").Value = Borland.Vcl.Units.SysUtils.Trim(DBGridBarverkaufListe.get_Fields(0).Text);
        Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
        EBarKunde_ID.Text = Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text);
        REBarNotiz.Text = Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(2).Text);
        // The payment type ID and the stored names are copied to locals because the shared query
        // is replaced before they are used.
        string TempZahlungsart = Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(1).Text);
        string TempKDName1 = Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(4).Text);
        string TempKDName2 = Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(5).Text);
        // Only the exact text "X" counts as closed.
        if (Borland.Delphi.Units.System.CompareStr(Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(6).Text) , "X") == 0)
        {
          CBBarAbgeschlossen.Checked = true;
        }
        else
        {
          CBBarAbgeschlossen.Checked = false;
        }
        // Loads the bank statement entries whose POLICE equals the sale's document number, joined
        // to bank and account names. The dataset stays open with this result, and the payment
        // fields are filled only when it has rows.
        Datenmodul.Units.Datenmodul.DataModule1.ADODSBarKasse.Active = false;
        Datenmodul.Units.Datenmodul.DataModule1.ADODSBarKasse.CommandText = "Select \"BETRAG\", \"DATUM\", \"BANK\".\"BANKNAME\",\"BANK_KONTENRAHMEN\".\"NAME\", \"BANK_A" +
          "USZUG\".\"EINNAHME_AUSGABE\" from \"BANK_AUSZUG\", \"BANK\",\"BANK_KONTENRAHMEN\"" +
          "where (\"BANK_AUSZUG\".\"BANK_ID_FK\"= \"BANK\".\"BANK_ID_PK\")" +
          "and (\"BANK_AUSZUG\".\"KONTENRAHMEN_ID_FK\"= \"BANK_KONTENRAHMEN\".\"KONTO_NR\")and (\"POLICE\" =:Police" +
          ")";
        // The document number comes from grid column 2, trimmed.
        Datenmodul.Units.Datenmodul.DataModule1.ADODSBarKasse.Parameters.ParamByName("Police").Value = Borland.Vcl.Units.SysUtils.Trim(DBGridBarverkaufListe.get_Fields(2).Text);
        Datenmodul.Units.Datenmodul.DataModule1.ADODSBarKasse.Active = true;
        if (Borland.Delphi.Units.System.CompareStr(Borland.Vcl.Units.SysUtils.IntToStr(Datenmodul.Units.Datenmodul.DataModule1.ADODSBarKasse.RecordCount) , "0") != 0)
        {
          Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
          Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
          // With at least one statement entry, the stored payments are read: field 0 is ANZAHLUNG
          // and field 1 is RESTZAHLUNG.
          Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select\"ANZAHLUNG\", \"RESTZAHLUNG\" from \"VORGANG_BARVERKAUF\" where " +
            "\"BARVERKAUF_ID_PK\"=:BarverkaufID");
          Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("BarverkaufID").Value = Borland.Vcl.Units.SysUtils.Trim(DBGridBarverkaufListe.get_Fields(0).Text);
          Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
          if (Borland.Delphi.Units.System.CompareStr(Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(1).Text) , "") != 0)
          {
            // Both the remaining-payment field and the payment field are taken from RESTZAHLUNG.
            EBarRestzahlung.Text = Borland.Vcl.Units.SysUtils.Trim(Borland.Vcl.Units.SysUtils.Format("%10.2f" , new Object[]{Borland.Vcl.Units.SysUtils.StrToFloat(Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(1).Text))}));
            EBarZahlung.Text = Borland.Vcl.Units.SysUtils.Trim(Borland.Vcl.Units.SysUtils.Format("%10.2f" , new Object[]{Borland.Vcl.Units.SysUtils.StrToFloat(Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(1).Text))}));
            string TempZahlung = Borland.Vcl.Units.SysUtils.Trim(EBarZahlung.Text);
            //Betrag negativ
            if (TempZahlung.IndexOf("-") != -1)
            {
              // Keeps everything after the first minus sign.
              TempZahlung = TempZahlung.Substring(TempZahlung.IndexOf(Convert.ToChar("-")) + 1);
              CBBarverkaufZahlung.Text = "Ausgaben";
              EBarZahlung.Text = Borland.Vcl.Units.SysUtils.Trim(Borland.Vcl.Units.SysUtils.Format("%8.2f" , new Object[]{Borland.Vcl.Units.SysUtils.StrToFloat(TempZahlung)}));
            }
          }
          else
          {
            EBarRestzahlung.Text = Borland.Vcl.Units.SysUtils.Trim(Borland.Vcl.Units.SysUtils.Format("%10.2f" , new Object[]{Borland.Vcl.Units.SysUtils.StrToFloat("0,00")}));
            EBarZahlung.Text = Borland.Vcl.Units.SysUtils.Trim(Borland.Vcl.Units.SysUtils.Format("%10.2f" , new Object[]{Borland.Vcl.Units.SysUtils.StrToFloat("0,00")}));
          }
          // The balance field shows ANZAHLUNG, or 0,00 when it is empty.
          if (Borland.Delphi.Units.System.CompareStr(Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text) , "") != 0)
          {
            EBarZahlungSaldo.Text = Borland.Vcl.Units.SysUtils.Trim(Borland.Vcl.Units.SysUtils.Format("%10.2f" , new Object[]{Borland.Vcl.Units.SysUtils.StrToFloat(Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text))}));
          }
          else
          {
            EBarZahlungSaldo.Text = Borland.Vcl.Units.SysUtils.Trim(Borland.Vcl.Units.SysUtils.Format("%10.2f" , new Object[]{Borland.Vcl.Units.SysUtils.StrToFloat("0,00")}));
          }
        }
        else
        {
          // With no statement entry for the document number, all three payment fields show 0,00,
          // whatever the sale record holds.
          EBarRestzahlung.Text = Borland.Vcl.Units.SysUtils.Trim(Borland.Vcl.Units.SysUtils.Format("%10.2f" , new Object[]{Borland.Vcl.Units.SysUtils.StrToFloat("0,00")}));
          EBarZahlungSaldo.Text = Borland.Vcl.Units.SysUtils.Trim(Borland.Vcl.Units.SysUtils.Format("%10.2f" , new Object[]{Borland.Vcl.Units.SysUtils.StrToFloat("0,00")}));
          EBarZahlung.Text = Borland.Vcl.Units.SysUtils.Trim(Borland.Vcl.Units.SysUtils.Format("%10.2f" , new Object[]{Borland.Vcl.Units.SysUtils.StrToFloat("0,00")}));
        }
        Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
        Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
        // Turns the stored payment type ID into its abbreviation for the payment combo.
        Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"ABKZ\" from \"ZAHLUNGSART\" where \"ZAHLUNGSART_ID_PK\"=:ZahlungsartID");
        Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("ZahlungsartID").Value = TempZahlungsart;
        Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
        ComBBarZahlungsart.Text = Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text);;
        // With a customer ID, the name, address, salutation, title and country come from KUNDE.
        // The joins are inner joins, so a row is returned only when the customer's ANREDE, TITEL
        // and LAND each match an entry.
        if (Borland.Delphi.Units.System.CompareStr(Borland.Vcl.Units.SysUtils.Trim(EBarKunde_ID.Text) , "") != 0)
        {
          Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
          Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
          Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add(("Select \"NAME1\",\"NAME2\",\"STRASSE\",\"VORGANG_LAND\".\"LAND_BZG\",\"PLZ\"" +
            ",\"ORT\",\"KUNDEN_ANREDE\".\"KUNDEN_ANREDE\",\"KUNDEN_TITEL\".\"KUNDEN_TITEL\""));
          Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add(("From \"KUNDE\",\"KUNDEN_ANREDE\",\"KUNDEN_TITEL\",\"VORGANG_LAND\" where (\"" +
            "KUNDE\".\"ANREDE\"=\"KUNDEN_ANREDE\".\"KUNDEN_ANREDE_ID_PK\")"));
          Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("and (\"KUNDE\".\"TITEL\"=\"KUNDEN_TITEL\".\"KUNDEN_TITEL_ID_PK\") and (\"KUN" +
            "DE\".\"LAND\"=\"VORGANG_LAND\".\"LAND_ID_PK\") and (\"KD_ID_PK\" =:KundeID" +
            ")");
          Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("KundeID").Value = Borland.Vcl.Units.SysUtils.Trim(EBarKunde_ID.Text);
          Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
          // Field order follows the select list: 0 NAME1, 1 NAME2, 2 STRASSE, 3 LAND_BZG, 4 PLZ, 5
          // ORT, 6 salutation, 7 title.
          ComBBarKundeAnrede.Text = Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(6).Text);;
          ComBBarKundeTitel.Text = Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(7).Text);;
          EBarKundeName.Text = Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text);;
          EBarKundeVorname.Text = Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(1).Text);;
          EBarKundeStrasse.Text = Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(2).Text);;
          ComBBarKundeLand.Text = Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(3).Text);;
          EBarKundePLZ.Text = Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(4).Text);;
          ComBBarKundeOrt.Text = Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(5).Text);;
        }
        else
        {
          // Without a customer ID, only the two names stored on the sale are shown. The address
          // fields stay empty from the reset above.
          EBarKundeName.Text = TempKDName1;
          EBarKundeVorname.Text = TempKDName2;
        }
      }
    }
  }
}
