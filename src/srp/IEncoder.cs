/*
 * Codec contract: Encode, Decode and DecodeString write their output to a Stream and return an
 * int.
 */
using System.IO;

namespace srp
{
    public interface IEncoder
    {
        int Encode(byte[] data, int off, int length, Stream outStream);
        int Decode(byte[] data, int off, int length, Stream outStream);
        int DecodeString(string data, Stream outStream);
    }
}
