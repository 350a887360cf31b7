using Nncase.PatternMatch;

namespace Nncase.IR;

/// <summary>An op parameter: its owner op type, argument index, name and type pattern.</summary>
public sealed record ParameterInfo(Type OwnerType, int Index, string Name, TypePattern Pattern);
