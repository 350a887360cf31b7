namespace Nncase.IR;

/// <summary>The type of an IR value.</summary>
public abstract record IRType;

/// <summary>The type of quantization parameters.</summary>
public sealed record QuantParamType : IRType;

/// <summary>A tensor type: its element type and shape; rank 0 is a scalar.</summary>
public sealed record TensorType(Type DType, int[] Shape) : IRType;
