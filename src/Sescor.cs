using System.Windows.Forms;

namespace Solitare
{
    public partial class Sescor : Form
    {
        // scorn holds the times in seconds, scors the names; index is the last valid slot.
        public Sescor(string[] scors, int[] scorn, int index)
        {
            InitializeComponent();
            for (int i = 0; i <= index; i++)
                listBox1.Items.Add(scorn[i] + "  " + scors[i]);
        }
    }
}
