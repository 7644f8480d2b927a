/*
 * Holds the values entered on a ZmianaNajadrza form under string keys, links them to that form's
 * controls and writes them as one line of report text. It carries the same nine keys, with the
 * same key strings, as ZmianaJadraDataModule, plus a change type, a cyst description and a cyst
 * checkbox flag. Initialize sets the defaults, GetDataMap pairs keys with controls for GetData and
 * SetData, and FillRender reads the stored values back. Its output puts the type and echo features
 * first, then location and size.
 */
using System.Windows.Forms;

using Lormebex.Printing;

namespace Lormebex.Moszna
{
    public class ZmianaNajadrzaDataModule : AbstractDataModule
    {

        public ZmianaNajadrzaDataModule() : base()
        {
            name = "ZmianaNajadrza";
        }

        public static readonly string LOKALIZACJA_KEY = "lok";
        public static readonly string WYMX_KEY = "wymx";
        public static readonly string WYMY_KEY = "wymy";
        public static readonly string WYMZ_KEY = "wymz";
        public static readonly string OBJ_KEY = "obj";
        public static readonly string GRANICE_KEY = "gran";
        public static readonly string ECHOSTR_KEY = "echostr";
        public static readonly string ECHOGEN_KEY = "echogen";
        public static readonly string KOMENT_KEY = "koment";

        /// <summary>
        /// These three extra keys hold the change type text, the cyst description text and the bool
        /// from the cyst checkbox.
        /// </summary>
        public static readonly string TYP_KEY = "typ";
        public static readonly string TORBIELE_KEY = "torbiele";
        public static readonly string TORBIEL_OB_KEY = "torbiel_ob";

        public override void Initialize()
        {
            base.Initialize();
            this[LOKALIZACJA_KEY] = "";
            this[WYMX_KEY] = 0.0;
            this[WYMY_KEY] = 0.0;
            this[WYMZ_KEY] = 0.0;
            this[OBJ_KEY] = "";
            this[GRANICE_KEY] = 1;
            this[ECHOSTR_KEY] = 1;
            this[ECHOGEN_KEY] = 1;
            this[KOMENT_KEY] = "";

            this[TYP_KEY] = "";
            this[TORBIELE_KEY] = "";
            // The cyst flag starts false, so a fresh module leaves the cyst text out of the
            // rendered line.
            this[TORBIEL_OB_KEY] = false;


        }

        public override DataMap GetDataMap(Control control)
        {

            DataMap map = new DataMap(this);

            // Any other control type leaves the map with nothing registered, so Get and Set then
            // move no values.
            if (control is ZmianaNajadrza)
            {


                ZmianaNajadrza zmianaNajadrza = control as ZmianaNajadrza;

                map.Register(LOKALIZACJA_KEY, zmianaNajadrza.Lokalizacja, typeof(string));
                map.Register(WYMX_KEY, zmianaNajadrza.WielkoscX, typeof(double));
                map.Register(WYMY_KEY, zmianaNajadrza.WielkoscY, typeof(double));
                map.Register(WYMZ_KEY, zmianaNajadrza.WielkoscZ, typeof(double));
                map.Register(OBJ_KEY, zmianaNajadrza.Objetosc, typeof(string));
                map.Register(GRANICE_KEY, zmianaNajadrza.GranicePanel, typeof(RadioButton));
                map.Register(ECHOSTR_KEY, zmianaNajadrza.EchostrukturaPanel, typeof(RadioButton));
                map.Register(ECHOGEN_KEY, zmianaNajadrza.EchogenicznoscPanel, typeof(RadioButton));
                map.Register(KOMENT_KEY, zmianaNajadrza.Komentarz, typeof(string));

                map.Register(TYP_KEY, zmianaNajadrza.TypZmiany, typeof(string));
                map.Register(TORBIELE_KEY, zmianaNajadrza.Torbiel, typeof(string));
                // The flag is registered as a bool against TorbielCheck, separate from the Torbiel
                // text that it gates in FillRender.
                map.Register(TORBIEL_OB_KEY, zmianaNajadrza.TorbielCheck, typeof(bool));


            }


            return map;


        }

        public override void GetData(Control control)
        {


            GetDataMap(control).Get();


        }

        public override void SetData(Control control)
        {


            GetDataMap(control).Set();


        }

        public override Render FillRender(Render render)
        {


            // Unlike ZmianaJadraDataModule, the line opens with the change type and the three
            // features, and location and size follow them.
            render.Write("typ zmiany " + GetString(TYP_KEY));

            int granice = GetInt(GRANICE_KEY);
            render.Write(", granice: ");
            // Codes outside the listed ones write only the label. For example, echogen 4 gives ",
            // echogeniczność: " with nothing after it.
            if (granice == 1) { render.Write("ostre"); }
            if (granice == 2) { render.Write("zatarte"); }

            render.Write(", echostruktura: ");
            int echostr = GetInt(ECHOSTR_KEY);
            if (echostr == 1) { render.Write("jednorodna"); }
            if (echostr == 2) { render.Write("niejednorodna"); }

            int echogen = GetInt(ECHOGEN_KEY);
            render.Write(", echogeniczność: ");
            if (echogen == 1) { render.Write("normoechogeniczna"); }
            if (echogen == 2) { render.Write("obniżona"); }
            if (echogen == 3) { render.Write("podwyższona"); }

            // The cyst text is written only when the checkbox flag is true. Text entered while the
            // box is cleared is not printed.
            if (GetBool(TORBIEL_OB_KEY))
            {

                render.Write(", torbiel(e): " + GetString(TORBIELE_KEY));

            }

            render.Write(", lokalizacja: " + GetString(LOKALIZACJA_KEY));
            render.Write(", wielkość: " + GetDouble(WYMX_KEY).ToString(INV) + "\u00A0mm x ");
            render.Write(GetDouble(WYMY_KEY).ToString(INV) + "\u00A0mm");

            // Depth and volume appear together, and only when EmptyVal does not report the third
            // size as empty.
            if (!EmptyVal(WYMZ_KEY))
            {

                render.Write(" x " + GetDouble(WYMZ_KEY).ToString(INV) + "\u00A0mm");
                render.Write(", objętość: " + GetString(OBJ_KEY) + "\u00A0ml");

            }

            // The comment, when present, follows a comma at the end, and NewLine closes the line
            // in every case.
            if (!EmptyVal(KOMENT_KEY))
            {

                render.Write(", " + GetString(KOMENT_KEY));

            }

            render.NewLine();

            return render;

        }

    }
}
