/*
 * A serializable exception type derived from java.io.IOException that carries an optional message
 * passed through to the base class.
 */
using System;

namespace com.ibm.disthub2.impl.security {

	[Serializable]
	public class UnauthorizedClientException : java.io.IOException {

		public UnauthorizedClientException() {
		}

		public UnauthorizedClientException(string str) : base(str) {
		}

	}

}
