using com.ibm.msg.client.commonservices.trace;
using com.ibm.mq.jmqi.handles;

namespace com.ibm.mq.jmqi.remote.impl
{
	using Pint = com.ibm.mq.jmqi.handles.Pint;
	using RemoteHconn = com.ibm.mq.jmqi.remote.api.RemoteHconn;

	public partial class RemoteReconnectThread
	{
		/// <summary>
		/// One attempt to reconnect a connection: a new connection to the queue manager with the
		/// connection's own name and options, whose session then serves the connection. A reason the
		/// connection can't recover from marks it failed; any other failure leaves it for the next
		/// attempt. Returns whether the connection has a session again.
		/// </summary>
		private bool reconnect(RemoteHconn hconn)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.remote.impl.RemoteReconnectThread", "reconnect(RemoteHconn)", new object[] { hconn });
			}
			bool done = false;
			Pint pCompCode = env.newPint();
			Pint pReason = env.newPint();
			Phconn pHconn = env.newPhconn();
			fap.jmqiConnect(hconn.getOriginalQueueManagerName(), hconn.getJmqiConnectionOptions(), hconn.getConnectionOptions(), null, pHconn, pCompCode, pReason);
			if (pCompCode.x != com.ibm.mq.constants.CMQC.MQCC_FAILED && pHconn.getHconn() is RemoteHconn)
			{
				RemoteSession session = ((RemoteHconn)pHconn.getHconn()).getSession();
				hconn.setSession(session);
				hconn.reconnected();
				done = true;
			}
			else if (!RemoteHconn.isReconnectableReasonCode(pReason.x))
			{
				hconn.setReconnectionFailure(pCompCode.x, pReason.x, null);
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.remote.impl.RemoteReconnectThread", "reconnect(RemoteHconn)", java.lang.Boolean.valueOf(done));
			}
			return done;
		}
	}
}
