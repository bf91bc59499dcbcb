namespace CALSAVO.Tests
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    /// <summary>
    /// Test helper: gives each test a fresh copy of the program folder (Data, Pros, Parameters,
    /// ReplaceModle) and points Application.StartupPath at it. Under Mono, StartupPath is the
    /// directory of the process's first command-line argument, which the runtime lets us set.
    /// </summary>
    public static class ProgramFolder
    {
        [DllImport("__Internal")]
        private static extern int mono_runtime_set_main_args(int argc, string[] argv);

        public static string Path { get; private set; }

        public static string New()
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
            {
                form.Dispose();
            }
            string build = AppDomain.CurrentDomain.BaseDirectory;
            if (Path != null)
            {
                Directory.Delete(Path, true);
            }
            Path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "calsavo-" + Guid.NewGuid().ToString("N"));
            foreach (string dir in new[] { "Data", "Pros", "Parameters", "ReplaceModle" })
            {
                Directory.CreateDirectory(System.IO.Path.Combine(Path, dir));
                if (Directory.Exists(System.IO.Path.Combine(build, dir)))
                {
                    foreach (string file in Directory.GetFiles(System.IO.Path.Combine(build, dir)))
                    {
                        File.Copy(file, System.IO.Path.Combine(Path, dir, System.IO.Path.GetFileName(file)));
                    }
                }
            }
            mono_runtime_set_main_args(1, new[] { System.IO.Path.Combine(Path, "CALSAVO.exe") });
            // Mono's file dialogs fall back to the desktop folder and stop at a message box when it
            // does not exist, as on a machine without a desktop: point the desktop at this folder.
            Environment.SetEnvironmentVariable("XDG_DESKTOP_DIR", Path);
            Pub.WhichLanguage = 1;
            Pub.strFileName = null;
            Pub.CurveName = "Sample";
            Pub.strOldprogammeName = "Sample";
            Pub.IfShowCancel = false;
            return Path;
        }

        /// <summary>Writes a curve file in the program's layout: rows of samples, one column a channel.</summary>
        public static string WriteCurve(string name, double period, params double[][] channels)
        {
            int n = channels[0].Length;
            List<string> lines = new List<string> { n.ToString(), channels.Length.ToString(), "Oven", "Craft", name, "Product", "", period.ToString(), "2024-01-02 03:04:05" };
            lines.AddRange(Enumerable.Range(1, n).Select(i => i.ToString()));
            foreach (double[] c in channels)
            {
                lines.AddRange(c.Select(v => v.ToString()));
            }
            string file = System.IO.Path.Combine(Path, "Pros", name + ".tesd");
            File.WriteAllText(file, string.Join("\r\n", lines) + "\r\n");
            File.Copy(System.IO.Path.Combine(Path, "Pros", "Sample.tesd.pa"), file + ".pa", true);
            return file;
        }

        /// <summary>Loads a curve into a new main window the way the program does.</summary>
        public static FCurveInterface Open(string file)
        {
            Pub.strFileName = file;
            Pub.CurveName = System.IO.Path.GetFileNameWithoutExtension(file);
            Pub.MCurveInterface = new FCurveInterface();
            Pub.MCurveInterface.InitLoad();
            Pub.MCurveInterface.Show();
            Pub.MCurveInterface.LoadInit();
            return Pub.MCurveInterface;
        }

        /// <summary>Pumps messages until the condition holds (or fails the test after 10 s).</summary>
        public static void WaitFor(Func<bool> condition)
        {
            DateTime end = DateTime.Now.AddSeconds(10);
            while (!condition())
            {
                if (DateTime.Now > end)
                {
                    throw new TimeoutException("condition not reached");
                }
                Application.DoEvents();
            }
        }

        /// <summary>
        /// Answers the next modal dialog of type T that the code shows: the action runs on it once
        /// it is visible (for example clicking a button), so no dialog is left waiting.
        /// </summary>
        public static void Answer<T>(Action<T> action) where T : Form
        {
            Timer timer = new Timer { Interval = 20 };
            timer.Tick += (s, e) =>
            {
                T form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                // Windows that list files fill their grid on a worker thread (ReadFile); act
                // once it has ended, as a user would, so no abort races it.
                System.Reflection.FieldInfo worker = typeof(T).GetField("ReadFile", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public);
                System.Threading.Thread thread = form == null || worker == null ? null : worker.GetValue(form) as System.Threading.Thread;
                if (form != null && (thread == null || !thread.IsAlive))
                {
                    timer.Stop();
                    timer.Dispose();
                    action(form);
                }
            };
            timer.Start();
        }
    }
}
