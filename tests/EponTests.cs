using System;
using System.ComponentModel;
using System.Globalization;
using System.Collections.Generic;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using System.Threading;
using System.Windows.Forms;
using EPON;
using Xunit;

// The power-meter tool closes itself through Application.Exit, which closes every open form of
// the process, and the Help test changes the working directory: so these run alone.
[CollectionDefinition("Zuletzt Epon", DisableParallelization = true)]
public class EponCollection { }

[Collection("Zuletzt Epon")]
public class EponTests
{
    const BindingFlags Own = BindingFlags.NonPublic | BindingFlags.Instance;

    static T Get<T>(SOLNORIA form, string field) => (T)typeof(SOLNORIA).GetField(field, Own).GetValue(form);

    // Each test gets a fresh thread of its own, so that the quit message Application.Exit leaves
    // behind reaches no later test; en-US makes the window start in English.
    static void OnOwnThread(Action<SOLNORIA> body)
    {
        Exception failure = null;
        var thread = new Thread(() =>
        {
            try
            {
                Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
                var form = new SOLNORIA();
                form.Show();
                Application.DoEvents();
                body(form);
                if (!form.IsDisposed)
                    form.Dispose();
            }
            catch (Exception ex) { failure = ex; }
        });
        thread.SetApartmentState(ApartmentState.STA);
        thread.Start();
        thread.Join();
        if (failure != null)
            ExceptionDispatchInfo.Capture(failure).Throw();
    }

    // The form opens its message boxes and its save dialog itself; a timer on the same thread
    // ticks inside their modal loop and hands each dialog to answer.
    static void Answering(Action<Form> answer, Action click)
    {
        var timer = new System.Windows.Forms.Timer { Interval = 100 };
        timer.Tick += (s, e) =>
        {
            foreach (var dialog in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                answer(dialog);
        };
        timer.Start();
        try { click(); }
        finally { timer.Dispose(); }
    }

    // Caption and text of the message box the click shows; Mono's box keeps its text in msgbox_text.
    static string MessageOf(Action click)
    {
        string seen = null;
        Answering(box =>
        {
            seen = box.Text + ": " + box.GetType().GetField("msgbox_text", Own).GetValue(box);
            box.Close();
        }, click);
        return seen;
    }

    [Fact]
    public void EponWindowOpensLaidOut()
    {
        OnOwnThread(form =>
        {
            Assert.Equal("SOLNORIA OPM", form.Text);
            Assert.Equal("Data Collection", Get<Button>(form, "BN_Collect").Text);
            Assert.True(Get<Button>(form, "BN_Collect").Enabled);
            Assert.False(Get<Button>(form, "BN_SaveAs").Enabled);
            Assert.Equal(new[] { "No.", "1310nm", "1490nm", "1550nm" },
                Get<DataGridView>(form, "DataGrid").Columns.Cast<DataGridViewColumn>().Select(c => c.HeaderText));
            // No device list here, so no meter port is offered.
            Assert.Empty(Get<ToolStripComboBox>(form, "cb_port").Items);
            var grid = Get<DataGridView>(form, "DataGrid").Bounds;
            var collect = Get<Button>(form, "BN_Collect").Bounds;
            Assert.True(grid.Bottom <= collect.Top && collect.Bottom <= form.ClientSize.Height);
        });
    }

    [Fact]
    public void EponLanguageSwitch()
    {
        OnOwnThread(form =>
        {
            Get<ToolStripMenuItem>(form, "Menu_LC_CN").PerformClick();
            Assert.Equal("数据采集", Get<Button>(form, "BN_Collect").Text);
            Assert.Equal("另存为", Get<Button>(form, "BN_SaveAs").Text);
            Assert.Equal("帮助", Get<ToolStripMenuItem>(form, "MN_Help").Text);
            Assert.Equal("序号", Get<DataGridViewColumn>(form, "ColumnNo").HeaderText);

            Get<ToolStripMenuItem>(form, "Menu_LC_EN").PerformClick();
            Assert.Equal("Data Collection", Get<Button>(form, "BN_Collect").Text);
            Assert.Equal("Save as file path:", Get<Label>(form, "label1").Text);
            Assert.Equal("About", Get<ToolStripMenuItem>(form, "MN_Hp_About").Text);
        });
    }

    [Fact]
    public void EponAbout()
    {
        OnOwnThread(form =>
        {
            var about = Get<ToolStripMenuItem>(form, "MN_Hp_About");
            Assert.Equal("About: Version V1.0.15\n\nCopyright 2018", MessageOf(about.PerformClick));
            Get<ToolStripMenuItem>(form, "Menu_LC_CN").PerformClick();
            Assert.Equal("关于: 版本号 V1.0.15\n\n版权所有 2018", MessageOf(about.PerformClick));
        });
    }

    // The help file is handed to the desktop (Process.Start with shell execute). Mono 6.8 only
    // runs executables that way and never reaches an opener such as xdg-open, so the start fails:
    // with "access denied" when the file is there, "not found" when it is not.
    [Fact]
    public void EponHelpStartsTheHelpFileOfTheWorkingDirectory()
    {
        OnOwnThread(form =>
        {
            var help = Get<ToolStripMenuItem>(form, "MN_Hp_Help");
            string dir = Path.Combine(Path.GetTempPath(), "epon-help-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string cwd = Directory.GetCurrentDirectory();
            Directory.SetCurrentDirectory(dir);
            try
            {
                Assert.Equal(2, Assert.Throws<Win32Exception>(help.PerformClick).NativeErrorCode);
                File.WriteAllText(Path.Combine(dir, "SOLNORIA HELP.CHM"), "help");
                Assert.Equal(5, Assert.Throws<Win32Exception>(help.PerformClick).NativeErrorCode);
            }
            finally
            {
                Directory.SetCurrentDirectory(cwd);
                Directory.Delete(dir, true);
            }
        });
    }

    // Collection looks for the meter's port in Windows' device list (WMI); there is none here, so
    // the code takes its own way out: it warns and closes the tool.
    [Fact]
    public void EponCollectWithoutMeterWarnsAndCloses()
    {
        OnOwnThread(form =>
        {
            Assert.Equal("Warning: No serial port detected!",
                MessageOf(Get<Button>(form, "BN_Collect").PerformClick));
            Assert.True(form.IsDisposed);
        });
    }

    // Readings only come from the meter; they are put where the old meter's timer leaves them
    // (type 1, twelve bytes a row: sign, tens, units, tenths for 1310, 1490 and 1550 nm).
    [Fact]
    public void EponSaveWritesTheReadings()
    {
        OnOwnThread(form =>
        {
            var readings = new int[1200];
            for (int row = 0; row < 100; row++)
                Array.Copy(new[] { 1, 2, 3, 5, 0, 4, 0, 0, 1, 6, 0, 0 }, 0, readings, row * 12, 12);
            typeof(SOLNORIA).GetField("m_RxHex", Own).SetValue(form, readings);
            typeof(SOLNORIA).GetField("m_SolnoriaType", Own).SetValue(form, 1);
            Get<Button>(form, "BN_SaveAs").Enabled = true;

            string name = Path.Combine(Path.GetTempPath(), "epon-" + Guid.NewGuid().ToString("N"));
            // After writing, the code opens the folder with explorer.exe: the stand-in the build put
            // beside the tool, found in the working directory as when started from src/EPON/bin.
            Answering(dialog =>
            {
                dialog.Controls.OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.Text == "").Text = name;
                ((Button)dialog.AcceptButton).PerformClick();
            }, Get<Button>(form, "BN_SaveAs").PerformClick);

            Assert.False(form.IsDisposed);
            Assert.Equal(name + ".xls", Get<TextBox>(form, "TB_FilePath").Text);
            var lines = File.ReadAllText(name + ".xls").Split('\r');
            Assert.Equal("     No.\t1310nm\t1490nm\t1550nm", lines[0]);
            Assert.Equal("1\t-23.5dbm\tHI\tLO", lines[1]);
            Assert.Equal("100\t-23.5dbm\tHI\tLO", lines[100]);
            File.Delete(name + ".xls");
        });
    }

    [DllImport("libc")] static extern int posix_openpt(int flags);
    [DllImport("libc")] static extern int grantpt(int fd);
    [DllImport("libc")] static extern int unlockpt(int fd);
    [DllImport("libc")] static extern IntPtr ptsname(int fd);
    [DllImport("libc")] static extern int read(int fd, byte[] buffer, IntPtr count);
    [DllImport("libc")] static extern int write(int fd, byte[] buffer, IntPtr count);
    [DllImport("libc")] static extern int close(int fd);

    // A new meter on a pseudo-terminal: it answers each command with the frame that answer gives
    // (none for null), both as "XX XX ..." text, until the port closes. Mono's serial port opens
    // and sets up a pseudo-terminal, then fails at its DTR line; the form's port takes that stream.
    static void Meter(SOLNORIA form, Func<string, string> answer)
    {
        int master = posix_openpt(2 | 0x100); // O_RDWR | O_NOCTTY
        grantpt(master);
        unlockpt(master);
        var port = Get<SerialPort>(form, "m_SerialPort");
        var type = typeof(SerialPort).Assembly.GetType("System.IO.Ports.SerialPortStream");
        var stream = FormatterServices.GetUninitializedObject(type);
        Assert.Throws<TargetInvocationException>(() => type.GetConstructors()[0].Invoke(stream, new object[] {
            Marshal.PtrToStringAnsi(ptsname(master)), 9600, 8, Parity.None, StopBits.One, false, false, Handshake.None, 100, 100, 8, 2048 }));
        typeof(SerialPort).GetField("stream", Own).SetValue(port, stream);
        typeof(SerialPort).GetField("is_open", Own).SetValue(port, true);
        new Thread(() =>
        {
            var command = new byte[8];
            for (int n; (n = read(master, command, (IntPtr)8)) > 0; )
            {
                var reply = answer(BitConverter.ToString(command, 0, n).Replace('-', ' '))?.Split(' ').Select(b => Convert.ToByte(b, 16)).ToArray();
                if (reply != null)
                    write(master, reply, (IntPtr)reply.Length);
            }
            close(master);
        }) { IsBackground = true }.Start();
    }

    // Starts where ReadNewSOLNORIA leaves a new meter, the identity query sent, and lets the form's
    // timers run until it sends the command last, for at most ticks times 10 ms; then the port closes.
    static void ReadUntil(SOLNORIA form, string identity, string last, int ticks)
    {
        typeof(SOLNORIA).GetField("m_RxHex", Own).SetValue(form, new int[24000]);
        typeof(SOLNORIA).GetField("m_LastCmd", Own).SetValue(form, identity);
        form.SendCommand(identity);
        Get<System.Windows.Forms.Timer>(form, "TimerNew").Enabled = true;
        for (int i = 0; i < ticks && Get<TextBox>(form, "TB_Tx").Text != last; i++)
        {
            Application.DoEvents();
            Thread.Sleep(10);
        }
        Get<SerialPort>(form, "m_SerialPort").Close();
    }

    // The meter answers a read it lost with its re-connect frame (CMD_RPT): the tool asks for the
    // same reading again and stores only the reading.
    [Fact]
    public void EponNewMeterAsksAgainAfterReconnect()
    {
        OnOwnThread(form =>
        {
            const string identity = "00 01 00 00 10 00 00 11", read1 = "00 01 00 00 19 00 01 1B", read2 = "00 01 00 00 19 00 02 1C";
            var asked = new List<string>();
            Meter(form, command =>
            {
                lock (asked) asked.Add(command);
                if (command == identity)
                    return "3F 00 70 00 00 00 00 AF";
                if (command == read1)
                    return asked.Count(c => c == read1) == 1 ? "00 01 00 00 00 02 00 03" : "00 01 00 00 BC C1 00 7E";
                return null;
            });
            ReadUntil(form, identity, read2, 300);
            lock (asked) Assert.Equal(new[] { identity, read1, read1, read2 }, asked);
            Assert.Equal("00 01 00 00 BC C1 00 7E ", Get<TextBox>(form, "TB_Rx").Text);
        });
    }

    // A lost reply and replies with a wrong checksum are asked for again, and each reading that
    // comes through starts its own count of tries.
    [Fact]
    public void EponNewMeterAsksAgainAfterLostOrBadReplies()
    {
        OnOwnThread(form =>
        {
            const string identity = "00 01 00 00 10 00 00 11", read1 = "00 01 00 00 19 00 01 1B", read2 = "00 01 00 00 19 00 02 1C", read3 = "00 01 00 00 19 00 03 1D";
            var asked = new List<string>();
            Meter(form, command =>
            {
                int times;
                lock (asked) { asked.Add(command); times = asked.Count(c => c == command); }
                if (command == identity)
                    return "3F 00 70 00 00 00 00 AF";
                if (command == read1)
                    return times == 1 ? null : times < 4 ? "00 01 00 00 BC C1 00 7F" : "00 01 00 00 BC C1 00 7E";
                if (command == read2)
                    return times < 3 ? "00 01 00 00 BC C2 00 7E" : "00 01 00 00 BC C2 00 7F";
                return null;
            });
            ReadUntil(form, identity, read3, 200);
            lock (asked) Assert.Equal(new[] { identity, read1, read1, read1, read1, read2, read2, read2, read3 }, asked);
        });
    }
}
