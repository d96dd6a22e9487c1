/*
 * Converts chip names between real and logical spellings in both directions; any name not listed,
 * including null, is returned unchanged.
 */
namespace ChipCommon.Helper
{
    public class ChipNameHelper
    {
        /// <summary>
        /// Six real names map to logical names here, e.g. Chip_ICND1063 gives Chip_ICND2263.
        /// </summary>
        public static string ChipRealNameToLogicalName(string chipType)
        {
            if (chipType == "Chip_ICN2065")
            {
                return "Chip_ICND2055";
            }
            else if (chipType == "Chip_ICND2055S")
            {
                return "Chip_ICND2165";
            }
            else if (chipType == "Chip_ICND1063")
            {
                return "Chip_ICND2263";
            }
            else if (chipType == "Chip_Zeus999A")
                return "Chip_CFD977B";
            else if (chipType == "Chip_Zeus666A")
                return "Chip_CFD535A";
            else if (chipType == "Chip_FM6864")
                return "Chip_MBI5264";
            else
                return chipType;
        }

        /// <summary>
        /// Reverses five of those mappings; Chip_MBI5264 is not mapped back, so it returns as
        /// given. The three ifs all run, but their inputs differ, so at most one sets val.
        /// </summary>
        public static string GetLogicalSameChipName(string chipType)
        {
            string val = chipType;
            if (chipType == "Chip_ICND2055")
            {
                val = "Chip_ICN2065";
            }
            if (chipType == "Chip_ICND2165")
            {
                val = "Chip_ICND2055S";
            }
            if (chipType == "Chip_ICND2263")
            {
                val = "Chip_ICND1063";
            }

            if (chipType == "Chip_CFD977B")
                return "Chip_Zeus999A";
            else if (chipType == "Chip_CFD535A")
                return "Chip_Zeus666A";
            else
                return val;
        }
    }
}
