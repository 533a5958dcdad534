/*
 * Handles the main form's double-click, tab-show and data-change events that attach a chosen
 * customer to a booking or a cash sale, open a booking by its number, and copy grid rows into
 * detail edit boxes. The methods talk to each other through boolean fields of the form that record
 * which view or pick mode is current. Handlers read these flags to decide what to do and then
 * reset them, so a flag must already be set when the handler that reads it runs. Database work
 * goes through the shared query ADOQAllgemain on DataModule1, which each step closes, refills with
 * SQL and reopens, so each reuse discards its earlier result. Grid columns are read by position,
 * so reordering a grid's columns changes what lands in each box.
 */
using System;
using Borland.Delphi;
using Borland.Vcl;

namespace Hauptformular
{
  public partial class TFHauptformular : Borland.Vcl.TForm
  {
    /// <summary>
    /// Runs on a double-click in the customer grid and acts on the mode flags. With Vorgang1 set,
    /// the picked customer is assigned to the booking being edited. With BarKunde set, the customer
    /// is assigned to the cash sale. Otherwise the click may only open the customer tab. A customer
    /// whose SPERREN column holds "X" is refused in both assigning modes.
    /// </summary>
    public void DBGrid1DblClick(object Sender)
    {
      // wahr is only the constant true, used in the flag comparisons below.
      bool wahr = true;
      Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
      Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
      // Column 1 of the grid holds the customer key KD_ID_PK; it is trimmed before binding so
      // padding in the grid text does not break the match.
      Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"SPERREN\" from \"KUNDE\" where \"KD_ID_PK\"=:KD_ID_PK");
      Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("KD_ID_PK").Value = Borland.Vcl.Units.SysUtils.Trim(DBGrid1.get_Fields(1).Text);
      Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
      // The block flag is saved in a local string because ADOQAllgemain is reopened with other
      // queries below; the BarKunde branch still tests this saved value after the booking branch
      // has replaced the query result.
      string gesperrt = Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text);
      // Vorgang1 is compared with the boolean parsed from "-1"; this branch assigns the customer
      // to a booking.
      if (Vorgang1 == Borland.Vcl.Units.SysUtils.StrToBool("-1", false))
      {
        // Returning here leaves every mode flag unchanged, so the user stays in the customer list
        // and can pick another customer.
        if (gesperrt == "X")
        {
          Borland.Vcl.Units.Dialogs.ShowMessage("Kunde kann nicht zugeordnet werden! Kunde ist gesperrt!");
          return;
        }
        // The booking gets the untrimmed customer number from column 1, while the queries bind the
        // trimmed value.
        EVorgangKundeNR.Text = DBGrid1.get_Fields(1).Text;
        // Columns 4 and 5 hold the two name parts; when both are blank, the customer is shown by
        // column 16 alone, which DataSource1DataChange puts in EKundeLName3. Example: column 4 "X"
        // and column 5 "Y" give booking text "Y X"; with both blank and column 16 "Z", name 1 and
        // the text are "Z" and name 2 is empty.
        if (string.IsNullOrEmpty(Borland.Vcl.Units.SysUtils.Trim(DBGrid1.get_Fields(4).Text)) && string.IsNullOrEmpty(Borland.Vcl.Units.SysUtils.Trim(DBGrid1.get_Fields(5).Text)))
        {
          EvorgangKD_Name1.Text = DBGrid1.get_Fields(16).Text;
          EVorgangText.Text = Borland.Vcl.Units.SysUtils.Trim(DBGrid1.get_Fields(16).Text);
          EVorgangKD_Name2.Text = "";
        }
        else
        {
          EvorgangKD_Name1.Text = DBGrid1.get_Fields(4).Text;
          EVorgangKD_Name2.Text = DBGrid1.get_Fields(5).Text;
          EVorgangText.Text = Borland.Vcl.Units.SysUtils.Trim(DBGrid1.get_Fields(5).Text) + " " + Borland.Vcl.Units.SysUtils.Trim(DBGrid1.get_Fields(4).Text);
        }
        Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
        Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
        // Seven columns are selected, but only index 2, the private telephone, is read; the
        // indexes follow the order of the select list.
        Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"NAME1\",\"NAME2\",\"TEL_PRIVAT\",\"TEL_FIRMA\",\"FAX\",\"MOBIL\",\"NAME3\" from \"KUNDE\" where \"KD_ID_PK\"=:KD_ID_PK");
        Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("KD_ID_PK").Value = Borland.Vcl.Units.SysUtils.Trim(DBGrid1.get_Fields(1).Text);
        Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
        Hauptformular.Units.Hauptformular.FHauptformular.EVorgangKD_Tel1.Text = Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(2).Text);
        // Clearing Vorgang1 and the customer flags ends pick mode, so a later double-click in the
        // grid no longer reassigns the booking customer; Vorgang marks the booking view as
        // current.
        Vorgang1 = false;
        PKunden.Visible = false;
        Kunde_Detail = false;
        Kunde_Liste = false;
        Kundensuche = false;
        Vorgang = true;
        PVorgangsverwaltung2.Visible = true;
        TSVorgang.Show();
        // The search combo is rebuilt with the booking search fields and defaults to name search,
        // and focus moves to the travel type box as the next entry.
        ComBSuche.Items.Clear();
        ComBSuche.Items.Add("NAME, VORNAME");
        ComBSuche.Items.Add("VORGANGS-NR");
        ComBSuche.Items.Add("RECHNUNGSNUMMER");
        ComBSuche.Items.Add("REISEDATUM");
        ComBSuche.Items.Add("REISETEILNEHMER");
        ComBSuche.Items.Add("VERANSTALTER");
        ComBSuche.Items.Add("BETRAG");
        ComBSuche.Items.Add("BUCHUNGS-NR Veranstalter");
        ComBSuche.Items.Add("TICKET-NR");
        ComBSuche.Items.Add("FILEKEY");
        ComBSuche.Text = "NAME, VORNAME";
        ESuchen.Text = "";
        EVorgangReisetyp.SetFocus();
      }
      // Cash-sale assignment. It tests the block flag saved before the booking branch, so the
      // result stays correct even after that branch has reopened ADOQAllgemain.
      if (BarKunde == wahr)
      {
        if (gesperrt == "X")
        {
          Borland.Vcl.Units.Dialogs.ShowMessage("Kunde kann nicht zugeordnet werden! Kunde ist gesperrt!");
          return;
        }
        // Grid column 1 is the ID and columns 3 to 9 are salutation, name, first name, street,
        // country, postcode and town; column 2 is the block flag, as the booking branch above and
        // DataSource1DataChange read the grid.
        EBarKunde_ID.Text = DBGrid1.get_Fields(1).Text;
        ComBBarKundeAnrede.Text = DBGrid1.get_Fields(3).Text;
        EBarKundeName.Text = DBGrid1.get_Fields(4).Text;
        EBarKundeVorname.Text = DBGrid1.get_Fields(5).Text;
        EBarKundeStrasse.Text = DBGrid1.get_Fields(6).Text;
        ComBBarKundeLand.Text = DBGrid1.get_Fields(7).Text;
        EBarKundePLZ.Text = DBGrid1.get_Fields(8).Text;
        ComBBarKundeOrt.Text = DBGrid1.get_Fields(9).Text;
        // Joins KUNDE to KUNDEN_TITEL on the title key for the chosen customer.
        Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
        Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
        Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"KUNDEN_TITEL\".\"KUNDEN_TITEL\" from \"KUNDE\", \"KUNDEN_TITEL\" Where (\"KUNDE\".\"TITEL\" = \"KUNDEN_TITEL\".\"KUNDEN_TITEL_ID_PK\") and (\"KD_ID_PK\"=:KD_ID_PK)");
        Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("KD_ID_PK").Value = Borland.Vcl.Units.SysUtils.Trim(DBGrid1.get_Fields(1).Text);
        Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
        Kunde_Detail = false;
        Kunde_Liste = false;
        Kundensuche = false;
        // Barverkauf marks the cash-sale panel as current, and clearing BarKunde ends pick mode;
        // the search combo then offers cash-sale fields, with customer name as the default.
        Barverkauf = true;
        PKunden.Visible = false;
        BarKunde = false;
        PBarverkauf.Visible = true;
        ComBSuche.Items.Clear();
        ComBSuche.Items.Add("REISEDATUM");
        ComBSuche.Items.Add("DATUM");
        ComBSuche.Items.Add("KUNDENNAME");
        ComBSuche.Items.Add("KUNDENNAME Barv.");
        ComBSuche.Items.Add("PREIS");
        ComBSuche.Items.Add("DOKUMENTENNUMMER");
        ComBSuche.Items.Add("AUSWAHL");
        ComBSuche.Text = "KUNDENNAME";
      }
      // Both assigning branches clear Kunde_Liste, so the customer tab opens only when neither
      // assignment ran, that is, on a plain double-click in the customer list.
      if (Kunde_Liste == wahr && Vorgang1 != wahr && BarKunde != wahr)
      {
        TSKunde.Show();
      }
    }
    
    /// <summary>
    /// Hands the travel type grid's double-click to the travel type manager in "Zuordnen" mode; the
    /// mode sits in a local because it is passed by ref and the callee may change it.
    /// </summary>
    public void DBGridReisetypDblClick(object Sender)
    {
      string modus = "Zuordnen";
      VerwaltungMerkmaleReisetypen.Units.VerwaltungMerkmaleReisetypen.VerwaltungMerkmalReisetyp.VerwaltungReisetypZuordnen(ref modus);
    }
    
    /// <summary>
    /// Same pattern as the travel type grid, for destinations, with its own local mode string.
    /// </summary>
    public void DBGridReisezielDblClick(object Sender)
    {
      string modus = "Zuordnen";
      VerwaltungReiseziele.Units.VerwaltungReiseziele.VerwaltungReiseziel.VerwaltungReisezielZuordnen(ref modus);
    }
    
    /// <summary>
    /// Works out which booking to show from the flag of the view the user came from. It checks the
    /// flags in a fixed order (booking list, travellers, service list, booking service, departure
    /// list, departure detail) and takes the first one that is set. From the list, the number is
    /// grid column 1; from the other views, it is the label caption after its first colon. It then
    /// resets the view flags and loads the booking.
    /// </summary>
    public void TSVorgangShow(object Sender)
    {
      bool wahr = true;
      string vorgangNr = default(string);
      if (Vorgang_Liste == wahr)
      {
        vorgangNr = Borland.Vcl.Units.SysUtils.Trim(DBGridVorgaenge_Liste.get_Fields(1).Text);
      }
      else
      {
        if (VorgangReisende == wahr)
        {
          vorgangNr = Borland.Vcl.Units.SysUtils.Trim(LVorgang.Caption);
          // IndexOf finds the first colon, so caption "Vorgang: 1234" yields "1234". Without a
          // colon IndexOf returns -1, so Substring(0) keeps the whole trimmed caption.
          vorgangNr = Borland.Vcl.Units.SysUtils.Trim(vorgangNr.Substring(vorgangNr.IndexOf(':') + 1));
        }
        else
        {
          if (Leistung_Liste == wahr)
          {
            vorgangNr = Borland.Vcl.Units.SysUtils.Trim(LVorgang2.Caption);
            vorgangNr = Borland.Vcl.Units.SysUtils.Trim(vorgangNr.Substring(vorgangNr.IndexOf(':') + 1));
          }
          else
          {
            if (Vorgang_Leistung == wahr)
            {
              vorgangNr = Borland.Vcl.Units.SysUtils.Trim(LVorgang3.Caption);
              vorgangNr = Borland.Vcl.Units.SysUtils.Trim(vorgangNr.Substring(vorgangNr.IndexOf(':') + 1));
            }
            else
            {
              if (Abfahrt_Liste == wahr)
              {
                vorgangNr = Borland.Vcl.Units.SysUtils.Trim(LVorgang4.Caption);
                vorgangNr = Borland.Vcl.Units.SysUtils.Trim(vorgangNr.Substring(vorgangNr.IndexOf(':') + 1));
              }
              else
              {
                if (Abfahrt_Detail == wahr)
                {
                  vorgangNr = Borland.Vcl.Units.SysUtils.Trim(LVorgang5.Caption);
                  vorgangNr = Borland.Vcl.Units.SysUtils.Trim(vorgangNr.Substring(vorgangNr.IndexOf(':') + 1));
                }
              }
            }
          }
        }
      }
      // The flags are reset only after the source was read above, because those reads depend on
      // them; in this list only Vorgang and VorgangSuchenDetail end up true.
      Filiale = false;
      Kunde_Detail = false;
      Kunde_AP = false;
      Kunde_Notiz = false;
      Unterkunft = false;
      Termin = false;
      Vorgang = true;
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
      Barverkauf = false;
      Serviceentgelt = false;
      Mitarbeiter_Detail = false;
      KontorahmenKategorie = false;
      Barverkauf_Liste = false;
      VorgangAbbrechen = false;
      Abfahrt_Liste = false;
      Abfahrt_Detail = false;
      ParamUStVoll = false;
      ParamUStHalb = false;
      ParamEntgelt100 = false;
      ParamEntgelt25 = false;
      ParamEntgelt5 = false;
      ParamEntgeltSteuerfrei = false;
      ParamUmbuchungskonto = false;
      VorgangSuchen = false;
      Kundensuche = false;
      KundeAPSuche = false;
      Leistung_Suchen = false;
      VeranstalterSuchen = false;
      VeranstalterAPSuchen = false;
      LeistungsartSuchen = false;
      ReisezielSuchen = false;
      UnterkunftSuchen = false;
      FilialeSuchen = false;
      TerminSuchen = false;
      BarverkaufSuchen = false;
      BankSuchen = false;
      KontenrahmenSuchen = false;
      AuszugSuchen = false;
      VorgangReisendeSuchen = false;
      VorgangSuchenDetail = true;
      UnterkunftVerwaltungSuchen = false;
      // The archive radio group starts at its first item, and search is limited to the booking
      // number.
      Hauptformular.Units.Hauptformular.FHauptformular.RGVorgangArchiv.Visible = true;
      Hauptformular.Units.Hauptformular.FHauptformular.RGVorgangArchiv.ItemIndex = 0;
      ComBSuche.Items.Clear();
      ComBSuche.Items.Add("VORGANGS-NR");
      ComBSuche.Text = "VORGANGS-NR";
      ESuchen.Text = "";
      EVorgangText.Text = "";
      VorgangKundeDetails = false;
      // When no source flag was set, the number is empty, so the tab shows without loading
      // anything and the boxes keep their enabled state.
      if (!string.IsNullOrEmpty(vorgangNr))
      {
        // Unless VorgangBearbeiten is set, the booking fields are disabled, so an opened booking
        // is shown read-only.
        if (VorgangBearbeiten != wahr)
        {
          EVorgangDatum.Enabled = false;
          EVorgangReisetyp.Enabled = false;
          EVorgangVom.Enabled = false;
          EVorgangBis.Enabled = false;
          EVorgangDauer.Enabled = false;
          EVorgangPersonen.Enabled = false;
          EVorgang_Ab1.Enabled = false;
          EVorgang_Ab2.Enabled = false;
          EVorgang_Reiseziel1.Enabled = false;
          EVorgang_Reiseziel2.Enabled = false;
          ComBVorgang_Status.Enabled = false;
          EUnterlage_Eingang.Enabled = false;
          EUnterlageAusgang.Enabled = false;
          ComBVorgangMitarbeiter.Enabled = false;
          ComBVorgangBuchungsart.Enabled = false;
          CBVorgangUmsatz.Enabled = false;
          REVorgangNotiz.Enabled = false;
          EVorgangKundeNR.Enabled = false;
          EVorgangZahlung.Enabled = false;
          ComBVorgangZahlung.Enabled = false;
          ComBVorgangBank.Enabled = false;
          ComBVorgangZahlungsart.Enabled = false;
          EVorgangText.Enabled = false;
          EVorgangAnzahlung.Enabled = false;
        }
        string modus = "nicht Suchen";
        // vorgangNr is passed by ref; when the callee returns it empty, the code below resets the
        // form to a blank booking.
        VorgangHauptmodul.Units.VorgangHauptmodul.Vorgang_Hauptmodul.VorgangAnzeigen(ref vorgangNr, ref modus);
        if (string.IsNullOrEmpty(vorgangNr))
        {
          ComBVorgang_Status.Text = "";
          CBVorgangUmsatz.Checked = true;
          // A blank booking dates its booking, start and end date to today.
          EVorgangDatum.Text = Borland.Vcl.Units.SysUtils.DateToStr(Borland.Vcl.Units.SysUtils.Now());
          EVorgangVom.Text = Borland.Vcl.Units.SysUtils.DateToStr(Borland.Vcl.Units.SysUtils.Now());
          EVorgangBis.Text = Borland.Vcl.Units.SysUtils.DateToStr(Borland.Vcl.Units.SysUtils.Now());
          EUnterlage_Eingang.Text = "";
          EUnterlageAusgang.Text = "";
          EVorgang_Ab1.Text = "";
          EVorgang_Ab2.Text = "";
          EVorgang_Ab_ID.Text = "";
          EVorgang_Reiseziel1.Text = "";
          EVorgang_Reiseziel2.Text = "";
          EVorgang_Reiseziel_ID.Text = "";
          EVorgangReisetyp.Text = "";
          EVorgang_Reisetyp_ID.Text = "";
          EVorgangBuchungsNR.Text = "";
          EVorgangRechnungsNR.Text = "";
          EVorgang_LF_NR.Text = "";
          EVorgangKundeNR.Text = "";
          EVorgangDauer.Text = "";
          EVorgangPersonen.Text = "";
          EVorgangTermin.Text = "";
          REVorgangNotiz.Text = "";
          ComBVorgangMitarbeiter.Text = "";
          EvorgangKD_Name1.Text = "";
          EVorgangKD_Name2.Text = "";
          // Format "%10.2f" pads the zero amount to ten characters with two decimals, and Trim
          // strips the leading spaces before the text goes into the box.
          EBuchungReisepreis.Text = Borland.Vcl.Units.SysUtils.Trim(Borland.Vcl.Units.SysUtils.Format("%10.2f", new Object[1] { Borland.Vcl.Units.SysUtils.StrToFloat("0,00") }));
          EBuchungDavonInkasso.Text = Borland.Vcl.Units.SysUtils.Trim(Borland.Vcl.Units.SysUtils.Format("%10.2f", new Object[1] { Borland.Vcl.Units.SysUtils.StrToFloat("0,00") }));
          EBuchungZahlungReisebuero.Text = Borland.Vcl.Units.SysUtils.Trim(Borland.Vcl.Units.SysUtils.Format("%10.2f", new Object[1] { Borland.Vcl.Units.SysUtils.StrToFloat("0,00") }));
          EBuchungZahlungErhalten.Text = Borland.Vcl.Units.SysUtils.Trim(Borland.Vcl.Units.SysUtils.Format("%10.2f", new Object[1] { Borland.Vcl.Units.SysUtils.StrToFloat("0,00") }));
          EBuchungRestzahlung.Text = Borland.Vcl.Units.SysUtils.Trim(Borland.Vcl.Units.SysUtils.Format("%10.2f", new Object[1] { Borland.Vcl.Units.SysUtils.StrToFloat("0,00") }));
          EVorgangZahlung.Text = "";
          ComBVorgangZahlung.Text = "";
          ComBVorgangZahlungsart.Text = "";
          Datenmodul.Units.Datenmodul.DataModule1.ADODSVorgangBank.Active = false;
          // Reopens the bank-entry dataset for rows whose VORGANG_ID_FK is '0', joined to BANK for
          // the bank name, so entries of a previously shown booking no longer appear.
          Datenmodul.Units.Datenmodul.DataModule1.ADODSVorgangBank.CommandText = "Select \"AUSZUG_ID_PK\", \"BANK\".\"BANKNAME\", \"BANK_AUSZUG\".\"KONTENRAHMEN_ID_FK\", \"DATUM\", \"EINNAHME_AUSGABE\",\"TEXT\", \"BETRAG\" from \"BANK_AUSZUG\",\"BANK\" where (\"BANK_AUSZUG\".\"BANK_ID_FK\"=\"BANK\".\"BANK_ID_PK\") and (\"VORGANG_ID_FK\"='0')";
          Datenmodul.Units.Datenmodul.DataModule1.ADODSVorgangBank.Active = true;
        }
      }
    }
    
    /// <summary>
    /// Runs when the current row of the customer dataset changes and copies that row into the
    /// summary boxes beside the list.
    /// </summary>
    public void DataSource1DataChange(object Sender, Borland.Vcl.TField Field)
    {
      // If the detail panel is hidden, it is shown and the booking panel is hidden; if it is
      // already visible, PKundeVorgang is left as it is.
      if (PKundendetail.Visible == false)
      {
        PKundendetail.Visible = true;
        PKundeVorgang.Visible = false;
      }
      // RecordCount is turned into a string and compared with "0", so an empty result clears the
      // boxes instead of reading an empty grid row.
      string anzahl = Borland.Vcl.Units.SysUtils.IntToStr(ADODataSet1.RecordCount);
      if (anzahl != "0")
      {
        // Columns are read by position: 4, 5 and 16 for the names, and 10 to 15 for the contact
        // boxes.
        EKundeLName1.Text = Borland.Vcl.Units.SysUtils.Trim(DBGrid1.get_Fields(4).Text);
        EKundeLName2.Text = Borland.Vcl.Units.SysUtils.Trim(DBGrid1.get_Fields(5).Text);
        EKundeLName3.Text = Borland.Vcl.Units.SysUtils.Trim(DBGrid1.get_Fields(16).Text);
        EKundeLTelPrivat.Text = Borland.Vcl.Units.SysUtils.Trim(DBGrid1.get_Fields(10).Text);
        EKundeLTelFirma.Text = Borland.Vcl.Units.SysUtils.Trim(DBGrid1.get_Fields(11).Text);
        EKundeLFax.Text = Borland.Vcl.Units.SysUtils.Trim(DBGrid1.get_Fields(12).Text);
        EKundeLMobil.Text = Borland.Vcl.Units.SysUtils.Trim(DBGrid1.get_Fields(13).Text);
        EKundeLEmail.Text = Borland.Vcl.Units.SysUtils.Trim(DBGrid1.get_Fields(14).Text);
        EKundeLInternet.Text = Borland.Vcl.Units.SysUtils.Trim(DBGrid1.get_Fields(15).Text);
      }
      else
      {
        EKundeLName1.Text = "";
        EKundeLName2.Text = "";
        EKundeLName3.Text = "";
        EKundeLTelPrivat.Text = "";
        EKundeLTelFirma.Text = "";
        EKundeLFax.Text = "";
        EKundeLMobil.Text = "";
        EKundeLEmail.Text = "";
        EKundeLInternet.Text = "";
      }
    }
    
    /// <summary>
    /// Runs when the contact-person dataset row changes. It records the current customer number. It
    /// then fills the contact boxes from the selected contact, or, when the customer has no
    /// contacts, pre-fills them from the customer's own fields for a new entry.
    /// </summary>
    public void DataSource4DataChange(object Sender, Borland.Vcl.TField Field)
    {
      bool wahr = true;
      // The number in EKundeNummer wins. Only when it is blank are the number and KD_LFNR taken
      // from grid columns 1 and 0; otherwise KD_LFNR keeps its previous value.
      KdNummer = Borland.Vcl.Units.SysUtils.Trim(EKundeNummer.Text);
      if (string.IsNullOrEmpty(KdNummer))
      {
        KdNummer = DBGrid1.get_Fields(1).Text;
        KD_LFNR = DBGrid1.get_Fields(0).Text;
      }
      // RecordCount is read before the Active check; when the dataset is closed, none of the boxes
      // change.
      int anzahl = ADODataSet4.RecordCount;
      if (ADODataSet4.Active == wahr)
      {
        if (anzahl != 0)
        {
          EAP_LF_NR.Text = Borland.Vcl.Units.SysUtils.Trim(DBGridAnsprechpartner.get_Fields(0).Text);
          EAP_ID.Text = Borland.Vcl.Units.SysUtils.Trim(DBGridAnsprechpartner.get_Fields(1).Text);
          ComBAnsprechpartnerAnrede.Text = Borland.Vcl.Units.SysUtils.Trim(DBGridAnsprechpartner.get_Fields(2).Text);
          EAnsprechpartnerName.Text = Borland.Vcl.Units.SysUtils.Trim(DBGridAnsprechpartner.get_Fields(3).Text);
          EAnsprechpartnerVorname.Text = Borland.Vcl.Units.SysUtils.Trim(DBGridAnsprechpartner.get_Fields(4).Text);
          EAnsprechpartnerStrasse.Text = Borland.Vcl.Units.SysUtils.Trim(DBGridAnsprechpartner.get_Fields(5).Text);
          ComBKundeAPLand.Text = Borland.Vcl.Units.SysUtils.Trim(DBGridAnsprechpartner.get_Fields(6).Text);
          EAnsprechpartnerPLZ.Text = Borland.Vcl.Units.SysUtils.Trim(DBGridAnsprechpartner.get_Fields(7).Text);
          ComBAnsprechpartnerOrt.Text = Borland.Vcl.Units.SysUtils.Trim(DBGridAnsprechpartner.get_Fields(8).Text);
          ComBAnsprechpartnerTitel.Text = Borland.Vcl.Units.SysUtils.Trim(DBGridAnsprechpartner.get_Fields(9).Text);
          EAnsprechpartnerGeb_Datum.Text = Borland.Vcl.Units.SysUtils.Trim(DBGridAnsprechpartner.get_Fields(10).Text);
          EAnsprechpartnerGeburtsort.Text = Borland.Vcl.Units.SysUtils.Trim(DBGridAnsprechpartner.get_Fields(11).Text);
          EAnsprechpartnerTelefonPrivat.Text = Borland.Vcl.Units.SysUtils.Trim(DBGridAnsprechpartner.get_Fields(12).Text);
          EAnsprechpartnerTelefonFirma.Text = Borland.Vcl.Units.SysUtils.Trim(DBGridAnsprechpartner.get_Fields(13).Text);
          EAnsprechpartnerTelefax.Text = Borland.Vcl.Units.SysUtils.Trim(DBGridAnsprechpartner.get_Fields(14).Text);
          EAnsprechpartnerMobil.Text = Borland.Vcl.Units.SysUtils.Trim(DBGridAnsprechpartner.get_Fields(15).Text);
          EAnsprechpartnerEmail.Text = Borland.Vcl.Units.SysUtils.Trim(DBGridAnsprechpartner.get_Fields(16).Text);
          EAnsprechpartnerInternet.Text = Borland.Vcl.Units.SysUtils.Trim(DBGridAnsprechpartner.get_Fields(17).Text);
          EAnsprechpartnerReisepassNr.Text = Borland.Vcl.Units.SysUtils.Trim(DBGridAnsprechpartner.get_Fields(18).Text);
          EAnsprechpartnerAusstellungsort.Text = Borland.Vcl.Units.SysUtils.Trim(DBGridAnsprechpartner.get_Fields(19).Text);
          // A blank date in column 20 is replaced by today's date.
          if (!string.IsNullOrEmpty(Borland.Vcl.Units.SysUtils.Trim(DBGridAnsprechpartner.get_Fields(20).Text)))
          {
            EAnsprechpartnerDatum.Text = Borland.Vcl.Units.SysUtils.Trim(DBGridAnsprechpartner.get_Fields(20).Text);
          }
          else
          {
            EAnsprechpartnerDatum.Text = Borland.Vcl.Units.SysUtils.DateToStr(Borland.Vcl.Units.SysUtils.Now());
          }
          // Column 22 is the note, column 21 the flag for CBAdresse_Verwenden and column 23 the
          // flag for CBKunde_AP_Sperren. Each box is ticked only for an exact "X" after trimming,
          // and unticked for anything else, including empty.
          REAnsprechpartnerDetailNotiz.Text = Borland.Vcl.Units.SysUtils.Trim(DBGridAnsprechpartner.get_Fields(22).Text);
          if (Borland.Vcl.Units.SysUtils.Trim(DBGridAnsprechpartner.get_Fields(21).Text) == "X")
          {
            CBAdresse_Verwenden.Checked = true;
          }
          else
          {
            CBAdresse_Verwenden.Checked = false;
          }
          if (Borland.Vcl.Units.SysUtils.Trim(DBGridAnsprechpartner.get_Fields(23).Text) == "X")
          {
            CBKunde_AP_Sperren.Checked = true;
          }
          else
          {
            CBKunde_AP_Sperren.Checked = false;
          }
        }
        else
        {
          // With no contact persons, the ids are cleared and the name, street, postcode, town,
          // country, web, email and private phone are copied from the customer boxes, so a first
          // contact starts out as the customer.
          EAP_ID.Text = "";
          EAP_LF_NR.Text = "";
          EAnsprechpartnerName.Text = Borland.Vcl.Units.SysUtils.Trim(EKundeName1.Text);
          EAnsprechpartnerVorname.Text = "";
          ComBAnsprechpartnerAnrede.Text = "";
          EAnsprechpartnerStrasse.Text = Borland.Vcl.Units.SysUtils.Trim(EKundeStrasse.Text);
          EAnsprechpartnerPLZ.Text = Borland.Vcl.Units.SysUtils.Trim(EKundePlz.Text);
          ComBAnsprechpartnerOrt.Text = Borland.Vcl.Units.SysUtils.Trim(ComBKundeOrt.Text);
          EAnsprechpartnerGeb_Datum.Text = "";
          EAnsprechpartnerGeburtsort.Text = "";
          EAnsprechpartnerReisepassNr.Text = "";
          EAnsprechpartnerAusstellungsort.Text = "";
          EAnsprechpartnerInternet.Text = Borland.Vcl.Units.SysUtils.Trim(EKundeInternet.Text);
          EAnsprechpartnerEmail.Text = Borland.Vcl.Units.SysUtils.Trim(EKundeEmail.Text);
          EAnsprechpartnerTelefonPrivat.Text = Borland.Vcl.Units.SysUtils.Trim(EKundeTelefonPrivat.Text);
          EAnsprechpartnerTelefonFirma.Text = "";
          EAnsprechpartnerTelefax.Text = "";
          EAnsprechpartnerMobil.Text = "";
          REAnsprechpartnerDetailNotiz.Text = "";
          ComBAnsprechpartnerTitel.Text = "";
          ComBAnsprechpartnerAnrede.Text = "";
          ComBKundeAPLand.Text = Borland.Vcl.Units.SysUtils.Trim(ComBKundeLand.Text);
          CBAdresse_Verwenden.Checked = false;
          CBKunde_AP_Sperren.Checked = false;
          EAnsprechpartnerGeb_Datum.Text = "";
        }
      }
    }
    
    /// <summary>
    /// Adds the attribute typed into Edit2 as a new KUNDEN_MERKMAL row, then reloads ADODataSet16
    /// and empties Edit2. Empty input skips the insert but still reloads and clears. The code does
    /// not check whether an equal attribute already exists.
    /// </summary>
    public void BitBtnKundenKundentypAnlegenClick(object Sender)
    {
      if (!string.IsNullOrEmpty(Edit2.Text))
      {
        Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
        Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Insert into \"KUNDEN_MERKMAL\" (\"KUNDEN_MERKMAL\")");
        Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("VALUES (:KUNDEN_MERKMAL)");
        Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("KUNDEN_MERKMAL").Value = Edit2.Text;
        Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.ExecSQL();
      }
      // The reload runs even when nothing was inserted, so after each click the list shows the
      // table as it currently stands.
      ADODataSet16.Active = false;
      ADODataSet16.CommandText = "Select \"KUNDEN_MERKMAL_ID_PK\",\"KUNDEN_MERKMAL\" from \"KUNDEN_MERKMAL\"";
      ADODataSet16.Active = true;
      Edit2.Text = "";
    }
  }
}
