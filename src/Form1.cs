/*
 * Runs a game of Klondike solitaire in one window. The 52 cards live in carte, indexed so that k /
 * 13 is the suit and k % 13 + 1 the value, and each card's type (1 stock, 2 waste, 3 foundation, 4
 * tableau), location and number say where it sits. newgame shuffles and deals, the mouse handlers
 * pick cards up, move them and drop them by the foundation and tableau rules, and OnPaint draws
 * everything from those fields and each card's rectangle. Every committed move copies a snapshot
 * taken at mouse-down into the start arrays, which Undo restores. Layout is measured in 23rds of
 * the window, so a resize rebuilds every rectangle; when all four foundations reach 13, a timer
 * bounces the cards off the foundations and then stores the elapsed time in a score list kept in
 * the application settings.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Threading;
using System.Media;
using Solitare.Properties;

namespace Solitare
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Undo state, one slot per card index. The start arrays without a trailing t hold the
        /// board before the last committed move. The ones ending in t are the snapshot taken at
        /// each left mouse-down, and they are copied across only when a move succeeds.
        /// </summary>
        int[] startposx = new int[53];
        int[] startposxt = new int[53];
        int[] startposy = new int[53];
        int[] startposyt = new int[53];
        int[] starttype = new int[53];
        int[] starttypet = new int[53];
        int[] startloc = new int[53];
        int[] startloct = new int[53];
        int[] startnr = new int[53];
        int[] startnrt = new int[53];
        bool[] startisshownt = new bool[53];
        bool[] startisshown = new bool[53];
        /// <summary>
        /// Offset from the card's top-left corner to the pointer at mouse-down, so a dragged card
        /// keeps the point where it was grabbed under the cursor.
        /// </summary>
        int[] grabx = new int[53];
        int[] graby = new int[53];
        /// <summary>
        /// Suit placed on each of the four foundations; it is only read while the matching topv
        /// entry is above 0.
        /// </summary>
        card[] topcol = new card[4];
        /// <summary>
        /// Value of the top card on each foundation, 0 when empty; all four at 13 ends the game.
        /// </summary>
        int[] topv = new int[4];
        /// <summary>
        /// Set at the end of the constructor. SizeChanged does nothing until then, since it
        /// disposes gr and reads the cards, and those are created first.
        /// </summary>
        bool ison;
        /// <summary>
        /// x and y are reloaded from Width and Height by most handlers before use; nowdancing is
        /// the index of the card the victory animation is moving.
        /// </summary>
        int x, y, nowdancing;
        /// <summary>
        /// Horizontal position of the card in flight during the victory animation; below 1 means no
        /// card is in flight and the next tick launches one.
        /// </summary>
        double dancingoverhere;
        /// <summary>
        /// Only indexes 0..51 are used. Index k is value k % 13 + 1 of suit k / 13, and the same
        /// index picks its cell in the faces image.
        /// </summary>
        Carte[] carte = new Carte[53];
        /// <summary>
        /// Marks deal slots already given out while shuffling.
        /// </summary>
        bool[] istaken = new bool[52];
        /// <summary>
        /// True from a mouse-down that picks cards up until the next mouse-up; while it is true, a
        /// new left press starts nothing.
        /// </summary>
        bool moving;
        bool isdoubleclick;
        /// <summary>
        /// Counts mouse-move events so a drag repositions and repaints only on every third one.
        /// </summary>
        int antilag;
        /// <summary>
        /// Passes through the stock started so far, compared with op.gamenumberofdecks when the
        /// waste is recycled.
        /// </summary>
        int numberofshufles;
        /// <summary>
        /// Keeps Undo inactive until a move has been committed, because before that the start
        /// arrays hold no board.
        /// </summary>
        bool isfirstgamemove;
        /// <summary>
        /// pack and openpack count the stock and waste cards, whose location runs 1..count with the
        /// top card at count. index is the last used slot of the score arrays, and timp is the
        /// elapsed seconds.
        /// </summary>
        int index, pack, openpack, timp;
        Image faces, back;
        Rectangle deck;
        /// <summary>
        /// The seven tableau columns as lists of card indexes from bottom to top; a tableau card's
        /// number is its 1-based place in its list.
        /// </summary>
        List<int>[] mainfield;
        /// <summary>
        /// Indexes of the cards being dragged, in the order they were picked up.
        /// </summary>
        List<int> movingl;
        /// <summary>
        /// Cleared when a stack of two or more cards is picked up, so such a stack cannot land on a
        /// foundation.
        /// </summary>
        bool cangotop;
        /// <summary>
        /// Score names and times kept side by side, sorted together by time.
        /// </summary>
        string[] scors;
        int[] scorn;
        /// <summary>
        /// One options dialog object for the whole session, so its settings persist between
        /// openings.
        /// </summary>
        optionsmode op = new optionsmode();
        SoundPlayer shufflesound, goodcardsounddownanduptoup, 
            intoarcecarte, intoarcepacket, upyougo, showcard, undosound,victory;
        /// <summary>
        /// Drawing surface used by the victory animation, which paints directly instead of going
        /// through OnPaint.
        /// </summary>
        Graphics gr;
        Brush brush;
        Pen pen;
        /// <summary>
        /// a, b, c, t, stepx and sens drive the arc of the animated card; deundesare picks the
        /// foundation the next card leaves from.
        /// </summary>
        int a, b, c, t, stepx, sens, deundesare;
        /// <summary>
        /// Loads images and sounds, deals the first game, then creates gr and sets the animation
        /// interval. The whole body sits in a try, so a failure shows in a message box, with 1
        /// appended, instead of ending the program.
        /// </summary>
        public Form1()
        {
            try
            {
                InitializeComponent();
                movingl = new List<int>();
                brush = Brushes.Goldenrod;
                pen = new Pen(brush);
                // faces holds one 73-by-98 cell per card, at column k % 13 and row k / 13; every
                // draw cuts the 71-by-96 area starting 2 pixels into the cell.
                faces = Resources.SampImag;
                back = Resources.back;
                timp = 1;
                isfirstgamemove = true;
                isdoubleclick = false;
                shufflesound = new SoundPlayer(Resources.shuffling_cards_4);
                goodcardsounddownanduptoup = new SoundPlayer(Resources.cardPlace4);
                intoarcecarte = new SoundPlayer(Resources.cardSlide2);
                intoarcepacket = new SoundPlayer(Resources.cardOpenPackage1);
                upyougo = new SoundPlayer(Resources.ani_music__happy_ringtone);
                showcard = new SoundPlayer(Resources.cardOpenPackage2);
                undosound = new SoundPlayer(Resources.lau7__friction_1_single);
                victory = new SoundPlayer(Resources.luckylittleraven__gameloop);
                // newgame runs before gr is created and before ison is set, since SizeChanged
                // needs both the cards and gr.
                newgame();
                gr = CreateGraphics();
                // The animation ticks faster on taller windows: a height of 460 gives 50 - 23 = 27
                // ms, and any height of 1000 or more falls back to 10 ms.
                int linterval = 50 - this.Height / 20;
                if (linterval <= 0)
                    linterval = 10;
                winingdraw.Interval = linterval;
                // Below 1, so the first animation tick launches a card rather than moving one.
                dancingoverhere = -1;
                BackColor = op.culoareback;
                ison = true;
            }
            catch (Exception e)
            {
                MessageBox.Show(e.ToString() + "1");
            }
        }

        /// <summary>
        /// Resets the board. Each card in turn draws a distinct random slot from 0 to 51; slots
        /// 0..23 go to the stock and 24..51 to the tableau, and then the clock restarts.
        /// </summary>
        void newgame()
        {
            // Stops any looping victory music and animation from the game before, and frees the
            // window's size.
            victory.Stop();
            winingdraw.Enabled = false;
            // A zero MaximumSize removes the size lock that gamefinish sets.
            MaximumSize = new Size(0, 0);
            MinimumSize = new Size(300, 370);
            if(op.playsounds==true)
            {
                shufflesound.Play();
                // Blocks the window for about a second so the shuffle sound plays before the deal
                // appears.
                Thread.Sleep(1050);
            }
            Random r = new Random();
            isdoubleclick = false;
            for (int i = 0; i <= 51; i++)
            {
                carte[i] = new Carte();
                istaken[i] = false;
            }
            x = Width;
            y = Height;
            // All foundations start empty; topcol keeps old values but is only read once a
            // foundation is above 0.
            topv[0] = 0; topv[1] = 0; topv[2] = 0; topv[3] = 0;
            openpack = 0;
            // The stock starts with 24 cards and the waste empty.
            pack = 24;
            int crt = r.Next() % 52;
            mainfield = new List<int>[7];
            for (byte i = 0; i <= 6; i++)
            {
                mainfield[i] = new List<int>();
            }
            for (int i = 0; i <= 51; i++)
            {
                // Suit group i / 13 gives clubs, hearts, spades and diamonds in that order. color1
                // is the group's parity, 0 for clubs and spades and 1 for hearts and diamonds, and
                // tableau neighbours must differ in it.
                carte[i].value = i % 13 + 1;
                if (i / 13 == 0) carte[i].color = card.Clubs;
                if (i / 13 == 1) carte[i].color = card.Hearth;
                if (i / 13 == 2) carte[i].color = card.Spades;
                if (i / 13 == 3) carte[i].color = card.Diamond;
                carte[i].color1 = (i / 13) % 2;
                // Redraws until an unused slot comes up, so the 52 cards fill the 52 slots exactly
                // once.
                do
                {
                    crt = r.Next() % 52;
                }
                while (istaken[crt] == true);
                istaken[crt] = true;
                // Slot crt 0..23 becomes stock position crt + 1, where 24 is the top. cucataplecat
                // counts down from the top, so the top card gets 0, and its value % 3 spreads
                // turned cards across the waste in three-card mode.
                if (crt <= 23)
                {
                    // A card is Width / 23 * 5 / 2 wide and 7 * Height / 4 / 23 * 5 / 2 * 7 / 8
                    // tall. In a 460-by-460 window that is 20 * 5 / 2 = 50 by 609 / 8 = 76 pixels,
                    // and the stock sits at (20, 36).
                    carte[i].rect = new Rectangle(x / 23, y / 23 + 16, x / 23 * 5 / 2, 7 * y / 4 / 23 * 5 / 2 * 7 / 8);
                    carte[i].location = crt + 1;
                    carte[i].cucataplecat = 24 - carte[i].location;
                    carte[i].number = 1;
                    carte[i].type = 1;
                }
                else
                {
                    // slot 0 goes to column 0, 1..2 to column 1, 3..5 to column 2, and so on up to
                    // 21..27 for column 6. Column n then holds n+1 cards.
                    int slot = crt - 24;
                    int column = 0;
                    if (slot == 0) column = 0;
                    if (slot > 0 && slot <= 2) column = 1;
                    if (slot > 2 && slot <= 5) column = 2;
                    if (slot > 5 && slot <= 9) column = 3;
                    if (slot > 9 && slot <= 14) column = 4;
                    if (slot > 14 && slot <= 20) column = 5;
                    if (slot > 20 && slot <= 27) column = 6;
                    // number follows the order in which cards reach the column, not the slot
                    // order. Column n gets exactly n + 1 slots, so it ends with n + 1 cards and
                    // only the last one dealt is face up.
                    carte[i].type = 4;
                    carte[i].location = column;
                    carte[i].number = mainfield[column].Count + 1;
                    if (carte[i].number == 1 + column) carte[i].isshown = true;
                    else carte[i].isshown = false;
                    mainfield[column].Add(i);
                    // Column n starts (3n + 1) 23rds of the width from the left. At height 460,
                    // number 1 sits at y 40 + 16 + 87 = 143 and number 2 at 53 + 16 + 87 = 156, a
                    // row step of about 13 pixels.
                    carte[i].rect = new Rectangle((column * 3 + 1) * Width / 23, (6 + 2 * (carte[i].number - 1)) * 2 * Height / 23 / 6 + 16 + 7 * Height / 4 / 23 * 5 / 2, Width / 23 * 5 / 2, 7 * Height / 4 / 23 * 5 / 2 * 7 / 8);
                }
            }
            // The first pass through the stock counts as 1.
            numberofshufles = 1;
            DoubleBuffered = true;
            timp = 0;
            // The clock restarts from 0, and timer1_Tick adds one per second.
            timer1.Enabled = true;
            // Throughout the form, Invalidate is skipped while the victory animation runs, so a
            // repaint does not erase what the animation has drawn.
            if(winingdraw.Enabled==false)
                Invalidate();
        }

        /// <summary>
        /// Rebuilds every card's rectangle from its type, location and number, so the layout
        /// follows the window; Undo also calls it to reposition restored cards.
        /// </summary>
        private void Form1_SizeChanged(object sender, EventArgs e)
        {
            if (ison)
            {
                // gr is replaced with one made for the resized window.
                gr.Dispose();
                gr = CreateGraphics();
                int linterval = 50 - this.Height / 20;
                if (linterval <= 0)
                    linterval = 10;
                winingdraw.Interval =linterval;
                int sizex = this.Width;
                y = this.Height;
                for (int i = 0; i <= 51; i++)
                {
                    if (carte[i].type == 4)
                        carte[i].rect = new Rectangle((carte[i].location * 3 + 1) * sizex / 23, (6 + 2 * (carte[i].number - 1)) * 2 * y / 23 / 6 + 16 + 7 * y / 4 / 23 * 5 / 2, sizex / 23 * 5 / 2, 7 * y / 4 / 23 * 5 / 2 * 7 / 8);
                    // Foundation n starts (10 + 3n) 23rds of the width from the left, in the top
                    // row beside the stock and waste.
                    if (carte[i].type == 3)
                        carte[i].rect = new Rectangle((10 + carte[i].location * 3) * sizex / 23, y / 23 + 16, sizex / 23 * 5 / 2, 7 * y / 4 / 23 * 5 / 2 * 7 / 8);
                    if (carte[i].type == 2)
                    {
                        // In one-card mode the waste is a single pile. In three-card mode,
                        // cucataplecat % 3 shifts a card right by Width / 23 * 5 / 8 per step, 12
                        // pixels at width 460, to fan the last three.
                        if(op.numberofcards==0)
                            carte[i].rect = new Rectangle(4 * sizex / 23, y / 23 + 16, sizex / 23 * 5 / 2, 7 * y / 4 / 23 * 5 / 2 * 7 / 8);
                        else
                            carte[i].rect= new Rectangle(4 * sizex / 23+sizex / 23 * 5 / 8 * (carte[i].cucataplecat%3), y / 23 + 16, sizex / 23 * 5 / 2, 7 * y / 4 / 23 * 5 / 2 * 7 / 8);
                    }
                    if (carte[i].type == 1)
                        carte[i].rect = new Rectangle(sizex / 23, y / 23 + 16, sizex / 23 * 5 / 2, 7 * y / 4 / 23 * 5 / 2 * 7 / 8);
                    // Keeps the score label 120 pixels from the right edge.
                    label1.Location = new Point(sizex - 120, 9);
                }
                if (winingdraw.Enabled == false)
                    Invalidate();
            }
        }

        /// <summary>
        /// Draws in layers: the empty-slot outlines, the resting tableau cards, the stock back, the
        /// visible waste cards, the top two cards of each foundation, and last every card being
        /// dragged, so it floats above the rest.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            x = Width;
            y = Height;
            // Each outline is one pixel larger than a card on each side. The first row is the
            // stock and four foundations, the second the seven columns.
            deck = new Rectangle(x / 23 - 1, y / 23 + 15, x / 23 * 5 / 2 + 1, 7 * y / 4 / 23 * 5 / 2 * 7 / 8 + 1);
            e.Graphics.DrawRectangle(pen, deck);
            deck.X = 10 * x / 23 - 1;
            e.Graphics.DrawRectangle(pen, deck);
            deck.X = 13 * x / 23 - 1;
            e.Graphics.DrawRectangle(pen, deck);
            deck.X = 16 * x / 23 - 1;
            e.Graphics.DrawRectangle(pen, deck);
            deck.X = 19 * x / 23 - 1;
            e.Graphics.DrawRectangle(pen, deck);
            deck.Y = 2 * y / 23 + 15 + 7 * y / 4 / 23 * 5 / 2;
            deck.X = x / 23 - 1;
            e.Graphics.DrawRectangle(pen, deck);
            deck.X = 4 * x / 23 - 1;
            e.Graphics.DrawRectangle(pen, deck);
            deck.X = 7 * x / 23 - 1;
            e.Graphics.DrawRectangle(pen, deck);
            deck.X = 10 * x / 23 - 1;
            e.Graphics.DrawRectangle(pen, deck);
            deck.X = 13 * x / 23 - 1;
            e.Graphics.DrawRectangle(pen, deck);
            deck.X = 16 * x / 23 - 1;
            e.Graphics.DrawRectangle(pen, deck);
            deck.X = 19 * x / 23 - 1;
            e.Graphics.DrawRectangle(pen, deck);
            // Cards are visited from king down and from suit 3 to 0. Covered cards are drawn only
            // as a strip, so this order does not decide what overlaps in a column.
            for (int i = 13; i > 0; i--)
            {
                for (int j = 3; j >= 0; j--)
                {
                    int k = j * 13 + i - 1;
                    if (!carte[k].isbeingmoved)
                    {
                        if (carte[k].type == 4)
                        {
                            if (carte[k].isshown)
                            {
                                // A card with another card above it in the column shows only its
                                // top 4 * Height / 23 / 6 + 1 pixels, 14 at height 460, just over
                                // the 13-pixel row step; the source is cut to the same fraction of
                                // the cell. If the card above is being dragged, this card is
                                // exposed and drawn whole.
                                if (mainfield[carte[k].location].Count != 1 && carte[k].number < mainfield[carte[k].location].Count)
                                {
                                    if (!carte[mainfield[carte[k].location].ElementAt(carte[k].number)].isbeingmoved)
                                        e.Graphics.DrawImage(faces, new Rectangle(carte[k].rect.X, carte[k].rect.Y, carte[k].rect.Width, 4 * Height / 23 / 6 + 1), k % 13 * 73 + 2, 98 * (k / 13) + 2, 71, 98 * (4 * Height / 23 / 6 + 1) / carte[k].rect.Height - 1, GraphicsUnit.Pixel);
                                    else
                                        e.Graphics.DrawImage(faces, carte[k].rect, k % 13 * 73 + 2, 98 * (k / 13) + 2, 71, 96, GraphicsUnit.Pixel);
                                }
                                else
                                    e.Graphics.DrawImage(faces, carte[k].rect, k % 13 * 73 + 2, 98 * (k / 13) + 2, 71, 96, GraphicsUnit.Pixel);
                            }
                            else
                            {
                                // Face-down cards follow the same strip rule with the back image.
                                if (mainfield[carte[k].location].Count != 1 && carte[k].number < mainfield[carte[k].location].Count)
                                {
                                    if (!carte[mainfield[carte[k].location].ElementAt(carte[k].number)].isbeingmoved)
                                        e.Graphics.DrawImage(back, new Rectangle(carte[k].rect.X, carte[k].rect.Y, carte[k].rect.Width, 4 * Height / 23 / 6 + 1), 0, 0, back.Width, back.Height * (4 * Height / 23 / 6 + 1) / carte[k].rect.Height - 1, GraphicsUnit.Pixel);
                                    else
                                        e.Graphics.DrawImage(back, carte[k].rect);
                                }
                                else
                                    e.Graphics.DrawImage(back, carte[k].rect);
                            }
                        }
                    }
                }
            }
            // The stock shows a single card back while it holds any cards.
            if (pack != 0)
                e.Graphics.DrawImage(back, new Rectangle(x / 23, y / 23 + 16, x / 23 * 5 / 2, 7 * y / 4 / 23 * 5 / 2 * 7 / 8));
            // In three-card mode the waste draws positions openpack - 5 up to openpack, oldest
            // first so the newest lands on top, and the % 3 offsets fan them. One-card mode draws
            // only openpack - 1 and openpack, so the card beneath shows while the top one is
            // dragged.
            if (op.numberofcards==1)
            {
                for (int k = 51; k >= 0; k--)
                {
                    if (!carte[k].isbeingmoved)
                    {
                        if (carte[k].type == 2 && carte[k].isshown == true && carte[k].location == openpack - 2 - 3)
                            e.Graphics.DrawImage(faces, carte[k].rect, k % 13 * 73 + 2, 98 * (k / 13) + 2, 71, 96, GraphicsUnit.Pixel);
                    }
                }
                for (int k = 51; k >= 0; k--)
                {
                    if (!carte[k].isbeingmoved)
                    {
                        if (carte[k].type == 2 && carte[k].isshown == true && carte[k].location == openpack - 2 - 2)
                            e.Graphics.DrawImage(faces, carte[k].rect, k % 13 * 73 + 2, 98 * (k / 13) + 2, 71, 96, GraphicsUnit.Pixel);
                    }
                }
                for (int k = 51; k >= 0; k--)
                {
                    if (!carte[k].isbeingmoved)
                    {
                        if (carte[k].type == 2 && carte[k].isshown == true && carte[k].location == openpack - 2 - 1)
                            e.Graphics.DrawImage(faces, carte[k].rect, k % 13 * 73 + 2, 98 * (k / 13) + 2, 71, 96, GraphicsUnit.Pixel);
                    }
                }
                for (int k = 51; k >= 0; k--)
                {
                    if (!carte[k].isbeingmoved)
                    {
                        if (carte[k].type == 2 && carte[k].isshown == true && carte[k].location == openpack - 2)
                            e.Graphics.DrawImage(faces, carte[k].rect, k % 13 * 73 + 2, 98 * (k / 13) + 2, 71, 96, GraphicsUnit.Pixel);
                    }
                }
            }
            for (int k = 51; k >= 0; k--)
            {
                if (!carte[k].isbeingmoved)
                {
                    if (carte[k].type == 2 && carte[k].isshown == true && carte[k].location == openpack - 2 + 1)
                        e.Graphics.DrawImage(faces, carte[k].rect, k % 13 * 73 + 2, 98 * (k / 13) + 2, 71, 96, GraphicsUnit.Pixel);
                }
            }
            for (int k = 51; k >= 0; k--)
            {
                if (!carte[k].isbeingmoved)
                {
                    if (carte[k].type == 2 && carte[k].isshown == true && carte[k].location == openpack)
                        e.Graphics.DrawImage(faces, carte[k].rect, k % 13 * 73 + 2, 98 * (k / 13) + 2, 71, 96, GraphicsUnit.Pixel);
                }
            }
            // Each foundation draws its top card and the one below it, lowest value first so the
            // top card lands last; the lower one is what shows while the top card is dragged away.
            for (int i = 1; i <= 13; i++)
            {
                for (int j = 0; j <= 3; j++)
                {
                    int k = j * 13 + i - 1;
                    if (carte[k].type == 3)
                    {
                        if (carte[k].value == topv[carte[k].location] || carte[k].value + 1 == topv[carte[k].location])
                        {
                            e.Graphics.DrawImage(faces, carte[k].rect, k % 13 * 73 + 2, 98 * (k / 13) + 2, 71, 96, GraphicsUnit.Pixel);
                        }
                    }
                }
            }
            // Dragged cards are drawn king first, so in a dragged stack the lower-valued cards,
            // which hang lower, paint over the higher ones.
            for (int i = 13; i > 0; i--)
            {
                for (int j = 3; j >= 0; j--)
                {
                    int k = j * 13 + i - 1;
                    if (carte[k].isbeingmoved)
                    {
                        if (carte[k].type == 4)
                        {
                            if (mainfield[carte[k].location].Count != 1 && carte[k].number < mainfield[carte[k].location].Count)
                            {
                                if (!carte[mainfield[carte[k].location].ElementAt(carte[k].number)].isbeingmoved)
                                    e.Graphics.DrawImage(faces, new Rectangle(carte[k].rect.X, carte[k].rect.Y, carte[k].rect.Width, 4 * Height / 23 / 6 + 1), k % 13 * 73 + 2, 98 * (k / 13) + 2, 71, 98 * (4 * Height / 23 / 6 + 1) / carte[k].rect.Height - 1, GraphicsUnit.Pixel);
                                else
                                    e.Graphics.DrawImage(faces, carte[k].rect, k % 13 * 73 + 2, 98 * (k / 13) + 2, 71, 96, GraphicsUnit.Pixel);
                            }
                            else
                                e.Graphics.DrawImage(faces, carte[k].rect, k % 13 * 73 + 2, 98 * (k / 13) + 2, 71, 96, GraphicsUnit.Pixel);
                        }
                        else
                            e.Graphics.DrawImage(faces, carte[k].rect, k % 13 * 73 + 2, 98 * (k / 13) + 2, 71, 96, GraphicsUnit.Pixel);
                    }
                }
            }
        }

        /// <summary>
        /// Starts a move. It snapshots every card into the t arrays, then recycles the waste into
        /// an empty stock, turns stock cards to the waste, flips a face-down column top, or marks
        /// cards for dragging and records the grab offsets.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            // isdoubleclick is set by the double-click handler. It blocks the press-and-release pair
            // that Windows delivers with a double click, so one gesture cannot both auto-move a
            // card and start a drag.
            if (isdoubleclick == false)
            {
                // Puts every stock card back on the stock pile at the current window size, so the
                // top-of-stock hit test below matches what is drawn.
                for (int i = 0; i <= 51; i++)
                {
                    if (carte[i].type == 1)
                        carte[i].rect = new Rectangle(x / 23, y / 23 + 16, x / 23 * 5 / 2, 7 * y / 4 / 23 * 5 / 2 * 7 / 8);
                }
                isdoubleclick = false;
                if (e.Button == MouseButtons.Left && moving == false)
                {
                    int probam = 0;
                    cangotop = true;
                    x = Width;
                    y = Height;
                    // Snapshot for Undo; it reaches the start arrays only if something is
                    // committed.
                    for (int i = 0; i <= 51; i++)
                    {
                        startposxt[i] = carte[i].rect.X;
                        startposyt[i] = carte[i].rect.Y;
                        starttypet[i] = carte[i].type;
                        startloct[i] = carte[i].location;
                        startnrt[i] = carte[i].number;
                        startisshownt[i] = carte[i].isshown;
                    }
                    // Clicking the empty stock recycles the waste. typeofgame 0 allows this
                    // without limit; typeofgame 1 allows it while numberofshufles is below
                    // op.gamenumberofdecks.
                    if (pack == 0 && e.X > x / 23 & e.X < x / 23 + x / 23 * 5 / 2 && e.Y > y / 23 + 16 && e.Y < y / 23 + 7 * y / 4 / 23 * 5 / 2)
                    {
                        if(op.playsounds==true)
                        intoarcepacket.Play();
                        if ((numberofshufles < op.gamenumberofdecks & op.typeofgame == 1) || op.typeofgame == 0)
                        {
                            int oldopenpack = openpack;
                            // Each pass takes the waste's top card, makes it the next stock
                            // position and restarts the scan with i = -1. With 3 waste cards,
                            // waste 3 becomes stock 1, waste 2 stock 2 and waste 1 stock 3, so the
                            // oldest waste card is the new top and the order is kept.
                            for (int i = 0; i <= 51; i++)
                            {
                                if (carte[i].location == openpack && carte[i].type == 2)
                                {
                                    carte[i].isshown = false;
                                    carte[i].type = 1;
                                    carte[i].rect = new Rectangle(x / 23, y / 23 + 16, x / 23 * 5 / 2, 7 * y / 4 / 23 * 5 / 2 * 7 / 8);
                                    carte[i].location = pack + 1;
                                    // In three-card mode cucataplecat becomes the distance from
                                    // the new top, 3 - 3 = 0 for the old waste 1 in that example.
                                    if (op.numberofcards == 1)
                                        carte[i].cucataplecat = oldopenpack - carte[i].location;
                                    pack++;
                                    openpack--;
                                    i = -1;
                                    // For every card moved back, the undo arrays take the snapshot
                                    // and startposxt/startposyt take the positions as they now
                                    // stand.
                                    for (int j = 0; j <= 51; j++)
                                    {
                                        startposx[j] = startposxt[j];
                                        startposy[j] = startposyt[j];
                                        starttype[j] = starttypet[j];
                                        startloc[j] = startloct[j];
                                        startnr[j] = startnrt[j];
                                        startisshown[j] = startisshownt[j];
                                        startposxt[j] = carte[j].rect.X;
                                        startposyt[j] = carte[j].rect.Y;
                                    }
                                }
                            }
                            // Counted in both game types, though it only limits typeofgame 1.
                            numberofshufles++;
                        }
                        else
                        {
                            MessageBox.Show("Out of shufles");
                        }
                    }
                    else
                        for (int i = 0; i <= 51; i++)
                        {
                            // A tableau card can be picked up two ways: as its column's top card
                            // anywhere on its face, or as a face-up covered card by its visible
                            // strip, which takes it with every card above it.
                            if (carte[i].type == 4)
                            {
                                if (carte[i].number == mainfield[carte[i].location].Count)
                                {
                                    if (e.Button == MouseButtons.Left && e.X > carte[i].rect.X && e.X < carte[i].rect.X + x / 23 * 5 / 2 && e.Y > carte[i].rect.Y && e.Y < carte[i].rect.Y + 7 * y / 4 / 23 * 5 / 2)
                                    {
                                        // Clicking a face-down top card only turns it over. The
                                        // return skips the grab offsets and commits nothing to the
                                        // undo arrays.
                                        if (carte[i].isshown == false)
                                        {
                                            if(op.playsounds==true)
                                            showcard.Play();
                                            carte[i].isshown = true;
                                            return;
                                        }
                                        else
                                        {
                                            carte[i].isbeingmoved = true;
                                            moving = true;
                                            movingl.Add(i);
                                            if(winingdraw.Enabled==false)
                                            Invalidate();
                                        }
                                    }
                                }
                                else
                                {
                                    // The grab strip is 10 * Height / 23 / 12 pixels tall, 16 at
                                    // height 460.
                                    if (e.Button == MouseButtons.Left && e.X > carte[i].rect.X && e.X < carte[i].rect.X + x / 23 * 5 / 2 && e.Y > carte[i].rect.Y && e.Y < carte[i].rect.Y + 10 * Height / 23 / 12 && carte[i].isshown)
                                    {
                                        carte[i].isbeingmoved = true;
                                        movingl.Add(i);
                                        moving = true;
                                        // number is 1-based, so ElementAt(number) is the card
                                        // directly above, and the loop runs to the column's end.
                                        for (int j = carte[i].number; j <= mainfield[carte[i].location].Count - 1; j++)
                                        {
                                            carte[mainfield[carte[i].location].ElementAt(j)].isbeingmoved = true;
                                            movingl.Add(mainfield[carte[i].location].ElementAt(j));
                                            moving = true;
                                        }
                                        // This branch always takes at least two cards, and such a
                                        // stack may not go to a foundation.
                                        cangotop = false;
                                        if(winingdraw.Enabled==false)
                                            Invalidate();
                                    }
                                }
                            }
                            // Only a foundation's top card can be dragged off it.
                            if (carte[i].type == 3 && carte[i].value == topv[carte[i].location])
                            {
                                if (e.Button == MouseButtons.Left && e.X > carte[i].rect.X && e.X < carte[i].rect.X + x / 23 * 5 / 2 && e.Y > carte[i].rect.Y && e.Y < carte[i].rect.Y + 7 * y / 4 / 23 * 5 / 2)
                                {
                                    carte[i].isbeingmoved = true;
                                    movingl.Add(i);
                                    moving = true;
                                    if(winingdraw.Enabled==false)
                                    Invalidate();
                                }
                            }
                            if (carte[i].type == 1)
                            {
                                // Only the top stock card, at location == pack, responds. It goes
                                // face up to the waste as position openpack + 1 and is committed
                                // at once, since a stock turn has no drop step.
                                if (carte[i].location == pack && e.Button == MouseButtons.Left && e.X > carte[i].rect.X && e.X < carte[i].rect.X + x / 23 * 5 / 2 && e.Y > carte[i].rect.Y && e.Y < carte[i].rect.Y + 7 * y / 4 / 23 * 5 / 2)
                                {
                                    if(op.playsounds==true)
                                    intoarcecarte.Play();
                                    carte[i].type = 2;
                                    // The x offset is multiplied by numberofcards, so in one-card
                                    // mode (0) every waste card lands on the same spot.
                                    carte[i].rect = new Rectangle(4 * x / 23 + x / 23 * 5 / 8 * (carte[i].cucataplecat % 3) * op.numberofcards, y / 23 + 16, x / 23 * 5 / 2, 7 * y / 4 / 23 * 5 / 2 * 7 / 8);
                                    carte[i].location = openpack + 1;
                                    pack--;
                                    openpack++;
                                    carte[i].isshown = true;
                                    for (int j = 0; j <= 51; j++)
                                    {
                                        startposx[j] = startposxt[j];
                                        startposy[j] = startposyt[j];
                                        starttype[j] = starttypet[j];
                                        startloc[j] = startloct[j];
                                        startnr[j] = startnrt[j];
                                        startisshown[j] = startisshownt[j];
                                        startposxt[j] = carte[j].rect.X;
                                        startposyt[j] = carte[j].rect.Y;
                                    }
                                    isfirstgamemove = false;
                                    // One-card mode turns one card. In three-card mode probam
                                    // counts turns: at 0 and 1 the scan restarts, at 2 it breaks,
                                    // so three cards turn, or fewer if the stock runs out.
                                    if (op.numberofcards == 0 || (op.numberofcards == 1 && probam > 1))
                                        break;
                                    else
                                        if (op.numberofcards == 1)
                                        {
                                            probam++;
                                            i = -1;
                                        }
                                    if (i == 52 && probam <= 1 && op.numberofcards == 1)
                                        i = -1;
                                }
                            }
                            else
                                if (carte[i].type == 2 && carte[i].location == openpack && e.Button == MouseButtons.Left && e.X > carte[i].rect.X && e.X < carte[i].rect.X + x / 23 * 5 / 2 && e.Y > carte[i].rect.Y && e.Y < carte[i].rect.Y + 7 * y / 4 / 23 * 5 / 2)
                            {
                                // Only the top waste card can be dragged.
                                carte[i].isbeingmoved = true;
                                movingl.Add(i);
                                moving = true;
                            }
                        }
                    // Offsets are stored for every card, though only those in movingl use them.
                    for (int i = 0; i <= 51; i++)
                    {
                        grabx[i] = e.X - carte[i].rect.X;
                        graby[i] = e.Y - carte[i].rect.Y;
                    }
                    if(winingdraw.Enabled==false)
                        Invalidate();
                }
            }
        }

        /// <summary>
        /// Moves every dragged card so its grab point stays under the pointer, with the card size
        /// taken from the current window.
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            antilag += 1;
            x = Width;
            y = Height;
            if (antilag % 3 == 0)
            {
                if (e.Button == MouseButtons.Left)
                {
                    int i;
                    for (int j = 0; j < movingl.Count; j++)
                    {
                        i = movingl[j];
                        carte[i].rect = new Rectangle(e.X - grabx[i], e.Y - graby[i], x / 23 * 5 / 2, 7 * y / 4 / 23 * 5 / 2 * 7 / 8);
                    }
                    if(winingdraw.Enabled==false)
                        Invalidate();
                }
            }
        }

        /// <summary>
        /// Drops the dragged cards. Each one tries the foundations, then the seven columns, and
        /// takes the first legal target. A card that fits nowhere puts every card back at its
        /// mouse-down position; a success commits the snapshot as the Undo state. The win check
        /// runs after the drop.
        /// </summary>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            int i;
            bool candrop = true;
            // Cleared first, so the next press can pick cards up even when this release drops
            // nothing.
            moving = false;
            // The release that follows a double click skips all of this and only clears the flag,
            // since the double-click handler has already placed or restored the cards.
            if (isdoubleclick == false)
            {
                x = Width;
                y = Height;
                // Dragged cards are resolved from king down to ace. In a dragged stack the bottom,
                // highest card is checked first. If it fails, every card snaps back and the rest
                // are skipped (candrop = false and the early return).
                for (int j = 13; j > 0; j--)
                {
                    for (int g = 3; g >= 0; g--)
                    {
                        i = g * 13 + j - 1;
                        if (carte[i].isbeingmoved)
                        {
                            int poate = 0;
                            if (candrop == true)
                            {
                                for (int top = 0; top < 4 && poate == 0; top++)
                                {
                                    // The card is over foundation top when its top edge is above 4
                                    // * y / 23 + 16 and its bottom below the slot's top, and
                                    // either its left edge or the point 2 * Width / 23 to its
                                    // right falls within 2 * Width / 23 of the slot's left edge.
                                    if (carte[i].rect.Y < 4 * y / 23 + 16 && carte[i].rect.Y + 7 * Height / 4 / 23 * 5 / 2 > y / 23 + 16)
                                        if ((carte[i].rect.X + 2 * Width / 23 > (10 + top * 3) * x / 23 && carte[i].rect.X + 2 * Width / 23 < (10 + top * 3) * x / 23 + 2 * Width / 23) || (carte[i].rect.X > (10 + top * 3) * x / 23 && carte[i].rect.X < (10 + top * 3) * x / 23 + 2 * Width / 23))
                                        {
                                            // A foundation takes value topv + 1: an ace only on an
                                            // empty foundation, any later card only of the suit
                                            // stored in topcol.
                                            if (carte[i].value == topv[top] + 1 && cangotop == true)
                                            {
                                                if (topv[top] == 0)
                                                {
                                                    if(op.playsounds==true)
                                                    upyougo.Play();
                                                    // The old pile is updated according to the card's
                                                    // old type before that type changes: a column loses
                                                    // its last entry, another foundation its top value,
                                                    // the waste one card.
                                                    if (carte[i].type == 4)
                                                        mainfield[carte[i].location].RemoveAt(mainfield[carte[i].location].Count - 1);
                                                    if (carte[i].type == 3)
                                                    {
                                                        topv[carte[i].location]--;
                                                        if(op.playsounds==true)
                                                        goodcardsounddownanduptoup.Play();
                                                    }
                                                    if (carte[i].type == 2)
                                                        openpack--;
                                                    // topcol is written on every placement but only
                                                    // changes value when an ace starts the pile.
                                                    topv[top]++;
                                                    topcol[top] = carte[i].color;
                                                    carte[i].type = 3;
                                                    carte[i].location = top;
                                                    poate = 1;
                                                    carte[i].rect = new Rectangle((10 + top * 3) * x / 23, y / 23 + 16, x / 23 * 5 / 2, 7 * Height / 4 / 23 * 5 / 2 * 7 / 8);
                                                }
                                                else
                                                   if (carte[i].color == topcol[top])
                                                {
                                                    if(op.playsounds==true)
                                                    upyougo.Play();
                                                        if (carte[i].type == 4)
                                                            mainfield[carte[i].location].RemoveAt(mainfield[carte[i].location].Count - 1);
                                                        if (carte[i].type == 3)
                                                        {
                                                            topv[carte[i].location]--;
                                                            if(op.playsounds==true)
                                                            goodcardsounddownanduptoup.Play();
                                                        }
                                                        if (carte[i].type == 2)
                                                            openpack--;
                                                        topv[top]++;
                                                        topcol[top] = carte[i].color;
                                                        carte[i].type = 3;
                                                        carte[i].location = top;
                                                        poate = 1;
                                                        carte[i].rect = new Rectangle((10 + top * 3) * x / 23, y / 23 + 16, x / 23 * 5 / 2, 7 * Height / 4 / 23 * 5 / 2 * 7 / 8);
                                                }
                                            }
                                        }
                                }
                                // Here x is a local that shadows the field and walks the column
                                // left edges 1, 4, ..., 19 in 23rds; column (x - 1) / 3 runs 0..6,
                                // which is why this loop reads Width and Height for the window
                                // size.
                                for (int x = 1; x <= 21 && poate == 0; x += 3)
                                {
                                    // Horizontal overlap between the card and the column.
                                    if (carte[i].rect.X + 2 * Width / 23 > x * Width / 23 && carte[i].rect.X < (x + 2) * Width / 23)
                                    {
                                        // The card must lie below the top row. The next test caps
                                        // how far down it may be, by a limit that grows by one row
                                        // step per card already in the target column.
                                        if (carte[i].rect.Y + 7 * Height / 4 / 23 * 5 / 2 > 7 * Height / 4 / 23 * 5 + 7 * Height / 4 / 23 * 5 / 2 * 3 / 2 * 5 / 4 || carte[i].rect.Y > 7 * Height / 4 / 23 * 5 / 2)
                                        {
                                            if ((carte[i].rect.Y - (4 + 2 * (mainfield[(x - 1) / 3].Count - 1)) * 2 * Height / 23 / 6 + 16 < 7 * Height / 4 / 23 * 5 / 2 * 3 / 2 * 5 / 4 + 3 * Height / 4 / 23 * 5) || (carte[i].rect.Y + 7 * Height / 4 / 23 * 5 / 2 - (4 + 2 * (mainfield[(x - 1) / 3].Count - 1)) * 2 * Height / 23 / 6 + 16 < 7 * Height / 4 / 23 * 5 / 2 * 3 / 2 * 5 / 4 + 3 * Height / 4 / 23 * 5))
                                            {
                                                // An empty column takes only a king.
                                                if (!mainfield[(x - 1) / 3].Any())
                                                {
                                                    if (carte[i].value == 13)
                                                    {
                                                        if(op.playsounds==true)
                                                        goodcardsounddownanduptoup.Play();
                                                        poate = 1;
                                                        mainfield[(x - 1) / 3].Add(i);
                                                        if (carte[i].type == 4)
                                                            mainfield[carte[i].location].RemoveAt(mainfield[carte[i].location].Count - 1);
                                                        if (carte[i].type == 3)
                                                            topv[carte[i].location]--;
                                                        if (carte[i].type == 2)
                                                            openpack--;
                                                        carte[i].location = (x - 1) / 3;
                                                        carte[i].number = mainfield[(x - 1) / 3].Count;
                                                        carte[i].rect = new Rectangle(x * Width / 23, (6 + 2 * (carte[i].number - 1)) * 2 * Height / 23 / 6 + 16 + 7 * Height / 4 / 23 * 5 / 2, Width / 23 * 5 / 2, 7 * Height / 4 / 23 * 5 / 2 * 7 / 8);
                                                        carte[i].type = 4;
                                                    }
                                                }
                                                else
                                                    if (carte[mainfield[(x - 1) / 3].Last()].value == carte[i].value + 1 && carte[mainfield[(x - 1) / 3].Last()].color1 != carte[i].color1)
                                                {
                                                    // The column's last card must be one higher and of
                                                    // the other color1 parity, for example a 7 of hearts
                                                    // (1) onto an 8 of clubs or spades (0).
                                                    if(op.playsounds==true)
                                                    goodcardsounddownanduptoup.Play();
                                                    poate = 1;
                                                    if (carte[i].type == 4)
                                                        mainfield[carte[i].location].RemoveAt(mainfield[carte[i].location].Count - 1);
                                                    if (carte[i].type == 3)
                                                        topv[carte[i].location]--;
                                                    if (carte[i].type == 2)
                                                        openpack--;
                                                    mainfield[(x - 1) / 3].Add(i);
                                                    carte[i].location = (x - 1) / 3;
                                                    // number comes from the new list length, so the next
                                                    // card of a dragged stack lines up one row lower in
                                                    // the same column.
                                                    carte[i].number = mainfield[(x - 1) / 3].Count;
                                                    carte[i].rect = new Rectangle(x * Width / 23, (6 + 2 * (carte[i].number - 1)) * 2 * Height / 23 / 6 + 16 + 7 * Height / 4 / 23 * 5 / 2, Width / 23 * 5 / 2, 7 * Height / 4 / 23 * 5 / 2 * 7 / 8);
                                                    carte[i].type = 4;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            // A card that fits nowhere ends the drop: every card goes back to its
                            // mouse-down position, the drag flags clear, and the return skips the
                            // remaining cards and the win check.
                            if (poate == 0)
                            {
                                for (int v = 0; v <= 51; v++)
                                {
                                    carte[v].rect = new Rectangle(startposxt[v], startposyt[v], Width / 23 * 5 / 2, 7 * Height / 4 / 23 * 5 / 2 * 7 / 8);
                                    carte[v].isbeingmoved = false;
                                }
                                candrop = false;
                                if(winingdraw.Enabled==false)
                                    Invalidate();
                                movingl.Clear();
                                return;
                            }
                            else
                            {
                                // Committing copies the mouse-down snapshot into the undo arrays,
                                // so Undo returns to the board as it was before this drag.
                                for (int v = 0; v <= 51; v++)
                                {
                                    startposx[v] = startposxt[v];
                                    startposy[v] = startposyt[v];
                                    starttype[v] = starttypet[v];
                                    startloc[v] = startloct[v];
                                    startnr[v] = startnrt[v];
                                    startisshown[v] = startisshownt[v];
                                }
                                isfirstgamemove = false;
                            }
                            movingl.Clear();
                            carte[i].isbeingmoved = false;
                        }
                    }
                }

                // Four complete foundations start the victory sequence.
                if (topv[0] == 13 && topv[1] == 13 && topv[2] == 13 && topv[3] == 13)
                    gamefinish();
                if(winingdraw.Enabled==false)
                    Invalidate();
            }
            else
                isdoubleclick = false;
            if(winingdraw.Enabled==false)
            Invalidate();

        }

        private void newGameToolStripMenuItem_Click(object sender, EventArgs e)
        {
            newgame();
            if(winingdraw.Enabled==false)
                Invalidate();
        }

        /// <summary>
        /// Shows the elapsed time, then counts one more second. With scoringunit other than 0 it
        /// shows hours, minutes and seconds, so timp 3725 shows as 1:2:5, with no zero padding and
        /// hours wrapping at 100.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            if (op.scoringunit == 0)
            {
                label1.Text = "Scor: " + timp;
            }
            else
            {
                label1.Text = "Scor: " + (timp / 3600 % 100) + ":" + (timp / 60 % 60) + ":" + timp%60;
            }
                timp++;
           
        }

        /// <summary>
        /// Stops the clock, starts the animation timer and pins the window: MaximumSize is the
        /// current size and MinimumSize one pixel smaller, leaving at most one pixel of play, so
        /// resizing cannot rebuild the card rectangles mid-animation.
        /// </summary>
        void gamefinish()
        {
            if(op.playsounds==true)
            victory.PlayLooping();
            timer1.Enabled = false;
            winingdraw.Enabled = true;
            MaximumSize = new Size(Width, Height);
            MinimumSize = new Size(Width - 1, Height - 1);
        }

        /// <summary>
        /// Shows the score table modally over the current arrays and frees the dialog afterwards.
        /// </summary>
        void showscore()
        {
            Sescor sescor = new Sescor(scors, scorn, index);
            sescor.ShowDialog();
            sescor.Dispose();
        }
        /// <summary>
        /// Joins entries 0..index as lines of time, space and name separated by \n, and saves them
        /// to the Scor setting; with index -1 nothing is added and the setting is set to null.
        /// </summary>
        void writetxt()
        {
            string text = null;
            for (int i = 0; i <= index; i++)
            {
                if (i != 0) text += "\n";
                text += scorn[i] + " " + scors[i];
            }
            Properties.Settings.Default.Scor = text;
            Properties.Settings.Default.Save();
        }
        /// <summary>
        /// Parses the Scor setting into 100-slot arrays. Leading digits are the time, the next
        /// character is skipped as the separator, and the rest of the line is the name. The entries
        /// are sorted by ascending time, index is left on the last filled slot (-1 when there are
        /// none), and the sorted list is written back.
        /// </summary>
        void readtext()
        {
            index = 0;
            scors = new string[100];
            scorn = new int[100];
            if (Settings.Default.Scor != null)
            {
                string line;
                using (StringReader file = new StringReader(Settings.Default.Scor))
                {
                    while ((line = file.ReadLine()) != null)
                    {
                        int i = 0;
                        int nr = 0;
                        // Empty lines are skipped.
                        if (i < line.Length)
                        {
                            while (line[i] == '1' || line[i] == '2' || line[i] == '3' || line[i] == '4' || line[i] == '5' || line[i] == '6' || line[i] == '7' || line[i] == '8' || line[i] == '9' || line[i] == '0')
                            {
                                // A line such as 125 abc gives 125 here and, after the space is
                                // skipped, the name abc.
                                nr = nr * 10 + (line[i] - '0');
                                i += 1;
                            }
                            i++;
                            scorn[index] = nr;
                            scors[index] = line.Substring(i);
                            index++;
                        }
                    }

                }
            }
            // scors is sorted as the paired array, so each name stays with its time, fastest
            // first.
            Array.Sort(scorn, scors, 0, index);
            index--;
            writetxt();
        }
        void savescor()
        {
            // Reading refills the 100-slot arrays from the settings. The new entry goes at
            // index+1, or on a full table in place of the slowest time in the last slot.
            readtext();
            // The dialog is given the finished time, and only OK adds an entry.
            SaveScore savescore = new SaveScore(timp);
            savescore.ShowDialog();
            if (savescore.DialogResult == DialogResult.OK)
            {
                if (index < 99)
                    index++;
                scorn[index] = timp;
                scors[index] = savescore.rezult();
                Array.Sort(scorn, scors, 0, index + 1);
                showscore();
            writetxt();
            }
            savescore.Dispose();
            // A new game is dealt whether or not a score was saved.
            newgame();
        }

        /// <summary>
        /// Sends a double-clicked card to a foundation: a column's top card or the top waste card
        /// goes, as an ace, to the first empty foundation, and otherwise to the foundation of its
        /// suit one value lower. WinForms raises this after the second press, which may already
        /// have picked cards up, so movingl is cleared here and every card not sent is put back.
        /// </summary>
        private void Form1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            movingl.Clear();
            x = Width;
            y = Height;
            // Double clicks on the stock pile are ignored, so isdoubleclick stays false there and
            // both presses turn cards as usual.
            if(e.X <= x / 23 || e.X >= x / 23 + x / 23 * 5 / 2 || e.Y <= y / 23 + 16 || e.Y >= y / 23 + 7 * y / 4 / 23 * 5 / 2)
            {
                if (e.Button == MouseButtons.Left)
                {
                    // Makes the next mouse-up skip its drop logic.
                    isdoubleclick = true;
                    int succes = 0;
                    cangotop = true;
                    for (int i = 0; i <= 51; i++)
                    {
                        if (carte[i].type == 4)
                        {
                            if (carte[i].number == mainfield[carte[i].location].Count)
                            {
                                if (e.X > carte[i].rect.X && e.X < carte[i].rect.X + x / 23 * 5 / 2 && e.Y > carte[i].rect.Y && e.Y < carte[i].rect.Y + 7 * y / 4 / 23 * 5 / 2)
                                {
                                    // An ace takes the first empty foundation, scanning 0 to 3.
                                    if (carte[i].value == 1)
                                    {
                                        for (int j = 0; j <= 3; j++)
                                        {
                                            if (topv[j] == 0)
                                            {
                                                if(op.playsounds==true)
                                                    upyougo.Play();
                                                mainfield[carte[i].location].RemoveAt(mainfield[carte[i].location].Count - 1);
                                                topv[j]++;
                                                topcol[j] = carte[i].color;
                                                carte[i].type = 3;
                                                carte[i].location = j;
                                                succes = 1;
                                                carte[i].rect = new Rectangle((10 + j * 3) * x / 23, y / 23 + 16, x / 23 * 5 / 2, 7 * y / 4 / 23 * 5 / 2 * 7 / 8);
                                                break;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // Any other card needs the foundation whose stored suit
                                        // matches and whose top is one lower, for example a 5 of
                                        // hearts onto a hearts pile at 4.
                                        for (int j = 0; j <= 3; j++)
                                        {
                                            if (carte[i].color == topcol[j] && carte[i].value == topv[j] + 1)
                                            {
                                                if(op.playsounds==true)
                                                upyougo.Play();
                                                mainfield[carte[i].location].RemoveAt(mainfield[carte[i].location].Count - 1);
                                                topv[j]++;
                                                topcol[j] = carte[i].color;
                                                carte[i].type = 3;
                                                carte[i].location = j;
                                                succes = 1;
                                                carte[i].rect = new Rectangle((10 + j * 3) * x / 23, y / 23 + 16, x / 23 * 5 / 2, 7 * y / 4 / 23 * 5 / 2 * 7 / 8);
                                                break;
                                            }
                                        }
                                    }
                                    if (winingdraw.Enabled == false)
                                        Invalidate();
                                }
                            }
                        }
                        else
                            if (carte[i].type == 2 && carte[i].location == openpack && e.Button == MouseButtons.Left && e.X > carte[i].rect.X && e.X < carte[i].rect.X + x / 23 * 5 / 2 && e.Y > carte[i].rect.Y && e.Y < carte[i].rect.Y + 7 * y / 4 / 23 * 5 / 2)
                            {
                                if (carte[i].value == 1)
                                {
                                    for (int j = 0; j <= 3; j++)
                                    {
                                        if (topv[j] == 0)
                                        {
                                            if(op.playsounds==true)
                                                upyougo.Play();
                                            openpack--;
                                            topv[j]++;
                                            topcol[j] = carte[i].color;
                                            carte[i].type = 3;
                                            carte[i].location = j;
                                            succes = 1;
                                            carte[i].rect = new Rectangle((10 + j * 3) * x / 23, y / 23 + 16, x / 23 * 5 / 2, 7 * y / 4 / 23 * 5 / 2 * 7 / 8);
                                            break;
                                        }
                                    }
                                }
                                else
                                {
                                    for (int j = 0; j <= 3; j++)
                                    {
                                        if (carte[i].color == topcol[j] && carte[i].value == topv[j] + 1)
                                        {
                                            if (op.playsounds == true)
                                                upyougo.Play();
                                            openpack--;
                                            topv[j]++;
                                            topcol[j] = carte[i].color;
                                            carte[i].type = 3;
                                            carte[i].location = j;
                                            succes = 1;
                                            carte[i].rect = new Rectangle((10 + j * 3) * x / 23, y / 23 + 16, x / 23 * 5 / 2, 7 * y / 4 / 23 * 5 / 2 * 7 / 8);
                                            break;
                                        }
                                    }
                                }

                            }
                        // On success the mouse-down snapshot becomes the Undo state, the win check
                        // runs, and the scan stops at this card.
                        if (succes == 1)
                        {
                            carte[i].isbeingmoved = false;
                            for (int v = 0; v <= 51; v++)
                            {
                                startposx[v] = startposxt[v];
                                startposy[v] = startposyt[v];
                                starttype[v] = starttypet[v];
                                startloc[v] = startloct[v];
                                startnr[v] = startnrt[v];
                                startisshown[v] = startisshownt[v];
                            }
                            isfirstgamemove = false;
                            if(winingdraw.Enabled==false)
                                Invalidate();
                            if (topv[0] == 13 && topv[1] == 13 && topv[2] == 13 && topv[3] == 13)
                                gamefinish();
                            return;
                        }
                        // Cards not sent go back to their snapshot position, with stock cards
                        // forced onto the stock pile, which cancels any drag the second press
                        // started.
                        carte[i].rect = new Rectangle(startposxt[i], startposyt[i], Width / 23 * 5 / 2, 7 * Height / 4 / 23 * 5 / 2 * 7 / 8);
                        if (carte[i].type == 1)
                            carte[i].rect = new Rectangle(x / 23, y / 23 + 16, x / 23 * 5 / 2, 7 * y / 4 / 23 * 5 / 2 * 7 / 8);
                        carte[i].isbeingmoved = false;
                    }
                }
            }
        }

        /// <summary>
        /// The clock is paused and the window hidden while the score table is open.
        /// </summary>
        private void scorsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            timer1.Enabled = false;
            this.Hide();
            readtext();
            showscore();
            Show();
            timer1.Enabled = true;
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Returns every card to the committed snapshot. The first pass fixes counters and column
        /// lists for cards whose type changed, and the second for cards that changed pile but
        /// stayed in the tableau or on the foundations. Then type, location, number and isshown are
        /// copied back, and Form1_SizeChanged rebuilds the rectangles.
        /// </summary>
        private void undoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!isfirstgamemove)
            {
                if(op.playsounds==true)
                undosound.Play();


                for (int i = 13; i > 0; i--)
                {
                    for (int j = 3; j >= 0; j--)
                    {
                        int k = j * 13 + i - 1;
                        carte[k].rect = new Rectangle( startposx[k], startposy[k], Width / 23 * 5 / 2, 7 * Height / 4 / 23 * 5 / 2 * 7 / 8);     
                        if (carte[k].type != starttype[k])
                        {
                            // A card turned from the stock goes back: the stock gains one and the
                            // waste loses one.
                            if (starttype[k] == 1)
                            {
                                carte[k].isshown = false;
                                pack++;
                                openpack--;
                            }
                            else
                                if (starttype[k] == 2)
                            {
                                // A card that left the waste goes back to it: the pile it reached
                                // loses it (foundation count, stock count or column entry), and
                                // the waste count goes up.
                                if (carte[k].type == 3)
                                {
                                    topv[carte[k].location]--;
                                }
                                openpack++;
                                if (carte[k].type == 1)
                                    pack--;
                                if (carte[k].type == 4)
                                    mainfield[carte[k].location].RemoveAt(mainfield[carte[k].location].Count - 1);
                            }
                            else
                                    if (starttype[k] == 3)
                            {
                                // A card that left a foundation for a column is taken off that
                                // column's list, and the old foundation's count goes back up.
                                if (carte[k].type == 4)
                                {

                                    mainfield[carte[k].location].RemoveAt(mainfield[carte[k].location].Count - 1);
                                }
                                topv[startloc[k]]++;
                            }
                            else
                            {
                                // A card that went from a column to a foundation lowers that
                                // foundation's count and rejoins its old column's list.
                                topv[carte[k].location]--;
                                mainfield[startloc[k]].Add(k);
                            }
                        }

                    }

                }
                // Cards are visited king first, so a stack moved between columns is rebuilt on its
                // old column bottom card first, keeping its order. For a card moved between
                // foundations the two counts swap back, and when both locations match the two
                // steps cancel.
                for (int i = 13; i > 0; i--)
                {
                    for (int j = 3; j >= 0; j--)
                    {
                        int k = j * 13 + i - 1;
                        if (carte[k].type == 4 && starttype[k] == 4 && carte[k].location != startloc[k])
                        {
                            mainfield[carte[k].location].RemoveAt(mainfield[carte[k].location].Count - 1);
                            mainfield[startloc[k]].Add(k);
                        }

                        if (carte[k].type == 3 && starttype[k] == 3)
                        {
                            topv[startloc[k]]++;
                            topv[carte[k].location]--;
                        }
                    }
                }
                for (int i = 0; i <= 51; i++)
                {
                    carte[i].number = startnr[i];
                    carte[i].location = startloc[i];
                    carte[i].type = starttype[i];
                    carte[i].isshown = startisshown[i];
                }
                // The handler reads only state and the ison flag, so calling it directly rebuilds
                // every rectangle from the restored type, location and number.
                Form1_SizeChanged(this, e);

                if(winingdraw.Enabled==false)
                    Invalidate();
            }
        }

        /// <summary>
        /// The options dialog opens modally with the window hidden and the clock paused. If it asks
        /// for a restart, mustreset is cleared and a new game is dealt; the background color is
        /// reapplied either way.
        /// </summary>
        private void optionsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            timer1.Enabled = false;
            Hide();
            op.ShowDialog();
            timer1.Enabled = true;
            if (op.mustreset == true)
            {
                op.mustreset = false;
                newgame();
            }

            BackColor = op.culoareback;
            Show();
        }

        /// <summary>
        /// Victory animation. When no card is in flight it takes the top card of the next
        /// foundation in turn, lowers that foundation's count and sets up an arc. Otherwise it
        /// moves the card stepx pixels left and one step along the arc and paints it onto gr. Once
        /// every foundation is empty it ends with a message and the score prompt.
        /// </summary>
        private void winingdraw_Tick(object sender, EventArgs e)
        {

            if (dancingoverhere < 1)
            {
                // All foundations emptied: stop the timer, unlock the window size and ask for a
                // score.
                if (topv[0] == 0 && topv[1] == 0 && topv[2] == 0 && topv[3] == 0)
                {
                    winingdraw.Enabled = false;
                    MessageBox.Show("Ai castigat");
                    MaximumSize = new Size(0, 0);
                    MinimumSize = new Size(300, 370);
                    savescor();
                    return;
                }
                Random r = new Random();
                a = -1;
                b = 1;
                c = 10;
                // Each card drifts left 4 to 9 pixels per tick, starting at its foundation's left
                // edge.
                stepx = r.Next() % 6 + 4;
                dancingoverhere = (10 + 3 * (deundesare % 4)) * this.Width / 23;
                int i;
                for (i = 51; i >= 0; i--)
                {
                    // The foundation's top card is the one whose value equals topv and whose suit
                    // matches topcol.
                    if (carte[i].type == 3 && carte[i].location == deundesare % 4 && carte[i].value == topv[deundesare % 4]
                        && carte[i].color == topcol[deundesare % 4])
                    {
                        topv[deundesare % 4]--;
                        nowdancing = i;
                        break;
                    }
                }
                // If that foundation is already empty, dancingoverhere is set to 0, so the next
                // tick moves on to the next foundation.
                if (i == -1)
                {
                    dancingoverhere = 0;
                }
                deundesare++;
                deundesare %= 4;
                // t starts where the arc Y = Height / 23 + 16 - (a t^2 + b t + c) meets the top
                // row. At height 460 the term under the root is 1 + 4 * 6 = 25, so t = (-1 - 5) /
                // -2 = 3 and Y = 36 - 4 = 32; with sens = -1, Y rises to 26 near t = 0 and then
                // falls ever faster as t goes negative.
                t = (int)((-b - Math.Sqrt(Math.Abs(b * b - 4 * a * (c - this.Height / 23 + 16)))) / (2 * a));
                sens = -1;
            }
            else
            {
                carte[nowdancing].rect.X = (int)dancingoverhere;
                carte[nowdancing].rect.Y = this.Height / 23 + 16 - (t * t * a + t * b + c);
                dancingoverhere -= stepx;
                t += sens;
                // Nothing here invalidates, and Invalidate elsewhere is skipped while this timer
                // runs, so earlier frames stay painted and the card leaves a trail.
                gr.DrawImage(faces, carte[nowdancing].rect, nowdancing % 13 * 73 + 2, 98 * (nowdancing / 13) + 2, 71, 97, GraphicsUnit.Pixel);
                // When the card's bottom plus a quarter of its height passes Height - (Height / 23
                // + 16), sens flips and t steps back past its last value, so the card retraces the
                // arc upward and bounces. Going above the top edge flips it the same way.
                if (carte[nowdancing].rect.Y + 5 * carte[nowdancing].rect.Height / 4 > this.Height - (this.Height / 23 + 16))
                {
                    sens *= -1;
                    t += sens; t += sens;
                }
                else

                    if (carte[nowdancing].rect.Y < 0)
                {
                    sens *= -1;
                    t += sens; t += sens;
                }
            }
        }

        /// <summary>
        /// F2 deals a new game at any time. Any other key during the victory animation skips the
        /// rest of it, resets the starting foundation and goes straight to the score prompt.
        /// </summary>
        private void Form1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F2)
            {
                newgame();
                return;
            }
            else
            if (winingdraw.Enabled == true)
            {
                deundesare = 0;
                winingdraw.Enabled = false;
                MessageBox.Show("Ai castigat");
                MaximumSize = new Size(0, 0);
                MinimumSize = new Size(300, 370);
                savescor();
            }
        }
    }
}
