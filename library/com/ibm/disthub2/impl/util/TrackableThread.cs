/*
 * Gives out integer tracking ids through one shared UniqueIdMaker, idMaker. getUniqueId first
 * reuses the most recently returned id, if any are held; otherwise it takes the next value of a
 * counter that starts at 0. returnId pushes an id back for reuse. Both methods are synchronized on
 * the maker, so threads can share it.
 */
#pragma warning disable 1718
namespace com.ibm.disthub2.impl.util
{
	
	public interface TrackableThread
	{
		
		int getTrackingId();
		
		public static readonly global::com.ibm.disthub2.impl.util.TrackableThread.UniqueIdMaker idMaker = new global::com.ibm.disthub2.impl.util.TrackableThread.UniqueIdMaker();
		
		[global::IKVM.Attributes.HideFromJavaAttribute()]
		public static class __Fields
		{
			public static readonly global::com.ibm.disthub2.impl.util.TrackableThread.UniqueIdMaker idMaker;
			
			static __Fields()
			{
				idMaker = com.ibm.disthub2.impl.util.TrackableThread.idMaker;
			}
		}
		
		[global::IKVM.Attributes.InnerClassAttribute(null, (global::IKVM.Attributes.Modifiers)9)]
		[global::IKVM.Attributes.SourceFileAttribute("TrackableThread.java")]
		public class UniqueIdMaker : global::java.lang.Object
		{
			
			/// <summary>
			/// Next id never yet issued, so ids 0 to cnt-1 have each been issued at least once.
			/// </summary>
			private int cnt;
			
			private int[] idBank;
			
			/// <summary>
			/// Count of ids held in idBank, and the index of the next free slot, so returned ids
			/// are reused last in, first out.
			/// </summary>
			private int top;
			
			[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {159, 151, 104, 103, 109})]
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public UniqueIdMaker()
			{
				this.cnt = 0;
				this.idBank = new int[20];
				this.top = 0;
			}
			
			[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {159, 157, 105, 155})]
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			public virtual int getUniqueId()
			{
				if(this.top > 0)
				{
					this.top = this.top - 1;
					return this.idBank[this.top];
				}
				
				int id = this.cnt;
				this.cnt = this.cnt + 1;
				return id;
			}
			
			[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {159, 163, 113, 111, 117, 135, 123})]
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			public virtual void returnId(int i)
			{
				// The bank doubles before the store once top reaches the last index; with 20
				// slots, the push at top 19 copies into 40 slots and then writes slot 19.
				if(this.top == (this.idBank.Length - 1))
				{
					int[] newBank = new int[this.idBank.Length * 2];
					System.Array.Copy(this.idBank, 0, newBank, 0, this.idBank.Length);
					this.idBank = newBank;
				}
				
				this.idBank[this.top] = i;
				this.top = this.top + 1;
			}
		}
	}

}
