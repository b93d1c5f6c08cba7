using System.Windows.Forms;
using GalleRex.Browsers.Forms;
using GalleRex.Browsers.Modules.Pages;
using Xunit;

namespace BrowserOne.Tests
{
    /// <summary>
    /// The Sensorone page as Sensorone management shows it for a Grifox.
    /// </summary>
    [Collection("Modules")]
    public class SensoronePageTests
    {
        [Fact]
        public void LoadDefaultGrifoxLoadsTheDefaultsOverACustomRangeAndSensitivity()
        {
            using (Form form = new Form())
            {
                SensoronePage page = new SensoronePage();
                form.Controls.Add(page);
                form.Show();
                page.Setup.SetFamilyAndType(1, 1);
                // values that match no preset: both lists select their custom item
                page.Setup.MwThreshold.Value = 1;
                page.Setup.Integration[0] = 15;
                ComboBox range = (ComboBox)page.Controls.Find("cmbPlotRange", true)[0];
                ComboBox sensitivity = (ComboBox)page.Controls.Find("cmbPlotSensibility", true)[0];
                Assert.Equal("Custom", range.SelectedItem.ToString());
                ((Button)page.Controls.Find("btnPlotDefault", true)[0]).PerformClick();
                Assert.NotEqual("Custom", range.SelectedItem.ToString());
                Assert.NotEqual("Custom", sensitivity.SelectedItem.ToString());
            }
        }

        /// <summary>The recorder is placed at its start while empty, as the Sensorone form's recorder is.</summary>
        [Fact]
        public void SamplesStoredInARecorderPlacedWhileEmptyAreShownFromTheStart()
        {
            SampleRecorder recorder = new SampleRecorder(2);
            recorder.SampleIndex = 0;
            recorder.StoreSamples(new double[] { 1, 2, 3 }, new double[] { 4, 5, 6 }, new double[] { 7, 8, 9 });
            Assert.Equal(new double[] { 1, 2 }, recorder.GetSampleBurst(2).Data1);
        }
    }
}
