// What Silverlight's XAML build generates from MainPage.xaml.
using System;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;

namespace SilverlightApplication1
{
    public partial class MainPage
    {
        internal RadChart RadChart1;
        internal Canvas TestCanvas;

        public void InitializeComponent()
        {
            Application.LoadComponent(this, new Uri("/SilverlightApplication1;component/MainPage.xaml", UriKind.Relative));
            RadChart1 = (RadChart)FindName("RadChart1");
            TestCanvas = (Canvas)FindName("TestCanvas");
        }
    }
}
