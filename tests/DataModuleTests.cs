/*
 * xUnit tests that drive real forms. They type into controls and tick radio buttons, call GetData
 * and compare FillRender's text, or they store values and check what SetData shows. Expected text
 * puts a non-breaking space between number and unit and ends each module's line with
 * Environment.NewLine.
 */
using System;
using System.Windows.Forms;
using Lormebex.Printing;
using Xunit;

namespace Lormebex.Moszna.Tests
{
    public class DataModuleTests
    {

        private static readonly string NL = Environment.NewLine;

        /// <summary>
        /// Positions are 1-based like the stored codes, so Check(panel, 2) selects code 2.
        /// </summary>
        private static void Check(FlowLayoutPanel panel, int position)
        {
            ((RadioButton)panel.Controls[position - 1]).Checked = true;
        }

        [Fact]
        public void ZmianaJadraWritesTypedValuesAsOneLine()
        {
            ZmianaJadraDataModule module = new ZmianaJadraDataModule();
            ZmianaJadra form = new ZmianaJadra();
            module.SetData(form);
            form.Lokalizacja.Text = "górna";
            form.WielkoscX.Text = "12";
            form.WielkoscY.Text = "8";
            form.WielkoscZ.Text = "6";
            form.Objetosc.Text = "0.3";
            // Code 2 of Granice is zatarte and code 3 of Echogeniczność is podwyższona;
            // Echostruktura is left unticked, code 0, yet the expected text shows jednorodna.
            Check(form.GranicePanel, 2);
            Check(form.EchogenicznoscPanel, 3);
            form.Komentarz.Text = "unaczyniona";
            module.GetData(form);
            Assert.Equal("lokalizacja: górna, wielkość: 12\u00A0mm x 8\u00A0mm x 6\u00A0mm, objętość: 0.3\u00A0ml, granice: zatarte, echostruktura: jednorodna, echogeniczność: podwyższona, unaczyniona" + NL, module.FillRender(new Render()).ToString());

            // With Z empty the expected start lists only two dimensions and goes straight to
            // granice, so the volume drops out too although its box still reads 0.3.
            form.WielkoscZ.Text = "";
            module.GetData(form);
            Assert.StartsWith("lokalizacja: górna, wielkość: 12\u00A0mm x 8\u00A0mm, granice:", module.FillRender(new Render()).ToString());
        }

        [Fact]
        public void ZmianaNajadrzaWritesCystOnlyWhileTicked()
        {
            ZmianaNajadrzaDataModule module = new ZmianaNajadrzaDataModule();
            ZmianaNajadrza form = new ZmianaNajadrza();
            module.SetData(form);
            form.TypZmiany.Text = "lita";
            form.WielkoscX.Text = "5";
            form.WielkoscY.Text = "4";
            Check(form.EchostrukturaPanel, 2);
            form.TorbielCheck.Checked = true;
            form.Torbiel.Text = "2 mm";
            module.GetData(form);
            // The epididymal line puts the type first and the size last, prints lokalizacja even
            // when it is empty, and leaves out the empty volume.
            Assert.Equal("typ zmiany lita, granice: ostre, echostruktura: niejednorodna, echogeniczność: normoechogeniczna, torbiel(e): 2 mm, lokalizacja: , wielkość: 5\u00A0mm x 4\u00A0mm" + NL, module.FillRender(new Render()).ToString());

            form.TorbielCheck.Checked = false;
            module.GetData(form);
            Assert.DoesNotContain("torbiel", module.FillRender(new Render()).ToString());
            // Unticking hides the cyst only in the report; GetData still stored the text.
            Assert.Equal("2 mm", module[ZmianaNajadrzaDataModule.TORBIELE_KEY]);
        }

        [Fact]
        public void SetDataShowsStoredValuesInNewForm()
        {
            ZmianaNajadrzaDataModule module = new ZmianaNajadrzaDataModule();
            module[ZmianaNajadrzaDataModule.LOKALIZACJA_KEY] = "ogon";
            // Values go in typed as DataMap reads them: a double, an int radio code and a bool;
            // 7.0 shows as 7, and the never-set Y shows as empty text.
            module[ZmianaNajadrzaDataModule.WYMX_KEY] = 7.0;
            module[ZmianaNajadrzaDataModule.ECHOGEN_KEY] = 3;
            module[ZmianaNajadrzaDataModule.TORBIEL_OB_KEY] = true;
            ZmianaNajadrza form = new ZmianaNajadrza();
            module.SetData(form);
            Assert.Equal("ogon", form.Lokalizacja.Text);
            Assert.Equal("7", form.WielkoscX.Text);
            Assert.Equal("", form.WielkoscY.Text);
            Assert.True(((RadioButton)form.EchogenicznoscPanel.Controls[2]).Checked);
            Assert.True(form.TorbielCheck.Checked);
        }

        [Fact]
        public void ControlOfAnotherTypeMovesNothing()
        {
            ZmianaJadraDataModule jadro = new ZmianaJadraDataModule();
            ZmianaNajadrza najadrzeForm = new ZmianaNajadrza();
            najadrzeForm.Lokalizacja.Text = "głowa";
            // Per the assertions, a form of the other kind moves no value: the module's location
            // stays empty after GetData, and the form's box stays empty after SetData.
            jadro.GetData(najadrzeForm);
            Assert.Equal("", jadro[ZmianaJadraDataModule.LOKALIZACJA_KEY]);

            ZmianaNajadrzaDataModule najadrze = new ZmianaNajadrzaDataModule();
            najadrze[ZmianaNajadrzaDataModule.LOKALIZACJA_KEY] = "ogon";
            ZmianaJadra jadroForm = new ZmianaJadra();
            najadrze.SetData(jadroForm);
            Assert.Equal("", jadroForm.Lokalizacja.Text);
        }

        [Fact]
        public void RaportShowsBothLines()
        {
            using (MainWindow window = new MainWindow())
            {
                // Show makes the button visible, which PerformClick needs before it raises Click.
                window.Show();
                window.Jadro.Lokalizacja.Text = "górna";
                window.Najadrze.TypZmiany.Text = "lita";
                window.Raport.PerformClick();
                // The testicular line comes first, and nothing follows the epididymal line's
                // newline.
                Assert.Matches("^lokalizacja: górna, .*" + NL + "typ zmiany lita, .*" + NL + "$", window.RaportTekst.Text);

                window.Najadrze.TypZmiany.Text = "torbielowata";
                // A second click replaces the box text with a report built from the edited form.
                window.Raport.PerformClick();
                Assert.Contains(NL + "typ zmiany torbielowata, ", window.RaportTekst.Text);
            }
        }

    }
}
