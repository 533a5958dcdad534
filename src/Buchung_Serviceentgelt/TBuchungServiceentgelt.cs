/*
 * Posts the open service fees of one booking (VORGANG) as rows of BANK_AUSZUG for the bank whose
 * id is stored in the UMBUCHUNGSKONTO column of VERWALTUNG_PARAMETER. ServiceentgeltBuchen reads
 * account ids and number counters, attaches the postings to the newest statement of that bank or
 * starts statement 0001, then writes one expense row for the sum of all open fees. For each fee it
 * then writes an income row and, when a share percentage is set, a tax row and a remainder row.
 * After each step the running balance is written to BANK, each fee is flagged VERBUCHT='X', and
 * the document and internal counters are stored back at the end. The work runs through the shared
 * queries ADOQAllgemain, ADOQall and ADOQuery1 of DataModule1, so their order matters: the fee
 * result set on ADOQAllgemain is rewound with First() and walked again while ADOQall and ADOQuery1
 * do the other work.
 */
using System;
using System.Windows.Forms;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Delphi.Units;
using Borland.Vcl.Units;

namespace Buchung_Serviceentgelt
{
	/// <summary>
	/// Data module that holds the service-fee posting routine; it has no fields of its own, and all
	/// state lives in locals of ServiceentgeltBuchen and in the shared components of DataModule1
	/// and the main form.
	/// </summary>
	[TUnitNameAttribute("Buchung_Serviceentgelt")]
	public class TBuchungServiceentgelt : TDataModule
	{

		/// <summary>
		/// Posts every fee line of one booking whose VERBUCHT flag is not 'X'. When both arguments
		/// are empty, the booking, customer, posting date, statement number and sheet come from the
		/// main form's statement fields. Otherwise the arguments name the booking and customer, and
		/// the date is taken from the newest statement row. Neither ref argument is assigned inside
		/// the method.
		/// </summary>
		public void ServiceentgeltBuchen(ref string Vorgang_ID, ref string KD_ID)
		{
			// _with1 and _with2 only alias the SQL string list of a query so it can be cleared and
			// refilled; they carry no data themselves.
			TStrings _with1 = null;
			TStrings _with2 = null;
			// Quelle ends up holding the posting date that is written to DATUM of every inserted
			// row.
			string Quelle = String.Empty;
			string Quelle_Akz_ID = String.Empty;
			string Quelle_Blatt_ID = String.Empty;
			string Quelle_Bank_ID = String.Empty;
			string Quelle_Vorgang_KD_ID = String.Empty;
			string Quelle_Vorgang_ID_PK = String.Empty;
			string Quelle_Auszug_Datum = String.Empty;
			string letzte_Auszug_ID = String.Empty;
			string Ziel_Auszug_Datum = String.Empty;
			string Buchungsart_Zahlung_Veranstalter_ID = String.Empty;
			string Buchungsart_Abziehbare_VorSt_15_ID = String.Empty;
			string Buchungsart_Abziehbare_VorSt_MWSt_ID = String.Empty;
			string Buchungsart_Ust_Halb_ID = String.Empty;
			string Buchungsart = String.Empty;
			string Konto_Serviceentgelt = String.Empty;
			string DatumVorgang = String.Empty;
			string MWST_ID = String.Empty;
			string UST_ID = String.Empty;
			string MWST_VOLL = String.Empty;
			string MWST_HALB = String.Empty;
			// Amounts are carried as strings and converted with StrToFloat/FloatToStr at each
			// step, so they follow the current decimal separator; commas are swapped for dots only
			// when the text is handed to SQL.
			string Betrag_Rest = String.Empty;
			string Servicentgelt_100 = String.Empty;
			string Servicentgelt_25 = String.Empty;
			string Servicentgelt_5 = String.Empty;
			string Servicentgelt_0 = String.Empty;
			string Pro_Beruecksichtigen = String.Empty;
			string Mwst_Satz = String.Empty;
			string MWST = String.Empty;
			string Saldo_Quelle = String.Empty;

			// StrCompare maps null to empty, so a null argument counts as empty here and in the
			// repeat of this test further down.
			if (StrCompare(Vorgang_ID, "") == 0 && StrCompare(KD_ID, "") == 0)
			{
				// Form path: the statement date text, statement number, sheet, booking id and
				// customer id are read from the main form; number and sheet may still be
				// overwritten below.
				Quelle = SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.EAuszug.Text);
				Quelle_Akz_ID = SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.EAuszugAuszugNR.Text);
				Quelle_Blatt_ID = SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.EAuszugBlatt.Text);
				Quelle_Vorgang_ID_PK = SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.EAuszugVorgang.Text);
				Quelle_Vorgang_KD_ID = SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.EAuszugVorgangKD_ID.Text);
			}
			else
			{
				Quelle_Vorgang_ID_PK = Vorgang_ID;
				Quelle_Vorgang_KD_ID = KD_ID;
			}

			// Reads one settings row. Fields are addressed by position in the select list: 0 is
			// ZAHLUNG_VERANSTALTER_KT_ID_FK, 13 is UST_16, 6 is UST_VOLL, 7 is UST_HALB, 8 to 10
			// and 12 are the SERVICEENTGELT_100/25/5/0 accounts, and 11 is UMBUCHUNGSKONTO.
			// Changing the column list shifts these indexes.
			Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
			Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
			Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select " + "\"ZAHLUNG_VERANSTALTER_KT_ID_FK\", " + "\"ZAHLUNG_KUNDE_ID_FK\"," + "\"INKASSO_PROV_MWST_KONTO_ID_FK\"," + "\"INKASSO_PROV_KONTO_ID_FK\"," + "\"ABZIEH_VORST_VOLL_KONTO_ID_FK\"," + "\"ABZIEH_VORST_HALB_KONTO_ID_FK\"," + "\"UST_VOLL\"," + "\"UST_HALB\"," + "\"SERVICEENTGELT_100\"," + "\"SERVICEENTGELT_25\"," + "\"SERVICEENTGELT_5\"," + "\"UMBUCHUNGSKONTO\"," + "\"SERVICEENTGELT_0\"," + "\"UST_16\"," + "\"VST_16\"" + " from \"VERWALTUNG_PARAMETER\"");
			Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
			Buchungsart_Zahlung_Veranstalter_ID = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text);
			Buchungsart_Abziehbare_VorSt_15_ID = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(13).Text);
			Buchungsart_Abziehbare_VorSt_MWSt_ID = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(6).Text);
			Buchungsart_Ust_Halb_ID = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(7).Text);
			Servicentgelt_100 = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(8).Text);
			Servicentgelt_25 = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(9).Text);
			Servicentgelt_5 = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(10).Text);
			Servicentgelt_0 = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(12).Text);
			// This id selects the statement rows that are read and written below, and the BANK row
			// whose balance is updated throughout.
			Quelle_Bank_ID = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(11).Text);
			Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
			Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
			Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select Max(\"AUSZUG_ID_PK\") from \"BANK_AUSZUG\" where \"BANK_ID_FK\"='" + Quelle_Bank_ID + "'");
			Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
			if (StrCompare(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text, "") != 0)
			{
				letzte_Auszug_ID = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text);
			}
			else
			{
				letzte_Auszug_ID = "0";
			}
			Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
			Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
			// The document counter BELEG_NR_KREIS is checked against existing statement rows: Id
			// becomes 1 if a row already carries that number and 0 if none does. IdBerechnen turns
			// counter and flag into Beleg_ID, the one document number shared by every row this
			// call inserts.
			Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"BELEG_NR_KREIS\" from \"VERWALTUNG_PARAMETER\"");
			Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
			String Beleg_ID_Max = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text);
			Datenmodul.Units.Datenmodul.DataModule1.ADOQall.Active = false;
			Datenmodul.Units.Datenmodul.DataModule1.ADOQall.SQL.Clear();
			Datenmodul.Units.Datenmodul.DataModule1.ADOQall.SQL.Add("Select \"BELEG_NR\" from \"BANK_AUSZUG\" where \"BELEG_NR\"='" + Beleg_ID_Max + "'");
			Datenmodul.Units.Datenmodul.DataModule1.ADOQall.Active = true;
			String Beleg_ID = String.Empty;
			String Id = String.Empty;
			String Intern_ID_Max = String.Empty;
			if (Datenmodul.Units.Datenmodul.DataModule1.ADOQall.RecordCount == 0)
			{
				Id = "0";
			}
			else
			{
				Id = "1";
			}

			Beleg_ID = ID_Berechnung.Units.ID_Berechnung.IdBerechnung.IdBerechnen(ref Beleg_ID_Max, ref Id);
			Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
			Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
			// For the internal counter, a stored value other than empty or 0 is passed to
			// IdBerechnen with flag 1; otherwise numbering starts at 1. The result goes as-is onto
			// the expense row and is then raised per fee line in the loop.
			Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"INTERN_NR_KREIS\" from \"VERWALTUNG_PARAMETER\"");
			Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
			if (StrCompare(SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text), "") != 0 && StrCompare(SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text), "0") != 0)
			{
				Intern_ID_Max = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text);
				Id = "1";
				Intern_ID_Max = ID_Berechnung.Units.ID_Berechnung.IdBerechnung.IdBerechnen(ref Intern_ID_Max, ref Id);
			}
			else
			{
				Intern_ID_Max = "1";
			}
			Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
			Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
			// The newest statement row of this bank (highest AUSZUG_ID_PK) decides the statement
			// number, the sheet and the starting balance. The text is not trimmed, and an empty
			// value means the bank has no statement yet.
			Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select Max(\"AUSZUG_ID_PK\") Auszug_ID from \"BANK_AUSZUG\" where \"BANK_ID_FK\"='" + Quelle_Bank_ID + "'");
			Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
			String CurrentAuszugID = Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text;
			if (StrCompare(CurrentAuszugID, "") != 0)
			{
				Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
				Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
				Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"AUSZUG_NR\",\"AUSZUG_BLATT\",\"DATUM\" from \"BANK_AUSZUG\" where \"AUSZUG_ID_PK\"='" + CurrentAuszugID + "'");
				Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
				// Substring(6) keeps the date text from its seventh character on; for a date
				// written as 31.12.2024 that is 2024. A DATUM shorter than six characters makes
				// Substring throw.
				Quelle_Auszug_Datum = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(2).Text.Substring(6));
				// In the argument path the target part is set equal to the newest row's part, so
				// the comparison below is never greater and the newest statement's number and
				// sheet are reused; Quelle becomes that row's full DATUM text.
				if (StrCompare(Vorgang_ID, "") == 0 && StrCompare(KD_ID, "") == 0)
				{
					Ziel_Auszug_Datum = Quelle.Substring(6);
				}
				else
				{
					Ziel_Auszug_Datum = Quelle_Auszug_Datum;
					Quelle = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(2).Text);
				}
				// Both parts must parse as integers or StrToInt raises. If the target part is
				// larger, for example 2025 against 2024, a new statement starts at number 0001,
				// sheet 1; otherwise the postings join the newest statement's number and sheet.
				if (SysUtils.StrToInt(Ziel_Auszug_Datum) > SysUtils.StrToInt(Quelle_Auszug_Datum))
				{
					Quelle_Akz_ID = "0001";
					Quelle_Blatt_ID = "1";
				}
				else
				{
					Quelle_Akz_ID = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text);
					Quelle_Blatt_ID = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(1).Text);
				}
			}
			// The starting balance is the SALDO of the newest statement row, or 0 when the bank
			// has none or the row is not found; it is kept as raw field text.
			Saldo_Quelle = "0";
			if (StrCompare(CurrentAuszugID, "") != 0)
			{
				Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
				Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
				Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"SALDO\" from \"BANK_AUSZUG\" where \"AUSZUG_ID_PK\"='" + CurrentAuszugID + "'");
				Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
				if (Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.RecordCount != 0)
				{
					Saldo_Quelle = Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text;
				}
				else
				{
					Saldo_Quelle = "0";
				}
			}
			else
			{
				Saldo_Quelle = "0";
			}
			// With no statement row at all, the postings open statement 0001, sheet 1.
			if (StrCompare(CurrentAuszugID, "") == 0)
			{
				Quelle_Akz_ID = "0001";
				Quelle_Blatt_ID = "1";
			}
			Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
			Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
			// Selects the open fee lines of the booking, joined through VORGANG_LEISTUNGEN and
			// LEISTUNG_SERVICEENTGELT. Result fields by position: 0 ENTGELT, 1 ANZAHL, 2
			// MWST_SATZ, 3 PRO_BERUECKSICHTIGEN, 4 SERVICEENTGELT_MWST, 5 LEISTUNG_ID_FK, 7
			// VORGANG_SERVICE_RELATION_ID_PK. This result set stays open on ADOQAllgemain and is
			// walked twice, so no other query may run on ADOQAllgemain until the second loop ends.
			Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("select " + "\"VORGANG_SERVICE_RELATION\".\"ENTGELT\"," + "\"VORGANG_SERVICE_RELATION\".\"ANZAHL\" ," + "\"LEISTUNG_SERVICEENTGELT\".\"MWST_SATZ\"," + "\"LEISTUNG_SERVICEENTGELT\".\"PRO_BERUECKSICHTIGEN\"," + "\"VORGANG_SERVICE_RELATION\".\"SERVICEENTGELT_MWST\"" + ",\"VORGANG_SERVICE_RELATION\".\"LEISTUNG_ID_FK\"" + ",\"VORGANG_SERVICE_RELATION\".\"SERVICEENTGELT_ID_FK\"" + ",\"VORGANG_SERVICE_RELATION\".\"VORGANG_SERVICE_RELATION_ID_PK\" " + "From " + "\"VORGANG_SERVICE_RELATION\", " + "\"LEISTUNG_SERVICEENTGELT\"," + "\"VORGANG\"," + "\"VORGANG_LEISTUNGEN\" " + "where " + "(\"VORGANG\".\"VORGANG_ID_PK\"=\"VORGANG_LEISTUNGEN\".\"VORGANG_ID_FK\") and (\"VORGANG_LEISTUNGEN\".\"VORGANG_LEISTUNGEN_ID_PK\" = \"VORGANG_SERVICE_RELATION\".\"LEISTUNG_ID_FK\") " + "and (\"VORGANG_SERVICE_RELATION\".\"SERVICEENTGELT_ID_FK\" = " + "\"LEISTUNG_SERVICEENTGELT\".\"LEISTUNG_SERVICEENTGELT_ID_PK\") and" + "(\"VORGANG\".\"VORGANG_ID_PK\"=:VORGANG_ID) and " + "(\"VORGANG_SERVICE_RELATION\".\"VERBUCHT\" <> 'X')");
			SetParameter(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain, "VORGANG_ID", Quelle_Vorgang_ID_PK);
			Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
			string Betrag_One = "0";
			string Betrag_All = "0";
			// When the booking has no open fee lines nothing is posted, but the counters are still
			// written back at the end.
			if (Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.RecordCount != 0)
			{
				// The first pass sums ENTGELT × ANZAHL over all lines; for example, lines (10, 2)
				// and (5, 3) give 20 and then 35. The branch on "0" only decides whether to start
				// or add, and both give the same sum.
				while (!Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Eof)
				{
					if (StrCompare(Betrag_All, "0") == 0)
					{
						Betrag_One = SysUtils.FloatToStr(SysUtils.StrToFloat(SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text)) * SysUtils.StrToFloat(SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(1).Text)));
						Betrag_All = Betrag_One;
					}
					else
					{
						Betrag_One = SysUtils.FloatToStr(SysUtils.StrToFloat(SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text)) * SysUtils.StrToFloat(SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(1).Text)));
						Betrag_All = SysUtils.FloatToStr(SysUtils.StrToFloat(Betrag_One) + SysUtils.StrToFloat(Betrag_All));
					}
					Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Next();
				}
				// The total leaves the balance here. Each fee line below adds its full line amount
				// back (share plus remainder, or the whole amount at share 0), so once all lines
				// are posted the balance is back at its starting value.
				Saldo_Quelle = SysUtils.FloatToStr(SysUtils.StrToFloat(Saldo_Quelle) - SysUtils.StrToFloat(SysUtils.Trim(Betrag_All)));
				//Eintrag in die Datenbank
				_with1 = Datenmodul.Units.Datenmodul.DataModule1.ADOQall.SQL;
				_with1.Clear();
				// Writes the expense row for the full total, booked on the settings account from
				// field 0, with the balance already reduced and the first internal number.
				_with1.Add("Insert into \"BANK_AUSZUG\" " + "(\"BANK_ID_FK\"," + "\"VORGANG_ID_FK\"," + "\"KD_ID_FK\"," + "\"ZAHLUNGSART_ID_FK\"," + "\"KONTENRAHMEN_ID_FK\"," + "\"DATUM\"," + "\"EINNAHME_AUSGABE\"," + "\"BETRAG\"," + "\"EINNAHME\"," + "\"SALDO\"," + "\"TEXT\"," + "\"NOTIZ\"" + ",\"AUSGABE\"," + "\"MWST_PRO\"," + "\"AUSZUG_NR\"," + "\"AUSZUG_BLATT\"," + "\"BETRAG_NETTO\"," + "\"MWST_EUR\"," + "\"USER_ID_FK\"," + "\"BELEG_NR\"," + "\"INTERN_NR\")");
				_with1.Add("VALUES (:BANK_ID, :VORGANG_ID, :KD_ID, '', :KONTENRAHMEN_ID, :DATUM, 'Ausgaben', :BETRAG, '0', :SALDO, 'Serviceentgelt', 'Serviceentgelt', :AUSGABE, '0', :AUSZUG_NR, :AUSZUG_BLATT, '0', '0', :USER_ID, :BELEG_NR, :INTERN_NR)");
				SetParameter(Datenmodul.Units.Datenmodul.DataModule1.ADOQall, "BANK_ID", Quelle_Bank_ID);
				SetParameter(Datenmodul.Units.Datenmodul.DataModule1.ADOQall, "VORGANG_ID", Quelle_Vorgang_ID_PK);
				SetParameter(Datenmodul.Units.Datenmodul.DataModule1.ADOQall, "KD_ID", Quelle_Vorgang_KD_ID);
				SetParameter(Datenmodul.Units.Datenmodul.DataModule1.ADOQall, "KONTENRAHMEN_ID", Buchungsart_Zahlung_Veranstalter_ID);
				SetParameter(Datenmodul.Units.Datenmodul.DataModule1.ADOQall, "DATUM", Quelle);
				// FloatToStr writes the locale's decimal separator, which is replaced by a dot
				// before the amount text goes to the database.
				SetParameter(Datenmodul.Units.Datenmodul.DataModule1.ADOQall, "BETRAG", Betrag_All.Replace(',', '.'));
				SetParameter(Datenmodul.Units.Datenmodul.DataModule1.ADOQall, "SALDO", Saldo_Quelle.Replace(',', '.'));
				SetParameter(Datenmodul.Units.Datenmodul.DataModule1.ADOQall, "AUSGABE", Betrag_All.Replace(',', '.'));
				SetParameter(Datenmodul.Units.Datenmodul.DataModule1.ADOQall, "AUSZUG_NR", Quelle_Akz_ID);
				SetParameter(Datenmodul.Units.Datenmodul.DataModule1.ADOQall, "AUSZUG_BLATT", Quelle_Blatt_ID);
				SetParameter(Datenmodul.Units.Datenmodul.DataModule1.ADOQall, "USER_ID", Convert.ToString(Hauptformular.Units.Hauptformular.FHauptformular.User));
				SetParameter(Datenmodul.Units.Datenmodul.DataModule1.ADOQall, "BELEG_NR", Beleg_ID);
				SetParameter(Datenmodul.Units.Datenmodul.DataModule1.ADOQall, "INTERN_NR", Intern_ID_Max);
				Datenmodul.Units.Datenmodul.DataModule1.ADOQall.ExecSQL();
				//Update Bank
				_with2 = Datenmodul.Units.Datenmodul.DataModule1.ADOQall.SQL;
				_with2.Clear();
				// Stores the reduced balance in BANK with the same comma-to-dot swap, built into
				// the statement text instead of a parameter.
				_with2.Add("Update \"BANK\" " + "Set \"SALDO\"='" + Saldo_Quelle.Replace(',', '.') + "'" + " where " + "\"BANK_ID_PK\"=" + "'" + Quelle_Bank_ID + "'");
				Datenmodul.Units.Datenmodul.DataModule1.ADOQall.ExecSQL();

				// The booking's date chooses the VAT rates: the highest MWST_SAETZE id whose DATUM
				// compares <= that date text.
				Datenmodul.Units.Datenmodul.DataModule1.ADOQuery1.Active = false;
				Datenmodul.Units.Datenmodul.DataModule1.ADOQuery1.SQL.Clear();
				Datenmodul.Units.Datenmodul.DataModule1.ADOQuery1.SQL.Add("Select \"DATUM\" from \"VORGANG\" where \"VORGANG_ID_PK\"=:VORGANG_ID");
				SetParameter(Datenmodul.Units.Datenmodul.DataModule1.ADOQuery1, "VORGANG_ID", Quelle_Vorgang_ID_PK);
				Datenmodul.Units.Datenmodul.DataModule1.ADOQuery1.Active = true;
				DatumVorgang = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQuery1.Fields.get_Fields(0).Text);

				Datenmodul.Units.Datenmodul.DataModule1.ADOQuery1.Active = false;
				Datenmodul.Units.Datenmodul.DataModule1.ADOQuery1.SQL.Clear();
				Datenmodul.Units.Datenmodul.DataModule1.ADOQuery1.SQL.Add("Select Max(\"MWST_ID_PK\") from \"MWST_SAETZE\" where \"DATUM\" <= '" + DatumVorgang + "'");
				Datenmodul.Units.Datenmodul.DataModule1.ADOQuery1.Active = true;
				MWST_ID = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQuery1.Fields.get_Fields(0).Text);

				Datenmodul.Units.Datenmodul.DataModule1.ADOQuery1.Active = false;
				Datenmodul.Units.Datenmodul.DataModule1.ADOQuery1.SQL.Clear();
				// ADOQuery1 keeps this rate row (field 0 MWST_VOLL, field 1 MWST_HALB) open for
				// the whole second loop; the inserts run on ADOQall, so it is not disturbed.
				Datenmodul.Units.Datenmodul.DataModule1.ADOQuery1.SQL.Add("Select" + "\"MWST_VOLL\"," + "\"MWST_HALB\"" + " from \"MWST_SAETZE\" where \"MWST_ID_PK\" = '" + MWST_ID + "'");
				Datenmodul.Units.Datenmodul.DataModule1.ADOQuery1.Active = true;

				String Leistung_ID = String.Empty;
				String _VORGANG_SERVICE_RELATION_ID_PK = String.Empty;

				// The second pass runs over the same fee result set, rewound to its first record.
				Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.First();
				while (!Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Eof)
				{
					Leistung_ID = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(5).Text);
					_VORGANG_SERVICE_RELATION_ID_PK = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(7).Text);
					// Each line takes the next internal number. Trace with counter 7 on the
					// expense row: a line with a share gets 8 for its income and tax rows and 9
					// for its remainder row, and the next line starts at 10. A line with share 0
					// uses only 8, and the next line starts at 9.
					Intern_ID_Max = SysUtils.IntToStr(SysUtils.StrToInt(Intern_ID_Max) + 1);

					Pro_Beruecksichtigen = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(3).Text);
					Mwst_Satz = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(2).Text);

					// PRO_BERUECKSICHTIGEN is a percentage compared as text. With a share,
					// MWST_VOLL is that share of ENTGELT × ANZAHL, MWST_HALB is
					// SERVICEENTGELT_MWST × ANZAHL, UST_ID is their difference and Betrag_Rest is
					// the part outside the share. For example, ENTGELT 50, ANZAHL 2, share 25 and
					// SERVICEENTGELT_MWST 1.5 give 25, 3, 22 and 75.
					if (StrCompare(Pro_Beruecksichtigen, "0") != 0)
					{
						MWST_VOLL = SysUtils.FloatToStr(SysUtils.StrToFloat(SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text)) * SysUtils.StrToFloat(SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(1).Text)) * SysUtils.StrToFloat(Pro_Beruecksichtigen) / 100);
						MWST_HALB = SysUtils.FloatToStr(SysUtils.StrToFloat(SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(4).Text)) * SysUtils.StrToFloat(SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(1).Text)));
						UST_ID = SysUtils.FloatToStr(SysUtils.StrToFloat(MWST_VOLL) - SysUtils.StrToFloat(MWST_HALB));
						// MWST_SATZ picks the rate and the tax account. VOLL uses the full rate,
						// with the UST_16 account when that rate reads 16 and UST_VOLL otherwise;
						// HALB uses the reduced rate and UST_HALB. KEINE only sets the rate to 0,
						// and any other value sets neither, so Buchungsart keeps what an earlier
						// line set.
						if (StrCompare(Mwst_Satz, "VOLL") == 0)
						{
							MWST = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQuery1.Fields.get_Fields(0).Text);
							if (StrCompare(MWST, "16") == 0)
							{
								Buchungsart = Buchungsart_Abziehbare_VorSt_15_ID;
							}
							else
							{
								Buchungsart = Buchungsart_Abziehbare_VorSt_MWSt_ID;
							}
						}
						else if (StrCompare(Mwst_Satz, "HALB") == 0)
						{
							MWST = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQuery1.Fields.get_Fields(1).Text);
							Buchungsart = Buchungsart_Ust_Halb_ID;
						}
						else if (StrCompare(Mwst_Satz, "KEINE") == 0)
						{
							MWST = "0";
						}
						Betrag_Rest = SysUtils.FloatToStr(SysUtils.StrToFloat(SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text)) * SysUtils.StrToFloat(SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(1).Text)) - SysUtils.StrToFloat(MWST_VOLL));
					}
					else
					{
						// Share 0: the whole line amount is booked as one income row, with no tax
						// split and no tax or remainder row.
						MWST_VOLL = SysUtils.FloatToStr(SysUtils.StrToFloat(SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text)) * SysUtils.StrToFloat(SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(1).Text)));
						MWST_HALB = "0,00";
						UST_ID = MWST_VOLL;
						MWST = "0";
						Betrag_Rest = MWST_VOLL;
					}
					// The balance grows by the share amount before the income row is written, so
					// that row records the balance after itself.
					Saldo_Quelle = SysUtils.FloatToStr(SysUtils.StrToFloat(Saldo_Quelle) + SysUtils.StrToFloat(SysUtils.Trim(MWST_VOLL)));

					// The income account is chosen by the share text: only exactly 100, 25, 5 or 0
					// match, and any other value keeps the account of an earlier line.
					if (StrCompare(SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(3).Text), "100") == 0)
					{
						Konto_Serviceentgelt = Servicentgelt_100;
					}
					else if (StrCompare(SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(3).Text), "25") == 0)
					{
						Konto_Serviceentgelt = Servicentgelt_25;
					}
					else if (StrCompare(SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(3).Text), "5") == 0)
					{
						Konto_Serviceentgelt = Servicentgelt_5;
					}
					else if (StrCompare(SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(3).Text), "0") == 0)
					{
						Konto_Serviceentgelt = Servicentgelt_0;
					}
					TADOQuery _with3 = Datenmodul.Units.Datenmodul.DataModule1.ADOQall;
					_with2 = _with3.SQL;
					_with2.Clear();
					// Income row for the share: BETRAG and EINNAHME are MWST_VOLL, BETRAG_NETTO is
					// the difference UST_ID, MWST_EUR is the tax amount MWST_HALB, and the row is
					// linked to its fee line.
					_with2.Add("Insert into \"BANK_AUSZUG\" " + "(\"BANK_ID_FK\"," + "\"VORGANG_ID_FK\"," + "\"KD_ID_FK\"," + "\"ZAHLUNGSART_ID_FK\"," + "\"KONTENRAHMEN_ID_FK\"," + "\"DATUM\"," + "\"EINNAHME_AUSGABE\"," + "\"BETRAG\"," + "\"EINNAHME\"," + "\"SALDO\"," + "\"TEXT\"," + "\"NOTIZ\"" + ",\"AUSGABE\"," + "\"MWST_PRO\"," + "\"AUSZUG_NR\"," + "\"AUSZUG_BLATT\"," + "\"BETRAG_NETTO\"," + "\"MWST_EUR\"," + "\"USER_ID_FK\"," + "\"BELEG_NR\"," + "\"INTERN_NR\"," + "\"V_SERVICE_RELATION_ID_FK\")");
					_with2.Add("VALUES (:BANK_ID, :VORGANG_ID, :KD_ID, '', :KONTENRAHMEN_ID, :DATUM, 'Einnahmen', :BETRAG, :EINNAHME, :SALDO, 'Serviceentgelt', 'Serviceentgelt', '0', :MWST_PRO, :AUSZUG_NR, :AUSZUG_BLATT, :BETRAG_NETTO, :MWST_EUR, :USER_ID, :BELEG_NR, :INTERN_NR, :V_SERVICE_RELATION_ID)");
					SetParameter(_with3, "BANK_ID", Quelle_Bank_ID);
					SetParameter(_with3, "VORGANG_ID", Quelle_Vorgang_ID_PK);
					SetParameter(_with3, "KD_ID", Quelle_Vorgang_KD_ID);
					SetParameter(_with3, "KONTENRAHMEN_ID", Konto_Serviceentgelt);
					SetParameter(_with3, "DATUM", Quelle);
					SetParameter(_with3, "BETRAG", MWST_VOLL.Replace(',', '.'));
					SetParameter(_with3, "EINNAHME", MWST_VOLL.Replace(',', '.'));
					SetParameter(_with3, "SALDO", Saldo_Quelle.Replace(',', '.'));
					SetParameter(_with3, "MWST_PRO", MWST.Replace(',', '.'));
					SetParameter(_with3, "AUSZUG_NR", Quelle_Akz_ID);
					SetParameter(_with3, "AUSZUG_BLATT", Quelle_Blatt_ID);
					SetParameter(_with3, "BETRAG_NETTO", UST_ID.Replace(',', '.'));
					SetParameter(_with3, "MWST_EUR", MWST_HALB.Replace(',', '.'));
					SetParameter(_with3, "USER_ID", Convert.ToString(Hauptformular.Units.Hauptformular.FHauptformular.User));
					SetParameter(_with3, "BELEG_NR", Beleg_ID);
					SetParameter(_with3, "INTERN_NR", Intern_ID_Max);
					SetParameter(_with3, "V_SERVICE_RELATION_ID", _VORGANG_SERVICE_RELATION_ID_PK);
					Datenmodul.Units.Datenmodul.DataModule1.ADOQall.ExecSQL();

					// With a share, a second row on the tax account repeats MWST_VOLL as BETRAG
					// with MWST_HALB as EINNAHME; it carries the same balance and internal number
					// as the income row and does not change the balance.
					if (StrCompare(Pro_Beruecksichtigen, "0") != 0)
					{
						TADOQuery _with4 = Datenmodul.Units.Datenmodul.DataModule1.ADOQall;
						_with2 = _with4.SQL;
						_with2.Clear();
						_with2.Add("Insert into \"BANK_AUSZUG\" " + "(\"BANK_ID_FK\"," + "\"VORGANG_ID_FK\"," + "\"KD_ID_FK\"," + "\"ZAHLUNGSART_ID_FK\"," + "\"KONTENRAHMEN_ID_FK\"," + "\"DATUM\"," + "\"EINNAHME_AUSGABE\"," + "\"BETRAG\"," + "\"EINNAHME\"," + "\"SALDO\"," + "\"TEXT\"," + "\"NOTIZ\"" + ",\"AUSGABE\"," + "\"MWST_PRO\"," + "\"AUSZUG_NR\"," + "\"AUSZUG_BLATT\"," + "\"BETRAG_NETTO\"," + "\"MWST_EUR\"," + "\"USER_ID_FK\"," + "\"BELEG_NR\"," + "\"INTERN_NR\"," + "\"V_SERVICE_RELATION_ID_FK\")");
						_with2.Add("VALUES (:BANK_ID, :VORGANG_ID, :KD_ID, '', :KONTENRAHMEN_ID, :DATUM, 'Einnahmen', :BETRAG, :EINNAHME, :SALDO, 'Serviceentgelt', 'Serviceentgelt', '0', :MWST_PRO, :AUSZUG_NR, :AUSZUG_BLATT, '0', '0', :USER_ID, :BELEG_NR, :INTERN_NR, :V_SERVICE_RELATION_ID)");
						SetParameter(_with4, "BANK_ID", Quelle_Bank_ID);
						SetParameter(_with4, "VORGANG_ID", Quelle_Vorgang_ID_PK);
						SetParameter(_with4, "KD_ID", Quelle_Vorgang_KD_ID);
						SetParameter(_with4, "KONTENRAHMEN_ID", Buchungsart);
						SetParameter(_with4, "DATUM", Quelle);
						SetParameter(_with4, "BETRAG", MWST_VOLL.Replace(',', '.'));
						SetParameter(_with4, "EINNAHME", MWST_HALB.Replace(',', '.'));
						SetParameter(_with4, "SALDO", Saldo_Quelle.Replace(',', '.'));
						SetParameter(_with4, "MWST_PRO", MWST.Replace(',', '.'));
						SetParameter(_with4, "AUSZUG_NR", Quelle_Akz_ID);
						SetParameter(_with4, "AUSZUG_BLATT", Quelle_Blatt_ID);
						SetParameter(_with4, "USER_ID", Convert.ToString(Hauptformular.Units.Hauptformular.FHauptformular.User));
						SetParameter(_with4, "BELEG_NR", Beleg_ID);
						SetParameter(_with4, "INTERN_NR", Intern_ID_Max);
						SetParameter(_with4, "V_SERVICE_RELATION_ID", _VORGANG_SERVICE_RELATION_ID_PK);
						Datenmodul.Units.Datenmodul.DataModule1.ADOQall.ExecSQL();
						// The internal number moves on only after the tax row, so the income row
						// and the tax row share one number.
						Intern_ID_Max = SysUtils.IntToStr(SysUtils.StrToInt(Intern_ID_Max) + 1);
					}
					//Update Bank
					TADOQuery _with6 = Datenmodul.Units.Datenmodul.DataModule1.ADOQall;
					_with2 = _with6.SQL;
					_with2.Clear();
					// The balance after this line's income is stored in BANK before any remainder
					// is added.
					_with2.Add("Update \"BANK\" " + "Set \"SALDO\"='" + Saldo_Quelle.Replace(',', '.') + "'" + " where " + "\"BANK_ID_PK\"=" + "'" + Quelle_Bank_ID + "'");
					Datenmodul.Units.Datenmodul.DataModule1.ADOQall.ExecSQL();
					if (StrCompare(Pro_Beruecksichtigen, "0") != 0)
					{
						// The remainder goes back into the balance. At share 100 the remainder is
						// the line amount less its full share, so no remainder row is written; for
						// other shares it is booked on the SERVICEENTGELT_0 account and BANK is
						// updated again.
						Saldo_Quelle = SysUtils.FloatToStr(SysUtils.StrToFloat(Saldo_Quelle) + SysUtils.StrToFloat(SysUtils.Trim(Betrag_Rest)));

						if (StrCompare(Pro_Beruecksichtigen, "100") != 0)
						{
							TADOQuery _with7 = Datenmodul.Units.Datenmodul.DataModule1.ADOQall;
							_with2 = _with7.SQL;
							_with2.Clear();
							_with2.Add("Insert into \"BANK_AUSZUG\" " + "(\"BANK_ID_FK\"," + "\"VORGANG_ID_FK\"," + "\"KD_ID_FK\"," + "\"ZAHLUNGSART_ID_FK\"," + "\"KONTENRAHMEN_ID_FK\"," + "\"DATUM\"," + "\"EINNAHME_AUSGABE\"," + "\"BETRAG\"," + "\"EINNAHME\"," + "\"SALDO\"," + "\"TEXT\"," + "\"NOTIZ\"" + ",\"AUSGABE\"," + "\"MWST_PRO\"," + "\"AUSZUG_NR\"," + "\"AUSZUG_BLATT\"," + "\"BETRAG_NETTO\"," + "\"MWST_EUR\"," + "\"USER_ID_FK\"," + "\"BELEG_NR\"," + "\"INTERN_NR\"," + "\"V_SERVICE_RELATION_ID_FK\")");
							_with2.Add("VALUES (:BANK_ID, :VORGANG_ID, :KD_ID, '', :KONTENRAHMEN_ID, :DATUM, 'Einnahmen', :BETRAG, :EINNAHME, :SALDO, 'Serviceentgelt', 'Serviceentgelt', '0', '0', :AUSZUG_NR, :AUSZUG_BLATT, '0', '0', :USER_ID, :BELEG_NR, :INTERN_NR, :V_SERVICE_RELATION_ID)");
							SetParameter(_with7, "BANK_ID", Quelle_Bank_ID);
							SetParameter(_with7, "VORGANG_ID", Quelle_Vorgang_ID_PK);
							SetParameter(_with7, "KD_ID", Quelle_Vorgang_KD_ID);
							SetParameter(_with7, "KONTENRAHMEN_ID", Servicentgelt_0);
							SetParameter(_with7, "DATUM", Quelle);
							SetParameter(_with7, "BETRAG", Betrag_Rest.Replace(',', '.'));
							SetParameter(_with7, "EINNAHME", Betrag_Rest.Replace(',', '.'));
							SetParameter(_with7, "SALDO", Saldo_Quelle.Replace(',', '.'));
							SetParameter(_with7, "AUSZUG_NR", Quelle_Akz_ID);
							SetParameter(_with7, "AUSZUG_BLATT", Quelle_Blatt_ID);
							SetParameter(_with7, "USER_ID", Convert.ToString(Hauptformular.Units.Hauptformular.FHauptformular.User));
							SetParameter(_with7, "BELEG_NR", Beleg_ID);
							SetParameter(_with7, "INTERN_NR", Intern_ID_Max);
							SetParameter(_with7, "V_SERVICE_RELATION_ID", _VORGANG_SERVICE_RELATION_ID_PK);
							Datenmodul.Units.Datenmodul.DataModule1.ADOQall.ExecSQL();
							//Update Bank
							TADOQuery _with8 = Datenmodul.Units.Datenmodul.DataModule1.ADOQall;
							_with2 = _with8.SQL;
							_with2.Clear();
							_with2.Add("Update \"BANK\" " + "Set \"SALDO\"='" + Saldo_Quelle.Replace(',', '.') + "'" + " where " + "\"BANK_ID_PK\"=" + "'" + Quelle_Bank_ID + "'");
							Datenmodul.Units.Datenmodul.DataModule1.ADOQall.ExecSQL();
						}
					}
					// Per-line values are reset, so a later line whose MWST_SATZ matches none of
					// the branches books rate 0 rather than this line's rate.
					MWST_VOLL = "0";
					UST_ID = "0";
					MWST_HALB = "0";
					MWST = "0";
					//Update VORGANG_SERVICE_RELATION
					TADOQuery _with9 = Datenmodul.Units.Datenmodul.DataModule1.ADOQall;
					_with2 = _with9.SQL;
					_with2.Clear();
					// Marking the line VERBUCHT='X' removes it from the open-fee query, so a
					// repeated call does not post it again.
					_with2.Add("Update \"VORGANG_SERVICE_RELATION\" " + "Set \"VERBUCHT\"='X' " + "where \"LEISTUNG_ID_FK\"='" + Leistung_ID + "'" + " and " + "\"VORGANG_SERVICE_RELATION_ID_PK\" =" + "'" + _VORGANG_SERVICE_RELATION_ID_PK + "'");
					Datenmodul.Units.Datenmodul.DataModule1.ADOQall.ExecSQL();
					Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Next();
				}
			}
			// The counters are saved to the settings row with id 1 whether or not any fee was
			// posted. This reuses ADOQAllgemain, whose fee result set is no longer read at this
			// point.
			TADOQuery _with10 = Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain;
			_with1 = _with10.SQL;
			_with1.Clear();
			_with1.Add("Update \"VERWALTUNG_PARAMETER\" " + "Set \"BELEG_NR_KREIS\"='" + Beleg_ID + "'" + ", " + "\"INTERN_NR_KREIS\"=" + "'" + Intern_ID_Max + "'" + " where \"PARAMETER_ID_PK\"=" + "'" + "1" + "'");
			Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.ExecSQL();
		}

		/// <summary>
		/// Ordinal comparison with null treated as empty; callers only test for 0 (equal) or
		/// non-zero. For example, StrCompare(null, "") is 0.
		/// </summary>
		private static int StrCompare(string S1, string S2)
		{
			return String.CompareOrdinal(S1 ?? String.Empty, S2 ?? String.Empty);
		}

		/// <summary>
		/// Sets a named parameter's value as text; the name has to match a :name placeholder in the
		/// SQL last added to that query.
		/// </summary>
		private static void SetParameter(TADOQuery Query, string Name, string Value)
		{
			Query.Parameters.ParamByName(Name).Value = Value;
		}

		/// <summary>
		/// Passes the owner to the TDataModule base; no further setup happens here.
		/// </summary>
		public TBuchungServiceentgelt(System.ComponentModel.Component AOwner) : base(AOwner)
		{
		}

		/// <summary>
		/// Metaclass companion of this data module: its static Instance stores the type handle of
		/// TBuchungServiceentgelt in FInstanceTypeHandle.
		/// </summary>
		public new class Meta : TDataModule.Meta
		{
			public static new Meta Instance = new Meta();

			public Meta()
			{
				FInstanceTypeHandle = typeof(TBuchungServiceentgelt).TypeHandle;
			}
		}
	}
} // namespace Buchung_Serviceentgelt
