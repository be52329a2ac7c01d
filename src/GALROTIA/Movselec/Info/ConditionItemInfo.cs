/*
 * Pairs a display string with a separate value string, and ToString returns only the display text,
 * so anything rendering the object via ToString shows DisplayValue, not Value.
 */
#pragma warning disable 1635

namespace GALROTIA.Movselec.Info
{
    public class ConditionItemInfo
    {
        private string displayValue;
        private string value;

        public ConditionItemInfo()
        {

        }

        public string DisplayValue
        {
            get { return displayValue; }
            set { displayValue = value; }
        }

        public string Value
        {
            get { return value; }
            set { this.value = value; }
        }

        public override string ToString()
        {
            return displayValue;
        }
    }
}
