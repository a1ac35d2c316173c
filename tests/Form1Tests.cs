/*
 * xUnit tests that drive Form1 and check its effects through control texts, the INI file, the SFC
 * statics and the form's message handling. Actions run on the form's thread through Ui.Run, and
 * buttons are pressed through Ui.Click. Some tests pass setting lines such as CheckStationEnable=0
 * to the form helpers. Tests that raise a message box set a Timer from Ui.Answer first and then
 * read the box text from its Tag.
 */
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace SFCManager.Tests
{
    public class Form1Tests
    {
        [Fact]
        public void StartShowsTitleColumnsAndSettings()
        {
            Form form = Ui.Main;

            // The title also names the shared memory that the test-program stub creates, so both
            // sides depend on this text.
            Assert.Equal("SFC Manager - TestProgram", Ui.Run(() => form.Text));
            string[] columns = Ui.Run(() => Ui.List(form).Columns.Cast<ColumnHeader>().Select(c => c.Text).ToArray());
            // Column names are the even indexes of Columns_Default (the odd ones are widths),
            // giving twelve, followed by the four user columns in their [List_Columns] order.
            Assert.Equal(Param.Columns_Default.Where((c, i) => i % 2 == 0).Concat(new[] { "BARCODE", "RESULT", "ERROR_CODE", "TEST_TIME" }), columns);
            Assert.Equal("CQ", Ui.Run(() => Ui.Find<ComboBox>(form, "setFactory").Text));
            Assert.Equal("P100", Ui.Run(() => Ui.Find<TextBox>(form, "setProduct").Text));
            Assert.True(Ui.Run(() => Ui.Find<CheckBox>(form, "setInputStationEnable").Checked));
        }

        [Fact]
        public void HideShrinksTheWindow()
        {
            // Form1(true) is what Program passes when -hide is on the command line.
            Ui.WriteIni();
            Size size = Ui.Run(() =>
            {
                Form1 form = new Form1(true);
                form.Show();
                Application.DoEvents();
                Size shown = form.Size;
                form.Dispose();
                return shown;
            });

            // Under a window manager the window keeps its smallest width rather than 10.
            Assert.InRange(size.Width, 10, 150);
        }

        [Fact]
        public void ApplyWritesSettingsAndRereadsThem()
        {
            Form1 form = Ui.NewForm();
            Ui.Run(() =>
            {
                Ui.Find<TextBox>(form, "setProduct").Text = "P200";
                Ui.Find<CheckBox>(form, "setSFCEnable").Checked = false;
                return 0;
            });

            // The test checks both the file and the SFC statics, so button1 has to change the
            // statics as well, not only write the INI.
            Ui.Click(form, "button1");

            StringBuilder product = new StringBuilder(512);
            Param.GetPrivateProfileString("SFCS", "ProductName", "", product, 512, Param.IniFile);
            Assert.Equal("P200", product.ToString());
            Assert.Equal(0, Param.GetPrivateProfileInt("SFCS", "Enable", 1, Param.IniFile));
            Assert.Equal("P200", SFC.strProduct);
            Assert.Equal(0, SFC.bEnable);
        }

        [Fact]
        public void SaveColumnsWidthWritesBothSections()
        {
            Form1 form = Ui.NewForm();
            Ui.Run(() =>
            {
                Ui.List(form).Columns[0].Width = 77;
                Ui.List(form).Columns[12].Width = 99;
                return 0;
            });

            Ui.Click(form, "button2");

            StringBuilder widths = new StringBuilder(512);
            Param.GetPrivateProfileString("General", "ListColumnsWidth", "", widths, 512, Param.IniFile);
            // Column 0 now has width 77 and column 1 keeps its default of 60. The twelve widths
            // cover only the default columns.
            Assert.StartsWith("77,60,", widths.ToString());
            Assert.Equal(12, widths.ToString().Split(',').Length);
            // Index 12 is the first user column, BARCODE, and its width is saved in [List_Columns]
            // under its name.
            Assert.Equal(99, Param.GetPrivateProfileInt("List_Columns", "BARCODE", 0, Param.IniFile));
        }

        [Fact]
        public void TestItemSaveRewritesColumns()
        {
            Form1 form = Ui.NewForm();

            Ui.Click(form, "AddSubBarcode");
            Ui.Run(() => Ui.Find<DataGridView>(form, "dataGridView1").Rows.Add("SERIAL", null));
            Ui.Run(() => Ui.Find<DataGridView>(form, "dataGridView1").Rows.Add("LOT", "abc"));
            Ui.Click(form, "button3");

            // BARCODE_PART is saved first with width 108, ahead of the four existing columns. The
            // SERIAL and LOT grid rows do not appear in the saved section.
            Assert.Equal(new[] { "BARCODE_PART", "108", "BARCODE", "108", "RESULT", "41", "ERROR_CODE", "76", "TEST_TIME", "101" },
                Param.GetSection("List_Columns", Param.IniFile));
            Assert.Equal("BARCODE_PART", Ui.Run(() => Ui.List(form).Columns[12].Text));
        }

        [Fact]
        public void TestItemSaveRefusesBarcodePartBelowFirstRow()
        {
            Form1 form = Ui.NewForm();
            Ui.Run(() => Ui.Find<DataGridView>(form, "dataGridView1").Rows.Add("BARCODE_PART", "108"));
            Timer answer = Ui.Run(() => Ui.Answer());

            Ui.Click(form, "button3");

            // Eight entries are the original four name/width pairs, which shows nothing was
            // written.
            Assert.Equal(8, Param.GetSection("List_Columns", Param.IniFile).Count);
            Assert.Equal("BARCODE_PART 一定要放在第一行", Ui.Run(() => answer.Tag));
        }

        [Fact]
        public void ReloadRereadsTheIni()
        {
            Form1 form = Ui.NewForm();
            // The settings are written after the form is built, so only the reload can bring them
            // into the controls.
            Ui.WriteIni("ProductName=P300", "CheckStationEnable=0");

            Ui.Reload(form);

            Assert.Equal("P300", Ui.Run(() => Ui.Find<TextBox>(form, "setProduct").Text));
            Assert.False(Ui.Run(() => Ui.Find<CheckBox>(form, "setCheckStationEnable").Checked));
        }

        [Fact]
        public void GetFlagsAnswerTheCheckboxes()
        {
            Form1 form = Ui.NewForm("CheckStationEnable=0", "InputStationEnable=1");

            // Item1 is the value the form returns for the message, and here it mirrors the
            // checkbox.
            Assert.Equal(0, Ui.Send(form, Form1.SFCM_Consts.SFCM_GET_FLAG_CHECK_STATION_PASS, "").Item1);
            Assert.Equal(1, Ui.Send(form, Form1.SFCM_Consts.SFCM_GET_FLAG_INPUT_STATION, "").Item1);
        }

        [Fact]
        public void AutoDisablesModelNoAndLineNo()
        {
            Form1 form = Ui.NewForm();

            bool[] enabled = Ui.Run(() =>
            {
                Ui.Find<CheckBox>(form, "setAutoGetModelNoLineNo").Checked = true;
                return new[] { Ui.Find<TextBox>(form, "setModelNo").Enabled, Ui.Find<TextBox>(form, "setLineNo").Enabled };
            });

            Assert.Equal(new[] { false, false }, enabled);
        }

        [Fact]
        public void RightDoubleClickRebuildsColumns()
        {
            Form1 form = Ui.NewForm();
            // The section now holds one user column, so a rebuild gives 12 default columns plus
            // SN, which is 13.
            Param.WritePrivateProfileSection("List_Columns", "SN=100", Param.IniFile);

            bool swallowed = Ui.Run(() =>
            {
                Message m = Message.Create(Ui.List(form).Handle, Form1.Win32Consts.WM_RBUTTONDBLCLK, System.IntPtr.Zero, System.IntPtr.Zero);
                return form.PreFilterMessage(ref m);
            });

            // A true result from PreFilterMessage means the form consumed the message.
            Assert.True(swallowed);
            Assert.Equal(13, Ui.Run(() => Ui.List(form).Columns.Count));
        }

        [Fact]
        public void MinimizeHidesToTheTray()
        {
            Form1 form = Ui.NewForm();

            Ui.Run(() =>
            {
                form.Show();
                form.WindowState = FormWindowState.Minimized;
                return 0;
            });

            // The form is hidden only some time after the state change, so the test polls.
            Assert.True(Ui.WaitFor(() => !form.Visible));
        }

        [Fact]
        public void CloseAsksBeforeExit()
        {
            Form1 form = Ui.NewForm();
            Ui.Run(() => { form.Show(); return 0; });
            Timer answer = Ui.Run(() => Ui.Answer());

            Ui.Run(() => { form.Close(); return 0; });

            Assert.Equal("Do you want to Exit ?", Ui.Run(() => answer.Tag));
            // The form is still visible after the question, which shows the close was cancelled.
            Assert.True(Ui.Run(() => form.Visible));
        }
    }
}
