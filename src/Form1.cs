/*
 * Runs a window that sits in the system tray, serves requests from another process through a named
 * shared-memory block, and logs each request as a row in a list view. A UM_MSG message carries a
 * command code in LParam. ParserShareMemory reads a length-prefixed payload from the mapping named
 * after the window title. It passes the payload to a handler that calls SFC and appends a row,
 * then writes SFC.sRet back into the mapping and returns the handler's result as the message
 * result. The Setting tab saves SFC parameters to the INI file through Param, and the Test Item
 * tab edits extra list columns; both end by re-running SFC_Init or List_Init, which rebuild the
 * form from stored state. All handlers share the row counter, the row cap and Param's column
 * arrays.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.IO.MemoryMappedFiles;
using System.Text;
using System.Runtime.InteropServices;
using System.Linq;
using System.Drawing;

namespace SFCManager
{
    public partial class Form1 : Form, IMessageFilter
    {
        /// <summary>
        /// Holds the number of the next row. It serves as the row's key and its first column. It is
        /// raised once per logged row and is reset to zero only in List_Init.
        /// </summary>
        private int iListCount = 0;
        /// <summary>
        /// Sets how many rows the list keeps before the oldest is dropped. List_Init overwrites it
        /// from General/List_MaxCount, which defaults to 10000.
        /// </summary>
        private int iListCountMax = 10;  
        public bool gbHideWindow;

        /// <summary>
        /// Holds the General/Title value. It forms the window title, and with it the shared-memory
        /// name, and it is also passed to the error-code dialog to choose its list.
        /// </summary>
        StringBuilder strTestAP = new StringBuilder(512);

        public Form1(bool bHideWindow)
        {
            gbHideWindow = bHideWindow;

            InitializeComponent();

            // The window Text built from this title is the name that ParserShareMemory opens, so
            // the client process must create its mapping under exactly "SFC Manager - " followed
            // by this title.
            Param.GetPrivateProfileString("General", "Title", "", strTestAP, 512, Param.IniFile);
            Text = "SFC Manager - " + strTestAP;
            notifyIcon1.Text = Text;

            SFC_Init();
            List_Init();

            // Registering the form as a message filter lets PreFilterMessage see messages sent to
            // every control in the application, not just to the form.
            Application.AddMessageFilter(this);
            notifyIcon1.Visible = true; //Display()显示系统托盘图标
        }
        
        private void OnShown(object sender, EventArgs e)
        {
            // A hidden start shrinks the form to 10x10 instead of hiding it, so the window still
            // exists with a handle and keeps receiving UM_MSG and UM_RELOAD.
            if (gbHideWindow)
            {
                Size = new Size(10, 10);
            }
        }

        protected override void WndProc(ref Message m)
        {
            switch (m.Msg)
            {
                // The value stored in m.Result is what the sender's SendMessage call returns: 1 or
                // 0 from the pass/fail handlers, a character count for the error-code dialog, and
                // 0 for an unknown code or a missing mapping.
                case Win32Consts.UM_MSG:
                    {
                        int ret = ParserShareMemory((uint)m.LParam);
                        m.Result = new IntPtr(ret);
                    }
                    break;
                // Reloads SFC state and rebuilds the list, which also clears all logged rows and
                // resets the counter.
                case Win32Consts.UM_RELOAD:
                    {
                        SFC_Init();
                        List_Init();
                    }
                    break;
                default:
                    base.WndProc(ref m);
                    break;
            }
        }

        /// <summary>
        /// The block starts with a ushort payload length in bytes, followed by the payload. For
        /// example, the header 0x000A followed by 10 bytes passes those 10 bytes to the handler. A
        /// zero length runs no handler, so the result is 0. Only a missing mapping is caught; any
        /// other exception leaves this method.
        /// </summary>
        int ParserShareMemory(uint iCmd)
        {
            int ret = 0;
            try
            {
                using (MemoryMappedFile mmf = MemoryMappedFile.OpenExisting(Text))
                {
                    // Clearing sRet first means a reply is written only when this request's
                    // handler set one, never a reply left over from an earlier request.
                    SFC.sRet = "";

                    // A size of 0 maps the view from offset 0 to the end of the mapping.
                    using (MemoryMappedViewStream stream = mmf.CreateViewStream(0, 0))
                    {
                        BinaryReader reader = new BinaryReader(stream);

                        ushort length = reader.ReadUInt16();

                        if (0 != length)
                        {
                            byte[] array = reader.ReadBytes(length);
                            // The payload is copied to unmanaged memory so the handlers can read
                            // it with Marshal.PtrToStringAuto; the buffer is freed after the
                            // switch, even when a handler throws, so handlers must not keep the
                            // pointer.
                            IntPtr ptr = Marshal.AllocHGlobal(array.Length);
                            Marshal.Copy(array, 0, ptr, array.Length);

                            try
                            {
                                switch (iCmd)
                                {
                                    case SFCM_Consts.SFCM_INPUT_BARCODE:
                                        ret = List_InputBarcode(ptr);
                                        break;
                                    case SFCM_Consts.SFCM_CHECK_STATION_PASS:
                                        ret = List_CheckStationPass(ptr);
                                        break;
                                    case SFCM_Consts.SFCM_INSERT_TABLE:
                                        ret = List_InsertTable(ptr); 
                                        break;
                                    case SFCM_Consts.SFCM_SELECT_ERROR_CODE:
                                        ret = SelectErrorCodeDlg(ptr, stream);
                                        break;
                                    case SFCM_Consts.SFCM_GET_FLAG_CHECK_STATION_PASS:
                                        // Reports the checkbox as currently shown. It can differ
                                        // from the SFC flag that List_CheckStationPass tests until
                                        // Apply is pressed.
                                        ret = Convert.ToInt16(setCheckStationEnable.Checked);
                                        break;
                                    case SFCM_Consts.SFCM_GET_FLAG_INPUT_STATION:
                                        ret = Convert.ToInt16(setInputStationEnable.Checked);
                                        break;
                                    case SFCM_Consts.SFCM_GET_SPECIAL_VALUE:
                                        ret = List_GetSpecialValue(ptr);
                                        break;
                                }
                            }
                            finally
                            {
                                Marshal.FreeHGlobal(ptr);
                            }
                        }

                        // The reply area at byte 3000 is first filled with 548 zero chars, which
                        // is 1096 bytes in UTF-16. The reply is then written over it, so it is
                        // zero-terminated whenever it is shorter than 548 chars. For example, "OK"
                        // fills bytes 3000–3003 and bytes 3004 onward stay zero.
                        if(SFC.sRet.Length > 0)
                        {
                            BinaryWriter writer = new BinaryWriter(stream, Encoding.Unicode);
                            char[] array = new char[512 + 36];
                            stream.Seek(3000, SeekOrigin.Begin);
                            writer.Write(array);

                            array = SFC.sRet.ToCharArray();
                            stream.Seek(3000, SeekOrigin.Begin);
                            writer.Write(array);
                        }
                    }
                }
            }
            catch (FileNotFoundException)
            {
                Console.WriteLine("Memory-mapped file does not exist.");
            }

            return ret;
        }

        /// <summary>
        /// Runs only when the dialog flag is 1. The payload is parsed as a byte, so any text that
        /// is not a number from 0 to 255 makes Convert.ToByte throw. The dialog opens only when the
        /// error-code list holds more than one entry.
        /// </summary>
        int SelectErrorCodeDlg(IntPtr ptr, MemoryMappedViewStream stream)
        {
            int ret = 0;

            if (1 == SFC.bSelectErrCodeDlg)
            {
                string lpStr = Marshal.PtrToStringAuto(ptr);

                SelectErrorCode dlg = new SelectErrorCode();
                dlg.bReturn = Convert.ToByte(lpStr);

                dlg.TopMost = true;
                dlg.LoadErrorCode(strTestAP.ToString());

                if (Param.ErrorCodeList.Count() > 1)
                {
                    dlg.ShowDialog();


                    if (dlg.strErr.Length > 0)
                    {
                        // The chosen code is written in UTF-16 at byte 0, over the length header
                        // and payload. Its description goes at byte 1024. The return value is the
                        // code's length in chars, not bytes.
                        BinaryWriter writer = new BinaryWriter(stream, Encoding.Unicode);

                        stream.Seek(0, SeekOrigin.Begin);
                        writer.Write(dlg.strErr.ToCharArray());

                        stream.Seek(1024, SeekOrigin.Begin);
                        writer.Write(dlg.strErrDesc.ToCharArray());

                        ret = dlg.strErr.Length;
                    }
                }
            }

            return ret;
        }
    

        /// <summary>
        /// Logs unconditionally, unlike the other handlers. The row holds every configured field,
        /// the SFC reply, and then each comma-separated payload field as its own column. It returns
        /// 1 on success and 0 on failure, and a failed row is painted red.
        /// </summary>
        int List_InsertTable(IntPtr ptr)
        {
            bool ret = false;

            string lpStr = Marshal.PtrToStringAuto(ptr);
            string[] lpStrList = lpStr.Split(',');
            // Rows are added and looked up by this string key. Because the counter only grows, the
            // key is unique among the rows on screen.
            string index = iListCount.ToString();

            // Drops the oldest row once the cap is reached, so the list never grows past
            // iListCountMax rows.
            if(m_List.Items.Count == iListCountMax)
            {
                m_List.Items.Remove(m_List.Items[0]);
            }

            m_List.BeginUpdate();

            {
                m_List.Items.Add(index, index, 0);
                m_List.Items[index].SubItems.Add(DateTime.Now.ToString("HH:mm:ss"));
                m_List.Items[index].SubItems.Add(SFC.strFactory);
                m_List.Items[index].SubItems.Add(SFC.strTable);
                m_List.Items[index].SubItems.Add(SFC.strProduct);
                m_List.Items[index].SubItems.Add(SFC.strModelNo);
                m_List.Items[index].SubItems.Add(SFC.strLineCode);
                m_List.Items[index].SubItems.Add(SFC.strStation);
                m_List.Items[index].SubItems.Add(SFC.strMachineNo);
                m_List.Items[index].SubItems.Add(SFC.strVersion);
                m_List.Items[index].SubItems.Add("InsertTable");
                // White text marks rows logged while SFC is enabled; yellow marks rows logged
                // while it is disabled.
                m_List.Items[index].ForeColor = SFC.bEnable > 0 ? Color.White : Color.Yellow;

                ret = SFC.InsertTable(lpStrList);

                if (!ret)
                {
                    m_List.Items[index].BackColor = Color.Red;
                }

                m_List.Items[index].SubItems.Add(SFC.sRet);

                for (int j = 0; j < lpStrList.Count(); j++)
                {
                    m_List.Items[index].SubItems.Add(lpStrList[j]);
                }

                iListCount++;

                m_List.Items[index].EnsureVisible();
            }

            m_List.EndUpdate();

            return Convert.ToInt16(ret);
        }

        /// <summary>
        /// When the input-station flag is not 1, no row is added and SFC is not called, and the
        /// request reports pass (1). Only the first comma field is used as the barcode.
        /// </summary>
        int List_InputBarcode(IntPtr ptr)
        {
            bool ret = false;

            string lpStr = Marshal.PtrToStringAuto(ptr);
            string[] lpStrList = lpStr.Split(',');
            string index = iListCount.ToString();

            if (SFC.bInputStationEnable == 1)
            {
                if (m_List.Items.Count == iListCountMax)
                {
                    m_List.Items.Remove(m_List.Items[0]);
                }

                m_List.BeginUpdate();

                {
                    m_List.Items.Add(index, index, 0);
                    m_List.Items[index].SubItems.Add(DateTime.Now.ToString("HH:mm:ss"));
                    m_List.Items[index].SubItems.Add(SFC.strFactory);
                    // The seven empty cells keep the action name in the same column as the
                    // InsertTable rows: Table, Product, Model No, Line, Station, Machine No and
                    // Version.
                    m_List.Items[index].SubItems.Add("");
                    m_List.Items[index].SubItems.Add("");
                    m_List.Items[index].SubItems.Add("");
                    m_List.Items[index].SubItems.Add("");
                    m_List.Items[index].SubItems.Add("");
                    m_List.Items[index].SubItems.Add("");
                    m_List.Items[index].SubItems.Add("");
                    m_List.Items[index].SubItems.Add("InputBarcode");
                    m_List.Items[index].ForeColor = SFC.bEnable > 0 ? Color.White : Color.Yellow;

                    ret = SFC.InputBarcode(lpStrList[0]);

                    m_List.Items[index].SubItems.Add(SFC.sRet);

                    m_List.Items[index].SubItems.Add(lpStrList[0]);

                    if (ret)
                    {
                        m_List.Items[index].SubItems.Add("PASS");
                    }
                    else
                    {
                        m_List.Items[index].SubItems.Add("FAIL");
                        m_List.Items[index].BackColor = Color.Red;
                    }

                    iListCount++;

                    m_List.Items[index].EnsureVisible();
                }

                m_List.EndUpdate();
            }
            else
            {
                ret = true;
            }

            return Convert.ToInt16(ret);
        }

        /// <summary>
        /// Mirrors List_InputBarcode but is gated by the check-station flag. It fills only the
        /// Product, Line, Station and Version cells, and a skipped check reports pass.
        /// </summary>
        int List_CheckStationPass(IntPtr ptr)
        {
            bool ret = false;

            string lpStr = Marshal.PtrToStringAuto(ptr);
            string[] lpStrList = lpStr.Split(',');
            string index = iListCount.ToString();

            if (SFC.bCheckStationEnable == 1)
            {
                if (m_List.Items.Count == iListCountMax)
                {
                    m_List.Items.Remove(m_List.Items[0]);
                }

                m_List.BeginUpdate();

                {
                    m_List.Items.Add(index, index, 0);
                    m_List.Items[index].SubItems.Add(DateTime.Now.ToString("HH:mm:ss"));
                    m_List.Items[index].SubItems.Add(SFC.strFactory);
                    m_List.Items[index].SubItems.Add("");
                    m_List.Items[index].SubItems.Add(SFC.strProduct);
                    m_List.Items[index].SubItems.Add("");
                    m_List.Items[index].SubItems.Add(SFC.strLineCode);
                    m_List.Items[index].SubItems.Add(SFC.strStation);
                    m_List.Items[index].SubItems.Add("");
                    m_List.Items[index].SubItems.Add(SFC.strVersion);
                    m_List.Items[index].SubItems.Add("CheckStationPass");
                    m_List.Items[index].ForeColor = SFC.bEnable > 0 ? Color.White : Color.Yellow;

                    ret = SFC.CheckStationPass(lpStrList[0]);

                    m_List.Items[index].SubItems.Add(SFC.sRet);

                    m_List.Items[index].SubItems.Add(lpStrList[0]);

                    if (ret)
                    {
                        m_List.Items[index].SubItems.Add("PASS");
                    }
                    else
                    {
                        m_List.Items[index].SubItems.Add("FAIL");
                        m_List.Items[index].BackColor = Color.Red;
                    }

                    iListCount++;

                    m_List.Items[index].EnsureVisible();
                }

                m_List.EndUpdate();
            }
            else
            {
                ret = true;
            }

            return Convert.ToInt16(ret);
        }

        /// <summary>
        /// The payload is "NAME" or "NAME,VALUE". For example, "GET_MODELNO_LINE,X" queries the
        /// name GET_MODELNO_LINE with the value X, and the row's action cell shows
        /// "*GET_MODELNO_LINE".
        /// </summary>
        int List_GetSpecialValue(IntPtr ptr)
        {
            bool ret = false;

            string lpStr = Marshal.PtrToStringAuto(ptr);
            string[] lpStrList = lpStr.Split(',');
            string value = lpStrList.Length > 1 ? lpStrList[1] : "";
            string index = iListCount.ToString();

            // A GET_MODELNO_LINE query runs only in auto mode, and every other query runs only
            // outside it; a skipped query reports pass with no row. A payload with no value field
            // queries an empty value.
            if ((1 == SFC.bAutoGetModelNoLineNo && lpStrList[0] == "GET_MODELNO_LINE") ||
                (0 == SFC.bAutoGetModelNoLineNo && lpStrList[0] != "GET_MODELNO_LINE"))
            {
                if (m_List.Items.Count == iListCountMax)
                {
                    m_List.Items.Remove(m_List.Items[0]);
                }

                m_List.BeginUpdate();

                {
                    m_List.Items.Add(index, index, 0);
                    m_List.Items[index].SubItems.Add(DateTime.Now.ToString("HH:mm:ss"));
                    m_List.Items[index].SubItems.Add(SFC.strFactory);
                    m_List.Items[index].SubItems.Add("");
                    m_List.Items[index].SubItems.Add(SFC.strProduct);
                    m_List.Items[index].SubItems.Add("");
                    m_List.Items[index].SubItems.Add("");
                    m_List.Items[index].SubItems.Add("");
                    m_List.Items[index].SubItems.Add("");
                    m_List.Items[index].SubItems.Add("");
                    m_List.Items[index].SubItems.Add("*" + lpStrList[0]);
                    m_List.Items[index].ForeColor = SFC.bEnable > 0 ? Color.White : Color.Yellow;

                    ret = SFC.GetSpecialValue(lpStrList[0], value);

                    m_List.Items[index].SubItems.Add(SFC.sRet);

                    m_List.Items[index].SubItems.Add(value);

                    if (ret)
                    {
                        m_List.Items[index].SubItems.Add("PASS");
                    }
                    else
                    {
                        m_List.Items[index].SubItems.Add("FAIL");
                        m_List.Items[index].BackColor = Color.Red;
                    }

                    iListCount++;

                    m_List.Items[index].EnsureVisible();
                }

                m_List.EndUpdate();
            }
            else
            {
                ret = true;
            }

            return Convert.ToInt16(ret);
        }


        /// <summary>
        /// Copies SFC's loaded state into the Setting controls and the icons. A factory other than
        /// CQ, DG or SMT leaves no selection, because clearing the items resets it, and a later
        /// Apply then saves an empty factory.
        /// </summary>
        void SFC_Init()
        {
            SFC.Init();

            setFactory.Items.Clear();
            setFactory.Items.Add("CQ");
            setFactory.Items.Add("DG");
            setFactory.Items.Add("SMT");

            if(SFC.strFactory == "CQ")
            {
                setFactory.SelectedIndex = 0;
            }
            else if (SFC.strFactory == "DG")
            {
                setFactory.SelectedIndex = 1;
            }
            else if(SFC.strFactory == "SMT")
            {
                setFactory.SelectedIndex = 2;
            }

            setSFCEnable.Checked = Convert.ToBoolean(SFC.bEnable);
            setCheckStationEnable.Checked = Convert.ToBoolean(SFC.bCheckStationEnable);
            setInputStationEnable.Checked = Convert.ToBoolean(SFC.bInputStationEnable);

            setProduct.Text = SFC.strProduct;
            setStation.Text = SFC.strStation;
            setTable.Text = SFC.strTable;
            setModelNo.Text = SFC.strModelNo;
            setLineNo.Text = SFC.strLineCode;
            setMachineNo.Text = SFC.strMachineNo;
            setVersion.Text = SFC.strVersion;

            setSelectErrCodeDlg.Checked = Convert.ToBoolean(SFC.bSelectErrCodeDlg);
            setAutoGetModelNoLineNo.Checked = Convert.ToBoolean(SFC.bAutoGetModelNoLineNo);

            // The tray icon, and the window icon copied from it, show whether SFC is enabled; any
            // value other than 1 shows the stopped icon.
            if (SFC.bEnable == 1)
            {
                notifyIcon1.Icon = Properties.Resources.database;
            }
            else
            {
                notifyIcon1.Icon = Properties.Resources.terminate;
            }

            Icon = notifyIcon1.Icon;

        }

        /// <summary>
        /// Saves every Setting control under the SFCS section and then re-runs SFC_Init, so the
        /// form and SFC are read back from what was just written. Checkboxes are stored as 1 or 0.
        /// </summary>
        void OnSFC_BtnApply(object sender, EventArgs e)
        {
            Param.WritePrivateProfileStringEx("SFCS", "Factory", setFactory.Text);
            Param.WritePrivateProfileInt("SFCS", "Enable", Convert.ToInt16(setSFCEnable.Checked));
            Param.WritePrivateProfileInt("SFCS", "CheckStationEnable", Convert.ToInt16(setCheckStationEnable.Checked));
            Param.WritePrivateProfileInt("SFCS", "InputStationEnable", Convert.ToInt16(setInputStationEnable.Checked));
            Param.WritePrivateProfileStringEx("SFCS", "ProductName", setProduct.Text);
            Param.WritePrivateProfileStringEx("SFCS", "Station", setStation.Text);
            Param.WritePrivateProfileStringEx("SFCS", "Table", setTable.Text);
            Param.WritePrivateProfileStringEx("SFCS", "Model_No", setModelNo.Text);
            Param.WritePrivateProfileStringEx("SFCS", "Line_Code", setLineNo.Text);
            Param.WritePrivateProfileStringEx("SFCS", "Machine_No", setMachineNo.Text);
            Param.WritePrivateProfileStringEx("SFCS", "Version", setVersion.Text);
            Param.WritePrivateProfileInt("SFCS", "SelectErrorCodeDialog", Convert.ToInt16(setSelectErrCodeDlg.Checked));
            Param.WritePrivateProfileInt("SFCS", "AutoGetModelNoLineNo", Convert.ToInt16(setAutoGetModelNoLineNo.Checked));

            SFC_Init();
        }

        /// <summary>
        /// Rebuilds the list from scratch: it removes all columns and rows and resets the counter.
        /// It then adds the default columns with their saved widths, followed by the user columns,
        /// and finally refreshes the Test Item grid. Param.Columns_Default and Columns_User are
        /// flat arrays of alternating name and width.
        /// </summary>
        void List_Init()
        {
            StringBuilder lpString = new StringBuilder(512);

            m_List.View = View.Details;

            m_List.FullRowSelect = true;
            m_List.AllowColumnReorder = true;

            {
                m_List.BackColor = Color.FromArgb(0, 128, 128);
                m_List.ForeColor = Color.White;
            }

            iListCount = 0;

            m_List.Clear();

            m_List.BeginUpdate();

            // default
            {
                Param.GetPrivateProfileString("General", "ListColumnsWidth", "N/A", lpString, 512, Param.IniFile);
                string[] lpStrW = lpString.ToString().Split(',');

                // check count of section
                if (lpStrW.Count() != (Param.Columns_Default.Count())/2)
                {
                    // A missing or mismatched width list, including the "N/A" default, falls back
                    // to this built-in list.
                    lpStrW = "50,60,48,38,48,62,53,95,37,38,116,95,108,41,76,101".Split(',');
                }

                for (int i = 0; i < (Param.Columns_Default.Count()) / 2; i++)
                {
                    // The widths are written back into the shared default array, so
                    // OnBtnSaveColumnsWidth starts from the widths in use.
                    Param.Columns_Default[i * 2 + 1] = lpStrW[i];
                }

                for (int i = 0; i < (Param.Columns_Default.Count()) / 2; i++)
                {
                    // Widths are parsed as Int16, so a width that is not numeric makes List_Init
                    // throw.
                    m_List.Columns.Add(Param.Columns_Default[i * 2 + 0], Convert.ToInt16(Param.Columns_Default[i * 2 + 1]));
                }
            }

            // user
            {
                // Loads the List_Columns section into Param.Columns_User as name and width pairs,
                // which the following loop and DataGridView_Init read.
                Param.GetSectionList("List_Columns", Param.IniFile);

                for (int i = 0; i < (Param.Columns_User.Count()) / 2; i++)
                {
                    m_List.Columns.Add(Param.Columns_User[i * 2 + 0], Convert.ToInt16(Param.Columns_User[i * 2 + 1]));
                }
            }

            m_List.EndUpdate();

            // This replaces the field's starting value of 10.
            iListCountMax = Param.GetPrivateProfileInt("General", "List_MaxCount", 10000, Param.IniFile);
            DataGridView_Init();
        }

        /// <summary>
        /// Shows each user column as a name and width row, so the Save button can write the section
        /// back. Clearing the rows first stops repeated calls from duplicating them.
        /// </summary>
        void DataGridView_Init()
        {
            dataGridView1.ColumnCount = 2;

            dataGridView1.Columns[0].Name = "Test Item";
            dataGridView1.Columns[0].SortMode = DataGridViewColumnSortMode.NotSortable;

            dataGridView1.Columns[1].Name = "Columns width";
            dataGridView1.Columns[1].SortMode = DataGridViewColumnSortMode.NotSortable;

            dataGridView1.Rows.Clear();

            for (int i = 0; i < (Param.Columns_User.Count()) / 2; i++)
            {
                string[] row = {Param.Columns_User[i * 2 + 0], Param.Columns_User[i * 2 + 1] };
                dataGridView1.Rows.Add(row);
            }

        }

        private void AddSubBarcode_Click(object sender, EventArgs e)
        {
            // Inserts at row 0 because saving rejects BARCODE_PART in any other row. The default
            // width is 108.
            string[] row = { "BARCODE_PART", "108" };
            dataGridView1.Rows.Insert(0, row);
        }

        /// <summary>
        /// Rebuilds the List_Columns section as "name=width" lines joined by CRLF. For example, the
        /// rows BARCODE_PART/108 and TEMP/60 give "BARCODE_PART=108\r\nTEMP=60". A BARCODE_PART row
        /// below the first stops the save and shows a message. The list is rebuilt in either case.
        /// </summary>
        void OnBtnSave_TestResultParam(object sender, EventArgs e)
        {
            bool bPass = true;
            String strSection = "";

            foreach (DataGridViewRow row in dataGridView1.Rows)
            {
                // A row is saved only when it has a name and a width that List_Init can read as
                // Int16; any other width would make every later List_Init throw.
                if (row.Cells["Test Item"].Value != null && short.TryParse(Convert.ToString(row.Cells["Columns width"].Value), out _))
                {
                    if (row.Index != 0 && row.Cells["Test Item"].Value.ToString() == "BARCODE_PART")
                    {
                        MessageBox.Show("BARCODE_PART 一定要放在第一行");
                        bPass = false;
                        break;
                    }

                    if (strSection.Length != 0)
                    {
                        strSection += "\r\n";
                    }

                    strSection += row.Cells["Test Item"].Value.ToString() + "=" + row.Cells["Columns width"].Value.ToString();
                }
            }

            if(bPass)
            {
                Param.WritePrivateProfileSection("List_Columns", strSection, Param.IniFile);
            }

            List_Init();
        }


        /// <summary>
        /// A right double-click on any list view rebuilds the list, which clears the logged rows.
        /// Returning true consumes the message; every other message passes through.
        /// </summary>
        public bool PreFilterMessage(ref Message m)
        {
            switch(m.Msg)
            {
                case Win32Consts.WM_RBUTTONDBLCLK:
                    if (Control.FromHandle(m.HWnd) is ListView)
                    {
                        List_Init();
                        return true;
                    }

                    break;
            }

            return false;
        }


        /// <summary>
        /// Copies each header's current width into every default or user entry with the same name,
        /// then saves all default widths as one comma list and each user width as its own key. For
        /// example, default widths 50, 60 and 48 are saved as "50,60,48".
        /// </summary>
        private void OnBtnSaveColumnsWidth(object sender, EventArgs e)
        {
            int i = 0;
            string s = "";

            foreach (ColumnHeader header in m_List.Columns)
            {
                for (i = 0; i < (Param.Columns_Default.Count()) / 2; i++)
                {
                    if (header.Text.CompareTo(Param.Columns_Default[i * 2 + 0]) == 0)
                    {
                        Param.Columns_Default[i * 2 + 1] = header.Width.ToString();
                    }
                }

                for (i = 0; i < (Param.Columns_User.Count()) / 2; i++)
                {
                    if (header.Text.CompareTo(Param.Columns_User[i * 2 + 0]) == 0)
                    {
                        Param.Columns_User[i * 2 + 1] = header.Width.ToString();
                    }
                }
            }

            for (i = 0; i < (Param.Columns_Default.Count()) / 2; i++)
            {
                s += Param.Columns_Default[i * 2 + 1] + ",";
            }

            Param.WritePrivateProfileStringEx("General", "ListColumnsWidth", s.TrimEnd(','));

            for (i = 0; i < (Param.Columns_User.Count()) / 2; i++)
            {
                Param.WritePrivateProfileStringEx("List_Columns", Param.Columns_User[i * 2 + 0], Param.Columns_User[i * 2 + 1]);
            }
        }

        /// <summary>
        /// Minimizing hides the window, leaving only the tray icon; a double-click on the icon
        /// brings the window back.
        /// </summary>
        private void OnResize(object sender, EventArgs e)
        {
            if (FormWindowState.Minimized == WindowState)
            {
                Hide();
            }
        }

        private void OnClickSystemTray(object sender, MouseEventArgs e)
        {
            Show();
            WindowState = FormWindowState.Normal;
        }

        /// <summary>
        /// Stays false while the exit prompt is open, so a second close request made during the
        /// prompt is cancelled instead of opening another prompt.
        /// </summary>
        bool bCloseMutex = true;

        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (bCloseMutex)
            {
                bCloseMutex = false;

                DialogResult exitResult = MessageBox.Show(
                    "Do you want to Exit ?", "SFC Manager", MessageBoxButtons.YesNo);

                if (exitResult == DialogResult.No)
                {
                    e.Cancel = true;
                }

                bCloseMutex = true;
            }
            else
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// In auto mode the Model No and Line boxes are disabled, so they cannot be edited by hand.
        /// </summary>
        private void OnAutoGetModelNoLineNo(object sender, EventArgs e)
        {
            setModelNo.Enabled = !setAutoGetModelNoLineNo.Checked;
            setLineNo.Enabled = !setAutoGetModelNoLineNo.Checked;
        }

        /// <summary>
        /// WM_APP is the start of the message range set aside for an application's private
        /// messages. For example, UM_MSG is 0x8000 + 201 = 0x80C9.
        /// </summary>
        public class Win32Consts
        {
            public const int WM_APP = 0x8000;

            public const int UM_MSG = WM_APP + 201;
            public const int UM_RELOAD = WM_APP + 202;
            public const int UM_SYSTEM_TRAY = WM_APP + 202;

            public const int WM_LBUTTONDBLCLK = 0x0203;
            public const int WM_RBUTTONDBLCLK = 0x0206;

            public const int WM_COPYDATA = 0x004A;
        }

        /// <summary>
        /// These are the command codes that ParserShareMemory reads from the LParam of UM_MSG.
        /// </summary>
        public class SFCM_Consts
        {
            public const uint SFCM_INPUT_BARCODE = 0;
            public const uint SFCM_CHECK_STATION_PASS = 1;
            public const uint SFCM_INSERT_TABLE = 2;
            public const uint SFCM_SELECT_ERROR_CODE = 3;
            public const uint SFCM_GET_FLAG_CHECK_STATION_PASS = 4;
            public const uint SFCM_GET_FLAG_INPUT_STATION = 5;
            public const uint SFCM_GET_SPECIAL_VALUE = 6;

        }


        public struct COPYDATASTRUCT
        {
            public uint dwData;
            public int cbData;
            public IntPtr lpData;
        }

        /// <summary>
        /// Disposes the designer's components, which include the tray icon, before the base form is
        /// disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
