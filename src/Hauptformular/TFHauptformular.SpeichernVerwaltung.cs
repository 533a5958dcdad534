/*
 * Saves the administration areas (the employee, the branch and parameter row 1) and supplies the
 * text-to-key look-up that the customer saves also use. Every method runs through the one shared
 * ADOQAllgemain query: it closes the query, replaces the SQL, binds parameters by name and
 * executes. A look-up must therefore finish before the caller builds its own statement.
 * ISpeichernClick leaves the area as Cancel does only when MitarbeiterSpeichern or
 * FilialeSpeichern returns true. ParameterSpeichern has no check and is always followed by
 * IAbbrechenClick and IParameterClick. Employee keys are drawn from a generator before the insert,
 * so the role row can name the same id, while branch keys are left to the database.
 */
using System;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;

namespace Hauptformular
{
	public partial class TFHauptformular : TForm
	{
		/// <summary>
		/// The key of the look-up row whose text a combo box shows (branch, salutation, title,
		/// country); "" when none matches. sql selects the key and has the marker :WERT.
		/// </summary>
		string VerwaltungSchluessel(string sql, string wert)
		{
			// The shared query may still be open on an earlier result; closing it first lets its
			// SQL and parameters be replaced.
			Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
			Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
			Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add(sql);
			// The match is on the trimmed text, so blanks around the combo box entry do not stop a
			// match.
			Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("WERT").Value = SysUtils.Trim(wert);
			Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
			// No matching row gives "", which KundeSchluessel turns into "1" and the direct
			// callers here either store as is or reject. If several rows match, the first one
			// returned is used.
			if (Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.RecordCount == 0)
				return "";
			// The query stays open on this result; the next user of ADOQAllgemain closes it before
			// changing the SQL.
			return SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text);
		}

		/// <summary>
		/// Saves the employee that New or Edit opened: an empty EMitarbeiter_ID is a new one (its
		/// key comes from the generator, so that its role row can name it), otherwise that row is
		/// updated. The role goes to VERWALTUNG_MITARBEITER_RECHTE. Returns false when a required
		/// field is missing and the fields stay open.
		/// </summary>
		bool MitarbeiterSpeichern()
		{
			// Nothing is written on a missing name, and because false comes back, ISpeichernClick
			// skips IAbbrechenClick, so the fields stay open with focus on the name.
			if (string.IsNullOrEmpty(SysUtils.Trim(EMitarbeiterName1.Text)))
			{
				Dialogs.ShowMessage("Name muß angegeben werden!");
				EMitarbeiterName1.SetFocus();
				return false;
			}
			// The employee lists join the branch, so an employee without one would vanish from them.
			string filiale = VerwaltungSchluessel("Select \"FILIALE_ID_PK\" from \"VERWALTUNG_FILIALE\" where \"NAME1\"=:WERT", ComBMitarbeiterFiliale.Text);
			// Empty means no branch has that NAME1, which includes an empty combo box.
			if (string.IsNullOrEmpty(filiale))
			{
				Dialogs.ShowMessage("Filiale darf nicht Leer sein!");
				ComBMitarbeiterFiliale.SetFocus();
				return false;
			}
			// Salutation and title "1" is the "Auswahl" row that stands for none chosen; the lists
			// join the salutation as well.
			string anrede = KundeSchluessel("Select \"KUNDEN_ANREDE_ID_PK\" from \"KUNDEN_ANREDE\" where \"KUNDEN_ANREDE\"=:WERT", ComBMitarbeiterAnrede.Text);
			string titel = KundeSchluessel("Select \"KUNDEN_TITEL_ID_PK\" from \"KUNDEN_TITEL\" where \"KUNDEN_TITEL\"=:WERT", ComBMitarbeiterTitel.Text);
			// The country goes through VerwaltungSchluessel directly, so an unmatched country is
			// stored as "" rather than as "1".
			string land = VerwaltungSchluessel("Select \"LAND_ID_PK\" from \"VORGANG_LAND\" where \"LAND_BZG\"=:WERT", ComBMitarbeiterLand.Text);

			string mitarbeiterId = SysUtils.Trim(EMitarbeiter_ID.Text);
			// An empty id chooses the insert; after a save the edit holds the id, so the next save
			// updates.
			bool neu = string.IsNullOrEmpty(mitarbeiterId);
			var q = Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain;
			if (neu)
			{
				q.Active = false;
				q.SQL.Clear();
				// gen_id with step 1 advances the generator and returns its new value as the
				// single row of RDB$DATABASE, so the key is known before the insert.
				q.SQL.Add("Select gen_id(\"GEN_VERWALTUNG_MITARBEITER\", 1) from RDB$DATABASE");
				q.Active = true;
				mitarbeiterId = SysUtils.Trim(q.Fields.get_Fields(0).Text);
				q.Active = false;
				q.SQL.Clear();
				// The insert names MITARBEITER_ID_PK explicitly and fills it with the generator
				// value.
				q.SQL.Add("Insert into \"VERWALTUNG_MITARBEITER\" (\"MITARBEITER_ID_PK\",\"FILIALE_ID_FK\",\"ANREDE_ID_FK\",\"TITEL_ID_FK\",\"NAME1\",\"NAME2\",\"STRASSE\",\"LAND\",\"PLZ\",\"ORT\",\"GEB_DATUM\",");
				q.SQL.Add("\"TEL_PRIVAT\",\"TEL_FIRMA\",\"FAX\",\"MOBIL\",\"EMAIL\",\"DATUM\",\"NOTIZ\",\"USER_NAME\",\"USER_PW\",\"SMTP\",\"POP3\",\"EMAILUSER\",\"EMAILPW\",\"AUTHENTIFIZIERUNG\",\"MITARBEITER_ANZEIGEN\",\"KASSEN_FREIGEBEN\")");
				q.SQL.Add("values (:ID,:FILIALE,:ANREDE,:TITEL,:NAME1,:NAME2,:STRASSE,:LAND,:PLZ,:ORT,:GEB,:TELP,:TELF,:FAX,:MOBIL,:EMAIL,:DATUM,:NOTIZ,:USERNAME,:PW,:SMTP,:POP3,:EMAILUSER,:EMAILPW,:AUTH,:ANZEIGEN,:KASSE)");
			}
			else
			{
				q.Active = false;
				q.SQL.Clear();
				q.SQL.Add("Update \"VERWALTUNG_MITARBEITER\" set \"FILIALE_ID_FK\"=:FILIALE,\"ANREDE_ID_FK\"=:ANREDE,\"TITEL_ID_FK\"=:TITEL,\"NAME1\"=:NAME1,\"NAME2\"=:NAME2,\"STRASSE\"=:STRASSE,\"LAND\"=:LAND,\"PLZ\"=:PLZ,\"ORT\"=:ORT,\"GEB_DATUM\"=:GEB,");
				q.SQL.Add("\"TEL_PRIVAT\"=:TELP,\"TEL_FIRMA\"=:TELF,\"FAX\"=:FAX,\"MOBIL\"=:MOBIL,\"EMAIL\"=:EMAIL,\"DATUM\"=:DATUM,\"NOTIZ\"=:NOTIZ,\"USER_NAME\"=:USERNAME,\"USER_PW\"=:PW,\"SMTP\"=:SMTP,\"POP3\"=:POP3,\"EMAILUSER\"=:EMAILUSER,\"EMAILPW\"=:EMAILPW,");
				q.SQL.Add("\"AUTHENTIFIZIERUNG\"=:AUTH,\"MITARBEITER_ANZEIGEN\"=:ANZEIGEN,\"KASSEN_FREIGEBEN\"=:KASSE where \"MITARBEITER_ID_PK\"=:ID");
			}
			// Both statements use the same parameter names, so one block binds either; ID is the
			// new key in the insert and the where condition in the update.
			q.Parameters.ParamByName("ID").Value = mitarbeiterId;
			q.Parameters.ParamByName("FILIALE").Value = filiale;
			q.Parameters.ParamByName("ANREDE").Value = anrede;
			q.Parameters.ParamByName("TITEL").Value = titel;
			q.Parameters.ParamByName("NAME1").Value = SysUtils.Trim(EMitarbeiterName1.Text);
			q.Parameters.ParamByName("NAME2").Value = SysUtils.Trim(EMitarbeiterName2.Text);
			q.Parameters.ParamByName("STRASSE").Value = SysUtils.Trim(EMitarbeiterStrasse.Text);
			q.Parameters.ParamByName("LAND").Value = land;
			q.Parameters.ParamByName("PLZ").Value = SysUtils.Trim(EMitarbeiterPLZ.Text);
			q.Parameters.ParamByName("ORT").Value = SysUtils.Trim(ComBMitarbeiterOrt.Text);
			// Birth date and DATUM go through DatumOderNull, so an empty edit is stored as NULL,
			// not as empty text.
			q.Parameters.ParamByName("GEB").Value = DatumOderNull(EMitarbeiterGeb.Text);
			q.Parameters.ParamByName("TELP").Value = SysUtils.Trim(EMitarbeiterTelP.Text);
			q.Parameters.ParamByName("TELF").Value = SysUtils.Trim(EMitarbeiterTelF.Text);
			q.Parameters.ParamByName("FAX").Value = SysUtils.Trim(EMitarbeiterFax.Text);
			q.Parameters.ParamByName("MOBIL").Value = SysUtils.Trim(EMitarbeiterMobil.Text);
			q.Parameters.ParamByName("EMAIL").Value = SysUtils.Trim(EMitarbeiterEmail.Text);
			q.Parameters.ParamByName("DATUM").Value = DatumOderNull(EMitarbeiter.Text);
			q.Parameters.ParamByName("NOTIZ").Value = SysUtils.Trim(REMitarbeiterNotiz.Text);
			// User name and password are trimmed like the other fields, so blanks around them are
			// dropped.
			q.Parameters.ParamByName("USERNAME").Value = SysUtils.Trim(EMitarbeiterUser.Text);
			q.Parameters.ParamByName("PW").Value = SysUtils.Trim(EMitarbeiterPW.Text);
			q.Parameters.ParamByName("SMTP").Value = SysUtils.Trim(EMitarbeiterSMTP.Text);
			q.Parameters.ParamByName("POP3").Value = SysUtils.Trim(EMitarbeiterPOP3.Text);
			q.Parameters.ParamByName("EMAILUSER").Value = SysUtils.Trim(EMitarbeiterEmailUser.Text);
			q.Parameters.ParamByName("EMAILPW").Value = SysUtils.Trim(EMitarbeiterEmailPW.Text);
			q.Parameters.ParamByName("AUTH").Value = SysUtils.Trim(EMitarbeiterAuthentifizierung.Text);
			// "X" hides the employee in the lists and releases the cash registers, as
			// TSMitarbeiterShow reads them back.
			q.Parameters.ParamByName("ANZEIGEN").Value = CBMitarbeiterAusblenden.Checked ? "X" : "";
			q.Parameters.ParamByName("KASSE").Value = CBMKasseFreigeben.Checked ? "X" : "";
			q.ExecSQL();

			// After ExecSQL the query is not open, so the SQL can be replaced without closing it
			// first.
			q.SQL.Clear();
			// A new employee gets a plain insert. For an existing one, Firebird's UPDATE OR INSERT
			// ... MATCHING updates the role row with that employee id, or creates it when there is
			// none.
			q.SQL.Add(neu ? "Insert into \"VERWALTUNG_MITARBEITER_RECHTE\" (\"MITARBEITER_ID_FK\",\"ROLLE\") values (:ID,:ROLLE)"
				: "Update or insert into \"VERWALTUNG_MITARBEITER_RECHTE\" (\"MITARBEITER_ID_FK\",\"ROLLE\") values (:ID,:ROLLE) matching (\"MITARBEITER_ID_FK\")");
			// The new SQL brings its own parameter list, so ID is bound again.
			q.Parameters.ParamByName("ID").Value = mitarbeiterId;
			q.Parameters.ParamByName("ROLLE").Value = SysUtils.Trim(ComBRolle.Text);
			q.ExecSQL();
			// The generated id is written back so that a second save of the same form updates this
			// employee. If either ExecSQL throws, the method leaves before this line and the edit
			// stays as it was.
			EMitarbeiter_ID.Text = mitarbeiterId;
			return true;
		}

		/// <summary>
		/// Saves the branch that New or Edit opened: an empty EFilialeLF_NR is a new one (LF_NR and
		/// FILIALE_ID_PK come from the database), otherwise the row of that LF_NR, the key
		/// DSFilialeDataChange loads it by.
		/// </summary>
		bool FilialeSpeichern()
		{
			// The branch is checked in the same way as the employee: no write, false, and focus on
			// the name.
			if (string.IsNullOrEmpty(SysUtils.Trim(EFilialeName1.Text)))
			{
				Dialogs.ShowMessage("Name muß angegeben werden!");
				EFilialeName1.SetFocus();
				return false;
			}
			// An unmatched or empty country is stored as "".
			string land = VerwaltungSchluessel("Select \"LAND_ID_PK\" from \"VORGANG_LAND\" where \"LAND_BZG\"=:WERT", ComBFilialeLand.Text);
			var q = Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain;
			q.Active = false;
			q.SQL.Clear();
			// The insert names neither LF_NR nor FILIALE_ID_PK, so the database fills both.
			if (string.IsNullOrEmpty(SysUtils.Trim(EFilialeLF_NR.Text)))
			{
				q.SQL.Add("Insert into \"VERWALTUNG_FILIALE\" (\"NAME1\",\"NAME2\",\"STRASSE\",\"ORT\",\"PLZ\",\"LAND\",\"TEL_1\",\"TEL_2\",\"FAX\",\"MOBIL\",\"EMAIL\",\"INTERNET\",\"UST_ID\",\"STEUER_NR\",\"PFAD_VORLAGEN\",\"GESCHAEFTSJAHR_VON\",\"GESCHAEFTSJAHR_BIS\")");
				q.SQL.Add("values (:NAME1,:NAME2,:STRASSE,:ORT,:PLZ,:LAND,:TEL1,:TEL2,:FAX,:MOBIL,:EMAIL,:INTERNET,:UST,:STEUER,:PFAD,:VON,:BIS)");
			}
			else
			{
				q.SQL.Add("Update \"VERWALTUNG_FILIALE\" set \"NAME1\"=:NAME1,\"NAME2\"=:NAME2,\"STRASSE\"=:STRASSE,\"ORT\"=:ORT,\"PLZ\"=:PLZ,\"LAND\"=:LAND,\"TEL_1\"=:TEL1,\"TEL_2\"=:TEL2,\"FAX\"=:FAX,\"MOBIL\"=:MOBIL,");
				q.SQL.Add("\"EMAIL\"=:EMAIL,\"INTERNET\"=:INTERNET,\"UST_ID\"=:UST,\"STEUER_NR\"=:STEUER,\"PFAD_VORLAGEN\"=:PFAD,\"GESCHAEFTSJAHR_VON\"=:VON,\"GESCHAEFTSJAHR_BIS\"=:BIS where \"LF_NR\"=:LF_NR");
				// :LF_NR exists only in the update SQL, so it is bound only in this branch.
				q.Parameters.ParamByName("LF_NR").Value = SysUtils.Trim(EFilialeLF_NR.Text);
			}
			q.Parameters.ParamByName("NAME1").Value = SysUtils.Trim(EFilialeName1.Text);
			q.Parameters.ParamByName("NAME2").Value = SysUtils.Trim(EFilialeName2.Text);
			q.Parameters.ParamByName("STRASSE").Value = SysUtils.Trim(EFilialeStrasse.Text);
			q.Parameters.ParamByName("ORT").Value = SysUtils.Trim(ComBFilialeOtr.Text);
			q.Parameters.ParamByName("PLZ").Value = SysUtils.Trim(EFilialePLZ.Text);
			q.Parameters.ParamByName("LAND").Value = land;
			q.Parameters.ParamByName("TEL1").Value = SysUtils.Trim(EFilialeTel1.Text);
			q.Parameters.ParamByName("TEL2").Value = SysUtils.Trim(EFilialeTel2.Text);
			q.Parameters.ParamByName("FAX").Value = SysUtils.Trim(EFilialeFax.Text);
			q.Parameters.ParamByName("MOBIL").Value = SysUtils.Trim(EFilialeMobil.Text);
			q.Parameters.ParamByName("EMAIL").Value = SysUtils.Trim(EFilialeEmail.Text);
			q.Parameters.ParamByName("INTERNET").Value = SysUtils.Trim(EFilialeInternet.Text);
			q.Parameters.ParamByName("UST").Value = SysUtils.Trim(EFilialeUstNR.Text);
			q.Parameters.ParamByName("STEUER").Value = SysUtils.Trim(EFilialeSteuerNR.Text);
			q.Parameters.ParamByName("PFAD").Value = SysUtils.Trim(EDocVorlage.Text);
			// The business year bounds go as trimmed text, not through DatumOderNull, so an empty
			// edit is sent as "".
			q.Parameters.ParamByName("VON").Value = SysUtils.Trim(EFilialeGeJahrVon.Text);
			q.Parameters.ParamByName("BIS").Value = SysUtils.Trim(EFilialeGesJahrBis.Text);
			q.ExecSQL();
			// The only false result is the missing name; database errors come out as exceptions.
			return true;
		}

		/// <summary>
		/// Saves the parameter row 1 as Edit opened it: the number ranges, the business year and
		/// the posting accounts (numbers in the first box of each pair, as the pickers fill them).
		/// </summary>
		void ParameterSpeichern()
		{
			var q = Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain;
			q.Active = false;
			q.SQL.Clear();
			// One statement overwrites every listed column of row 1 with the trimmed text of its
			// edit, including empty ones.
			q.SQL.Add("Update \"VERWALTUNG_PARAMETER\" set \"KD_SCHLUESSEL\"=:KD,\"VORGANG_ID_FK\"=:VORGANG,\"VORGANG_RECHNUNG_NR\"=:RECHNUNG,\"VORGANG_GUTSCHRIFT_NR\"=:GUTSCHRIFT,");
			q.SQL.Add("\"VORGANG_ANGEBOT_NR\"=:ANGEBOT,\"VORGANG_STORNO_NR\"=:STORNO,\"BELEG_NR_KREIS\"=:BELEG,\"GESCHAEFTSJAHR_VON\"=:VON,\"GESCHAEFTSJAHR_BIS\"=:BIS,");
			q.SQL.Add("\"ZAHLUNG_VERANSTALTER_KT_ID_FK\"=:ZAHLUNGVER,\"ZAHLUNG_KUNDE_ID_FK\"=:ZAHLUNGKUNDE,\"INKASSO_PROV_MWST_KONTO_ID_FK\"=:PROVMWST,\"INKASSO_PROV_KONTO_ID_FK\"=:PROV,");
			q.SQL.Add("\"ABZIEH_VORST_VOLL_KONTO_ID_FK\"=:VORSTVOLL,\"ABZIEH_VORST_HALB_KONTO_ID_FK\"=:VORSTHALB,\"UST_VOLL\"=:USTVOLL,\"UST_HALB\"=:USTHALB,");
			q.SQL.Add("\"SERVICEENTGELT_100\"=:E100,\"SERVICEENTGELT_25\"=:E25,\"SERVICEENTGELT_5\"=:E5,\"SERVICEENTGELT_0\"=:E0,\"UMBUCHUNGSKONTO\"=:UMBUCHUNG,\"UST_16\"=:UST16,\"VST_16\"=:VST16");
			q.SQL.Add("where \"PARAMETER_ID_PK\"='1'");
			// KD_SCHLUESSEL is where KundeSpeichern starts numbering new customers. If it holds
			// 1000 and no customer has 1000, the next new customer gets 1000; if one does, the
			// next customer gets the next number.
			q.Parameters.ParamByName("KD").Value = SysUtils.Trim(EKundenNR.Text);
			// The booking number counter, which Vorgang_Dupl reads in the same way.
			q.Parameters.ParamByName("VORGANG").Value = SysUtils.Trim(EBuchungsNr.Text);
			q.Parameters.ParamByName("RECHNUNG").Value = SysUtils.Trim(ERechnungNR.Text);
			q.Parameters.ParamByName("GUTSCHRIFT").Value = SysUtils.Trim(EParameterGutschriftNr.Text);
			q.Parameters.ParamByName("ANGEBOT").Value = SysUtils.Trim(EParameterAngebotNr.Text);
			q.Parameters.ParamByName("STORNO").Value = SysUtils.Trim(EParameterStornoNr.Text);
			q.Parameters.ParamByName("BELEG").Value = SysUtils.Trim(EParameterBelegNr.Text);
			q.Parameters.ParamByName("VON").Value = SysUtils.Trim(EParameterGesJahrVon.Text);
			q.Parameters.ParamByName("BIS").Value = SysUtils.Trim(EParameterGesJahrBis.Text);
			q.Parameters.ParamByName("ZAHLUNGVER").Value = SysUtils.Trim(DBEZahlungVer1.Text);
			q.Parameters.ParamByName("ZAHLUNGKUNDE").Value = SysUtils.Trim(DBEZahlungKunde1.Text);
			q.Parameters.ParamByName("PROVMWST").Value = SysUtils.Trim(DBEProvMwst1.Text);
			q.Parameters.ParamByName("PROV").Value = SysUtils.Trim(DBEProv1.Text);
			q.Parameters.ParamByName("VORSTVOLL").Value = SysUtils.Trim(DBEVorstVoll1.Text);
			q.Parameters.ParamByName("VORSTHALB").Value = SysUtils.Trim(DBEVorstHalb1.Text);
			// Rates and fees are stored as typed, with no decimal conversion of the kind
			// VeranstalterProvisionSpeichern applies to its German decimals.
			q.Parameters.ParamByName("USTVOLL").Value = SysUtils.Trim(EUStVoll1.Text);
			q.Parameters.ParamByName("USTHALB").Value = SysUtils.Trim(EUStHalb1.Text);
			q.Parameters.ParamByName("E100").Value = SysUtils.Trim(EEntgelt100_1.Text);
			q.Parameters.ParamByName("E25").Value = SysUtils.Trim(EEntgelt25_1.Text);
			q.Parameters.ParamByName("E5").Value = SysUtils.Trim(EEntgelt5_1.Text);
			q.Parameters.ParamByName("E0").Value = SysUtils.Trim(EEntgelt0_1.Text);
			q.Parameters.ParamByName("UMBUCHUNG").Value = SysUtils.Trim(EUmbuchung1.Text);
			q.Parameters.ParamByName("UST16").Value = SysUtils.Trim(EParameterUST16_1.Text);
			q.Parameters.ParamByName("VST16").Value = SysUtils.Trim(EParameterVST16_1.Text);
			// Nothing is validated first; a rejected value surfaces as an exception in
			// ISpeichernClick before IAbbrechenClick runs.
			q.ExecSQL();
		}
	}
}
