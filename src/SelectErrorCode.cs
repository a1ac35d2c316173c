using System;
using System.IO;
using System.Windows.Forms;

namespace SFCManager
{
    public partial class SelectErrorCode : Form
    {
        // Non-zero lets the operator close the dialog without choosing a code.
        public byte bReturn = 0;

        public string strErr = "";
        public string strErrDesc = "";

        public SelectErrorCode()
        {
            InitializeComponent();
        }

        // Loads the error codes of the test program from ErrorCode.ini beside the INI file, one
        // section per test program title.
        public void LoadErrorCode(string testAP)
        {
            Param.ErrorCodeList = Param.GetSection(testAP, Path.Combine(Path.GetDirectoryName(Param.IniFile), "ErrorCode.ini"));

            listErrorCode.Items.Clear();

            for (int i = 0; i < Param.ErrorCodeList.Count / 2; i++)
            {
                listErrorCode.Items.Add(Param.ErrorCodeList[i * 2 + 0]).SubItems.Add(Param.ErrorCodeList[i * 2 + 1]);
            }
        }

        private void OnBtnOK(object sender, EventArgs e)
        {
            if (listErrorCode.SelectedItems.Count > 0)
            {
                strErr = listErrorCode.SelectedItems[0].Text;
                strErrDesc = listErrorCode.SelectedItems[0].SubItems[1].Text;
            }

            Close();
        }

        private void SelectErrorCode_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (0 == bReturn && 0 == strErr.Length)
            {
                e.Cancel = true;
            }
        }
    }
}
