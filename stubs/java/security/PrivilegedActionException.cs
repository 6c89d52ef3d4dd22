// Stand-in for the Java class library (java.security.PrivilegedActionException): the checked exception a PrivilegedExceptionAction threw.
namespace java.security
{
	public class PrivilegedActionException : java.lang.Exception
	{
		private readonly java.lang.Exception exception;

		public PrivilegedActionException(java.lang.Exception exception) : base(null, exception) { this.exception = exception; }

		public virtual java.lang.Exception getException() => exception;
		public override string toString() => exception != null ? base.toString() + ": " + exception : base.toString();
	}
}
