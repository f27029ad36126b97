/*
 * Holds the game options as public fields that the dialog's controls mirror. Each time the form
 * becomes visible, the controls are loaded from the fields. OK copies the controls back into the
 * fields and closes the form. Only a change to the draw count, the pass mode or the pass limit
 * sets mustreset; colour, sounds and the time format change without a new deal.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Solitare
{
    public partial class optionsmode : Form
    {
        public Color culoareback = Color.Green;
        public bool playsounds = true;
        // numberofcards: 0 draws one card, 1 draws three. typeofgame: 0 unlimited passes, 1 limited
        // to gamenumberofdecks. scoringunit: 0 seconds, otherwise h:m:s.
        public int numberofcards, typeofgame, gamenumberofdecks = 3, scoringunit;
        /// <summary>
        /// Set to true when OK changes a rule; nothing in this form sets it back to false.
        /// </summary>
        public bool mustreset;

        public optionsmode()
        {
            InitializeComponent();
        }

        private void optionsmode_VisibleChanged(object sender, EventArgs e)
        {
            // Each time the dialog opens, its controls show the options in force.
            if (Visible)
            {
                colorbutton.BackColor = culoareback;
                soundsbox.Checked = playsounds;
                drawone.Checked = numberofcards == 0;
                drawthree.Checked = numberofcards != 0;
                unlimited.Checked = typeofgame == 0;
                limited.Checked = typeofgame != 0;
                // The passes control accepts 1 to 100 (the upper bound is its default maximum), so
                // gamenumberofdecks must stay in that range or setting Value throws.
                passes.Value = gamenumberofdecks;
                seconds.Checked = scoringunit == 0;
                hms.Checked = scoringunit != 0;
            }
        }

        private void colorbutton_Click(object sender, EventArgs e)
        {
            // The picker opens on the button's current colour. A cancelled picker leaves the
            // button unchanged, and culoareback itself only changes when OK is pressed.
            colorDialog1.Color = colorbutton.BackColor;
            if (colorDialog1.ShowDialog() == DialogResult.OK)
                colorbutton.BackColor = colorDialog1.Color;
        }

        private void okbutton_Click(object sender, EventArgs e)
        {
            int cards = drawthree.Checked ? 1 : 0;
            int game = limited.Checked ? 1 : 0;
            int decks = (int)passes.Value;
            // A change of the rules asks Form1 for a fresh deal.
            if (cards != numberofcards || game != typeofgame || decks != gamenumberofdecks)
                mustreset = true;
            numberofcards = cards;
            typeofgame = game;
            gamenumberofdecks = decks;
            culoareback = colorbutton.BackColor;
            playsounds = soundsbox.Checked;
            scoringunit = hms.Checked ? 1 : 0;
            Close();
        }
    }
}
