using Nncase.IR;

namespace Nncase.PatternMatch;

/// <summary>Tells whether an IR type fits.</summary>
public sealed record TypePattern(Func<IRType, bool> Cond)
{
    /// <summary>Tells whether the type fits this pattern.</summary>
    public bool MatchLeaf(IRType type) => Cond(type);
}

/// <summary>Common type patterns.</summary>
public static class TypePatternUtility
{
    /// <summary>Fits the quant-param type only.</summary>
    public static TypePattern IsQuantParamType() => new(t => t is QuantParamType);

    /// <summary>Fits a rank 0 tensor of an integer element type.</summary>
    public static TypePattern IsIntegralScalar() => new(t => t is TensorType { Shape.Length: 0 } tt
        && Type.GetTypeCode(tt.DType) is >= TypeCode.SByte and <= TypeCode.UInt64);
}
