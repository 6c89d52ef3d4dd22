/*
 * Static helpers that raise assertion failures as AssertFailureError, carrying either the caller's
 * message or a reason string built from a fixed code and an optional cause.
 */
using System;
namespace com.ibm.disthub2.impl.util
{
	public class Assert : java.lang.Object, com.ibm.disthub2.spi.ExceptionConstants
	{
		private const int DHBE_ASSERT_FAILURE = -1379378023;
		private Assert() 
		{
		}
		public static bool isOn = true;

		/// <summary>
		/// The failure overloads always throw; the failureError overloads below build the same
		/// errors and return them, so the caller can throw them where a throw statement is needed.
		/// </summary>
		public static void failure() {
			throw new AssertFailureError(com.ibm.disthub2.spi.ExceptionBuilder.buildReasonString(DHBE_ASSERT_FAILURE,null));
		}
		public static void failure(String str) {
			throw new AssertFailureError(str);
		}
		public static void failure(java.lang.Exception e) {
			throw new AssertFailureError(com.ibm.disthub2.spi.ExceptionBuilder.buildReasonString(DHBE_ASSERT_FAILURE, new Object[] { e } ),e);
		}
		public static void failure(java.lang.Exception e, String str) {
			throw new AssertFailureError(str, e);
		}
		/// <summary>
		/// Calls failure only when b is false; otherwise it returns with no effect.
		/// </summary>
		public static void condition(bool b) {
			if (!b) {
				failure();
			}
		}
		public static void condition(bool b, String str) {
			if (!b) {
				failure(str);
			}
		}
		public static java.lang.Error failureError() {
			return new AssertFailureError(com.ibm.disthub2.spi.ExceptionBuilder.buildReasonString(DHBE_ASSERT_FAILURE,null));
		}
		public static java.lang.Error failureError(String str) {
			return new AssertFailureError(str);
		}
		public static java.lang.Error failureError(java.lang.Exception e) {
			return new AssertFailureError(com.ibm.disthub2.spi.ExceptionBuilder.buildReasonString(DHBE_ASSERT_FAILURE,new Object[]{e}),e);
		}
		public static java.lang.Error failureError(java.lang.Exception e, String str) {
			return new AssertFailureError(str, e);
		}
	}
}
