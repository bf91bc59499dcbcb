/*
 * Drives the program's curve-file windows: the history list that previews, opens and deletes
 * curves, the second-curve and model-board lists, Save As and the Excel import. Each test makes a
 * fresh program folder and opens a curve in the main window. Because each window is modal, the
 * test hands ProgramFolder.Answer the steps for it before the menu click that shows it. Timers
 * from When watch for the message and file boxes those windows open, since their own modal loops
 * would hold the test. Asserts then read the main window's data, the file name in Pub and the
 * files on disk.
 */
namespace CALSAVO.Tests
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Windows.Forms;
    using NPOI.HSSF.UserModel;
    using NPOI.SS.UserModel;
    using Xunit;

    public class CurveFileTests
    {
        /// <summary>
        /// Distinct four-sample channels, so a loaded curve shows which file it came from.
        /// </summary>
        private static readonly double[] A = { 20, 120, 200, 80 };
        private static readonly double[] B = { 25, 150, 260, 90 };

        /// <summary>
        /// Finds the button by control name anywhere in the window; an unknown name throws on the
        /// empty result.
        /// </summary>
        private static Button Button(Form f, string name)
        {
            return (Button)f.Controls.Find(name, true)[0];
        }

        /// <summary>Selects the name cell of the row that lists the file and clicks it, as a user does.</summary>
        private static void ClickRow(Form f, string file)
        {
            DataGridView grid = (DataGridView)f.Controls.Find("FileListView", true)[0];
            // First throws when no row lists the file.
            int row = grid.Rows.Cast<DataGridViewRow>().First(r => file.Equals(r.Cells[0].Value)).Index;
            // Raising the event alone does not move the current cell, so it is moved first, as a
            // real click would.
            grid.CurrentCell = grid[0, row];
            typeof(DataGridView).GetMethod("OnCellClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(grid, new object[] { new DataGridViewCellEventArgs(0, row) });
        }

        /// <summary>
        /// Column 0 names of every row; rows with no name are dropped.
        /// </summary>
        private static string[] Listed(Form f)
        {
            DataGridView grid = (DataGridView)f.Controls.Find("FileListView", true)[0];
            return grid.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[0].Value).Where(v => v != null).ToArray();
        }

        [Fact]
        public void HistoryCurvesPreviewsAndOpensACurve()
        {
            // RunA has a 1 s period and RunB 2 s, so both the data and the period show which curve
            // is loaded.
            string folder = ProgramFolder.New();
            FCurveInterface main = ProgramFolder.Open(ProgramFolder.WriteCurve("RunA", 1, A));
            ProgramFolder.WriteCurve("RunB", 2, B);
            string preview = null;
            ProgramFolder.Answer<FCurveDownLoad>(f =>
            {
                // The row click alone previews RunB in the main window, as the caption read right
                // after shows.
                ClickRow(f, "RunB.tesd");
                preview = main.TChartCaption.Text;
                Button(f, "BOpen").PerformClick();
            });
            // Shows the modal window, which runs the steps above and returns once Open closes it.
            main.MHistoryCurve.PerformClick();

            Assert.Equal("温度曲线图—RunB", preview);
            Assert.Equal(B, main.ChannelData[0]);
            Assert.Equal(2, main.SamplePeriod);
            Assert.EndsWith("RunB.tesd", Pub.strFileName);
            Assert.Equal("RunB", Pub.CurveName);
            // The third line of LastFile.las records the folder of the opened curve.
            Assert.EndsWith("Pros", File.ReadAllLines(Path.Combine(folder, "Data", "LastFile.las"))[2]);
        }

        [Fact]
        public void HistoryCurvesDeletesACurveAndItsParametersThenExitRestores()
        {
            string folder = ProgramFolder.New();
            FCurveInterface main = ProgramFolder.Open(ProgramFolder.WriteCurve("RunA", 1, A));
            string b = ProgramFolder.WriteCurve("RunB", 1, B);
            string[] listed = null;
            ProgramFolder.Answer<FCurveDownLoad>(f =>
            {
                ClickRow(f, "RunB.tesd");
                // The confirmation is answered before BDel, since the press shows it modally.
                ProgramFolder.Answer<MsgForm>(m => m.BSure.PerformClick());
                Button(f, "BDel").PerformClick();
                listed = Listed(f);
                Button(f, "Bquit").PerformClick();
            });
            main.MHistoryCurve.PerformClick();

            // Sample.tesd comes with the fresh folder; RunB leaves the list and the disk together
            // with its .pa.
            Assert.Equal(new[] { "RunA.tesd", "Sample.tesd" }, listed.OrderBy(n => n));
            Assert.False(File.Exists(b));
            Assert.False(File.Exists(b + ".pa"));
            // Quitting after the RunB preview brings back RunA's data and caption.
            Assert.Equal(A, main.ChannelData[0]);
            Assert.Equal("温度曲线图—RunA", main.TChartCaption.Text);
        }

        [Fact]
        public void HistoryCurvesDeleteWithNoRowChosenKeepsTheOpenCurve()
        {
            ProgramFolder.New();
            string a = ProgramFolder.WriteCurve("RunA", 1, A);
            FCurveInterface main = ProgramFolder.Open(a);
            ProgramFolder.Answer<FCurveDownLoad>(f =>
            {
                ((DataGridView)f.Controls.Find("FileListView", true)[0]).ClearSelection();
                // With no row selected, the confirmed delete must leave the open curve's file in
                // place.
                ProgramFolder.Answer<MsgForm>(m => m.BSure.PerformClick());
                Button(f, "BDel").PerformClick();
                Button(f, "Bquit").PerformClick();
            });
            main.MHistoryCurve.PerformClick();

            Assert.True(File.Exists(a));
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void ExitAfterARejectedCurveRestoresThePreviousOne(bool doubleClick)
        {
            ProgramFolder.New();
            FCurveInterface main = ProgramFolder.Open(ProgramFolder.WriteCurve("RunA", 1, A));
            string b = ProgramFolder.WriteCurve("RunB", 2, B);
            // Without the ReportSet line, RunB's parameters draw the wrong-format message.
            File.WriteAllText(b + ".pa", File.ReadAllText(b + ".pa").Replace("ReportSet\r\n", ""));
            ProgramFolder.Answer<FCurveDownLoad>(f =>
            {
                ClickRow(f, "RunB.tesd");
                // The "wrong format" message is answered as the user does.
                Func<Form> message = () => Application.OpenForms.Cast<Form>().FirstOrDefault(m => m.GetType().Name == "MessageBoxForm" && m.Visible);
                // The modal message box is closed by a polling timer, or the test would wait on
                // it.
                When(() => message() != null, () => message().Close());
                if (doubleClick)
                {
                    DataGridView grid = (DataGridView)f.Controls.Find("FileListView", true)[0];
                    // Double-clicks the row that ClickRow made current; both paths must leave RunA
                    // loaded after Bquit.
                    typeof(DataGridView).GetMethod("OnCellDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(grid, new object[] { new DataGridViewCellEventArgs(0, grid.CurrentCell.RowIndex) });
                }
                else
                {
                    Button(f, "BOpen").PerformClick();
                }
                Button(f, "Bquit").PerformClick();
            });
            main.MHistoryCurve.PerformClick();

            Assert.Equal(A, main.ChannelData[0]);
            Assert.EndsWith("RunA.tesd", Pub.strFileName);
            Assert.Equal("温度曲线图—RunA", main.TChartCaption.Text);
        }

        /// <summary>Opens a file-listing window and checks that every grid cell, the file details included, was written on the window's thread.</summary>
        internal static void AssertGridFilledOnItsThread<T>() where T : Form, new()
        {
            // Created before it is shown, so the handler below sees every cell write, including
            // those made while it loads.
            T window = new T();
            DataGridView grid = (DataGridView)window.Controls.Find("FileListView", true)[0];
            List<int> writers = new List<int>();
            // Records the thread of every cell write; the lock guards the list should writes come
            // from more than one thread.
            grid.CellValueChanged += (s, e) => { lock (writers) writers.Add(System.Threading.Thread.CurrentThread.ManagedThreadId); };
            string oven = null;
            ProgramFolder.Answer<T>(f =>
            {
                // Column 4 of RunA's row must read Oven, one of the file details written into the
                // grid.
                oven = (string)grid.Rows.Cast<DataGridViewRow>().First(r => "RunA.tesd".Equals(r.Cells[0].Value)).Cells[4].Value;
                f.Close();
            });
            window.ShowDialog();

            Assert.Equal("Oven", oven);
            // Every write must come from the test thread, which created the window.
            Assert.All(writers, id => Assert.Equal(System.Threading.Thread.CurrentThread.ManagedThreadId, id));
        }

        /// <summary>Expands, collapses and expands again the My Computer node: each drive lists its subfolders once.</summary>
        internal static void AssertExpandAgainAddsNoDuplicates<T>() where T : Form, new()
        {
            string[][] children = null;
            ProgramFolder.Answer<T>(f =>
            {
                // My Computer sits under the tree's first root; its children are the drives.
                TreeNode computer = ((TreeView)f.Controls.Find("treeView1", true)[0]).Nodes[0].Nodes["ndMyComputer"];
                computer.Expand();
                computer.Collapse();
                computer.Expand();
                // For each drive, the texts of its subfolder nodes after the second expand.
                children = computer.Nodes.Cast<TreeNode>().Select(n => n.Nodes.Cast<TreeNode>().Select(c => c.Text).ToArray()).ToArray();
                f.Close();
            });
            new T().ShowDialog();

            // At least one drive must list subfolders, or the duplicate check would prove nothing.
            Assert.Contains(children, c => c.Length > 0);
            Assert.All(children, c => Assert.Equal(c.Distinct().Count(), c.Length));
        }

        [Fact]
        public void CurveWindowsFillTheirGridOnTheWindowThread()
        {
            ProgramFolder.New();
            ProgramFolder.Open(ProgramFolder.WriteCurve("RunA", 1, A));
            // Both windows are checked in turn on the same folder holding RunA.
            AssertGridFilledOnItsThread<FCurveDownLoad>();
            AssertGridFilledOnItsThread<FSCurveInterface>();
        }

        [Fact]
        public void SaveAsCopiesTheCurveAndItsParameters()
        {
            string folder = ProgramFolder.New();
            string a = ProgramFolder.WriteCurve("RunA", 1, A);
            FCurveInterface main = ProgramFolder.Open(a);
            ProgramFolder.Answer<DORTAVIK.SaveCurvesAs>(f =>
            {
                // Confirming the name Copy must write Copy.tesd and Copy.tesd.pa into Pros with
                // RunA's exact text.
                f.Controls.Find("ProNameBox", true)[0].Text = "Copy";
                Button(f, "Bsure").PerformClick();
            });
            main.MSaveAs.PerformClick();

            string copy = Path.Combine(folder, "Pros", "Copy.tesd");
            Assert.Equal(File.ReadAllText(a), File.ReadAllText(copy));
            Assert.Equal(File.ReadAllText(a + ".pa"), File.ReadAllText(copy + ".pa"));
            // The main window keeps RunA as its open file.
            Assert.Equal(a, Pub.strFileName);
        }

        [Fact]
        public void SaveAsOfACurveWhoseFileIsGoneSaysSoAndStaysOpen()
        {
            ProgramFolder.New();
            string a = ProgramFolder.WriteCurve("RunA", 1, A);
            FCurveInterface main = ProgramFolder.Open(a);
            // The open curve's file is deleted, so Save As has no source to copy.
            File.Delete(a);
            string message = null;
            bool open = false;
            ProgramFolder.Answer<DORTAVIK.SaveCurvesAs>(f =>
            {
                f.Controls.Find("ProNameBox", true)[0].Text = "Copy";
                ProgramFolder.Answer<MsgForm>(m =>
                {
                    message = Pub.MsgboxContent;
                    m.BSure.PerformClick();
                });
                Button(f, "Bsure").PerformClick();
                // Read before closing: the window must still be showing after the message is
                // confirmed.
                open = f.Visible;
                f.Close();
            });
            main.MSaveAs.PerformClick();

            Assert.Equal("文件路径不存在！", message);
            Assert.True(open);
        }

        [Fact]
        public void SecondCurveIsDrawnOverTheCurrentOneUntilAnotherIsLoaded()
        {
            ProgramFolder.New();
            string a = ProgramFolder.WriteCurve("RunA", 1, A);
            FCurveInterface main = ProgramFolder.Open(a);
            ProgramFolder.WriteCurve("RunB", 2, B);
            double[][] preview = null;
            ProgramFolder.Answer<FSCurveInterface>(f =>
            {
                ClickRow(f, "RunB.tesd");
                // The row click alone loads RunB as the second curve before Open.
                preview = main.SecondData;
                Button(f, "BOpen").PerformClick();
            });
            main.MSecondCurve.PerformClick();

            Assert.Equal(B, preview[0]);
            Assert.Equal(A, main.ChannelData[0]);
            Assert.Equal(B, main.SecondData[0]);
            Assert.Equal(2, main.SecondPeriod);
            // The second curve overlays the view without changing the open curve, its data or its
            // file name.
            Assert.Equal(a, Pub.strFileName);
            // LoadInit must empty SecondData.
            main.LoadInit();
            Assert.Empty(main.SecondData);

            // Open with no curve chosen since then brings none back and leaves the window open
            ProgramFolder.Answer<FSCurveInterface>(f =>
            {
                // No row was clicked in this new window, so Open loads nothing and the window
                // stays open until the test closes it.
                Button(f, "BOpen").PerformClick();
                f.Close();
            });
            main.MSecondCurve.PerformClick();
            Assert.Empty(main.SecondData);
        }

        [Fact]
        public void SecondCurveTreeListsEachFolderOnceAfterExpandingAgain()
        {
            ProgramFolder.New();
            AssertExpandAgainAddsNoDuplicates<FSCurveInterface>();
        }

        [Fact]
        public void ModelBoardCurveIsDeletedWithItsParameters()
        {
            ProgramFolder.New();
            FCurveInterface main = ProgramFolder.Open(ProgramFolder.WriteCurve("RunA", 1, A));
            // Each model curve is written as .tesd, then renamed: M1.tesd becomes M1.mvt and
            // M1.tesd.pa becomes M1.mvt.pa.
            foreach (string name in new[] { "M1", "M2" })
            {
                string tesd = ProgramFolder.WriteCurve(name, 1, B);
                File.Move(tesd, Path.ChangeExtension(tesd, ".mvt"));
                File.Move(tesd + ".pa", Path.ChangeExtension(tesd, ".mvt") + ".pa");
            }
            string[] listed = null;
            ProgramFolder.Answer<FMTVModel>(f =>
            {
                ClickRow(f, "M1.mvt");
                ProgramFolder.Answer<MsgForm>(m => m.BSure.PerformClick());
                Button(f, "BDel").PerformClick();
                listed = Listed(f);
                Button(f, "Bquit").PerformClick();
            });
            main.MModelCurve.PerformClick();

            // M1 leaves the list and the disk with its parameters; M2 and its .pa stay.
            Assert.DoesNotContain(listed, n => n.StartsWith("M1"));
            Assert.Contains("M2.mvt", listed);
            Assert.False(File.Exists(Path.Combine(ProgramFolder.Path, "Pros", "M1.mvt")));
            Assert.False(File.Exists(Path.Combine(ProgramFolder.Path, "Pros", "M1.mvt.pa")));
            Assert.True(File.Exists(Path.Combine(ProgramFolder.Path, "Pros", "M2.mvt.pa")));
        }

        [Fact]
        public void ModelBoardTreeListsEachSubfolderOnceWhenExpandedAgain()
        {
            ProgramFolder.New();
            FCurveInterface main = ProgramFolder.Open(ProgramFolder.WriteCurve("RunA", 1, A));
            int first = 0, again = 0;
            ProgramFolder.Answer<FMTVModel>(f =>
            {
                TreeNode computer = ((TreeView)f.Controls.Find("treeView1", true)[0]).Nodes[0].Nodes["ndMyComputer"];
                computer.Expand();
                // Subfolder nodes over all drives, counted after the first expand and again after
                // re-expanding; the counts must match.
                first = computer.Nodes.Cast<TreeNode>().Sum(n => n.Nodes.Count);
                computer.Collapse();
                computer.Expand();
                again = computer.Nodes.Cast<TreeNode>().Sum(n => n.Nodes.Count);
                Button(f, "Bquit").PerformClick();
            });
            main.MModelCurve.PerformClick();

            Assert.True(first > 0);
            Assert.Equal(first, again);
        }

        [Fact]
        public void ModelBoardEmptyLastRowClickedLoadsNothing()
        {
            ProgramFolder.New();
            FCurveInterface main = ProgramFolder.Open(ProgramFolder.WriteCurve("RunA", 1, A));
            // Cleared so the assert can tell whether the click loaded a file.
            Pub.SecondFileName = null;
            Exception error = null;
            ProgramFolder.Answer<FMTVModel>(f =>
            {
                DataGridView grid = (DataGridView)f.Controls.Find("FileListView", true)[0];
                int last = grid.Rows.Count - 1;
                grid.CurrentCell = grid[0, last];
                try
                {
                    // Reflection wraps any exception from the click handler in
                    // TargetInvocationException; its inner exception is kept for the assert.
                    typeof(DataGridView).GetMethod("OnCellClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(grid, new object[] { new DataGridViewCellEventArgs(0, last) });
                }
                catch (TargetInvocationException e)
                {
                    error = e.InnerException;
                }
                Button(f, "Bquit").PerformClick();
            });
            main.MModelCurve.PerformClick();

            Assert.Null(error);
            Assert.Null(Pub.SecondFileName);
        }

        /// <summary>Runs the action from a timer once the condition holds (a modal dialog may be waiting).</summary>
        private static Timer When(Func<bool> condition, Action action)
        {
            // A Windows Forms timer ticks through the thread's message loop, which keeps running
            // inside a modal dialog, so the check happens while ShowDialog blocks. The timer stops
            // before the action, so the action runs once; the returned timer lets the caller stop
            // it when the condition never holds.
            Timer timer = new Timer { Interval = 20 };
            timer.Tick += (s, e) =>
            {
                if (condition())
                {
                    timer.Stop();
                    action();
                }
            };
            timer.Start();
            return timer;
        }

        /// <summary>Answers the import's file dialog with the file, then runs the next step once it has closed.</summary>
        private static void ChooseExcelFile(string xls, Action then)
        {
            // The file dialog shows as a visible form whose type is named DialogForm.
            Func<Form> fileDialog = () => Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "DialogForm" && f.Visible);
            When(() => fileDialog() != null, () =>
            {
                Form dialog = fileDialog();
                // Types the path into the dialog's focused control and presses its accept button.
                dialog.ActiveControl.Text = xls;
                ((Button)dialog.AcceptButton).PerformClick();
                // The next step waits until the dialog is gone, so it acts on the import window
                // again.
                When(() => fileDialog() == null, then);
            });
        }

        private static void SetCell(ISheet sheet, int row, int column, object value)
        {
            // Reuses the row if it exists; CreateCell replaces any cell already in that column.
            ICell cell = (sheet.GetRow(row) ?? sheet.CreateRow(row)).CreateCell(column);
            if (value is string)
            {
                cell.SetCellValue((string)value);
            }
            else if (value is DateTime)
            {
                // NPOI stores a DateTime as an Excel date number, which the import reads back as a
                // date.
                cell.SetCellValue((DateTime)value);
            }
            else
            {
                // Any other value, such as an int, is stored as a double.
                cell.SetCellValue(Convert.ToDouble(value));
            }
        }

        [Fact]
        public void ExcelImportWritesTheCurveFromTheRowsAfterTheTimePointLabel()
        {
            ProgramFolder.New();
            string a = ProgramFolder.WriteCurve("RunA", 1, A);
            FCurveInterface main = ProgramFolder.Open(a);
            DateTime time = new DateTime(2024, 5, 6, 7, 8, 9);
            HSSFWorkbook book = new HSSFWorkbook();
            ISheet sheet = book.CreateSheet("Run");
            // Header values go down column 1 of rows 0 to 8.
            object[] header = { 4, 2, "Oven", "Craft", "Run", "Product", "-", 1, time };
            for (int r = 0; r < header.Length; r++)
            {
                SetCell(sheet, r, 1, header[r]);
            }
            // The label sits in column 0 of row 20; rows 21 to 24 each hold a sample number and
            // one value per channel.
            SetCell(sheet, 20, 0, "时间点");
            for (int n = 0; n < 4; n++)
            {
                SetCell(sheet, 21 + n, 0, n);
                SetCell(sheet, 21 + n, 1, A[n]);
                SetCell(sheet, 21 + n, 2, B[n]);
            }
            string xls = Path.Combine(ProgramFolder.Path, "run.xls");
            using (FileStream stream = File.Create(xls))
            {
                book.Write(stream);
            }

            // The file dialog is answered as a user would: type the name and press Open; then Save.
            ChooseExcelFile(xls, () =>
            {
                // A "wrong format" message would fail the test, not leave it waiting.
                Timer message = When(() => Application.OpenForms.OfType<MsgForm>().Any(), () => Application.OpenForms.OfType<MsgForm>().First().Close());
                // Bsure writes the new curve; the message timer is stopped afterwards so it cannot
                // fire later.
                Button(Application.OpenForms.OfType<DORVOVIO.GetExcel>().First(), "Bsure").PerformClick();
                message.Stop();
            });
            main.MImportExcel.PerformClick();

            string[] expected = new[] { "4", "2", "Oven", "Craft", "Run", "Product", "-", "1", time.ToString(), "1", "2", "3", "4" }
                .Concat(A.Concat(B).Select(v => v.ToString())).ToArray();
            Assert.Equal(string.Join("\r\n", expected) + "\r\n", File.ReadAllText(Pub.strFileName));
            // The imported curve takes the open curve's parameters under a new file name.
            Assert.Equal(File.ReadAllText(a + ".pa"), File.ReadAllText(Pub.strFileName + ".pa"));
            Assert.NotEqual(a, Pub.strFileName);
            Assert.Equal(B, main.ChannelData[1]);
        }

        [Fact]
        public void ExcelImportOfAFileThatIsNotAWorkbookSaysTheFormatIsWrong()
        {
            ProgramFolder.New();
            string a = ProgramFolder.WriteCurve("RunA", 1, A);
            FCurveInterface main = ProgramFolder.Open(a);
            string xls = Path.Combine(ProgramFolder.Path, "run.xls");
            // A text file under an .xls name, which cannot be read as a workbook.
            File.WriteAllText(xls, "TimePoint\t20\t25\r\n");
            string message = null;
            Exception error = null;
            ChooseExcelFile(xls, () =>
            {
                Form import = Application.OpenForms.OfType<DORVOVIO.GetExcel>().First();
                ProgramFolder.Answer<MsgForm>(m =>
                {
                    message = Pub.MsgboxContent;
                    m.BSure.PerformClick();
                });
                // An exception from Bsure is kept and the import window closed, so the test fails
                // on an assert instead of hanging on the open window.
                try
                {
                    Button(import, "Bsure").PerformClick();
                }
                catch (Exception e)
                {
                    error = e;
                    import.Close();
                }
            });
            main.MImportExcel.PerformClick();

            Assert.Null(error);
            Assert.Equal("文件格式不对！", message);
            // The open file stays RunA.
            Assert.Equal(a, Pub.strFileName);
        }
    }
}
