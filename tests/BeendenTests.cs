using Xunit;
using static Hilfen;
using static Programm;
using WF = System.Windows.Forms;

/// <summary>
/// Quitting asks first, then closes the main form and with it the login form, the
/// application's main form, whose closing ends Run and so the program.
/// </summary>
[Collection("Zuletzt Beenden")]
public class BeendenTests
{
	[Fact]
	public void BeendenNachRueckfrage()
	{
		Anmelden();
		Assert.Equal("Programm ohne Namen beenden?", MitMessageBox(WF.DialogResult.No, () => Ereignis(F.IBeenden)));
		Assert.True(Auf(() => F.Visible));

		// The main menu's Datei -> Beenden asks the same.
		Assert.Equal("Programm ohne Namen beenden?", MitMessageBox(WF.DialogResult.Yes, () => Ereignis(F.Beenden1)));
		Assert.False(Auf(() => F.Visible));
		Assert.True(Auf(() => Anmeldung.Units.Anmeldung.FStartformular.Form.IsDisposed));
	}
}
