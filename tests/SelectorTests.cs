using com.ibm.disthub2.impl.matching.selector;
using Xunit;

// Message selectors (com.ibm.disthub2.impl.matching.selector): the simple tests a selector is organized into.
public class SelectorTests
{
	static SimpleTest Test(string selector) =>
		Transformer.organizeTests(Transformer.DNF(MatchParser.prime(null, selector, false).getSelector()))[0].simpleTests[0];

	// Multiplying or dividing the identifier by a negative constant reverses the comparison:
	// "x * -2 < 6" holds for x > -3, "x / -2 >= 1" for x <= -2.
	[Fact]
	public void ANegativeFactorReversesTheRange()
	{
		SimpleTest t = Test("x * -2 < 6");
		Assert.Null(t.upper);
		Assert.Equal(-3, t.lower.intValue());
		Assert.False(t.lowIncl);
		t = Test("x / -2 >= 1");
		Assert.Null(t.lower);
		Assert.Equal(-2, t.upper.intValue());
		Assert.True(t.upIncl);
	}
}
