using System.Linq;
using Xunit;
using static Solitare.Tests.Table;

namespace Solitare.Tests
{
    // The rules that the moves of the game rest on.
    public class RuleTests
    {
        [Fact]
        public void A_wrong_drop_onto_a_column_snaps_back()
        {
            using (var f = new Form1())
            {
                int queen = Index(card.Spades, 12), king = Index(card.Clubs, 13), jack = Index(card.Diamond, 11);
                Swap(f, queen, Last(f, 1));
                Swap(f, king, Last(f, 2));
                Swap(f, jack, Last(f, 0));
                Carte[] c = Cards(f);
                // Empty column 0 by moving its jack onto the queen of spades.
                Drag(f, On(c[jack]), Column(f, 1, 3));
                Assert.Empty(Columns(f)[0]);

                // Only a king goes onto an empty column; the queen keeps its place.
                var before = On(c[queen]);
                Drag(f, On(c[queen]), Column(f, 0, 1));
                Assert.Empty(Columns(f)[0]);
                Assert.Equal(before, On(c[queen]));

                // A black queen does not go onto a black king.
                Drag(f, On(c[queen]), Column(f, 2, 4));
                Assert.Equal(3, Columns(f)[2].Count);
                Assert.Equal(before, On(c[queen]));
                Assert.Equal(new[] { queen, jack }, Columns(f)[1].Skip(1));
            }
        }

        [Fact]
        public void A_run_never_goes_onto_a_foundation()
        {
            using (var f = new Form1())
            {
                int ace = Index(card.Hearth, 1), two = Index(card.Hearth, 2), aceOfSpades = Index(card.Spades, 1);
                Swap(f, ace, Last(f, 0));
                Swap(f, two, Last(f, 1));
                Swap(f, aceOfSpades, Last(f, 2));
                Carte[] c = Cards(f);
                Drag(f, On(c[ace]), Foundation(f, 0));
                Drag(f, On(c[aceOfSpades]), Column(f, 1, 3));
                Assert.Equal(new[] { two, aceOfSpades }, Columns(f)[1].Skip(1));

                // The two of hearts fits the foundation, but not with the ace of spades on it.
                Drag(f, On(c[two]), Foundation(f, 0));
                Assert.Equal(1, Get<int[]>(f, "topv")[0]);
                Assert.Equal(new[] { two, aceOfSpades }, Columns(f)[1].Skip(1));
                Assert.Equal(Column(f, 1, 2), On(c[two]));
            }
        }

        [Fact]
        public void Undo_has_one_level()
        {
            using (var f = new Form1())
            {
                Click(f, Stock(f));
                Click(f, Stock(f));
                Menu(f, "undo");
                Menu(f, "undo");
                Assert.Equal(23, Get<int>(f, "pack"));
                Assert.Equal(1, Get<int>(f, "openpack"));
            }
        }
    }
}
