/*
 * An empty view-model type adding no members to ViewModelBase.
 */
using GalaSoft.MvvmLight;
using Newtonsoft.Json;
using System.Windows;
using System.Windows.Controls;

namespace ChipCommon.Model
{
    public class CodeChipModel : ViewModelBase
    {
    }
}
