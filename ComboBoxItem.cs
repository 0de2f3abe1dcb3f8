/*
 * Pairs a display string with a separate hidden string, so a list can show one text while code
 * reads the other through HiddenValue.
 */
using System.IO.Ports;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace DockSample
{
    public class ComboBoxItem
    {
        private string displayValue;
        private string hiddenValue;

        public ComboBoxItem(string displayValue, string hiddenValue)
        {
            this.displayValue = displayValue;
            this.hiddenValue = hiddenValue;
        }

        public string HiddenValue
        {
            get
            {
                return hiddenValue;
            }
            set
            {
                hiddenValue = value;
            }
        }
        /// <summary>
        /// The display text has no setter, so it stays as given to the constructor.
        /// </summary>
        public override string ToString()
        {
            return displayValue;
        }
    }
}
