/*
 * Shows the developer contact screen. It applies one bundled font to four text views and wires
 * three of them to open the website in a browser, start a mail to the contact address through an
 * app chooser, and open the dialer with the phone number. The close icon ends the screen.
 */
using Android.App;
using Android.OS;
using Android.Widget;
using Android.Content;
using Android.Graphics;
using Android.Views;
using Android.Net;
using System;
using Android.Runtime;
using Org.Json;
using Square.Picasso;
using Java.Util;
using Android.Text;
using Android.Text.Method;
using Java.Net;
using System.Dynamic;
using System.Net.Http;
using Java.IO;

namespace PriteRo
{
    [Activity(Label = "actdeveloper")]
	public class actdeveloper : Activity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.developer);
            Typeface font = Typeface.CreateFromAsset(Assets, "fonts/proximareg.ttf");
            var developer = FindViewById<TextView>(Resource.Id.developer);
            developer.Typeface = font;
            var www = FindViewById<TextView>(Resource.Id.www);
            www.Typeface = font;
            var web = FindViewById<TextView>(Resource.Id.web);
            web.Typeface = font;
            web.Click += (s, e) =>
            {
                // ACTION_VIEW on an https URI lets the system pick a browser for the page.
                var uri = Android.Net.Uri.Parse("https://www.developer.example");
                var intent = new Intent(Intent.ActionView, uri);
                StartActivity(intent);

            };
            var email = FindViewById<TextView>(Resource.Id.email);
            email.Typeface = font;
            email.Click += (s, e) =>
            {
                // ACTION_SENDTO with a mailto: URI is handled only by mail apps; the address is
                // URI-encoded before it is appended.
                var email_intent = new Intent(Intent.ActionSendto);
                string uriText = "mailto:" + Android.Net.Uri.Encode("contact@developer.example");
                email_intent.SetData(Android.Net.Uri.Parse(uriText));
                // Wrapping the intent in a chooser shows the app picker every time instead of
                // using a saved default.
                StartActivity(Intent.CreateChooser(email_intent, "Send Mail..."));
            };
            var mobile = FindViewById<TextView>(Resource.Id.mobile);
            mobile.Typeface = font;
            mobile.Click += (s, e) =>
            {
                // ACTION_VIEW on a tel: URI opens the dialer with the number filled in but does
                // not place the call.
                Intent callIntent = new Intent(Intent.ActionView);
                callIntent.SetData(Android.Net.Uri.Parse("tel:5550100000"));
                StartActivity(callIntent);

            };

            var close = FindViewById<ImageView>(Resource.Id.close);
            close.Click += (s, e) =>
            {
                // Finishing returns to whichever activity started this one.
                Finish();

            };
        }
    }
}
