using System;
using Xunit;
using static Hilfen;
using static Programm;
using WF = System.Windows.Forms;

/// <summary>Tour operators and the master data that bookings use.</summary>
public class VeranstalterTests : IClassFixture<NeueDatenbank>
{
	[Fact]
	public void VeranstalterNeuSpeichernUndBearbeiten()
	{
		Anmelden();
		Auf(() => Ereignis(F.IVeranstalter));
		// Without a licence New refuses.
		string box = MitMessageBox(WF.DialogResult.OK, () => Ereignis(F.INeu));
		Assert.StartsWith("Ihre Lizenz ist abgelaufen!", box);

		Lizenz();
		Auf(() =>
		{
			Ereignis(F.INeu);
			F.EVeranstalterAgenturNR.Text = "A-77";
			F.EVeranstalterVeranstalter.Text = "SONNE";
			F.EVeranstalterName1.Text = "Sonnenreisen GmbH";
			F.EVeranstalterPLZ.Text = "10115";
			F.ComBVeranstalterOrt.Text = "Berlin";
			F.EVeranstalterTel1.Text = "030 1234";
			Ereignis(F.ISpeichern);
		});
		Assert.Equal("Sonnenreisen GmbH", Wert("select \"NAME1\" from \"VERANSTALTER\" where \"AGENTUR_NR\"='A-77'"));
		// The fiscal year start was never typed, so "01.11" is a default filled in on save.
		Assert.Equal("01.11", Wert("select \"GESCHAEFTSJAHR_VON\" from \"VERANSTALTER\" where \"AGENTUR_NR\"='A-77'"));
		string id = Wert("select \"VERANSTALTER_ID_PK\" from \"VERANSTALTER\" where \"AGENTUR_NR\"='A-77'");
		// The shown ID must be the stored key, and after saving the fields are locked.
		Assert.Equal(id, Auf(() => F.EVeranstalter_ID.Text));
		Assert.False(Auf(() => F.EVeranstalterName1.Enabled));

		// Back to the list, pick the row, edit it on the detail tab and save again: an update.
		Auf(() =>
		{
			Ereignis(F.IVeranstalter);
			F.ComBSuche.Text = "NAME"; F.ESuchen.Text = "Sonnen"; Taste(F.ESuchen, 13);
			// The search narrows the list to the new row before the double click opens it.
			Ereignis(F.DBGridListeVeranstalter, "OnDblClick");
		});
		Assert.Equal("Sonnenreisen GmbH", Auf(() => F.EVeranstalterName1.Text));
		Auf(() =>
		{
			Ereignis(F.IBearbeiten);
			// Edit switches to the detail tab before the fields can change.
			Assert.Same(F.TSVeranstalterDetail, F.PCVeranstalter.ActivePage);
			F.EVeranstalterName1.Text = "Sonne & Meer GmbH";
			Ereignis(F.ISpeichern);
		});
		// Still one row with the same ID, so the second save updated rather than inserted.
		Assert.Equal("1", Wert("select count(*) from \"VERANSTALTER\" where \"AGENTUR_NR\"='A-77'"));
		Assert.Equal("Sonne & Meer GmbH", Wert("select \"NAME1\" from \"VERANSTALTER\" where \"VERANSTALTER_ID_PK\"='" + id + "'"));
	}

	[Fact]
	public void VeranstalterSuchenUndBankdaten()
	{
		Sql("insert into \"VERANSTALTER\" (\"VERANSTALTER_ID_PK\",\"NAME1\",\"AGENTUR_NR\",\"VERANST\") values ('900','Alpenreisen','B-1','ALP')",
			"insert into \"VERANSTALTER\" (\"VERANSTALTER_ID_PK\",\"NAME1\",\"AGENTUR_NR\",\"VERANST\") values ('901','Meerblick','B-2','MEE')");
		Anmelden();
		Auf(() => { Ereignis(F.IVeranstalter); F.ComBSuche.Text = "NAME"; F.ESuchen.Text = "alp"; Taste(F.ESuchen, 13); });
		Assert.Equal(1, Auf(() => F.DBGridListeVeranstalter.DataSource.DataSet.RecordCount));
		// After a search with one hit, the shown ID follows that hit without a double click.
		Assert.Equal("900", Auf(() => F.EVeranstalter_ID.Text));

		// Bank data of the operator shown.
		Auf(() =>
		{
			Ereignis(F.DBGridListeVeranstalter, "OnDblClick");
			Ereignis(F.IVeranstalterBankdaten);
			Ereignis(F.IVeranstalterBankNeu);
			F.EVeranstalterBankname.Text = "Alpenbank";
			F.EVeranstalterIBAN.Text = "DE001";
			Ereignis(F.IVeranstalterBankSpeichern);
		});
		Assert.Equal("Alpenbank", Wert("select \"BANKNAME\" from \"VERANSTALTER_BANKDATEN\" where \"VERANSTALTER_ID_FK\"='900'"));
		Assert.Equal(1, Auf(() => F.DBGridVeranstalterBank.DataSource.DataSet.RecordCount));
	}

	[Fact]
	public void LeistungsartNeuSpeichern()
	{
		Anmelden();
		Lizenz();
		// Save with an empty name only warns; the field is filled and saved below.
		Auf(() => { Ereignis(F.ILeistungsart); Ereignis(F.INeu); Meldungen.Clear(); Ereignis(F.ISpeichern); });
		Assert.Equal(new[] { "Leistungsart muß angegeben werden!" }, Meldungen);
		Auf(() => { F.ELeistungsart.Text = "Kreuzfahrt"; Ereignis(F.ISpeichern); });
		Assert.Equal("1", Wert("select count(*) from \"VORGANG_LEISTUNGSART\" where \"NAME\"='Kreuzfahrt'"));
		Assert.False(Auf(() => F.ELeistungsart.Enabled));
	}

	[Fact]
	public void ReisezielNeuSpeichernAbkuerzungEinmal()
	{
		// A code that already exists is rejected even with a different destination name.
		Sql("insert into \"VORGANG_REISEZIEL\" (\"CODE\",\"REISEZIEL\") values ('PMI','Mallorca')");
		Anmelden();
		Lizenz();
		Auf(() =>
		{
			Ereignis(F.ILeistungsart);
			F.PCLeistungsartReiseziele.ActivePage = F.TSReiseziel;
			Ereignis(F.INeu);
			F.EReiseziel_Code.Text = "PMI";
			F.EReiseziel_Reiseziel.Text = "Palma";
			Meldungen.Clear();
			Ereignis(F.ISpeichern);
		});
		Assert.Equal(new[] { "Abkürzung schon vorhanden!" }, Meldungen);
		Auf(() => { F.EReiseziel_Code.Text = "IBZ"; F.EReiseziel_Reiseziel.Text = "Ibiza"; Ereignis(F.ISpeichern); });
		Assert.Equal("Ibiza", Wert("select \"REISEZIEL\" from \"VORGANG_REISEZIEL\" where \"CODE\"='IBZ'"));
	}

	[Fact]
	public void UnterkunftNeuSpeichern()
	{
		Anmelden();
		Lizenz();
		Auf(() =>
		{
			Ereignis(F.IUnterkuenfte);
			Ereignis(F.INeu);
			F.EUnterkunftName1.Text = "Hotel Sol";
			F.ComBUnterkunftOrt.Text = "Palma";
			// The country is typed as its short name and stored as that country's LAND_ID_PK.
			F.ComBUnterkunftLand.Text = "D";
			Ereignis(F.ISpeichern);
		});
		Assert.Equal("Palma", Wert("select \"ORT\" from \"VORGANG_UNTERKUNFT\" where \"NAME1\"='Hotel Sol'"));
		Assert.Equal(Wert("select \"LAND_ID_PK\" from \"VORGANG_LAND\" where \"LAND_BZG\"='D'"), Wert("select \"LAND\" from \"VORGANG_UNTERKUNFT\" where \"NAME1\"='Hotel Sol'"));
		Assert.False(Auf(() => F.EUnterkunftName1.Enabled));
	}

	[Fact]
	public void ServiceentgeltNeuSpeichern()
	{
		Anmelden();
		Lizenz();
		Auf(() => { Ereignis(F.IGebuehrenordnung); Ereignis(F.INeu); Meldungen.Clear(); Ereignis(F.ISpeichern); });
		Assert.Equal(new[] { "Name muß angegeben werden!" }, Meldungen);
		// VAT and share are chosen on the fee screen; no VAT goes only with a share of 0.
		Assert.True(Auf(() => F.ComBServiceentgeltMwSt.Showing && F.ComBZuBeruecksichtigen.Showing));
		// KEINE forces a share of 0 and disables the share box.
		Auf(() => { F.ComBServiceentgeltMwSt.Text = "KEINE"; Ereignis(F.ComBServiceentgeltMwSt, "OnSelect"); });
		Assert.Equal("0|False", Auf(() => F.ComBZuBeruecksichtigen.Text + "|" + F.ComBZuBeruecksichtigen.Enabled));
		Auf(() =>
		{
			// ItemIndex plus OnSelect mimics a pick. Setting Text alone would not fire the
			// handler.
			F.ComBServiceentgeltMwSt.ItemIndex = F.ComBServiceentgeltMwSt.Items.IndexOf("VOLL");
			Ereignis(F.ComBServiceentgeltMwSt, "OnSelect");
			F.ComBZuBeruecksichtigen.ItemIndex = F.ComBZuBeruecksichtigen.Items.IndexOf("25");
			Ereignis(F.ComBZuBeruecksichtigen, "OnSelect");
			F.EServiceentgeltName.Text = "Beratung";
			// The amount is typed with a German decimal comma and stored as 12.50.
			F.EServiceentgeltBetrag.Text = "12,50";
			Ereignis(F.ISpeichern);
		});
		Assert.Equal("12.50|VOLL|25", Wert("select cast(\"BETRAG\" as varchar(20))||'|'||\"MWST_SATZ\"||'|'||\"PRO_BERUECKSICHTIGEN\" from \"LEISTUNG_SERVICEENTGELT\" where \"NAME\"='Beratung'"));
	}

	[Fact]
	public void ServiceentgeltAuswaehlenUndAendern()
	{
		// Columns are given by position, so a schema change to LEISTUNG_SERVICEENTGELT breaks
		// these inserts.
		Sql("insert into \"LEISTUNG_SERVICEENTGELT\" values ('61','Stornobearbeitung',25,'VOLL','100','')",
			"insert into \"LEISTUNG_SERVICEENTGELT\" values ('62','Zuschlag',5,'HALB','25','')");
		Anmelden();
		Lizenz();
		Auf(() => { Ereignis(F.IGebuehrenordnung); Zeile(F.DBGridServiceentgelt, 1, "Stornobearbeitung"); });
		Assert.Equal("61|Stornobearbeitung|25|VOLL|100", Auf(() => string.Join("|", F.EServiceentgelt_ID.Text, F.EServiceentgeltName.Text, F.EServiceentgeltBetrag.Text, F.ComBServiceentgeltMwSt.Text, F.ComBZuBeruecksichtigen.Text)));
		Auf(() => { Ereignis(F.IBearbeiten); F.EServiceentgeltBetrag.Text = "27,00"; Ereignis(F.ISpeichern); });
		// Only 61 changes; 62 keeps 5.00. The ordered subquery makes list() give 61 first.
		Assert.Equal("61:27.00;62:5.00", Wert("select list(\"LEISTUNG_SERVICEENTGELT_ID_PK\"||':'||\"BETRAG\", ';') from (select * from \"LEISTUNG_SERVICEENTGELT\" where \"LEISTUNG_SERVICEENTGELT_ID_PK\" in ('61','62') order by 1)"));
	}

	[Fact]
	public void UnterkunftZurAuswahlAnbieten()
	{
		Sql("insert into \"VORGANG_UNTERKUNFT\" (\"UNTERKUNFT_ID_PK\",\"NAME1\",\"ORT\",\"LAND\",\"UNTERKUNFT_ANZEIGEN\") values ('41','Pension Ahoi','Kiel','1','')");
		Anmelden();
		Auf(() => { Ereignis(F.IVerwaltung); F.PCKundeVerwaltung.ActivePage = F.TSVerwaltungLeistung; });
		// Ticking the box writes "X" at once, with no save. The row is picked again before each
		// toggle.
		Auf(() => { Zeile(F.DBGridVerwaltungLeistung, 1, "Pension Ahoi"); F.CBUnterkunftAnzeigen.Checked = true; });
		Assert.Equal("X", Wert("select \"UNTERKUNFT_ANZEIGEN\" from \"VORGANG_UNTERKUNFT\" where \"UNTERKUNFT_ID_PK\"='41'"));
		Auf(() => { Zeile(F.DBGridVerwaltungLeistung, 1, "Pension Ahoi"); F.CBUnterkunftAnzeigen.Checked = false; });
		Assert.Equal("", Wert("select \"UNTERKUNFT_ANZEIGEN\" from \"VORGANG_UNTERKUNFT\" where \"UNTERKUNFT_ID_PK\"='41'"));
	}

	[Fact]
	public void MerkmalNeuSpeichern()
	{
		Anmelden();
		Auf(() =>
		{
			Ereignis(F.IMerkmale);
			Ereignis(F.IKundenmerkmaleNeu);
			F.EKundenMerkmal.Text = "Golfer";
			Ereignis(F.IKundenmerkmaleSpeichern);
		});
		Assert.Equal("1", Wert("select count(*) from \"KUNDEN_MERKMAL\" where \"KUNDEN_MERKMAL\"='Golfer'"));
	}

	[Fact]
	public void AnsprechpartnerUndProvision()
	{
		Sql("insert into \"VERANSTALTER\" (\"VERANSTALTER_ID_PK\",\"NAME1\",\"AGENTUR_NR\",\"VERANST\") values ('950','Nordland','C-1','NOR')");
		Anmelden();
		Lizenz();
		Auf(() =>
		{
			Ereignis(F.IVeranstalter);
			F.ComBSuche.Text = "NAME"; F.ESuchen.Text = "Nord"; Taste(F.ESuchen, 13);
			Ereignis(F.DBGridListeVeranstalter, "OnDblClick");
			F.PCVeranstalter.ActivePage = F.TSVeranstalterAnsprechpartner;
			Ereignis(F.INeu);
			F.ComBVeranstalterAP_Anrede.Text = "Frau";
			F.EVeranstalterAP_Name1.Text = "Berg";
			F.EVeranstalterAP_Name2.Text = "Eva";
			F.EVeranstalterAP_Abteilung.Text = "Vertrieb";
			Ereignis(F.ISpeichern);
		});
		// "Frau" is stored as Anrede ID 3.
		Assert.Equal("Vertrieb", Wert("select \"ABTEILUNG\" from \"VERANSTALTER_AP\" where \"VERANSTALTER_ID_FK\"='950' and \"ANREDE_ID_FK\"='3'"));
		Assert.Equal(1, Auf(() => F.DBGridVeranstalterAP.DataSource.DataSet.RecordCount));
		Assert.False(Auf(() => F.EVeranstalterAP_Name1.Enabled));
		// The operator itself was not written again.
		Assert.Equal("1", Wert("select count(*) from \"VERANSTALTER\" where \"NAME1\"='Nordland'"));

		// A step of the commission scale, typed in German decimals.
		Auf(() =>
		{
			F.PCVeranstalter.ActivePage = F.TSVeranstalterProvision;
			Ereignis(F.INeu);
			// The thousands dot and decimal comma are both read: "10.000,00" becomes 10000.00.
			F.EVeranstalterProvisionUmsatz.Text = "10.000,00";
			F.EVeranstalterProvisionProvision.Text = "8,5";
			Ereignis(F.ISpeichern);
		});
		Assert.Equal("10000.00|8.50", Wert("select cast(\"UMSATZ\" as varchar(20)) || '|' || cast(\"PROVISION\" as varchar(20)) from \"VERANSTALTER_PROVISION\" where \"VERANSTALTER_ID_FK\"='950'"));
		Assert.Equal(1, Auf(() => F.DBGridVeranstalterProvision.DataSource.DataSet.RecordCount));
		// New on the commission tab must not leave an empty operator row.
		Assert.Equal("0", Wert("select count(*) from \"VERANSTALTER\" where coalesce(\"NAME1\",'')=''"));

		// Deleting a contact asks first; No keeps it.
		Auf(() => F.PCVeranstalter.ActivePage = F.TSVeranstalterAnsprechpartner);
		Assert.Equal("Veranstalter Ansprechpartner wirklich löschen?", MitMessageBox(WF.DialogResult.No, () => Ereignis(F.ILoeschen)));
		Assert.Equal("1", Wert("select count(*) from \"VERANSTALTER_AP\""));
		MitMessageBox(WF.DialogResult.Yes, () => Ereignis(F.ILoeschen));
		Assert.Equal("0", Wert("select count(*) from \"VERANSTALTER_AP\""));
	}
	[Fact]
	public void VeranstalterFuerLeistungUndMarketingWaehlen()
	{
		Sql("insert into \"VERANSTALTER\" (\"VERANSTALTER_ID_PK\",\"NAME1\",\"AGENTUR_NR\",\"VERANST\") values ('960','Inselreisen','D-9','INS')");
		Anmelden();
		// From a booking's service the list opens as a picker; the double click copies the
		// operator into the service and goes back to the booking, without opening the detail tab.
		Auf(() =>
		{
			// Opened from a booking's service, the operator list hides the booking panel until a
			// row is picked.
			Ereignis(F.IVorgangsverwaltung);
			F.PCVorgangsverwaltung.ActivePage = F.TSLeistung;
			Ereignis(F.ILeistungVeranstalter);
			Assert.False(F.PVorgangsverwaltung2.Visible);
			F.ComBSuche.Text = "NAME"; F.ESuchen.Text = "Insel"; Taste(F.ESuchen, 13);
			Ereignis(F.DBGridListeVeranstalter, "OnDblClick");
		});
		Assert.Equal(new[] { "INS", "Inselreisen", "960" }, Auf(() => new[] { F.ELeistungVeranstalter1.Text, F.ELeistungVeranstalter2.Text, F.ELeistungVeranstalter_ID.Text }));
		Assert.True(Auf(() => F.PVorgangsverwaltung2.Visible && !F.PVeranstalter.Visible));

		// The same row picked for marketing lands in the marketing fields only.
		Auf(() =>
		{
			Ereignis(F.IMarketing);
			Ereignis(F.IMarketingVeranstalter);
			F.ComBSuche.Text = "NAME"; F.ESuchen.Text = "Insel"; Taste(F.ESuchen, 13);
			Ereignis(F.DBGridListeVeranstalter, "OnDblClick");
		});
		Assert.Equal(new[] { "INS", "Inselreisen", "960" }, Auf(() => new[] { F.EMarketingVeranstalter.Text, F.EMarketingVeranstalter2.Text, F.EMarketingVeranstalter_ID.Text }));
		Assert.True(Auf(() => F.PMarketing2.Visible && !F.PVeranstalter.Visible));
	}

	[Fact]
	public void VeranstalterReisetypen()
	{
		Sql("insert into \"VERANSTALTER\" (\"VERANSTALTER_ID_PK\",\"NAME1\",\"AGENTUR_NR\",\"VERANST\") values ('970','Wanderwelt','E-1','WAN')");
		Anmelden();
		// A new travel type typed in, found by its first letters, linked to the operator once
		// even when added twice, then removed again.
		Auf(() =>
		{
			Ereignis(F.IVeranstalter);
			F.ComBSuche.Text = "NAME"; F.ESuchen.Text = "Wander"; Taste(F.ESuchen, 13);
			Ereignis(F.DBGridListeVeranstalter, "OnDblClick");
			Ereignis(F.IVeranstalterReisetyp);
			F.EVeranstalterReisetyp.Text = "Trekking";
			// Add creates the travel type and clears the field. "Trek" with Enter then finds it by
			// its first letters.
			Ereignis(F.BitBtnVeranstalterReisetypAdd);
			Assert.Equal("", F.EVeranstalterReisetyp.Text);
			F.EVeranstalterReisetyp.Text = "Trek";
			Taste(F.EVeranstalterReisetyp, 13);
			Assert.Equal(1, F.DBGridVeranstalterReisetypen.DataSource.DataSet.RecordCount);
			Ereignis(F.BitBtnVeranstalterReisetypHinzufuegen);
			// Adding twice must still leave one link.
			Ereignis(F.BitBtnVeranstalterReisetypHinzufuegen);
		});
		Assert.Equal("1", Wert("select count(*) from \"VERANSTALTER_REISETYP_RELATION\" r join \"KUNDEN_REISETYP\" t on r.\"REISETYP_ID_FK\"=t.\"KUNDEN_REISETYP_ID_PK\" where r.\"VERANSTALTER_ID_FK\"='970' and t.\"NAME\"='Trekking'"));
		Assert.Equal(1, Auf(() => F.DBGridVeranstalterReisetypenzugeordnet.DataSource.DataSet.RecordCount));
		// The operator list searched by travel type finds it.
		Auf(() => { Ereignis(F.IVeranstalter); F.ComBSuche.Text = "REISETYP"; F.ESuchen.Text = "Trekking"; Taste(F.ESuchen, 13); });
		Assert.Equal("970", Auf(() => F.EVeranstalter_ID.Text));
		Auf(() => { Ereignis(F.DBGridListeVeranstalter, "OnDblClick"); Ereignis(F.IVeranstalterReisetyp); Ereignis(F.BitBtnVeranstalterReisetypEntfernen); });
		Assert.Equal("0", Wert("select count(*) from \"VERANSTALTER_REISETYP_RELATION\""));
		Assert.Equal(0, Auf(() => F.DBGridVeranstalterReisetypenzugeordnet.DataSource.DataSet.RecordCount));
	}
	[Fact]
	public void ProvisionUndBankAendernAbbrechenLoeschen()
	{
		Sql("insert into \"VERANSTALTER\" (\"VERANSTALTER_ID_PK\",\"NAME1\",\"AGENTUR_NR\",\"VERANST\") values ('980','Seenland','F-1','SEE')",
			"insert into \"VERANSTALTER_PROVISION\" (\"VERANSTALTER_ID_FK\",\"UMSATZ\",\"PROVISION\") values ('980',5000,5)",
			"insert into \"VERANSTALTER_BANKDATEN\" (\"VERANSTALTER_ID_FK\",\"BANKNAME\",\"KONTO_NR\",\"BLZ\",\"BIC\",\"IBAN\") values ('980','Seebank','11','22','SEEBIC','DE11')");
		Anmelden();
		Lizenz();
		// The step picked in the grid is the one Edit changes; Cancel keeps the stored value.
		Auf(() =>
		{
			Ereignis(F.IVeranstalter);
			F.ComBSuche.Text = "NAME"; F.ESuchen.Text = "Seen"; Taste(F.ESuchen, 13);
			Ereignis(F.DBGridListeVeranstalter, "OnDblClick");
			F.PCVeranstalter.ActivePage = F.TSVeranstalterProvision;
			// The stored 5000 shows without decimals.
			Assert.Equal("5000", F.EVeranstalterProvisionUmsatz.Text);
			Ereignis(F.IBearbeiten);
			F.EVeranstalterProvisionProvision.Text = "6,5";
			Ereignis(F.ISpeichern);
			Ereignis(F.IBearbeiten);
			F.EVeranstalterProvisionProvision.Text = "9";
			Ereignis(F.IAbbrechen);
			Assert.False(F.EVeranstalterProvisionProvision.Enabled);
			// Save after Cancel writes nothing, so 6.50 stays and 9 is lost.
			Ereignis(F.ISpeichern);
		});
		Assert.Equal("1|6.50", Wert("select count(*) || '|' || max(cast(\"PROVISION\" as varchar(20))) from \"VERANSTALTER_PROVISION\" where \"VERANSTALTER_ID_FK\"='980'"));
		// On the commission tab Delete removes the step picked in the grid once Yes is answered.
		MitMessageBox(WF.DialogResult.Yes, () => Ereignis(F.ILoeschen));
		Assert.Equal("0", Wert("select count(*) from \"VERANSTALTER_PROVISION\" where \"VERANSTALTER_ID_FK\"='980'"));
		Assert.Equal(0, Auf(() => F.DBGridVeranstalterProvision.DataSource.DataSet.RecordCount));

		// The bank row shown is edited in place, then deleted by the delete image.
		Auf(() =>
		{
			F.PCVeranstalter.ActivePage = F.TSVeranstalterDetail;
			Ereignis(F.IVeranstalterBankdaten);
			Assert.Equal("Seebank", F.EVeranstalterBankname.Text);
			Ereignis(F.IVeranstalterBankBearbeiten);
			F.EVeranstalterIBAN.Text = "DE99";
			Ereignis(F.IVeranstalterBankSpeichern);
		});
		Assert.Equal("1|DE99", Wert("select count(*) || '|' || max(\"IBAN\") from \"VERANSTALTER_BANKDATEN\" where \"VERANSTALTER_ID_FK\"='980'"));
		// The bank row is deleted without a question box.
		Auf(() => Ereignis(F.IVeranstalterBankLoeschen));
		Assert.Equal("0", Wert("select count(*) from \"VERANSTALTER_BANKDATEN\" where \"VERANSTALTER_ID_FK\"='980'"));
		Assert.Equal(0, Auf(() => F.DBGridVeranstalterBank.DataSource.DataSet.RecordCount));
	}
	[Fact]
	public void AbbrechenVerwirftAenderungen()
	{
		Sql("insert into \"VERANSTALTER\" (\"VERANSTALTER_ID_PK\",\"NAME1\",\"AGENTUR_NR\",\"VERANST\") values ('990','Fjordreisen','G-1','FJO')",
			"insert into \"VORGANG_LEISTUNGSART\" (\"NAME\") values ('Flug')");
		Anmelden();
		Lizenz();
		// Cancel locks the operator's fields, and a Save after it writes nothing.
		Auf(() =>
		{
			Ereignis(F.IVeranstalter);
			F.ComBSuche.Text = "NAME"; F.ESuchen.Text = "Fjord"; Taste(F.ESuchen, 13);
			Ereignis(F.DBGridListeVeranstalter, "OnDblClick");
			Ereignis(F.IBearbeiten);
			Assert.True(F.EVeranstalterName1.Enabled);
			F.EVeranstalterName1.Text = "Geändert";
			Ereignis(F.IAbbrechen);
			Assert.False(F.EVeranstalterName1.Enabled);
			// Cancel locks the fields, so this Save must not write "Geändert".
			Ereignis(F.ISpeichern);
		});
		Assert.Equal("Fjordreisen", Wert("select \"NAME1\" from \"VERANSTALTER\" where \"VERANSTALTER_ID_PK\"='990'"));

		// The same for a service type.
		Auf(() =>
		{
			Ereignis(F.ILeistungsart);
			F.ComBSuche.Text = "NAME"; F.ESuchen.Text = "Flug"; Taste(F.ESuchen, 13);
			// A service type needs no double click; the search hit is the row that Edit changes.
			Ereignis(F.IBearbeiten);
			Assert.True(F.ELeistungsart.Enabled);
			F.ELeistungsart.Text = "Bahn";
			Ereignis(F.IAbbrechen);
			Assert.False(F.ELeistungsart.Enabled);
			Ereignis(F.ISpeichern);
		});
		// Flug is still there once and Bahn was never written.
		Assert.Equal("1|0", Wert("select sum(iif(\"NAME\"='Flug',1,0)) || '|' || sum(iif(\"NAME\"='Bahn',1,0)) from \"VORGANG_LEISTUNGSART\""));
	}
}
