/*
 * Answers field-frequency support by showing a confirmation dialog and returning its bool result;
 * chipName is not consulted.
 */
using ChipCommon.Interfaces;

namespace ChipCommon.Instances
{
    public class GetIsSupportFrequencyByMessageBox : IGetIsSupportFrequency
    {
        public bool GetIsSupportFrequency(string chipName)
        {
            return Controls.MessageBox.NovaMessageBox.Show("请选择", "是否支持场频自适应？\r\n 确定支持，取消不支持", System.Windows.MessageBoxButton.OKCancel);
        }
    }
}
