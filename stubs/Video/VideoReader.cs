// Чтение заглушек видео из Content/Video/*.xnb: длительность в миллисекундах, ширина, высота кадра.
// Заголовок .xnb называет этот тип: "Microsoft.Xna.Framework.Media.VideoReader, HumansMustAnswer".
using System;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace Microsoft.Xna.Framework.Media
{
    public sealed class VideoReader : ContentTypeReader<Video>
    {
        protected override Video Read(ContentReader input, Video existingInstance)
        {
            var durationMs = input.ReadInt32();
            var width = input.ReadInt32();
            var height = input.ReadInt32();
            var graphics = (IGraphicsDeviceService)input.ContentManager.ServiceProvider.GetService(typeof(IGraphicsDeviceService));
            return new Video(graphics.GraphicsDevice, TimeSpan.FromMilliseconds(durationMs), width, height);
        }
    }
}
