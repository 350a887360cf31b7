namespace Nncase.PatternMatch;

/// <summary>Marks an op class for pattern function generation.</summary>
[AttributeUsage(AttributeTargets.Class)]
public sealed class PatternFunctionalGeneratorAttribute : Attribute
{
}
