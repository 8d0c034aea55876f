using System;

namespace Interfaces
{
    public interface IClient
    {
        /// <summary>
        /// 的记八己
        /// </summary>
        void SendFeedback(string message, string user);
        /// <summary>
        /// 充 捞固瘤 八荤
        /// </summary>
        /// <param name="color">溅 谅溅惑 祈惑 沥焊</param>
        CheckResult CheckImage(ClientUser user, System.Drawing.Color color);
        /// <summary>
        /// Overload that also passes a ColorParam for the check.
        /// </summary>
        CheckResult CheckImage(ClientUser user, System.Drawing.Color color, ColorParam pa);
        /// <summary>
        /// 充 捞固瘤 焊沥
        /// </summary>
        /// <param name="user">努扼捞攫飘 沥焊</param>
        /// <param name="img">加己 沥焊</param>
        /// <param name="i">溅 谅溅惑 搬苞蔼</param>
        ImageResult ProcessImage(ClientUser user, byte[] img, ProcessCondition i, System.Drawing.Rectangle face);
        /// <summary>
        /// Face is a rectangle within the image bytes; the overload with ColorParam adds colour
        /// settings.
        /// </summary>
        ImageResult ProcessImage(ClientUser user, byte[] img, ProcessCondition i, System.Drawing.Rectangle face, ColorParam pm);
        /// <summary>
        /// 促弗 荤侩磊客 葛浆 茫扁 
        /// </summary>
        void SendChatMessage(string user, string str);

        /// <summary>
        /// Tells the caller whether a version newer than ver is available.
        /// </summary>
        bool NewVersionAvailable(Version ver);

        /// <summary>
        /// Returns the file list together with the host, port and credentials for fetching them.
        /// </summary>
        GetFileInfo DownloadFile();
    }
}
