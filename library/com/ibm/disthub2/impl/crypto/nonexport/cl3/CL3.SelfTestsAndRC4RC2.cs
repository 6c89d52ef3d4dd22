/*
 * Runs the library's known-answer self tests and integrity checks, and provides RC4 and RC2 key
 * setup plus the RC4 stream. runSelfTests passes a scratch buffer and a running offset into
 * fipsKAT to runSelfTestSteps. That method compares each primitive's output with the expected
 * bytes at the offset, advances the offset, and sets it to 0 only once every check has passed; any
 * other final value makes runSelfTests throw. rc4Key builds a 258-byte state whose last two bytes
 * hold the stream positions, which rc4 restores and saves so that successive calls continue one
 * keystream.
 */
using System;
using System.Runtime.CompilerServices;
using System.Threading;
using IKVM.Attributes;
using IKVM.Runtime;
namespace com.ibm.disthub2.impl.crypto.nonexport.cl3
{
    public sealed partial class CL3 : java.lang.Object
    {
        /// <summary>
        /// Throws CL3Exception unless every self test passes. Exceptions from the steps are only
        /// printed, and only when the FIPS.DEBUG property is set, so pass or fail is decided by the
        /// offset alone.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Throws(new string[] { "com.ibm.disthub2.impl.crypto.nonexport.cl3.CL3Exception" })]
        public static void runSelfTests()
        {
            // Scratch output for the tests; the RSA block needs 64 bytes.
            byte[] barr = new byte[64];
            // Starts past the 32 input bytes at the front of fipsKAT, where the first expected
            // answer lies.
            int num = 32;
            try
            {
                runSelfTestSteps(barr, ref num);
            }
            catch (Exception ex)
            {
                if (java.lang.System.getProperty("FIPS.DEBUG") != null)
                {
                    java.lang.Throwable.instancehelper_printStackTrace(ex);
                    java.lang.System.err.println(new java.lang.StringBuffer().append("FIPS 140-2 self tests failed: ").append((object)ex).toString());
                }
            }
            // Any early return or exception leaves the offset nonzero, including the negative
            // codes set by the integrity checks.
            if (num != 0)
            {
                if (java.lang.System.getProperty("FIPS.DEBUG") != null)
                {
                    java.lang.System.err.println("FIPS 140-2 self tests failed (kati=" + num + ")");
                }
                throw new CL3Exception(-2147483623);
            }
        }

        /// <summary>
        /// kati indexes the next expected answer in fipsKAT; each passing block of checks adds the
        /// length of the data it consumed.
        /// </summary>
        private static void runSelfTestSteps(byte[] barr, ref int kati)
        {
            CL3 key;
            int len;
            for (len = 8; len <= 16; len += 8)
            {
                // Keys of 8 and then 16 bytes come from the front of fipsKAT. Each key encrypts
                // the first block, checks it against the expected block, then decrypts it and
                // checks that the plaintext comes back.
                key = desKey(fipsKAT, 0, len);
                des(key, 0, null, 0, fipsKAT, 0, barr, 0, 8);
                des(key, 1, null, 0, barr, 0, barr, 8, 8);
                if (!cmp(fipsKAT, kati, barr, 0, 8) || !cmp(fipsKAT, 0, barr, 8, 8))
                {
                    return;
                }
                dispose(key);
                kati += 8;
            }
            // Runs once, with a 16-byte key and a 16-byte block.
            for (len = 16; len >= 16; len -= 16)
            {
                key = aesKey(fipsKAT, 0, len, len);
                aes(key, 0, null, 0, fipsKAT, 0, barr, 0, len);
                aes(key, 1, null, 0, barr, 0, barr, len, len);
                if (!cmp(fipsKAT, kati, barr, 0, len) || !cmp(fipsKAT, 0, barr, len, len))
                {
                    return;
                }
                dispose(key);
                kati += len;
            }
            // Both digests hash the 32 input bytes with no prior state.
            sha(null, fipsKAT, 0, 32, barr, 0);
            if (!cmp(fipsKAT, kati, barr, 0, 20))
            {
                return;
            }
            kati += 20;
            sha256(null, fipsKAT, 0, 32, barr, 0);
            if (!cmp(fipsKAT, kati, barr, 0, 32))
            {
                return;
            }
            kati += 32;
            // The RSA key takes 319 bytes at kati. The expected signature of the key blob's first
            // 64 bytes follows them, so the offset advances 319 + 64 = 383.
            key = importKey(1, fipsKAT, kati, 319);
            rsaSign(key, 0, null, fipsKAT, kati, 64, barr, 0);
            if (!cmp(fipsKAT, kati + 319, barr, 0, 64) || !rsaVerify(key, 0, null, fipsKAT, kati, 64, barr, 0, 64))
            {
                return;
            }
            dispose(key);
            kati += 383;
            byte[] buffer = new byte[24];
            IKVM.Runtime.ByteCodeHelper.arraycopy_primitive_1(fipsKAT, kati, buffer, 0, 24);
            // Only exercises parameter generation from the 24-byte seed; the result is discarded.
            dispose(dsaParamGen(512, buffer));
            kati += 24;
            // The signature is only checked by verification, not compared with stored bytes.
            key = importKey(2, fipsKAT, kati, 202);
            dsaSign(key, 0, null, fipsKAT, 0, 20, barr, 0);
            if (!dsaVerify(key, 0, null, fipsKAT, 0, 20, barr, 0, 40))
            {
                return;
            }
            dispose(key);
            kati += 202;
            // The new generator's state is altered and seeded with the 32 input bytes; the next 60
            // output bytes must match the stored ones.
            key = rngNew(0, 0);
            ((byte[])key.obj)[0] = 46;
            rngSeed(key, fipsKAT, 0, 32);
            rng(key, barr, 0, 60);
            if (!cmp(fipsKAT, kati, barr, 0, 60))
            {
                return;
            }
            dispose(key);
            kati += 60;
            buffer = new byte[256];
            // Each key's 64-byte public value goes to offsets 0 and 64. Each side then combines
            // its own key with the other's value, and the two shared secrets at 128 and 192 must
            // agree.
            key = dhKeyGen(null, -1);
            CL3 otherKey = dhKeyGen(null, -1);
            dh(key, null, 0, 0, buffer, 0);
            dh(otherKey, null, 0, 0, buffer, 64);
            dh(key, buffer, 64, 64, buffer, 128);
            dh(otherKey, buffer, 0, 64, buffer, 192);
            if (!cmp(buffer, 128, buffer, 192, 64))
            {
                return;
            }
            java.io.InputStream input = null;
            try
            {
                if (ba == null)
                {
                    ba = bd("com.ibm.disthub2.impl.crypto.nonexport.cl3.CL3");
                }
                java.lang.ClassLoader loader = ba.getClassLoader(be());
                string url = ba.getName().Replace('.', '/') + ".class";
                url = (loader != null ? loader.getResource(url) : java.lang.ClassLoader.getSystemResource(url)).toString();
                // The class resource must sit inside a jar; otherwise the code is -1. The jar's
                // own URL is the text between the leading "jar:" and the last '!'.
                if (!url.StartsWith("jar:", StringComparison.Ordinal))
                {
                    kati = -1;
                    return;
                }
                java.util.zip.ZipInputStream zip = new java.util.zip.ZipInputStream(input = new java.net.URL(url.Substring(4, url.LastIndexOf('!') - 4)).openStream());
                byte[] dac = null;
                byte[] data = new byte[8192];
                int count = 0;
                byte[] macKey = System.Text.Encoding.UTF8.GetBytes("");
                CL3 mac = hmacInit(null, 3, macKey, 0, macKey.Length);
                java.util.zip.ZipEntry entry;
                // Names are upper-cased before matching. The 21-byte FIPS.DAC entry must start
                // with a zero byte, else -2; its remaining 20 bytes are the expected MAC.
                while ((entry = zip.getNextEntry()) != null)
                {
                    string name = entry.getName().ToUpper();
                    if (name == "META-INF/FIPS.DAC")
                    {
                        dac = new byte[21];
                        if (zip.read(dac) != dac.Length || dac[0] != 0)
                        {
                            kati = -2;
                            return;
                        }
                    }
                    else if (!name.StartsWith("META-INF/", StringComparison.Ordinal))
                    {
                        int read;
                        // Contents of all entries outside META-INF go through one 8192-byte buffer
                        // in zip order, so chunk edges do not follow entry edges.
                        while ((read = zip.read(data, count, 8192 - count)) > 0)
                        {
                            if ((count += read) == 8192)
                            {
                                // A null output absorbs a full buffer. The last argument is
                                // evaluated last, so outOff is 0 and count resets for refilling.
                                hmac(mac, data, 0, 8192, null, count = 0);
                            }
                        }
                    }
                    zip.closeEntry();
                }
                zip.close();
                // Absorbs the partial tail and writes the 20-byte MAC to the front of data; a
                // mismatch with the DAC gives -3.
                hmac(mac, data, 0, count, data, 0);
                if (dac == null || !cmp(dac, 1, data, 0, 20))
                {
                    kati = -3;
                    return;
                }
                if (dllFileName != null)
                {
                    byte[] dll = new byte[(int)new java.io.File(dllFileName).length()];
                    java.io.FileInputStream fileInput = new java.io.FileInputStream(dllFileName);
                    input = fileInput;
                    fileInput.read(dll);
                    int pos;
                    // Scans backward for a block that starts with the two marker values. The 20
                    // bytes at pos+8 must sum to the 2-byte value at pos+6.
                    for (pos = dll.Length - 28; pos >= 8; pos--)
                    {
                        if (msbf4(dll, pos) == -32318412 && msbf2(dll, pos + 4) == 47702)
                        {
                            int sum = 0;
                            for (int j = pos + 8; j < pos + 28; j++)
                            {
                                sum += dll[j];
                            }
                            if (sum == msbf2(dll, pos + 6))
                            {
                                break;
                            }
                        }
                    }
                    // Keeps the stored MAC, then zeroes the checksum and MAC so the file is hashed
                    // without them.
                    IKVM.Runtime.ByteCodeHelper.arraycopy_primitive_1(dll, pos + 8, dac, 0, 20);
                    for (int j = pos + 6; j < pos + 28; j++)
                    {
                        dll[j] = 0;
                    }
                    // Reuses the handle with the 8 bytes before the block as the key. The MAC of
                    // the whole file must match the stored one, else -4.
                    hmac(hmacInit(mac, 3, dll, pos - 8, 8), dll, 0, dll.Length, dll, 0);
                    if (!cmp(dac, 0, dll, 0, 20))
                    {
                        kati = -4;
                        return;
                    }
                }
            }
            finally
            {
                try
                {
                    if (input != null)
                    {
                        input.close();
                    }
                }
                catch (Exception)
                {
                }
            }
            // Reached only when every check has passed.
            kati = 0;
        }

        /// <summary>
        /// Writes i1 at offset 13 and i2 at offset 17 of the state through msbf4. With no handle,
        /// the shared rngState is used. Holding the array's monitor keeps the two writes together
        /// for other code that locks on it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void rngPolicy(CL3 cl, int i1, int i2)
        {
            byte[] array1 = ((byte[])(cl == null ? rngState : cl).obj);
            byte[] array2;
            Monitor.Enter(array2 = array1);
            try
            {
                msbf4(i1, array1, 13);
                msbf4(i2, array1, 17);
            }
            finally
            {
                Monitor.Exit(array2);
            }
        }

        /// <summary>
        /// RC4 key schedule: the identity permutation of 0..255 is shuffled by the key bytes. Bytes
        /// 256 and 257 hold the stream positions i and j, which start at 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static CL3 rc4Key(byte[] barr, int i1, int i2)
        {
            byte[] barr2 = new byte[258];
            int index1 = 0;
            int index2 = 0;
            do
            {
                barr2[index1] = (byte)(sbyte)index1;
            } while (++index1 < 256);
            index1 = 0;
            do
            {
                // j = (j + S[i] + key[i mod i2]) mod 256. The & applies after both additions, so
                // signed byte values still give the right residue; with i2 = 5, key bytes repeat
                // every 5.
                index2 = index2 + (sbyte)barr2[index1] + (sbyte)barr[i1 + index1 % i2] & 255;
                sbyte num = (sbyte)barr2[index1];
                barr2[index1] = (byte)(sbyte)barr2[index2];
                barr2[index2] = (byte)num;
            } while (++index1 < 256);
            return new CL3(barr2, 62);
        }

        public static void rc4(CL3 cl, byte[] barr1, int i1, byte[] barr2, int i2, int i3)
        {

            byte[] obj = (byte[])cl.obj;
            // i3 becomes the end index; a zero length leaves the state untouched.
            if ((i3 += i1) != i1)
            {
                int num1 = obj[256];
                int num2 = obj[257];
                // Equal offsets write back at the read position; otherwise the output index
                // advances separately.
                if (i1 == i2)
                {
                    do
                    {
                        byte[] obj2 = obj;
                        int index1 = num2;
                        // i = i + 1 and j = j + S[i] (mod 256), then S[i] and S[j] are swapped.
                        // The keystream byte is S[S[i] + S[j]], indexed by the sum of the two
                        // swapped values.
                        sbyte num3 = (sbyte)obj[num1 = num1 + 1 & 255];
                        int num4 = num3;
                        int num5 = (sbyte)obj2[num2 = index1 + num3 & 255];
                        byte[] barr3 = barr2;
                        int index2 = i1;
                        sbyte num6 = (sbyte)barr1[i1];
                        obj[num2] = (byte)num4;
                        obj[num1] = (byte)num5;
                        barr3[index2] = (byte)(num6 ^ (sbyte)obj[num4 + num5 & 255]);
                    } while (++i1 < i3);
                }
                else
                {
                    do
                    {
                        byte[] obj3 = obj;
                        int index1 = num2;
                        sbyte num12 = (sbyte)obj[num1 = num1 + 1 & 255];
                        int num13 = num12;
                        int num14 = (sbyte)obj3[num2 = index1 + num12 & 255];
                        byte[] barr3 = barr2;
                        int index2 = i2++;
                        sbyte num15 = (sbyte)barr1[i1];
                        obj[num2] = (byte)num13;
                        obj[num1] = (byte)num14;
                        barr3[index2] = (byte)(num15 ^ (sbyte)obj[num13 + num14 & 255]);
                    } while (++i1 < i3);
                }

                // Saving i and j lets the next call continue the same keystream.
                obj[256] = (byte)(sbyte)num1;
                obj[257] = (byte)(sbyte)num2;
            }
        }

        /// <summary>
        /// RC2 key expansion to 64 16-bit words using Prc2. i2 is the key length in bytes and i3
        /// the effective key bits.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static CL3 rc2Key(byte[] barr, int i1, int i2, int i3)
        {
            int[] array = new int[64];
            byte[] array2 = new byte[128];
            // The number of bytes that carry effective bits.
            int num = (i3 + 7) / 8;
            IKVM.Runtime.ByteCodeHelper.arraycopy_primitive_1(barr, i1, array2, 0, i2);
            int num2 = i2;
            // Forward fill: each byte is Prc2 of the previous byte plus the byte i2 positions
            // earlier.
            do
            {
                array2[num2] = (byte)(sbyte)Prc2[(sbyte)array2[num2 - 1] + (sbyte)array2[num2 - i2] & 255];
            } while (++num2 < 128);
            byte[] array3 = array2;
            int index = 128 - num;
            // Mask for the top effective byte. For i3 = 40: 255 % 256 = 255, so no bits are
            // dropped. For i3 = 41: num = 6, 255 % 2 = 1, so one bit is kept.
            int num3 = 255 % (1 << 8 + i3 - 8 * num);
            array3[index] = (byte)(sbyte)Prc2[(sbyte)array2[index] & num3];
            // Backward pass: each byte is rebuilt from the byte after it and the byte num
            // positions later.
            num2 = 127 - num;
            do
            {
                array2[num2] = (byte)(sbyte)Prc2[((sbyte)array2[num2 + 1] ^ (sbyte)array2[num2 + num]) & 255];
            } while (--num2 >= 0);
            // Pairs bytes little-endian into words from 0 to 65535.
            num2 = 0;
            do
            {
                array[num2 / 2] = array2[num2] + 256 * array2[num2 + 1];
                num2 += 2;
            } while (num2 < 128);
            return new CL3(array, 59);
        }
    }
}
