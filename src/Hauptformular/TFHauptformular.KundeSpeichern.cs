using System;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;

namespace Hauptformular
{
	public partial class TFHauptformular : TForm
	{
		/// <summary>
		/// Saves the customer that INeuClick cleared or IBearbeitenClick unlocked. An empty customer
		/// number means New: the number is taken from VERWALTUNG_PARAMETER.KD_SCHLUESSEL as
		/// Vorgang_Dupl takes the booking number (the stored number is used as long as no customer
		/// has it, else the next one), and written back. Afterwards the fields are locked as
		/// IAbbrechenClick locks them and the customer list is read again.
		/// </summary>
		void KundeSpeichern()
		{
			TADOQuery q = Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain;
			string kdNummer = SysUtils.Trim(EKundeNummer.Text);
			string anrede = KundeSchluessel("Select \"KUNDEN_ANREDE_ID_PK\" from \"KUNDEN_ANREDE\" where \"KUNDEN_ANREDE\"=:WERT", ComBKundeAnrede.Text);
			string titel = KundeSchluessel("Select \"KUNDEN_TITEL_ID_PK\" from \"KUNDEN_TITEL\" where \"KUNDEN_TITEL\"=:WERT", ComBKundeTitel.Text);
			string land = KundeSchluessel("Select \"LAND_ID_PK\" from \"VORGANG_LAND\" where \"LAND_BZG\"=:WERT", ComBKundeLand.Text);
			bool neu = kdNummer == "";
			if (neu)
			{
				q.Active = false;
				q.SQL.Clear();
				q.SQL.Add("Select \"KD_SCHLUESSEL\" from \"VERWALTUNG_PARAMETER\"");
				q.Active = true;
				string letzte = SysUtils.Trim(q.Fields.get_Fields(0).Text);
				q.Active = false;
				q.SQL.Clear();
				q.SQL.Add("Select \"KD_ID_PK\" from \"KUNDE\" where \"KD_ID_PK\"=:KD_ID");
				q.Parameters.ParamByName("KD_ID").Value = letzte;
				q.Active = true;
				// IdBerechnen returns the number unchanged for "0" and the next one otherwise.
				string schritt = q.RecordCount == 0 ? "0" : "1";
				kdNummer = ID_Berechnung.Units.ID_Berechnung.IdBerechnung.IdBerechnen(ref letzte, ref schritt);
				q.Active = false;
				q.SQL.Clear();
				q.SQL.Add("Update \"VERWALTUNG_PARAMETER\" Set \"KD_SCHLUESSEL\"=:KD_SCHLUESSEL where \"PARAMETER_ID_PK\"='1'");
				q.Parameters.ParamByName("KD_SCHLUESSEL").Value = kdNummer;
				q.ExecSQL();
				q.SQL.Clear();
				q.SQL.Add("Insert into \"KUNDE\" (\"KD_ID_PK\",\"ANREDE\",\"TITEL\",\"NAME1\",\"NAME2\",\"NAME3\",\"STRASSE\",\"PLZ\",\"ORT\",\"LAND\",\"GEB_DATUM\",\"GEB_ORT\",\"TEL_PRIVAT\",\"TEL_FIRMA\",\"FAX\",\"MOBIL\",\"EMAIL\",\"INTERNET\",\"KUNDE_SEIT\",\"ERSTELL_DATUM\",\"MARKETING\",\"SPERREN\",\"USER_ID_FK\")");
				q.SQL.Add("values (:KD_ID,:ANREDE,:TITEL,:NAME1,:NAME2,:NAME3,:STRASSE,:PLZ,:ORT,:LAND,:GEB_DATUM,:GEB_ORT,:TEL_PRIVAT,:TEL_FIRMA,:FAX,:MOBIL,:EMAIL,:INTERNET,:KUNDE_SEIT,:ERSTELL_DATUM,:MARKETING,:SPERREN,:USER_ID)");
				q.Parameters.ParamByName("USER_ID").Value = User;
			}
			else
			{
				q.Active = false;
				q.SQL.Clear();
				q.SQL.Add("Update \"KUNDE\" Set \"ANREDE\"=:ANREDE,\"TITEL\"=:TITEL,\"NAME1\"=:NAME1,\"NAME2\"=:NAME2,\"NAME3\"=:NAME3,\"STRASSE\"=:STRASSE,\"PLZ\"=:PLZ,\"ORT\"=:ORT,\"LAND\"=:LAND,\"GEB_DATUM\"=:GEB_DATUM,\"GEB_ORT\"=:GEB_ORT,");
				q.SQL.Add("\"TEL_PRIVAT\"=:TEL_PRIVAT,\"TEL_FIRMA\"=:TEL_FIRMA,\"FAX\"=:FAX,\"MOBIL\"=:MOBIL,\"EMAIL\"=:EMAIL,\"INTERNET\"=:INTERNET,\"KUNDE_SEIT\"=:KUNDE_SEIT,\"ERSTELL_DATUM\"=:ERSTELL_DATUM,\"MARKETING\"=:MARKETING,\"SPERREN\"=:SPERREN");
				q.SQL.Add("where \"KD_ID_PK\"=:KD_ID");
			}
			q.Parameters.ParamByName("KD_ID").Value = kdNummer;
			q.Parameters.ParamByName("ANREDE").Value = anrede;
			q.Parameters.ParamByName("TITEL").Value = titel;
			q.Parameters.ParamByName("NAME1").Value = SysUtils.Trim(EKundeName1.Text);
			q.Parameters.ParamByName("NAME2").Value = SysUtils.Trim(EKundeVorname.Text);
			q.Parameters.ParamByName("NAME3").Value = SysUtils.Trim(EKundeFirma.Text);
			q.Parameters.ParamByName("STRASSE").Value = SysUtils.Trim(EKundeStrasse.Text);
			q.Parameters.ParamByName("PLZ").Value = SysUtils.Trim(EKundePlz.Text);
			q.Parameters.ParamByName("ORT").Value = SysUtils.Trim(ComBKundeOrt.Text);
			q.Parameters.ParamByName("LAND").Value = land;
			q.Parameters.ParamByName("GEB_DATUM").Value = DatumOderNull(EKundeGebDatum.Text);
			q.Parameters.ParamByName("GEB_ORT").Value = SysUtils.Trim(EKundeGeburtsort.Text);
			q.Parameters.ParamByName("TEL_PRIVAT").Value = SysUtils.Trim(EKundeTelefonPrivat.Text);
			q.Parameters.ParamByName("TEL_FIRMA").Value = SysUtils.Trim(EKundeTelefonFirma.Text);
			q.Parameters.ParamByName("FAX").Value = SysUtils.Trim(EKundeTelefax.Text);
			q.Parameters.ParamByName("MOBIL").Value = SysUtils.Trim(EKundeMobil.Text);
			q.Parameters.ParamByName("EMAIL").Value = SysUtils.Trim(EKundeEmail.Text);
			q.Parameters.ParamByName("INTERNET").Value = SysUtils.Trim(EKundeInternet.Text);
			q.Parameters.ParamByName("KUNDE_SEIT").Value = DatumOderNull(EKundeSeit.Text);
			q.Parameters.ParamByName("ERSTELL_DATUM").Value = DatumOderNull(EKundeDatum.Text);
			// KundeDetailAnzeigen reads any text in MARKETING as consent, and "X" marks a blocked
			// customer as in the lists.
			q.Parameters.ParamByName("MARKETING").Value = CBKundeMarketing.Checked ? "X" : "";
			q.Parameters.ParamByName("SPERREN").Value = CBKundeGesperrt.Checked ? "X" : "";
			q.ExecSQL();
			EKundeNummer.Text = kdNummer;

			// Locked as Cancel locks them; Cancel leaves mobile and web site open.
			IAbbrechenClick(this);
			EKundeMobil.Enabled = false;
			EKundeInternet.Enabled = false;
			// The list keeps its query; opening it again shows the new or changed customer.
			if (DataSource1.DataSet != null)
			{
				DataSource1.DataSet.Active = false;
				DataSource1.DataSet.Active = true;
			}
			q.Active = false;
			q.SQL.Clear();
			q.SQL.Add("Select \"LF_NR\" from \"KUNDE\" where \"KD_ID_PK\"=:KD_ID");
			q.Parameters.ParamByName("KD_ID").Value = kdNummer;
			q.Active = true;
			EKundeLF_NR.Text = SysUtils.Trim(q.Fields.get_Fields(0).Text);
		}

		/// <summary>
		/// Saves the contact person that INeuClick cleared (EAP_ID empty: a new row) or
		/// IBearbeitenClick unlocked, for the customer TSAnprechpartnerShow chose (EKunde_ID; KdNummer may be reset by DataSource4DataChange from the detail page), then
		/// locks the fields as IAbbrechenClick does and reads the contact list again.
		/// </summary>
		void KundeAPSpeichern()
		{
			TADOQuery q = Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain;
			string anrede = KundeSchluessel("Select \"KUNDEN_ANREDE_ID_PK\" from \"KUNDEN_ANREDE\" where \"KUNDEN_ANREDE\"=:WERT", ComBAnsprechpartnerAnrede.Text);
			string titel = KundeSchluessel("Select \"KUNDEN_TITEL_ID_PK\" from \"KUNDEN_TITEL\" where \"KUNDEN_TITEL\"=:WERT", ComBAnsprechpartnerTitel.Text);
			string land = KundeSchluessel("Select \"LAND_ID_PK\" from \"VORGANG_LAND\" where \"LAND_BZG\"=:WERT", ComBKundeAPLand.Text);
			q.Active = false;
			q.SQL.Clear();
			if (SysUtils.Trim(EAP_ID.Text) == "")
			{
				// The key comes from the database (KUNDE_AP's insert trigger), as for the other
				// tables whose inserts leave it out.
				q.SQL.Add("Insert into \"KUNDE_AP\" (\"KD_ID_FK\",\"ANREDE\",\"TITEL\",\"NAME1\",\"NAME2\",\"STRASSE\",\"PLZ\",\"ORT\",\"LAND\",\"GEB_DATUM\",\"GEB_ORT\",\"TEL_PRIVAT\",\"TEL_FIRMA\",\"FAX\",\"MOBIL\",\"EMAIL\",\"INTERNET\",\"REISEPASS_NR\",\"AUSSTELLUNGSORT\",\"GUELTIG_BIS\",\"ADRESSE_VERWENDEN\",\"NOTIZ\",\"SPERREN\")");
				q.SQL.Add("values (:KD_ID,:ANREDE,:TITEL,:NAME1,:NAME2,:STRASSE,:PLZ,:ORT,:LAND,:GEB_DATUM,:GEB_ORT,:TEL_PRIVAT,:TEL_FIRMA,:FAX,:MOBIL,:EMAIL,:INTERNET,:REISEPASS_NR,:AUSSTELLUNGSORT,:GUELTIG_BIS,:ADRESSE_VERWENDEN,:NOTIZ,:SPERREN)");
			}
			else
			{
				q.SQL.Add("Update \"KUNDE_AP\" Set \"ANREDE\"=:ANREDE,\"TITEL\"=:TITEL,\"NAME1\"=:NAME1,\"NAME2\"=:NAME2,\"STRASSE\"=:STRASSE,\"PLZ\"=:PLZ,\"ORT\"=:ORT,\"LAND\"=:LAND,\"GEB_DATUM\"=:GEB_DATUM,\"GEB_ORT\"=:GEB_ORT,\"TEL_PRIVAT\"=:TEL_PRIVAT,\"TEL_FIRMA\"=:TEL_FIRMA,\"FAX\"=:FAX,\"MOBIL\"=:MOBIL,");
				q.SQL.Add("\"EMAIL\"=:EMAIL,\"INTERNET\"=:INTERNET,\"REISEPASS_NR\"=:REISEPASS_NR,\"AUSSTELLUNGSORT\"=:AUSSTELLUNGSORT,\"GUELTIG_BIS\"=:GUELTIG_BIS,\"ADRESSE_VERWENDEN\"=:ADRESSE_VERWENDEN,\"NOTIZ\"=:NOTIZ,\"SPERREN\"=:SPERREN");
				q.SQL.Add("where \"KD_ID_FK\"=:KD_ID and \"KD_AP_ID_PK\"=:KD_AP_ID");
				q.Parameters.ParamByName("KD_AP_ID").Value = SysUtils.Trim(EAP_ID.Text);
			}
			q.Parameters.ParamByName("KD_ID").Value = SysUtils.Trim(EKunde_ID.Text);
			q.Parameters.ParamByName("ANREDE").Value = anrede;
			q.Parameters.ParamByName("TITEL").Value = titel;
			q.Parameters.ParamByName("NAME1").Value = SysUtils.Trim(EAnsprechpartnerName.Text);
			q.Parameters.ParamByName("NAME2").Value = SysUtils.Trim(EAnsprechpartnerVorname.Text);
			q.Parameters.ParamByName("STRASSE").Value = SysUtils.Trim(EAnsprechpartnerStrasse.Text);
			q.Parameters.ParamByName("PLZ").Value = SysUtils.Trim(EAnsprechpartnerPLZ.Text);
			q.Parameters.ParamByName("ORT").Value = SysUtils.Trim(ComBAnsprechpartnerOrt.Text);
			q.Parameters.ParamByName("LAND").Value = land;
			q.Parameters.ParamByName("GEB_DATUM").Value = DatumOderNull(EAnsprechpartnerGeb_Datum.Text);
			q.Parameters.ParamByName("GEB_ORT").Value = SysUtils.Trim(EAnsprechpartnerGeburtsort.Text);
			q.Parameters.ParamByName("TEL_PRIVAT").Value = SysUtils.Trim(EAnsprechpartnerTelefonPrivat.Text);
			q.Parameters.ParamByName("TEL_FIRMA").Value = SysUtils.Trim(EAnsprechpartnerTelefonFirma.Text);
			q.Parameters.ParamByName("FAX").Value = SysUtils.Trim(EAnsprechpartnerTelefax.Text);
			q.Parameters.ParamByName("MOBIL").Value = SysUtils.Trim(EAnsprechpartnerMobil.Text);
			q.Parameters.ParamByName("EMAIL").Value = SysUtils.Trim(EAnsprechpartnerEmail.Text);
			q.Parameters.ParamByName("INTERNET").Value = SysUtils.Trim(EAnsprechpartnerInternet.Text);
			q.Parameters.ParamByName("REISEPASS_NR").Value = SysUtils.Trim(EAnsprechpartnerReisepassNr.Text);
			q.Parameters.ParamByName("AUSSTELLUNGSORT").Value = SysUtils.Trim(EAnsprechpartnerAusstellungsort.Text);
			q.Parameters.ParamByName("GUELTIG_BIS").Value = DatumOderNull(EAnsprechpartnerDatum.Text);
			// "X" as DataSource4DataChange reads the two boxes back.
			q.Parameters.ParamByName("ADRESSE_VERWENDEN").Value = CBAdresse_Verwenden.Checked ? "X" : "";
			q.Parameters.ParamByName("NOTIZ").Value = SysUtils.Trim(REAnsprechpartnerDetailNotiz.Text);
			q.Parameters.ParamByName("SPERREN").Value = CBKunde_AP_Sperren.Checked ? "X" : "";
			q.ExecSQL();

			// Locked as Cancel locks them.
			IAbbrechenClick(this);
			ADODataSet4.Active = false;
			ADODataSet4.Active = true;
			DataSource4.DataSet = ADODataSet4;
		}

		/// <summary>
		/// The key of a salutation, title or country by the text shown. The lists join these
		/// tables, so a text that names none gets '1', the first row (the "Auswahl" placeholder,
		/// and Germany), as the contacts that bookings add get '1'.
		/// </summary>
		string KundeSchluessel(string sql, string wert)
		{
			string schluessel = VerwaltungSchluessel(sql, wert);
			return schluessel == "" ? "1" : schluessel;
		}

		/// <summary>An empty date field is stored as NULL; a date column takes no empty text.</summary>
		static string DatumOderNull(string text)
		{
			string datum = SysUtils.Trim(text);
			return datum == "" ? null : datum;
		}
	}
}
