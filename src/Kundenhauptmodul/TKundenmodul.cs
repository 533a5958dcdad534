using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Kundenhauptmodul
{
	/// <summary>
	/// Data module behind the customer pages of the main form. It owns no data set: the list is
	/// the main form's ADODataSet1 (grid DBGrid1, preview by DataSource1DataChange).
	/// </summary>
	[TUnitName("Kundenhauptmodul")]
	public class TKundenmodul : TDataModule
	{
		/// <summary>
		/// Fills the customer list when its tab is shown. The pick flags (Vorgang1, BarKunde, …)
		/// are left alone, because a picker such as IVorgangKunden_IDClick shows this tab too and
		/// its double click must still copy the row back. User is not read; it keeps the shape of
		/// the other module calls.
		/// </summary>
		public void KundenAnzeigen(ref string User)
		{
			Hauptformular.TFHauptformular f = Hauptformular.Units.Hauptformular.FHauptformular;
			f.Kunde_Liste = true;
			f.Kunde_Detail = false;
			f.Kunde_AP = false;
			f.Kunde_Notiz = false;
			f.KundeBearbeiten = false;
			f.startpanel = false;
			// Only the customer search stays set, so the shared search box acts on this list.
			f.Kundensuche = true;
			f.VeranstalterSuchen = false;
			f.VorgangSuchen = false;
			f.KundeAPSuche = false;
			f.Leistung_Suchen = false;
			f.VeranstalterAPSuchen = false;
			f.LeistungsartSuchen = false;
			f.ReisezielSuchen = false;
			f.UnterkunftSuchen = false;
			f.MitarbeiterSuchen = false;
			f.FilialeSuchen = false;
			f.TerminSuchen = false;
			f.BarverkaufSuchen = false;
			f.BankSuchen = false;
			f.KontenrahmenSuchen = false;
			f.AuszugSuchen = false;
			f.VorgangReisendeSuchen = false;
			f.UnterkunftVerwaltungSuchen = false;
			// The same columns as the customer picker offers; ESuchenKeyUp knows each of them.
			f.ComBSuche.Items.Clear();
			f.ComBSuche.Items.Add("NUMMER");
			f.ComBSuche.Items.Add("NAME, VORNAME");
			f.ComBSuche.Items.Add("FIRMA");
			f.ComBSuche.Items.Add("PLZ");
			f.ComBSuche.Items.Add("ANSPRECHPARTNER");
			f.ComBSuche.Items.Add("GEBURTSDATUM");
			f.ComBSuche.Text = "NAME, VORNAME";
			f.ESuchen.Text = "";
			Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
			Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
			Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select Max(\"KUNDE\".\"LF_NR\") from \"KUNDE\"");
			Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
			string lfNr = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text);
			// As on F5 in the grid: with more than 100 customers only the newest 50 are loaded, the
			// search box finds the others. Column order is the one DataSource1DataChange and
			// DBGrid1DblClick read by position.
			string ausgabe = "Select\"LF_NR\",\"KD_ID_PK\",\"KUNDEN_ANREDE\".\"KUNDEN_ANREDE\",\"NAME1\",\"NAME2\",\"STRASSE\",\"VORGANG_LAND\".\"LAND_BZG\",\"PLZ\",\"ORT\",\"TEL_PRIVAT\",\"TEL_FIRMA\",\"FAX\",\"MOBIL\",\"EMAIL\",\"INTERNET\",\"NAME3\",\"SPERREN\"";
			string tabelle = "from\"KUNDE\",\"KUNDEN_ANREDE\",\"VORGANG_LAND\" Where (\"KUNDE\".\"ANREDE\"=\"KUNDEN_ANREDE\".\"KUNDEN_ANREDE_ID_PK\") and (\"KUNDE\".\"LAND\"= \"VORGANG_LAND\".\"LAND_ID_PK\")";
			f.ADODataSet1.Active = false;
			if (!string.IsNullOrEmpty(lfNr) && SysUtils.StrToInt(lfNr) > 100)
			{
				f.ADODataSet1.CommandText = ausgabe + tabelle + " and (\"KUNDE\".\"LF_NR\" > :LF_NR) order by \"LF_NR\" DESC";
				f.ADODataSet1.Parameters.ParamByName("LF_NR").Value = SysUtils.StrToInt(lfNr) - 50;
			}
			else
			{
				f.ADODataSet1.CommandText = ausgabe + tabelle + " order by \"LF_NR\" DESC";
			}
			f.ADODataSet1.Active = true;
			f.DataSource1.DataSet = f.ADODataSet1;
		}

		/// <summary>
		/// Fills the detail page TSKunde with the customer of the list's current row. When the page
		/// was opened from a booking (Image13Click, VorgangKundeDetails) the fields are already
		/// filled from that booking's customer and the list is closed, so only the view flags are
		/// set.
		/// </summary>
		public void KundeDetailAnzeigen(ref string User)
		{
			Hauptformular.TFHauptformular f = Hauptformular.Units.Hauptformular.FHauptformular;
			f.Kunde_Detail = true;
			f.Kunde_Liste = false;
			f.KundeBearbeiten = false;
			TADOQuery q = Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain;
			// The choices of the three boxes, as TSAnprechpartnerShow fills them for contacts; the
			// Save image looks each text up again.
			Auswahl(q, "Select \"KUNDEN_ANREDE\" from \"KUNDEN_ANREDE\"", f.ComBKundeAnrede);
			Auswahl(q, "Select \"KUNDEN_TITEL\" from \"KUNDEN_TITEL\"", f.ComBKundeTitel);
			Auswahl(q, "Select \"LAND_BZG\" from \"VORGANG_LAND\" order by \"LAND_BZG\"", f.ComBKundeLand);
			if (f.VorgangKundeDetails || !f.ADODataSet1.Active || f.ADODataSet1.RecordCount == 0)
			{
				return;
			}
			q.Active = false;
			q.SQL.Clear();
			// Left joins: a customer with no salutation, title or country still shows.
			q.SQL.Add("Select \"KUNDE\".\"LF_NR\",\"KD_ID_PK\",\"KUNDE_SEIT\",\"KUNDEN_TITEL\".\"KUNDEN_TITEL\",\"NAME1\",\"NAME2\",\"STRASSE\",\"VORGANG_LAND\".\"LAND_BZG\",\"PLZ\",\"ORT\",\"TEL_PRIVAT\",\"TEL_FIRMA\",\"FAX\",\"GEB_DATUM\",\"EMAIL\",\"MOBIL\",\"INTERNET\",\"GEB_ORT\",\"ERSTELL_DATUM\",\"MARKETING\",\"NAME3\",\"KUNDEN_ANREDE\".\"KUNDEN_ANREDE\",\"SPERREN\"");
			q.SQL.Add("from \"KUNDE\" left join \"KUNDEN_ANREDE\" on (\"KUNDE\".\"ANREDE\"=\"KUNDEN_ANREDE\".\"KUNDEN_ANREDE_ID_PK\") left join \"KUNDEN_TITEL\" on (\"KUNDE\".\"TITEL\"=\"KUNDEN_TITEL\".\"KUNDEN_TITEL_ID_PK\") left join \"VORGANG_LAND\" on (\"KUNDE\".\"LAND\"=\"VORGANG_LAND\".\"LAND_ID_PK\")");
			q.SQL.Add("where \"KD_ID_PK\"=:KD_ID_PK");
			// Column 1 of the list is the customer number.
			q.Parameters.ParamByName("KD_ID_PK").Value = SysUtils.Trim(f.DBGrid1.get_Fields(1).Text);
			q.Active = true;
			if (q.RecordCount == 0)
			{
				return;
			}
			f.EKundeLF_NR.Text = SysUtils.Trim(q.Fields.get_Fields(0).Text);
			f.EKundeNummer.Text = SysUtils.Trim(q.Fields.get_Fields(1).Text);
			// NAME1 is the surname and NAME2 the first name, as in the list and its preview.
			f.EKundeName1.Text = SysUtils.Trim(q.Fields.get_Fields(4).Text);
			f.EKundeVorname.Text = SysUtils.Trim(q.Fields.get_Fields(5).Text);
			f.EKundeFirma.Text = SysUtils.Trim(q.Fields.get_Fields(20).Text);
			f.ComBKundeAnrede.Text = SysUtils.Trim(q.Fields.get_Fields(21).Text);
			f.ComBKundeTitel.Text = SysUtils.Trim(q.Fields.get_Fields(3).Text);
			f.EKundeStrasse.Text = SysUtils.Trim(q.Fields.get_Fields(6).Text);
			f.ComBKundeLand.Text = SysUtils.Trim(q.Fields.get_Fields(7).Text);
			f.EKundePlz.Text = SysUtils.Trim(q.Fields.get_Fields(8).Text);
			f.ComBKundeOrt.Text = SysUtils.Trim(q.Fields.get_Fields(9).Text);
			f.EKundeTelefonPrivat.Text = SysUtils.Trim(q.Fields.get_Fields(10).Text);
			f.EKundeTelefonFirma.Text = SysUtils.Trim(q.Fields.get_Fields(11).Text);
			f.EKundeTelefax.Text = SysUtils.Trim(q.Fields.get_Fields(12).Text);
			f.EKundeGebDatum.Text = SysUtils.Trim(q.Fields.get_Fields(13).Text);
			f.EKundeEmail.Text = SysUtils.Trim(q.Fields.get_Fields(14).Text);
			f.EKundeMobil.Text = SysUtils.Trim(q.Fields.get_Fields(15).Text);
			f.EKundeInternet.Text = SysUtils.Trim(q.Fields.get_Fields(16).Text);
			f.EKundeGeburtsort.Text = SysUtils.Trim(q.Fields.get_Fields(17).Text);
			f.EKundeSeit.Text = SysUtils.Trim(q.Fields.get_Fields(2).Text);
			f.EKundeDatum.Text = SysUtils.Trim(q.Fields.get_Fields(18).Text);
			// Any text in MARKETING means the customer agreed to marketing mail.
			f.CBKundeMarketing.Checked = SysUtils.Trim(q.Fields.get_Fields(19).Text) != "";
			// "X" marks a blocked customer, as in the list; saving writes the box back.
			f.CBKundeGesperrt.Checked = SysUtils.Trim(q.Fields.get_Fields(22).Text) == "X";
		}

		static void Auswahl(TADOQuery q, string sql, TComboBox box)
		{
			q.Active = false;
			q.SQL.Clear();
			q.SQL.Add(sql);
			q.Active = true;
			box.Items.Clear();
			while (!q.Eof)
			{
				box.Items.Add(SysUtils.Trim(q.Fields.get_Fields(0).Text));
				q.Next();
			}
		}

		static TKundenmodul()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Kundenhauptmodul.Units.Kundenhauptmodul).TypeHandle);
		}

		public TKundenmodul(System.ComponentModel.Component AOwner) : base(AOwner)
		{
		}

		[TIdentifier("CreateNew")]
		public TKundenmodul(System.ComponentModel.Component AOwner, [DefaultParameterValue(0)] int Dummy, [In, DefaultParameterValue(default(TCreateNewDataModule))] TCreateNewDataModule ACreateNew) : base(AOwner, Dummy, ACreateNew)
		{
		}

		public new class Meta : TDataModule.Meta
		{
			public static new Meta Instance = new Meta();

			public Meta()
			{
				FInstanceTypeHandle = typeof(TKundenmodul).TypeHandle;
			}
		}
	}
}
