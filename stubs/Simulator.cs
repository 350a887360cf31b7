// Stand-in for the K230 simulator, which can't be had here: each output is its input's bytes.
namespace Nncase.Stubs;

/// <summary>Stand-in for the K230 simulator.</summary>
public static class Simulator
{
    /// <summary>Runs the inputs on the kmodel file, which must exist, and gives back the outputs in order.</summary>
    public static IReadOnlyList<byte[]> Run(string kmodelPath, IEnumerable<byte[]> inputs)
    {
        File.ReadAllBytes(kmodelPath);
        return inputs.ToList();
    }
}
