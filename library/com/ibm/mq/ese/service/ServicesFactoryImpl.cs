/*
 * Creates the service objects this layer uses: the MQ service, identity mapping, message
 * protection, CCSID conversion, policy and certificate access. Each create method builds a fresh
 * instance per call, and the factory keeps no per-instance state. Only message protection involves
 * a choice. hasCryptographicClasses tries to load every name in the static securityClasses list
 * through the environment. When all of them load, the JCE-based implementation is built and given
 * the validator; otherwise the non-IBM implementation is returned.
 */
using System.Runtime.CompilerServices;
using com.ibm.mq.ese.conv;
using com.ibm.mq.ese.pki;
using com.ibm.mq.ese.prot;
using com.ibm.mq.jmqi;
using com.ibm.mq.jmqi.@internal;
using com.ibm.mq.jmqi.system;
using com.ibm.msg.client.commonservices.trace;
using IKVM.Attributes;
using java.lang;

namespace com.ibm.mq.ese.service
{
	[Implements(new string[]
	{
		"com.ibm.mq.ese.service.ServicesFactory"
	})]
	public class ServicesFactoryImpl : Object, ServicesFactory
	{
		[LineNumberTable(new byte[]
		{
			159,
			180,
			103,
			249,
			87
		})]
		static ServicesFactoryImpl()
		{
			// The trace flag is read once, when the class is first initialised, so enabling
			// tracing later never records this entry.
			if (Trace.isOn)
			{
				Trace.data("com.ibm.mq.ese.service.ServicesFactoryImpl", "static", "SCCS id", sccsid);
			}
			// These are provider, PKCS#7, DER, X.509, javax.crypto, naming and X.500 classes.
			// Adding a name here makes the JCE protection path depend on that class as well.
			securityClasses = new string[]
			{
				"com.ibm.crypto.provider.IBMJCE",
				"com.ibm.misc.BASE64Decoder",
				"com.ibm.misc.BASE64Encoder",
				"com.ibm.security.pkcs7.Content",
				"com.ibm.security.pkcs7.ContentInfo",
				"com.ibm.security.pkcs7.Data",
				"com.ibm.security.pkcs7.EncapsulatedContentInfo",
				"com.ibm.security.pkcs7.EncryptedContentInfo",
				"com.ibm.security.pkcs7.EnvelopedData",
				"com.ibm.security.pkcs7.IssuerAndSerialNumber",
				"com.ibm.security.pkcs7.RecipientInfo",
				"com.ibm.security.pkcs7.PKCS7",
				"com.ibm.security.pkcs7.SignedData",
				"com.ibm.security.pkcs7.SignerInfo",
				"com.ibm.security.pkcs9.SigningTime",
				"com.ibm.security.pkcsutil.PKCSAttributes",
				"com.ibm.security.pkcsutil.PKCSException",
				"com.ibm.security.pkcsutil.SmudgedBytes",
				"com.ibm.security.util.DerOutputStream",
				"com.ibm.security.util.DerValue",
				"com.ibm.security.util.ObjectIdentifier",
				"com.ibm.security.x509.AlgorithmId",
				"com.ibm.security.x509.X509CRLImpl",
				"javax.crypto.BadPaddingException",
				"javax.crypto.Cipher",
				"javax.crypto.KeyGenerator",
				"javax.crypto.SecretKey",
				"javax.crypto.SecretKeyFactory",
				"javax.crypto.ShortBufferException",
				"javax.crypto.spec.DESKeySpec",
				"javax.crypto.spec.DESedeKeySpec",
				"javax.crypto.spec.IvParameterSpec",
				"javax.crypto.spec.SecretKeySpec",
				"javax.naming.CommunicationException",
				"javax.security.auth.x500.X500Principal"
			};
		}

		public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.ese/src/com/ibm/mq/ese/service/ServicesFactoryImpl.java";

		[ModifiersAttribute(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
		private static string[] securityClasses;
		
		[LineNumberTable(35)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public ServicesFactoryImpl()
		{
		}
		
		[LineNumberTable(new byte[]
		{
			160,
			81,
			115,
			46,
			239,
			69,
			2,
			97,
			130
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool hasCryptographicClasses(JmqiEnvironment env)
		{
			try
			{
				// The loop stops at the first class that cannot be found. For example, if the
				// third name is missing, the last entries are never tried.
				string[] array = securityClasses;
				int num = array.Length;
				int i = 0;
				while (i < num)
				{
					string className = array[i];
					// Only the loading matters here: the returned class is discarded, and this
					// factory's class is passed in together with the environment.
					JmqiTools.dynamicLoadClass(env, className, getClass());
					i++;
				}
			}
			catch (ClassNotFoundException)
			{
				// Only ClassNotFoundException is turned into false; any other exception raised
				// while loading leaves this method.
				return false;
			}
			return true;
		}
		
		[LineNumberTable(new byte[]
		{
			60,
			104
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual EseMQService createMQService(JmqiMQ jmqi, JmqiEnvironment env)
		{
			return new EseMQServiceImpl(jmqi, env);
		}
		
		[LineNumberTable(new byte[]
		{
			73,
			102
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual UserMapService createIdentityService()
		{
			return new UserMapServiceImpl();
		}
		
		[LineNumberTable(new byte[]
		{
			87,
			105,
			102,
			103,
			98,
			130,
			134
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual MessageProtection createProtectionService(JmqiSystemEnvironment env, X509CertificateValidator validator)
		{
			MessageProtection result;
			// The probe is not cached, so every call to this method loads the whole list again.
			if (hasCryptographicClasses(env))
			{
				MessageProtectionIBMJCEImpl jceProtection = new MessageProtectionIBMJCEImpl();
				jceProtection.setCertificateValidator(validator);
				result = jceProtection;
			}
			else
			{
				// The fallback implementation is never given the validator passed in.
				result = new MessageProtectionNonIBMImpl();
			}
			return result;
		}
		
		[LineNumberTable(new byte[]
		{
			108,
			104
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual CcsidConverter createCcsidConverter(JmqiMQ jmqi, JmqiSystemEnvironment sysEnv)
		{
			return new JmqiCcsidConverter(jmqi, sysEnv);
		}
		
		[LineNumberTable(new byte[]
		{
			123,
			105
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual PolicyService createPolicyService(JmqiMQ jmqi, JmqiSystemEnvironment env, EseMQService eseMQService)
		{
			return new PolicyServiceImpl(jmqi, env, eseMQService);
		}
		
		[LineNumberTable(new byte[]
		{
			160,
			70,
			102
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual CertAccess createCertAccess()
		{
			return new CertAccessImpl();
		}
	}
}
