/*
 * A bindable, serializable frequency entry, either a fixed value or a min-max range, whose display
 * text and status icon are computed from its other properties.
 */
using Nova.DMLayer.Object;
using Nova.SampleFrameWork.Common;
using System;

namespace ChipCommon.Model
{
    [Serializable]
    public class AddFrequencyModel : GalaSoft.MvvmLight.ViewModelBase
    {
        public FrequencyTypeEnum FrequencyType { get; set; }

        public float FixedValue { get; set; }

        public float RangeValueMin { get; set; }

        public float RangeValueMax { get; set; }
        private string showText;
        /// <summary>
        /// Rebuilt on every read, rounded to two decimals: FixedValue 50.123 gives "50.12 Hz", Min
        /// 50 and Max 60 give "50-60 Hz". A value given to the setter is replaced on the next read;
        /// the setter only raises notification.
        /// </summary>
        public string ShowText
        {
            get
            {
                if (FrequencyType == FrequencyTypeEnum.Fixed)
                {
                    showText = string.Format("{0} Hz", Math.Round(FixedValue, 2));
                }
                else
                {
                    showText = string.Format("{0}-{1} Hz", Math.Round(RangeValueMin, 2), Math.Round(RangeValueMax, 2));
                }
                return showText;
            }
            set
            {
                showText = value;
                RaisePropertyChanged("ShowText");
            }
        }

        /// <summary>
        /// null selects the warning image, true the success image, false the failure image.
        /// </summary>
        private bool? isimport = null;
        public bool? Isimport
        {
            get => isimport; set
            {
                isimport = value;
                // Notifies State, not Isimport, because the icon is computed from this field.
                RaisePropertyChanged("State");
            }
        }

        /// <summary>
        /// Kept out of JSON; each read creates a new BitmapImage.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public System.Windows.Media.Imaging.BitmapImage State
        {
            get
            {
                if (isimport == null)
                    return new System.Windows.Media.Imaging.BitmapImage(new Uri("/Nova.PDLayer.Core;component/Resources/img_warning.png", UriKind.Relative));

                if (isimport.Value)
                    return new System.Windows.Media.Imaging.BitmapImage(new Uri("/Nova.PDLayer.Core;component/Resources/img_success.png", UriKind.Relative));
                else
                    return new System.Windows.Media.Imaging.BitmapImage(new Uri("/Nova.PDLayer.Core;component/Resources/img_fail.png", UriKind.Relative));
            }
        }


        public override string ToString()
        {
            return ShowText.ToString();
        }

    }
}
