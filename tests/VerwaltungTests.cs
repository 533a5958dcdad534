using System;
using Borland.Vcl;
using Xunit;
using static Hilfen;
using static Programm;

/// <summary>Administration, marketing, the tools and sorting by column title.</summary>
public class VerwaltungTests : IClassFixture<NeueDatenbank>
{

	/// <summary>Makes the row of the grid's data set current whose column holds the text, as a click on it would.</summary>
	static void Zeile(TDBGrid grid, int spalte, string text)
	{
		// Moving the data set moves the grid's current record, so the field read in the loop is
		// always that of the record just reached. A match stays current when the method returns.
		var daten = grid.DataSource.DataSet;
		for (daten.First(); !daten.Eof; daten.Next())
			if (grid.get_Fields(spalte).Text.Trim() == text) { grid.DataSource.OnDataChange?.Invoke(grid.DataSource, null); return; }
		// Reaching this line means no row matched, and the data set is left past its last record.
		throw new Exception(text + " not in " + grid.Name);
	}

	[Fact]
	public void AnredeUndTitelAnlegenUndLoeschen()
	{
		Anmelden();
		Auf(() => Ereignis(F.IVerwaltung));
		Assert.True(Auf(() => F.PKundeVerwaltung.Visible));
		Auf(() => { Ereignis(F.IAnredeNeu); F.EKundeVerwaltungAnrede.Text = "Familie"; Ereignis(F.IAnredeSpeichern); });
		// Wert returns the scalar as text, so counts are compared as "1" and "0".
		Assert.Equal("1", Wert("select count(*) from \"KUNDEN_ANREDE\" where \"KUNDEN_ANREDE\"='Familie'"));
		Assert.True(Auf(() => F.EKundeVerwaltungAnrede.ReadOnly));

		// Meldungen is compared as a whole list, so it is emptied before each step whose messages
		// are checked.
		Meldungen.Clear();
		Auf(() => { Ereignis(F.IAnredeNeu); F.EKundeVerwaltungAnrede.Text = "Herr"; Ereignis(F.IAnredeSpeichern); });
		// "Herr" already exists in the new database, so this second entry is refused.
		Assert.Equal(new[] { "Anrede schon vorhanden!" }, Meldungen);

		// Titel: "Dr." is used by an employee, so it stays; a new one is renamed and deleted.
		Sql("update \"VERWALTUNG_MITARBEITER\" set \"TITEL_ID_FK\"='2'");
		Auf(() => { Ereignis(F.ITitelNeu); F.EKundeVerwaltungTitel.Text = "Mag."; Ereignis(F.ITitelSpeichern); });
		// The row is made current before Bearbeiten, so the rename applies to "Mag." and not to
		// whatever row was current.
		Auf(() => { Zeile(F.DBGridTitel, 1, "Mag."); Ereignis(F.ITitelBearbeiten); F.EKundeVerwaltungTitel.Text = "MBA"; Ereignis(F.ITitelSpeichern); });
		Assert.Equal("1", Wert("select count(*) from \"KUNDEN_TITEL\" where \"KUNDEN_TITEL\"='MBA'"));
		Meldungen.Clear();
		Auf(() => { Zeile(F.DBGridTitel, 1, "Dr."); Ereignis(F.ITitelLoeschen); });
		Assert.Equal(new[] { "Titel kann nicht gelöscht werde! Wird verwendet!" }, Meldungen);
		Auf(() => { Zeile(F.DBGridTitel, 1, "MBA"); Ereignis(F.ITitelLoeschen); });
		Assert.Equal("0", Wert("select count(*) from \"KUNDEN_TITEL\" where \"KUNDEN_TITEL\"='MBA'"));
	}

	[Fact]
	public void LandUndOrtAnlegenUndLoeschen()
	{
		Anmelden();
		Auf(() => { Ereignis(F.IVerwaltung); F.PCKundeVerwaltung.ActivePage = F.TSLandOrt; });
		Assert.True(Auf(() => F.DBGridLand.DataSource.DataSet.RecordCount) >= 3);
		// The text is set in lower case and then gets the key 'I'. The lookup below uses 'I', so
		// the test depends on the key press leaving 'I' in the field.
		Auf(() => { Ereignis(F.IVerwaltungLandNeu); F.EVerwaltungBZG.Text = "Italien"; F.EVerwaltungLand.Text = "i"; Taste(F.EVerwaltungLand, 'I'); Ereignis(F.IVerwaltungLandSpeichern); });
		Assert.Equal("Italien", Wert("select \"LAND_BZG\" from \"VORGANG_LAND\" where \"LAND\"='I'"));
		Meldungen.Clear();
		// Typed directly in upper case, the same code is now refused as a duplicate.
		Auf(() => { Ereignis(F.IVerwaltungLandNeu); F.EVerwaltungBZG.Text = "Italien"; F.EVerwaltungLand.Text = "I"; Ereignis(F.IVerwaltungLandSpeichern); });
		Assert.Equal(new[] { "Land schon vorhanden!" }, Meldungen);

		// This ties every branch to country key '1' so that the in-use check below has a country
		// to refuse. The change stays in the shared database for the other tests of this class.
		Sql("update \"VERWALTUNG_FILIALE\" set \"LAND\"='1'");
		Meldungen.Clear();
		// Column 2 of the country grid holds the country code.
		Auf(() => { Zeile(F.DBGridLand, 2, "D"); Ereignis(F.IVerwaltungLandLoeschen); });
		Assert.Equal(new[] { "Land kann nicht gelöscht werde! Wird verwendet!" }, Meldungen);
		Auf(() => { Zeile(F.DBGridLand, 2, "I"); Ereignis(F.IVerwaltungLandLoeschen); });
		Assert.Equal("0", Wert("select count(*) from \"VORGANG_LAND\" where \"LAND\"='I'"));

		Auf(() => { Ereignis(F.IVerwaltungOrtNeu); F.EVerwaltungPlz.Text = "80331"; F.EVerwaltungOrt.Text = "München"; Ereignis(F.IVerwaltungOrtSpeichern); });
		Assert.Equal("München", Wert("select \"ORT\" from \"VERWALTUNG_PLZ\" where \"PLZ\"='80331'"));
		Meldungen.Clear();
		Auf(() => { Ereignis(F.IVerwaltungOrtNeu); F.EVerwaltungPlz.Text = "80331"; F.EVerwaltungOrt.Text = "München"; Ereignis(F.IVerwaltungOrtSpeichern); });
		Assert.Equal(new[] { "Ort schon vorhanden!" }, Meldungen);
		Auf(() => { Zeile(F.DBGridOrt, 1, "München"); Ereignis(F.IVerwaltungOrtLoeschen); });
		Assert.Equal("0", Wert("select count(*) from \"VERWALTUNG_PLZ\" where \"PLZ\"='80331'"));
	}

	[Fact]
	public void MitarbeiterAnlegenUndBearbeiten()
	{
		Anmelden();
		Lizenz();
		Auf(() => { Ereignis(F.IMitarbeiterverwaltung); Ereignis(F.INeu); });
		Assert.True(Auf(() => F.EMitarbeiterName1.Enabled));
		// Without a branch the employee would vanish from the list, so the save stops.
		Meldungen.Clear();
		Auf(() => { F.EMitarbeiterName1.Text = "Berger"; F.EMitarbeiterName2.Text = "Eva"; Ereignis(F.ISpeichern); });
		Assert.Equal(new[] { "Filiale darf nicht Leer sein!" }, Meldungen);
		// After the refused save the form is still editable, so the missing fields are filled
		// without pressing Neu again.
		Assert.True(Auf(() => F.EMitarbeiterName1.Enabled));

		Auf(() =>
		{
			F.ComBMitarbeiterFiliale.Text = "Zentrale"; F.ComBMitarbeiterAnrede.Text = "Frau"; F.ComBMitarbeiterLand.Text = "Deutschland";
			F.EMitarbeiterGeb.Text = "12.03.1980"; F.EMitarbeiterUser.Text = "eva"; F.EMitarbeiterPW.Text = "geheim";
			F.ComBRolle.Text = "Benutzer"; F.CBMKasseFreigeben.Checked = true;
			Ereignis(F.ISpeichern);
		});
		string id = Wert("select \"MITARBEITER_ID_PK\" from \"VERWALTUNG_MITARBEITER\" where \"USER_NAME\"='eva'");
		// The birthday is built as two-digit day and month plus year, so the result does not
		// depend on the database's date format. For example, day 12, month 3 and 1980 give
		// "12.03.1980". The ticked cash box is stored as 'X'.
		Assert.Equal("Berger|Eva|1|3|1|X|12.03.1980", Wert("select \"NAME1\"||'|'||\"NAME2\"||'|'||\"FILIALE_ID_FK\"||'|'||\"ANREDE_ID_FK\"||'|'||\"LAND\"||'|'||\"KASSEN_FREIGEBEN\"||'|'||lpad(extract(day from \"GEB_DATUM\"),2,'0')||'.'||lpad(extract(month from \"GEB_DATUM\"),2,'0')||'.'||extract(year from \"GEB_DATUM\") from \"VERWALTUNG_MITARBEITER\" where \"MITARBEITER_ID_PK\"='" + id + "'"));
		// The role is kept in its own table, keyed by the employee ID.
		Assert.Equal("Benutzer", Wert("select \"ROLLE\" from \"VERWALTUNG_MITARBEITER_RECHTE\" where \"MITARBEITER_ID_FK\"='" + id + "'"));
		Assert.False(Auf(() => F.EMitarbeiterName1.Enabled));
		// The grid is reloaded after the save, so it counts every employee row, including the new
		// one.
		Assert.Equal(Wert("select count(*) from \"VERWALTUNG_MITARBEITER\""), Auf(() => F.DBGridMitarbeiter.DataSource.DataSet.RecordCount.ToString()));

		// The new employee logs in with the role saved: a "Benutzer" neither opens marketing nor
		// gets employee fields to fill.
		Assert.Empty(Anmelden("eva", "geheim"));
		Assert.Equal("Benutzer", Auf(() => F.Rolle));
		Lizenz();
		// All three steps are triggered; the asserts below check that none of them took effect for
		// this role.
		Auf(() => { Ereignis(F.IMarketing); Ereignis(F.IMitarbeiterverwaltung); Ereignis(F.INeu); });
		Assert.False(Auf(() => F.PMarketing2.Visible));
		Assert.False(Auf(() => F.EMitarbeiterName1.Enabled));

		// The administrator makes her one.
		Anmelden();
		Lizenz();
		// Column 0 of the employee grid holds the ID. The double-click loads that employee into
		// the form.
		Auf(() => { Ereignis(F.IMitarbeiterverwaltung); Zeile(F.DBGridMitarbeiter, 0, id); Ereignis(F.DBGridMitarbeiter, "OnDblClick"); });
		Assert.Equal("Benutzer", Auf(() => F.ComBRolle.Text));
		Auf(() => { Ereignis(F.IBearbeiten); F.ComBRolle.Text = "Administrator"; F.EMitarbeiterName1.Text = "Berger-Huber"; Ereignis(F.ISpeichern); });
		Assert.Equal("Berger-Huber", Wert("select \"NAME1\" from \"VERWALTUNG_MITARBEITER\" where \"MITARBEITER_ID_PK\"='" + id + "'"));
		Assert.Equal("Administrator", Wert("select \"ROLLE\" from \"VERWALTUNG_MITARBEITER_RECHTE\" where \"MITARBEITER_ID_FK\"='" + id + "'"));
		// Logging in again reads the role that was just changed.
		Assert.Empty(Anmelden("eva", "geheim"));
		Assert.Equal("Administrator", Auf(() => F.Rolle));
	}

	[Fact]
	public void FilialeAnlegenUndBearbeiten()
	{
		Anmelden();
		Lizenz();
		Auf(() => { Ereignis(F.IFiliale); Ereignis(F.INeu); });
		Meldungen.Clear();
		Auf(() => Ereignis(F.ISpeichern));
		Assert.Equal(new[] { "Name muß angegeben werden!" }, Meldungen);
		Auf(() => { F.EFilialeName1.Text = "Filiale Nord"; F.ComBFilialeLand.Text = "Deutschland"; F.EDocVorlage.Text = "/tmp/nord"; Ereignis(F.ISpeichern); });
		// No business year was entered, so the branch gets 01.01 to 31.12.
		Assert.Equal("1|/tmp/nord|01.01|31.12", Wert("select \"LAND\"||'|'||\"PFAD_VORLAGEN\"||'|'||\"GESCHAEFTSJAHR_VON\"||'|'||\"GESCHAEFTSJAHR_BIS\" from \"VERWALTUNG_FILIALE\" where \"NAME1\"='Filiale Nord'"));
		Assert.False(Auf(() => F.EFilialeName1.Enabled));
		Assert.Equal(Wert("select count(*) from \"VERWALTUNG_FILIALE\""), Auf(() => F.DBGridFiliale.DataSource.DataSet.RecordCount.ToString()));

		Auf(() => { Zeile(F.DBGridFiliale, 2, "Filiale Nord"); Ereignis(F.IBearbeiten); F.EFilialeStrasse.Text = "Hafenweg 1"; Ereignis(F.ISpeichern); });
		Assert.Equal("Hafenweg 1", Wert("select \"STRASSE\" from \"VERWALTUNG_FILIALE\" where \"NAME1\"='Filiale Nord'"));
		// The edit updated the existing row rather than adding a second "Filiale Nord".
		Assert.Equal("1", Wert("select count(*) from \"VERWALTUNG_FILIALE\" where \"NAME1\"='Filiale Nord'"));

		// The list is searched by the name it shows.
		Auf(() => { F.ComBSuche.Text = "NAME"; F.ESuchen.Text = "filiale n"; Taste(F.ESuchen, 13); });
		Assert.Equal("1|Filiale Nord", Auf(() => F.DBGridFiliale.DataSource.DataSet.RecordCount + "|" + F.DBGridFiliale.get_Fields(2).Text.Trim()));
	}

	[Fact]
	public void KontoInDenEinstellungenLoeschen()
	{
		// Account 1000 gets a statement row booked to it, and 4671 gets none. This is what
		// separates the two outcomes below.
		Sql("insert into \"BANK_KONTENRAHMEN\" (\"KONTO_NR\",\"NAME\",\"MWST_PRO\",\"ART\") values ('4671','Reisekosten Fahrer',0,'Ausgaben')",
			"insert into \"BANK_AUSZUG\" (\"AUSZUG_ID_PK\",\"BANK_ID_FK\",\"KONTENRAHMEN_ID_FK\",\"TEXT\") values (971,'1','1000','Kasse gezählt')");
		Anmelden();
		Auf(() => { Ereignis(F.IVerwaltung); F.PCKundeVerwaltung.ActivePage = F.TSVerwaltungKontenrahmen; });
		Assert.True(Auf(() => F.BtKontoLoeschen.Showing));
		Auf(() => Zeile(F.DBGridVerwaltungKontenrahmen, 1, "4671"));
		// MitMessageBox answers the confirmation with Yes and returns the text it showed.
		Assert.Equal("Konto wirklich löschen?", MitMessageBox(System.Windows.Forms.DialogResult.Yes, () => Ereignis(F.BtKontoLoeschen)));
		// Both accounts are counted in one query. "0|1" means 4671 is gone and 1000 is kept.
		Assert.Equal("0|1", Wert("select sum(iif(\"KONTO_NR\"='4671',1,0))||'|'||sum(iif(\"KONTO_NR\"='1000',1,0)) from \"BANK_KONTENRAHMEN\""));

		// An account that was posted on stays.
		Meldungen.Clear();
		Auf(() => Zeile(F.DBGridVerwaltungKontenrahmen, 1, "1000"));
		MitMessageBox(System.Windows.Forms.DialogResult.Yes, () => Ereignis(F.BtKontoLoeschen));
		// The message has two lines, joined by a carriage return.
		Assert.Equal(new[] { "Konto kann nicht gelöscht werden!\rKonto wurde schon verbucht!" }, Meldungen);
		Assert.Equal("1", Wert("select count(*) from \"BANK_KONTENRAHMEN\" where \"KONTO_NR\"='1000'"));
	}

	[Fact]
	public void ParameterBearbeiten()
	{
		Anmelden();
		Auf(() => { Ereignis(F.IParameter); Meldungen.Clear(); });
		// Without a licence nothing opens; then only numbers are taken as number ranges.
		Assert.StartsWith("Ihre Lizenz ist abgelaufen!", MitMessageBox(System.Windows.Forms.DialogResult.OK, () => Ereignis(F.IBearbeiten)));
		Assert.False(Auf(() => F.EKundenNR.Enabled));
		Lizenz();
		// OnExit is raised by hand, since no focus change happens here; leaving the field is what
		// checks the value.
		Auf(() => { Ereignis(F.IBearbeiten); F.EKundenNR.Text = "1A"; Ereignis(F.EKundenNR, "OnExit"); });
		Assert.Equal(new[] { "Sie müssen einen gültigen Wert eingeben! z.B. 0001" }, Meldungen);
		// The business year may cross the turn of the year: 01.04 to 31.03.
		Auf(() => { F.EKundenNR.Text = "005000"; F.EParameterGesJahrVon.Text = "01.04"; F.EParameterGesJahrBis.Text = "31.03"; Ereignis(F.ISpeichern); });
		Assert.Equal("005000|01.04|31.03", Wert("select \"KD_SCHLUESSEL\"||'|'||\"GESCHAEFTSJAHR_VON\"||'|'||\"GESCHAEFTSJAHR_BIS\" from \"VERWALTUNG_PARAMETER\" where \"PARAMETER_ID_PK\"=1"));
		Assert.False(Auf(() => F.EKundenNR.Enabled));
		// The key is kept as text, so the leading zeros of "005000" survive the save and the
		// reload.
		Assert.Equal("005000", Auf(() => F.EKundenNR.Text));
	}

	[Fact]
	public void MarketingAbfrageMitAktion()
	{
		// The destination key is '7'. The report below names the key, not the code "MAL".
		Sql("insert into \"VORGANG_REISEZIEL\" (\"VORGANG_REISEZIEL_ID_PK\",\"CODE\",\"REISEZIEL\") values ('7','MAL','Mallorca')");
		Anmelden();
		Auf(() => Ereignis(F.IMarketing));
		Assert.True(Auf(() => F.PMarketing2.Visible));
		Assert.True(Auf(() => F.ComBMarketingStatus.Items.Count) > 0);

		Meldungen.Clear();
		Auf(() => { F.EMarketingReiseziel1.Text = "XYZ"; Ereignis(F.EMarketingReiseziel1, "OnExit"); });
		Assert.Equal(new[] { "Reiseziel nicht vorhanden!" }, Meldungen);
		Auf(() => { F.EMarketingReiseziel1.Text = "MAL"; Ereignis(F.EMarketingReiseziel1, "OnExit"); F.EMarketingPlzVon.Text = "80"; });
		Assert.Equal("Mallorca", Auf(() => F.EMarketingReiseziel2.Text));

		// The campaign form is answered as a user would: a new name typed, then OK.
		var aktion = Marketingaktion.Units.Marketingaktion.FMarketingaktion;
		// Only the "Marketingaktion" form is answered here; every other dialog still goes to the
		// responder that was set before.
		var vorher = Borland.Vcl.Units.Dialogs.Responder;
		Borland.Vcl.Units.Dialogs.Responder = text =>
		{
			if (text != "Marketingaktion") return vorher(text);
			aktion.CBMarketingaktion.Text = "Sommer 2025";
			Ereignis(aktion.BtMarketingaktion);
			return 1;
		};
		// The old responder is put back in finally, so later steps get it even if the run throws.
		try { Auf(() => Ereignis(F.IMarketingAusfuehren)); }
		finally { Borland.Vcl.Units.Dialogs.Responder = vorher; }
		Assert.Equal("1", Wert("select count(*) from \"MARKETING_KUNDE_AKTION_RELATION\" where \"BEZEICHNUNG\"='Sommer 2025'"));
		string bericht = Auf(() => Reportformular.Units.Reportformular.Form1.ImpCrystalReportViewer1.CrystalReportViewer.Text);
		Assert.Contains("Kundenmarketing", bericht);
		Assert.Contains("Reiseziel = 7", bericht);
		Assert.Contains("PLZ = 80", bericht);
		// After the run the in-progress label is empty and the campaign form is closed.
		Assert.Equal("", Auf(() => F.LMarketingInBearbeitung.Caption));
		Assert.False(Auf(() => aktion.Visible));
	}

	[Fact]
	public void MarketingKundentypUndReisetypWaehlen()
	{
		Sql("insert into \"KUNDEN_MERKMAL\" (\"KUNDEN_MERKMAL_ID_PK\",\"KUNDEN_MERKMAL\") values ('M9','Taucher')",
			"insert into \"KUNDEN_REISETYP\" (\"KUNDEN_REISETYP_ID_PK\",\"NAME\") values ('R9','Kreuzfahrt')");
		Anmelden();
		Auf(() => Ereignis(F.IMarketing));
		Assert.True(Auf(() => F.IMarketingKundentyp.Showing && F.IMarketingReisetyp.Showing));
		Auf(() => { Ereignis(F.IMarketingKundentyp); Zeile(F.DBGridMarketingKundentyp, 1, "Taucher"); Ereignis(F.IMarketingKundentypHinzufuegen); });
		Assert.True(Auf(() => F.DBGridMarketingKundentyp.Showing));
		Auf(() => { Ereignis(F.IMarketingReisetyp); Zeile(F.DBGridMarketingReisetypen, 1, "Kreuzfahrt"); Ereignis(F.IMarketingReisetypHinzufuegen); });
		// The list boxes take the keys M9 and R9, not the names picked. Index 0 expects both lists
		// to have started empty.
		Assert.Equal("M9|R9", Auf(() => F.LBMarketingKundentypen.Items.get_Strings(0) + "|" + F.LBMarketingReisetypen.Items.get_Strings(0)));
	}

	[Fact]
	public void SpalteSortiertBeimKlickAufDenTitel()
	{
		// "Alpha" is expected to sort before every other branch name, so an ascending sort puts it
		// first.
		Sql("insert into \"VERWALTUNG_FILIALE\" (\"NAME1\",\"LAND\") values ('Alpha','1')");
		Anmelden();
		// The branch list is read when its page first comes on screen, and this program has shown it before.
		Auf(() => { Ereignis(F.IFiliale); Ereignis(F.TSFiliale, "OnShow"); });
		// Each call goes back to the first record and reads the name column, so it reflects the
		// current sort.
		System.Func<string> erste = () => Auf(() => { F.DBGridFiliale.DataSource.DataSet.First(); return F.DBGridFiliale.get_Fields(2).Text.Trim(); });
		Auf(() => Spaltenkopf(F.DBGridFiliale, 2));
		Assert.Equal("Alpha", erste());
		Auf(() => Spaltenkopf(F.DBGridFiliale, 2));
		// A second click on the same title reverses the order, taking "Alpha" off the top.
		Assert.NotEqual("Alpha", erste());
	}

	/// <summary>A click on the title of grid column i.</summary>
	static void Spaltenkopf(TDBGrid grid, int i)
	{
		// The grid's control is a DataGridView. Its header click handler is protected, so it is
		// reached by reflection. Row index -1 marks the header row.
		var g = (System.Windows.Forms.DataGridView)grid.Control;
		typeof(System.Windows.Forms.DataGridView).GetMethod("OnColumnHeaderMouseClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
			.Invoke(g, new object[] { new System.Windows.Forms.DataGridViewCellMouseEventArgs(i, -1, 0, 0, new System.Windows.Forms.MouseEventArgs(System.Windows.Forms.MouseButtons.Left, 1, 0, 0, 0)) });
	}

	/// <summary>
	/// These calls redirect process descriptor 1. That catches output written natively, which
	/// Console.SetOut would not reach.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("libc")] static extern int dup(int fd);
	[System.Runtime.InteropServices.DllImport("libc")] static extern int dup2(int fd, int ziel);
	[System.Runtime.InteropServices.DllImport("libc")] static extern int close(int fd);
	[System.Runtime.InteropServices.DllImport("libc")] static extern int open(string pfad, int flags, int modus);

	/// <summary>What the native stand-in printed (its ShellExecute lines) while the step ran.</summary>
	static string Ausgabe(Action schritt)
	{
		string datei = System.IO.Path.GetTempFileName();
		// dup(1) keeps the real standard output so it can be restored. The file already exists,
		// created by GetTempFileName.
		int alt = dup(1), neu = open(datei, 1 | 512, 0);
		dup2(neu, 1);
		// After dup2, descriptor 1 holds the file open, so the extra descriptor can go.
		close(neu);
		try { Auf(schritt); }
		finally { dup2(alt, 1); close(alt); }
		return System.IO.File.ReadAllText(datei);
	}

	[Fact]
	public void WerkzeugeRufenAndereProgrammeAuf()
	{
		Anmelden();
		Meldungen.Clear();
		// Each of these steps is expected to print one ShellExecute line; they share one capture.
		string aufrufe = Ausgabe(() =>
		{
			Ereignis(F.Fernwartung1);
			Ereignis(F.Image1);
			Ereignis(F.Label313);
			Ereignis(F.LEmailRenmero);
			Ereignis(F.Programminfo1);
			Ereignis(F.Image2);
		});
		Assert.Contains("ShellExecute open fastviewer.exe", aufrufe);
		Assert.Contains("ShellExecute open IEXPLORE.EXE www.booking-desk.example", aufrufe);
		Assert.Contains("ShellExecute open IEXPLORE.EXE www.travel-vendor.example", aufrufe);
		Assert.Contains("ShellExecute open mailto:info@booking-desk.example?subject=", aufrufe);
		// No info file on the server: the program info does nothing.
		Assert.DoesNotContain("SolnoRia-Info", aufrufe);
		Assert.Empty(Meldungen);

		// The screenshot is saved in the template folder of the user's branch (/tmp), then opened;
		// cancelled in the dialog, nothing is written.
		System.IO.File.Delete("/tmp/Screenshot.bmp");
		// Antwort 2 makes the save dialog cancel. It is set back to 1 in finally, so later dialogs
		// are answered as before.
		Antwort = 2;
		try { Auf(() => Ereignis(F.Screenshot1)); } finally { Antwort = 1; }
		Assert.False(System.IO.File.Exists("/tmp/Screenshot.bmp"));
		aufrufe = Ausgabe(() => Ereignis(F.Screenshorspeichernundffnen1));
		Assert.True(System.IO.File.Exists("/tmp/Screenshot.bmp"));
		Assert.Contains("ShellExecute open /tmp/Screenshot.bmp", aufrufe);
		// The dialog is logged with the file name it proposes.
		Assert.Contains("TSaveDialog: Screenshot.bmp", Meldungen);
	}
}
