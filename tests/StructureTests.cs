using System;
using com.ibm.mq.jmqi;
using com.ibm.mq.jmqi.system;
using com.ibm.mq.jmqi.@internal;
using Xunit;

// The MQI structures (com.ibm.mq.jmqi) as the client transport writes and the other side reads them, in either byte order.
public class StructureTests
{
	static readonly JmqiEnvironment Env = JmqiFactory.getInstance(new com.ibm.mq.jmqi.samples.SampleThreadPoolFactory(), new com.ibm.mq.jmqi.samples.SamplePropertyHandler());
	static readonly JmqiCodepage Cp = JmqiCodepage.getJmqiCodepage(Env, 819);
	static JmqiTls Tls => ((JmqiSystemEnvironment) Env).getJmqiTls(null);

	// Written and read into a fresh structure of the same version: the reader ends where the writer did, the
	// version sits where swap puts it (little-endian when swapped); a structure whose reader takes every field
	// (fullRead) writes the same bytes again.
	static T RoundTrip<T>(T written, T read, bool swap, bool fullRead) where T : AbstractMqiStructure
	{
		byte[] first = new byte[4096], second = new byte[4096];
		int end = written.writeToBuffer(first, 16, 4, swap, Cp, Tls);
		Assert.InRange(end, 17, 16 + written.getRequiredBufferSize(4, Cp));   // within the size the request was given
		Assert.Equal(written.getVersion(), first[swap ? 20 : 23]);
		read.setVersion(written.getVersion());
		Assert.Equal(end, read.readFromBuffer(first, 16, 4, swap, Cp, Tls));
		if (fullRead)
		{
			Assert.Equal(end, read.writeToBuffer(second, 16, 4, swap, Cp, Tls));
			Assert.Equal(Convert.ToHexString(first, 0, end), Convert.ToHexString(second, 0, end));
		}
		return read;
	}

	[Theory]
	[InlineData(false)]
	[InlineData(true)]
	public void StructuresRoundTripInEitherByteOrder(bool swap)
	{
		MQMD md = Env.newMQMD();
		md.setVersion(2);
		md.setReport(0x01020304);
		md.setEncoding(546);
		md.setCodedCharSetId(1208);
		md.setFormat("MQSTR   ");
		md.setPriority(7);
		md.setExpiry(600);
		md.setMsgId(new byte[] { 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14, 15, 16, 17, 18, 19, 20, 21, 22, 23, 24 });
		md.setReplyToQ("REPLY.Q");
		md.setPutApplName("app");
		md.setOffset(77);
		RoundTrip(md, Env.newMQMD(), swap, true);

		MQGMO gmo = Env.newMQGMO();
		gmo.setVersion(4);
		gmo.setOptions(0x2004);
		gmo.setWaitInterval(-1);
		gmo.setMatchOptions(3);
		gmo.setResolvedQName("RESOLVED.Q");
		gmo.setMessageHandle(0x0102030405060708L);
		RoundTrip(gmo, Env.newMQGMO(), swap, true);

		MQPMO pmo = Env.newMQPMO();
		pmo.setVersion(3);
		pmo.setOptions(0x44);
		pmo.setOriginalMsgHandle(0x0A0B0C0D0E0F1011L);
		RoundTrip(pmo, Env.newMQPMO(), swap, false);

		MQOD od = Env.newMQOD();
		od.setVersion(4);
		od.setObjectType(1);
		od.setObjectName("Q1");
		od.setObjectQMgrName("QM1");
		od.getResObjectString().setVsBufSize(100);   // reply space, which the client transport does not send
		od.getResObjectString().setRemote(true);
		MQOD readOd = RoundTrip(od, Env.newMQOD(), swap, false);
		Assert.Equal("Q1", readOd.getObjectName().Trim());
		Assert.Equal("QM1", readOd.getObjectQMgrName().Trim());
	}

	// Fields come back as they went: a channel exit's user source; the user identifier of the
	// user-id flow as given, blank when none is given; security and subscription ids read into fresh
	// structures, while the shared none-values that other new structures start from stay zero.
	[Fact]
	public void FieldsReadBackAsWrittenWithoutTouchingSharedValues()
	{
		com.ibm.mq.exits.MQCXP cxp = new com.ibm.mq.exits.MQCXP(Env);
		cxp.setVersion(8);
		cxp.setUserSource(2);
		Assert.Equal(2, RoundTrip(cxp, new com.ibm.mq.exits.MQCXP(Env), false, false).getUserSource());

		com.ibm.mq.jmqi.remote.rfp.RfpUID uid = new com.ibm.mq.jmqi.remote.rfp.RfpUID(Env, new byte[com.ibm.mq.jmqi.remote.rfp.RfpUID.SIZE_CURRENT], 0);
		uid.setUserIdentifier("alice", Cp, Tls);
		Assert.Equal("alice", uid.getUserIdentifier(Cp, Tls).Trim());
		uid.setUserIdentifier(null, Cp, Tls);
		Assert.Equal("", uid.getUserIdentifier(Cp, Tls).Trim());

		JmqiSystemEnvironment sysEnv = (JmqiSystemEnvironment) Env;
		byte[] ids = new byte[40];
		Array.Fill(ids, (byte) 7);
		LpiSRD srd = sysEnv.newLpiSRD();
		srd.setAlternateSecurityId(ids);
		srd.setSubId(ids[..24]);
		RoundTrip(srd, sysEnv.newLpiSRD(), false, false);
		LpiCALLOPT callopt = sysEnv.newLpiCALLOPT();
		callopt.setAlternateSecurityId(ids);
		byte[] buffer = new byte[LpiCALLOPT.getSize(Env, 4)];
		callopt.writeToBuffer(buffer, 0, 4, false, Cp, Tls);
		sysEnv.newLpiCALLOPT().readFromBuffer(buffer, 0, 4, false, Cp, Tls);
		Assert.Equal(new byte[40], sysEnv.newLpiCALLOPT().getAlternateSecurityId());
		Assert.Equal(new byte[40], sysEnv.newLpiSRD().getAlternateSecurityId());
		Assert.Equal(new byte[24], sysEnv.newLpiSRD().getSubId());
	}

	// The cipher suite a client names and the channel's cipher spec map both ways; FIPS mode refuses the specs
	// that cannot connect in it.
	[Fact]
	public void CipherSuitesAndSpecsMapBothWaysUnderTheFipsRule()
	{
		Assert.Equal("TLS_RSA_WITH_AES_128_CBC_SHA", JmqiUtils.toCipherSpec("SSL_RSA_WITH_AES_128_CBC_SHA", true));
		Assert.Equal("SSL_RSA_WITH_AES_128_CBC_SHA", JmqiUtils.toCipherSuite("TLS_RSA_WITH_AES_128_CBC_SHA", true));
		Assert.Equal("RC4_MD5_US", JmqiUtils.toCipherSpec("SSL_RSA_WITH_RC4_128_MD5", false));
		Assert.Null(JmqiUtils.toCipherSpec("SSL_RSA_WITH_RC4_128_MD5", true));
		Assert.Null(JmqiUtils.toCipherSuite("RC4_MD5_US", true));
		Assert.Null(JmqiUtils.toCipherSpec("NO_SUCH_SUITE", false));
	}
}
