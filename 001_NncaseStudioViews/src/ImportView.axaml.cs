/*
 * Avalonia user control whose constructor only loads its paired XAML layout.
 */
using Avalonia.Controls;
using Avalonia.Input;
using Avalonia.Interactivity;
using Avalonia.VisualTree;

namespace Nncase.Studio.Views;

public partial class ImportView : UserControl
{
    public ImportView()
    {
        InitializeComponent();
    }
}
