/*
 * Turns a touch on a view into a horizontal swipe. The Down event records where the touch started
 * and the Up event measures the horizontal travel. A move to the right of more than MIN_DISTANCE
 * pixels advances the shared post id and recreates the activity.
 */
using System;
using Android.Content;
using Android.Runtime;
using Android.Views;


namespace PriteRo
{
    class TouchListner : Java.Lang.Object, View.IOnTouchListener
    {
        /// <summary>
        /// The horizontal travel in pixels must be strictly greater than this, so a move of exactly
        /// 100 is not a swipe.
        /// </summary>
        private static readonly int MIN_DISTANCE = 100;
        private float downX, downY, upX, upY;
        private Android.App.Activity activity;

        public TouchListner(Android.App.Activity mainActivity)
        {
            this.activity = mainActivity;
        }

        public  void onRightToLeftSwipe()
        {
            Android.Widget.Toast.MakeText(activity, "RightToLeftSwipe", Android.Widget.ToastLength.Short).Show();
        }

        public  void onLeftToRightSwipe()
        {
            
                    // Adds one to the numeric post id in @global, then recreates the activity so
                    // it rebuilds around the new id.
                    @global.postid = (Convert.ToInt64(@global.postid) + 1).ToString();
                    activity.Recreate();
        }
        bool View.IOnTouchListener.OnTouch(View v, MotionEvent e)
        {
            switch (e.Action)
            {
                case MotionEventActions.Down:
                    {
                        downX = e.GetX();
                        downY = e.GetY();
                        return true;
                    }

                
                case MotionEventActions.Up:
                    {
                        upX = e.GetX();
                        upY = e.GetY();

                        // A positive value means the finger moved left. Example: down at 50 and up
                        // at 200 gives -150, whose size is above 100, so it counts as a
                        // left-to-right swipe.
                        float deltaX = downX - upX;

                        float deltaY = downY - upY;

                        // swipe horizontal?
                        if (Math.Abs(deltaX) > MIN_DISTANCE)
                        {
                            // left or right
                            if (deltaX < 0)
                            { this.onLeftToRightSwipe(); return true; }
                            if (deltaX > 0)
                            { this.onRightToLeftSwipe(); return true; }
                        }

                        return true;
                    }
            }
            return false;
        }
    }
}
