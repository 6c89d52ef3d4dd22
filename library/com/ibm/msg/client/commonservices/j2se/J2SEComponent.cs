namespace com.ibm.msg.client.commonservices.j2se
{
	/// <summary>
	/// The component through which the component manager finds this common-services
	/// implementation (type "CSI"); its factory is CommonServicesImplementation.
	/// </summary>
	public class J2SEComponent : com.ibm.msg.client.commonservices.componentmanager.Component
	{
		public J2SEComponent()
		{
			this.name = "com.ibm.msg.client.commonservices.j2se";
			this.title = "Common Services for Java Platform, Standard Edition";
			this.type = "CSI";
			this.version = new int[] { 7, 5, 0, 6 };
		}

		public override object getFactoryInstance()
		{
			return new CommonServicesImplementation();
		}

		public override java.lang.Class getFactoryClass()
		{
			return ikvm.@internal.ClassLiteral<CommonServicesImplementation>.Value;
		}

		public override bool isSuitable(java.util.HashMap filters)
		{
			return true;
		}
	}
}
