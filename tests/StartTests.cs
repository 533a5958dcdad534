using Xunit;
using static Programm;

/// <summary>Job A1: the program starts on its login form; a wrong password is refused, the administrator gets in.</summary>
public class StartTests
{
	[Fact]
	public void AnmeldenMitFalschemUndRichtigemPasswort()
	{
		Assert.True(Auf(() => Anmeldung.Units.Anmeldung.FStartformular.Visible));
		Assert.Equal(new[] { "Benutzername oder Passwort ist falsch!" }, Anmelden("admin", "falsch"));
		Assert.False(Auf(() => F.Visible));

		Assert.Empty(Anmelden());
		Assert.True(Auf(() => F.Visible));
		Assert.False(Auf(() => Anmeldung.Units.Anmeldung.FStartformular.Visible));
		Assert.Equal("Administrator", Auf(() => F.Rolle));
		Assert.Equal("NO", Auf(() => F.G_Berechtigung));
		Assert.True(Auf(() => F.PStartpanel.Visible));
	}
}
