/*
 * Checks ToQuantizeParam's value equality, and the index, name and type pattern of each of its two
 * parameters.
 */
using Nncase.IR;
using Nncase.IR.K230;
using Xunit;

namespace Nncase.Tests;

/// <summary>The ToQuantizeParam operator.</summary>
public class ToQuantizeParamTests
{
    [Fact]
    public void EqualsItsCopyAndItsParametersFitTheirTypes()
    {
        var op = new ToQuantizeParam();
        // A copy made by With() with no changes must equal the original, and two fresh instances
        // must hash alike.
        Assert.Equal(op, op.With());
        Assert.Equal(op.GetHashCode(), new ToQuantizeParam().GetHashCode());
        Assert.False(op.Equals(new OtherOp()));

        var (quantParam, channels) = (ToQuantizeParam.QuantParam, ToQuantizeParam.Channels);
        Assert.Equal((0, "quantParam", 1, "channels"), (quantParam.Index, quantParam.Name, channels.Index, channels.Name));
        Assert.True(quantParam.Pattern.MatchLeaf(new QuantParamType()));
        Assert.False(quantParam.Pattern.MatchLeaf(new TensorType(typeof(int), [])));
        Assert.True(channels.Pattern.MatchLeaf(new TensorType(typeof(int), [])));
        Assert.False(channels.Pattern.MatchLeaf(new TensorType(typeof(float), [])));
        // Channels accepts only a scalar int, so both a float and an int of shape [3] are
        // rejected.
        Assert.False(channels.Pattern.MatchLeaf(new TensorType(typeof(int), [3])));
    }

    /// <summary>
    /// An empty Op subclass, used to show that an op of a different type is not equal.
    /// </summary>
    private sealed class OtherOp : Op
    {
    }
}
