/*
 * Fills a circle with a bitmap: the constructor binds the bitmap to an anti-aliased paint through
 * a clamped BitmapShader, and Draw paints a circle with that paint, so a null bitmap draws
 * nothing.
 */
using System;
using Android.Graphics;
using Android.Graphics.Drawables;

namespace PriteRo
{
    public class CircleDrawable : Drawable
    {
        private Bitmap bmp;
        private Paint paint;

        public CircleDrawable(Bitmap bmp)
        {
            this.bmp = bmp;
            paint = new Paint();
            paint.AntiAlias = true;
            if (bmp != null)
            {
                paint.SetShader(new BitmapShader(bmp, Shader.TileMode.Clamp, Shader.TileMode.Clamp));
            }
        }

        public override void Draw(Canvas canvas)
        {
            if (bmp != null)
            {
                // The circle is centred on the bitmap and its radius is half the shorter side, so
                // a 100×60 bitmap gives radius 30 at (50, 30), cutting off the wider sides.
                canvas.DrawCircle(bmp.Width / 2f, bmp.Height / 2f, Math.Min(bmp.Width, bmp.Height) / 2f, paint);
            }
        }

        public override int IntrinsicWidth
        {
            get { return bmp == null ? -1 : bmp.Width; }
        }

        public override int IntrinsicHeight
        {
            get { return bmp == null ? -1 : bmp.Height; }
        }

        public override int Opacity
        {
            get { return (int)Format.Translucent; }
        }

        public override void SetAlpha(int alpha)
        {
            paint.Alpha = alpha;
        }

        public override void SetColorFilter(ColorFilter colorFilter)
        {
            paint.SetColorFilter(colorFilter);
        }
    }
}
