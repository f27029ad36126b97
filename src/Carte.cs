using System.Drawing;

namespace Solitare
{
    // The suits in the order newgame deals them (suit i / 13); color1 = (i / 13) % 2 makes
    // Hearth and Diamond the red ones.
    enum card { Clubs, Hearth, Spades, Diamond }

    class Carte
    {
        public int value, color1, location, cucataplecat, number;
        public card color;
        // 1 stock, 2 waste, 3 foundation, 4 tableau column.
        public int type;
        public Rectangle rect;
        public bool isshown, isbeingmoved;
    }
}
