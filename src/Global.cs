/*
 * Static state the forms share: the entered key and one data engine.
 */
using OpenNETCF.Security.Cryptography;

namespace PocketPasswordWallet
{
    public class Global
    {
        public static string KEY;
        /// <summary>
        /// Set in login's Load handler; null until then.
        /// </summary>
        public static DataEngine Engine;
    }
}
