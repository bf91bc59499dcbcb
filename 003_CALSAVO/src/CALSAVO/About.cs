/*
 * Borderless, centered About window with a stretched background image; clicking the form closes
 * it.
 */
using System;
using System.Windows.Forms;

namespace CALSAVO
{
    public partial class About : Form
    {
        public About()
        {
            InitializeComponent();
        }

        private void About_Load(object sender, EventArgs e)
        {

        }

        private void About_Click(object sender, EventArgs e)
        {
            this.Close();
        }   
    }
}
