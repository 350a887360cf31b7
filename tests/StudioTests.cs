/*
 * Drives the studio's main window on the headless platform. Each test reaches view models through
 * the navigator's pages, then checks menus, paging, import, simulation and the prompt dialog.
 * Helpers assert that a prompt is the only owned window, and write files whose content is their
 * own name so that outputs can be traced back to their inputs.
 */
using System.Reactive.Linq;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Headless;
using Avalonia.Headless.XUnit;
using Avalonia.Interactivity;
using Avalonia.VisualTree;
using Nncase.Studio;
using Nncase.Studio.ViewModels;
using Nncase.Studio.Views;
using ReactiveUI;
using Xunit;

[assembly: AvaloniaTestApplication(typeof(Nncase.Tests.StudioTests))]

namespace Nncase.Tests;

/// <summary>The studio pages, through the main window as the program starts it.</summary>
public class StudioTests
{
    /// <summary>
    /// xUnit builds a new instance for every test, so each test gets its own directory and its own
    /// shown window.
    /// </summary>
    private readonly string _dir = Directory.CreateTempSubdirectory().FullName;
    private readonly MainWindow _window = new();

    public StudioTests() => _window.Show();

    private NavigatorViewModel Navigator => (NavigatorViewModel)_window.DataContext!;

    /// <summary>
    /// The assembly-level AvaloniaTestApplication attribute points here, and the real app builder
    /// is run on the headless platform.
    /// </summary>
    public static AppBuilder BuildAvaloniaApp() => Program.BuildAvaloniaApp().UseHeadless(new());

    [AvaloniaFact]
    public void StartShowsThePageNavigatorAndHelpWindowsWithTheirImages()
    {
        // Every menu item is clicked so that the windows the items open can be counted below.
        foreach (var item in _window.GetVisualDescendants().OfType<MenuItem>())
        {
            item.RaiseEvent(new RoutedEventArgs(MenuItem.ClickEvent));
        }

        Assert.Single(_window.GetVisualDescendants().OfType<NavigatorView>());
        // Assert.Collection also fixes the order, so the preprocess window must open before the
        // calibration window.
        Assert.Collection(_window.OwnedWindows, w => Assert.IsType<PreprocessWindow>(w), w => Assert.IsType<QuantizeCalibWindow>(w));
        var images = _window.OwnedWindows.Append(_window).SelectMany(w => w.GetVisualDescendants().OfType<Image>());
        // Images with a loaded source are counted across both owned windows and the main window
        // together.
        Assert.Equal(5, images.Count(i => i.Source is not null));
    }

    [AvaloniaFact]
    public void NavigatorStepsThroughThePages()
    {
        var buttons = _window.GetVisualDescendants().OfType<NavigatorView>().Single().GetVisualDescendants().OfType<Button>().ToList();
        // On step 1 of 2 only the second button is visible; after it runs, only the first one is.
        Assert.Equal((false, true, "1/2"), (buttons[0].IsVisible, buttons[1].IsVisible, Navigator.CurrentStep));
        buttons[1].Command!.Execute(null);
        Assert.Equal((true, false, "2/2"), (buttons[0].IsVisible, buttons[1].IsVisible, Navigator.CurrentStep));
        Assert.Single(_window.GetVisualDescendants().OfType<SimulateView>());
        buttons[0].Command!.Execute(null);
        Assert.IsType<ImportView>(Navigator.CurrentPage);
    }

    [AvaloniaFact]
    public async Task ImportMovesOnOrShowsTheError()
    {
        var import = Page<ImportViewModel>(0);
        // The .txt file is refused, so a prompt opens with its icon shown and the navigator stays
        // on page 0; the .onnx file then moves it to page 1.
        await import.ImportCommand.Execute(Write("model.txt"));
        Assert.True(Prompted().IconVisible);
        Assert.Equal(0, Navigator.PageIndex);
        await import.ImportCommand.Execute(Write("model.onnx"));
        Assert.Equal(1, Navigator.PageIndex);
    }

    [AvaloniaFact]
    public async Task SimulateWritesOutputsInInputOrder()
    {
        var simulate = Page<SimulateViewModel>(1);
        var busy = new List<bool>();
        simulate.WhenAnyValue(s => s.IsBusy).Subscribe(busy.Add);
        (simulate.InputPathList, simulate.KmodelPath) = ([Write("10_b.npy"), Write("2_a.npy")], Write("test.kmodel"));
        simulate.ResultDir = Directory.CreateDirectory(Path.Combine(_dir, "out")).FullName;
        await simulate.SimulateCommand.Execute();
        // The inputs were given as 10_b then 2_a. Output files, sorted by name, must hold the text
        // of 2_a.npy first, because Write stores each file's name as its content.
        Assert.Equal(["2_a.npy", "10_b.npy"], Directory.GetFiles(simulate.ResultDir).Order().Select(File.ReadAllText));
        // WhenAnyValue reports the current false on subscription, then true while the command
        // runs, then false after it finishes.
        Assert.Equal([false, true, false], busy);
        Assert.Equal("推理完成", simulate.Status);
    }

    [AvaloniaFact]
    public async Task SimulateWithAnEmptyFieldShowsPromptAndRunsNothing()
    {
        var simulate = Page<SimulateViewModel>(1);
        (simulate.InputPathList, simulate.ResultDir) = ([Write("0__input.npy")], _dir);
        // KmodelPath is never set, so the command opens a prompt without its icon and leaves
        // Status empty.
        await simulate.SimulateCommand.Execute();
        Assert.False(Prompted().IconVisible);
        Assert.Empty(simulate.Status);
    }

    [AvaloniaFact]
    public void PromptShowsTheMessageAndCloses()
    {
        var dialog = new PromptDialog { DataContext = new PromptDialogViewModel("标题", "内容", true) };
        dialog.Show();
        Assert.Contains(dialog.GetVisualDescendants().OfType<TextBlock>(), t => t.Text == "内容");
        var close = dialog.GetVisualDescendants().OfType<Button>().Single();
        close.Command!.Execute(close.CommandParameter);
        Assert.False(dialog.IsVisible);
    }

    /// <summary>
    /// Pages holds controls, and each control's DataContext is the view model for that page.
    /// </summary>
    private T Page<T>(int index) => (T)((Control)Navigator.Pages[index]).DataContext!;

    /// <summary>
    /// This fails unless exactly one window is owned and that window is a PromptDialog.
    /// </summary>
    private PromptDialogViewModel Prompted() => Assert.IsType<PromptDialog>(Assert.Single(_window.OwnedWindows)).ViewModel!;

    private string Write(string name)
    {
        var path = Path.Combine(_dir, name);
        File.WriteAllText(path, name);
        return path;
    }
}
