using System.IO;
using System.Text;
using Org.BouncyCastle.Crypto.Agreement.Srp;
using Org.BouncyCastle.Crypto.Digests;
using Org.BouncyCastle.Math;
using Org.BouncyCastle.Security;
using Org.BouncyCastle.Utilities.Encoders;

namespace srp
{
    /// <summary>
    /// The SRP-6a client behind the script's Srp.* calls: BouncyCastle's Srp6Client on the RFC 5054
    /// 2048-bit group with SHA-1, the hash RFC 5054 names. Salts and numbers travel as hex strings
    /// (unless an encoder is given), the identity and password as UTF-8.
    /// </summary>
    public class SRPClient : Srp6Client
    {
        byte[] I;

        public SRPClient()
        {
            Init(Srp6StandardGroups.rfc5054_2048, new Sha1Digest(), new SecureRandom());
        }

        /// <summary>
        /// 32 random bytes in hex, e.g. a new salt.
        /// </summary>
        public string GetRandom()
        {
            return Hex.ToHexString(SecureRandom.GetNextBytes(random, 32));
        }

        public void setI(string I) { this.I = Encoding.UTF8.GetBytes(I); }

        /// <summary>
        /// x = H(s | H(I ":" p)).
        /// </summary>
        public string Calc_x(string s, string p)
        {
            x = Srp6Utilities.CalculateX(digest, N, Hex.Decode(s), I, Encoding.UTF8.GetBytes(p));
            return x.ToString(16);
        }

        public void Set_x(string x) { this.x = new BigInteger(x, 16); }

        /// <summary>
        /// The verifier v = g^x for the server to keep.
        /// </summary>
        public string Calc_v() { return g.ModPow(x, N).ToString(16); }

        public string Calc_A()
        {
            privA = SelectPrivateValue();
            pubA = g.ModPow(privA, N);
            return pubA.ToString(16);
        }

        /// <summary>
        /// The client's evidence M1 = H(A | B | S) from the server's B; s already went into x.
        /// </summary>
        public string Calc_M(string B, string s, IEncoder encoder)
        {
            MemoryStream stream = new MemoryStream();
            if (encoder != null)
                encoder.DecodeString(B, stream);
            CalculateSecret(encoder == null ? new BigInteger(B, 16) : new BigInteger(1, stream.ToArray()));
            return CalculateClientEvidenceMessage().ToString(16);
        }

        /// <summary>
        /// Whether the server's evidence M2 = H(A | M1 | S) agrees.
        /// </summary>
        public bool Verify(string M2) { return VerifyServerEvidenceMessage(new BigInteger(M2, 16)); }
    }
}
