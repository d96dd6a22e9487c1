/*
 * Bindable register index and value; each setter uses MvvmLight's Set, which raises
 * PropertyChanged only when the value actually changes.
 */
using GalaSoft.MvvmLight;
using Nova.DMLayer.Object;
using System;

namespace ChipCommon.Model
{
    public class CodeRegister : ViewModelBase
    {
        private int index;
        public int Index
        {
            get => index;
            set => Set(ref index, value);
        }
        private int registerValue;
        public int RegisterValue
        {
            get => registerValue;
            set => Set(ref registerValue, value);

        }
    }


}
