namespace Nncase.IR;

/// <summary>The base of IR operators: ops of the same type and no fields are equal.</summary>
public abstract class Op
{
    /// <inheritdoc/>
    public override bool Equals(object? obj) => obj is Op && obj.GetType() == GetType();

    /// <inheritdoc/>
    public sealed override int GetHashCode() => GetHashCodeCore();

    /// <summary>Gets the hash code of the op's type and fields.</summary>
    protected virtual int GetHashCodeCore() => GetType().GetHashCode();
}
