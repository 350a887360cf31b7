using System.Reactive;
using Avalonia.Controls;
using ReactiveUI;

namespace Nncase.Studio.ViewModels;

/// <summary>A message for PromptDialog; an error shows the error icon.</summary>
public class PromptDialogViewModel(string title, string content, bool isError)
{
    /// <summary>Gets the dialog title.</summary>
    public string Title { get; } = title;

    /// <summary>Gets the message.</summary>
    public string Content { get; } = content;

    /// <summary>Gets a value indicating whether the error icon shows.</summary>
    public bool IconVisible { get; } = isError;

    /// <summary>Gets the width that fits the message.</summary>
    public double DialogWidth { get; } = 200 + (content.Length * 27);

    /// <summary>Gets the command that closes the given window.</summary>
    public ReactiveCommand<Window, Unit> CloseCommand { get; } = ReactiveCommand.Create<Window>(window => window.Close());
}
