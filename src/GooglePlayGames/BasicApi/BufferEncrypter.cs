/*
 * Declares a delegate taking an encrypt flag and a byte buffer, returning bytes.
 */
namespace GooglePlayGames.BasicApi
{
    public delegate byte[] BufferEncrypter(bool encrypt, byte[] data);
}
