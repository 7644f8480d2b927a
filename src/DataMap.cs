using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Lormebex
{
    /// <summary>
    /// Joins a data module's keys to the controls of its form: Get copies the controls' values
    /// into the module, Set copies the module's values into the controls.
    /// </summary>
    public class DataMap
    {

        private readonly AbstractDataModule module;

        private readonly List<Action> gets = new List<Action>();

        private readonly List<Action> sets = new List<Action>();

        public DataMap(AbstractDataModule module)
        {
            this.module = module;
        }

        public void Register(string key, Control control, Type type)
        {
            gets.Add(() => module[key] = Read(control, type));
            sets.Add(() => Write(control, type, module[key]));
        }

        public void Get()
        {
            gets.ForEach(get => get());
        }

        public void Set()
        {
            sets.ForEach(set => set());
        }

        private static object Read(Control control, Type type)
        {
            if (type == typeof(double))
            {
                // Read in the current culture; an empty box, or text that is no number, reads as 0.
                double number;
                double.TryParse(control.Text, out number);
                return number;
            }
            if (type == typeof(RadioButton))
            {
                // The code is the 1-based position of the checked button in its panel, 0 for none.
                for (int i = 0; i < control.Controls.Count; i++)
                {
                    if (((RadioButton)control.Controls[i]).Checked) { return i + 1; }
                }
                return 0;
            }
            if (type == typeof(bool))
            {
                return ((CheckBox)control).Checked;
            }
            return control.Text;
        }

        private static void Write(Control control, Type type, object value)
        {
            if (type == typeof(double))
            {
                double number = Convert.ToDouble(value);
                control.Text = number == 0 ? "" : number.ToString();
            }
            else if (type == typeof(RadioButton))
            {
                for (int i = 0; i < control.Controls.Count; i++)
                {
                    ((RadioButton)control.Controls[i]).Checked = i + 1 == Convert.ToInt32(value);
                }
            }
            else if (type == typeof(bool))
            {
                ((CheckBox)control).Checked = Convert.ToBoolean(value);
            }
            else
            {
                control.Text = Convert.ToString(value);
            }
        }

    }
}
