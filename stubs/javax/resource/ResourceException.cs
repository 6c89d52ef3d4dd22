// Stand-in for the connector API (javax.resource.ResourceException): reason, error code and linked exception.

namespace javax.resource
{
    public class ResourceException : global::java.lang.Exception
    {
        /// <summary>
        /// Stored but never returned here; the library's class gives it back from getErrorCode.
        /// </summary>
        private string errorCode;
        private global::java.lang.Exception linkedException;

        public ResourceException(string reason, string errorCode) : base(reason) { this.errorCode = errorCode; }
        public ResourceException(string reason) : base(reason) { }

        public virtual global::java.lang.Exception getLinkedException() => linkedException;

        public virtual void setLinkedException(global::java.lang.Exception ex)
        {
            lock (this) { linkedException = ex; }
        }
    }
}
