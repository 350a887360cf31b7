using Avalonia.Controls;
using Avalonia.Interactivity;
using Nncase.Studio.ViewModels;

namespace Nncase.Studio.Views;

/// <summary>The main window: the current page, the navigator below it and the help menu.</summary>
public partial class MainWindow : Window
{
    /// <summary>Initializes a new instance of the <see cref="MainWindow"/> class with its pages.</summary>
    public MainWindow()
    {
        InitializeComponent();
        var navigator = new NavigatorViewModel();
        navigator.Pages.Add(new ImportView { DataContext = new ImportViewModel(this, navigator) });
        navigator.Pages.Add(new SimulateView { DataContext = new SimulateViewModel(this) });
        DataContext = navigator;
    }

    private void OpenPreprocess(object? sender, RoutedEventArgs e) => new PreprocessWindow().Show(this);

    private void OpenQuantizeCalib(object? sender, RoutedEventArgs e) => new QuantizeCalibWindow().Show(this);
}
