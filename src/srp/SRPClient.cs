using System;

namespace srp
{
    /// <summary>
    /// The SRP-6a client behind the script's Srp.* calls.
    /// </summary>
    public class SRPClient
    {
        public string GetRandom() { throw new NotImplementedException(); }
        public void setI(string I) { throw new NotImplementedException(); }
        public string Calc_x(string s, string p) { throw new NotImplementedException(); }
        public void Set_x(string x) { throw new NotImplementedException(); }
        public string Calc_v() { throw new NotImplementedException(); }
        public string Calc_A() { throw new NotImplementedException(); }
        public string Calc_M(string B, string s, IEncoder encoder) { throw new NotImplementedException(); }
        public bool Verify(string M2) { throw new NotImplementedException(); }
    }
}
