/*
 * Builds a 10-character random id from a 61-character alphanumeric set using a cryptographic
 * random number generator.
 */
using System;
using System.Text;
using System.IO;
using System.Security.Cryptography;
using System.Windows.Forms;

namespace RecordIt
{
    class Uuid
    {
        public string id = "";

        public Uuid()
        {
            Int16 passwordLength = 10;
            Int16 randomNumberHolder;
            Int16 maximumSize = 61;
            Int16 minimumSize = 0;
            String chars = "0123456789abcdefhijklmnopqrstuvwxyzABCDEFGHIJKLMNOPQRSTUVWXYZ";

            using (RandomNumberGenerator randomNumberGenerator = RandomNumberGenerator.Create())
            {
                byte[] randomBytes = new byte[4];
                for (int i = 0; i < passwordLength; i++)
                {
                    randomNumberGenerator.GetBytes(randomBytes);
                    // Four random bytes read as an unsigned integer, taken modulo 61, give an
                    // index from 0 to 60 into chars. For example, 125 gives index 3, which is the
                    // character '3'.
                    randomNumberHolder = (Int16)(minimumSize + BitConverter.ToUInt32(randomBytes, 0) % (uint)(maximumSize - minimumSize));
                    this.id = this.id + chars.ToCharArray()[randomNumberHolder];
                }
            }
        }
    }
}
