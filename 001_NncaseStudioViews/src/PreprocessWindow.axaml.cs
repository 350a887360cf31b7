/*
 * Code-behind for a plain Avalonia window; its constructor only loads the layout defined in the
 * paired XAML.
 */
using Avalonia;
using Avalonia.Controls;
using Nncase.Studio.ViewModels;

namespace Nncase.Studio.Views
{
    public partial class PreprocessWindow : Window
    {
        public PreprocessWindow()
        {
            InitializeComponent();
        }
    }
}
