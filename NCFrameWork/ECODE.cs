/*
 * Message codes held as string constants whose values equal their names. They are passed to
 * ErrorMessage, which looks each one up in the message catalog and returns the code itself when
 * the catalog has no entry.
 */
namespace VELMEDOR.NCFrameWork
{
    /// <summary>
    /// メッセージコード(ErrorMessage に渡すコード。値はコード名と同じ)
    /// </summary>
    public static class ECODE
    {
        public const string CM00120 = "CM00120";
        public const string CM00134 = "CM00134";
        public const string CM00135 = "CM00135";
        public const string CM00271 = "CM00271";
        public const string CM00320 = "CM00320";
        public const string CM00613 = "CM00613";
        public const string CM00618 = "CM00618";
        public const string CM00619 = "CM00619";
        public const string CM00620 = "CM00620";
        public const string CM00621 = "CM00621";
        public const string CM99002 = "CM99002";
        public const string CM99991 = "CM99991";
        public const string CM99992 = "CM99992";
        public const string CM99993 = "CM99993";
        public const string CM99994 = "CM99994";
        public const string CM99995 = "CM99995";
    }
}
