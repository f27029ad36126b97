/*
 * Shows the elapsed seconds in the prompt and hands back whatever name the player typed, empty
 * text included.
 */
using System.Windows.Forms;

namespace Solitare
{
    public partial class SaveScore : Form
    {
        public SaveScore(int timp)
        {
            InitializeComponent();
            label1.Text = "Time: " + timp + " s. Your name:";
        }

        public string rezult()
        {
            return textBox1.Text;
        }
    }
}
