/*
 * Drives the error code selection dialog from end to end. Each test builds a form and arms a
 * UI-thread timer that waits for the dialog to appear and acts on it. It then sends the
 * select-error-code command and checks the returned value and the text left in shared memory. The
 * timer is armed before Send is called, because the dialog is handled while the command is being
 * processed.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace SFCManager.Tests
{
    public class SelectErrorCodeTests
    {
        // Acts on the error code dialog as soon as it is open.
        static Timer OnDialog(Action<SelectErrorCode> act)
        {
            return Ui.Run(() =>
            {
                // Created inside Ui.Run so it belongs to the program's UI thread, where a Windows
                // Forms timer raises Tick; it polls every 100 ms until the dialog is found.
                Timer timer = new Timer { Interval = 100 };
                timer.Tick += (s, e) =>
                {
                    SelectErrorCode dialog = Application.OpenForms.OfType<SelectErrorCode>().FirstOrDefault();

                    if (dialog != null)
                    {
                        timer.Stop();
                        // Tag records that the dialog was seen; DialogSwitchedOffOpensNothing
                        // asserts it stays null.
                        timer.Tag = dialog;
                        act(dialog);
                    }
                };
                timer.Start();
                return timer;
            });
        }

        [Fact]
        public void ChosenCodeComesBackWithItsDescription()
        {
            Form1 form = Ui.NewForm();
            OnDialog(dialog =>
            {
                ListView list = Ui.Find<ListView>(dialog, "listErrorCode");
                // Selects the second row, from which the expected code E002 and its description
                // follow.
                list.Items[1].Selected = true;
                Ui.Find<Button>(dialog, "btnOK").PerformClick();
            });

            int ret = Ui.Send(form, Form1.SFCM_Consts.SFCM_SELECT_ERROR_CODE, "0").Item1;

            // 4 is the length of E002: the result is the number of characters to read at offset 0,
            // while the description is read from offset 1024.
            Assert.Equal(4, ret);
            Assert.Equal("E002", Ui.Read(0, ret));
            Assert.Equal("Short circuit", Ui.Read(1024, 512));
        }

        [Fact]
        public void DialogSwitchedOffOpensNothing()
        {
            Form1 form = Ui.NewForm("SelectErrorCodeDialog=0");
            Timer timer = OnDialog(dialog => dialog.Close());

            Assert.Equal(0, Ui.Send(form, Form1.SFCM_Consts.SFCM_SELECT_ERROR_CODE, "1").Item1);
            // DoEvents lets any pending tick run on the UI thread before the timer is stopped, so
            // a null Tag means no dialog was ever found.
            Assert.Null(Ui.Run(() => { Application.DoEvents(); timer.Stop(); return timer.Tag; }));
        }

        [Fact]
        public void ClosingWithoutChoiceNeedsTheReturnFlag()
        {
            Form1 form = Ui.NewForm();
            bool stayedOpen = false;
            OnDialog(dialog =>
            {
                dialog.Close();
                // With payload 0, Close leaves the dialog visible, so a code must still be chosen;
                // with payload 1 below, Close alone ends the command with 0.
                stayedOpen = dialog.Visible;
                Ui.Find<ListView>(dialog, "listErrorCode").Items[0].Selected = true;
                Ui.Find<Button>(dialog, "btnOK").PerformClick();
            });

            Assert.Equal(4, Ui.Send(form, Form1.SFCM_Consts.SFCM_SELECT_ERROR_CODE, "0").Item1);
            Assert.True(stayedOpen);

            OnDialog(dialog => dialog.Close());
            Assert.Equal(0, Ui.Send(form, Form1.SFCM_Consts.SFCM_SELECT_ERROR_CODE, "1").Item1);
        }
    }
}
