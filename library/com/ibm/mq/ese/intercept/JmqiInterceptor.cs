/*
 * Empty marker interface that each interceptor interface shown here extends, which gives them a
 * common type.
 */
namespace com.ibm.mq.ese.intercept
{
	public interface JmqiInterceptor
	{
	}
}
