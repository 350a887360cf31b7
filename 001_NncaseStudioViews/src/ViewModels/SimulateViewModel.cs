using System.Reactive;
using Avalonia.Controls;
using Nncase.Stubs;
using ReactiveUI;

namespace Nncase.Studio.ViewModels;

/// <summary>Runs input files through a kmodel and writes the outputs.</summary>
public class SimulateViewModel : ViewModelBase
{
    /// <summary>Initializes a new instance of the <see cref="SimulateViewModel"/> class.</summary>
    public SimulateViewModel(Window window)
        : base(window)
    {
        SetInputPathCommand = ReactiveCommand.CreateFromTask(async () =>
        {
            var files = await PickFilesAsync(true, "*.npy");
            if (files.Count > 0)
            {
                InputPathList = files;
            }
        });
        SetResultDirCommand = ReactiveCommand.CreateFromTask(async () =>
        {
            var dirs = await Window.StorageProvider.OpenFolderPickerAsync(new());
            ResultDir = dirs.Count > 0 ? dirs[0].Path.LocalPath : ResultDir;
        });
        SetKmodelPathCommand = ReactiveCommand.CreateFromTask(async () =>
        {
            KmodelPath = (await PickFilesAsync(false, "*.kmodel")).FirstOrDefault() ?? KmodelPath;
        });
        SimulateCommand = ReactiveCommand.CreateFromTask(SimulateAsync);
    }

    /// <summary>Gets or sets the input files.</summary>
    public List<string> InputPathList { get; set => this.RaiseAndSetIfChanged(ref field, value); } = [];

    /// <summary>Gets or sets the folder the outputs are written to.</summary>
    public string ResultDir { get; set => this.RaiseAndSetIfChanged(ref field, value); } = string.Empty;

    /// <summary>Gets or sets the kmodel file.</summary>
    public string KmodelPath { get; set => this.RaiseAndSetIfChanged(ref field, value); } = string.Empty;

    /// <summary>Gets how the last run ended.</summary>
    public string Status { get; private set => this.RaiseAndSetIfChanged(ref field, value); } = string.Empty;

    /// <summary>Gets a value indicating whether a run is going on.</summary>
    public bool IsBusy { get; private set => this.RaiseAndSetIfChanged(ref field, value); }

    /// <summary>Gets the command that picks the input files.</summary>
    public ReactiveCommand<Unit, Unit> SetInputPathCommand { get; }

    /// <summary>Gets the command that picks the result folder.</summary>
    public ReactiveCommand<Unit, Unit> SetResultDirCommand { get; }

    /// <summary>Gets the command that picks the kmodel.</summary>
    public ReactiveCommand<Unit, Unit> SetKmodelPathCommand { get; }

    /// <summary>Gets the command that runs the inputs.</summary>
    public ReactiveCommand<Unit, Unit> SimulateCommand { get; }

    private async Task SimulateAsync()
    {
        if (InputPathList.Count == 0 || string.IsNullOrEmpty(ResultDir) || string.IsNullOrEmpty(KmodelPath))
        {
            Prompt("推理", "请选择输入文件、结果存储位置和Kmodel", false);
            return;
        }

        var (inputs, resultDir, kmodelPath) = (InputPathList, ResultDir, KmodelPath);
        IsBusy = true;
        try
        {
            await Task.Run(() =>
            {
                var ordered = inputs.OrderBy(p => int.Parse(Path.GetFileName(p).Split('_')[0]));
                var outputs = Simulator.Run(kmodelPath, ordered.Select(File.ReadAllBytes));
                for (int i = 0; i < outputs.Count; i++)
                {
                    File.WriteAllBytes(Path.Combine(resultDir, $"{i}.bin"), outputs[i]);
                }
            });
            Status = "推理完成";
        }
        catch (Exception e)
        {
            Status = "推理失败";
            Prompt("推理失败", e.Message, true);
        }
        finally
        {
            IsBusy = false;
        }
    }
}
