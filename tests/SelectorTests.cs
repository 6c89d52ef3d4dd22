using System.Collections.Generic;
using com.ibm.disthub2.impl.jms;
using com.ibm.disthub2.impl.matching;
using com.ibm.disthub2.impl.matching.selector;
using Xunit;

// Part 006's selector parser and evaluator as the JMS provider's MQMessageSelector runs them: MatchParser.prime
// (strict), getSelector, then Evaluator.eval against a message's fields in a MatchingContext.
public class SelectorTests
{
	// The message's fields as the provider's accessor hands them over: strings, numbers, booleans.
	sealed class Message : java.lang.Object, FormattedMessage
	{
		readonly Dictionary<string, object> fields = new Dictionary<string, object>
		{
			["price"] = new NumericValue(12), ["qty"] = new NumericValue(3.5), ["big"] = new NumericValue(5000000000L, false),
			["color"] = "blue", ["code"] = "a_b%c", ["flag"] = BooleanValue.valueOf(true),
		};
		public object getFieldValue(string tag) => fields.TryGetValue(tag, out object v) ? v : null;
		public bool isValidHeaderValue(string headerName) => false;
		public object getHeaderValue(string headerName) => null;
		public object getHeaderStringValue(string header) => null;
		public object getHeaderNumberValue(string header) => null;
		public string getPropertiesTopic() => null;
	}

	static bool? Eval(string selector)
	{
		Selector tree = MatchParser.prime(null, selector, true).getSelector();
		Assert.NotEqual(2, tree.type);
		var mc = new MatchingContext();
		mc.setMessage(new Message());
		object result = Evaluator.eval(tree, mc, false);
		return result is BooleanValue b && b != BooleanValue.lc ? b.booleanValue() : null;
	}

	[Theory]
	[InlineData("price > 10 AND color = 'blue'", true)]
	[InlineData("price * 2 + 1 = 25", true)]
	[InlineData("price - 2 * 3 = 6", true)]
	[InlineData("-price < 0 AND price = 12.0", true)]
	[InlineData("big > price", true)]
	[InlineData("qty BETWEEN 3 AND 4", true)]
	[InlineData("price NOT BETWEEN 1 AND 12", false)]
	[InlineData("color IN ('red', 'blue')", true)]
	[InlineData("color NOT IN ('blue')", false)]
	[InlineData("color LIKE 'bl_e' AND color LIKE 'b%' AND NOT color LIKE 'B%'", true)]
	[InlineData("code LIKE 'a!_b!%c' ESCAPE '!'", true)]
	[InlineData("color LIKE 'b!%' ESCAPE '!'", false)]
	[InlineData("missing IS NULL AND color IS NOT NULL", true)]
	[InlineData("flag AND flag = TRUE AND NOT flag = FALSE", true)]
	[InlineData("color = 'BLUE'", false)]
	// Unknown (a missing field) under three-valued logic: it selects nothing, yet OR with true is true and AND
	// with false is false.
	[InlineData("missing > 1", null)]
	[InlineData("NOT (missing > 1)", null)]
	[InlineData("missing > 1 OR price = 12", true)]
	[InlineData("missing > 1 AND price = 12", null)]
	[InlineData("missing > 1 AND price = 0", false)]
	[InlineData("color > 1", null)]
	[InlineData("price / 5 = 2", true)]
	[InlineData("price / 5.0 = 2.4", true)]
	[InlineData("big * 2 = 10000000000", true)]
	[InlineData("code LIKE '%!%%' ESCAPE '!'", true)]
	[InlineData("price = '12'", null)]
	[InlineData("price <> 13 AND price >= 12 AND price <= 12 AND NOT price < 12", true)]
	[InlineData("qty = 3.5E0 AND qty > 35e-1 - 0.1", true)]
	[InlineData("color IN ('a', 'b') OR missing IN ('a')", null)]
	[InlineData("price > 10 OR price < 5 AND color = 'red'", true)]
	[InlineData("color = 'it''s'", false)]
	public void SelectorsFollowTheJmsRules(string selector, bool? expected)
	{
		Assert.Equal(expected, Eval(selector));
	}

	[Theory]
	[InlineData("price >")]
	[InlineData("color LIKE")]
	[InlineData("(price = 1")]
	[InlineData("price = 1 color = 2")]
	public void MalformedSelectorsGiveTheInvalidTree(string selector)
	{
		Selector tree;
		try
		{
			tree = MatchParser.prime(null, selector, true).getSelector();
		}
		catch (TokenMgrError)
		{
			return;
		}
		Assert.Equal(2, tree.type);
	}
}

// Part 006's frame of a direct-transport message: what frameMessage writes, the readers find.
public class FramingTests
{
	[Fact]
	public void FramedMessageGivesBackItsLengthInterpreterSchemaAndBody()
	{
		byte[] message = new byte[40];
		com.ibm.disthub2.impl.formats.Framing.frameMessage(message, 3, 0x0102030405060708L, message.Length);
		Assert.Equal(40, com.ibm.disthub2.impl.formats.Framing.fullLength(message));
		Assert.Equal(1, com.ibm.disthub2.impl.formats.Framing.qop(message));
		Assert.Equal(3, com.ibm.disthub2.impl.formats.Framing.interpId(message));
		Assert.Equal(0x0102030405060708L, com.ibm.disthub2.impl.formats.Framing.schemaId(message));
		Assert.Equal(17, com.ibm.disthub2.impl.formats.Framing.bodyOffset(message));
		com.ibm.disthub2.impl.formats.Framing.framePropagationMessage(message, 30);
		Assert.Equal(-1, com.ibm.disthub2.impl.formats.Framing.interpId(message));
		Assert.Equal(30, com.ibm.disthub2.impl.formats.Framing.fullLength(message));
	}
}
