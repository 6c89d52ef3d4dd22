/*
 * Applies and checks quality of protection on byte frames. A QOP byte at index 6 selects none,
 * channel integrity, message integrity or privacy, and a hash-length byte at index 7 sizes the
 * integrity field at byte 8. On send, frameMessage and framePropagationMessage write header
 * fields, can encrypt in place through sessionEncrypt, attach a digest and call Framing.frame;
 * framePropagationMessage then adds a keyed MAC through channelProtect. On receive, checkIntegrity
 * rebuilds that MAC input with a count taken from the SecurityContext and compares it with the
 * frame, and sessionDecrypt reverses the encryption in place. All methods log through one shared
 * static DebugObject.
 */
using System;

namespace com.ibm.disthub2.impl.security {

	using ArrayUtil = com.ibm.disthub2.impl.util.ArrayUtil;
	using DebugObject = com.ibm.disthub2.impl.client.DebugObject;
	using Framing = com.ibm.disthub2.impl.formats.Framing;
	using Assert = com.ibm.disthub2.impl.util.Assert;
	using Hex = com.ibm.disthub2.impl.util.Hex;
	using ExceptionBuilder = com.ibm.disthub2.spi.ExceptionBuilder;
	using ClientLogConstants = com.ibm.disthub2.spi.ClientLogConstants;
	using ClientExceptionConstants = com.ibm.disthub2.spi.ClientExceptionConstants;
	using Constants = com.ibm.disthub2.impl.formats.Envelop.Constants;

	public class Qop : ClientLogConstants, ClientExceptionConstants, Constants {

		/// <summary>
		/// Frame offsets: byte 6 holds the QOP flags, and byte 7 holds the hash length, read as a
		/// signed byte, which bounds the integrity field compared at offset 8.
		/// </summary>
		private const int MTIDX = 6;
		private const int HLENIDX = 7;

		/// <summary>
		/// QOP levels are nested bit masks: channel integrity is bit 1, message integrity adds bit
		/// 2 (6), and privacy adds bit 3 (14), so a higher level also passes the lower tests; NONE
		/// alone uses bit 0 and is tested by equality.
		/// </summary>
		private const int QOP_NONE = 1;
		private const int QOP_CINTEGRITY = 2;
		private const int QOP_MINTEGRITY = 6;
		private const int QOP_PRIVACY = 14;

		private const int DEBUG_VERBOSE = 16;
		private const int DEBUG_METHOD = 32;
		private const int DEBUG_STATE = 64;

		private const long METHOD_DEBUG_ID = -165922073994779L;
		private const long VERBOSE_DEBUG_ID = -153415734321212L;
		private const long STATE_DEBUG_ID = -142394261359015L;

		/// <summary>
		/// Created by the static constructor; every method dereferences it, including the pure flag
		/// tests.
		/// </summary>
		private static DebugObject debug;

		/// <summary>
		/// Recomputes the body digest over the frame from Framing.computeDigestOffset up to
		/// Framing.fullLength. The assertion requires bits 1 and 2 of the QOP byte, so it accepts
		/// only MINTEGRITY and PRIVACY frames.
		/// </summary>
		public static byte[] extractDigest(byte[] barr, MessageProtection mp) {
			if (debug.debugIt(DEBUG_METHOD))
				debug.debug(METHOD_DEBUG_ID, "extractDigest", barr, mp);

			byte[] digest = new byte[mp.digestLength()];
			int mt   = barr[MTIDX];
			Assert.condition((mt & QOP_MINTEGRITY)==QOP_MINTEGRITY);

			int mlen = Framing.fullLength(barr);

			int digestOffset = Framing.computeDigestOffset(barr);
			mp.digest(null, barr, digestOffset, (mlen-digestOffset), digest, 0);

			if (debug.debugIt(DEBUG_STATE))
				debug.debug(STATE_DEBUG_ID, "extractDigest", digest);

			return digest;
		}

		/// <summary>
		/// Encrypts i2 bytes at offset i1 in place, with key obj and IV barr2, then stores i2 as a
		/// 4-byte int just before i1, so callers must reserve those 4 bytes. sessionDecrypt starts
		/// at 8 + hash length + 4, right after that field.
		/// </summary>
		public static void sessionEncrypt(byte[] barr1, int i1, int i2, MessageProtection mp, object obj, byte[] barr2) {
			if (debug.debugIt(DEBUG_METHOD))
				debug.debug(METHOD_DEBUG_ID, "sessionEncrypt", barr1, new java.lang.Integer( i1 ), new java.lang.Integer( i2 ), mp, obj, barr2);

			if (debug.debugIt(DEBUG_VERBOSE))
				debug.debug(VERBOSE_DEBUG_ID, "sessionEncrypt", "Session encrypting message with sksl: " + i2);

			mp.encrypt(obj, barr2, barr1, i1, i2, barr1, i1);

			// write in sksl
			ArrayUtil.writeInt(barr1, (i1 - 4), i2);

			if (debug.debugIt(DEBUG_STATE))
				debug.debug(STATE_DEBUG_ID, "sessionEncrypt");
		}

		/// <summary>
		/// Returns a new digest of digestLength bytes over i2 bytes at offset i1; the input buffer
		/// is only read.
		/// </summary>
		public static byte[] computeDigest(byte[] barr, int i1, int i2, MessageProtection mp) {
			if (debug.debugIt(DEBUG_METHOD))
				debug.debug(METHOD_DEBUG_ID, "computeDigest", barr, new java.lang.Integer( i1 ), new java.lang.Integer( i2 ), mp);
			byte[] digest = new byte[mp.digestLength()];
			mp.digest(null, barr, i1, i2, digest, 0);

			if (debug.debugIt(DEBUG_STATE))
				debug.debug(STATE_DEBUG_ID, "computeDigest", digest);

			return digest;
		}

		/// <summary>
		/// Builds the MAC input as the 8-byte count l followed by frame bytes 0..digestOffset, then
		/// writes the MAC back into the frame at byte 8. The copy is taken first, so the MAC covers
		/// whatever sat at byte 8 at that moment; checkIntegrity mirrors this by placing the
		/// recomputed digest or zeros there. Example: digestOffset 40 gives a 48-byte input, with
		/// frame byte 0 at input index 8.
		/// </summary>
		public static void channelProtect(byte[] barr, MessageProtection mp, long l, object[] objarr) {
			if (debug.debugIt(DEBUG_METHOD))
				debug.debug(METHOD_DEBUG_ID, "channelProtect", barr, mp, new java.lang.Long( l ), objarr);

			int regionLen = Framing.computeDigestOffset(barr);

			byte[] hashRegion = new byte[regionLen + 8];

			IKVM.Runtime.ByteCodeHelper.arraycopy_primitive_1(barr, 0, hashRegion, 8, regionLen);
			ArrayUtil.writeLong(hashRegion, 0, l);

			if (debug.debugIt(DEBUG_VERBOSE))
				debug.debug(VERBOSE_DEBUG_ID, "channelProtect", "pre-mac frame: " + Hex.toString(hashRegion));

			if (debug.debugIt(DEBUG_VERBOSE)) {
				debug.debug(VERBOSE_DEBUG_ID, "channelProtect",
							"Attaching channel protection" +
							" -> count: " + l +
							" to hash: " + Hex.toString(hashRegion, 0, hashRegion.Length) +
							" hash region length: " + hashRegion.Length);
			}

			mp.hmac(objarr, hashRegion, 0, hashRegion.Length, barr, 8);

			if (debug.debugIt(DEBUG_VERBOSE)) {
				debug.debug(VERBOSE_DEBUG_ID, "channelProtect",
							"Attached channel protection" +
							" -> count: " + l +
							" hash: " + Hex.toString(barr, 8, mp.digestLength())  +
							" hash region length: " + hashRegion.Length);

				debug.debug(VERBOSE_DEBUG_ID, "channelProtect", "Final frame: " + Hex.toString(barr));
			}

			if (debug.debugIt(DEBUG_STATE))
				debug.debug(STATE_DEBUG_ID, "channelProtect");
		}

		/// <summary>
		/// Example: 14 passes; 6 fails because bit 3 is clear.
		/// </summary>
		public static bool isPrivate(byte b) {
			int i = b;
			if (debug.debugIt(DEBUG_METHOD))
				debug.debug(METHOD_DEBUG_ID, "isPrivate", new java.lang.Byte( (byte) i));
			bool b_ = ((i & QOP_PRIVACY)==QOP_PRIVACY);
			if (debug.debugIt(DEBUG_STATE))
				debug.debug(STATE_DEBUG_ID, "isNoProtection", new java.lang.Boolean( b_));
			return (b_);
		}

		/// <summary>
		/// True for 6 and 14, since both carry bits 1 and 2.
		/// </summary>
		public static bool isMessageIntegrity(byte b) {
			int i = b;
			if (debug.debugIt(DEBUG_METHOD))
				debug.debug(METHOD_DEBUG_ID, "isMessageIntegrity", new java.lang.Byte( (byte) i));
			bool b_ = ((i & QOP_MINTEGRITY)==QOP_MINTEGRITY);
			if (debug.debugIt(DEBUG_STATE))
				debug.debug(STATE_DEBUG_ID, "isNoProtection", new java.lang.Boolean( b_));
			return (b_);
		}

		/// <summary>
		/// True for 2, 6 and 14, because all three share bit 1.
		/// </summary>
		public static bool isChannelIntegrity(byte b) {
			int i = b;
			if (debug.debugIt(DEBUG_METHOD))
				debug.debug(METHOD_DEBUG_ID, "isChannelIntegrity", new java.lang.Byte( (byte) i));
			bool b_ = ((i & QOP_CINTEGRITY)==QOP_CINTEGRITY);
			if (debug.debugIt(DEBUG_STATE))
				debug.debug(STATE_DEBUG_ID, "isNoProtection", new java.lang.Boolean( b_));
			return (b_);
		}

		/// <summary>
		/// Exact comparison: only the value 1 counts, not any byte that merely has bit 0 set.
		/// </summary>
		public static bool isNoProtection(byte b) {
			int i = b;
			if (debug.debugIt(DEBUG_METHOD))
				debug.debug(METHOD_DEBUG_ID, "isNoProtection", new java.lang.Byte( (byte) i));
			bool b_ = (i==QOP_NONE);
			if (debug.debugIt(DEBUG_STATE))
				debug.debug(STATE_DEBUG_ID, "isNoProtection", new java.lang.Boolean( b_));
			return (b_);
		}

		protected internal Qop() {
		}

		/// <summary>
		/// Types 1 and 10 trip an assertion and then fall back to NONE, while unlisted types return
		/// NONE with no assertion.
		/// </summary>
		public static byte getPayloadRequiredQop(int i) {
			if (debug.debugIt(DEBUG_METHOD))
				debug.debug(METHOD_DEBUG_ID, "getPayloadRequiredQop", new java.lang.Integer( i));
			byte b;
			switch (i) {
				case 2 :
				case 3 :
					b = QOP_CINTEGRITY;
					break;
				case 5 :
				case 6 :
					b = QOP_MINTEGRITY;
					break;
				case 4 :
				case 7 :
				case 8 :
					b = QOP_PRIVACY;
					break;
				case 1 :
				case 10 :
					Assert.failure("Qop.getPayloadRequiredQop(): invalid payload type");
					b = QOP_NONE;
					break;
				default :
					b = QOP_NONE;
					break;
			}
			if (debug.debugIt(DEBUG_STATE))
				debug.debug(STATE_DEBUG_ID, "getPayloadRequiredQop", new java.lang.Byte( b));
			return (b);
		}

		/// <summary>
		/// Unlike getPayloadRequiredQop, any unlisted body type trips the assertion, and the result
		/// then keeps its initial NONE value.
		/// </summary>
		public static byte getSingleHopControlRequiredQop(int i) {
			if (debug.debugIt(DEBUG_METHOD))
				debug.debug(METHOD_DEBUG_ID, "getSingleHopControlRequiredQop", new java.lang.Integer( i));
			byte b = QOP_NONE;
			switch (i) {
				case 1 :
				case 2 :
				case 11 :
				case 14 :
				case 15 :
				case 34 :
				case 35 :
					b = QOP_PRIVACY;
					break;
				case 3 :
				case 4 :
				case 5 :
				case 6 :
				case 7 :
				case 8 :
				case 9 :
				case 10 :
					b = QOP_MINTEGRITY;
					break;
				default :
					Assert.failure("Qop.getSingleHopControlRequiredQop: SingleHopControl with unknown body type - are we in compatibility mode?");
					break;
			}
			if (debug.debugIt(DEBUG_STATE))
				debug.debug(STATE_DEBUG_ID, "getSingleHopControlRequiredQop", new java.lang.Byte( b));
			return (b);
		}

		/// <summary>
		/// Checks a received frame. b2 false rejects any protected frame, and b1 picks the client
		/// MAC key when true and the server key otherwise. QOP bytes other than 1, 2, 6 and 14 are
		/// rejected before anything else.
		/// </summary>
		public static void checkIntegrity(byte[] barr, SecurityContext sc, bool b1, bool b2) {
			int i1 = b1 ? 1 : 0;
			int i2 = b2 ? 1 : 0;

			if (debug.debugIt(DEBUG_METHOD))
				debug.debug(METHOD_DEBUG_ID, "checkIntegrity", barr, sc, new java.lang.Boolean( i1 != 0));

			int qop = barr[MTIDX];
			if ((qop!=QOP_NONE) && (qop!=QOP_CINTEGRITY) && (qop!=QOP_MINTEGRITY) && (qop!=QOP_PRIVACY)) {
				String s1 = ExceptionBuilder.buildReasonString(-1470561016, new object[]{new java.lang.Byte( (byte) qop)});
				throw new IntegrityCompromisedException(s1);
			}
			if ((qop!=QOP_NONE) && (i2==0)) {
				String s2 = ExceptionBuilder.buildReasonString(-1544362115, new object[]{new java.lang.Byte( (byte) qop)});
				throw new IntegrityCompromisedException(s2);
			}
			// After the value check above, only NONE has bit 0 set, so this returns early exactly
			// for unprotected frames.
			if ((qop & QOP_NONE)!=0) {
				if (debug.debugIt(DEBUG_VERBOSE))
					debug.debug(VERBOSE_DEBUG_ID, "checkIntegrity", "No QOP on message, skipping integrity check");
				if (debug.debugIt(DEBUG_STATE))
					debug.debug(STATE_DEBUG_ID, "checkIntegrity");
				return;
			}
			// A protected frame on a context with QOP switched off is an error rather than being
			// accepted unchecked.
			if (!sc.useQOP) {
				if (debug.debugIt(DEBUG_VERBOSE))
					debug.debug(VERBOSE_DEBUG_ID, "checkIntegrity", "QOP > SA_NONE but QOP disabled, throwing exception");
				String s3 = ExceptionBuilder.buildReasonString(-1544362115, new object[]{new java.lang.Byte( (byte) qop)});
				throw new SecurityGeneralException(s3);
			}
			MessageProtection mp   = sc.getMP();
			int          mlen = Framing.fullLength(barr);
			int          hlen = (sbyte)barr[HLENIDX];
			int digestOffset = Framing.computeDigestOffset(barr);

			// Mirrors the channelProtect input: 8 count bytes, then frame bytes 0..digestOffset,
			// so frame byte 8 lands at index 16. The buffer must hold 16 + digestLength bytes for
			// the digest copy below.
			byte[] barr_i = new byte[digestOffset + 8];
			IKVM.Runtime.ByteCodeHelper.arraycopy_primitive_1(barr, 0, barr_i, 8, digestOffset);

			// Message-integrity and privacy frames get the recomputed body digest at index 16.
			// Channel-only frames get hlen zero bytes, which matches the all-zero digest that
			// frameMessage attaches for CINTEGRITY.
			if ((qop & QOP_MINTEGRITY)==QOP_MINTEGRITY) {
				if (debug.debugIt(DEBUG_VERBOSE)) {
					debug.debug(VERBOSE_DEBUG_ID, "checkIntegrity", "hashLen=" + hlen +
									", msgLen=" + mlen + ", channelRegion=" + digestOffset);

					debug.debug(VERBOSE_DEBUG_ID, "checkIntegrity",
								"Testing digest on frame: " + Hex.toString(barr, digestOffset, (mlen-digestOffset)));
				}

				byte[] barr_i2 = extractDigest(barr, mp);
				IKVM.Runtime.ByteCodeHelper.arraycopy_primitive_1(barr_i2, 0, barr_i, 16, barr_i2.Length);
				if (debug.debugIt(DEBUG_VERBOSE))
					debug.debug(VERBOSE_DEBUG_ID, "checkIntegrity", "QOP = MINTEGRITY, computed hash: "+Hex.toString(barr_i, 16, hlen));
			} else
				for (int i3 = 0; i3 < hlen; i3++)
					barr_i[i3+8+8] = 0;

			// The expected count is part of the MAC input, so a frame sent with a different count
			// produces a different MAC and fails the comparison.
			long l = sc.getNextRcvCount();

			// Overwrite the count with the one that we expect

			ArrayUtil.writeLong(barr_i, 0, l);

			// i1 == 0 selects the server MAC key; otherwise the client key is used.
			object[] objarr = (i1==0 ? sc.getServerMAC() : sc.getClientMAC());

			if (debug.debugIt(DEBUG_VERBOSE))
				debug.debug(VERBOSE_DEBUG_ID, "checkIntegrity", "QOP = CINTEGRITY, pre-mac frame: " + Hex.toString(barr_i));

			// The MAC overwrites index 16, and only its first hlen bytes are compared below with
			// the frame bytes from offset 8.
			mp.hmac(objarr, barr_i, 0, barr_i.Length, barr_i, 16);

			if (debug.debugIt(DEBUG_VERBOSE))
				debug.debug(VERBOSE_DEBUG_ID, "checkIntegrity",
							"QOP = CINTEGRITY, seq: " + l +
							" computed mac: " + Hex.toString(barr_i, 16, mp.digestLength()) +
							" hash region length: " + barr_i.Length);

			if (mp.compareBuffers(barr, 8, barr_i, 16, hlen)==false) {
				if (debug.debugIt(DEBUG_VERBOSE))
					debug.debug(VERBOSE_DEBUG_ID, "checkIntegrity", "Channel and/or message integrity compromised, throwing exception");
				if (debug.debugIt(DEBUG_VERBOSE))
					debug.debug(VERBOSE_DEBUG_ID, "checkIntegrity",
								"Msg QOP: " + qop + " msg type: " + ArrayUtil.readLong(barr, Framing.bodyOffset(barr)));

				String s4 = ExceptionBuilder.buildReasonString(-1599226991, null);
				throw new IntegrityCompromisedException(s4);
			}
			if (debug.debugIt(DEBUG_STATE))
				debug.debug(STATE_DEBUG_ID, "checkIntegrity");
		}

		/// <summary>
		/// Decrypts a privacy frame in place. The region starts after the 8 header bytes, the hash
		/// field and the 4-byte length field, and its length is the Framing.sksl value plus 10.
		/// Example: hash length 20 and sksl 100 decrypt 110 bytes starting at offset 32.
		/// </summary>
		public static void sessionDecrypt(byte[] barr1, MessageProtection mp, object obj, byte[] barr2) {
			if (debug.debugIt(DEBUG_METHOD))
				debug.debug(METHOD_DEBUG_ID, "sessionDecrypt", barr1, mp, obj, barr2);

			Assert.condition((sbyte) Framing.qop(barr1)==QOP_PRIVACY);

			int skslidx = Framing.sksl(barr1) + 2 + 2 + 4 + 2;

			if (debug.debugIt(DEBUG_VERBOSE))
				debug.debug(VERBOSE_DEBUG_ID, "sessionDecrypt", "Session decrypting message with sksl: " + skslidx);

			int i3 = (sbyte)barr1[HLENIDX] + 8 + 4;

			if (debug.debugIt(DEBUG_VERBOSE))
				debug.debug(VERBOSE_DEBUG_ID, "sessionDecrypt", "Pre decryption frame: " + Hex.toString(barr1, i3, skslidx));

			mp.decrypt(obj, barr2, barr1, i3, skslidx, barr1, i3);

			if (debug.debugIt(DEBUG_VERBOSE))
				debug.debug(VERBOSE_DEBUG_ID, "sessionDecrypt", "Post decryption frame: " + Hex.toString(barr1, i3, skslidx));

			if (debug.debugIt(DEBUG_STATE))
				debug.debug(STATE_DEBUG_ID, "sessionDecrypt");
		}

		/// <summary>
		/// Frames a privacy message of total length i. A -1 short goes in the last two overhead
		/// bytes, everything from there up to i is encrypted, the digest is attached and the frame
		/// written. The channel MAC, using the next send count, comes last so that it covers the
		/// finished frame. b picks client keys when true. Example: overhead 40 and i 200 put the
		/// short at 38, encrypt 162 bytes from 38 and store 162 at 34.
		/// </summary>
		public static void framePropagationMessage(byte[] barr, SecurityContext sc, bool b, int i) {
			int i1 = b ? 1 : 0;
			if (debug.debugIt(DEBUG_METHOD))
				debug.debug(METHOD_DEBUG_ID, "framePropagationMessage", barr, sc, new java.lang.Boolean( i1 != 0), new java.lang.Integer( i));

			MessageProtection mp = sc.getMP();
			int overhead      = Framing.overhead(QOP_PRIVACY, mp, true);
			ArrayUtil.writeShort(barr, (overhead - 2), -1);

			if (debug.debugIt(DEBUG_VERBOSE))
				debug.debug(VERBOSE_DEBUG_ID, "framePropagationMessage", "Propagation frame contents: " + Hex.toString(barr, 0, i));

			object sk = (i1 == 0 ? sc.getServerKey() : sc.getClientKey());
			sessionEncrypt(barr, (overhead - 2), (i - (overhead - 2)), mp, sk, sc.getEncryptIV());

			// attach digest
			Framing.attachDigest(barr, computeDigest(barr, 0, 0, mp));

			// frame appropriately
			Framing.frame(barr, i, QOP_PRIVACY);

			// channel integrity protect
			channelProtect(barr, mp, sc.getNextSendCount(), (i1 == 0 ? sc.getServerMAC() : sc.getClientMAC()));

			if (debug.debugIt(DEBUG_STATE))
				debug.debug(STATE_DEBUG_ID, "framePropagationMessage");
		}

		/// <summary>
		/// Writes the short s and long l into the 10 bytes that end at the QOP overhead, then
		/// widens the body length i1 by 10 so encryption also covers them. CINTEGRITY attaches an
		/// all-zero digest. MINTEGRITY and PRIVACY attach barr2, which must be digestLength long,
		/// and PRIVACY encrypts first. NONE attaches nothing, and no channel MAC is applied here.
		/// Example: overhead 40 and i1 100 put s at 30 and l at 32, and encrypt 110 bytes from 30.
		/// </summary>
		public static void frameMessage(byte[] barr1, short s, long l, byte b1, int i1, SecurityContext sc, byte[] barr2, bool b2, int i2) {
			int i3 = s;
			int i4 = (sbyte)b1;
			int i5 = b2 ? 1 : 0;

			if (debug.debugIt(DEBUG_METHOD))
				debug.debug(METHOD_DEBUG_ID, "frameMessage", new object[]{barr1, new java.lang.Short( (short) i3), new java.lang.Long( l), new java.lang.Byte( (byte) i4), new java.lang.Integer( i1), sc, barr2, new java.lang.Boolean( i5 != 0), new java.lang.Integer( i2)});

			int i6     = Framing.overhead((byte) i4, sc.getMP(), false);
			ArrayUtil.writeShort(barr1, (i6 - 10), (short) i3);
			ArrayUtil.writeLong(barr1,  (i6 -  8), l);

			i1 += 10;
			MessageProtection mp   = sc.getMP();
			// Holds the session encryption key: the client key when b2 is true, the server key
			// otherwise.
			object  objarr = (i5==0 ? sc.getServerKey() : sc.getClientKey());

			switch (i4) {
				case QOP_CINTEGRITY :
				Framing.attachDigest(barr1, new byte[mp.digestLength()]);
				break;

				case QOP_MINTEGRITY :
				case QOP_PRIVACY :
				if (i4 == QOP_PRIVACY)
					sessionEncrypt(barr1, (i6 - 10), i1, mp, objarr, sc.getEncryptIV());
				Assert.condition(barr2.Length==mp.digestLength());
				Framing.attachDigest(barr1, barr2);
				break;
			}

			if (debug.debugIt(DEBUG_VERBOSE))
				debug.debug(VERBOSE_DEBUG_ID, "frameMessage", "QOP: " + i4);

			Framing.frame(barr1, i2, (byte) i4);

			if (debug.debugIt(DEBUG_STATE))
				debug.debug(STATE_DEBUG_ID, "frameMessage");
		}

		/// <summary>
		/// Because the levels nest, 14 prints SA_PRIVACY SA_MINTEGRITY SA_CINTEGRITY, and 1 prints
		/// only SA_NONE.
		/// </summary>
		public static string debugPrint(byte b) {
			String s = "flags[ ";
			if (isPrivate(b))
				s += "SA_PRIVACY ";
			if (isMessageIntegrity(b))
				s += "SA_MINTEGRITY ";
			if (isChannelIntegrity(b))
				s += "SA_CINTEGRITY ";
			if (isNoProtection(b))
				s += "SA_NONE ";

			return (s + "]");
		}
	
		/// <summary>
		/// Runs before any static member is used, so debug is set before its first dereference.
		/// </summary>
		static Qop() {
			debug = new DebugObject("Qop");
		}

	}

}
