/*
 * Saves and shows a customer's bank data and vehicles, and fills the process flight/bus tab and
 * the bank statement tab when they are shown. Each vehicle or bank entry follows the same cycle.
 * New clears the inputs and the hidden id field, Edit unlocks the inputs, and Save locks them
 * again. Save inserts a row when the hidden id is empty and updates that id otherwise, then
 * reloads the grid from the database. Most statements run through the shared data-module query
 * ADOQAllgemain, so each handler replaces its SQL text before use. The form's boolean flags choose
 * where the process number comes from, and the statement tab resets those flags.
 */
using System;
using System.Data;
using System.Windows.Forms;
using CrystalDecisions.Windows.Forms;
using CrystalDecisions.Shared;
using CrystalDecisions.ReportSource;
using CrystalDecisions.CrystalReports.Engine;
using Microsoft.Office.Interop.Word;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using DelphiSystem = Borland.Delphi.Units.System;

namespace Hauptformular
{
    // Hauptformular der Anwendung.
    public partial class TFHauptformular : TForm
    {
        // Klick auf Schaltfläche zum Speichern der Bankdaten des Kunden.
        public void IKundeBankdatenSpeichernClick(object Sender)
        {
            // key and ABankName1 are both assigned the same shared data-module query below; they
            // are only local names for it.
            TADOQuery key, ABankName1;
            TStrings SQL1;
            string Bankname = string.Empty;
            string BIC = string.Empty;
            string BLZ = string.Empty;
            string IBAN = string.Empty;
            string KONTO_NR = string.Empty;
            // KdNummer1 is the customer key written to KD_ID_FK when a new bank row is inserted.
            string KdNummer1 = SysUtils.Trim(EKundeNummer.Text);
            Bankname = SysUtils.Trim(EBank1.Text);
            KONTO_NR = SysUtils.Trim(EBankKonto1.Text);
            BLZ = SysUtils.Trim(EBankBlz1.Text);
            BIC = SysUtils.Trim(EBankBIC1.Text);
            IBAN = SysUtils.Trim(EBankIBAN1.Text);
            string Inhaber = SysUtils.Trim(EBankInhaber.Text);
            // Empty inputs get placeholders before saving, so no parameter is ever an empty
            // string. Name and holder become a single space, and the number fields become "0". For
            // example, a blank BIC box stores BIC as "0".
            if (DelphiSystem.CompareStr(Bankname, "") == 0)
            {
                Bankname = " ";
            }
            if (DelphiSystem.CompareStr(Inhaber, "") == 0)
            {
                Inhaber = " ";
            }
            if (DelphiSystem.CompareStr(KONTO_NR, "") == 0)
            {
                KONTO_NR = "0";
            }
            if (DelphiSystem.CompareStr(BLZ, "") == 0)
            {
                BLZ = "0";
            }
            if (DelphiSystem.CompareStr(BIC, "") == 0)
            {
                BIC = "0";
            }
            if (DelphiSystem.CompareStr(IBAN, "") == 0)
            {
                IBAN = "0";
            }
            // EBank_ID is empty after New clears it, so a new row is inserted. Otherwise the
            // existing row with that id is updated.
            if (DelphiSystem.CompareStr(SysUtils.Trim(EBank_ID.Text), "") == 0)
            {
                key = Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain;
                // Clearing is required because ADOQAllgemain is shared with other handlers and
                // still holds their statement text.
                key.SQL.Clear();
                key.SQL.Add("Insert into \"KUNDE_BANKDATEN\" (\"KD_ID_FK\",\"BANKNAME\",\"KONTO_NR\",\"BLZ\",\"BIC\",\"IBAN\",\"INHABER\")");
                key.SQL.Add("VALUES (:KD_ID,:BANKNAME,:KONTO_NR,:BLZ,:BIC,:IBAN,:INHABER)");
                // Parameters are set only after the SQL text is in place, because the :names in
                // that text define which parameters exist for ParamByName.
                key.Parameters.ParamByName("KD_ID").Value = KdNummer1;
                key.Parameters.ParamByName("BANKNAME").Value = Bankname;
                key.Parameters.ParamByName("KONTO_NR").Value = KONTO_NR;
                key.Parameters.ParamByName("BLZ").Value = BLZ;
                key.Parameters.ParamByName("BIC").Value = BIC;
                key.Parameters.ParamByName("IBAN").Value = IBAN;
                key.Parameters.ParamByName("INHABER").Value = Inhaber;
                // ExecSQL is used because an INSERT returns no rows to open.
                key.ExecSQL();
            }
            // This test is the exact negation of the one above, and EBank_ID is not changed in
            // between, so exactly one of the two branches runs.
            if (DelphiSystem.CompareStr(SysUtils.Trim(EBank_ID.Text), "") != 0)
            {
                ABankName1 = Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain;
                SQL1 = ABankName1.SQL;
                SQL1.Clear();
                SQL1.Add("Update \"KUNDE_BANKDATEN\" Set \"BANKNAME\"=:BANKNAME,\"KONTO_NR\"=:KONTO_NR,\"BLZ\"=:BLZ,\"BIC\"=:BIC,\"IBAN\"=:IBAN,\"INHABER\"=:INHABER where \"KD_BANKDATEN_ID_PK\"=:BANK_ID");
                ABankName1.Parameters.ParamByName("BANKNAME").Value = Bankname;
                ABankName1.Parameters.ParamByName("KONTO_NR").Value = KONTO_NR;
                ABankName1.Parameters.ParamByName("BLZ").Value = BLZ;
                ABankName1.Parameters.ParamByName("BIC").Value = BIC;
                ABankName1.Parameters.ParamByName("IBAN").Value = IBAN;
                ABankName1.Parameters.ParamByName("INHABER").Value = Inhaber;
                // BANK_ID gets the untrimmed EBank_ID text, while the emptiness test above trims
                // it.
                ABankName1.Parameters.ParamByName("BANK_ID").Value = EBank_ID.Text;
                ABankName1.ExecSQL();
            }
            // The dataset is closed before its CommandText and parameter change, and reopening it
            // refreshes the grid bound to it with the stored rows.
            ADODataSet5.Active = false;
            ADODataSet5.CommandText = "Select \"KD_BANKDATEN_ID_PK\",\"BANKNAME\",\"KONTO_NR\",\"BLZ\",\"IBAN\",\"BIC\",\"INHABER\" from \"KUNDE_BANKDATEN\" where \"KD_ID_FK\" =:KD_ID";
            // The filter value here is the form field KdNummer rather than the local KdNummer1
            // read from EKundeNummer.
            ADODataSet5.Parameters.ParamByName("KD_ID").Value = KdNummer;
            ADODataSet5.Active = true;
            // Locking the six inputs ends edit mode; Edit or New must be clicked before the next
            // change.
            EBank1.Enabled = false;
            EBankKonto1.Enabled = false;
            EBankBlz1.Enabled = false;
            EBankBIC1.Enabled = false;
            EBankIBAN1.Enabled = false;
            EBankInhaber.Enabled = false;
        }

        // Klick auf Schaltfläche zum Bearbeiten der Kundenbankdaten.
        public void IKundeBankdatenBearbeitenClick(object Sender)
        {
            // Unlocks the bank inputs but keeps their text and EBank_ID, so the following Save
            // takes the update branch for the shown row.
            EBank1.Enabled = true;
            EBankKonto1.Enabled = true;
            EBankBlz1.Enabled = true;
            EBankBIC1.Enabled = true;
            EBankIBAN1.Enabled = true;
            EBankInhaber.Enabled = true;
        }
        
        // Klick auf Schaltfläche zum Anlegen eines neuen Datensatzes für die Bankdaten des Kunden.
        public void IKundeBankdatenNeuClick(object Sender)
        {
            EBank1.Enabled = true;
            EBankKonto1.Enabled = true;
            EBankBlz1.Enabled = true;
            EBankBIC1.Enabled = true;
            EBankIBAN1.Enabled = true;
            EBankInhaber.Enabled = true;
            // Clearing EBank_ID is what makes the next Save take the insert branch; the other
            // fields are blanked for fresh input.
            EBank_ID.Text = "";
            EBank1.Text = "";
            EBankKonto1.Text = "";
            EBankBlz1.Text = "";
            EBankBIC1.Text = "";
            EBankIBAN1.Text = "";
            EBankInhaber.Text = "";
        }
        
        // Klick auf Schaltfläche zum Löschen eines Fahrzeugs eines Kunden.
        public void IKundeFahrzeugLoeschenClick(object Sender)
        {
            TADOQuery ANummber;
            TStrings SQL1;
            string KdNummer1 = SysUtils.Trim(EKundeNummer.Text);
            // With an empty EFahrzeugID nothing is deleted, but the vehicle list is still reloaded
            // and the inputs locked.
            if (DelphiSystem.CompareStr(SysUtils.Trim(EFahrzeugID.Text), "") != 0)
            {
                // The shared query is closed before its SQL is replaced, because it is opened with
                // a result set here.
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"KD_KFZ_ID_FK\" from \"VORGANG_BUS\" where \"KD_KFZ_ID_FK\"=:KFZ_ID");
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("KFZ_ID").Value = SysUtils.Trim(EFahrzeugID.Text);
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
                // The number of VORGANG_BUS rows that refer to this vehicle is turned into a
                // string and compared with "0". Any referencing row blocks the delete; for
                // example, RecordCount 2 gives "2" and shows the message.
                string AnzahlDs = SysUtils.IntToStr(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.RecordCount);
                if (DelphiSystem.CompareStr(AnzahlDs, "0") != 0)
                {
                    Dialogs.ShowMessage("Fahrzeug kann nicht gelöscht werden! Wird verwendet!");
                }
                else
                {
                    // ANummber is the same shared query; its SELECT is replaced by the DELETE and
                    // run with ExecSQL, which does not need an open result set.
                    ANummber = Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain;
                    SQL1 = ANummber.SQL;
                    SQL1.Clear();
                    SQL1.Add("Delete from \"KUNDE_KFZ\"where \"KD_KFZ_ID_PK\"=:KFZ_ID");
                    ANummber.Parameters.ParamByName("KFZ_ID").Value = SysUtils.Trim(EFahrzeugID.Text);
                    ANummber.ExecSQL();
                }
            }
            // The vehicle grid is reloaded for the customer in EKundeNummer whether the delete ran
            // or was blocked, and DataSource12 is bound to the dataset again.
            ADODataSet12.Active = false;
            ADODataSet12.CommandText = "Select \"KD_KFZ_ID_PK\",\"FAHRZEUGTYP\",\"KENNZEICHEN\",\"LAENGE\",\"BREITE\",\"HOEHE\",\"MIETWAGEN\",\"KD_KFZ_ID_PK\" from \"KUNDE_KFZ\" where \"KD_ID_FK\" =:KD_ID";
            ADODataSet12.Parameters.ParamByName("KD_ID").Value = KdNummer1;
            ADODataSet12.Active = true;
            DataSource12.DataSet = ADODataSet12;
            EFahrzeugFahrzeugtyp.Enabled = false;
            EFahrzeugKennzeichen.Enabled = false;
            EFahrzeugHoehe.Enabled = false;
            EFahrzeugBreite.Enabled = false;
            EFahrzeugLaenge.Enabled = false;
            CBMietwagen.Enabled = false;
        }

        // Klick auf Schaltfläche zum Speichern der neuen oder bearbeiteten Daten eines Fahrzeugs des Kunden.
        public void IKundeFahrzeugSpeichernClick(object Sender)
        {
            TStrings SQL1;
            TADOQuery ANummber, ANummber1;
            TStrings SQL2;
            string Kennzeichen = SysUtils.Trim(EFahrzeugKennzeichen.Text);
            string Fahrzeugtyp = SysUtils.Trim(EFahrzeugFahrzeugtyp.Text);
            string Hoehe = SysUtils.Trim(EFahrzeugHoehe.Text);
            string Breite = SysUtils.Trim(EFahrzeugBreite.Text);
            string Laenge = SysUtils.Trim(EFahrzeugLaenge.Text);
            // BoolToStr with false as second argument yields "-1" for true and "0" for false. The
            // two checks below map these to "X" and " ", so MIETWAGEN is stored as "X" when ticked
            // and a single space otherwise.
            string Mietwagen = SysUtils.BoolToStr(CBMietwagen.Checked, false);
            string KdNummer1 = SysUtils.Trim(EKundeNummer.Text);
            // Blanks become a space for the text columns and "0" for the three dimensions; for
            // example, an empty height box stores HOEHE as "0".
            if (DelphiSystem.CompareStr(Kennzeichen, "") == 0)
            {
                Kennzeichen = " ";
            }
            if (DelphiSystem.CompareStr(Fahrzeugtyp, "") == 0)
            {
                Fahrzeugtyp = " ";
            }
            if (DelphiSystem.CompareStr(Hoehe, "") == 0)
            {
                Hoehe = "0";
            }
            if (DelphiSystem.CompareStr(Breite, "") == 0)
            {
                Breite = "0";
            }
            if (DelphiSystem.CompareStr(Laenge, "") == 0)
            {
                Laenge = "0";
            }
            if (DelphiSystem.CompareStr(Mietwagen, "-1") == 0)
            {
                Mietwagen = "X";
            }
            if (DelphiSystem.CompareStr(Mietwagen, "0") == 0)
            {
                Mietwagen = " ";
            }
            // Inserts when EFahrzeugID is empty, as after New, and otherwise updates the row whose
            // KD_KFZ_ID_PK is in EFahrzeugID. The else-if test always holds when it is reached.
            if (DelphiSystem.CompareStr(SysUtils.Trim(EFahrzeugID.Text), "") == 0)
            {
                ANummber = Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain;
                SQL1 = ANummber.SQL;
                SQL1.Clear();
                SQL1.Add("Insert into \"KUNDE_KFZ\" (\"KD_ID_FK\",\"KENNZEICHEN\",\"FAHRZEUGTYP\",\"LAENGE\",\"BREITE\",\"HOEHE\",\"MIETWAGEN\")");
                SQL1.Add("VALUES (:KD_ID,:KENNZEICHEN,:FAHRZEUGTYP,:LAENGE,:BREITE,:HOEHE,:MIETWAGEN)");
                // The customer key is set only on insert, so an update leaves the vehicle's
                // KD_ID_FK as it was.
                ANummber.Parameters.ParamByName("KD_ID").Value = KdNummer1;
                ANummber.Parameters.ParamByName("KENNZEICHEN").Value = Kennzeichen;
                ANummber.Parameters.ParamByName("FAHRZEUGTYP").Value = Fahrzeugtyp;
                ANummber.Parameters.ParamByName("LAENGE").Value = Laenge;
                ANummber.Parameters.ParamByName("BREITE").Value = Breite;
                ANummber.Parameters.ParamByName("HOEHE").Value = Hoehe;
                ANummber.Parameters.ParamByName("MIETWAGEN").Value = Mietwagen;
                ANummber.ExecSQL();
            }
            else if (DelphiSystem.CompareStr(SysUtils.Trim(EFahrzeugID.Text), "") != 0)
            {
                ANummber1 = Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain;
                SQL2 = ANummber1.SQL;
                SQL2.Clear();
                SQL2.Add("Update \"KUNDE_KFZ\" Set \"KENNZEICHEN\"=:KENNZEICHEN,\"FAHRZEUGTYP\"=:FAHRZEUGTYP,\"LAENGE\"=:LAENGE,\"BREITE\"=:BREITE,\"HOEHE\"=:HOEHE,\"MIETWAGEN\"=:MIETWAGEN where \"KD_KFZ_ID_PK\"=:KFZ_ID");
                ANummber1.Parameters.ParamByName("KENNZEICHEN").Value = Kennzeichen;
                ANummber1.Parameters.ParamByName("FAHRZEUGTYP").Value = Fahrzeugtyp;
                ANummber1.Parameters.ParamByName("LAENGE").Value = Laenge;
                ANummber1.Parameters.ParamByName("BREITE").Value = Breite;
                ANummber1.Parameters.ParamByName("HOEHE").Value = Hoehe;
                ANummber1.Parameters.ParamByName("MIETWAGEN").Value = Mietwagen;
                // The vehicle id is trimmed before use as the update key.
                ANummber1.Parameters.ParamByName("KFZ_ID").Value = SysUtils.Trim(EFahrzeugID.Text);
                ANummber1.ExecSQL();
            }
            // After saving, the list is read back from the database so the grid shows the stored
            // values. The inputs are then locked until Edit or New.
            ADODataSet12.Active = false;
            ADODataSet12.CommandText = "Select \"KD_KFZ_ID_PK\",\"FAHRZEUGTYP\",\"KENNZEICHEN\",\"LAENGE\",\"BREITE\",\"HOEHE\",\"MIETWAGEN\",\"KD_KFZ_ID_PK\" from \"KUNDE_KFZ\" where \"KD_ID_FK\" =:KD_ID";
            ADODataSet12.Parameters.ParamByName("KD_ID").Value = KdNummer1;
            ADODataSet12.Active = true;
            DataSource12.DataSet = ADODataSet12;
            EFahrzeugFahrzeugtyp.Enabled = false;
            EFahrzeugKennzeichen.Enabled = false;
            EFahrzeugHoehe.Enabled = false;
            EFahrzeugBreite.Enabled = false;
            EFahrzeugLaenge.Enabled = false;
            CBMietwagen.Enabled = false;
        }
        
        // Klick auf Schaltfläche zum Bearbeiten der Daten eines Fahrzeugs des Kunden.
        public void IKundeFahrzeugBearbeitenClick(object Sender)
        {
            // Unlocks the vehicle inputs while keeping EFahrzeugID, so Save updates the current
            // vehicle.
            EFahrzeugFahrzeugtyp.Enabled = true;
            EFahrzeugKennzeichen.Enabled = true;
            EFahrzeugHoehe.Enabled = true;
            EFahrzeugBreite.Enabled = true;
            EFahrzeugLaenge.Enabled = true;
            CBMietwagen.Enabled = true;
        }
        
        // Klick auf Schaltfläche zum Anlegen der Daten eines neuen Fahrzeugs des Kunden.
        public void IKundeFahrzeugNeuClick(object Sender)
        {
            EFahrzeugFahrzeugtyp.Enabled = true;
            EFahrzeugKennzeichen.Enabled = true;
            EFahrzeugHoehe.Enabled = true;
            EFahrzeugBreite.Enabled = true;
            EFahrzeugLaenge.Enabled = true;
            CBMietwagen.Enabled = true;
            // Clearing EFahrzeugID selects the insert branch in IKundeFahrzeugSpeichernClick. The
            // checkbox is reset so a new vehicle starts unticked, which is stored as " ".
            EFahrzeugFahrzeugtyp.Text = "";
            EFahrzeugKennzeichen.Text = "";
            EFahrzeugLaenge.Text = "";
            EFahrzeugHoehe.Text = "";
            EFahrzeugBreite.Text = "";
            EFahrzeugID.Text = "";
            CBMietwagen.Checked = false;
        }
        
        // Anzeige des Kundenmoduls.
        public void TSKundenShow(object Sender)
        {
            // User is passed by reference, so KundenAnzeigen can replace the form's User value.
            Kundenhauptmodul.Units.Kundenhauptmodul.Kunden_Hauptmodul.KundenAnzeigen(ref User);
        }

        // Flug- und Busdaten zum ausgewählten Vorgang anzeigen.
        public void TSListeFlugdatenShow(object Sender)
        {
            bool Behandelt;
            string Nummer;

            // Behandelt is just the constant true; every flag test below compares a form flag with
            // it.
            Behandelt = true;
            // RGVorgangArchiv is reached through the global FHauptformular instance rather than
            // through this.
            Hauptformular.Units.Hauptformular.FHauptformular.RGVorgangArchiv.Visible = false;
            // The branches are tested in order and the first match wins. They only decide the
            // source of the process number: most read EVorgangBuchungsNR, four read a label
            // caption, and the final else reads the grid row.
            if (Vorgang == Behandelt)
            {
                Nummer = SysUtils.Trim(EVorgangBuchungsNR.Text);
            }
            else if ((Vorgang_Liste == Behandelt) && (TerminVorgangAnzeigen == Behandelt))
            {
                Nummer = SysUtils.Trim(EVorgangBuchungsNR.Text);
            }
            else if ((Vorgang_Leistung == Behandelt) && (TerminVorgangAnzeigen == Behandelt))
            {
                Nummer = SysUtils.Trim(EVorgangBuchungsNR.Text);
            }
            else if ((VorgangReisende == Behandelt) && (TerminVorgangAnzeigen == Behandelt))
            {
                Nummer = SysUtils.Trim(EVorgangBuchungsNR.Text);
            }
            else if (((VorgangReisende == Behandelt) && (KundeVorgangAnzeigen != Behandelt)) && (KundeVorgangAnzeigen2 != Behandelt) && (TerminVorgangAnzeigen != Behandelt))
            {
                // Substring(8) drops the first eight characters of the caption, and Trim removes
                // the space left behind. With a caption in the form set for LVorgang4 below,
                // "Vorgang: 4711" becomes " 4711" and then "4711". A caption shorter than eight
                // characters makes Substring throw.
                Nummer = SysUtils.Trim(LVorgang.Caption);
                Nummer = SysUtils.Trim(Nummer.Substring(8));
            }
            else if ((Vorgang_Liste == Behandelt) && (KundeVorgangAnzeigen == Behandelt))
            {
                Nummer = SysUtils.Trim(EVorgangBuchungsNR.Text);
            }
            else if ((Vorgang_Liste == Behandelt) && (KundeVorgangAnzeigen2 == Behandelt))
            {
                Nummer = SysUtils.Trim(EVorgangBuchungsNR.Text);
            }
            else if ((Leistung_Liste == Behandelt) && (KundeVorgangAnzeigen == Behandelt))
            {
                Nummer = SysUtils.Trim(EVorgangBuchungsNR.Text);
            }
            else if ((Leistung_Liste == Behandelt) && (KundeVorgangAnzeigen2 == Behandelt))
            {
                Nummer = SysUtils.Trim(EVorgangBuchungsNR.Text);
            }
            else if ((Leistung_Liste == Behandelt) && (TerminVorgangAnzeigen == Behandelt))
            {
                Nummer = SysUtils.Trim(EVorgangBuchungsNR.Text);
            }
            else if (((Leistung_Liste == Behandelt) && (KundeVorgangAnzeigen != Behandelt)) && (KundeVorgangAnzeigen2 != Behandelt) && (TerminVorgangAnzeigen != Behandelt))
            {
                // Same prefix removal as above, taken from LVorgang2 when the service list is
                // active without a customer or appointment view.
                Nummer = SysUtils.Trim(LVorgang2.Caption);
                Nummer = SysUtils.Trim(Nummer.Substring(8));
            }
            else if ((Vorgang_Leistung == Behandelt) && (KundeVorgangAnzeigen == Behandelt))
            {
                Nummer = SysUtils.Trim(EVorgangBuchungsNR.Text);
            }
            else if ((Vorgang_Leistung == Behandelt) && (KundeVorgangAnzeigen2 == Behandelt))
            {
                Nummer = SysUtils.Trim(EVorgangBuchungsNR.Text);
            }
            else if (((Vorgang_Leistung == Behandelt) && (KundeVorgangAnzeigen != Behandelt)) && (KundeVorgangAnzeigen2 != Behandelt) && (TerminVorgangAnzeigen != Behandelt))
            {
                // Same prefix removal, taken from LVorgang3 for the process service view.
                Nummer = SysUtils.Trim(LVorgang3.Caption);
                Nummer = SysUtils.Trim(Nummer.Substring(8));
            }
            else if ((VorgangReisende == Behandelt) && (KundeVorgangAnzeigen == Behandelt))
            {
                Nummer = SysUtils.Trim(EVorgangBuchungsNR.Text);
            }
            else if ((VorgangReisende == Behandelt) && (KundeVorgangAnzeigen2 == Behandelt))
            {
                Nummer = SysUtils.Trim(EVorgangBuchungsNR.Text);
            }
            else if ((Abfahrt_Detail == Behandelt) && (TerminVorgangAnzeigen == Behandelt))
            {
                Nummer = SysUtils.Trim(EVorgangBuchungsNR.Text);
            }
            else if ((Abfahrt_Detail == Behandelt) && (KundeVorgangAnzeigen == Behandelt))
            {
                Nummer = SysUtils.Trim(EVorgangBuchungsNR.Text);
            }
            else if ((Abfahrt_Detail == Behandelt) && (KundeVorgangAnzeigen2 == Behandelt))
            {
                Nummer = SysUtils.Trim(EVorgangBuchungsNR.Text);
            }
            else if (((Abfahrt_Detail == Behandelt) && (KundeVorgangAnzeigen != Behandelt)) && (KundeVorgangAnzeigen2 != Behandelt) && (TerminVorgangAnzeigen != Behandelt))
            {
                // Same prefix removal, taken from LVorgang5 for the departure detail view.
                Nummer = SysUtils.Trim(LVorgang5.Caption);
                Nummer = SysUtils.Trim(Nummer.Substring(8));
            }
            else
            {
                // When no flag combination matched, column 1 of the current row in
                // DBGridVorgaenge_Liste supplies the number.
                Nummer = SysUtils.Trim(DBGridVorgaenge_Liste.get_Fields(1).Text);
            }
            // Nothing is loaded for an empty number, so the labels and datasets keep their
            // previous content.
            if (DelphiSystem.CompareStr(Nummer, "") != 0)
            {
                LVorgang4.Caption = "Vorgang: " + Nummer;
                // Looks up the customer names of the process in VORGANG first.
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"NAME1\",\"NAME2\",\"NAME3\" from \"KUNDE\",\"VORGANG\" where (\"VORGANG\".\"KD_ID_FK\"=\"KUNDE\".\"KD_ID_PK\") and (\"VORGANG\".\"VORGANG_ID_PK\"=:VORGANG_ID)");
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("VORGANG_ID").Value = Nummer;
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
                // When VORGANG has no row for the number, the same lookup is repeated against
                // VORGANG_ARCHIV.
                if (Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.RecordCount == 0)
                {
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"NAME1\",\"NAME2\",\"NAME3\" from \"KUNDE\",\"VORGANG_ARCHIV\" where (\"VORGANG_ARCHIV\".\"KD_ID_FK\"=\"KUNDE\".\"KD_ID_PK\") and (\"VORGANG_ARCHIV\".\"VORGANG_ID_PK\"=:VORGANG_ID)");
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("VORGANG_ID").Value = Nummer;
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
                }
                // If NAME1 and NAME2 are both blank, only NAME3 is shown; otherwise the label
                // reads "NAME1, NAME2". For example, N1 and N2 give "Kunde: N1, N2".
                if ((DelphiSystem.CompareStr(SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text), "") == 0) && (DelphiSystem.CompareStr(SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(1).Text), "") == 0))
                {
                    LVorgangKunde4.Caption = "Kunde: " + SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(2).Text);
                }
                else
                {
                    LVorgangKunde4.Caption = "Kunde: " + SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text) + ", " + SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(1).Text);
                }
                // The selected flight and bus entry ids are cleared because they belonged to the
                // previously shown process.
                EBus_ID.Text = "";
                EBusLF_NR.Text = "";
                EFlugdaten_ID.Text = "";
                EFlugdatenLF_NR.Text = "";
                // Switching to list mode also clears Abfahrt_Detail, so the Abfahrt_Detail
                // branches above no longer match on the next call.
                Abfahrt_Liste = true;
                Abfahrt_Detail = false;
                // The query is built from three parts. The left join keeps flight legs without a
                // destination row, and ordering by LF_NR lists the legs by sequence number.
                string GrundSQL = "Select \"VORGANG_FLUG_ID_PK\",\"FLUG_NR\",\"VORGANG_REISEZIEL\".\"REISEZIEL\",\"TAG\",\"AB\",\"ABBZG\",\"AN\",\"ANBZG\",\"VORGANG_ID_FK\",\"VORGANG_FLUG\".\"LF_NR\" from \"VORGANG_FLUG\"";
                string SQLVerbund = "Left Join \"VORGANG_REISEZIEL\"on \"VORGANG_FLUG\".\"REISEZIEL_ID_FK_ZIEL\" = \"VORGANG_REISEZIEL\".\"VORGANG_REISEZIEL_ID_PK\"";
                string ID = "where \"VORGANG_ID_FK\" = :VORGANG_ID" + " order by \"LF_NR\"";
                Datenmodul.Units.Datenmodul.DataModule1.ADODSFlugdaten.Active = false;
                Datenmodul.Units.Datenmodul.DataModule1.ADODSFlugdaten.CommandText = GrundSQL + SQLVerbund + ID;
                Datenmodul.Units.Datenmodul.DataModule1.ADODSFlugdaten.Parameters.ParamByName("VORGANG_ID").Value = Nummer;
                Datenmodul.Units.Datenmodul.DataModule1.ADODSFlugdaten.Active = true;
                // The bus query reuses the same three variables with the same join and order,
                // against VORGANG_BUS. Its KD_KFZ_ID_FK is the reference that
                // IKundeFahrzeugLoeschenClick checks before deleting a vehicle.
                GrundSQL = "Select \"VORGANG_BUS_ID_PK\",\"KD_KFZ_ID_FK\",\"VORGANG_REISEZIEL\".\"REISEZIEL\",\"TAG\",\"AB\",\"ABBZG\",\"AN\",\"ANBZG\",\"VORGANG_BUS\".\"LF_NR\" from \"VORGANG_BUS\"";
                SQLVerbund = "Left Join \"VORGANG_REISEZIEL\"on \"VORGANG_BUS\".\"REISEZIEL_ID_FK_ZIEL\" = \"VORGANG_REISEZIEL\".\"VORGANG_REISEZIEL_ID_PK\"";
                ID = "where \"VORGANG_ID_FK\" = :VORGANG_ID" + " order by \"LF_NR\"";
                Datenmodul.Units.Datenmodul.DataModule1.ADODSBusdaten.Active = false;
                Datenmodul.Units.Datenmodul.DataModule1.ADODSBusdaten.CommandText = GrundSQL + SQLVerbund + ID;
                Datenmodul.Units.Datenmodul.DataModule1.ADODSBusdaten.Parameters.ParamByName("VORGANG_ID").Value = Nummer;
                Datenmodul.Units.Datenmodul.DataModule1.ADODSBusdaten.Active = true;
            }
        }
        
        // Anzeige der Kontoauszüge der gewählten Bank.
        public void TSBuchhaltungAuszuegeShow(object Sender)
        {
            string KdNummerB;

            // Resets the form's view and search flags so that only AuszugListe and AuszugSuchen
            // end up true. Several flags are assigned twice, which changes nothing.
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
            AuszugListe = true;
            startpanel = false;
            Barverkauf = false;
            Serviceentgelt = false;
            Mitarbeiter_Detail = false;
            Barverkauf_Liste = false;
            AuszugBearbeiten = false;
            KontorahmenKategorie = false;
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
            VeranstalterSuchen = false;
            VorgangSuchen = false;
            Kundensuche = false;
            KundeAPSuche = false;
            Leistung_Suchen = false;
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
            UnterkunftVerwaltungSuchen = false;
            Auszug_Detail = false;
            AuszugSuchen = true;
            VorgangReisendeSuchen = false;
            startpanel = false;
            TerminVorgangAnzeigen = false;
            KundeVorgangAnzeigen = false;
            VorgangAnzeigen = false;
            Bank = false;
            AuszugBearbeiten = false;
            Kunde_Liste = false;
            Vorgang_Liste = false;
            Veranstalter_Liste = false;
            ReisezielDetail = false;
            UntekunftListe = false;
            Leistung_Liste = false;
            Mitarbeiter_Liste = false;
            VorgangSuchenDetail = false;
            // The search combo is refilled with four search columns, KONTO-NR is preselected, and
            // the search text is emptied.
            ComBSuche.Items.Clear();
            ComBSuche.Items.Add("KONTO-NR");
            ComBSuche.Items.Add("VORGANG-NR");
            ComBSuche.Items.Add("BETRAG");
            ComBSuche.Items.Add("DATUM");
            ComBSuche.Text = "KONTO-NR";
            ESuchen.Text = "";
            // Column 1 of the current bank grid row is the bank id used as the BANK_ID filter;
            // column 2 is shown as the bank name below.
            KdNummerB = DBGridBuchhaltungBank.get_Fields(1).Text;
            // The chart of accounts is inner-joined, so statement lines with no matching KONTO_NR
            // are left out. Employees are left-joined, so lines without a user still appear.
            // Sorting by AUSZUG_ID_PK descending lists the highest id first.
            string GrundSQL = "Select \"BANK_AUSZUG\".\"DATUM\",\"BANK_AUSZUG\".\"AUSZUG_ID_PK\",\"BANK_AUSZUG\".\"AUSZUG_NR\",\"BANK_AUSZUG\".\"AUSZUG_BLATT\",\"BANK_AUSZUG\".\"VORGANG_ID_FK\",\"BANK_AUSZUG\".\"TEXT\",\"BANK_KONTENRAHMEN\".\"KONTO_NR\",";
            string SQLVerbund = "\"BANK_KONTENRAHMEN\".\"NAME\",\"BANK_AUSZUG\".\"EINNAHME\",\"BANK_AUSZUG\".\"AUSGABE\",\"BANK_AUSZUG\".\"SALDO\",\"VERWALTUNG_MITARBEITER\".\"USER_NAME\",\"BANK_AUSZUG\".\"BELEG_NR\" from \"BANK_AUSZUG\" inner join \"BANK_KONTENRAHMEN\" on (\"BANK_KONTENRAHMEN\".\"KONTO_NR\" =";
            string ID = " \"BANK_AUSZUG\".\"KONTENRAHMEN_ID_FK\") Left join \"VERWALTUNG_MITARBEITER\" on (\"BANK_AUSZUG\".\"USER_ID_FK\"=\"VERWALTUNG_MITARBEITER\".\"MITARBEITER_ID_PK\") where (\"BANK_AUSZUG\".\"BANK_ID_FK\" =:BANK_ID) order by \"AUSZUG_ID_PK\" DESC";
            Datenmodul.Units.Datenmodul.DataModule1.ADODSBankAuszug.Active = false;
            Datenmodul.Units.Datenmodul.DataModule1.ADODSBankAuszug.CommandText = GrundSQL + SQLVerbund + ID;
            Datenmodul.Units.Datenmodul.DataModule1.ADODSBankAuszug.Parameters.ParamByName("BANK_ID").Value = KdNummerB;
            Datenmodul.Units.Datenmodul.DataModule1.ADODSBankAuszug.Active = true;
            LAuszuegeBankname.Caption = SysUtils.Trim(DBGridBuchhaltungBank.get_Fields(2).Text);
            // The id label shows the trimmed value of the same grid column that was passed
            // untrimmed as BANK_ID.
            LAuszuegeBank_ID.Caption = SysUtils.Trim(DBGridBuchhaltungBank.get_Fields(1).Text);
        }
    }
}
