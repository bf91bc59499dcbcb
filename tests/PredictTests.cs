/*
 * Checks the forecast window's prediction against the sample curve. Predict opens the sample in a
 * fresh folder and shows Forecast. It writes one zone temperature into row 3 of ModelDataView at
 * the column given by the zone number, sets the new speed and presses PredictButton. The tests
 * then compare PredictData and PredictPeriod with the original data and read the results grid.
 */
namespace CALSAVO.Tests
{
    using System.IO;
    using System.Windows.Forms;
    using Xunit;

    public class PredictTests
    {
        /// <summary>Sample curve (8 zones, speed 80) in the main window; Forecast shown, zone and speed set, Predict pressed.</summary>
        private static FCurveInterface Predict(int zone, string temp, string speed, out Forecast forecast)
        {
            ProgramFolder.New();
            FCurveInterface main = ProgramFolder.Open(Path.Combine(ProgramFolder.Path, "Pros", "Sample.tesd"));
            forecast = new Forecast();
            forecast.Show();
            DataGridView grid = (DataGridView)forecast.Controls.Find("ModelDataView", true)[0];
            grid.Rows[3].Cells[zone].Value = temp;
            forecast.Controls.Find("NewSpeed", true)[0].Text = speed;
            ((Button)forecast.Controls.Find("PredictButton", true)[0]).PerformClick();
            return main;
        }

        [Fact]
        public void UnchangedTemperaturesAndSpeedPredictTheCurve()
        {
            Forecast forecast;
            FCurveInterface main = Predict(1, "160", "80", out forecast);

            // Zone 1 set to its present 160 and the speed kept at 80 leave the data and the period
            // unchanged.
            Assert.Equal(main.ChannelData, main.PredictData);
            Assert.Equal(main.SamplePeriod, main.PredictPeriod);
        }

        [Theory]
        [InlineData("abc")]
        [InlineData(null)]
        public void NonNumericOrClearedZonePredictsItsOriginalTemperature(string temp)
        {
            Forecast forecast;
            FCurveInterface main = Predict(1, temp, "80", out forecast);

            Assert.Equal(main.ChannelData, main.PredictData);
            // The bad entry is replaced by the zone's original value in the grid.
            Assert.Equal("160", ((DataGridView)forecast.Controls.Find("ModelDataView", true)[0]).Rows[3].Cells[1].Value.ToString());
        }

        [Fact]
        public void HigherZoneRaisesOnlyItsStretchAndNormalRestores()
        {
            Forecast forecast;
            FCurveInterface main = Predict(6, "255", "80", out forecast);

            for (int c = 0; c < main.ChannelData.Length; c++)
            {
                double[] data = main.ChannelData[c];
                for (int i = 0; i < data.Length; i++)
                {
                    // Integer division splits the samples into eight equal stretches, one per
                    // zone; with 800 samples, i = 500 to 599 give 5, the sixth stretch.
                    bool inZone6 = i * 8 / data.Length == 5;
                    Assert.True(inZone6 ? main.PredictData[c][i] >= data[i] : main.PredictData[c][i] == data[i]);
                }
            }
            // channel 1 peaks at 245 in zone 6's stretch, well past zone 6's 235: +20
            Assert.Equal(265.0, main.TestResultView.Rows[0].Cells[2].Value);

            ((Button)forecast.Controls.Find("CancelPredict", true)[0]).PerformClick();

            // Cancelling clears the prediction, and the results return to the measured peak.
            Assert.Empty(main.PredictData);
            Assert.Equal(245.0, main.TestResultView.Rows[0].Cells[2].Value);
        }

        [Fact]
        public void FasterSpeedShortensTheTimeAxis()
        {
            Forecast forecast;
            FCurveInterface main = Predict(1, "160", "100", out forecast);

            // The period scales by the old speed over the new speed, 80 / 100 = 0.8.
            Assert.Equal(main.SamplePeriod * 80 / 100, main.PredictPeriod);
            // Only the time axis changes, not the values.
            Assert.Equal(main.ChannelData, main.PredictData);
            // the peak at sample 224 comes at 224 x 0.8 s
            Assert.Equal(179.2, main.TestResultView.Rows[0].Cells[3].Value);
        }
    }
}
