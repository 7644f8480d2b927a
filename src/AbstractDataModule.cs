using System;
using System.Collections;
using System.Globalization;
using System.Windows.Forms;
using Lormebex.Printing;

namespace Lormebex
{
    /// <summary>
    /// Base of the data modules: values held under string keys, moved to and from a form through a
    /// DataMap and written as report text into a Render.
    /// </summary>
    public abstract class AbstractDataModule
    {

        protected static readonly CultureInfo INV = CultureInfo.InvariantCulture;

        protected string name;

        private readonly Hashtable values = new Hashtable();

        protected AbstractDataModule()
        {
            Initialize();
        }

        public object this[string key]
        {
            get { return values[key]; }
            set { values[key] = value; }
        }

        public virtual void Initialize()
        {
            values.Clear();
        }

        public abstract DataMap GetDataMap(Control control);

        public abstract void GetData(Control control);

        public abstract void SetData(Control control);

        public abstract Render FillRender(Render render);

        protected string GetString(string key)
        {
            return Convert.ToString(this[key], INV);
        }

        protected double GetDouble(string key)
        {
            return Convert.ToDouble(this[key], INV);
        }

        protected int GetInt(string key)
        {
            return Convert.ToInt32(this[key], INV);
        }

        protected bool GetBool(string key)
        {
            return Convert.ToBoolean(this[key], INV);
        }

        // A missing value, an empty text or a number 0 counts as empty.
        protected bool EmptyVal(string key)
        {
            object value = this[key];
            return value == null || value.Equals("") || value.Equals(0.0) || value.Equals(0);
        }

    }
}
