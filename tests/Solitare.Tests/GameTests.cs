/*
 * Drives a real Form1 through a player's actions using the helpers from Table, passing Form1's
 * fields, handlers and menu items to them by name as strings. Before a move, Swap places the
 * chosen cards at known spots in the deal. OneCardShort builds an almost-won table for the
 * new-deal and win tests. The lambdas given to Answer reply, in order, to the dialogs an action
 * opens, and Answer returns the names of the forms it saw. Score tests run inside WithScores,
 * which is given the stored score text.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static Solitare.Tests.Table;

namespace Solitare.Tests
{
    // One test for each thing a player does, from the start of the program to Game > Exit.
    public class GameTests
    {
        /// <summary>
        /// Index takes a suit and a rank from 1 (ace) to 13 (king) and gives a slot in Cards(f), so
        /// 12 is the queen and 13 the king.
        /// </summary>
        static readonly int QueenOfHearts = Index(card.Hearth, 12), KingOfSpades = Index(card.Spades, 13);

        // The queen of hearts ends column 0 (alone) and the king of spades column 6.
        static void QueenAndKing(Form1 f)
        {
            // Column 0 holds a single card after the deal and the last card of column 6 is its
            // only face-up one, so both cards end up exposed.
            Swap(f, QueenOfHearts, Last(f, 0));
            Swap(f, KingOfSpades, Last(f, 6));
        }

        [Fact]
        public void Start_opens_with_a_fresh_deal()
        {
            using (var f = new Form1())
            {
                Carte[] c = Cards(f);
                // The seven columns take 1+2+…+7 = 28 cards. The other 24 must be face-down stock
                // cards, one at each location from 1 to 24.
                Assert.Equal(Enumerable.Range(1, 24), c.Take(52).Where(k => k.type == 1 && !k.isshown).Select(k => k.location).OrderBy(l => l));
                for (int i = 0; i < 7; i++)
                    Assert.Equal(Enumerable.Range(1, i + 1).Select(n => n == i + 1), Columns(f)[i].Select(k => c[k].isshown));
                // topv holds the top rank on each foundation, so an empty table gives four zeros.
                Assert.Equal(new int[4], Get<int[]>(f, "topv"));
                Assert.True(Get<Timer>(f, "timer1").Enabled);
            }
        }

        [Fact]
        public void New_game_and_F2_deal_anew()
        {
            using (var f = new Form1())
            {
                // A card is drawn first so that the 24 checked next shows a fresh deal and not a
                // stock that was never touched.
                Click(f, Stock(f));
                Menu(f, "newGame");
                Assert.Equal(24, Get<int>(f, "pack"));
                Click(f, Stock(f));
                Call(f, "Form1_KeyDown", f, new KeyEventArgs(Keys.F2));
                Assert.Equal(24, Get<int>(f, "pack"));
                Assert.Equal(0, Get<int>(f, "openpack"));

                // A new deal during the victory animation ends it and frees the window's size.
                OneCardShort(f);
                // Putting the king of diamonds on foundation 3 completes the game and starts the
                // winingdraw timer, as the win test confirms.
                Drag(f, On(Cards(f)[Last(f, 0)]), Foundation(f, 3));
                Call(f, "Form1_KeyDown", f, new KeyEventArgs(Keys.F2));
                // A MaximumSize of Size.Empty means no upper limit, so the window can be resized
                // freely again.
                Assert.False(Get<Timer>(f, "winingdraw").Enabled);
                Assert.Equal(Size.Empty, f.MaximumSize);
            }
        }

        [Fact]
        public void A_stock_click_turns_one_card_onto_the_waste()
        {
            using (var f = new Form1())
            {
                Carte top = Cards(f)[StockTop(f)];
                Click(f, Stock(f));
                // The drawn card becomes waste (type 2) at location 1 and face up, and the stock
                // count drops from 24 to 23.
                Assert.Equal((2, 1, true), (top.type, top.location, top.isshown));
                Assert.Equal(23, Get<int>(f, "pack"));
            }
        }

        [Fact]
        public void A_click_on_the_empty_stock_turns_the_waste_back_over()
        {
            using (var f = new Form1())
            {
                Carte top = Cards(f)[StockTop(f)];
                // Twenty-four clicks empty the stock. The 25th click recycles the waste, and the
                // card drawn first returns face down to location 24, where it started.
                for (int i = 0; i < 24; i++)
                    Click(f, Stock(f));
                Assert.Equal(0, Get<int>(f, "pack"));
                Click(f, Stock(f));
                Assert.Equal(24, Get<int>(f, "pack"));
                Assert.Equal(0, Get<int>(f, "openpack"));
                Assert.Equal((1, 24, false), (top.type, top.location, top.isshown));
            }
        }

        [Fact]
        public void A_click_turns_up_the_last_card_of_a_column()
        {
            using (var f = new Form1())
            {
                Carte last = Cards(f)[Last(f, 3)];
                // The card is turned down by hand because the deal leaves every column's last card
                // face up.
                last.isshown = false;
                Click(f, On(last));
                Assert.True(last.isshown);
            }
        }

        [Fact]
        public void A_card_and_then_a_run_are_dragged_onto_columns()
        {
            using (var f = new Form1())
            {
                QueenAndKing(f);
                Carte[] c = Cards(f);
                // Column 6 holds seven cards, so the queen lands with number 8 and column 0 is
                // left empty.
                Drag(f, On(c[QueenOfHearts]), Column(f, 6, 8));
                Assert.Equal(new[] { KingOfSpades, QueenOfHearts }, Columns(f)[6].Skip(6));
                Assert.Equal((4, 6, 8), (c[QueenOfHearts].type, c[QueenOfHearts].location, c[QueenOfHearts].number));
                Assert.Empty(Columns(f)[0]);

                // The king is no longer the last card of its column, so the queen goes with it.
                // The run moves to the empty column 0, and the queen takes the second place there.
                Drag(f, On(c[KingOfSpades]), Column(f, 0, 1));
                Assert.Equal(new[] { KingOfSpades, QueenOfHearts }, Columns(f)[0]);
                Assert.Equal(6, Columns(f)[6].Count);
                Assert.Equal(Column(f, 0, 2), On(c[QueenOfHearts]));
            }
        }

        [Fact]
        public void Cards_go_up_a_foundation_and_its_top_card_comes_back()
        {
            using (var f = new Form1())
            {
                // A black ace and two go on foundation 2, and the red three of hearts stays in
                // column 2 so the two of clubs can come back down onto it.
                int ace = Index(card.Clubs, 1), two = Index(card.Clubs, 2), three = Index(card.Hearth, 3);
                Swap(f, ace, Last(f, 0));
                Swap(f, two, Last(f, 1));
                Swap(f, three, Last(f, 2));
                Carte[] c = Cards(f);
                Drag(f, On(c[ace]), Foundation(f, 2));
                Drag(f, On(c[two]), Foundation(f, 2));
                Assert.Equal(new[] { 0, 0, 2, 0 }, Get<int[]>(f, "topv"));
                Assert.Equal((3, 2), (c[two].type, c[two].location));

                Drag(f, On(c[two]), Column(f, 2, 4));
                // Taking the two back lowers foundation 2's top rank from 2 to 1, and the two
                // becomes the fourth card of column 2, under the three.
                Assert.Equal(new[] { 0, 0, 1, 0 }, Get<int[]>(f, "topv"));
                Assert.Equal(two, Last(f, 2));
            }
        }

        [Fact]
        public void A_double_click_sends_a_card_to_its_foundation()
        {
            using (var f = new Form1())
            {
                int ace = Index(card.Hearth, 1), aceOfSpades = Index(card.Spades, 1);
                QueenAndKing(f);
                Swap(f, ace, Last(f, 3));
                // Putting the ace of spades on top of the stock means one draw brings it to the
                // waste.
                Swap(f, aceOfSpades, StockTop(f));
                Carte[] c = Cards(f);
                DoubleClick(f, On(c[ace]));
                // Each ace goes to the next free foundation: hearts to 0, then spades to 1,
                // whatever their suit's number.
                Assert.Equal((3, 0), (c[ace].type, c[ace].location));
                Click(f, Stock(f));
                DoubleClick(f, On(c[aceOfSpades]));
                Assert.Equal((3, 1), (c[aceOfSpades].type, c[aceOfSpades].location));

                // The next drag moves its card and no other.
                Drag(f, On(c[QueenOfHearts]), Column(f, 6, 8));
                Assert.Equal(Column(f, 6, 8), On(c[QueenOfHearts]));
                Assert.Equal(Foundation(f, 0), On(c[ace]));
            }
        }

        [Fact]
        public void Undo_takes_back_the_last_move()
        {
            using (var f = new Form1())
            {
                QueenAndKing(f);
                Carte queen = Cards(f)[QueenOfHearts];
                Drag(f, On(queen), Column(f, 6, 8));
                // Undo must restore both column lists and the queen's place on screen, not only
                // the lists.
                Menu(f, "undo");
                Assert.Equal(new[] { QueenOfHearts }, Columns(f)[0]);
                Assert.Equal(7, Columns(f)[6].Count);
                Assert.Equal(Column(f, 0, 1), On(queen));
            }
        }

        [Fact]
        public void Scor_counts_the_seconds()
        {
            using (var f = new Form1())
            {
                // A tick shows timp and then advances it. So from a fresh game the second tick
                // reads 1, and in the h:m:s test a timp of 3725 set before the tick is shown as
                // 3725.
                Call(f, "timer1_Tick", f, EventArgs.Empty);
                Call(f, "timer1_Tick", f, EventArgs.Empty);
                Assert.Equal("Scor: 1", Get<Label>(f, "label1").Text);
            }
        }

        // Every card on its foundation but the king of diamonds, which ends column 0.
        static void OneCardShort(Form1 f)
        {
            Carte[] c = Cards(f);
            foreach (var column in Columns(f))
                column.Clear();
            // Card k goes on foundation k / 13, which puts each suit on the foundation that
            // matches its number in the enum.
            for (int k = 0; k < 52; k++)
                (c[k].type, c[k].location, c[k].isshown) = (3, k / 13, true);
            // The king of diamonds comes off foundation 3 and goes to column 0 at number 1, which
            // leaves diamonds at rank 12.
            int king = Index(card.Diamond, 13);
            (c[king].type, c[king].location, c[king].number) = (4, 0, 1);
            Columns(f)[0].Add(king);
            Set(f, "topv", new[] { 13, 13, 13, 12 });
            Set(f, "topcol", new[] { card.Clubs, card.Hearth, card.Spades, card.Diamond });
            Set(f, "pack", 0);
            // The size handler lays the rebuilt table out again, so the cards' rectangles follow
            // their new places.
            Call(f, "Form1_SizeChanged", f, EventArgs.Empty);
        }

        [Fact]
        public void A_win_stores_the_time_and_name_given()
        {
            // The stored text holds one score per line, a time in seconds followed by a name.
            WithScores("10 Ana\n90 Bob", () =>
            {
                using (var f = new Form1())
                {
                    OneCardShort(f);
                    Drag(f, On(Cards(f)[Last(f, 0)]), Foundation(f, 3));
                    Assert.True(Get<Timer>(f, "winingdraw").Enabled);
                    Set(f, "timp", 42);
                    object[] listed = null;
                    // Three dialogs come in order: the message box is closed, SaveScore gets the
                    // name Ion, and Sescor's list is read before it closes.
                    var seen = Answer(() => Call(f, "Form1_KeyDown", f, new KeyEventArgs(Keys.Space)),
                        d => d.Close(),
                        d => { Get<TextBox>(d, "textBox1").Text = "Ion"; Accept(d); },
                        d => { listed = Get<ListBox>(d, "listBox1").Items.Cast<object>().ToArray(); Accept(d); });
                    Assert.Equal(new[] { "MessageBoxForm", "SaveScore", "Sescor" }, seen);
                    // 42 falls between 10 and 90, so both the list and the stored text stay sorted
                    // by time.
                    Assert.Equal(new[] { "10  Ana", "42  Ion", "90  Bob" }, listed);
                    Assert.Equal("10 Ana\n42 Ion\n90 Bob", Properties.Settings.Default.Scor);
                    // Saving the score is followed by a new deal, with all 24 cards back in the
                    // stock.
                    Assert.Equal(24, Get<int>(f, "pack"));

                    OneCardShort(f);
                    Drag(f, On(Cards(f)[Last(f, 0)]), Foundation(f, 3));
                    seen = Answer(() => Call(f, "Form1_KeyDown", f, new KeyEventArgs(Keys.Space)),
                        d => d.Close(), d => d.CancelButton.PerformClick());
                    Assert.Equal(new[] { "MessageBoxForm", "SaveScore" }, seen);
                    Assert.Equal("10 Ana\n42 Ion\n90 Bob", Properties.Settings.Default.Scor);

                    // A full table of 100 gives up its slowest time for the new one.
                    Properties.Settings.Default.Scor = string.Join("\n", Enumerable.Range(1, 100).Select(t => t + " P" + t));
                    OneCardShort(f);
                    Drag(f, On(Cards(f)[Last(f, 0)]), Foundation(f, 3));
                    Set(f, "timp", 42);
                    Answer(() => Call(f, "Form1_KeyDown", f, new KeyEventArgs(Keys.Space)),
                        d => d.Close(), d => { Get<TextBox>(d, "textBox1").Text = "Ion"; Accept(d); });
                    string[] kept = Properties.Settings.Default.Scor.Split('\n');
                    Assert.Equal(100, kept.Length);
                    Assert.Contains("42 Ion", kept);
                    Assert.DoesNotContain("100 P100", kept);
                }
            });
        }

        [Fact]
        public void Scors_lists_the_stored_scores_lowest_time_first()
        {
            // The scores are stored out of order, 30 before 20, and are listed lowest time first.
            WithScores("30 Bob\n20 Ana", () =>
            {
                using (var f = new Form1())
                {
                    object[] listed = null;
                    Answer(() => Menu(f, "scors"), d => { listed = Get<ListBox>(d, "listBox1").Items.Cast<object>().ToArray(); Accept(d); });
                    Assert.Equal(new[] { "20  Ana", "30  Bob" }, listed);
                }
            });
        }

        [Fact]
        public void Options_draw_three_deals_anew_and_fans_three_cards()
        {
            using (var f = new Form1())
            {
                // One card is drawn before the change, so the stock back at 24 shows that the new
                // rule dealt anew.
                Click(f, Stock(f));
                Answer(() => Menu(f, "options"), d => { Get<RadioButton>(d, "drawthree").Checked = true; Accept(d); });
                Assert.Equal(24, Get<int>(f, "pack"));
                Click(f, Stock(f));
                Carte[] waste = Cards(f).Where(k => k != null && k.type == 2).ToArray();
                Assert.Equal(3, waste.Length);
                // All three drawn cards are on the waste at three different x positions, so they
                // are fanned.
                Assert.Equal(3, waste.Select(k => k.rect.X).Distinct().Count());

                // The dialog opens on the options in force; OK with no change keeps the deal.
                bool shown = false;
                Answer(() => Menu(f, "options"), d => { shown = Get<RadioButton>(d, "drawthree").Checked; Accept(d); });
                Assert.True(shown);
                // 21 = 24 minus the three cards just drawn, so pressing OK with nothing changed
                // kept the deal.
                Assert.Equal(21, Get<int>(f, "pack"));
            }
        }

        [Fact]
        public void Options_limited_game_refuses_the_recycle_after_its_passes()
        {
            using (var f = new Form1())
            {
                Answer(() => Menu(f, "options"), d =>
                {
                    Get<RadioButton>(d, "limited").Checked = true;
                    Get<NumericUpDown>(d, "passes").Value = 2;
                    Accept(d);
                });
                // Two passes: 24 draws, the recycle, 24 draws.
                Assert.Empty(Answer(() => { for (int i = 0; i < 49; i++) Click(f, Stock(f)); }));
                Assert.Equal(0, Get<int>(f, "pack"));
                Assert.Equal(new[] { "MessageBoxForm" }, Answer(() => Click(f, Stock(f))));
                Assert.Equal(0, Get<int>(f, "pack"));
            }
        }

        [Fact]
        public void Options_hms_and_colour_change_the_table()
        {
            using (var f = new Form1())
            {
                Answer(() => Menu(f, "options"), d =>
                {
                    Get<RadioButton>(d, "hms").Checked = true;
                    Get<Button>(d, "colorbutton").BackColor = Color.Navy;
                    Accept(d);
                });
                // 3725 s is 1 h, 2 min (120 s) and 5 s. It is shown without zero padding as 1:2:5,
                // and the label shows the value that was set, not 3726.
                Set(f, "timp", 3725);
                Call(f, "timer1_Tick", f, EventArgs.Empty);
                Assert.Equal("Scor: 1:2:5", Get<Label>(f, "label1").Text);
                Assert.Equal(Color.Navy, f.BackColor);
            }
        }

        [Fact]
        public void Resizing_lays_the_table_out_again()
        {
            using (var f = new Form1())
            {
                // Setting the size lays the table out again, so the last card of column 5 lands at
                // its sixth place.
                f.Size = new Size(900, 700);
                Carte last = Cards(f)[Last(f, 5)];
                Assert.Equal(Column(f, 5, 6), On(last));
            }
        }

        [Fact]
        public void Exit_closes_the_window()
        {
            // There is no using block here because Exit is expected to dispose the shown form
            // itself.
            var f = new Form1();
            f.Show();
            Menu(f, "exit");
            Assert.True(f.IsDisposed);
        }
    }
}
