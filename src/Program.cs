/*
 * Starts a Windows Forms application whose window stacks the testicular and epididymal lesion
 * forms, a report button and a read-only report box. Each form is paired with one data module. The
 * constructor pushes the modules' values into the forms. Each click pulls the forms back into the
 * modules, then both modules write into one shared Render, testicular line first, and its text
 * replaces the box.
 */
using System;
using System.Windows.Forms;
using Lormebex.Printing;

namespace Lormebex.Moszna
{
    /// <summary>
    /// The program's start and its main window: both lesion forms, each with its data module, and
    /// a button that writes their report lines.
    /// </summary>
    public static class Program
    {

        /// <summary>
        /// Windows Forms needs a single-threaded apartment on its UI thread.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.Run(new MainWindow());
        }

    }

    public class MainWindow : Form
    {

        public readonly ZmianaJadra Jadro = new ZmianaJadra();
        public readonly ZmianaNajadrza Najadrze = new ZmianaNajadrza();
        public readonly Button Raport = new Button { Text = "Raport" };
        public readonly TextBox RaportTekst = new TextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Vertical, Width = 600, Height = 100 };

        private readonly ZmianaJadraDataModule jadroModule = new ZmianaJadraDataModule();
        private readonly ZmianaNajadrzaDataModule najadrzeModule = new ZmianaNajadrzaDataModule();

        public MainWindow()
        {
            Text = "Moszna";
            ClientSize = new System.Drawing.Size(650, 750);
            FlowLayoutPanel panel = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, AutoScroll = true };
            panel.Controls.AddRange(new Control[] { Jadro, Najadrze, Raport, RaportTekst });
            Controls.Add(panel);
            jadroModule.SetData(Jadro);
            najadrzeModule.SetData(Najadrze);
            Raport.Click += Raport_Click;
        }

        private void Raport_Click(object sender, EventArgs e)
        {
            // Reading the forms first keeps the report from showing values left over from the
            // previous click.
            jadroModule.GetData(Jadro);
            najadrzeModule.GetData(Najadrze);
            Render render = new Render();
            jadroModule.FillRender(render);
            najadrzeModule.FillRender(render);
            RaportTekst.Text = render.ToString();
        }

    }
}
