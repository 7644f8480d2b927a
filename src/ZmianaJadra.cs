/*
 * Builds the testicular lesion form in code as a two-column table, with a label on the left and a
 * row of controls on the right. The field controls are public so a data module and the tests can
 * reach them. The static helpers RadioPanel and AddRow are shared with the epididymal form, so
 * both forms lay out and code their choices alike.
 */
using System.Windows.Forms;

namespace Lormebex.Moszna
{
    /// <summary>
    /// The testicular lesion form, laid out in code, with the fields that ZmianaJadraDataModule
    /// reads and fills.
    /// </summary>
    public class ZmianaJadra : UserControl
    {

        public readonly TextBox Lokalizacja = new TextBox();
        public readonly TextBox WielkoscX = new TextBox();
        public readonly TextBox WielkoscY = new TextBox();
        public readonly TextBox WielkoscZ = new TextBox();
        public readonly TextBox Objetosc = new TextBox();
        public readonly FlowLayoutPanel GranicePanel = RadioPanel("ostre", "zatarte");
        public readonly FlowLayoutPanel EchostrukturaPanel = RadioPanel("jednorodna", "niejednorodna");
        public readonly FlowLayoutPanel EchogenicznoscPanel = RadioPanel("normoechogeniczna", "obniżona", "podwyższona");
        public readonly TextBox Komentarz = new TextBox();

        public ZmianaJadra()
        {
            TableLayoutPanel table = new TableLayoutPanel { ColumnCount = 2, AutoSize = true };
            AddRow(table, "Lokalizacja", Lokalizacja);
            AddRow(table, "Wielkość [mm]", WielkoscX, WielkoscY, WielkoscZ);
            AddRow(table, "Objętość [ml]", Objetosc);
            AddRow(table, "Granice", GranicePanel);
            AddRow(table, "Echostruktura", EchostrukturaPanel);
            AddRow(table, "Echogeniczność", EchogenicznoscPanel);
            AddRow(table, "Komentarz", Komentarz);
            Controls.Add(table);
            AutoSize = true;
        }

        // The buttons' order gives the codes that the data modules store: the first is 1.
        internal static FlowLayoutPanel RadioPanel(params string[] labels)
        {
            // Each panel is its own group of radio buttons, so ticking one choice clears only the
            // others in that panel; none is ticked at first, which DataMap reads as code 0.
            FlowLayoutPanel panel = new FlowLayoutPanel { AutoSize = true, WrapContents = false };
            foreach (string label in labels)
            {
                panel.Controls.Add(new RadioButton { Text = label, AutoSize = true });
            }
            return panel;
        }

        internal static void AddRow(TableLayoutPanel table, string label, params Control[] controls)
        {
            FlowLayoutPanel row = new FlowLayoutPanel { AutoSize = true, WrapContents = false };
            row.Controls.AddRange(controls);
            // The table fills its two columns left to right, so adding the label and then the row
            // keeps each label beside its controls; the X, Y and Z boxes share one cell through
            // the row panel.
            table.Controls.Add(new Label { Text = label, AutoSize = true });
            table.Controls.Add(row);
        }

    }
}
