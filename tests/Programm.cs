using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Threading;
using Borland.Vcl;
using Borland.Vcl.Units;
using Hauptformular;
using Xunit;
using Xunit.Abstractions;
using WF = System.Windows.Forms;

// One program for all tests, and Windows Forms wants one thread: nothing runs in parallel.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
[assembly: TestCollectionOrderer("Reihenfolge", "Tests")]

/// <summary>Collections named "Zuletzt …" end the program or every window, so they run last.</summary>
public class Reihenfolge : ITestCollectionOrderer
{
	public IEnumerable<ITestCollection> OrderTestCollections(IEnumerable<ITestCollection> sammlungen)
	{
		return sammlungen.OrderBy(s => s.DisplayName.StartsWith("Zuletzt") ? 1 : 0).ThenBy(s => s.DisplayName);
	}
}

/// <summary>
/// Starts the back office once, through its own Main, on a thread of its own that then carries out
/// every step of the tests. Run returns at once instead of entering the message loop, and every
/// ShowMessage/ShowModal is recorded in Meldungen and answered with Antwort.
/// </summary>
public static class Programm
{
	static readonly BlockingCollection<Action> Auftraege = new BlockingCollection<Action>();
	static Exception Startfehler;
	public static readonly List<string> Meldungen = new List<string>();
	public static int Antwort = 1;

	static Programm()
	{
		var thread = new Thread(() =>
		{
			try
			{
				TApplication.MessageLoop = false;
				Dialogs.Responder = text => { Meldungen.Add(text); return Antwort; };
				global::SolnoRia.Units.SolnoRia.Main();
			}
			catch (Exception e) { Startfehler = e; }
			foreach (var auftrag in Auftraege.GetConsumingEnumerable()) auftrag();
		}) { IsBackground = true };
		thread.SetApartmentState(ApartmentState.STA);
		thread.Start();
	}

	/// <summary>Runs a step on the program's thread and lets the window catch up.</summary>
	public static void Auf(Action schritt)
	{
		Exception fehler = null;
		var fertig = new ManualResetEventSlim();
		Auftraege.Add(() =>
		{
			try { if (Startfehler != null) throw new Exception("Start failed", Startfehler); schritt(); WF.Application.DoEvents(); }
			catch (Exception e) { fehler = e; }
			finally { fertig.Set(); }
		});
		fertig.Wait();
		if (fehler != null) ExceptionDispatchInfo.Capture(fehler).Throw();
	}

	public static T Auf<T>(Func<T> schritt) { T wert = default(T); Auf(() => { wert = schritt(); }); return wert; }

	public static TFHauptformular F => Hauptformular.Units.Hauptformular.FHauptformular;

	/// <summary>Fires the event the form file bound to the component, as a click or key would.</summary>
	public static void Ereignis(object komponente, string ereignis = "OnClick")
	{
		var handler = (Delegate)komponente.GetType().GetField(ereignis).GetValue(komponente);
		Assert.True(handler != null, ereignis + " is not bound");
		handler.DynamicInvoke(komponente);
	}

	/// <summary>Logs in through the login form and returns the messages it gave.</summary>
	public static List<string> Anmelden(string benutzer = "admin", string passwort = "admin")
	{
		return Auf(() =>
		{
			Meldungen.Clear();
			var login = Anmeldung.Units.Anmeldung.FStartformular;
			if (!login.Visible) login.Show();
			login.EBenutzer.Text = benutzer;
			login.EPasswort.Text = passwort;
			Ereignis(login.BtAnmelden);
			return new List<string>(Meldungen);
		});
	}

	/// <summary>Creates the database anew from db/schema.sql, for a test class that writes.</summary>
	public static void DatenbankNeu()
	{
		Auf(() => Datenmodul.Units.Datenmodul.DataModule1.ADOConn.Free());
		string skript = Path.Combine(Projekt, "db", "setup.sh");
		var p = Process.Start(new ProcessStartInfo("bash", "\"" + skript + "\"") { UseShellExecute = false, RedirectStandardOutput = true });
		p.StandardOutput.ReadToEnd();
		p.WaitForExit();
		Assert.Equal(0, p.ExitCode);
	}

	static string Projekt
	{
		get
		{
			var dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
			while (!File.Exists(Path.Combine(dir.FullName, "SolnoRia.csproj"))) dir = dir.Parent;
			return dir.FullName;
		}
	}
}

/// <summary>Test data and message boxes that the program opens through Windows Forms directly.</summary>
public static class Hilfen
{
	/// <summary>Licence values that pass the checks of New and Edit, set by the test only.</summary>
	public static void Lizenz()
	{
		Programm.Auf(() => { Programm.F.G_Berechtigung = "JA"; Programm.F.LZDatum = DateTime.Today.AddYears(1); Programm.F.GJahr = DateTime.Today.AddYears(1); });
	}

	/// <summary>Runs statements on a connection of the test's own, as test data.</summary>
	public static void Sql(params string[] anweisungen)
	{
		string verbindung = Programm.Auf(() => Datenmodul.Units.Datenmodul.DataModule1.ADOConn.ConnectionString);
		using (var conn = new FirebirdSql.Data.FirebirdClient.FbConnection(verbindung))
		{
			conn.Open();
			foreach (string anweisung in anweisungen)
				using (var cmd = new FirebirdSql.Data.FirebirdClient.FbCommand(anweisung, conn)) cmd.ExecuteNonQuery();
		}
	}

	/// <summary>Picks the grid's row whose column holds the value, as a click on it would.</summary>
	public static void Zeile(Borland.Vcl.TDBGrid grid, int spalte, string wert)
	{
		var daten = grid.DataSource.DataSet;
		for (daten.First(); !daten.Eof && grid.get_Fields(spalte).Text != wert; daten.Next()) { }
		Assert.Equal(wert, grid.get_Fields(spalte).Text);
	}

	/// <summary>One value of the database, read on a connection of the test's own, as trimmed text.</summary>
	public static string Wert(string abfrage)
	{
		string verbindung = Programm.Auf(() => Datenmodul.Units.Datenmodul.DataModule1.ADOConn.ConnectionString);
		using (var conn = new FirebirdSql.Data.FirebirdClient.FbConnection(verbindung))
		{
			conn.Open();
			using (var cmd = new FirebirdSql.Data.FirebirdClient.FbCommand(abfrage, conn))
				return Convert.ToString(cmd.ExecuteScalar(), System.Globalization.CultureInfo.InvariantCulture)?.Trim() ?? "";
		}
	}

	/// <summary>Fires a key event as a key released in the control.</summary>
	public static void Taste(object komponente, ushort taste, string ereignis = "OnKeyUp")
	{
		var handler = (Delegate)komponente.GetType().GetField(ereignis).GetValue(komponente);
		Assert.True(handler != null, ereignis + " is not bound");
		handler.DynamicInvoke(komponente, taste, TShiftState.None);
	}

	/// <summary>
	/// Runs a step on the program's thread while a timer answers the message box it opens
	/// (System.Windows.Forms.MessageBox, which no responder reaches); returns the box's text.
	/// </summary>
	public static string MitMessageBox(WF.DialogResult antwort, Action schritt)
	{
		return Programm.Auf(() =>
		{
			string text = null;
			var timer = new WF.Timer { Interval = 50 };
			timer.Tick += (s, e) =>
			{
				foreach (WF.Form box in WF.Application.OpenForms)
					if (box.Modal)
					{
						text = (string)box.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)?.GetValue(box);
						box.DialogResult = antwort;
						break;
					}
			};
			timer.Start();
			try { schritt(); }
			finally { timer.Dispose(); }
			return text;
		});
	}
}
