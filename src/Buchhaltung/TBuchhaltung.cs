/*
 * Deletes one bank or cash statement entry and rolls back the state that depends on it, all
 * through the shared query components of the global DataModule1. Before deleting, the method
 * checks the entry. It refuses an unlinked service fee entry, and it refuses any entry that is not
 * the highest AUSZUG_ID_PK of its bank. After deleting, it clears a linked service relation's
 * booked flag, rewrites the bank balance and writes the document-number counters back into the
 * parameter table. It then recalculates the amounts of the linked Vorgang or Police and reloads
 * the statement list. ADOQAllgemain and ADOQall are reused for each statement, so every value must
 * be read out of a result before that query gets new SQL. SqlWert escapes each value that is
 * spliced into the SQL text.
 */
using Borland.Vcl.Units;

namespace Buchhaltung
{
    public class TBuchhaltung : Borland.Vcl.TDataModule
    {
        /// <summary>
        /// Both IDs come in by ref. The method reads Auszug_ID as it is and compares it as an exact
        /// string against the stored maximum, so a caller must pass it without extra spaces.
        /// Vorgang_ID is trimmed wherever it is used in SQL, and it is never reassigned here.
        /// </summary>
        public void Auszug_Loeschen(ref string Vorgang_ID, ref string Auszug_ID)
        {
            // These three start as null because they are read later on paths that may not assign
            // them. Bank_ID is used by the list reload even when the dataset was empty, and
            // Beleg_NR and Intern_NR are only set inside conditional branches.
            string Beleg_NR = null, Intern_NR = null, Bank_ID = null;
            string Einnahme, Ausgabe, Saldo, Letzter_Auszug_ID, Veranstalter_ID, Kontierung, U, Restzahlung, Zahlung, Vorgang;
            string Verbuchungsart, Kunde_ID, Text, Police, V_Service_Relation_ID, Betrag;

            // With an empty statement dataset, every check and write is skipped, and the method
            // goes straight to reloading the list with a null Bank_ID.
            if (Datenmodul.Units.Datenmodul.DataModule1.ADODSBankAuszug.RecordCount != 0)
            {
                // 1.) Verbuchungsart holen
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select Count(*) from \"BANK_AUSZUG\"");
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
                // The value compared against "1" below is the row count of BANK_AUSZUG as text.
                // The branches that test for "1" therefore run only when the table holds exactly
                // one row at this point.
                Verbuchungsart = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text);

                if (Verbuchungsart == "1")
                {
                    // Letzten Belegnummer Kreis holen
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQall.Active = false;
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQall.SQL.Clear();
                    // The deleted row's BELEG_NR and INTERN_NR must be read here, before the
                    // delete. In the "1" case these are the numbers later written back as the
                    // counters, and the row is gone by the time they are needed.
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQall.SQL.Add("Select \"BELEG_NR\", \"INTERN_NR\" from \"BANK_AUSZUG\" where \"AUSZUG_ID_PK\"='" + SqlWert(Auszug_ID) + "'");
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQall.Active = true;
                    Beleg_NR = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQall.Fields.get_Fields(0).Text);
                    Intern_NR = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQall.Fields.get_Fields(1).Text);
                }

                // Zahlungskonten holen
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"ZAHLUNG_VERANSTALTER_KT_ID_FK\",\"ZAHLUNG_KUNDE_ID_FK\" from \"VERWALTUNG_PARAMETER\"");
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
                // Only the first row of VERWALTUNG_PARAMETER is read. Its two IDs are the accounts
                // that mark an entry as an organizer payment or a customer payment, and they are
                // compared against the entry's KONTENRAHMEN_ID_FK.
                Veranstalter_ID = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text);
                Kunde_ID = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(1).Text);

                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"BANK_ID_FK\",\"EINNAHME\",\"AUSGABE\",\"SALDO\",\"KONTENRAHMEN_ID_FK\",\"TEXT\",\"POLICE\",\"V_SERVICE_RELATION_ID_FK\" from \"BANK_AUSZUG\" where \"AUSZUG_ID_PK\"='" + SqlWert(Auszug_ID) + "'");
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;

                // The field indexes follow the column order of the SELECT above: 0 is BANK_ID_FK,
                // 4 is KONTENRAHMEN_ID_FK, 5 is TEXT and 7 is V_SERVICE_RELATION_ID_FK.
                Bank_ID               = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text);
                Einnahme              = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(1).Text);
                Ausgabe               = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(2).Text);
                Saldo                 = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(3).Text);
                Kontierung            = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(4).Text);
                Text                  = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(5).Text);
                Police                = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(6).Text);
                V_Service_Relation_ID = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(7).Text);
                // A service fee entry with no service relation link is refused unless it was
                // booked to the organizer account. Nothing has been changed in the database at
                // this point, so the early return leaves everything intact, including the list,
                // which is not reloaded.
                if (Text == "Serviceentgelt" && string.IsNullOrEmpty(V_Service_Relation_ID) && Kontierung != Veranstalter_ID)
                {
                    Dialogs.ShowMessage("Seviceentgelt kann nicht gelöscht werden!");
                    return;
                }

                // Vorgangszahlungen abändern
                if (Veranstalter_ID == Kontierung && SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(5).Text) != "Serviceentgelt")
                {
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"VERANSTALTER_ZAHLUNG\",\"VERANSTALTER_RESTZAHLUNG\",\"ZAHLUNG\" from \"VORGANG_ZAHLUNGEN\" where \"VORGANG_ID_FK\"='" + SqlWert(SysUtils.Trim(Vorgang_ID)) + "'");
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
                    if (SysUtils.IntToStr(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.RecordCount) != "0")
                    {
                        Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
                        Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
                        Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"VERANSTALTER_ZAHLUNG\",\"VERANSTALTER_RESTZAHLUNG\",\"ZAHLUNG\" from \"VORGANG_ZAHLUNGEN\" where \"VORGANG_ID_FK\"='" + SqlWert(SysUtils.Trim(Vorgang_ID)) + "'");
                        Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;

                        U           = Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text;
                        Restzahlung = Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(1).Text;
                        Zahlung     = Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(2).Text;
                        if (Ausgabe != "0")
                        {
                            Zahlung     = SysUtils.FloatToStr(SysUtils.StrToFloat(SysUtils.Trim(Zahlung)) - SysUtils.StrToFloat(SysUtils.Trim(Ausgabe)));
                            Restzahlung = SysUtils.FloatToStr(SysUtils.StrToFloat(SysUtils.Trim(Restzahlung)) + SysUtils.StrToFloat(SysUtils.Trim(Ausgabe)));
                        }
                        else
                        {
                            Zahlung     = SysUtils.FloatToStr(SysUtils.StrToFloat(SysUtils.Trim(Zahlung)) + SysUtils.StrToFloat(SysUtils.Trim(Einnahme)));
                            Restzahlung = SysUtils.FloatToStr(SysUtils.StrToFloat(SysUtils.Trim(Restzahlung)) - SysUtils.StrToFloat(SysUtils.Trim(Einnahme)));
                        }
                    }
                }

                if (Kunde_ID == Kontierung && SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(5).Text) != "Serviceentgelt")
                {
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"ANZAHLUNG\" from \"VORGANG_ZAHLUNGEN\" where \"VORGANG_ID_FK\"='" + SqlWert(SysUtils.Trim(Vorgang_ID)) + "'");
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
                    if (SysUtils.IntToStr(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.RecordCount) != "0")
                    {
                        Zahlung = Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text;
                        if (Ausgabe != "0")
                        {
                            Zahlung = SysUtils.FloatToStr(SysUtils.StrToFloat(SysUtils.Trim(Zahlung)) + SysUtils.StrToFloat(SysUtils.Trim(Ausgabe)));
                        }
                        else
                        {
                            Zahlung = SysUtils.FloatToStr(SysUtils.StrToFloat(SysUtils.Trim(Zahlung)) - SysUtils.StrToFloat(SysUtils.Trim(Einnahme)));
                        }
                    }
                }

                // Bank schreiben
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
                // Only the newest entry of a bank may be deleted. For example, if the bank's
                // entries have the IDs 40, 41 and 42, deleting 42 goes ahead, while deleting 41
                // shows the message below and changes nothing.
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select Max(\"AUSZUG_ID_PK\") Auszug_ID from \"BANK_AUSZUG\" where \"BANK_ID_FK\"='" + SqlWert(Bank_ID) + "'");
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
                Letzter_Auszug_ID = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text);
                if (Auszug_ID == Letzter_Auszug_ID)
                {
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Delete from \"BANK_AUSZUG\" where \"AUSZUG_ID_PK\"='" + SqlWert(Auszug_ID) + "'");
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.ExecSQL();

                    // A linked service fee entry gets its relation's VERBUCHT set to an empty
                    // string. Per its name, this appears to make the service count as unbooked
                    // again, so it could be booked anew.
                    if (Text == "Serviceentgelt" && !string.IsNullOrEmpty(V_Service_Relation_ID))
                    {
                        Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
                        Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Update \"VORGANG_SERVICE_RELATION\" Set \"VERBUCHT\"='' where \"VORGANG_SERVICE_RELATION_ID_PK\"='" + SqlWert(V_Service_Relation_ID) + "'");
                        Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.ExecSQL();
                    }

                    // 2.) Bank bzw. Kasse abändern
                    // Wenn direkte Verbuchung soll diese nicht verändert werden
                    if (Verbuchungsart == "1")
                    {
                        // In the "1" case, the bank balance is reset to zero instead of being
                        // taken from a remaining entry.
                        Saldo = "0";
                    }
                    else
                    {
                        try
                        {
                            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
                            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
                            // The same maximum query as before runs again, now after the delete.
                            // It yields the entry that has become the newest for this bank, and
                            // that entry's SALDO becomes the bank's balance. If no entries are
                            // left, the result is empty and the balance becomes "0".
                            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select Max(\"AUSZUG_ID_PK\") Auszug_ID from \"BANK_AUSZUG\" where \"BANK_ID_FK\"='" + SqlWert(Bank_ID) + "'");
                            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
                            Letzter_Auszug_ID = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text);
                            if (string.IsNullOrEmpty(Letzter_Auszug_ID))
                            {
                                Saldo = "0";
                            }
                            else
                            {
                                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
                                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
                                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"SALDO\" from \"BANK_AUSZUG\" where \"AUSZUG_ID_PK\"='" + SqlWert(Letzter_Auszug_ID) + "'");
                                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
                                Saldo = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text);
                            }
                        }
                        catch
                        {
                        }
                        if (string.IsNullOrEmpty(Saldo))
                        {
                            Saldo = "0";
                        }
                    }

                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
                    // A decimal comma is turned into a dot before the value is stored; for example
                    // "1234,56" becomes "1234.56". Only the first BANK row with this Bank_ID is
                    // addressed through the WHERE.
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Update \"BANK\" Set \"SALDO\"='" + SqlWert(Saldo.Replace(',', '.')) + "'" + " where \"BANK_ID_PK\"=" + "'" + SqlWert(Bank_ID) + "'");
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.ExecSQL();

                    // Auszugsnummer anpassen
                    if (Verbuchungsart != "1")
                    {
                        Datenmodul.Units.Datenmodul.DataModule1.ADOQall.Active = false;
                        Datenmodul.Units.Datenmodul.DataModule1.ADOQall.SQL.Clear();
                        // This maximum is taken over all banks, not only the deleted entry's bank.
                        // The counters are then set from whichever entry is newest in the whole
                        // table.
                        Datenmodul.Units.Datenmodul.DataModule1.ADOQall.SQL.Add("Select Max(\"AUSZUG_ID_PK\") from \"BANK_AUSZUG\"");
                        Datenmodul.Units.Datenmodul.DataModule1.ADOQall.Active = true;
                        Letzter_Auszug_ID = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQall.Fields.get_Fields(0).Text);
                        Datenmodul.Units.Datenmodul.DataModule1.ADOQall.Active = false;
                        Datenmodul.Units.Datenmodul.DataModule1.ADOQall.SQL.Clear();
                        Datenmodul.Units.Datenmodul.DataModule1.ADOQall.SQL.Add("Select \"BELEG_NR\", \"INTERN_NR\" from \"BANK_AUSZUG\" where \"AUSZUG_ID_PK\"='" + SqlWert(Letzter_Auszug_ID) + "'");
                        Datenmodul.Units.Datenmodul.DataModule1.ADOQall.Active = true;
                        Beleg_NR  = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQall.Fields.get_Fields(0).Text);
                        Intern_NR = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQall.Fields.get_Fields(1).Text);
                    }

                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
                    // The two counters are written to the parameter row with PARAMETER_ID_PK '1'.
                    // In the "1" case they come from the deleted row, and otherwise from the
                    // newest remaining row. If that lookup found no row, empty strings are
                    // written.
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Update \"VERWALTUNG_PARAMETER\" Set \"BELEG_NR_KREIS\"='" + SqlWert(Beleg_NR) + "'" + ",\"INTERN_NR_KREIS\"=" + "'" + SqlWert(Intern_NR) + "'" + " where \"PARAMETER_ID_PK\"=" + "'" + "1" + "'");
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.ExecSQL();

                    // Vorgangsbeträge aktualisieren
                    U = Hauptformular.Units.Hauptformular.FHauptformular.User;
                    // A Vorgang link takes priority over a Police. With neither set, no amounts
                    // are recalculated. Vorgang is a separate copy, so the callee cannot change
                    // the caller's Vorgang_ID through the ref.
                    if (!string.IsNullOrEmpty(Vorgang_ID))
                    {
                        Vorgang = Vorgang_ID;
                        VorgangHauptmodul.Units.VorgangHauptmodul.Vorgang_Hauptmodul.VorgangBetraegeAktualisieren(ref U, ref Vorgang);
                    }
                    else if (!string.IsNullOrEmpty(Police))
                    {
                        BarverkaufModul.Units.BarverkaufModul.BarverkaufHauptmodul.BarverkaufBetraegeAktuallisieren(ref U, ref Police);
                    }
                }
                else
                {
                    // This refusal also happens before any write, so nothing is deleted or
                    // recalculated, and the list is not reloaded.
                    Dialogs.ShowMessage("Auszug kann nicht gelöscht werden! Nicht der letzte Auszug!");
                    return;
                }
            }

            // The list is reloaded after a delete and also when the dataset was empty at the
            // start. Errors while reopening are swallowed, which leaves ADODSBankAuszug closed.
            // Text, Kontierung and Betrag are reused only as three pieces of the command text,
            // which are joined below.
            try
            {
                // Liste neu laden
                Text = "Select \"BANK_AUSZUG\".\"DATUM\",\"BANK_AUSZUG\".\"AUSZUG_ID_PK\",\"BANK_AUSZUG\".\"AUSZUG_NR\",\"BANK_AUSZUG\".\"AUSZUG_BLATT\",\"BANK_AUSZUG\".\"VORGANG_ID_FK\",\"BANK_AUSZUG\".\"TEXT\",\"BANK_KONTENRAHMEN\".\"KONTO_NR\",";
                Kontierung = "\"BANK_KONTENRAHMEN\".\"NAME\",\"BANK_AUSZUG\".\"EINNAHME\",\"BANK_AUSZUG\".\"AUSGABE\",\"BANK_AUSZUG\".\"SALDO\",\"VERWALTUNG_MITARBEITER\".\"USER_NAME\",\"BANK_AUSZUG\".\"BELEG_NR\" from \"BANK_AUSZUG\" inner join \"BANK_KONTENRAHMEN\" on (\"BANK_KONTENRAHMEN\".\"KONTO_NR\" =";
                // The WHERE keeps the lines of the bank of the deleted entry. When the list was
                // empty at the start, Bank_ID is still null, and SqlWert turns it into ''.
                Betrag = " \"BANK_AUSZUG\".\"KONTENRAHMEN_ID_FK\") Left join \"VERWALTUNG_MITARBEITER\" on (\"BANK_AUSZUG\".\"USER_ID_FK\"=\"VERWALTUNG_MITARBEITER\".\"MITARBEITER_ID_PK\") where (\"BANK_AUSZUG\".\"BANK_ID_FK\" ='" + SqlWert(Bank_ID) + "'" + ") order by \"AUSZUG_ID_PK\" DESC";

                // The dataset must be closed before CommandText is replaced. Opening it again runs
                // the new query.
                Datenmodul.Units.Datenmodul.DataModule1.ADODSBankAuszug.Active = false;
                Datenmodul.Units.Datenmodul.DataModule1.ADODSBankAuszug.CommandText = Text + Kontierung + Betrag;
                Datenmodul.Units.Datenmodul.DataModule1.ADODSBankAuszug.Active = true;
            }
            catch
            {
            }
        } // Ende Procedure Auszug _loeschen

        /// <summary>
        /// SqlWert prepares a value for a quoted SQL literal by doubling each single quote; for
        /// example a'b becomes a''b. A null value becomes an empty string, so the literal becomes
        /// ''.
        /// </summary>
        private static string SqlWert(string Wert)
        {
            return Wert == null ? "" : Wert.Replace("'", "''");
        }

        /// <summary>
        /// Passes the owner on to the TDataModule constructor and sets nothing of its own.
        /// </summary>
        public TBuchhaltung(System.ComponentModel.Component AOwner) : base(AOwner)
        {
        }

        /// <summary>
        /// Passes the owner and the Dummy value on to the matching base constructor.
        /// </summary>
        public TBuchhaltung(System.ComponentModel.Component AOwner, int Dummy = 0) : base(AOwner, Dummy)
        {
        }

    	/// <summary>
    	/// Meta is a nested class whose static Instance records the type handle of TBuchhaltung.
    	/// </summary>
    	public new class Meta : Borland.Vcl.TDataModule.Meta
    	{
    		public static new Meta Instance = new Meta();

    		public Meta()
    		{
    			FInstanceTypeHandle = typeof(TBuchhaltung).TypeHandle;
    		}
    	}
    }
}
