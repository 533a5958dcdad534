using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace VerwaltungLeistungen
{
	/// <summary>
	/// Data module behind the accommodation pages (PUnterkuenfte: list TSUnterkuenfte, detail
	/// TSUnterkunft with its bank data). ADODSUnterkunft always selects the columns in the order of
	/// UnterkunftSelect; the detail edits are filled from it by position.
	/// </summary>
	[TUnitName("VerwaltungLeistungen")]
	public class TVerwaltungLeistung : TDataModule
	{
		public TADODataSet ADODSUnterkunft;

		public TDataSource DSUnterkunft;

		public TADODataSet ADODSUnterkunftBank;

		public TDataSource DSUnterkunftBank;

		private const string UnterkunftSelect = "Select \"VORGANG_UNTERKUNFT\".\"UNTERKUNFT_ID_PK\",\"VORGANG_UNTERKUNFT\".\"NAME1\",\"VORGANG_UNTERKUNFT\".\"NAME2\",\"VORGANG_UNTERKUNFT\".\"STRASSE\",\"VORGANG_UNTERKUNFT\".\"PLZ\",\"VORGANG_UNTERKUNFT\".\"ORT\",\"VORGANG_LAND\".\"LAND_BZG\",\"VORGANG_UNTERKUNFT\".\"TEL1\",\"VORGANG_UNTERKUNFT\".\"TEL2\",\"VORGANG_UNTERKUNFT\".\"FAX\",\"VORGANG_UNTERKUNFT\".\"MOBIL\",\"VORGANG_UNTERKUNFT\".\"EMAIL\",\"VORGANG_UNTERKUNFT\".\"INTERNET\",\"VORGANG_UNTERKUNFT\".\"NOTIZ\",\"VORGANG_UNTERKUNFT\".\"ZAHLUNGSVEREINBARUNG\" from \"VORGANG_UNTERKUNFT\" left join \"VORGANG_LAND\" on (\"VORGANG_UNTERKUNFT\".\"LAND\"=\"VORGANG_LAND\".\"LAND_ID_PK\")";

		private static Hauptformular.TFHauptformular F
		{
			get { return Hauptformular.Units.Hauptformular.FHauptformular; }
		}

		/// <summary>
		/// Keeps the detail edits on the current row. While an entry is being edited the edits are
		/// left alone, so a reload behind them does not overwrite what the user typed.
		/// </summary>
		public void DSUnterkunftDataChange(object Sender, TField Field)
		{
			if (F.UnterkunftBearbeiten)
			{
				return;
			}
			bool leer = ADODSUnterkunft.RecordCount == 0;
			F.EUnterkunft_ID.Text = Wert(leer, 0);
			F.EUnterkunftName1.Text = Wert(leer, 1);
			F.EUnterkunftname2.Text = Wert(leer, 2);
			F.EUnterkunftStrasse.Text = Wert(leer, 3);
			F.EUnterkunftPLZ.Text = Wert(leer, 4);
			F.ComBUnterkunftOrt.Text = Wert(leer, 5);
			F.ComBUnterkunftLand.Text = Wert(leer, 6);
			F.EUnterkunftTel1.Text = Wert(leer, 7);
			F.EUnterkunftTel2.Text = Wert(leer, 8);
			F.EUnterkunftFax.Text = Wert(leer, 9);
			F.EUnterkunftMobil.Text = Wert(leer, 10);
			F.EUnterkunftEmail.Text = Wert(leer, 11);
			F.EUnterkunftInternet.Text = Wert(leer, 12);
			F.REUnterkunftNotiz.Text = Wert(leer, 13);
			F.ComBUnterkunftZahlungsvereinbahrung.Text = Wert(leer, 14);
			BankLaden();
		}

		public void DSUnterkunftBankDataChange(object Sender, TField Field)
		{
			bool leer = ADODSUnterkunftBank.RecordCount == 0;
			F.EUnterkunftBank_ID.Text = leer ? "" : SysUtils.Trim(ADODSUnterkunftBank.Fields.get_Fields(0).Text);
			F.EUnterkunftBankname.Text = leer ? "" : SysUtils.Trim(ADODSUnterkunftBank.Fields.get_Fields(1).Text);
			F.EUnterkunftKuntoNr.Text = leer ? "" : SysUtils.Trim(ADODSUnterkunftBank.Fields.get_Fields(2).Text);
			F.EUnterkunftBLZ.Text = leer ? "" : SysUtils.Trim(ADODSUnterkunftBank.Fields.get_Fields(3).Text);
			F.EUnterkunftIBAN.Text = leer ? "" : SysUtils.Trim(ADODSUnterkunftBank.Fields.get_Fields(4).Text);
			F.EUnterkunftBIC.Text = leer ? "" : SysUtils.Trim(ADODSUnterkunftBank.Fields.get_Fields(5).Text);
		}

		/// <summary>
		/// "Anzeigen1" comes from the side menu and makes the list the current screen; "Anzeigen2"
		/// is the list tab being shown; "DetailAzeigen" is the detail tab being shown.
		/// </summary>
		public void VerwaltungLeistungAnzeigen(ref string LA)
		{
			if (LA == "Anzeigen1")
			{
				foreach (TControl panel in new TControl[] { F.myPanel, F.PKunden, F.PVorgangsverwaltung2, F.PMerkmaleReisetypen, F.PVeranstalter, F.PBuchhaltungBuchhaltung, F.PKontenrahmen, F.PControlling, F.PKostenrahmen, F.PFiliale, F.PMitarbeiterverwaltung, F.PLeistungsartReiseziele, F.PTermine, F.PBarverkauf, F.PGebuehrenordnung, F.PMarketing2, F.PParameter, F.PKundeFahrzeug, F.PStatistikAuswertungen, F.PBuchhaltungAuswertungen, F.PKundeVerwaltung, F.PStartpanel })
				{
					panel.Visible = false;
				}
				// Every other view flag goes false, so the toolbar images act on accommodations
				// only; the pick flags go too, since the menu is no pick.
				F.startpanel = F.Filiale = F.Kunde_Detail = F.Kunde_AP = F.Kunde_Notiz = F.Termin = F.Veranstalter_AP = F.Veranstalter = F.Veranstalter_Detail = F.Bank = F.Auszug_Detail = F.Parameter = F.Kunde_Liste = F.Vorgang_Liste = F.Vorgang_Leistung = F.VorgangReisende = F.Veranstalter_Liste = F.Veranstalter_Prov = F.LeistungsartDetail = F.ReisezielDetail = F.Leistung_Liste = F.Mitarbeiter_Liste = F.Kontenrahmen = F.AuszugListe = F.TerminVorgangAnzeigen = F.VorgangAnzeigen = F.Barverkauf = F.Serviceentgelt = F.Mitarbeiter_Detail = F.Barverkauf_Liste = F.Vorgang = F.KontorahmenKategorie = F.VorgangAbbrechen = F.Abfahrt_Liste = F.Abfahrt_Detail = F.LeistungUnterkunft = F.MarketingLeistung = false;
				F.PUnterkuenfte.Visible = true;
				F.PCUnterkuenfte.ActivePage = F.TSUnterkuenfte;
			}
			if (LA == "DetailAzeigen")
			{
				F.Unterkunft = true;
				F.UntekunftListe = false;
				F.UnterkunftBearbeiten = false;
				FelderFreigeben(false);
				BankFelderFreigeben(false);
				DSUnterkunftDataChange(this, null);
				return;
			}
			F.UntekunftListe = true;
			F.Unterkunft = false;
			SucheSetzen();
			ListeLaden("", "NAME1");
		}

		/// <summary>
		/// Opens the list as a picker: "LeistungAuswählen" for the service line of a booking,
		/// "Marketing" for a marketing query. A double click (Zuordnen) or IAbbrechen returns.
		/// </summary>
		public void VerwaltungLeistungAuswaehlen(ref string LA)
		{
			if (LA == "LeistungAuswählen")
			{
				F.LeistungUnterkunft = true;
				F.Vorgang_Leistung = false;
				F.LeistungBearbeiten = false;
				F.PVorgangsverwaltung2.Visible = false;
			}
			else if (LA == "Marketing")
			{
				F.MarketingLeistung = true;
				F.PMarketing2.Visible = false;
			}
			F.UntekunftListe = true;
			F.Unterkunft = false;
			F.PUnterkuenfte.Visible = true;
			F.PCUnterkuenfte.ActivePage = F.TSUnterkuenfte;
			SucheSetzen();
			ListeLaden("", "NAME1");
		}

		/// <summary>
		/// Copies the current row (ID and name) to the form that opened the picker and returns
		/// there; LA names that form.
		/// </summary>
		public void VerwaltungLeistungZuordnen(ref string LA)
		{
			if (ADODSUnterkunft.RecordCount == 0)
			{
				return;
			}
			string id = SysUtils.Trim(ADODSUnterkunft.Fields.get_Fields(0).Text);
			string name = SysUtils.Trim(ADODSUnterkunft.Fields.get_Fields(1).Text);
			F.PUnterkuenfte.Visible = false;
			F.UntekunftListe = false;
			if (LA == "Zuordnen")
			{
				F.LeistungUnterkunft = false;
				F.Vorgang_Leistung = true;
				F.LeistungBearbeiten = true;
				F.PVorgangsverwaltung2.Visible = true;
				// The services tab keeps what was typed: its OnShow does not run again when only the
				// panel comes back.
				F.ELeistung_ID.Text = id;
				F.ComBLeistung.Text = name;
			}
			else if (LA == "Marketing")
			{
				F.EMarketingLeistung_ID.Text = id;
				F.EMarketingLeistung.Text = name;
				F.MarketingLeistung = false;
				F.PMarketing2.Visible = true;
			}
		}

		/// <summary>
		/// "LeistungUnterkunft" and "MarketingLeistung" leave the picker without a choice;
		/// "Abbrechen" drops the edits of the detail page and shows the stored row again.
		/// </summary>
		public void VerwaltungLeistungAbbrechen(ref string LA)
		{
			if (LA == "LeistungUnterkunft")
			{
				F.LeistungUnterkunft = false;
				F.UntekunftListe = false;
				F.PUnterkuenfte.Visible = false;
				F.Vorgang_Leistung = true;
				F.LeistungBearbeiten = true;
				F.PVorgangsverwaltung2.Visible = true;
				// Only the picker is left: IAbbrechenClick must not cancel the service under it too.
				F.Vorgang_Leistung2 = true;
			}
			else if (LA == "MarketingLeistung")
			{
				F.MarketingLeistung = false;
				F.UntekunftListe = false;
				F.PUnterkuenfte.Visible = false;
				F.PMarketing2.Visible = true;
			}
			else if (LA == "Abbrechen")
			{
				F.UnterkunftBearbeiten = false;
				FelderFreigeben(false);
				DSUnterkunftDataChange(this, null);
			}
		}

		/// <summary>
		/// "NeuListe" comes from the list and first turns to the detail page; "NeuDetail" is
		/// already there. The empty ID edit marks the entry as new.
		/// </summary>
		public void VerwaltungLeistungNeu(ref string LA)
		{
			if (LA == "NeuListe")
			{
				F.PCUnterkuenfte.ActivePage = F.TSUnterkunft;
			}
			F.Unterkunft = true;
			F.UntekunftListe = false;
			F.UnterkunftBearbeiten = true;
			foreach (TCustomEdit edit in new TCustomEdit[] { F.EUnterkunft_ID, F.EUnterkunftName1, F.EUnterkunftname2, F.EUnterkunftStrasse, F.EUnterkunftPLZ, F.EUnterkunftTel1, F.EUnterkunftTel2, F.EUnterkunftFax, F.EUnterkunftMobil, F.EUnterkunftEmail, F.EUnterkunftInternet })
			{
				edit.Text = "";
			}
			F.ComBUnterkunftOrt.Text = "";
			F.ComBUnterkunftLand.Text = "";
			F.ComBUnterkunftZahlungsvereinbahrung.Text = "";
			F.REUnterkunftNotiz.Text = "";
			FelderFreigeben(true);
			F.EUnterkunftName1.SetFocus();
		}

		/// <summary>
		/// "BearbeitenListe" first turns to the detail page of the current row; the ID stays, so
		/// the entry is changed rather than added.
		/// </summary>
		public void VerwaltungLeistungBearbeiten(ref string LA)
		{
			if (string.IsNullOrEmpty(SysUtils.Trim(F.EUnterkunft_ID.Text)))
			{
				return;
			}
			if (LA == "BearbeitenListe")
			{
				F.PCUnterkuenfte.ActivePage = F.TSUnterkunft;
			}
			F.Unterkunft = true;
			F.UntekunftListe = false;
			F.UnterkunftBearbeiten = true;
			FelderFreigeben(true);
			F.EUnterkunftName1.SetFocus();
		}

		/// <summary>
		/// The Save image while an accommodation is open for New or Edit: an empty ID edit inserts
		/// (the database gives the ID), a filled one updates that row. The country is stored as
		/// its VORGANG_LAND id, as the list's join reads it back. Afterwards the fields are locked
		/// as VerwaltungLeistungAbbrechen leaves them and the list is reloaded on the saved row.
		/// </summary>
		public void VerwaltungLeistungSpeichern(ref string LA)
		{
			string id = SysUtils.Trim(F.EUnterkunft_ID.Text);
			TADOQuery aDOQAllgemain = Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain;
			aDOQAllgemain.Active = false;
			aDOQAllgemain.SQL.Clear();
			if (id == "")
			{
				aDOQAllgemain.SQL.Add("Insert into \"VORGANG_UNTERKUNFT\" (\"NAME1\",\"NAME2\",\"STRASSE\",\"PLZ\",\"ORT\",\"LAND\",\"TEL1\",\"TEL2\",\"FAX\",\"MOBIL\",\"EMAIL\",\"INTERNET\",\"NOTIZ\",\"ZAHLUNGSVEREINBARUNG\")");
				aDOQAllgemain.SQL.Add("VALUES (:NAME1,:NAME2,:STRASSE,:PLZ,:ORT,(Select \"LAND_ID_PK\" from \"VORGANG_LAND\" where \"LAND_BZG\"=:LAND),:TEL1,:TEL2,:FAX,:MOBIL,:EMAIL,:INTERNET,:NOTIZ,:ZAHLUNG)");
			}
			else
			{
				aDOQAllgemain.SQL.Add("Update \"VORGANG_UNTERKUNFT\" Set \"NAME1\"=:NAME1,\"NAME2\"=:NAME2,\"STRASSE\"=:STRASSE,\"PLZ\"=:PLZ,\"ORT\"=:ORT,\"LAND\"=(Select \"LAND_ID_PK\" from \"VORGANG_LAND\" where \"LAND_BZG\"=:LAND),");
				aDOQAllgemain.SQL.Add("\"TEL1\"=:TEL1,\"TEL2\"=:TEL2,\"FAX\"=:FAX,\"MOBIL\"=:MOBIL,\"EMAIL\"=:EMAIL,\"INTERNET\"=:INTERNET,\"NOTIZ\"=:NOTIZ,\"ZAHLUNGSVEREINBARUNG\"=:ZAHLUNG where \"UNTERKUNFT_ID_PK\"=:ID");
				aDOQAllgemain.Parameters.ParamByName("ID").Value = id;
			}
			aDOQAllgemain.Parameters.ParamByName("NAME1").Value = SysUtils.Trim(F.EUnterkunftName1.Text);
			aDOQAllgemain.Parameters.ParamByName("NAME2").Value = SysUtils.Trim(F.EUnterkunftname2.Text);
			aDOQAllgemain.Parameters.ParamByName("STRASSE").Value = SysUtils.Trim(F.EUnterkunftStrasse.Text);
			aDOQAllgemain.Parameters.ParamByName("PLZ").Value = SysUtils.Trim(F.EUnterkunftPLZ.Text);
			aDOQAllgemain.Parameters.ParamByName("ORT").Value = SysUtils.Trim(F.ComBUnterkunftOrt.Text);
			aDOQAllgemain.Parameters.ParamByName("LAND").Value = SysUtils.Trim(F.ComBUnterkunftLand.Text);
			aDOQAllgemain.Parameters.ParamByName("TEL1").Value = SysUtils.Trim(F.EUnterkunftTel1.Text);
			aDOQAllgemain.Parameters.ParamByName("TEL2").Value = SysUtils.Trim(F.EUnterkunftTel2.Text);
			aDOQAllgemain.Parameters.ParamByName("FAX").Value = SysUtils.Trim(F.EUnterkunftFax.Text);
			aDOQAllgemain.Parameters.ParamByName("MOBIL").Value = SysUtils.Trim(F.EUnterkunftMobil.Text);
			aDOQAllgemain.Parameters.ParamByName("EMAIL").Value = SysUtils.Trim(F.EUnterkunftEmail.Text);
			aDOQAllgemain.Parameters.ParamByName("INTERNET").Value = SysUtils.Trim(F.EUnterkunftInternet.Text);
			aDOQAllgemain.Parameters.ParamByName("NOTIZ").Value = SysUtils.Trim(F.REUnterkunftNotiz.Text);
			aDOQAllgemain.Parameters.ParamByName("ZAHLUNG").Value = SysUtils.Trim(F.ComBUnterkunftZahlungsvereinbahrung.Text);
			aDOQAllgemain.ExecSQL();
			F.UnterkunftBearbeiten = false;
			FelderFreigeben(false);
			ListeLaden("", "NAME1");
		}

		/// <summary>
		/// Deletes the current accommodation with its bank data, unless a booking service refers
		/// to it through UNTERKUNFT_ID_FK.
		/// </summary>
		public void VerwaltungLeistungLoeschen(ref string LA)
		{
			string id = SysUtils.Trim(F.EUnterkunft_ID.Text);
			if (string.IsNullOrEmpty(id))
			{
				return;
			}
			TADOQuery aDOQAllgemain = Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain;
			aDOQAllgemain.Active = false;
			aDOQAllgemain.SQL.Clear();
			aDOQAllgemain.SQL.Add("Select \"UNTERKUNFT_ID_FK\" from \"VORGANG_LEISTUNGEN\" where \"UNTERKUNFT_ID_FK\"=:ID");
			aDOQAllgemain.Parameters.ParamByName("ID").Value = id;
			aDOQAllgemain.Active = true;
			if (aDOQAllgemain.RecordCount != 0)
			{
				Dialogs.ShowMessage("Unterkunft kann nicht gelöscht werden! Wird verwendet!");
				return;
			}
			aDOQAllgemain.Active = false;
			aDOQAllgemain.SQL.Clear();
			aDOQAllgemain.SQL.Add("Delete from \"UNTERKUNFT_BANKDATEN\" where \"UNTERKUNFT_ID_FK\"=:ID");
			aDOQAllgemain.Parameters.ParamByName("ID").Value = id;
			aDOQAllgemain.ExecSQL();
			aDOQAllgemain.SQL.Clear();
			aDOQAllgemain.SQL.Add("Delete from \"VORGANG_UNTERKUNFT\" where \"UNTERKUNFT_ID_PK\"=:ID");
			aDOQAllgemain.Parameters.ParamByName("ID").Value = id;
			aDOQAllgemain.ExecSQL();
			F.UnterkunftBearbeiten = false;
			FelderFreigeben(false);
			ListeLaden("", "NAME1");
		}

		/// <summary>
		/// Narrows the list to entries whose ComBSuche column starts with the text of ESuchen, in
		/// any case; an empty text shows the whole list.
		/// </summary>
		public void VerwaltungLeistungSuchen(ref string LA)
		{
			ListeLaden(SysUtils.Trim(F.ESuchen.Text), Spalte());
		}

		/// <summary>
		/// The same search on the administration tab (TSVerwaltungLeistung), whose list is the data
		/// module's ADODSUnterkunftVerwaltung with the columns TSVerwaltungLeistungShow selects.
		/// </summary>
		public void VerwaltungLeistungAnzeigenSuchen(ref string LA)
		{
			TADODataSet liste = Datenmodul.Units.Datenmodul.DataModule1.ADODSUnterkunftVerwaltung;
			string text = SysUtils.Trim(F.ESuchen.Text);
			liste.Active = false;
			liste.CommandText = "Select \"UNTERKUNFT_ID_PK\",\"NAME1\",\"UNTERKUNFT_ANZEIGEN\" from \"VORGANG_UNTERKUNFT\" where UPPER(\"NAME1\") like :SUCHE order by \"NAME1\" ASC";
			liste.Parameters.ParamByName("SUCHE").Value = text.ToUpper() + "%";
			liste.Active = true;
		}

		/// <summary>
		/// Orders the list by the column picked in ComBSuche, keeping the current search text.
		/// </summary>
		public void VerwaltungLeistungSortieren(ref string LA)
		{
			ListeLaden(SysUtils.Trim(F.ESuchen.Text), Spalte());
		}

		/// <summary>
		/// Runs when a detail field is left; LA names the field. Names, street, town and bank name
		/// get a capital first letter, a postcode offers its towns, and a country must exist.
		/// </summary>
		public void VerwaltungLeistungFelderPruefen(ref string LA)
		{
			TADOQuery aDOQAllgemain = Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain;
			if (LA == "Plz")
			{
				string plz = SysUtils.Trim(F.EUnterkunftPLZ.Text);
				if (plz == "")
				{
					return;
				}
				aDOQAllgemain.Active = false;
				aDOQAllgemain.SQL.Clear();
				aDOQAllgemain.SQL.Add("Select \"ORT\" from \"VERWALTUNG_PLZ\" where \"PLZ\"=:PLZ order by \"ORT\" ASC");
				aDOQAllgemain.Parameters.ParamByName("PLZ").Value = plz;
				aDOQAllgemain.Active = true;
				F.ComBUnterkunftOrt.Items.Clear();
				string ersterOrt = "";
				while (!aDOQAllgemain.Eof)
				{
					string ort = SysUtils.Trim(aDOQAllgemain.FieldByName("ORT").AsString);
					if (ersterOrt == "")
					{
						ersterOrt = ort;
					}
					F.ComBUnterkunftOrt.Items.Add(ort);
					aDOQAllgemain.Next();
				}
				// A town typed before the postcode is kept.
				if (SysUtils.Trim(F.ComBUnterkunftOrt.Text) == "")
				{
					F.ComBUnterkunftOrt.Text = ersterOrt;
				}
			}
			else if (LA == "Land")
			{
				string land = SysUtils.Trim(F.ComBUnterkunftLand.Text);
				if (land == "")
				{
					return;
				}
				aDOQAllgemain.Active = false;
				aDOQAllgemain.SQL.Clear();
				aDOQAllgemain.SQL.Add("Select \"LAND_ID_PK\" from \"VORGANG_LAND\" where \"LAND_BZG\"=:Land");
				aDOQAllgemain.Parameters.ParamByName("Land").Value = land;
				aDOQAllgemain.Active = true;
				if (aDOQAllgemain.RecordCount == 0)
				{
					Dialogs.ShowMessage("Kürzel " + land + " existiert nicht!");
					F.ComBUnterkunftLand.Text = "";
					F.ComBUnterkunftLand.SetFocus();
				}
			}
			else if (LA == "Name1")
			{
				F.EUnterkunftName1.Text = GrossAnfang(F.EUnterkunftName1.Text);
			}
			else if (LA == "Name2")
			{
				F.EUnterkunftname2.Text = GrossAnfang(F.EUnterkunftname2.Text);
			}
			else if (LA == "Strasse")
			{
				F.EUnterkunftStrasse.Text = GrossAnfang(F.EUnterkunftStrasse.Text);
			}
			else if (LA == "Ort")
			{
				F.ComBUnterkunftOrt.Text = GrossAnfang(F.ComBUnterkunftOrt.Text);
			}
			else if (LA == "Bankname")
			{
				F.EUnterkunftBankname.Text = GrossAnfang(F.EUnterkunftBankname.Text);
			}
		}

		/// <summary>
		/// Starts a new bank entry for the current accommodation; the empty bank ID makes the next
		/// save an INSERT.
		/// </summary>
		public void VerwaltungLeistungBankNeu(ref string LA)
		{
			if (string.IsNullOrEmpty(SysUtils.Trim(F.EUnterkunft_ID.Text)))
			{
				Dialogs.ShowMessage("Bitte erst eine Unterkunft auswählen!");
				return;
			}
			foreach (TCustomEdit edit in new TCustomEdit[] { F.EUnterkunftBank_ID, F.EUnterkunftBankname, F.EUnterkunftKuntoNr, F.EUnterkunftBLZ, F.EUnterkunftIBAN, F.EUnterkunftBIC })
			{
				edit.Text = "";
			}
			BankFelderFreigeben(true);
			F.EUnterkunftBankname.SetFocus();
		}

		public void VerwaltungLeistungBankBearbeiten(ref string LA)
		{
			if (string.IsNullOrEmpty(SysUtils.Trim(F.EUnterkunftBank_ID.Text)))
			{
				return;
			}
			BankFelderFreigeben(true);
			F.EUnterkunftBankname.SetFocus();
		}

		/// <summary>
		/// An empty bank ID inserts a row for the current accommodation, a filled one updates that
		/// row. The bank name is required.
		/// </summary>
		public void VerwaltungLeistungBankSpeichern(ref string LA)
		{
			string unterkunftId = SysUtils.Trim(F.EUnterkunft_ID.Text);
			string bankId = SysUtils.Trim(F.EUnterkunftBank_ID.Text);
			if (string.IsNullOrEmpty(unterkunftId))
			{
				return;
			}
			if (string.IsNullOrEmpty(SysUtils.Trim(F.EUnterkunftBankname.Text)))
			{
				Dialogs.ShowMessage("Bankname muß angegeben werden!");
				F.EUnterkunftBankname.SetFocus();
				return;
			}
			TADOQuery aDOQAllgemain = Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain;
			aDOQAllgemain.Active = false;
			aDOQAllgemain.SQL.Clear();
			if (string.IsNullOrEmpty(bankId))
			{
				aDOQAllgemain.SQL.Add("Insert into \"UNTERKUNFT_BANKDATEN\" (\"UNTERKUNFT_ID_FK\",\"BANKNAME\",\"KONTO_NR\",\"BLZ\",\"IBAN\",\"BIC\")");
				aDOQAllgemain.SQL.Add("VALUES (:ID,:BANKNAME,:KONTO_NR,:BLZ,:IBAN,:BIC)");
				aDOQAllgemain.Parameters.ParamByName("ID").Value = unterkunftId;
			}
			else
			{
				aDOQAllgemain.SQL.Add("Update \"UNTERKUNFT_BANKDATEN\" Set \"BANKNAME\"=:BANKNAME,\"KONTO_NR\"=:KONTO_NR,\"BLZ\"=:BLZ,\"IBAN\"=:IBAN,\"BIC\"=:BIC where \"UNTERKUNFT_BANKDATEN_ID_PK\"=:ID");
				aDOQAllgemain.Parameters.ParamByName("ID").Value = bankId;
			}
			aDOQAllgemain.Parameters.ParamByName("BANKNAME").Value = SysUtils.Trim(F.EUnterkunftBankname.Text);
			aDOQAllgemain.Parameters.ParamByName("KONTO_NR").Value = SysUtils.Trim(F.EUnterkunftKuntoNr.Text);
			aDOQAllgemain.Parameters.ParamByName("BLZ").Value = SysUtils.Trim(F.EUnterkunftBLZ.Text);
			aDOQAllgemain.Parameters.ParamByName("IBAN").Value = SysUtils.Trim(F.EUnterkunftIBAN.Text);
			aDOQAllgemain.Parameters.ParamByName("BIC").Value = SysUtils.Trim(F.EUnterkunftBIC.Text);
			aDOQAllgemain.ExecSQL();
			BankFelderFreigeben(false);
			BankLaden();
		}

		public void VerwaltungLeistungBankLoeschen(ref string LA)
		{
			string bankId = SysUtils.Trim(F.EUnterkunftBank_ID.Text);
			if (string.IsNullOrEmpty(bankId))
			{
				return;
			}
			TADOQuery aDOQAllgemain = Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain;
			aDOQAllgemain.Active = false;
			aDOQAllgemain.SQL.Clear();
			aDOQAllgemain.SQL.Add("Delete from \"UNTERKUNFT_BANKDATEN\" where \"UNTERKUNFT_BANKDATEN_ID_PK\"=:ID");
			aDOQAllgemain.Parameters.ParamByName("ID").Value = bankId;
			aDOQAllgemain.ExecSQL();
			BankFelderFreigeben(false);
			BankLaden();
		}

		/// <summary>
		/// Drops the bank edits and shows the stored row again.
		/// </summary>
		public void VerwaltungLeistungBankAbbrechen(ref string LA)
		{
			BankFelderFreigeben(false);
			BankLaden();
		}

		/// <summary>
		/// Loads the accommodation list, filtered by prefix on spalte when suche is not empty. A
		/// pending pick offers only the accommodations marked for choice (UNTERKUNFT_ANZEIGEN 'X'),
		/// as the service line's own name check does.
		/// </summary>
		private void ListeLaden(string suche, string spalte)
		{
			string bedingung = " where (1=1)";
			if (F.LeistungUnterkunft || F.MarketingLeistung)
			{
				bedingung = bedingung + " and (\"VORGANG_UNTERKUNFT\".\"UNTERKUNFT_ANZEIGEN\"='X')";
			}
			if (suche != "")
			{
				bedingung = bedingung + " and (UPPER(\"VORGANG_UNTERKUNFT\".\"" + spalte + "\") like :SUCHE)";
			}
			ADODSUnterkunft.Active = false;
			ADODSUnterkunft.CommandText = UnterkunftSelect + bedingung + " order by \"VORGANG_UNTERKUNFT\".\"" + spalte + "\" ASC";
			if (suche != "")
			{
				ADODSUnterkunft.Parameters.ParamByName("SUCHE").Value = suche.ToUpper() + "%";
			}
			ADODSUnterkunft.Active = true;
			DSUnterkunft.DataSet = ADODSUnterkunft;
		}

		private void BankLaden()
		{
			ADODSUnterkunftBank.Active = false;
			ADODSUnterkunftBank.CommandText = "Select \"UNTERKUNFT_BANKDATEN_ID_PK\",\"BANKNAME\",\"KONTO_NR\",\"BLZ\",\"IBAN\",\"BIC\" from \"UNTERKUNFT_BANKDATEN\" where \"UNTERKUNFT_ID_FK\"=:ID order by \"BANKNAME\"";
			ADODSUnterkunftBank.Parameters.ParamByName("ID").Value = SysUtils.Trim(F.EUnterkunft_ID.Text);
			ADODSUnterkunftBank.Active = true;
			DSUnterkunftBank.DataSet = ADODSUnterkunftBank;
			DSUnterkunftBankDataChange(this, null);
		}

		/// <summary>
		/// Only this module's search flag stays set, so ESuchen and ComBSuche act on the list.
		/// </summary>
		private void SucheSetzen()
		{
			F.Kundensuche = F.VeranstalterSuchen = F.VorgangSuchen = F.KundeAPSuche = F.Leistung_Suchen = F.VeranstalterAPSuchen = F.LeistungsartSuchen = F.ReisezielSuchen = F.MitarbeiterSuchen = F.FilialeSuchen = F.TerminSuchen = F.BarverkaufSuchen = F.BankSuchen = F.KontenrahmenSuchen = F.AuszugSuchen = F.VorgangReisendeSuchen = F.VorgangSuchenDetail = F.UnterkunftVerwaltungSuchen = false;
			F.UnterkunftSuchen = true;
			F.ComBSuche.Items.Clear();
			F.ComBSuche.Items.Add("NAME");
			F.ComBSuche.Items.Add("ORT");
			F.ComBSuche.Items.Add("PLZ");
			F.ComBSuche.Text = "NAME";
			F.ESuchen.Text = "";
		}

		/// <summary>
		/// The column behind the ComBSuche caption; only the three offered ones can reach the SQL.
		/// </summary>
		private static string Spalte()
		{
			string text = SysUtils.Trim(F.ComBSuche.Text);
			if (text == "ORT" || text == "PLZ")
			{
				return text;
			}
			return "NAME1";
		}

		private string Wert(bool leer, int spalte)
		{
			return leer ? "" : SysUtils.Trim(ADODSUnterkunft.Fields.get_Fields(spalte).Text);
		}

		private static string GrossAnfang(string text)
		{
			string wert = SysUtils.Trim(text);
			if (wert == "")
			{
				return wert;
			}
			return wert.Substring(0, 1).ToUpper() + wert.Substring(1);
		}

		private static void FelderFreigeben(bool frei)
		{
			foreach (TControl feld in new TControl[] { F.EUnterkunftName1, F.EUnterkunftname2, F.EUnterkunftStrasse, F.EUnterkunftPLZ, F.ComBUnterkunftOrt, F.ComBUnterkunftLand, F.EUnterkunftTel1, F.EUnterkunftTel2, F.EUnterkunftFax, F.EUnterkunftMobil, F.EUnterkunftEmail, F.EUnterkunftInternet, F.REUnterkunftNotiz, F.ComBUnterkunftZahlungsvereinbahrung })
			{
				feld.Enabled = frei;
			}
		}

		private static void BankFelderFreigeben(bool frei)
		{
			foreach (TControl feld in new TControl[] { F.EUnterkunftBankname, F.EUnterkunftKuntoNr, F.EUnterkunftBLZ, F.EUnterkunftIBAN, F.EUnterkunftBIC })
			{
				feld.Enabled = frei;
			}
		}

		static TVerwaltungLeistung()
		{
			RuntimeHelpers.RunClassConstructor(typeof(VerwaltungLeistungen.Units.VerwaltungLeistungen).TypeHandle);
		}

		public TVerwaltungLeistung(Component AOwner)
			: base(AOwner)
		{
		}

		[TIdentifier("CreateNew")]
		public TVerwaltungLeistung(Component AOwner, [DefaultParameterValue(0)] int Dummy, [In][DefaultParameterValue(default(TCreateNewDataModule))] TCreateNewDataModule ACreateNew)
			: base(AOwner, Dummy, ACreateNew)
		{
		}

		public new class Meta : TDataModule.Meta
		{
			public static new Meta Instance = new Meta();

			public Meta()
			{
				FInstanceTypeHandle = typeof(TVerwaltungLeistung).TypeHandle;
			}
		}
	}
}
