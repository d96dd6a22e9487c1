/*
 * Pairs an int key and any value with a display name, which ToString returns for list display.
 */
using Nova.DMLayer.Object;

namespace ChipCommon.Model
{
    public class KeyAndValue
    {
        public object Value { get; set; }
        public int Key { get; set; }

        public string DispalyName { get; set; }

        public override string ToString()
        {
            return DispalyName;
        }
    }


}
