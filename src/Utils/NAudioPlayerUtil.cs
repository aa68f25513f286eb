/*
 * Keeps one output device and one stream in protected fields; DisPose stops, disposes and nulls
 * them, so a repeated call does nothing.
 */
using NAudio.Wave;

namespace 配音神器.Utils
{
    /// <summary>
    /// 试听播放器（单例）
    /// </summary>
    public class NAudioPlayerUtil
    {
        public static NAudioPlayerUtil Instance { get; } = new NAudioPlayerUtil();

        protected WaveOutEvent waveOut;
        protected WaveStream audioFile;

        /// <summary>
        /// The constructor is protected, so only this class and its subclasses make instances.
        /// </summary>
        protected NAudioPlayerUtil()
        {
        }

        /// <summary>
        /// 停止播放并释放播放器和音频
        /// </summary>
        public void DisPose()
        {
            waveOut?.Stop();
            waveOut?.Dispose();
            waveOut = null;
            audioFile?.Dispose();
            audioFile = null;
        }
    }
}
