using System.Reactive;
using Avalonia.Controls;
using Nncase.Stubs;
using ReactiveUI;

namespace Nncase.Studio.ViewModels;

/// <summary>Imports a model and moves on.</summary>
public class ImportViewModel : ViewModelBase
{
    /// <summary>Initializes a new instance of the <see cref="ImportViewModel"/> class.</summary>
    public ImportViewModel(Window window, NavigatorViewModel navigator)
        : base(window)
    {
        ImportCommand = ReactiveCommand.CreateFromTask<string?>(async path =>
        {
            path ??= (await PickFilesAsync(false, "*.param", "*.onnx", "*.tflite")).FirstOrDefault();
            if (path is null)
            {
                return;
            }

            try
            {
                Compiler.Import(path);
                navigator.GoToNext.Execute().Subscribe();
            }
            catch (Exception e)
            {
                Prompt("导入失败", e.Message, true);
            }
        });
    }

    /// <summary>Gets the command that imports the given model file, or one picked when none is given.</summary>
    public ReactiveCommand<string?, Unit> ImportCommand { get; }
}
