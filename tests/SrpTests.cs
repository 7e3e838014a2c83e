/*
 * Runs the script's SRP client against BouncyCastle's SRP-6a server. The script registers a salt,
 * x and verifier, all exchanged as hex strings, and the test checks the verifier against
 * BouncyCastle's. Each round then lets a fresh server and the script check each other's evidence
 * messages, once with the right password and once with a wrong one.
 */
using System.Collections.Generic;
using System.Text;
using Org.BouncyCastle.Crypto.Agreement.Srp;
using Org.BouncyCastle.Crypto.Digests;
using Org.BouncyCastle.Math;
using Org.BouncyCastle.Security;
using Org.BouncyCastle.Utilities.Encoders;
using Xunit;

/// <summary>
/// The script's Srp:* calls against an SRP-6a server computation (RFC 5054 2048-bit group, SHA-1).
/// </summary>
public class SrpTests
{
    [Fact]
    public void SrpRoundAgreesWithServerAndWrongPasswordFailsVerify()
    {
        TestGame.Start(@"
            function register(I, p)
                Srp:setI(I)
                local s = Srp.GetRandom()
                return {s, Srp:Calc_x(s, p), Srp.Calc_v()}
            end
            function hello_x(x) Srp:Set_x(x) return Srp.Calc_A() end
            function hello_p(s, p) Srp:Calc_x(s, p) return Srp.Calc_A() end
            function proof(B, s) return Srp:Calc_M(B, s) end
            function verify(M2) return Srp:Verify(M2) end");
        // The Lua table comes back keyed by doubles 1.0, 2.0 and 3.0, since Lua numbers are
        // doubles.
        Dictionary<object, object> reg = (Dictionary<object, object>)TestGame.Lua("register", "fff", "123");
        string s = (string)reg[1.0], x = (string)reg[2.0];
        BigInteger v = new BigInteger((string)reg[3.0], 16);

        Srp6VerifierGenerator gen = new Srp6VerifierGenerator();
        gen.Init(Srp6StandardGroups.rfc5054_2048, new Sha1Digest());
        // Equal verifiers show the script derives x from salt, identity and password as RFC 5054
        // does.
        Assert.Equal(gen.GenerateVerifier(Hex.Decode(s), Encoding.UTF8.GetBytes("fff"), Encoding.UTF8.GetBytes("123")), v);

        // A round: the client's A, the server's B, the client's M1 checked by the server, and the
        // server's M2 = H(A | M1 | S) checked by the client.
        System.Func<string, bool[]> round = A =>
        {
            Srp6Server server = new Srp6Server();
            server.Init(Srp6StandardGroups.rfc5054_2048, v, new Sha1Digest(), new SecureRandom());
            BigInteger B = server.GenerateServerCredentials();
            BigInteger S = server.CalculateSecret(new BigInteger(A, 16));
            BigInteger M1 = new BigInteger((string)TestGame.Lua("proof", B.ToString(16), s), 16);
            bool accepted = server.VerifyClientEvidenceMessage(M1);
            // M2 is computed even when M1 was refused, so the client's check is tested in both
            // cases.
            BigInteger M2 = Srp6Utilities.CalculateM2(new Sha1Digest(), Srp6StandardGroups.rfc5054_2048.N, new BigInteger(A, 16), M1, S);
            return new[] { accepted, (bool)TestGame.Lua("verify", M2.ToString(16)) };
        };
        Assert.Equal(new[] { true, true }, round((string)TestGame.Lua("hello_x", x)));
        // Password 124 gives a different x and secret, so the server refuses M1 and the client
        // refuses M2.
        Assert.Equal(new[] { false, false }, round((string)TestGame.Lua("hello_p", s, "124")));
    }
}
