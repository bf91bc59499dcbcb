/*
 * Checks the analysis shown once a curve opens: the result grid's per-channel values, the PWI
 * column that craft limits add, and how hiding and renaming a channel in the channel settings
 * window changes the grid, the drawn view and the saved parameters. Each test builds a fresh
 * program folder with a two-channel curve whose craft lines it picks, then drives the windows by
 * answering them and by calling their private handlers through reflection.
 */
namespace CALSAVO.Tests
{
    using System;
    using System.Drawing;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;
    using Xunit;

    public class AnalysisTests
    {
        /// <summary>
        /// Writes a two-channel curve sampled every 2 s and rewrites its .pa text: everything
        /// between the Craft and Endcraft markers becomes a craft named Test followed by the given
        /// lines, and the channel count goes from 3 to 2 to match the two data columns.
        /// </summary>
        private static FCurveInterface OpenWithCraft(params string[] craftLines)
        {
            ProgramFolder.New();
            string file = ProgramFolder.WriteCurve("Small", 2, new double[] { 100, 150, 220, 240, 230, 180, 120 }, new double[] { 90, 140, 200, 210, 205, 170, 110 });
            string pa = File.ReadAllText(file + ".pa");
            // Substring(to) keeps the Endcraft line, so it still closes the rebuilt block; with no
            // craft lines the craft holds only its name.
            int from = pa.IndexOf("Craft\r\n"), to = pa.IndexOf("Endcraft\r\n");
            pa = pa.Substring(0, from) + "Craft\r\nTest\r\n" + string.Concat(craftLines.Select(l => l + "\r\n")) + pa.Substring(to);
            File.WriteAllText(file + ".pa", pa.Replace("Channels\r\n3\r\n", "Channels\r\n2\r\n"));
            return ProgramFolder.Open(file);
        }

        private static object Cell(FCurveInterface main, int row, int col)
        {
            return main.TestResultView.Rows[row].Cells[col].Value;
        }

        [Fact]
        public void ResultsGiveEachChannelsPeakTimesAndSlopes()
        {
            // An empty craft leaves Pub.IfPWI at 0 and the grid at eight columns.
            FCurveInterface main = OpenWithCraft();

            // The row beyond the channel rows is not counted.
            Assert.Equal(2, main.TestResultView.Rows.Count - 1);
            // columns: detector, name, peak, peak time, above 217, between 150-200, rise, fall
            Assert.Equal(8, main.TestResultView.Columns.Count);
            Assert.Equal("#1", Cell(main, 0, 0));
            // Expected values from channel 1, 2 s apart: peak 240 is sample 3, so 6 s; 220, 240,
            // 230 exceed 217, 3 × 2 = 6 s; 150 and 180 lie in 150–200, 2 × 2 = 4 s; steepest rise
            // (220 − 150) / 2 = 35, steepest fall (120 − 180) / 2 = −30.
            Assert.Equal(240.0, Cell(main, 0, 2));
            Assert.Equal(6.0, Cell(main, 0, 3));
            Assert.Equal(6.0, Cell(main, 0, 4));
            Assert.Equal(4.0, Cell(main, 0, 5));
            Assert.Equal(35.0, Cell(main, 0, 6));
            Assert.Equal(-30.0, Cell(main, 0, 7));
            // Channel 2 peaks at 210, so no sample of it exceeds 217.
            Assert.Equal(210.0, Cell(main, 1, 2));
            Assert.Equal(0.0, Cell(main, 1, 4));
            Assert.Equal(240.0, main.ChannelMax[0]);
            Assert.Equal(100.0, main.ChannelMin[0]);
            Assert.Equal(0, Pub.IfPWI);
        }

        [Fact]
        public void PwiIsTheLargestDistanceFromTheMiddleOfTheLimits()
        {
            FCurveInterface main = OpenWithCraft("Peak 220 250", "Above 217 0 12");

            // Limits in the craft turn on the PWI flag and add a ninth grid column.
            Assert.Equal(1, Pub.IfPWI);
            // channel 1: peak 240 -> |240-235|/15 = 33.3 %; above 217 6 s -> |6-6|/6 = 0 %
            // channel 2: peak 210 -> |210-235|/15 = 166.7 %; above 217 0 s -> 100 %
            Assert.Equal(33.3, Cell(main, 0, 8));
            // Each channel's PWI is the larger of its two criteria, and MaxPWI is the largest over
            // the channels.
            Assert.Equal(166.7, Cell(main, 1, 8));
            Assert.Equal(166.7, Pub.MaxPWI);
        }

        /// <summary>
        /// Draws the main view into a 400 × 300 bitmap and counts strongly red pixels; the hide
        /// test expects zero once channel 1 is hidden, so the count marks channel 1's trace.
        /// </summary>
        private static int RedPixels(FCurveInterface main)
        {
            using (Bitmap bitmap = new Bitmap(400, 300))
            {
                using (Graphics g = Graphics.FromImage(bitmap))
                {
                    main.DrawView(g, new Rectangle(0, 0, 400, 300));
                }
                int n = 0;
                for (int x = 0; x < 400; x++)
                {
                    for (int y = 0; y < 300; y++)
                    {
                        Color c = bitmap.GetPixel(x, y);
                        if (c.R > 200 && c.G < 80 && c.B < 80)
                        {
                            n++;
                        }
                    }
                }
                return n;
            }
        }

        [Fact]
        public void ChannelHiddenInSetChannelsLeavesResultsAndView()
        {
            FCurveInterface main = OpenWithCraft();
            Assert.True(RedPixels(main) > 0);

            // Kept so the end can check that the cancelled colour dialog changed nothing.
            Color colour = Pub.GradeColor[1];
            ProgramFolder.Answer<FSetChannels>(f =>
            {
                DataGridView grid = (DataGridView)f.Controls.Find("ChannelsGridView", true)[0];
                // a press on the probe header by a user who may not edit labels selects no row
                Call(f, "ChannelsGridView_CellMouseDown", new DataGridViewCellMouseEventArgs(1, -1, 0, 0, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)));
                // a colour dialog cancelled keeps the channel's colour
                Timer cancel = new Timer { Interval = 20 };
                // Started before the click, because the click opens a modal colour dialog and
                // these ticks still run inside its message loop; the timer presses Cancel once and
                // stops.
                cancel.Tick += (s, e) =>
                {
                    Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(d => d.Visible && d.GetType().Name == "DialogForm");
                    if (dialog != null)
                    {
                        cancel.Stop();
                        dialog.Controls.OfType<Button>().First(b => b.Text == "Cancel").PerformClick();
                    }
                };
                cancel.Start();
                Call(f, "ChannelsGridView_CellClick", new DataGridViewCellEventArgs(3, 0));
                // Unchecking column 0 hides channel 1 and column 2 of row 1 renames channel 2;
                // Bsure then saves and BQuit closes.
                grid.Rows[0].Cells[0].Value = false;
                grid.Rows[1].Cells[2].Value = "Renamed";
                ((Button)f.Controls.Find("Bsure", true)[0]).PerformClick();
                ((Button)f.Controls.Find("BQuit", true)[0]).PerformClick();
            });
            new FSetChannels().ShowDialog();

            // Only channel 2 is left in the results, under its new name, and nothing red is drawn.
            Assert.Equal(1, main.TestResultView.Rows.Count - 1);
            Assert.Equal("#2", Cell(main, 0, 0));
            Assert.Equal("Renamed", Cell(main, 0, 1));
            Assert.Equal(0, RedPixels(main));
            // The saved parameters still list both channels, with 0 written before #1.
            Assert.Contains("Channels\r\n2\r\n0\r\n#1\r\n", File.ReadAllText(Pub.strFileName + ".pa"));
            Assert.Equal(colour, Pub.GradeColor[1]);
        }

        private static void Call(Form form, string handler, EventArgs e)
        {
            // Calls a private instance handler by name with a null sender; an exception inside it
            // arrives wrapped in TargetInvocationException.
            form.GetType().GetMethod(handler, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(form, new object[] { null, e });
        }
    }
}
