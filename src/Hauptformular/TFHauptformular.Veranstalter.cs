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
			VeranstalterBearbeiten = false;
			foreach (TControl feld in new TControl[] { EVeranstalterAgenturNR, EVeranstalter, EVeranstalterVeranstalter, EVeranstalterName1, EVeranstalterName2, EVeranstalterStrasse,
				ComBVeranstalterLand, EVeranstalterPLZ, ComBVeranstalterOrt, EVeranstalterTel1, EVeranstalterTel2, EVeranstalterFax, EVeranstalterMobil, EVeranstalterEmail,
				EVeranstalterInternet, ComBVeranstalterZahlungsart, REVeranstalterNotiz, EVeranstalterSteuerNR, EVeranstalterUst, EVeranstalterGesJahrVon, EVeranstalterGesJahrBis })
			{
				feld.Enabled = false;
			}
			Datenmodul.Units.Datenmodul.DataModule1.ADODSVeranstalter.Active = false;
			Datenmodul.Units.Datenmodul.DataModule1.ADODSVeranstalter.CommandText = "Select \"LF_NR\",\"VERANSTALTER_ID_PK\",\"AGENTUR_NR\",\"NAME1\",\"TEL_1\",\"FAX\",\"VERANST\" from \"VERANSTALTER\" order By \"VERANSTALTER_ID_PK\" DESC";
			Datenmodul.Units.Datenmodul.DataModule1.ADODSVeranstalter.Active = true;
		}
	}
}
