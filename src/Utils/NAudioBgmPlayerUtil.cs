/*
 * Hides the base Instance with a separate object, so its playback state is its own.
 */
namespace 配音神器.Utils
{
    /// <summary>
    /// 背景音乐播放器（单例），与试听播放器各自独立
    /// </summary>
    public class NAudioBgmPlayerUtil : NAudioPlayerUtil
    {
        public static new NAudioBgmPlayerUtil Instance { get; } = new NAudioBgmPlayerUtil();
    }
}
