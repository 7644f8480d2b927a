/*
 * Holds the values entered on a ZmianaJadra form under string keys, links each key to a control on
 * that form, and writes them out as one line of report text. Initialize gives every key a default.
 * GetDataMap pairs the keys with the form's controls for GetData and SetData to move values
 * through. FillRender reads the stored values back and turns the three radio-button codes into
 * words.
 */
using System.Windows.Forms;
using Lormebex.Printing;

namespace Lormebex.Moszna
{
    public class ZmianaJadraDataModule : AbstractDataModule
    {

        public ZmianaJadraDataModule() : base()
        {
            name = "ZmianaJadra";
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

        public override void Initialize()
        {
            base.Initialize();
            // Text keys start empty and the three sizes start at 0.0. The radio-button keys start
            // at code 1, so a fresh module renders ostre, jednorodna and normoechogeniczna.
            this[LOKALIZACJA_KEY] = "";
            this[WYMX_KEY] = 0.0;
            this[WYMY_KEY] = 0.0;
            this[WYMZ_KEY] = 0.0;
            this[OBJ_KEY] = "";
            this[GRANICE_KEY] = 1;
            this[ECHOSTR_KEY] = 1;
            this[ECHOGEN_KEY] = 1;
            this[KOMENT_KEY] = "";


        }

        public override DataMap GetDataMap(Control control)
        {

            DataMap map = new DataMap(this);

            // A control of any other type leaves the map with no keys registered, so Get and Set
            // on it then touch none of the stored values.
            if (control is ZmianaJadra)
            {


                ZmianaJadra zmianaJadra = control as ZmianaJadra;

                map.Register(LOKALIZACJA_KEY, zmianaJadra.Lokalizacja, typeof(string));
                map.Register(WYMX_KEY, zmianaJadra.WielkoscX, typeof(double));
                map.Register(WYMY_KEY, zmianaJadra.WielkoscY, typeof(double));
                map.Register(WYMZ_KEY, zmianaJadra.WielkoscZ, typeof(double));
                map.Register(OBJ_KEY, zmianaJadra.Objetosc, typeof(string));
                // These three keys are registered with typeof(RadioButton) against a panel, which
                // matches the integer codes that Initialize stores for them.
                map.Register(GRANICE_KEY, zmianaJadra.GranicePanel, typeof(RadioButton));
                map.Register(ECHOSTR_KEY, zmianaJadra.EchostrukturaPanel, typeof(RadioButton));
                map.Register(ECHOGEN_KEY, zmianaJadra.EchogenicznoscPanel, typeof(RadioButton));
                map.Register(KOMENT_KEY, zmianaJadra.Komentarz, typeof(string));


            }


            return map;


        }

        public override void GetData(Control control)
        {


            // Each call builds a new map from the given control, so nothing is kept between calls.
            GetDataMap(control).Get();


        }

        public override void SetData(Control control)
        {


            GetDataMap(control).Set();


        }

        public override Render FillRender(Render render)
        {


            render.Write("lokalizacja: " + GetString(LOKALIZACJA_KEY));
            render.Write(", wielkość: " + GetDouble(WYMX_KEY).ToString(INV) + "\u00A0mm x ");
            render.Write(GetDouble(WYMY_KEY).ToString(INV) + "\u00A0mm");

            // The third size and the volume are written together, and only when EmptyVal does not
            // report the third size as empty. Otherwise the sizes stop at two values, each
            // followed by a non-breaking space and mm.
            if (!EmptyVal(WYMZ_KEY))
            {

                render.Write(" x " + GetDouble(WYMZ_KEY).ToString(INV) + "\u00A0mm");
                render.Write(", objętość: " + GetString(OBJ_KEY) + "\u00A0ml");

            }

            // Each code maps to one word. A code outside the listed ones writes only the label, so
            // granice 3 gives ", granice: " with nothing after it.
            int granice = GetInt(GRANICE_KEY);
            render.Write(", granice: ");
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

            // The comment, when present, is added after a comma, and NewLine ends the line in
            // every case.
            if (!EmptyVal(KOMENT_KEY))
            {

                render.Write(", " + GetString(KOMENT_KEY));

            }

            render.NewLine();

            return render;

        }

    }
}
