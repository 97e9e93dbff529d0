// MVVMView/MainPage.xaml.cs
using System.Collections.Immutable;

using DorveMex.Resources.i18n;
using DorveMex.MVVMModel;
using DorveMex.MVVMViewModel;
using DorveMex.Models;
using DorveMex.Services;


namespace DorveMex.MVVMView;

public partial class MainPage : ContentPage
{
    private sealed partial class fo
    {
        /// <summary>
        /// The constructor takes no arguments and its body is empty, so creating an instance runs
        /// no custom setup here.
        /// </summary>
        public fo()
        {
        }
    }
}
