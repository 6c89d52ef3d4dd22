namespace com.ibm.disthub2.impl.matching.selector
{
	/// <summary>
	/// The operator codes of Operator.op by name, as Evaluator numbers them. MINUS is unary
	/// negation and SUB subtraction; IS is IS NULL. IN has no Operator of its own: the parser
	/// writes a list test as ORs of equalities, so no node carries this code.
	/// </summary>
	public static class Operator_Fields
	{
		public const int NOT = 1;
		public const int MINUS = 2;
		public const int IS = 3;
		public const int LIKE = 4;
		public const int NEQ = 40;
		public const int GT = 41;
		public const int LT = 42;
		public const int GE = 43;
		public const int LE = 44;
		public const int EQ = 45;
		public const int AND = 46;
		public const int ADD = 48;
		public const int SUB = 49;
		public const int MUL = 50;
		public const int DIV = 51;
		public const int IN = 55; // Value assigned here
	}
}
