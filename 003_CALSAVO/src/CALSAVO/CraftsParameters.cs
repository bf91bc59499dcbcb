/*
 * Lets the user pick the product, replacement-test and analysis files kept in the Parameters
 * folder under the startup path, and shows a section of each chosen file. Each choice is written
 * back to the shared names in Pub, and the matching section is then re-read through
 * FCurveInterface.ReadBlock. Choosing an analysis file also reloads the analysis settings in
 * Pub.MCurveInterface and rebuilds its result table. On load, the form translates its captions,
 * fills the three lists and shows the sections for the names already held in Pub.
 */
namespace CALSAVO
{
    using System;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;

    /// <summary>
    /// 工艺参数窗体（Pub.MCraftsParameters）：从 Parameters 选择产品（.pro）、替代测试（.rep）和分析文件（.cra），
    /// 显示其内容；选择分析文件后按它重新分析当前曲线。三个按钮打开各自的文件管理窗体。
    /// </summary>
    public class CraftsParameters : Form
    {
        public ComboBox ProductCombox;
        public ComboBox ReplaceCombox;
        public ComboBox AnalyseCombox;
        public TextBox ProductText;
        public TextBox ReplaceText;
        public TextBox AnalyseText;
        public Button BProduct;
        public Button BReplace;
        public Button BAnalyse;
        public Button BQuit;
        private Label LProduct;
        private Label LReplace;
        private Label LAnalyse;

        public CraftsParameters()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Builds the path by plain concatenation, so name "A" with ".pro" gives
        /// StartupPath\Parameters\A.pro.
        /// </summary>
        private static string ParameterFile(string name, string extension)
        {
            return Application.StartupPath + "\\Parameters\\" + name + extension;
        }

        /// <summary>
        /// 读取 &lt;Pub.ProductName&gt;.pro 的 ProductString 段。
        /// </summary>
        public void ReadProduct()
        {
            ProductCombox.Text = Pub.ProductName;
            ProductText.Lines = FCurveInterface.ReadBlock(ParameterFile(Pub.ProductName, ".pro"), "ProductString", "Endproductstring");
        }

        /// <summary>
        /// 读取 &lt;Pub.ReplaceName&gt;.rep 的 ReplaceTest 段（FRDownTemp 写的：名称、PCB 编号、备注各行）。
        /// </summary>
        public void ReadReplace()
        {
            ReplaceCombox.Text = Pub.ReplaceName;
            ReplaceText.Lines = FCurveInterface.ReadBlock(ParameterFile(Pub.ReplaceName, ".rep"), "ReplaceTest", "EndReplaceTest");
        }

        /// <summary>
        /// 读取分析文件 &lt;Pub.AnalyseName&gt;.cra（Craft、IntempView、BetweentempView 段），并按它重新分析当前曲线。
        /// </summary>
        public void OpenAnalyseName()
        {
            string file = ParameterFile(Pub.AnalyseName, ".cra");
            AnalyseCombox.Text = Pub.AnalyseName;
            // The shown text runs from the Craft marker to EndBetweentempView, so it spans all
            // three analysis sections at once.
            AnalyseText.Lines = FCurveInterface.ReadBlock(file, "Craft", "EndBetweentempView");
            // The order matters: GetAnalyseTogether builds its columns and values from the
            // settings that ReadAnalysePara has just loaded.
            Pub.MCurveInterface.ReadAnalysePara(file);
            Pub.MCurveInterface.GetAnalyseTogether();
        }

        /// <summary>
        /// 三个列表：Parameters 中 .pro、.rep、.cra 文件的名称（不含扩展名）。
        /// </summary>
        public void AddToCombox()
        {
            FileInfo[] files;
            // If the folder cannot be listed, the method returns before the lists are cleared, so
            // they keep their old items.
            try
            {
                files = new DirectoryInfo(Application.StartupPath + "\\Parameters").GetFiles();
            }
            catch
            {
                return;
            }
            ProductCombox.Items.Clear();
            ReplaceCombox.Items.Clear();
            AnalyseCombox.Items.Clear();
            foreach (FileInfo file in files)
            {
                // Drops the last four characters, so "Board.pro" gives "Board"; a name shorter
                // than four characters gives an empty string.
                string name = file.Name.Substring(0, Math.Max(0, file.Name.Length - 4));
                // IndexOf > 0 together with EndsWith keeps only names ending in the extension with
                // something before it, so a file named just ".pro" is not listed.
                if (file.Name.IndexOf(".pro") > 0 & file.Name.EndsWith(".pro"))
                {
                    ProductCombox.Items.Add(name);
                }
                if (file.Name.IndexOf(".rep") > 0 & file.Name.EndsWith(".rep"))
                {
                    ReplaceCombox.Items.Add(name);
                }
                if (file.Name.IndexOf(".cra") > 0 & file.Name.EndsWith(".cra"))
                {
                    AnalyseCombox.Items.Add(name);
                }
            }
            ProductCombox.Text = Pub.ProductName;
            ReplaceCombox.Text = Pub.ReplaceName;
            AnalyseCombox.Text = Pub.AnalyseName;
        }

        private void CraftsParameters_Load(object sender, EventArgs e)
        {
            Text = FCurveInterface.LanguageText("工艺参数", "Craft parameters", "工藝參數");
            LProduct.Text = FCurveInterface.LanguageText("产品", "Product", "產品");
            LReplace.Text = FCurveInterface.LanguageText("替代测试", "Fixture profile", "替代測試");
            LAnalyse.Text = FCurveInterface.LanguageText("分析文件", "Analyse file", "分析文件");
            BProduct.Text = FCurveInterface.LanguageText("产品管理", "Products", "產品管理");
            BReplace.Text = FCurveInterface.LanguageText("替代测试管理", "Profiles", "替代測試管理");
            BAnalyse.Text = FCurveInterface.LanguageText("文件管理", "Files", "文件管理");
            BQuit.Text = FCurveInterface.LanguageText("退出", "Exit", "退出");
            AddToCombox();
            ReadProduct();
            ReadReplace();
            // Only the text is shown here; OpenAnalyseName is not called, so opening the form does
            // not re-analyse the curve.
            AnalyseText.Lines = FCurveInterface.ReadBlock(ParameterFile(Pub.AnalyseName, ".cra"), "Craft", "EndBetweentempView");
        }

        private void ProductCombox_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // SelectionChangeCommitted fires only on a user's choice, not when AddToCombox sets
            // Text, so these handlers do not run during loading.
            Pub.ProductName = Convert.ToString(ProductCombox.SelectedItem);
            ReadProduct();
        }

        private void ReplaceCombox_SelectionChangeCommitted(object sender, EventArgs e)
        {
            Pub.ReplaceName = Convert.ToString(ReplaceCombox.SelectedItem);
            ReadReplace();
        }

        private void AnalyseCombox_SelectionChangeCommitted(object sender, EventArgs e)
        {
            Pub.AnalyseName = Convert.ToString(AnalyseCombox.SelectedItem);
            OpenAnalyseName();
        }

        private void BProduct_Click(object sender, EventArgs e)
        {
            new FProductManagement().ShowDialog();
        }

        private void BReplace_Click(object sender, EventArgs e)
        {
            new ReplaceManagement().ShowDialog();
        }

        private void BAnalyse_Click(object sender, EventArgs e)
        {
            new AnalyseFileManagement().ShowDialog();
        }

        // 一组：标签、列表、管理按钮和显示文件内容的文本框，从 y 开始
        private void AddGroup(int y, Label label, ComboBox combox, Button button, TextBox text, EventHandler select, EventHandler click)
        {
            // Each group is 120 pixels tall: a row for the label, list and button, then an 80-high
            // text box at y + 28, so 12 + 28 + 80 ends at the next group's y of 132.
            label.Location = new Point(12, y + 3);
            label.Size = new Size(90, 20);
            combox.Location = new Point(105, y);
            combox.Size = new Size(200, 20);
            // DropDownList limits the user to names that AddToCombox found on disk.
            combox.DropDownStyle = ComboBoxStyle.DropDownList;
            combox.SelectionChangeCommitted += select;
            button.Location = new Point(315, y - 2);
            button.Size = new Size(110, 25);
            button.Click += click;
            text.Location = new Point(12, y + 28);
            text.Size = new Size(413, 80);
            text.Multiline = true;
            text.ReadOnly = true;
            text.ScrollBars = ScrollBars.Vertical;
            Controls.AddRange(new Control[] { label, combox, button, text });
        }

        /// <summary>
        /// Called once from the constructor, so each handler is attached once. The analysis text
        /// box is raised to 120, ending at 252 + 28 + 120 = 400, above the quit button at 412.
        /// Because BQuit is the CancelButton and returns DialogResult.Cancel, Esc or the button
        /// closes the form when it is shown with ShowDialog.
        /// </summary>
        private void InitializeComponent()
        {
            LProduct = new Label();
            LReplace = new Label();
            LAnalyse = new Label();
            ProductCombox = new ComboBox();
            ReplaceCombox = new ComboBox();
            AnalyseCombox = new ComboBox();
            ProductText = new TextBox();
            ReplaceText = new TextBox();
            AnalyseText = new TextBox();
            BProduct = new Button { Name = "BProduct" };
            BReplace = new Button { Name = "BReplace" };
            BAnalyse = new Button { Name = "BAnalyse" };
            AddGroup(12, LProduct, ProductCombox, BProduct, ProductText, ProductCombox_SelectionChangeCommitted, BProduct_Click);
            AddGroup(132, LReplace, ReplaceCombox, BReplace, ReplaceText, ReplaceCombox_SelectionChangeCommitted, BReplace_Click);
            AddGroup(252, LAnalyse, AnalyseCombox, BAnalyse, AnalyseText, AnalyseCombox_SelectionChangeCommitted, BAnalyse_Click);
            AnalyseText.Height = 120;
            BQuit = new Button { Location = new Point(315, 412), Size = new Size(110, 25), DialogResult = DialogResult.Cancel };
            Controls.Add(BQuit);
            ClientSize = new Size(437, 450);
            CancelButton = BQuit;
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            StartPosition = FormStartPosition.CenterScreen;
            ShowInTaskbar = false;
            Load += new EventHandler(CraftsParameters_Load);
        }
    }
}
