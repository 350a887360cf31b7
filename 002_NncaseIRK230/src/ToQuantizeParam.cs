/*
 * Declares a graph operator that takes a quantization parameter and an integral channel count as
 * arguments, and holds no values of its own.
 */
using Nncase.PatternMatch;

namespace Nncase.IR.K230;

/// <summary>
/// ToQuantizeParam is a type for k230.
/// </summary>
[PatternFunctionalGenerator]
public sealed class ToQuantizeParam : Op, System.IEquatable<ToQuantizeParam>
{
    /// <summary>
    /// Argument slot 0. Its type pattern accepts only a quantization-parameter type.
    /// </summary>
    public static readonly ParameterInfo QuantParam = new(typeof(ToQuantizeParam), 0, "quantParam", TypePatternUtility.IsQuantParamType());

    /// <summary>
    /// Argument slot 1. Its type pattern accepts only an integral scalar.
    /// </summary>
    public static readonly ParameterInfo Channels = new(typeof(ToQuantizeParam), 1, "channels", TypePatternUtility.IsIntegralScalar());

    public ToQuantizeParam()
    {
    }

    /// <summary>
    /// With no fields to copy, this just returns a new instance.
    /// </summary>
    public ToQuantizeParam With()
    {
        return new ToQuantizeParam();
    }

    public override bool Equals(object? obj)
    {
        return Equals(obj as ToQuantizeParam);
    }

    public bool Equals(ToQuantizeParam? other)
    {
        if (ReferenceEquals(this, other))
        {
            return true;
        }

        // Equality rests entirely on Op's comparison; this type adds no fields.
        return other is not null && base.Equals(other);
    }

    protected override int GetHashCodeCore()
    {
        // Hashes only Op's part, which matches Equals.
        return System.HashCode.Combine(base.GetHashCodeCore());
    }
}
