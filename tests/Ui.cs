/*
 * Test helpers that start the program once, write the INI it reads, and run every control access
 * on its UI thread through Invoke. Commands pass through a 4096-byte memory-mapped file named
 * after the main window's title, and replies are read back from fixed offsets. Database checks
 * query the configured server directly.
 */
using System;
using System.IO;
using System.IO.MemoryMappedFiles;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using MySqlConnector;
using TestProgram;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SFCManager.Tests
{
    // The program started once as the stand-in test program starts it; each test builds its own
    // Form1 on the program's UI thread from an INI it writes.
    static class Ui
    {
        public const string Connection = "Server=localhost;Port=3306;Database=sfc;User ID=sfc;Password=sfc";

        /// <summary>
        /// Default [SFCS] entries; WriteIni replaces an entry by key, so a change whose key is not
        /// listed here is dropped.
        /// </summary>
        static readonly string[] Sfcs =
        {
            "Factory=CQ", "Enable=1", "CheckStationEnable=1", "InputStationEnable=1", "ProductName=P100", "Station=FT1",
            "Table=test_result", "Model_No=M100", "Line_Code=L01", "Machine_No=01", "Version=1.0",
            "SelectErrorCodeDialog=1", "AutoGetModelNoLineNo=0"
        };

        static Form main;
        static MemoryMappedFile memory;

        public static Form Main
        {
            get
            {
                if (main == null)
                {
                    WriteIni();
                    main = Line.Start(new string[0]);
                    // The map's name is the main window title, read on the UI thread once main has
                    // been assigned.
                    memory = MemoryMappedFile.CreateNew(Run(() => main.Text), 4096);
                }

                return main;
            }
        }

        // Writes the INI with the given [SFCS] keys changed.
        public static void WriteIni(params string[] changes)
        {
            // Example: with the change SelectErrorCodeDialog=0, that default line is replaced and
            // all other defaults stay; matching compares only the text before the first '='.
            string sfcs = string.Join("\n", Sfcs.Select(s => changes.FirstOrDefault(c => c.Split('=')[0] == s.Split('=')[0]) ?? s));
            File.WriteAllText(Param.IniFile, "[General]\nTitle=TestProgram\n[SFCS]\n" + sfcs +
                "\n[Database]\nCQ=" + Connection + "\nDG=Server=localhost;Port=1;User ID=sfc;Password=sfc\n" +
                "[List_Columns]\nBARCODE=108\nRESULT=41\nERROR_CODE=76\nTEST_TIME=101\n");
        }

        public static T Run<T>(Func<T> func)
        {
            // Invoke blocks the calling test thread until func has run on the program's UI thread,
            // then hands back its result.
            return (T)Main.Invoke(func);
        }

        // Waits up to five seconds for a condition on the UI thread.
        public static bool WaitFor(Func<bool> condition)
        {
            // Checks up to 50 times, 100 ms apart, then once more for the value returned.
            for (int i = 0; i < 50 && !Run(condition); i++)
            {
                System.Threading.Thread.Sleep(100);
            }

            return Run(condition);
        }

        public static Form1 NewForm(params string[] changes)
        {
            // Touching Main first makes the program start from the default INI before this form's
            // changes are written.
            Form started = Main;
            WriteIni(changes);
            return Run(() =>
            {
                Form1 form = new Form1(false);
                // Reading Handle creates the window so that messages sent to it can be received.
                IntPtr handle = form.Handle;
                return form;
            });
        }

        public static T Find<T>(Form form, string name) where T : Control
        {
            // Searches nested controls; an unknown name throws because the result array is empty.
            return (T)form.Controls.Find(name, true)[0];
        }

        // Answers the next message box with its last button (No, or OK); its text is kept in Tag.
        public static Timer Answer()
        {
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                // Matched by type name; the private field msgbox_text is read by reflection before
                // the last button is clicked.
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm");

                if (box != null)
                {
                    timer.Stop();
                    timer.Tag = box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
                    box.Controls.OfType<Button>().Last().PerformClick();
                }
            };
            timer.Start();
            return timer;
        }

        public static ListView List(Form form)
        {
            return Find<ListView>(form, "m_List");
        }

        // Clicks a button as the operator does: on the shown form, with its tab page selected.
        public static void Click(Form form, string button)
        {
            Run(() =>
            {
                Button target = Find<Button>(form, button);
                Control page = target;

                // Climbs the parent chain to the button's tab page, so that page can be selected
                // before the click.
                while (!(page is TabPage))
                {
                    page = page.Parent;
                }

                form.Show();
                ((TabControl)page.Parent).SelectedTab = (TabPage)page;
                target.PerformClick();
                // The value is ignored; Run needs a function with a result.
                return 0;
            });
        }

        // Sends a command as the line's test program does; returns the result and the reply.
        public static Tuple<int, string> Send(Form form, uint command, string payload)
        {
            int ret = Line.Send(form, memory, Form1.Win32Consts.UM_MSG, command, payload);
            // The reply is read only after Line.Send returns, as 548 characters from offset 3000.
            return Tuple.Create(ret, Line.Read(memory, 3000, 548));
        }

        public static string Read(int offset, int chars)
        {
            return Line.Read(memory, offset, chars);
        }

        public static void Reload(Form form)
        {
            // Unlike Send, the result is discarded and no reply is read.
            Line.Send(form, memory, Form1.Win32Consts.UM_RELOAD, 0, "");
        }

        public static string NewBarcode()
        {
            // SN followed by the first 12 hex digits of a new GUID, 14 characters in all, so
            // repeated runs are unlikely to reuse a barcode.
            return "SN" + Guid.NewGuid().ToString("N").Substring(0, 12);
        }

        public static object Sql(string sql, params object[] values)
        {
            using (MySqlConnection connection = new MySqlConnection(Connection))
            {
                connection.Open();
                MySqlCommand command = new MySqlCommand(sql, connection);

                for (int i = 0; i < values.Length; i++)
                {
                    // Values bind in order to @p0, @p1 and so on, so the SQL must name its
                    // parameters that way.
                    command.Parameters.AddWithValue("@p" + i, values[i]);
                }

                // Returns the first column of the first row, or null when there are no rows; the
                // connection is closed on leaving the using block.
                return command.ExecuteScalar();
            }
        }
    }
}
