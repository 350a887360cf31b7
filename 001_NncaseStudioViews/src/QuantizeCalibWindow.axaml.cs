/*
 * Code-behind for a plain Avalonia window; the constructor builds its controls solely from the
 * paired XAML markup.
 */
using Avalonia;
using Avalonia.Controls;
using Nncase.Studio.ViewModels;

namespace Nncase.Studio.Views
{
    public partial class QuantizeCalibWindow : Window
    {
        public QuantizeCalibWindow()
        {
            InitializeComponent();
        }
    }
}
