namespace Updater.Classes
{
    /// <summary>
    /// An enum that specifies the type of encryption to use.
    /// </summary>
    public enum EncryptionAlgorithm
    {
        /// <summary>
        /// Use no encryption.
        /// </summary>
        None = 0,
        /// <summary>
        /// Encrypt with weak PKZIP encryption.
        /// </summary>
        PkzipWeak
    }
}
