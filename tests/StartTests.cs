using System.Text.RegularExpressions;
using Xunit;
using static Hilfen;
using static Programm;
using WF = System.Windows.Forms;

/// <summary>Start, log in and out, the start screen, each area of the side menu.</summary>
public class StartTests
{
	[Fact]
	public void AnmeldenMitFalschemUndRichtigemPasswort()
	{
		// The login form is showing before anyone logs in, and F stays hidden through both failed
		// attempts below.
		Assert.True(Auf(() => Anmeldung.Units.Anmeldung.FStartformular.Visible));
		// An empty password gets its own message, separate from the one for a wrong user name or
		// password pair.
		Assert.Equal(new[] { "Bitte Benutzername und Passwort eingeben!" }, Anmelden("admin", ""));
		Assert.Equal(new[] { "Benutzername oder Passwort ist falsch!" }, Anmelden("admin", "falsch"));
		Assert.False(Auf(() => F.Visible));

		// Anmelden() without arguments logs in with no messages. The asserts after it describe the
		// state every other test starts from.
		Assert.Empty(Anmelden());
		Assert.True(Auf(() => F.Visible));
		Assert.False(Auf(() => Anmeldung.Units.Anmeldung.FStartformular.Visible));
		Assert.Equal("Administrator", Auf(() => F.Rolle));
		Assert.Equal("NO", Auf(() => F.G_Berechtigung));
		Assert.True(Auf(() => F.PStartpanel.Visible));
	}

	[Fact]
	public void AbmeldenNachRueckfrage()
	{
		Anmelden();
		Assert.Equal("Benutzer admin abmelden?", MitMessageBox(WF.DialogResult.No, () => Ereignis(F.Abmelden1)));
		Assert.True(Auf(() => F.Visible));

		// The sub menu is unfolded before logging out so that the asserts below can show logout
		// folds it again. After logout IMerkmale is hidden, PBarVK is back at Top 39 and the
		// password field is empty.
		Auf(() => Ereignis(F.IVorgangsverwaltungUntermenue));
		MitMessageBox(WF.DialogResult.Yes, () => Ereignis(F.Abmelden1));
		Assert.False(Auf(() => F.Visible));
		Assert.True(Auf(() => Anmeldung.Units.Anmeldung.FStartformular.Visible));
		Assert.Equal("", Auf(() => Anmeldung.Units.Anmeldung.FStartformular.EPasswort.Text));
		Assert.False(Auf(() => F.IMerkmale.Visible));
		Assert.Equal(39, Auf(() => F.PBarVK.Top));
	}

	[Fact]
	public void StartseiteZeigtAufloesung()
	{
		Anmelden();
		// Another area is opened first, so the start panel showing again is the work of Info1.
		Auf(() => Ereignis(F.IKundenverwaltung));
		Auf(() => Ereignis(F.Info1));
		Assert.True(Auf(() => F.PStartpanel.Visible));
		Assert.False(Auf(() => F.PKunden.Visible));
		// Only digits, one space, "x", one space, then digits, such as "1920 x 1080".
		Assert.Matches(new Regex(@"^\d+ x \d+$"), Auf(() => F.LAufloesung.Caption));
	}

	[Fact]
	public void SeitenmenueOeffnetJedenBereich()
	{
		Anmelden();
		int barVK = Auf(() => F.PBarVK.Top);
		Auf(() => Ereignis(F.IVorgangsverwaltungUntermenue));
		Assert.True(Auf(() => F.IGebuehrenordnung.Visible));
		// The Vorgangsverwaltung group pushes PBarVK down by 5 rows of 26 pixels, 130 in all.
		// Folding it again must restore the exact Top.
		Assert.Equal(barVK + 5 * 26, Auf(() => F.PBarVK.Top));
		Auf(() => Ereignis(F.IVorgangsverwaltungUntermenue));
		Assert.False(Auf(() => F.IGebuehrenordnung.Visible));
		Assert.Equal(barVK, Auf(() => F.PBarVK.Top));

		// All four groups are unfolded first, because the loop asserts that each image is visible
		// before clicking it.
		Auf(() => { Ereignis(F.IVorgangsverwaltungUntermenue); Ereignis(F.IBuchhaltungUntermenue); Ereignis(F.IStatistikUntermenue); Ereignis(F.IGrundeinstellungen); });
		// Image and panel field names of TFHauptformular, read by reflection. GetField returns
		// null for a renamed field, so the lookup then fails with a NullReferenceException instead
		// of a named assert.
		var bereiche = new (string Bild, string Panel)[]
		{
			("IVorgangsverwaltung", "PVorgangsverwaltung2"), ("IMerkmale", "PMerkmaleReisetypen"), ("IVeranstalter", "PVeranstalter"),
			("ILeistungsart", "PLeistungsartReiseziele"), ("IUnterkuenfte", "PUnterkuenfte"), ("IGebuehrenordnung", "PGebuehrenordnung"),
			("IBarVK", "PBarverkauf"), ("IKundenverwaltung", "PKunden"), ("ITermine", "PTermine"),
			("IBuchhaltung", "PBuchhaltungBuchhaltung"), ("IKontenrahmen", "PKontenrahmen"), ("IAuswertung", "PBuchhaltungAuswertungen"),
			("IControlling", "PControlling"), ("IKostenrahmen", "PKostenrahmen"), ("IStatistik", "PStatistikAuswertungen"),
			("IMarketing", "PMarketing2"), ("IMitarbeiterverwaltung", "PMitarbeiterverwaltung"), ("IFiliale", "PFiliale"),
			("IParameter", "PParameter"), ("IVerwaltung", "PKundeVerwaltung"),
		};
		foreach (var (bild, panel) in bereiche)
		{
			// Cleared per area, so a message is blamed on the image clicked just before it.
			Meldungen.Clear();
			Auf(() =>
			{
				var image = (Borland.Vcl.TImage)typeof(Hauptformular.TFHauptformular).GetField(bild).GetValue(F);
				Assert.True(image.Visible, bild);
				Ereignis(image);
			});
			Assert.True(Auf(() => ((Borland.Vcl.TPanel)typeof(Hauptformular.TFHauptformular).GetField(panel).GetValue(F)).Visible), bild + " opens " + panel);
			Assert.True(Meldungen.Count == 0, bild + ": " + string.Join("|", Meldungen));
		}
	}
}
