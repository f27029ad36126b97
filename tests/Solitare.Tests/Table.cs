using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

// The forms share one message loop and the score store: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Solitare.Tests
{
    // Drives a Form1 through its own handlers, as Windows Forms calls them, and reads its fields.
    static class Table
    {
        const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        public static T Get<T>(object o, string name) => (T)o.GetType().GetField(name, Any).GetValue(o);
        public static void Set(object o, string name, object value) => o.GetType().GetField(name, Any).SetValue(o, value);
        public static void Call(object o, string name, params object[] args) => o.GetType().GetMethod(name, Any).Invoke(o, args);
        public static void Menu(Form1 f, string item) => Call(f, item + "ToolStripMenuItem_Click", f, EventArgs.Empty);

        public static Carte[] Cards(Form1 f) => Get<Carte[]>(f, "carte");
        public static List<int>[] Columns(Form1 f) => Get<List<int>[]>(f, "mainfield");
        public static int Last(Form1 f, int column) => Columns(f)[column].Last();
        public static int Index(card suit, int value) => (int)suit * 13 + value - 1;
        public static int StockTop(Form1 f) => Array.FindIndex(Cards(f), k => k != null && k.type == 1 && k.location == Get<int>(f, "pack"));

        // Gives card a the place of card b and b the place of a, to set up a table from a deal.
        public static void Swap(Form1 f, int a, int b)
        {
            Carte[] c = Cards(f);
            List<int>[] columns = Columns(f);
            if (c[a].type == 4) columns[c[a].location][c[a].number - 1] = b;
            if (c[b].type == 4) columns[c[b].location][c[b].number - 1] = a;
            (c[a], c[b]) = (c[b], c[a]);
            (c[a].value, c[b].value) = (c[b].value, c[a].value);
            (c[a].color, c[b].color) = (c[b].color, c[a].color);
            (c[a].color1, c[b].color1) = (c[b].color1, c[a].color1);
        }

        public static Point On(Carte c) => new Point(c.rect.X + 5, c.rect.Y + 3);
        public static Point Stock(Form1 f) => new Point(f.Width / 23 + 5, f.Height / 23 + 20);
        public static Point Foundation(Form1 f, int j) => new Point((10 + 3 * j) * f.Width / 23 + 5, f.Height / 23 + 19);
        // Where card number n of a column lies, as Form1 lays it out.
        public static Point Column(Form1 f, int column, int n) =>
            new Point((column * 3 + 1) * f.Width / 23 + 5, (6 + 2 * (n - 1)) * 2 * f.Height / 23 / 6 + 16 + 7 * f.Height / 4 / 23 * 5 / 2 + 3);

        static MouseEventArgs Mouse(Point p, int clicks = 1, MouseButtons button = MouseButtons.Left) => new MouseEventArgs(button, clicks, p.X, p.Y, 0);

        public static void Click(Form1 f, Point p)
        {
            Call(f, "OnMouseDown", Mouse(p));
            Call(f, "OnMouseUp", Mouse(p));
        }

        // Form1 moves the dragged cards on every third move event. The drop lands a few pixels off
        // the spot, as a hand's does.
        public static void Drag(Form1 f, Point from, Point to)
        {
            to += new Size(3, 2);
            Call(f, "OnMouseDown", Mouse(from));
            for (int i = 0; i < 3; i++)
                Call(f, "OnMouseMove", Mouse(to));
            Call(f, "OnMouseUp", Mouse(to));
        }

        // A double click as Mono delivers it.
        public static void DoubleClick(Form1 f, Point p)
        {
            Click(f, p);
            Call(f, "OnMouseDown", Mouse(p, 2));
            Call(f, "Form1_MouseDoubleClick", f, Mouse(p, 2));
            Call(f, "OnMouseUp", Mouse(p));
        }

        // Runs action and answers each modal dialog it opens with the next step, from a timer that
        // ticks inside the dialog's loop; a dialog beyond the steps is closed. Returns the dialogs' types.
        public static List<string> Answer(Action action, params Action<Form>[] steps)
        {
            var seen = new List<string>();
            Form current = null;
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                if (current != null && current.Visible)
                    return;
                current = Application.OpenForms.Cast<Form>().LastOrDefault(d => d.Visible && !(d is Form1));
                if (current == null)
                    return;
                seen.Add(current.GetType().Name);
                if (seen.Count <= steps.Length)
                    steps[seen.Count - 1](current);
                else
                    current.Close();
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                timer.Dispose();
            }
            return seen;
        }

        public static void Accept(Form d) => d.AcceptButton.PerformClick();

        // Runs body with the score store set to scores, and puts the store back as it was.
        public static void WithScores(string scores, Action body)
        {
            string before = Properties.Settings.Default.Scor;
            Properties.Settings.Default.Scor = scores;
            try
            {
                body();
            }
            finally
            {
                Properties.Settings.Default.Scor = before;
                Properties.Settings.Default.Save();
            }
        }
    }
}
