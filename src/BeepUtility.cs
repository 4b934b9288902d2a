/*
 * Plays the system Hand sound when an error is flagged and the Asterisk sound for any other
 * notice.
 */
using System.Media;

namespace MBRtuMaster
{
    //提示音
    public static class BeepUtility
    {
        public static void Beep(bool isError)
        {
            if (isError)
            {
                SystemSounds.Hand.Play();
            }
            else
            {
                SystemSounds.Asterisk.Play();
            }
        }
    }
}
