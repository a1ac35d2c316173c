/*
 * Loads the station's [SFCS] settings into static fields, then runs each SFC operation against the
 * database selected by the factory name. Every public operation hands a lambda to Request, which
 * skips the database when SFC is disabled, opens a new connection per call, and turns any
 * exception into false with the message left in sRet. Init is the only code that sets the
 * connection string, so it has to run before any operation. GET_MODELNO_LINE in GetSpecialValue
 * overwrites strModelNo and strLineCode, so later InputBarcode and InsertTable calls store the
 * unit's values instead of the configured ones.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using MySqlConnector;

namespace SFCManager
{
    /// <summary>
    /// The [SFCS] settings and the program's client of the factory's SFC database. Each call
    /// returns true or false and leaves its reply text in sRet.
    /// </summary>
    public static class SFC
    {
        /// <summary>
        /// Reply of the most recent call only; every call overwrites it, so a caller has to read it
        /// before making the next call.
        /// </summary>
        public static string sRet = "";

        /// <summary>
        /// Station identity values from [SFCS]. A missing key gives "", and a value longer than 511
        /// characters is cut there by ReadString.
        /// </summary>
        public static string strFactory;
        public static string strTable;
        public static string strProduct;
        public static string strModelNo;
        public static string strLineCode;
        public static string strStation;
        public static string strMachineNo;
        public static string strVersion;

        /// <summary>
        /// Flags kept as the raw integers from the INI. bEnable is only compared with 0, so any
        /// non-zero value turns the database on.
        /// </summary>
        public static int bEnable;
        public static int bCheckStationEnable;
        public static int bInputStationEnable;
        public static int bSelectErrCodeDlg;
        public static int bAutoGetModelNoLineNo;

        /// <summary>
        /// The value of the key named by Factory in [Database]; for example, Factory=CQ reads the
        /// key CQ.
        /// </summary>
        static string strConnection;

        public static void Init()
        {
            // Factory is read before the connection string because the connection string is looked
            // up under Factory's value. Each read parses the whole INI file again.
            strFactory = ReadString("SFCS", "Factory");
            strProduct = ReadString("SFCS", "ProductName");
            strStation = ReadString("SFCS", "Station");
            strTable = ReadString("SFCS", "Table");
            strModelNo = ReadString("SFCS", "Model_No");
            strLineCode = ReadString("SFCS", "Line_Code");
            strMachineNo = ReadString("SFCS", "Machine_No");
            strVersion = ReadString("SFCS", "Version");

            // A missing key or a non-numeric value gives 0, since GetPrivateProfileInt falls back
            // to its default when int.TryParse fails.
            bEnable = Param.GetPrivateProfileInt("SFCS", "Enable", 0, Param.IniFile);
            bCheckStationEnable = Param.GetPrivateProfileInt("SFCS", "CheckStationEnable", 0, Param.IniFile);
            bInputStationEnable = Param.GetPrivateProfileInt("SFCS", "InputStationEnable", 0, Param.IniFile);
            bSelectErrCodeDlg = Param.GetPrivateProfileInt("SFCS", "SelectErrorCodeDialog", 0, Param.IniFile);
            bAutoGetModelNoLineNo = Param.GetPrivateProfileInt("SFCS", "AutoGetModelNoLineNo", 0, Param.IniFile);

            // Each factory has its own SFC database.
            strConnection = ReadString("Database", strFactory);
        }

        /// <summary>
        /// The 512-character buffer lets through at most 511 characters, and a missing key or
        /// section gives "".
        /// </summary>
        static string ReadString(string section, string key)
        {
            StringBuilder value = new StringBuilder(512);
            Param.GetPrivateProfileString(section, key, "", value, 512, Param.IniFile);
            return value.ToString();
        }

        // Runs one request on the database. With SFC disabled nothing reaches the database and the
        // call passes; a database error fails with its message.
        static bool Request(Func<MySqlConnection, bool> request)
        {
            if (bEnable == 0)
            {
                sRet = "SFC is disabled";
                return true;
            }

            // The using block disposes the connection even when the lambda throws. SQL errors
            // raised inside the request land in this catch too, not only failures to connect.
            try
            {
                using (MySqlConnection connection = new MySqlConnection(strConnection))
                {
                    connection.Open();
                    return request(connection);
                }
            }
            catch (Exception e)
            {
                sRet = e.Message;
                return false;
            }
        }

        static MySqlCommand Command(MySqlConnection connection, string sql, params object[] values)
        {
            MySqlCommand command = new MySqlCommand(sql, connection);

            for (int i = 0; i < values.Length; i++)
            {
                command.Parameters.AddWithValue("@p" + i, values[i]);
            }

            return command;
        }

        public static bool InputBarcode(string barcode)
        {
            return Request(connection =>
            {
                // ExecuteScalar gives null when no row matches. The lookup uses the barcode alone,
                // so a barcode entered under any factory or product is refused.
                object station = Command(connection, "SELECT station FROM sfc_input WHERE barcode = @p0", barcode).ExecuteScalar();

                if (station != null)
                {
                    sRet = barcode + " was already entered at station " + station;
                    return false;
                }

                // model_no and line_code are the current statics, which GET_MODELNO_LINE may
                // already have replaced with an earlier unit's values.
                Command(connection, "INSERT INTO sfc_input (barcode, factory, product, model_no, line_code, station) VALUES (@p0, @p1, @p2, @p3, @p4, @p5)",
                    barcode, strFactory, strProduct, strModelNo, strLineCode, strStation).ExecuteNonQuery();
                sRet = "OK";
                return true;
            });
        }

        public static bool CheckStationPass(string barcode)
        {
            return Request(connection =>
            {
                // The factory filter makes a unit entered under another factory read as not
                // entered, not as a wrong product.
                object product = Command(connection, "SELECT product FROM sfc_input WHERE barcode = @p0 AND factory = @p1", barcode, strFactory).ExecuteScalar();

                if (product == null)
                {
                    sRet = barcode + " was not entered in factory " + strFactory;
                    return false;
                }

                // An ordinal, case-sensitive comparison, so "p100" fails against P100.
                if ((string)product != strProduct)
                {
                    sRet = barcode + " was entered for product " + product;
                    return false;
                }

                sRet = "OK";
                return true;
            });
        }

        // Uploads one row to the table named by Table: this station's settings, and each field under
        // the user column it lines up with.
        public static bool InsertTable(string[] fields)
        {
            return Request(connection =>
            {
                // The seven fixed columns come first. User column i takes fields[i], fields past
                // the last user column are dropped, and user columns with no field are left out.
                // With four user columns, fields {X, PASS} give nine columns.
                List<string> columns = new List<string> { "factory", "product", "model_no", "line_code", "station", "machine_no", "version" };
                List<object> values = new List<object> { strFactory, strProduct, strModelNo, strLineCode, strStation, strMachineNo, strVersion };

                // Columns_User holds name/width pairs, so the name of column i is at index 2i and
                // Count/2 is the number of user columns.
                for (int i = 0; i < fields.Length && i < Param.Columns_User.Count / 2; i++)
                {
                    columns.Add(Param.Columns_User[i * 2 + 0]);
                    values.Add(fields[i]);
                }

                // Identifiers cannot be bound as parameters, so the table and column names are
                // placed in backticks. Values become @p0…@pN in list order, which matches how
                // Command binds values.
                string sql = "INSERT INTO `" + strTable + "` (" + string.Join(", ", columns.Select(c => "`" + c + "`")) +
                    ") VALUES (" + string.Join(", ", values.Select((v, i) => "@p" + i)) + ")";
                Command(connection, sql, values.ToArray()).ExecuteNonQuery();
                sRet = "OK";
                return true;
            });
        }

        // GET_MODELNO_LINE reads the unit's model no and line code, which the later rows and uploads
        // use; any other name reads the value stored for that name and value.
        public static bool GetSpecialValue(string name, string value)
        {
            return Request(connection =>
            {
                // An exact, case-sensitive match; any other spelling goes to the sfc_special_value
                // lookup.
                if (name == "GET_MODELNO_LINE")
                {
                    // No factory filter applies here, so a unit entered in any factory supplies
                    // its model no and line code.
                    using (MySqlDataReader reader = Command(connection, "SELECT model_no, line_code FROM sfc_input WHERE barcode = @p0", value).ExecuteReader())
                    {
                        if (!reader.Read())
                        {
                            sRet = value + " was not entered";
                            return false;
                        }

                        strModelNo = reader.GetString(0);
                        strLineCode = reader.GetString(1);
                    }

                    sRet = strModelNo + "," + strLineCode;
                    return true;
                }

                // Both name and value must match. With an empty value the reply reads "No MAC for
                // ".
                object result = Command(connection, "SELECT result FROM sfc_special_value WHERE name = @p0 AND value = @p1", name, value).ExecuteScalar();

                if (result == null)
                {
                    sRet = "No " + name + " for " + value;
                    return false;
                }

                sRet = (string)result;
                return true;
            });
        }
    }
}
