/*
 * Acts as a splash screen: its timer advances a hidden progress bar, and when the bar is full it
 * creates and shows the curve form, records it in Pub as the current form, hides itself and stops.
 */
namespace CALSAVO
{
    using System;
    using System.Windows.Forms;

    public partial class StartForm : Form
    {
        public StartForm()
        {
            InitializeComponent();
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // The designer sets Maximum to 200 and Step to 100, so the ticks go 0→100→200 and the
            // third tick takes this branch; the timer is disabled and the bar reset so the curve
            // form is built only once.
            if (progressBar1.Value == progressBar1.Maximum)
            {
                Pub.MCurveInterface = new FCurveInterface();
                Pub.MCurveInterface.InitLoad();
                Pub.MCurveInterface.progressBar1.Show();
                Pub.MCurveInterface.progressBar1.Maximum = 10;
                Pub.MCurveInterface.Show();
                Pub.MCurveInterface.LoadInit();
                Pub.MCurveInterface.progressBar1.Hide();
                Pub.MCurrentForm = Pub.MCurveInterface;
                Pub.MStartForm.Visible = false;
                timer1.Enabled = false;
                progressBar1.Visible = false;
                progressBar1.Value = progressBar1.Minimum;
            }
            else
            {
                progressBar1.PerformStep();
            }
        }

        private void StartForm_Load(object sender, EventArgs e)
        {

        }

        private void progressBar1_Click(object sender, EventArgs e)
        {

        }
    }
}
