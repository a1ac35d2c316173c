/*
 * Sends each SFC command to Form1 and checks three things: the (return value, reply text) pair,
 * the last row of the Message list, and the database rows read back through Ui.Sql. The tests
 * cover success and failure paths, plus the disabled-check, disabled-SFC and unreachable-database
 * cases.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace SFCManager.Tests
{
    public class SFCTests
    {
        static string[] LastRow(Form1 form)
        {
            // Returns the sub-item texts of the last row. Skip(10) drops No through Version,
            // leaving Command, SFC Return and then the payload fields.
            return Ui.Run(() => Ui.List(form).Items.Cast<ListViewItem>().Last().SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text).ToArray());
        }

        static int Rows(Form1 form)
        {
            return Ui.Run(() => Ui.List(form).Items.Count);
        }

        [Fact]
        public void InputBarcodeEntersTheUnit()
        {
            Form1 form = Ui.NewForm();
            string barcode = Ui.NewBarcode();

            Assert.Equal(Tuple.Create(1, "OK"), Ui.Send(form, Form1.SFCM_Consts.SFCM_INPUT_BARCODE, barcode));

            // After the command and the reply come the barcode and PASS, under the BARCODE and
            // RESULT columns.
            Assert.Equal(new[] { "InputBarcode", "OK", barcode, "PASS" }, LastRow(form).Skip(10));
            // FT1 is the station that InputBarcode stores from the Station setting.
            Assert.Equal("FT1", Ui.Sql("SELECT station FROM sfc_input WHERE barcode = @p0", barcode));
        }

        [Fact]
        public void CheckStationPassPassesAnEnteredUnit()
        {
            Form1 form = Ui.NewForm();
            string barcode = Ui.NewBarcode();
            Ui.Send(form, Form1.SFCM_Consts.SFCM_INPUT_BARCODE, barcode);

            Assert.Equal(Tuple.Create(1, "OK"), Ui.Send(form, Form1.SFCM_Consts.SFCM_CHECK_STATION_PASS, barcode));
            Assert.Equal(new[] { "CheckStationPass", "OK", barcode, "PASS" }, LastRow(form).Skip(10));
        }

        [Fact]
        public void InsertTableUploadsTheRecord()
        {
            Form1 form = Ui.NewForm();
            string barcode = Ui.NewBarcode();

            Assert.Equal(Tuple.Create(1, "OK"), Ui.Send(form, Form1.SFCM_Consts.SFCM_INSERT_TABLE, barcode + ",PASS,E000,12.5"));

            Assert.Equal(new[] { "InsertTable", "OK", barcode, "PASS", "E000", "12.5" }, LastRow(form).Skip(10));
            // Product, model_no and machine_no come from the station settings. The last three
            // payload fields land under RESULT, ERROR_CODE and TEST_TIME, after the first field
            // went to BARCODE.
            Assert.Equal("P100|M100|01|PASS|E000|12.5", Ui.Sql(
                "SELECT CONCAT_WS('|', product, model_no, machine_no, RESULT, ERROR_CODE, TEST_TIME) FROM test_result WHERE BARCODE = @p0", barcode));
        }

        [Fact]
        public void GetSpecialValueRepliesTheStoredValue()
        {
            Form1 form = Ui.NewForm();
            string barcode = Ui.NewBarcode();
            Ui.Sql("INSERT INTO sfc_special_value (name, value, result) VALUES ('MAC', @p0, '00:11:22:33:44:55')", barcode);

            Assert.Equal(Tuple.Create(1, "00:11:22:33:44:55"), Ui.Send(form, Form1.SFCM_Consts.SFCM_GET_SPECIAL_VALUE, "MAC," + barcode));
            // Special values are logged with a leading "*" on the name.
            Assert.Equal(new[] { "*MAC", "00:11:22:33:44:55", barcode, "PASS" }, LastRow(form).Skip(10));

            // A payload without a comma leaves the value empty, so the lookup fails with "No MAC
            // for " and a FAIL row with an empty barcode.
            Assert.Equal(Tuple.Create(0, "No MAC for "), Ui.Send(form, Form1.SFCM_Consts.SFCM_GET_SPECIAL_VALUE, "MAC"));
            Assert.Equal(new[] { "*MAC", "No MAC for ", "", "FAIL" }, LastRow(form).Skip(10));
        }

        [Fact]
        public void BarcodeEnteredTwiceFails()
        {
            Form1 form = Ui.NewForm();
            string barcode = Ui.NewBarcode();
            Ui.Send(form, Form1.SFCM_Consts.SFCM_INPUT_BARCODE, barcode);

            // The second entry hits the existing sfc_input row, and the failing row is shown with
            // a red background.
            Assert.Equal(Tuple.Create(0, barcode + " was already entered at station FT1"), Ui.Send(form, Form1.SFCM_Consts.SFCM_INPUT_BARCODE, barcode));
            Assert.Equal(Color.Red, Ui.Run(() => Ui.List(form).Items.Cast<ListViewItem>().Last().BackColor));
        }

        [Fact]
        public void CheckFailsForUnknownOrOtherProductUnit()
        {
            Form1 form = Ui.NewForm();
            string unknown = Ui.NewBarcode();
            string other = Ui.NewBarcode();
            Ui.Sql("INSERT INTO sfc_input (barcode, factory, product, model_no, line_code, station) VALUES (@p0, 'CQ', 'P999', 'M9', 'L9', 'S9')", other);

            // The unknown barcode fails the factory lookup. The other barcode exists in CQ but
            // under product P999, so it fails the product check.
            Assert.Equal(Tuple.Create(0, unknown + " was not entered in factory CQ"), Ui.Send(form, Form1.SFCM_Consts.SFCM_CHECK_STATION_PASS, unknown));
            Assert.Equal(Tuple.Create(0, other + " was entered for product P999"), Ui.Send(form, Form1.SFCM_Consts.SFCM_CHECK_STATION_PASS, other));
            Assert.Equal("FAIL", LastRow(form).Last());
        }

        [Fact]
        public void DisabledCheckPassesWithoutARow()
        {
            Form1 form = Ui.NewForm("CheckStationEnable=0");

            // With the check disabled, the command passes and no row is logged.
            Assert.Equal(1, Ui.Send(form, Form1.SFCM_Consts.SFCM_CHECK_STATION_PASS, Ui.NewBarcode()).Item1);
            Assert.Equal(0, Rows(form));
        }

        [Fact]
        public void ModelNoAndLineComeFromTheUnitOnlyInAutoMode()
        {
            string barcode = Ui.NewBarcode();
            Ui.Sql("INSERT INTO sfc_input (barcode, factory, product, model_no, line_code, station) VALUES (@p0, 'CQ', 'P100', 'M7', 'L7', 'IN')", barcode);

            Form1 manual = Ui.NewForm();
            Assert.Equal(1, Ui.Send(manual, Form1.SFCM_Consts.SFCM_GET_SPECIAL_VALUE, "GET_MODELNO_LINE," + barcode).Item1);
            // Without the auto flag, the command still returns 1 but logs nothing.
            Assert.Equal(0, Rows(manual));

            Form1 auto = Ui.NewForm("AutoGetModelNoLineNo=1");
            Assert.Equal(Tuple.Create(1, "M7,L7"), Ui.Send(auto, Form1.SFCM_Consts.SFCM_GET_SPECIAL_VALUE, "GET_MODELNO_LINE," + barcode));
            Assert.Equal(1, Ui.Send(auto, Form1.SFCM_Consts.SFCM_GET_SPECIAL_VALUE, "MAC," + barcode).Item1);
            // The two sends to the auto form leave exactly one row.
            Assert.Equal(1, Rows(auto));

            string uploaded = Ui.NewBarcode();
            Ui.Send(auto, Form1.SFCM_Consts.SFCM_INSERT_TABLE, uploaded + ",PASS");
            // The upload carries M7 and L7 because GET_MODELNO_LINE replaced SFC.strModelNo and
            // SFC.strLineCode.
            Assert.Equal("M7|L7", Ui.Sql("SELECT CONCAT_WS('|', model_no, line_code) FROM test_result WHERE BARCODE = @p0", uploaded));
        }

        [Fact]
        public void DisabledSfcAnswersWithoutTheDatabase()
        {
            Form1 form = Ui.NewForm("Enable=0", "Factory=DG");

            // With Enable=0, Request answers true with "SFC is disabled" and never opens a
            // connection.
            Assert.Equal(Tuple.Create(1, "SFC is disabled"), Ui.Send(form, Form1.SFCM_Consts.SFCM_INPUT_BARCODE, Ui.NewBarcode()));
            Assert.Equal(Color.Yellow, Ui.Run(() => Ui.List(form).Items[0].ForeColor));
        }

        [Fact]
        public void UnreachableDatabaseFailsWithItsMessage()
        {
            Form1 form = Ui.NewForm("Factory=DG");

            // The failed connection raises an exception, which Request catches and returns as a 0
            // reply carrying its message.
            Tuple<int, string> answer = Ui.Send(form, Form1.SFCM_Consts.SFCM_INSERT_TABLE, Ui.NewBarcode());

            Assert.Equal(0, answer.Item1);
            Assert.Contains("Unable to connect", answer.Item2);
        }
    }
}
