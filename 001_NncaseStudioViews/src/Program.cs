using Avalonia;
using Avalonia.Controls;
using Avalonia.ReactiveUI;
using Avalonia.Themes.Fluent;
using Nncase.Studio.Views;

namespace Nncase.Studio;

/// <summary>Starts the program.</summary>
public static class Program
{
    /// <summary>Opens the main window.</summary>
    [STAThread]
    public static void Main(string[] args) => BuildAvaloniaApp().Start((app, _) => app.Run(new MainWindow()), args);

    /// <summary>Configures the application.</summary>
    public static AppBuilder BuildAvaloniaApp() => AppBuilder.Configure<App>().UsePlatformDetect().UseReactiveUI();
}

/// <summary>The application, with the Fluent theme.</summary>
public class App : Application
{
    /// <inheritdoc/>
    public override void Initialize() => Styles.Add(new FluentTheme());
}
