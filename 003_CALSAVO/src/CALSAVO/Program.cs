/*
 * Starts the Windows Forms application. It reads the language first, so every window built
 * afterwards uses it, then runs StartForm as the message-loop form.
 */
namespace CALSAVO
{
    using System;
    using System.IO;
    using System.Windows.Forms;

    public static class Program
    {
        /// <summary>
        /// 程序入口：读取界面语言，显示启动画面，启动画面的定时器再建立曲线主窗体。
        /// </summary>
        [STAThread]
        private static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            ReadLanguage();
            Pub.MStartForm = new StartForm();
            Application.Run(Pub.MStartForm);
        }

        /// <summary>
        /// Data\Language.las 的第一行是界面语言：1 简体中文，2 English，3 繁體中文。
        /// </summary>
        public static void ReadLanguage()
        {
            try
            {
                StreamReader reader = new StreamReader(Application.StartupPath + "\\Data\\Language.las");
                // The value is not range-checked. Numbers other than 2 or 3 later show Chinese
                // through LanguageText.
                Pub.WhichLanguage = Convert.ToInt32(reader.ReadLine().Trim());
                reader.Close();
            }
            catch
            {
                // A missing, empty or non-numeric file falls back to Simplified Chinese.
                Pub.WhichLanguage = 1;
            }
        }
    }
}
