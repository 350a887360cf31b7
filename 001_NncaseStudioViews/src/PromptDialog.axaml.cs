/*
 * A ReactiveUI window whose ViewModel is typed as PromptDialogViewModel; its constructor only
 * loads the XAML-defined layout.
 */
using Avalonia;
using Avalonia.Controls;
using Avalonia.ReactiveUI;
using Nncase.Studio.ViewModels;

namespace Nncase.Studio.Views
{
    public partial class PromptDialog : ReactiveWindow<PromptDialogViewModel>
    {
        public PromptDialog()
        {
            InitializeComponent();
        }
    }
}
