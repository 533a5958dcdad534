/*
 * Handles the main form's delete command. It checks the view flags in turn, asks for confirmation
 * where a dialog is shown, and then removes a destination, a service type, an organiser's
 * commission or contact person, a bank statement booking or a service line of a process. Some
 * deletions are handed to other modules. Others run as parameterized SQL on the shared
 * ADOQAllgemain query of DataModule1, after which the matching dataset is closed, its command text
 * rebuilt, and reopened so the grids show the remaining rows. The flag blocks are separate tests,
 * so more than one can run, but answering No in any dialog ends the method and skips all later
 * blocks. Deleting a service also recomputes the process amounts and the customer's turnover, then
 * resets the form to the service list of the process.
 */
using System;
using System.Windows.Forms;
using Borland.Vcl;
using Borland.Vcl.Units;

namespace Hauptformular
{
    public partial class TFHauptformular
    {
/// <summary>
/// Dispatches the delete command by the form's view flags. Blocks without a dialog (customer
/// detail, accommodation) act at once when their flag is set, and execution then falls through to
/// the next flag test.
/// </summary>
public void ILoeschenClick(System.Object Sender)
{
// Holds the process id cut from the process caption. It is used to check the closed marker and,
// after the deletion, to reload the service grid.
string WVorgang_Id = string.Empty;
string WVeranstalter_Id = string.Empty;
// Passed by ref to the management modules. Each block that calls one sets it to the same text
// first.
string sLoeschen = string.Empty;
DialogResult Loeschen;

// Destination detail view. The deletion itself happens in VerwaltungReisezielLoeschen; this block
// only asks first and passes the command string.
if (this.ReisezielDetail == true)
{

  Loeschen = MessageBox.Show(@"Reiseziel wirklich löschen?", @"Programm ohne Namen", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
  if (Loeschen == DialogResult.Yes)
  {
    sLoeschen = @"Löschen";
    VerwaltungReiseziele.Units.VerwaltungReiseziele.VerwaltungReiseziel.VerwaltungReisezielLoeschen(ref sLoeschen);
  }
  else
  {
    return;
  }
}

// Service-type detail view, handled like the destination block but through
// VerwaltungLeistungsartLoeschen.
if (this.LeistungsartDetail == true)
{
  sLoeschen = @"Löschen";

  Loeschen = MessageBox.Show(@"Leistungsart wirklich löschen?", @"Programm ohne Namen", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
  if (Loeschen == DialogResult.Yes)
  {
    VerwaltungLeistungsarten.Units.VerwaltungLeistungsarten.VerwaltungLeistungsart.VerwaltungLeistungsartLoeschen(ref sLoeschen);
  }
  else
  {
    return;
  }
}

// Organiser commission view: deletes one commission row by its key and reloads the commissions of
// the organiser.
if (this.Veranstalter_Prov == true)
{

  Loeschen = MessageBox.Show(@"Provision wirklich löschen?", @"Programm ohne Namen", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
  if (Loeschen == DialogResult.Yes)
  {

    // The organiser id comes from column 1 of the organiser grid and the commission id from the
    // edit field, both trimmed.
    WVeranstalter_Id = SysUtils.Trim(this.DBGridListeVeranstalter.get_Fields(1).Text);
    string WVeranstalter_Provision_Id = SysUtils.Trim(this.EVeranstalterProvision_ID.Text);

    // With an empty commission id nothing is deleted, but the edits are still locked and the list
    // is still reloaded below.
    if (SysUtils.Trim(this.EVeranstalterProvision_ID.Text).CompareTo("") != 0)
    {
      // ADOQAllgemain is shared by every block here, so its SQL is cleared before each new
      // statement and no text from an earlier use remains.
      TADOQuery VeranstalterProvLoeschen = Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain;
      TStrings ProvisionSQL = VeranstalterProvLoeschen.SQL;
      ProvisionSQL.Clear();
      ProvisionSQL.Add(@"Delete from ""VERANSTALTER_PROVISION"" where ""VERANSTALTER_PROVISION_ID_PK""=:VERANSTALTER_PROVISION_ID");
      // The id goes in as a parameter value and is not spliced into the SQL text.
      VeranstalterProvLoeschen.Parameters.ParamByName("VERANSTALTER_PROVISION_ID").Value = WVeranstalter_Provision_Id;
      VeranstalterProvLoeschen.ExecSQL();
    }

    this.EVeranstalterProvisionProvision.Enabled = false;
    this.EVeranstalterProvisionUmsatz.Enabled = false;

    // The dataset is closed before its CommandText changes and opened only after VERANSTALTER_ID
    // is set. The pieces add up to a select of key, UMSATZ and PROVISION from
    // VERANSTALTER_PROVISION filtered by VERANSTALTER_ID_FK.
    Datenmodul.Units.Datenmodul.DataModule1.ADODSVeranstalterProvision.Active = false;
    Datenmodul.Units.Datenmodul.DataModule1.ADODSVeranstalterProvision.CommandText = @"SELECT ""VERANSTALTER_PROVISION_ID_PK"",";
    Datenmodul.Units.Datenmodul.DataModule1.ADODSVeranstalterProvision.CommandText = Datenmodul.Units.Datenmodul.DataModule1.ADODSVeranstalterProvision.CommandText + @"""UMSATZ"",";
    Datenmodul.Units.Datenmodul.DataModule1.ADODSVeranstalterProvision.CommandText = Datenmodul.Units.Datenmodul.DataModule1.ADODSVeranstalterProvision.CommandText + @"""PROVISION""";
    Datenmodul.Units.Datenmodul.DataModule1.ADODSVeranstalterProvision.CommandText = Datenmodul.Units.Datenmodul.DataModule1.ADODSVeranstalterProvision.CommandText + @" from ""VERANSTALTER_PROVISION"" where ";
    Datenmodul.Units.Datenmodul.DataModule1.ADODSVeranstalterProvision.CommandText = Datenmodul.Units.Datenmodul.DataModule1.ADODSVeranstalterProvision.CommandText + @"(";
    Datenmodul.Units.Datenmodul.DataModule1.ADODSVeranstalterProvision.CommandText = Datenmodul.Units.Datenmodul.DataModule1.ADODSVeranstalterProvision.CommandText + @"""VERANSTALTER_ID_FK""=:VERANSTALTER_ID";
    Datenmodul.Units.Datenmodul.DataModule1.ADODSVeranstalterProvision.CommandText = Datenmodul.Units.Datenmodul.DataModule1.ADODSVeranstalterProvision.CommandText + @")";
    Datenmodul.Units.Datenmodul.DataModule1.ADODSVeranstalterProvision.Parameters.ParamByName("VERANSTALTER_ID").Value = WVeranstalter_Id;
    Datenmodul.Units.Datenmodul.DataModule1.ADODSVeranstalterProvision.Active = true;

  }
  else
  {
    return;
  }
}

// Customer detail view: there is no dialog and no deletion here. The block only enables the
// customer edits and lets the method go on to the next flag tests.
if (this.Kunde_Detail == true)
{
  this.EKundeNummer.Enabled = true;
  this.EKundeSeit.Enabled = true;
  this.EKundeDatum.Enabled = true;
  this.ComBKundeAnrede.Enabled = true;
  this.ComBKundeTitel.Enabled = true;
  this.EKundeName1.Enabled = true;
  this.EKundeVorname.Enabled = true;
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
}

// Accommodation view: the deletion goes straight to VerwaltungLeistungLoeschen with no
// confirmation in this method.
if (this.Unterkunft == true)
{
  sLoeschen = @"Löschen";
  VerwaltungLeistungen.Units.VerwaltungLeistungen.VerwaltungLeistung.VerwaltungLeistungLoeschen(ref sLoeschen);

}
// Organiser contact-person view: deletes one contact by key, locks the contact edits and reloads
// the contacts of the organiser.
if (this.Veranstalter_AP == true)
{

  Loeschen = MessageBox.Show(@"Veranstalter Ansprechpartner wirklich löschen?", @"Programm ohne Namen", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
  if (Loeschen == DialogResult.Yes)
  {
    // In the organiser detail view the organiser id is read from its edit field; otherwise it
    // comes from column 1 of the organiser grid.
    if (this.Veranstalter_Detail == true)
    {
      WVeranstalter_Id = SysUtils.Trim(this.EVeranstalter_ID.Text);
    }
    if (this.Veranstalter_Detail != true)
    {
      WVeranstalter_Id = this.DBGridListeVeranstalter.get_Fields(1).Text;
    }
    string WVeranstalterAP_Id = SysUtils.Trim(this.EVeranstalterAP_ID.Text);

    // An empty contact id skips the delete, but the locking and reloading below still happen.
    if (WVeranstalterAP_Id.CompareTo("") != 0)
    {
      TADOQuery VeranstalterAPLoeschen = Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain;
      TStrings APSQL = VeranstalterAPLoeschen.SQL;
      APSQL.Clear();
      APSQL.Add(@"Delete from ""VERANSTALTER_AP"" where ""VERANSTALTER_AP_ID_PK""=:VERANSTALTER_AP_ID");
      VeranstalterAPLoeschen.Parameters.ParamByName("VERANSTALTER_AP_ID").Value = WVeranstalterAP_Id;
      VeranstalterAPLoeschen.ExecSQL();
    }

    this.EVeranstalterAP_Abteilung.Enabled = false;
    this.ComBVeranstalterAP_Anrede.Enabled = false;
    this.ComBVeranstalterAP_Titel.Enabled = false;
    this.EVeranstalterAP_Name1.Enabled = false;
    this.EVeranstalterAP_Name2.Enabled = false;
    this.EVeranstalterAP_Strasse.Enabled = false;
    this.ComBVeranstalterAP_Land.Enabled = false;
    this.EVeranstalterAP_PLZ.Enabled = false;
    this.ComBVeranstalterAP_Ort.Enabled = false;
    this.EVeranstalterAP_Tel1.Enabled = false;
    this.EVeranstalterAP_Tel2.Enabled = false;
    this.EVeranstalterAP_Fax.Enabled = false;
    this.EVeranstalterAP_Mobil.Enabled = false;
    this.EVeranstalterAP_Email.Enabled = false;
    this.EVeranstalterAP_Internet.Enabled = false;
    this.REVeranstalterAP_Notiz.Enabled = false;

    // The reload joins VERANSTALTER_AP with KUNDEN_ANREDE on ANREDE_ID_FK, so the grid shows the
    // salutation text instead of its key. It is limited to the organiser found above.
    string xCommandtext = @"Select ""VERANSTALTER_AP_ID_PK"",""NAME1"",""KUNDEN_ANREDE"".""KUNDEN_ANREDE"",""NAME2"",""ABTEILUNG"",";
    string xCommandtext1 = @"""TEL_FIRMA"",""FAX"",""MOBIL"",""EMAIL"" from ""VERANSTALTER_AP"", ""KUNDEN_ANREDE"" where (""VERANSTALTER_AP"".""ANREDE_ID_FK""=""KUNDEN_ANREDE"".""KUNDEN_ANREDE_ID_PK"") and (""VERANSTALTER_ID_FK"" =:VERANSTALTER_ID)";

    Datenmodul.Units.Datenmodul.DataModule1.ADODSVaranstalterAP.Active = false;
    Datenmodul.Units.Datenmodul.DataModule1.ADODSVaranstalterAP.CommandText = xCommandtext + xCommandtext1;
    Datenmodul.Units.Datenmodul.DataModule1.ADODSVaranstalterAP.Parameters.ParamByName("VERANSTALTER_ID").Value = WVeranstalter_Id;
    Datenmodul.Units.Datenmodul.DataModule1.ADODSVaranstalterAP.Active = true;

  }
  else
  {
    return;
  }
}


// Bank statement list: the statement id comes from grid column 0 and the booking id from column 4
// of the same row. Both go by ref to Auszug_Loeschen, booking id first.
if (this.AuszugListe == true)
{
  string WAuszug_ID = SysUtils.Trim(this.DBGridBankAuszug.get_Fields(0).Text);
  string WAuszug_Buchung_ID = SysUtils.Trim(this.DBGridBankAuszug.get_Fields(4).Text);

  Loeschen = MessageBox.Show(@"Buchung wirklich löschen?", @"Programm ohne Namen", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
  if (Loeschen == DialogResult.Yes)
  {
    Buchhaltung.Units.Buchhaltung.Buchhaltung_Modul.Auszug_Loeschen(ref WAuszug_Buchung_ID, ref WAuszug_ID);
  }
  else
  {
    return;
  }
}

// Statement detail view: the same call as the list block, except that the statement id is read
// from the EAuszug_ID edit. The booking id still comes from column 4 of the statement grid's
// current row.
if (this.Auszug_Detail == true)
{
  string WAuszug_ID = SysUtils.Trim(this.EAuszug_ID.Text);
  string WAuszug_Buchung_ID = SysUtils.Trim(this.DBGridBankAuszug.get_Fields(4).Text);

  Loeschen = MessageBox.Show(@"Buchung wirklich löschen?", @"Programm ohne Namen", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
  if (Loeschen == DialogResult.Yes)
  {
    Buchhaltung.Units.Buchhaltung.Buchhaltung_Modul.Auszug_Loeschen(ref WAuszug_Buchung_ID, ref WAuszug_ID);
  }
  else
  {
    return;
  }
}

string Leistung_ID = string.Empty;
string tmpVorgang_ID = string.Empty;
int WAnzahl_Leistung_Reisende;
int WAnzahl_Leistung_Service;
string WKunde_ID;
string WKundeUmsatz;
string WGeldausgabe;
// Service deletion, reached from the process service list or from the service detail of a process.
if (this.Leistung_Liste == true || this.Vorgang_Leistung == true)
{
  if (this.Leistung_Liste == true)
  {
    // The process id is read from the caption of LVorgang2 or LVorgang3, depending on which view
    // is active.
    WVorgang_Id = SysUtils.Trim(this.LVorgang2.Caption);
  }
  else if (this.Vorgang_Leistung == true)
  {
    WVorgang_Id = SysUtils.Trim(this.LVorgang3.Caption);
  }

  // Substring(8) drops the first eight characters of the caption and keeps the rest as the id. The
  // caption must hold at least eight characters, or Substring throws ArgumentOutOfRangeException.
  WVorgang_Id = SysUtils.Trim(WVorgang_Id.Substring(8));

  // Reads the closed marker of the process before anything is offered for deletion.
  Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
  Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
  Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add(@"Select ""VORGANG_ABGESCHLOSSEN"" from ""VORGANG"" where ""VORGANG_ID_PK""=:VORGANG_ID");
  Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("VORGANG_ID").Value = WVorgang_Id;
  Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;

  // Only a marker that is not exactly "X" after trimming leads to the dialog. For a process marked
  // "X", the block ends with no message and nothing deleted.
  if (SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text).CompareTo("X") != 0)
  {
    Loeschen = MessageBox.Show(@"Leistung wirklich löschen?", @"Programm ohne Namen", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
    // There is no No branch here, because nothing follows this block, so declining simply ends the
    // method.
    if (Loeschen == DialogResult.Yes)
    {
      // From the list, the service id is column 1 of the process service grid; from the detail
      // view it is the ELeistungLeistung_ID edit. The process id is the same in both cases.
      if (this.Leistung_Liste == true)
      {
        Leistung_ID = SysUtils.Trim(this.DBGridVorgangLeistungen.get_Fields(1).Text);
        tmpVorgang_ID = SysUtils.Trim(WVorgang_Id);
      }
      else if (this.Vorgang_Leistung == true)
      {
        Leistung_ID = SysUtils.Trim(this.ELeistungLeistung_ID.Text);
        tmpVorgang_ID = SysUtils.Trim(WVorgang_Id);
      }

      // ADOQAllgemain is one shared query object. Every step clears its SQL and sets its
      // parameters again, so the statements must stay strictly in this sequence.
      // Counts the traveller rows linked to the service. The service row itself is removed only
      // when this count is zero.
      Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
      Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
      Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add(@"Select * from ""LEISTUNG_REISENDE"" where ");
      Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add(@"""LEISTUNG_ID_FK""=:LEISTUNG_ID");
      Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("LEISTUNG_ID").Value = Leistung_ID;
      Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
      WAnzahl_Leistung_Reisende = Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.RecordCount;

      // Counts the service-fee links the same way. Both counts must be zero before anything is
      // deleted.
      Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
      Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
      Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add(@"Select * from  ""VORGANG_SERVICE_RELATION"" where ""LEISTUNG_ID_FK""=:LEISTUNG_ID");
      Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("LEISTUNG_ID").Value = Leistung_ID;
      Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
      WAnzahl_Leistung_Service = Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.RecordCount;

      // Deletion order: the two link tables first, then the VORGANG_LEISTUNGEN row. The same id is
      // the foreign key in the link tables and the primary key in VORGANG_LEISTUNGEN.
      if (WAnzahl_Leistung_Reisende == 0 && WAnzahl_Leistung_Service == 0)
      {
        TADOQuery LeistungLoeschen = Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain;
        TStrings ReisendeSQL = LeistungLoeschen.SQL;
        ReisendeSQL.Clear();
        ReisendeSQL.Add(@"Delete from ""LEISTUNG_REISENDE"" where ""LEISTUNG_ID_FK""=:LEISTUNG_ID");
        LeistungLoeschen.Parameters.ParamByName("LEISTUNG_ID").Value = Leistung_ID;
        LeistungLoeschen.ExecSQL();

        TADOQuery LeistungServiceLoeschen = Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain;
        TStrings ServiceSQL = LeistungServiceLoeschen.SQL;
        ServiceSQL.Clear();
        ServiceSQL.Add(@"Delete from ""VORGANG_SERVICE_RELATION"" where ""LEISTUNG_ID_FK""=:LEISTUNG_ID");
        LeistungServiceLoeschen.Parameters.ParamByName("LEISTUNG_ID").Value = Leistung_ID;
        LeistungServiceLoeschen.ExecSQL();

        TADOQuery VorgangLeistungenLoeschen = Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain;
        TStrings LeistungenSQL = VorgangLeistungenLoeschen.SQL;
        LeistungenSQL.Clear();
        LeistungenSQL.Add(@"Delete from ""VORGANG_LEISTUNGEN"" where ""VORGANG_LEISTUNGEN_ID_PK""=:LEISTUNG_ID");
        VorgangLeistungenLoeschen.Parameters.ParamByName("LEISTUNG_ID").Value = Leistung_ID;
        VorgangLeistungenLoeschen.ExecSQL();

        // The user and process id are copied into locals because they are passed by ref.
        // VorgangBetraegeAktualisieren then recomputes the process amounts now that the service
        // row is gone.
        string sUser = User;
        string sVorgang_ID = tmpVorgang_ID;
        VorgangHauptmodul.Units.VorgangHauptmodul.Vorgang_Hauptmodul.VorgangBetraegeAktualisieren(ref sUser, ref sVorgang_ID);
      }
      else
      {
        // Both checks run, so when both travellers and service fees are linked the user sees two
        // messages in turn. The return then skips the turnover update and the grid reload.
        if (WAnzahl_Leistung_Reisende != 0)
        {
          Dialogs.ShowMessage("Leistung kann nicht gelöscht werden!\rReisende sind noch zugeordnet!");
        }
        if (WAnzahl_Leistung_Service != 0)
        {
          Dialogs.ShowMessage("Leistung kann nicht gelöscht werden!\rServiceentgelte sind noch zugeordnet!");
        }
        return;
      }

      // Looks up the customer of the process through KD_ID_FK, because the turnover sums below are
      // keyed on this id.
      Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
      Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
      Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add(@"Select ""KD_ID_FK"" from ""VORGANG"" where ""VORGANG_ID_PK""=:VORGANG_ID");
      Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("VORGANG_ID").Value = tmpVorgang_ID;
      Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;

      WKunde_ID = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text);

      // Kundenumsatz neu berechnen
      Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
      Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
      // Sums PREIS over the payments of every process of this customer by joining
      // VORGANG_ZAHLUNGEN to VORGANG, not just over the current process.
      Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add(@"Select Sum(""PREIS"") from ");
      Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add(@" ""VORGANG_ZAHLUNGEN"",""VORGANG"" where (""VORGANG_ZAHLUNGEN"".""VORGANG_ID_FK""= ""VORGANG"".""VORGANG_ID_PK"")and (""VORGANG"".""KD_ID_FK""=:KD_ID)");
      Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("KD_ID").Value = WKunde_ID;
      Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;

      // An empty sum field, as when no rows match, gives "0.00". Otherwise the sum is formatted
      // with two decimals in a width of ten, e.g. 1234.5 becomes "   1234.50".
      if (SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text).CompareTo("") != 0)
      {
        WKundeUmsatz = SysUtils.Format(@"%10.2f", new object[] { SysUtils.StrToFloat(SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text)) });
      }
      else
      {
        WKundeUmsatz = SysUtils.Trim(SysUtils.Format(@"%10.2f", new object[] { 0.0 }));
      }

      Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false; // Alle Geldausgaben der Kunden
      Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
      // Sums the customer's cash sales in VORGANG_BARVERKAUF directly by KD_ID_FK. The result is
      // formatted the same way as the payment sum.
      Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add(@"Select Sum(""PREIS"") from ""VORGANG_BARVERKAUF"" where ""VORGANG_BARVERKAUF"".""KD_ID_FK""=:KD_ID");
      Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("KD_ID").Value = WKunde_ID;
      Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;

      if (SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text).CompareTo("") != 0)
      {
        WGeldausgabe = SysUtils.Format(@"%10.2f", new object[] { SysUtils.StrToFloat(SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text)) });
      }
      else
      {
        WGeldausgabe = SysUtils.Trim(SysUtils.Format(@"%10.2f", new object[] { 0.0 }));
      }

      // Both formatted strings are parsed back and added. Payments of 1234.50 and cash sales of
      // 200.00 give 1434.5, which FloatToStr writes in the current locale's format.
      WKundeUmsatz = SysUtils.FloatToStr(SysUtils.StrToFloat(WKundeUmsatz) + SysUtils.StrToFloat(WGeldausgabe));

      TADOQuery KundeUmsatzAktualisieren = Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain;
      TStrings UmsatzSQL = KundeUmsatzAktualisieren.SQL;
      UmsatzSQL.Clear();
      UmsatzSQL.Add(@"Update ""KUNDE"" SET ""KUNDE_UMSATZ""=:KUNDE_UMSATZ where ""KD_ID_PK""=:KD_ID");
      // Any comma from FloatToStr is replaced by a point before the value is stored, so "1434,5"
      // is passed as "1434.5".
      KundeUmsatzAktualisieren.Parameters.ParamByName("KUNDE_UMSATZ").Value = WKundeUmsatz.Replace(',', '.');
      KundeUmsatzAktualisieren.Parameters.ParamByName("KD_ID").Value = WKunde_ID;
      KundeUmsatzAktualisieren.ExecSQL();

      // VG aktualisieren
      this.TSLeistungen.Show();
      this.VorgangSuchen = false;
      this.Kundensuche = false;
      this.KundeAPSuche = false;
      this.Leistung_Suchen = true;
      this.VeranstalterSuchen = false;
      this.VeranstalterAPSuchen = false;
      this.LeistungsartSuchen = false;
      this.ReisezielSuchen = false;
      this.UnterkunftSuchen = false;
      this.MitarbeiterSuchen = false;
      this.FilialeSuchen = false;
      this.TerminSuchen = false;
      this.BarverkaufSuchen = false;
      this.BankSuchen = false;
      this.KontenrahmenSuchen = false;
      this.UnterkunftVerwaltungSuchen = false;
      this.Vorgang_Liste = false;
      this.AuszugSuchen = false;
      this.AuszugListe = false;
      this.startpanel = false;
      this.Barverkauf_Liste = false;
      this.VorgangAnzeigen = false;
      this.VorgangAbbrechen = false;
      this.Filiale = false;
      this.Kunde_Detail = false;
      this.Kunde_AP = false;
      this.Kunde_Notiz = false;
      this.Unterkunft = false;
      this.Termin = false;
      this.Vorgang = false;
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
      this.Mitarbeiter_Liste = false;
      this.Kontenrahmen = false;
      this.AuszugListe = false;
      this.startpanel = false;
      this.Barverkauf = false;
      this.Serviceentgelt = false;
      this.Mitarbeiter_Detail = false;
      this.Barverkauf_Liste = false;
      this.KontorahmenKategorie = false;
      this.VorgangAnzeigen = false;
      this.Abfahrt_Liste = false;
      this.Abfahrt_Detail = false;
      this.VorgangSuchenDetail = false;

      // The parameter-page flags are cleared as well.
      this.ParamUStVoll = false;
      this.ParamUStHalb = false;
      this.ParamEntgelt100 = false;
      this.ParamEntgelt25 = false;
      this.ParamEntgelt5 = false;
      this.ParamEntgeltSteuerfrei = false;
      this.ParamUmbuchungskonto = false;

      // The search combo is refilled with the column names a service search offers, with NAME
      // preselected.
      this.ComBSuche.Items.Clear();
      this.ComBSuche.Items.Add(@"NAME");
      this.ComBSuche.Items.Add(@"BUCHUNGS_NR");
      this.ComBSuche.Items.Add(@"VON");
      this.ComBSuche.Items.Add(@"BIS");
      this.ComBSuche.Items.Add(@"PREIS");
      this.ComBSuche.Text = @"NAME";
      this.ESuchen.Text = "";

      this.Leistung_Liste = true;
      // ESuchen was emptied just above, so this test always passes here and the unfiltered list is
      // loaded.
      if (SysUtils.Trim(this.ESuchen.Text).CompareTo("") == 0)
      {
        // The list joins the services with VORGANG_LEISTUNGSART for the type name and VERANSTALTER
        // for the organiser name. It is limited to the current process and sorted by service key
        // in ascending order.
        string xCommandtext = @"Select ""VORGANG_LEISTUNGEN"".""LF_NR"", ""VORGANG_LEISTUNGEN_ID_PK"",""VORGANG_LEISTUNGSART"".""NAME"",""BUCHUNGS_NR"",""VON"",""BIS"",""PREIS1"",""VERANSTALTER"".""NAME1""";
        string xCommandtext1 = @"from ""VORGANG_LEISTUNGEN"",""VORGANG_LEISTUNGSART"",""VERANSTALTER"" Where (""VORGANG_LEISTUNGSART"".""LEISTUNGSART_ID_PK"" = ""VORGANG_LEISTUNGEN"".""LEISTUNG_ID_FK"") and";
        string xCommandtext2 = @"(""VORGANG_LEISTUNGEN"".""VERANSTALTER_ID_FK""=""VERANSTALTER"".""VERANSTALTER_ID_PK"") and (""VORGANG_ID_FK""=:VORGANG_ID) order by ""VORGANG_LEISTUNGEN_ID_PK"" ASC";

        Datenmodul.Units.Datenmodul.DataModule1.ADODSVorgangLeistung.Active = false;
        Datenmodul.Units.Datenmodul.DataModule1.ADODSVorgangLeistung.CommandText = xCommandtext + xCommandtext1 + xCommandtext2;
        Datenmodul.Units.Datenmodul.DataModule1.ADODSVorgangLeistung.Parameters.ParamByName("VORGANG_ID").Value = WVorgang_Id;
        Datenmodul.Units.Datenmodul.DataModule1.ADODSVorgangLeistung.Active = true;
        // The data source is pointed at the reloaded dataset, so the service grid shows the
        // remaining services of the process.
        Datenmodul.Units.Datenmodul.DataModule1.DSVorgangLeistungen.DataSet = Datenmodul.Units.Datenmodul.DataModule1.ADODSVorgangLeistung;
      }
    }
  }

}
        }
    }
}
