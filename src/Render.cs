using System.Text;

namespace Lormebex.Printing
{
    /// <summary>
    /// Collects the report text that the data modules write, line by line.
    /// </summary>
    public class Render
    {

        private readonly StringBuilder text = new StringBuilder();

        public void Write(string value)
        {
            text.Append(value);
        }

        public void NewLine()
        {
            text.AppendLine();
        }

        public override string ToString()
        {
            return text.ToString();
        }

    }
}
