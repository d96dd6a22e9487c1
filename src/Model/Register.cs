/*
 * One register's R, G, B and V channel words plus descriptions and UI flags. Changing a channel
 * raises PropertyChanged and then invokes ActionValue and ActionValue2 with this register, letting
 * owners such as RegisterModel push edits onward.
 */
using GalaSoft.MvvmLight;
using System;

namespace ChipCommon.Model
{
    [Serializable]
    public class Register : ViewModelBase
    {
        private int index;
        public int Index
        {
            get => index;
            set
            {
                Set(ref index, value);
                // Keeps IndexMsg as the decimal text of Index, e.g. Index 12 gives "12".
                IndexMsg = Index.ToString();
            }
        }

        private string indexMsg;
        public string IndexMsg
        {
            get => indexMsg;
            set => Set(ref indexMsg, value);
        }


        /// <summary>
        /// R, G and B start at 99999 so the first assignment, even of 0, counts as a change and
        /// fires the callbacks; V starts at 0, so an initial V of 0 fires nothing.
        /// </summary>
        private uint r = 99999;
        public uint R
        {
            get => r;
            set
            {
                // Returning early skips the callbacks on unchanged writes; Set alone would still
                // let them run.
                if (value == r) return;
                Set(ref r, value);
                ActionValue?.Invoke(this);
                ActionValue2?.Invoke(this);

            }
        }
        private uint g = 99999;
        public uint G
        {
            get => g;
            set
            {
                if (value == g) return;
                Set(ref g, value);
                ActionValue?.Invoke(this);
                ActionValue2?.Invoke(this);
            }
        }

        private uint b = 99999;
        public uint B
        {
            get => b;
            set
            {
                if (value == b) return;
                Set(ref b, value);
                ActionValue?.Invoke(this);
                ActionValue2?.Invoke(this);
            }
        }
        private uint v = 0;
        public uint V
        {
            get => v;
            set
            {
                if (value == v) return;
                Set(ref v, value);
                ActionValue?.Invoke(this);
                ActionValue2?.Invoke(this);
            }
        }

        /// <summary>
        /// Callbacks are skipped by JSON, so a deserialized register has none until reassigned.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public Action<Register> ActionValue;
        [Newtonsoft.Json.JsonIgnore]
        public Action<Register> ActionValue2;

        /// <summary>
        /// Fires only ActionValue, not ActionValue2, with values unchanged; RegisterModel uses this
        /// for RGBType.None.
        /// </summary>
        public void Action()
        {
            ActionValue?.Invoke(this);
        }

        public bool IsScan02Reg { get; set; } = false;



        private bool isShowInUI = true;
        public bool IsShowInUI
        {
            get => isShowInUI;
            set
            {
                Set(ref isShowInUI, value);
            }
        }

        private string _RDesc;
        public string RDesc
        {
            get { return _RDesc; }
            set { Set(ref _RDesc, value); }
        }
        private string _GDesc;
        public string GDesc
        {
            get { return _GDesc; }
            set { Set(ref _GDesc, value); }
        }
        private string _BDesc;
        public string BDesc
        {
            get { return _BDesc; }
            set { Set(ref _BDesc, value); }
        }


    }
}
