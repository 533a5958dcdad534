using Xunit;
using static Hilfen;
using static Programm;

/// <summary>A test class that writes starts on a database made anew from db/schema.sql.</summary>
public class NeueDatenbank
{
	public NeueDatenbank() { DatenbankNeu(); }
}

/// <summary>The shared search box acts on the list that is open.</summary>
public class SuchTests : IClassFixture<NeueDatenbank>
{
	[Fact]
	public void KundenNachNameSuchen()
	{
		Sql("insert into \"KUNDE\" (\"KD_ID_PK\",\"ANREDE\",\"TITEL\",\"NAME1\",\"NAME2\",\"LAND\") values ('000001','1','1','Müller','Anna','1')",
			"insert into \"KUNDE\" (\"KD_ID_PK\",\"ANREDE\",\"TITEL\",\"NAME1\",\"NAME2\",\"LAND\") values ('000002','1','1','Schmidt','Karl','1')");
		Anmelden();
		Auf(() => Ereignis(F.IKundenverwaltung));
		Assert.Equal(2, Auf(() => F.DBGrid1.DataSource.DataSet.RecordCount));

		Auf(() => { F.ComBSuche.Text = ""; F.ESuchen.Text = "mü"; Meldungen.Clear(); Taste(F.ESuchen, 13); });
		Assert.Equal(new[] { "Spalte auswählen!" }, Meldungen);

		Auf(() => { F.ComBSuche.Text = "NAME, VORNAME"; Taste(F.ESuchen, 13); });
		Assert.Equal(1, Auf(() => F.DBGrid1.DataSource.DataSet.RecordCount));
		Assert.Equal("Müller", Auf(() => F.DBGrid1.get_Fields(4).Text));
	}
}
