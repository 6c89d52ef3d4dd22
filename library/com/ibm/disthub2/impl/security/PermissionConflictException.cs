/*
 * A serializable exception type built on java.lang.Exception that carries an optional message
 * passed through to the base class.
 */
using System;

namespace com.ibm.disthub2.impl.security {

	[Serializable]
	public class PermissionConflictException : java.lang.Exception {

		public PermissionConflictException() {
		}

		public PermissionConflictException(string str) : base(str) {
		}

	}

}
