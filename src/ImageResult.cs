/*
 * Serializable reply from ProcessImage that carries the image bytes and an optional message.
 */
using System;

namespace Interfaces
{
    /// <summary>
    /// 辑滚盔 惑痢啊 捞固瘤甫 裙垫 且 锭 堪厚窍绰 努贰胶
    /// </summary>
    [Serializable]
    public class ImageResult
    {
        private byte[] image;
        private string message;

        public byte[] Image { get { return this.image; } }
        public string Message { get { return this.message; } }

        /// <summary>
        /// Message stays null when this constructor is used.
        /// </summary>
        public ImageResult(byte[] img)
        {
            this.image = img;
        }
        public ImageResult(byte[] img, string msg)
        {
            this.image = img;
            this.message = msg;
        }
    }
}
