/*
 * Decides field-frequency support from a fixed list of chip names, without asking the user, unlike
 * the message-box implementation.
 */
using ChipCommon.Interfaces;

namespace ChipCommon.Instances
{
    public class GetIsSupportFrequencyByName : IGetIsSupportFrequency
    {
        /// <summary>
        /// The listed chips support field-frequency adaptation; any other name returns false.
        /// </summary>
        public bool GetIsSupportFrequency(string chipName)
        {
            bool isSupport = false;
            // Matching is exact and case-sensitive; a null or unlisted name hits no case and
            // leaves isSupport false.
            switch (chipName)
            {
                case "Chip_MBI5354":
                case "Chip_MBI5759":
                case "Chip_MBI5754":
                case "Chip_MBI5251":
                case "Chip_MBI5153":
                case "Chip_SM16389":
                case "Chip_SM16259":
                case "Chip_SCL8081":
                case "Chip_ICN2053":
                case "Chip_DP3264":
                case "Chip_SCL8081B":
                case "Chip_XM11202G":
                case "Chip_MBI5051B":
                case "Chip_TBS3268":
                case "Chip_XM10480G":
                case "Chip_NT27002S":

                    // All listed labels share this one assignment; support a new chip by adding
                    // another case label above it.
                    isSupport = true;
                    break;
            }
            return isSupport;
        }
    }
}
