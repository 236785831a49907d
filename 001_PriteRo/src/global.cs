/*
 * Process-wide static slots for a post id, post list, bitmap and video URL.
 */
using System.Collections.Generic;
using Android.Graphics;

namespace PriteRo
{
    class @global
    {
        public static string postid;
        public static List<MainActivity.Listpostroot> globallist;
        public static Bitmap globalbitmap;
        public static string globalvideourl;
    }
}
