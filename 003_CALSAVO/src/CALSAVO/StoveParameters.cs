/*
 * Shows the settings of one stove, meaning its zones and chain speed, in a read-only dialog. On
 * load the form sets its captions in the current language and lists the .sto files found in the
 * Parameters folder. It then reads the file named by Pub.StoveName. ReadStoveFile stores the stove
 * name, zone count, speed and per-zone temperatures in Pub's static fields and in
 * AllStoveDownTemp, and ReadStove copies those values into the grid. Picking another stove in the
 * list changes Pub.StoveName and reads again.
 */
namespace CALSAVO
{
    using System;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;

    /// <summary>
    /// 炉子参数窗体（Pub.MStoveParameters）：从 Parameters\*.sto 选择炉子，显示各温区的名称、上下限设定温度
    /// 和链速；"炉子管理"打开 Stove。
    /// </summary>
    public class StoveParameters : Form
    {
        // 各温区的下限设定温度，下标 1..Pub.StoveZoneNums（与 Pub.AllStoveUpTemp 相同），报表读取
        public static string[] AllStoveDownTemp = new string[1];

        public ComboBox StoveCombox;
        public DataGridView ZoneGridView;
        public TextBox SpeedBox;
        public Button BStove;
        public Button BQuit;
        private Label LStove;
        private Label LSpeed;

        public StoveParameters()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 读取 .sto 或 .pa 文件的 Stove 段（炉子名称、温区数、链速）和 StoveParas 段（每个温区一行：
        /// 名称 上限温度 下限温度）到 Pub 和 AllStoveDownTemp。文件没有 Stove 段时不改变它们。
        /// </summary>
        public static void ReadStoveFile(string file)
        {
            string[] head = FCurveInterface.ReadBlock(file, "Stove", "StoveParas");
            string[] zones = FCurveInterface.ReadBlock(file, "StoveParas", "Craft");
            int count;
            // The Stove block must give at least three lines, with the second one numeric. For
            // example, the lines "A", "8", "80" give stove A with 8 zones at speed 80. A
            // non-numeric count also leaves every field unchanged.
            if (head.Length < 3 || !int.TryParse(head[1].Trim(), out count))
            {
                return;
            }
            Pub.StoveName = head[0];
            Pub.StoveZoneNums = count;
            Pub.StoveSpeed = head[2].Trim();
            // The arrays get count + 1 slots because zones are numbered from 1, so slot 0 stays
            // null.
            Pub.AllStoveName = new string[count + 1];
            Pub.AllStoveUpTemp = new string[count + 1];
            AllStoveDownTemp = new string[count + 1];
            for (int i = 1; i <= count; i++)
            {
                // Zones that have no line in StoveParas get empty strings. Runs of spaces count as
                // one separator, so "Z1  230 220" gives Z1, 230 and 220, while "Z2 240" leaves the
                // lower temperature "".
                string[] parts = (i <= zones.Length ? zones[i - 1] : "").Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                Pub.AllStoveName[i] = parts.Length > 0 ? parts[0] : "";
                Pub.AllStoveUpTemp[i] = parts.Length > 1 ? parts[1] : "";
                AllStoveDownTemp[i] = parts.Length > 2 ? parts[2] : "";
            }
        }

        /// <summary>
        /// 读取 Parameters\&lt;Pub.StoveName&gt;.sto 并显示。
        /// </summary>
        public void ReadStove()
        {
            ReadStoveFile(Application.StartupPath + "\\Parameters\\" + Pub.StoveName + ".sto");
            StoveCombox.Text = Pub.StoveName;
            ZoneGridView.Rows.Clear();
            // The loop is also bounded by the array length, because a zone count kept from an
            // earlier read could otherwise index past arrays that are shorter.
            for (int i = 1; i <= Pub.StoveZoneNums && i < Pub.AllStoveName.Length; i++)
            {
                ZoneGridView.Rows.Add(Pub.AllStoveName[i], Pub.AllStoveUpTemp[i], AllStoveDownTemp[i]);
            }
            SpeedBox.Text = Pub.StoveSpeed;
        }

        /// <summary>
        /// 炉子列表：Parameters 中的 .sto 文件名（不含扩展名）。
        /// </summary>
        public void AddToCombox()
        {
            FileInfo[] files;
            try
            {
                // If the folder is missing or cannot be listed, the method returns and the list
                // keeps its old items.
                files = new DirectoryInfo(Application.StartupPath + "\\Parameters").GetFiles();
            }
            catch
            {
                return;
            }
            StoveCombox.Items.Clear();
            foreach (FileInfo file in files)
            {
                // IndexOf > 0 skips a file named just ".sto". EndsWith is case-sensitive, so
                // ".STO" files are not listed.
                if (file.Name.IndexOf(".sto") > 0 & file.Name.EndsWith(".sto"))
                {
                    // Removing the four characters ".sto" leaves the name that ReadStove adds
                    // ".sto" back to.
                    StoveCombox.Items.Add(file.Name.Substring(0, file.Name.Length - 4));
                }
            }
            StoveCombox.Text = Pub.StoveName;
        }

        private void StoveParameters_Load(object sender, EventArgs e)
        {
            Text = FCurveInterface.LanguageText("炉子参数", "Stove parameters", "爐子參數");
            LStove.Text = FCurveInterface.LanguageText("炉子名称", "Stove", "爐子名稱");
            LSpeed.Text = FCurveInterface.LanguageText("链速(cm/min)", "Speed(cm/min)", "鏈速(cm/min)");
            BStove.Text = FCurveInterface.LanguageText("炉子管理", "Stoves", "爐子管理");
            BQuit.Text = FCurveInterface.LanguageText("退出", "Exit", "退出");
            ZoneGridView.Columns[0].HeaderText = FCurveInterface.LanguageText("温区", "Zone", "溫區");
            ZoneGridView.Columns[1].HeaderText = FCurveInterface.LanguageText("上温区℃", "Up℃", "上溫區℃");
            ZoneGridView.Columns[2].HeaderText = FCurveInterface.LanguageText("下温区℃", "Down℃", "下溫區℃");
            // The list is filled before the file is read, so the name that ReadStove puts in the
            // combo box can match an item.
            AddToCombox();
            ReadStove();
        }

        private void StoveCombox_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // The selected item is a file name without its extension. If nothing is selected,
            // Convert.ToString gives "".
            Pub.StoveName = Convert.ToString(StoveCombox.SelectedItem);
            ReadStove();
        }

        private void BStove_Click(object sender, EventArgs e)
        {
            new Stove().ShowDialog();
        }

        /// <summary>
        /// The three grid columns must match the three headers set on load and the three values
        /// added per row. BQuit's Cancel result, also used as the form's CancelButton, closes the
        /// dialog with Esc or a click.
        /// </summary>
        private void InitializeComponent()
        {
            LStove = new Label { Location = new Point(12, 15), Size = new Size(90, 20) };
            StoveCombox = new ComboBox { Location = new Point(105, 12), Size = new Size(200, 20), DropDownStyle = ComboBoxStyle.DropDownList };
            StoveCombox.SelectionChangeCommitted += new EventHandler(StoveCombox_SelectionChangeCommitted);
            BStove = new Button { Name = "BStove", Location = new Point(315, 10), Size = new Size(90, 25) };
            BStove.Click += new EventHandler(BStove_Click);
            ZoneGridView = new DataGridView { Location = new Point(12, 45), Size = new Size(393, 260), ReadOnly = true, AllowUserToAddRows = false, AllowUserToDeleteRows = false, RowHeadersVisible = false, BackgroundColor = SystemColors.Control, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill, ColumnCount = 3 };
            LSpeed = new Label { Location = new Point(12, 318), Size = new Size(90, 20) };
            SpeedBox = new TextBox { Location = new Point(105, 315), Size = new Size(100, 20), ReadOnly = true };
            BQuit = new Button { Location = new Point(315, 312), Size = new Size(90, 25), DialogResult = DialogResult.Cancel };
            ClientSize = new Size(417, 350);
            Controls.AddRange(new Control[] { LStove, StoveCombox, BStove, ZoneGridView, LSpeed, SpeedBox, BQuit });
            CancelButton = BQuit;
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            StartPosition = FormStartPosition.CenterScreen;
            ShowInTaskbar = false;
            Load += new EventHandler(StoveParameters_Load);
        }
    }
}
