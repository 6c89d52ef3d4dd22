/*
 * Chooses the matcher for an ordinal position while inserting into the matcher chain, keeping the
 * existing successor oldM as the new matcher's vacantChild. The public createMatcher reuses oldM
 * when it is a DifficultMatcher, or when a test reaches oldM's position; otherwise it builds a
 * type-specific matcher for the first test placed after the current position, or a
 * DifficultMatcher when no such test exists. The private overload picks BooleanMatcher,
 * StringMatcher, NumericMatcher or UnknownMatcher from the test kind and identifier type. findTest
 * finds the test at a given position.
 */
using com.ibm.disthub2.impl.matching;

namespace com.ibm.disthub2.impl.matching
{
	using IKVM.Attributes;
	
	using System;
	
	using com.ibm.disthub2.impl.client;
	using com.ibm.disthub2.impl.matching.selector;
	
	sealed class Factory:java.lang.Object,com.ibm.disthub2.spi.ClientExceptionConstants,com.ibm.disthub2.spi.ClientLogConstants
	{
		private static com.ibm.disthub2.impl.client.DebugObject debug;
		
		/// <summary>
		/// Tests are checked in array order and the first one that applies wins. Example: ord 2,
		/// tests at positions 1 and 3, oldM at 5: position 1 is skipped, position 3 is past 2 but
		/// before 5, so a matcher for that test is created.
		/// </summary>
		internal static ContentMatcher createMatcher(int ord, Conjunction conj, ContentMatcher oldM)
		{
			// A DifficultMatcher already handles every test at or after its position, so it is
			// returned unchanged.
			if (oldM is DifficultMatcher)
			{
				if (com.ibm.disthub2.impl.matching.Factory.debug.debugIt(16))
				{
					com.ibm.disthub2.impl.matching.Factory.debug.debug(- 153415734321212L, "createMatcher", "Reusing old DifficultMatcher with position " + (oldM.ordinalPosition) + " for position " + (ord));
				}
				return oldM;
			}
			// The successor must not sit before the position being filled.
			if (oldM != null)
				com.ibm.disthub2.impl.util.Assert.condition(oldM.ordinalPosition >= ord);
			if (conj != null)
			{
				for (int i = 0; i < conj.simpleTests.Length; i++)
				{
					int iPos = conj.simpleTests[i].identifier.ordinalPosition;
					// A test at or beyond oldM's position can be handled by oldM, so no new node
					// is inserted.
					if (oldM != null && iPos >= oldM.ordinalPosition)
					{
						if (com.ibm.disthub2.impl.matching.Factory.debug.debugIt(16))
						{
							com.ibm.disthub2.impl.matching.Factory.debug.debug(- 153415734321212L, "createMatcher", "Reusing " + (java.lang.Object.instancehelper_getClass(oldM).getName()) + " for position " + (ord) + "; next test is at " + (iPos));
						}
						return oldM;
					}
					if (iPos > ord)
					{
						if (com.ibm.disthub2.impl.matching.Factory.debug.debugIt(16))
						{
							com.ibm.disthub2.impl.matching.Factory.debug.debug(- 153415734321212L, "createMatcher", "Creating new matcher at position " + (iPos));
						}
						return com.ibm.disthub2.impl.matching.Factory.createMatcher(conj.simpleTests[i], oldM);
					}
				}
			}
			// Reached when conj is null or every test sits at or before ord.
			DifficultMatcher newM = new DifficultMatcher(ord);
			if (com.ibm.disthub2.impl.matching.Factory.debug.debugIt(16))
			{
				if (oldM != null)
					com.ibm.disthub2.impl.matching.Factory.debug.debug(- 153415734321212L, "createMatcher", "New DifficultMatcher at position " + (ord) + " with successor " + (java.lang.Object.instancehelper_getClass(oldM).getName()) + " at position " + (oldM.ordinalPosition));
				else if (com.ibm.disthub2.impl.matching.Factory.debug.debugIt(16))
					com.ibm.disthub2.impl.matching.Factory.debug.debug(- 153415734321212L, "createMatcher", "New DifficultMatcher at position " + (ord) + " with null successor.");
			}
			newM.vacantChild = oldM;
			return newM;
		}
		
		private static ContentMatcher createMatcher(SimpleTest stest, ContentMatcher oldM)
		{
			ContentMatcher newM;
			Identifier ident = stest.identifier;
			// Kinds 4 and 5 choose a matcher by identifier type, with NumericMatcher for any type
			// not listed; kinds 0 and 1 give BooleanMatcher, 2 StringMatcher, 6 NumericMatcher,
			// and any other kind throws IllegalStateException.
			switch (stest.kind)
			{
				
				case 4: 
				case 5: 
					switch (ident.type)
					{
						
						case - 6: 
							if (com.ibm.disthub2.impl.matching.Factory.debug.debugIt(16))
							{
								com.ibm.disthub2.impl.matching.Factory.debug.debug(- 153415734321212L, "createMatcher", "New BooleanMatcher NULL/NOTNULL for id " + (ident.name));
							}
							newM = new BooleanMatcher(ident);
							break;
						
						case 0: 
							if (com.ibm.disthub2.impl.matching.Factory.debug.debugIt(16))
							{
								com.ibm.disthub2.impl.matching.Factory.debug.debug(- 153415734321212L, "createMatcher", "New UnknownMatcher for id " + (ident.name));
							}
							newM = new UnknownMatcher(ident);
							break;
						
						case - 5: 
							if (com.ibm.disthub2.impl.matching.Factory.debug.debugIt(16))
							{
								com.ibm.disthub2.impl.matching.Factory.debug.debug(- 153415734321212L, "createMatcher", "New StringMatcher NULL/NOTNULL for id " + (ident.name));
							}
							newM = new StringMatcher(ident);
							break;
						
						default: 
							if (com.ibm.disthub2.impl.matching.Factory.debug.debugIt(16))
							{
								com.ibm.disthub2.impl.matching.Factory.debug.debug(- 153415734321212L, "createMatcher", "New NumericMatcher NULL/NOTNULL for id " + (ident.name));
							}
							newM = new NumericMatcher(ident);
							break;
						
					}
					break;
				
				case 0: 
				case 1: 
					if (com.ibm.disthub2.impl.matching.Factory.debug.debugIt(16))
					{
						com.ibm.disthub2.impl.matching.Factory.debug.debug(- 153415734321212L, "createMatcher", "New BooleanMatcher for id " + (ident.name));
					}
					newM = new BooleanMatcher(ident);
					break;
				
				case 2: 
					if (com.ibm.disthub2.impl.matching.Factory.debug.debugIt(16))
					{
						com.ibm.disthub2.impl.matching.Factory.debug.debug(- 153415734321212L, "createMatcher", "New StringMatcher for id " + (ident.name));
					}
					newM = new StringMatcher(ident);
					break;
				
				case 6: 
					if (com.ibm.disthub2.impl.matching.Factory.debug.debugIt(16))
					{
						com.ibm.disthub2.impl.matching.Factory.debug.debug(- 153415734321212L, "createMatcher", "New NumericMatcher for id " + (ident.name));
					}
					newM = new NumericMatcher(ident);
					break;
				
				default: 
					throw new java.lang.IllegalStateException();
				
			}
			// Links the new node in front of the existing successor.
			newM.vacantChild = oldM;
			return newM;
		}
		
		/// <summary>
		/// Returns the first test whose identifier's ordinal position equals curOrdPos, or null
		/// when conj is null or no test matches.
		/// </summary>
		internal static SimpleTest findTest(int curOrdPos, Conjunction conj)
		{
			if (conj == null)
				return null;
			for (int i = 0; i < conj.simpleTests.Length; i++)
			{
				SimpleTest test = conj.simpleTests[i];
				if (test.identifier.ordinalPosition == curOrdPos)
					return test;
			}
			return null;
		}
		static Factory()
		{
			com.ibm.disthub2.impl.matching.Factory.debug = new com.ibm.disthub2.impl.client.DebugObject("Factory");
		}
		
		/// <summary>
		/// Only static members are used, so instances are never created.
		/// </summary>
		private Factory()
		{
		}
	}
}
