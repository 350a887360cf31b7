using Avalonia.Controls;
using Avalonia.Platform.Storage;
using Nncase.Studio.Views;
using ReactiveUI;

namespace Nncase.Studio.ViewModels;

/// <summary>A page view model: picks files over the main window and prompts there.</summary>
public abstract class ViewModelBase(Window window) : ReactiveObject
{
    /// <summary>Gets the main window.</summary>
    protected Window Window { get; } = window;

    /// <summary>Picks files of the given patterns; an empty list when cancelled.</summary>
    protected async Task<List<string>> PickFilesAsync(bool multiple, params string[] patterns)
    {
        var files = await Window.StorageProvider.OpenFilePickerAsync(new FilePickerOpenOptions
        {
            AllowMultiple = multiple,
            FileTypeFilter = [new(string.Join(' ', patterns)) { Patterns = patterns }],
        });
        return files.Select(f => f.Path.LocalPath).ToList();
    }

    /// <summary>Shows PromptDialog over the main window.</summary>
    protected void Prompt(string title, string content, bool isError)
    {
        _ = new PromptDialog { DataContext = new PromptDialogViewModel(title, content, isError) }.ShowDialog(Window);
    }
}
