/*
 * Builds the epididymal lesion form with the testicular form's helpers, adding a lesion-type row
 * first and a cyst row that pairs a tick box with its text box.
 */
using System.Windows.Forms;

namespace Lormebex.Moszna
{
    /// <summary>
    /// The epididymal lesion form, laid out in code, with the fields that
    /// ZmianaNajadrzaDataModule reads and fills.
    /// </summary>
    public class ZmianaNajadrza : UserControl
    {

        public readonly TextBox TypZmiany = new TextBox();
        public readonly TextBox Lokalizacja = new TextBox();
        public readonly TextBox WielkoscX = new TextBox();
        public readonly TextBox WielkoscY = new TextBox();
        public readonly TextBox WielkoscZ = new TextBox();
        public readonly TextBox Objetosc = new TextBox();
        /// <summary>
        /// These use the same labels in the same order as the testicular form, so a stored code
        /// names the same word in both.
        /// </summary>
        public readonly FlowLayoutPanel GranicePanel = ZmianaJadra.RadioPanel("ostre", "zatarte");
        public readonly FlowLayoutPanel EchostrukturaPanel = ZmianaJadra.RadioPanel("jednorodna", "niejednorodna");
        public readonly FlowLayoutPanel EchogenicznoscPanel = ZmianaJadra.RadioPanel("normoechogeniczna", "obniżona", "podwyższona");
        /// <summary>
        /// Per the tests, the cyst text enters the report only while this is ticked, yet the text
        /// stays stored when it is not.
        /// </summary>
        public readonly CheckBox TorbielCheck = new CheckBox { Text = "torbiel(e)", AutoSize = true };
        public readonly TextBox Torbiel = new TextBox();
        public readonly TextBox Komentarz = new TextBox();

        public ZmianaNajadrza()
        {
            TableLayoutPanel table = new TableLayoutPanel { ColumnCount = 2, AutoSize = true };
            ZmianaJadra.AddRow(table, "Typ zmiany", TypZmiany);
            ZmianaJadra.AddRow(table, "Lokalizacja", Lokalizacja);
            ZmianaJadra.AddRow(table, "Wielkość [mm]", WielkoscX, WielkoscY, WielkoscZ);
            ZmianaJadra.AddRow(table, "Objętość [ml]", Objetosc);
            ZmianaJadra.AddRow(table, "Granice", GranicePanel);
            ZmianaJadra.AddRow(table, "Echostruktura", EchostrukturaPanel);
            ZmianaJadra.AddRow(table, "Echogeniczność", EchogenicznoscPanel);
            // Both controls share one cell, so the tick box sits beside the text it governs.
            ZmianaJadra.AddRow(table, "Torbiele", TorbielCheck, Torbiel);
            ZmianaJadra.AddRow(table, "Komentarz", Komentarz);
            Controls.Add(table);
            AutoSize = true;
        }

    }
}
