/*
 * Pairs a key byte array with an IV byte array, stored as given.
 */
namespace SDK
{
    public class KeyIV
    {
        public byte[] Key;
        public byte[] IV;
        public KeyIV(byte[] key, byte[] iv)
        {
            Key = key;
            IV = iv;
        }
    }
}
