using System;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;

namespace Hauptformular
{
	public partial class TFHauptformular : TForm
	{
		/// <summary>
		/// The Save image for the tour operator that INeuClick or IBearbeitenClick opened. An empty
		/// EVeranstalter_ID inserts (the database numbers LF_NR and the id), a filled one updates
		/// that row. The country is stored as its VORGANG_LAND id, as ComBVeranstalterLandExit
		/// checks it. Afterwards the fields are locked as IAbbrechenClick locks them and the list
		/// is reloaded as TSVeranstalterShow loads it, newest first.
		/// </summary>
		private void VeranstalterSpeichern()
		{
			TADOQuery aDOQAllgemain = Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain;
			string id = SysUtils.Trim(EVeranstalter_ID.Text);
			aDOQAllgemain.Active = false;
			aDOQAllgemain.SQL.Clear();
			if (id == "")
			{
				aDOQAllgemain.SQL.Add("Insert into \"VERANSTALTER\" (\"VERANST\",\"NAME1\",\"PLZ\",\"ORT\",\"LAND\",\"TEL_1\",\"FAX\",\"AGENTUR_NR\",\"GESCHAEFTSJAHR_VON\",\"GESCHAEFTSJAHR_BIS\")");
				aDOQAllgemain.SQL.Add("VALUES (:VERANST,:NAME1,:PLZ,:ORT,(Select \"LAND_ID_PK\" from \"VORGANG_LAND\" where \"LAND_BZG\"=:LAND),:TEL_1,:FAX,:AGENTUR_NR,:VON,:BIS)");
			}
			else
			{
				aDOQAllgemain.SQL.Add("Update \"VERANSTALTER\" Set \"VERANST\"=:VERANST,\"NAME1\"=:NAME1,\"PLZ\"=:PLZ,\"ORT\"=:ORT,\"LAND\"=(Select \"LAND_ID_PK\" from \"VORGANG_LAND\" where \"LAND_BZG\"=:LAND),");
				aDOQAllgemain.SQL.Add("\"TEL_1\"=:TEL_1,\"FAX\"=:FAX,\"AGENTUR_NR\"=:AGENTUR_NR,\"GESCHAEFTSJAHR_VON\"=:VON,\"GESCHAEFTSJAHR_BIS\"=:BIS where \"VERANSTALTER_ID_PK\"=:ID");
				aDOQAllgemain.Parameters.ParamByName("ID").Value = id;
			}
			aDOQAllgemain.Parameters.ParamByName("VERANST").Value = SysUtils.Trim(EVeranstalterVeranstalter.Text);
			aDOQAllgemain.Parameters.ParamByName("NAME1").Value = SysUtils.Trim(EVeranstalterName1.Text);
			aDOQAllgemain.Parameters.ParamByName("PLZ").Value = SysUtils.Trim(EVeranstalterPLZ.Text);
			aDOQAllgemain.Parameters.ParamByName("ORT").Value = SysUtils.Trim(ComBVeranstalterOrt.Text);
			aDOQAllgemain.Parameters.ParamByName("LAND").Value = SysUtils.Trim(ComBVeranstalterLand.Text);
			aDOQAllgemain.Parameters.ParamByName("TEL_1").Value = SysUtils.Trim(EVeranstalterTel1.Text);
			aDOQAllgemain.Parameters.ParamByName("FAX").Value = SysUtils.Trim(EVeranstalterFax.Text);
			aDOQAllgemain.Parameters.ParamByName("AGENTUR_NR").Value = SysUtils.Trim(EVeranstalterAgenturNR.Text);
			aDOQAllgemain.Parameters.ParamByName("VON").Value = SysUtils.Trim(EVeranstalterGesJahrVon.Text);
			aDOQAllgemain.Parameters.ParamByName("BIS").Value = SysUtils.Trim(EVeranstalterGesJahrBis.Text);
			aDOQAllgemain.ExecSQL();
			if (id == "")
			{
				// The new row is the one with the highest LF_NR; its id goes into the detail, so
				// the bank data, contacts and a second save belong to it.
				aDOQAllgemain.SQL.Clear();
				aDOQAllgemain.SQL.Add("Select \"VERANSTALTER_ID_PK\",\"LF_NR\" from \"VERANSTALTER\" where \"LF_NR\"=(Select max(\"LF_NR\") from \"VERANSTALTER\")");
				aDOQAllgemain.Active = true;
				EVeranstalter_ID.Text = SysUtils.Trim(aDOQAllgemain.Fields.get_Fields(0).Text);
				EVeranstalterLF_NR.Text = SysUtils.Trim(aDOQAllgemain.Fields.get_Fields(1).Text);
				aDOQAllgemain.Active = false;
			}
			foreach (TControl feld in new TControl[] { EVeranstalterAgenturNR, EVeranstalter, EVeranstalterVeranstalter, EVeranstalterName1, EVeranstalterName2, EVeranstalterStrasse,
				ComBVeranstalterLand, EVeranstalterPLZ, ComBVeranstalterOrt, EVeranstalterTel1, EVeranstalterTel2, EVeranstalterFax, EVeranstalterMobil, EVeranstalterEmail,
				EVeranstalterInternet, ComBVeranstalterZahlungsart, REVeranstalterNotiz, EVeranstalterSteuerNR, EVeranstalterUst, EVeranstalterGesJahrVon, EVeranstalterGesJahrBis })
			{
				feld.Enabled = false;
			}
			Datenmodul.Units.Datenmodul.DataModule1.ADODSVeranstalter.Active = false;
			Datenmodul.Units.Datenmodul.DataModule1.ADODSVeranstalter.CommandText = "Select \"LF_NR\",\"VERANSTALTER_ID_PK\",\"AGENTUR_NR\",\"NAME1\",\"TEL_1\",\"FAX\",\"VERANST\" from \"VERANSTALTER\" order By \"VERANSTALTER_ID_PK\" DESC";
			Datenmodul.Units.Datenmodul.DataModule1.ADODSVeranstalter.Active = true;
			// Only now: while the flag is set, DSVeranstalterDataChange leaves the detail showing
			// the operator just saved instead of the top row of the reloaded list.
			VeranstalterBearbeiten = false;
		}

		/// <summary>
		/// The operator's tabs tell New, Edit, Delete, Cancel and Save what they act on: the
		/// operator itself (Veranstalter), its contact persons (Veranstalter_AP) or its commission
		/// scale (Veranstalter_Prov). The list tab clears all three in TSVeranstalterShow, and these
		/// tabs clear Veranstalter_Liste, which would send New back to a new operator.
		/// </summary>
		public void TSVeranstalterDetailShow(object Sender)
		{
			Veranstalter_Liste = false;
			Veranstalter = true;
			Veranstalter_AP = false;
			Veranstalter_Prov = false;
		}

		/// <summary>
		/// Lists the contact persons of the operator shown, with the query ILoeschenClick reloads
		/// them with; the search box then searches contacts.
		/// </summary>
		public void TSVeranstalterAnsprechpartnerShow(object Sender)
		{
			Veranstalter_Liste = false;
			Veranstalter_AP = true;
			Veranstalter_Prov = false;
			VeranstalterSuchen = false;
			VeranstalterAPSuchen = true;
			VeranstalterAPLaden();
		}

		public void TSVeranstalterProvisionShow(object Sender)
		{
			// New and Edit open the operator itself while Veranstalter is set and no contact
			// person is open; on this tab they are meant for a commission step only.
			Veranstalter_Liste = false;
			Veranstalter = false;
			Veranstalter_Prov = true;
			Veranstalter_AP = false;
			VeranstalterProvisionLaden();
		}

		private void VeranstalterAPLaden()
		{
			Datenmodul.Units.Datenmodul.DataModule1.ADODSVaranstalterAP.Active = false;
			Datenmodul.Units.Datenmodul.DataModule1.ADODSVaranstalterAP.CommandText = "Select \"VERANSTALTER_AP_ID_PK\",\"NAME1\",\"KUNDEN_ANREDE\".\"KUNDEN_ANREDE\",\"NAME2\",\"ABTEILUNG\",\"TEL_FIRMA\",\"FAX\",\"MOBIL\",\"EMAIL\" from \"VERANSTALTER_AP\", \"KUNDEN_ANREDE\" where (\"VERANSTALTER_AP\".\"ANREDE_ID_FK\"=\"KUNDEN_ANREDE\".\"KUNDEN_ANREDE_ID_PK\") and (\"VERANSTALTER_ID_FK\" =:VERANSTALTER_ID)";
			Datenmodul.Units.Datenmodul.DataModule1.ADODSVaranstalterAP.Parameters.ParamByName("VERANSTALTER_ID").Value = SysUtils.Trim(EVeranstalter_ID.Text);
			Datenmodul.Units.Datenmodul.DataModule1.ADODSVaranstalterAP.Active = true;
		}

		private void VeranstalterProvisionLaden()
		{
			Datenmodul.Units.Datenmodul.DataModule1.ADODSVeranstalterProvision.Active = false;
			Datenmodul.Units.Datenmodul.DataModule1.ADODSVeranstalterProvision.CommandText = "SELECT \"VERANSTALTER_PROVISION_ID_PK\",\"UMSATZ\",\"PROVISION\" from \"VERANSTALTER_PROVISION\" where (\"VERANSTALTER_ID_FK\"=:VERANSTALTER_ID)";
			Datenmodul.Units.Datenmodul.DataModule1.ADODSVeranstalterProvision.Parameters.ParamByName("VERANSTALTER_ID").Value = SysUtils.Trim(EVeranstalter_ID.Text);
			Datenmodul.Units.Datenmodul.DataModule1.ADODSVeranstalterProvision.Active = true;
		}

		/// <summary>
		/// Saves the contact person that New or Edit opened for the operator shown. Salutation,
		/// title and country are stored as the ids of their look-up rows, as
		/// DSVeranstalterAPDataChange reads them back; an empty ID edit inserts.
		/// </summary>
		private void VeranstalterAPSpeichern()
		{
			TADOQuery aDOQAllgemain = Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain;
			string id = SysUtils.Trim(EVeranstalterAP_ID.Text);
			aDOQAllgemain.Active = false;
			aDOQAllgemain.SQL.Clear();
			if (id == "")
			{
				aDOQAllgemain.SQL.Add("Insert into \"VERANSTALTER_AP\" (\"VERANSTALTER_ID_FK\",\"ANREDE_ID_FK\",\"TITEL_ID_FK\",\"NAME1\",\"NAME2\",\"STRASSE\",\"PLZ\",\"ORT\",\"LAND\",\"TEL_PRIVAT\",\"TEL_FIRMA\",\"FAX\",\"MOBIL\",\"EMAIL\",\"INTERNET\",\"ABTEILUNG\",\"NOTIZ\")");
				aDOQAllgemain.SQL.Add("VALUES (:VERANSTALTER_ID,(Select \"KUNDEN_ANREDE_ID_PK\" from \"KUNDEN_ANREDE\" where \"KUNDEN_ANREDE\"=:ANREDE),(Select \"KUNDEN_TITEL_ID_PK\" from \"KUNDEN_TITEL\" where \"KUNDEN_TITEL\"=:TITEL),");
				aDOQAllgemain.SQL.Add(":NAME1,:NAME2,:STRASSE,:PLZ,:ORT,(Select \"LAND_ID_PK\" from \"VORGANG_LAND\" where \"LAND_BZG\"=:LAND),:TEL1,:TEL2,:FAX,:MOBIL,:EMAIL,:INTERNET,:ABTEILUNG,:NOTIZ)");
				aDOQAllgemain.Parameters.ParamByName("VERANSTALTER_ID").Value = SysUtils.Trim(EVeranstalter_ID.Text);
			}
			else
			{
				aDOQAllgemain.SQL.Add("Update \"VERANSTALTER_AP\" Set \"ANREDE_ID_FK\"=(Select \"KUNDEN_ANREDE_ID_PK\" from \"KUNDEN_ANREDE\" where \"KUNDEN_ANREDE\"=:ANREDE),\"TITEL_ID_FK\"=(Select \"KUNDEN_TITEL_ID_PK\" from \"KUNDEN_TITEL\" where \"KUNDEN_TITEL\"=:TITEL),");
				aDOQAllgemain.SQL.Add("\"NAME1\"=:NAME1,\"NAME2\"=:NAME2,\"STRASSE\"=:STRASSE,\"PLZ\"=:PLZ,\"ORT\"=:ORT,\"LAND\"=(Select \"LAND_ID_PK\" from \"VORGANG_LAND\" where \"LAND_BZG\"=:LAND),\"TEL_PRIVAT\"=:TEL1,\"TEL_FIRMA\"=:TEL2,");
				aDOQAllgemain.SQL.Add("\"FAX\"=:FAX,\"MOBIL\"=:MOBIL,\"EMAIL\"=:EMAIL,\"INTERNET\"=:INTERNET,\"ABTEILUNG\"=:ABTEILUNG,\"NOTIZ\"=:NOTIZ where \"VERANSTALTER_AP_ID_PK\"=:ID");
				aDOQAllgemain.Parameters.ParamByName("ID").Value = id;
			}
			aDOQAllgemain.Parameters.ParamByName("ANREDE").Value = SysUtils.Trim(ComBVeranstalterAP_Anrede.Text);
			aDOQAllgemain.Parameters.ParamByName("TITEL").Value = SysUtils.Trim(ComBVeranstalterAP_Titel.Text);
			aDOQAllgemain.Parameters.ParamByName("NAME1").Value = SysUtils.Trim(EVeranstalterAP_Name1.Text);
			aDOQAllgemain.Parameters.ParamByName("NAME2").Value = SysUtils.Trim(EVeranstalterAP_Name2.Text);
			aDOQAllgemain.Parameters.ParamByName("STRASSE").Value = SysUtils.Trim(EVeranstalterAP_Strasse.Text);
			aDOQAllgemain.Parameters.ParamByName("PLZ").Value = SysUtils.Trim(EVeranstalterAP_PLZ.Text);
			aDOQAllgemain.Parameters.ParamByName("ORT").Value = SysUtils.Trim(ComBVeranstalterAP_Ort.Text);
			aDOQAllgemain.Parameters.ParamByName("LAND").Value = SysUtils.Trim(ComBVeranstalterAP_Land.Text);
			aDOQAllgemain.Parameters.ParamByName("TEL1").Value = SysUtils.Trim(EVeranstalterAP_Tel1.Text);
			aDOQAllgemain.Parameters.ParamByName("TEL2").Value = SysUtils.Trim(EVeranstalterAP_Tel2.Text);
			aDOQAllgemain.Parameters.ParamByName("FAX").Value = SysUtils.Trim(EVeranstalterAP_Fax.Text);
			aDOQAllgemain.Parameters.ParamByName("MOBIL").Value = SysUtils.Trim(EVeranstalterAP_Mobil.Text);
			aDOQAllgemain.Parameters.ParamByName("EMAIL").Value = SysUtils.Trim(EVeranstalterAP_Email.Text);
			aDOQAllgemain.Parameters.ParamByName("INTERNET").Value = SysUtils.Trim(EVeranstalterAP_Internet.Text);
			aDOQAllgemain.Parameters.ParamByName("ABTEILUNG").Value = SysUtils.Trim(EVeranstalterAP_Abteilung.Text);
			aDOQAllgemain.Parameters.ParamByName("NOTIZ").Value = SysUtils.Trim(REVeranstalterAP_Notiz.Text);
			aDOQAllgemain.ExecSQL();
			VeranstalterAPBearbeiten = false;
			foreach (TControl feld in new TControl[] { EVeranstalterAP_Abteilung, ComBVeranstalterAP_Anrede, ComBVeranstalterAP_Titel, EVeranstalterAP_Name1, EVeranstalterAP_Name2,
				EVeranstalterAP_Strasse, ComBVeranstalterAP_Land, EVeranstalterAP_PLZ, ComBVeranstalterAP_Ort, EVeranstalterAP_Tel1, EVeranstalterAP_Tel2, EVeranstalterAP_Fax,
				EVeranstalterAP_Mobil, EVeranstalterAP_Email, EVeranstalterAP_Internet, REVeranstalterAP_Notiz })
			{
				feld.Enabled = false;
			}
			VeranstalterAPLaden();
		}

		/// <summary>
		/// Saves one step of the commission scale of the operator shown: from turnover UMSATZ on,
		/// PROVISION per cent. The edits hold German decimals ("0,00"), the columns are numeric.
		/// </summary>
		private void VeranstalterProvisionSpeichern()
		{
			TADOQuery aDOQAllgemain = Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain;
			string id = SysUtils.Trim(EVeranstalterProvision_ID.Text);
			aDOQAllgemain.Active = false;
			aDOQAllgemain.SQL.Clear();
			if (id == "")
			{
				aDOQAllgemain.SQL.Add("Insert into \"VERANSTALTER_PROVISION\" (\"VERANSTALTER_ID_FK\",\"UMSATZ\",\"PROVISION\") VALUES (:VERANSTALTER_ID,:UMSATZ,:PROVISION)");
				aDOQAllgemain.Parameters.ParamByName("VERANSTALTER_ID").Value = SysUtils.Trim(EVeranstalter_ID.Text);
			}
			else
			{
				aDOQAllgemain.SQL.Add("Update \"VERANSTALTER_PROVISION\" Set \"UMSATZ\"=:UMSATZ,\"PROVISION\"=:PROVISION where \"VERANSTALTER_PROVISION_ID_PK\"=:ID");
				aDOQAllgemain.Parameters.ParamByName("ID").Value = id;
			}
			aDOQAllgemain.Parameters.ParamByName("UMSATZ").Value = SysUtils.Trim(EVeranstalterProvisionUmsatz.Text).Replace(".", "").Replace(',', '.');
			aDOQAllgemain.Parameters.ParamByName("PROVISION").Value = SysUtils.Trim(EVeranstalterProvisionProvision.Text).Replace(".", "").Replace(',', '.');
			aDOQAllgemain.ExecSQL();
			VernastalterProvBearbeiten = false;
			EVeranstalterProvisionProvision.Enabled = false;
			EVeranstalterProvisionUmsatz.Enabled = false;
			VeranstalterProvisionLaden();
		}

		/// <summary>
		/// Deletes the bank row shown in the bank edits (the grid row picked) and lists the
		/// operator's remaining bank data, as the accommodation's bank delete does.
		/// </summary>
		public void IVeranstalterBankLoeschenClick(object Sender)
		{
			string bankId = SysUtils.Trim(EVeranstalterBank_ID.Text);
			if (bankId == "")
			{
				return;
			}
			TADOQuery aDOQAllgemain = Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain;
			aDOQAllgemain.Active = false;
			aDOQAllgemain.SQL.Clear();
			aDOQAllgemain.SQL.Add("Delete from \"VERANSTALTER_BANKDATEN\" where \"VERANSTALTER_BANKDATEN_ID_PK\"=:ID");
			aDOQAllgemain.Parameters.ParamByName("ID").Value = bankId;
			aDOQAllgemain.ExecSQL();
			IVeranstalterBankAbbrechenClick(Sender);
			EVeranstalterBank_ID.Text = "";
			IVeranstalterBankdatenClick(Sender);
		}
	}
}
