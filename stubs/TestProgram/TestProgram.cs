// Stand-in for the line's test program, which on Windows sends its commands to SFC Manager from
// another process through named shared memory and window messages. Under Mono neither crosses a
// process, so this program starts SFC Manager inside its own process and delivers each command to
// the main form as SendMessage would. Commands come from standard input, one a line:
// "<command number> <payload>", or "reload".
using System;
using System.IO.MemoryMappedFiles;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using SFCManager;

namespace TestProgram
{
    public static class Line
    {
        // Starts SFC Manager's own entry point on an STA thread and waits for its main form.
        public static Form Start(string[] args)
        {
            Thread thread = new Thread(() => typeof(Form1).Assembly.EntryPoint.Invoke(null, new object[] { args }));
            thread.SetApartmentState(ApartmentState.STA);
            thread.IsBackground = true;
            thread.Start();

            while (Application.OpenForms.Count == 0 || !Application.OpenForms[0].IsHandleCreated)
            {
                Thread.Sleep(50);
            }

            return Application.OpenForms[0];
        }

        // Writes the payload length and the payload, then delivers the message on the form's
        // thread and returns its result.
        public static int Send(Form form, MemoryMappedFile memory, int msg, uint command, string payload)
        {
            byte[] text = (Marshal.SystemDefaultCharSize == 2 ? Encoding.Unicode : Encoding.UTF8).GetBytes(payload + "\0");

            using (MemoryMappedViewAccessor view = memory.CreateViewAccessor())
            {
                view.WriteArray(0, new byte[4096], 0, 4096);
                view.Write(0, (ushort)text.Length);
                view.WriteArray(2, text, 0, text.Length);
            }

            return (int)form.Invoke(new Func<int>(() =>
            {
                Message m = Message.Create(form.Handle, msg, IntPtr.Zero, new IntPtr(command));
                form.WindowTarget.OnMessage(ref m);
                return m.Result.ToInt32();
            }));
        }

        // Reads a UTF-16 string of at most chars characters at offset, up to its terminator.
        public static string Read(MemoryMappedFile memory, int offset, int chars)
        {
            byte[] bytes = new byte[chars * 2];

            using (MemoryMappedViewAccessor view = memory.CreateViewAccessor())
            {
                view.ReadArray(offset, bytes, 0, bytes.Length);
            }

            return Encoding.Unicode.GetString(bytes).Split('\0')[0];
        }

        static void Main(string[] args)
        {
            Form form = Start(args);
            string name = (string)form.Invoke(new Func<string>(() => form.Text));

            using (MemoryMappedFile memory = MemoryMappedFile.CreateNew(name, 4096))
            {
                string line;

                while ((line = Console.ReadLine()) != null)
                {
                    if (line.Trim() == "reload")
                    {
                        Send(form, memory, Form1.Win32Consts.UM_RELOAD, 0, "");
                        Console.WriteLine("reloaded");
                        continue;
                    }

                    string[] parts = line.Split(new[] { ' ' }, 2);
                    uint command = uint.Parse(parts[0]);
                    int ret = Send(form, memory, Form1.Win32Consts.UM_MSG, command, parts.Length > 1 ? parts[1] : "");

                    if (command == Form1.SFCM_Consts.SFCM_SELECT_ERROR_CODE)
                    {
                        Console.WriteLine(ret + " " + Read(memory, 0, ret) + " " + Read(memory, 1024, 512));
                    }
                    else
                    {
                        Console.WriteLine(ret + " " + Read(memory, 3000, 548));
                    }
                }
            }

            // Closing the form would ask "Do you want to Exit ?".
            Environment.Exit(0);
        }
    }
}
