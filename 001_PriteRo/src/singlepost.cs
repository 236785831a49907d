/*
 * Shows one post from the shared @global.globallist, picked by @global.postid. The "postid" intent
 * extra sets that id only on a fresh start, so a restored activity reuses the id left in @global.
 * If no post matches, the activity shows an error toast and closes. A fresh start without the
 * extra shows @global.globalbitmap; every other case has Picasso load the image from the post's
 * image name.
 */
using Android.App;
using Android.OS;
using Android.Widget;
using Square.Picasso;

namespace PriteRo
{
    [Activity(Label = "singlepost", Theme = "@style/AppTheme.NoActionBar")]
    public class singlepost : Activity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.activity_post);
            string extra = Intent.GetStringExtra("postid");
            if (savedInstanceState == null && extra != null)
            {
                @global.postid = extra;
            }
            MainActivity.Listpostroot post = @global.globallist == null ? null : @global.globallist.Find(x => x.postid == @global.postid);
            if (post == null)
            {
                Toast.MakeText(this, "Oops,An Error Occured", ToastLength.Short).Show();
                Finish();
                return;
            }
            FindViewById<LinearLayout>(Resource.Id.postroot).SetOnTouchListener(new TouchListner(this));
            FindViewById<TextView>(Resource.Id.posttitle).Text = post.posttitle;
            FindViewById<TextView>(Resource.Id.postcategory).Text = post.postcatname;
            FindViewById<TextView>(Resource.Id.postdata).Text = post.postdata;
            ImageView image = FindViewById<ImageView>(Resource.Id.postimage);
            if (savedInstanceState == null && extra == null)
            {
                image.SetImageBitmap(@global.globalbitmap);
            }
            else
            {
                // The first two characters of imagename are dropped before it is appended to the
                // host, so "ab/x.jpg" becomes host + "/x.jpg"; a name shorter than two characters
                // throws.
                string getimageurl = "https://newsportal.example" + post.imagename.Substring(2, post.imagename.Length - 2);
                Picasso.With(this).Load(getimageurl).Placeholder(Resource.Drawable.bann).Into(image);
            }
        }
    }
}
