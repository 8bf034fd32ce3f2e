using System.Windows.Forms;

namespace EvvoTix_API_Demo_Customer
{
    /// <summary>
    /// chart1 shows the wave read, chart2 the CalCBP values of a CBP wave.
    /// </summary>
    public partial class Form_Chart : Form
    {
        public Form_Chart()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Form1 keeps one chart form and shows it again, so closing it only hides it.
        /// </summary>
        private void Form_Chart_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                Hide();
            }
        }
    }
}
