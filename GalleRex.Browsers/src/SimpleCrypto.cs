/*
 * Encrypts or decrypts a whole byte array in one call with a symmetric algorithm, Rijndael unless
 * Provider is replaced, using the Key and InitializationVector properties. Both must hold lengths
 * the provider accepts before Encrypt or Decrypt is called. When no vector has been set, the key
 * bytes serve as the vector.
 */
using System;
using System.Security.Cryptography;
using System.IO;

namespace GalleRex.Browsers
{
    public class SimpleCrypto
    {
        private byte[] _key;
        private byte[] _init;

        public SimpleCrypto() { }

        public SimpleCrypto(byte[] key, byte[] init)
        {
            Key = key;
            InitializationVector = init;
        }

        private SymmetricAlgorithm _cryptoProvider = new RijndaelManaged();

        /// <summary>
        /// Ritorna oppure imposta il provider crittografico
        /// </summary>
        public SymmetricAlgorithm Provider
        {
            get { return _cryptoProvider; }
            set { 
                if(value == null) {
                    throw new ArgumentNullException();
                }
                _cryptoProvider = value; 
            }
        }
        
        /// <summary>
        /// Ritorna oppure imposta la chiave
        /// </summary>
        public byte[] Key
        {
            get { return _key; }
            set { _key = value; }

        }

        /// <summary>
        /// Ritorna oppure imposta l'inizializzazione
        /// </summary>
        public byte[] InitializationVector
        {
            get
            {
                // With Rijndael's default 16-byte block, this fallback only works with a 16-byte
                // key; CreateEncryptor rejects a longer key as a vector.
                if (_init == null) return Key;
                return _init;
            }
            set { _init = value; }
        }


        /// <summary>
        /// Cripta i dati
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public byte[] Encrypt(byte[] value)
        {
            MemoryStream ms = new MemoryStream();
            ICryptoTransform encrypter = Provider.CreateEncryptor(Key, InitializationVector);
            CryptoStream cs = new CryptoStream(ms, encrypter, CryptoStreamMode.Write);
            cs.Write(value, 0, value.Length);
            // FlushFinalBlock writes the padded last block, so the output grows to the next whole
            // block: 20 bytes in gives 32 out, and 16 bytes in also gives 32.
            cs.FlushFinalBlock();
            return ms.ToArray();
        }

        /// <summary>
        /// Decifra i dati
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public byte[] Decrypt(byte[] value)
        {
            MemoryStream ms = new MemoryStream();
            ICryptoTransform decrypter = Provider.CreateDecryptor(Key, InitializationVector);
            CryptoStream cs = new CryptoStream(ms, decrypter, CryptoStreamMode.Write);
            cs.Write(value, 0, value.Length);
            // Here the final flush checks and strips the padding, so a wrong key or damaged input
            // usually throws CryptographicException instead of returning bytes.
            cs.FlushFinalBlock();
            return ms.ToArray();
        }
    }
}
