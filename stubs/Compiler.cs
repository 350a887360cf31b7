// Stand-in for the model compiler's import, which can't be had here: it checks the file only.
namespace Nncase.Stubs;

/// <summary>Stand-in for the model compiler.</summary>
public static class Compiler
{
    /// <summary>Imports a readable, non-empty NCNN, ONNX or TFLite model file; throws for any other.</summary>
    public static void Import(string path)
    {
        var format = Path.GetExtension(path).ToLowerInvariant();
        if (format is not (".param" or ".onnx" or ".tflite"))
        {
            throw new NotSupportedException($"不支持的模型格式: {format}");
        }

        if (File.ReadAllBytes(path).Length == 0)
        {
            throw new InvalidDataException($"模型文件为空: {path}");
        }
    }
}
