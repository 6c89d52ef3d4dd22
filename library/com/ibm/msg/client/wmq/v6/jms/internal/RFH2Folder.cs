namespace com.ibm.msg.client.wmq.v6.jms.@internal
{
	/// <summary>
	/// One name/value folder of an RFH2 header (e.g. "&lt;psc&gt;...&lt;/psc&gt;"). render gives the
	/// text as written into the header: padded with blanks to a multiple of four characters, as
	/// the header's folder lengths require.
	/// </summary>
	public class RFH2Folder : java.lang.Object
	{
		private string content;

		public RFH2Folder(string content)
		{
			this.content = content;
		}

		public virtual string render()
		{
			string text = content ?? "";
			int pad = (4 - text.Length % 4) % 4;
			return text + new string(' ', pad);
		}

		public override string toString()
		{
			return content;
		}
	}
}
