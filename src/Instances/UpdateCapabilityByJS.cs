/*
 * Forwards a capability update to the shared ChipManager singleton's CallToJs.
 */
using ChipCommon.Interfaces;
using Nova.DMLayer.Common;
using Nova.DMLayer.Object.ChipManager;
using Nova.SampleFrameWork.Common;

namespace ChipCommon.Instances
{
    public class UpdateCapabilityByJS : IUpdateCapability
    {
        public object UpdateCapability<T>(params object[] param)
        {
            // param[0] must be a ModuleChipType, param[1] non-null and param[2] an object[]; T is
            // unused.
            return NormalSingleton<ChipManager>.Instance.CallToJs((ModuleChipType)param[0], param[1].ToString(), (object[])param[2]);
        }
    }
}
