/*
 * When a push message arrives, reads an image URL, post id, title and body from its data payload
 * and starts a background download of the image. After the download, the task calls
 * SendNotification on the UI thread with the message data and the bitmap. SendNotification posts a
 * notification that opens singlepost for that post id, creating a notification channel first on
 * Android O and later. The static fields keep the values from the most recent message.
 */
using System;
using System.IO;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.OS;
using Firebase.Messaging;
using Android.Support.V7.Widget;
using Android.Support.V4.App;

using Android.Graphics;
using Android.Media;
using Uri = Android.Net.Uri;


namespace PriteRo
{
    [Service(Name = "pritero.pritero.MyFirebaseMessagingService")]
    [IntentFilter(new[] { "com.google.firebase.MESSAGING_EVENT" })]
    public class MyFirebaseMessagingService : FirebaseMessagingService
    {
        public static string post_id;
        public static string title;
        public static string bodytext;
        const string TAG = "MyFirebaseMsgService";
        public override void OnMessageReceived(RemoteMessage message)
        {

            // Expects the payload to carry the keys image, postid, title and body.
            var imgurl = message.Data["image"];
            post_id = message.Data["postid"];
            title = message.Data["title"];
            bodytext = message.Data["body"];

            // The download runs on an AsyncTask, so this method returns before the notification
            // exists; the task sends it once the image fetch ends.
            new getimg( this, message).Execute(imgurl);
            Android.Util.Log.Debug(TAG, "From: " + message.From);
        }
        public void SendNotification(string messageBody, IDictionary<string, string> data, Bitmap largeimg)
        {
            var intent = new Intent(this, typeof(singlepost));
            // ClearTop removes any activities above an existing singlepost in the task, so tapping
            // returns to a single screen for the post.
            intent.AddFlags(ActivityFlags.ClearTop);
            intent.PutExtra("postid", data["postid"]);
            // The request code is always 0 and UpdateCurrent is set, so a later message reuses
            // this PendingIntent and replaces its postid extra with the newer one.
            var pendingIntent = PendingIntent.GetActivity(this, 0 /* Request code */, intent, PendingIntentFlags.UpdateCurrent);
            // largeimg is null when the download failed; the notification is still built, using it
            // as both the large icon and the expanded picture.
            var notificationBuilder = new NotificationCompat.Builder(this)
                .SetLargeIcon(largeimg)
                .SetSmallIcon(Resource.Drawable.notificationjc)
               
                .SetContentTitle(data["title"])
                .SetContentText(messageBody)
                .SetAutoCancel(true)
                .SetStyle(new NotificationCompat.BigPictureStyle().BigPicture(largeimg))
               .SetContentIntent(pendingIntent);
           
            var notificationManager = (NotificationManager)GetSystemService(Context.NotificationService);
            // Channels exist only from API 26, so older devices post without a channel id.
            if (Build.VERSION.SdkInt >= BuildVersionCodes.O)
            {
                String CHANNEL_ID = "Your_channel_id";
                NotificationChannel channel = new NotificationChannel(CHANNEL_ID,
                                                   "Channel human readable title",
                              NotificationImportance.Default);
                notificationManager.CreateNotificationChannel(channel);
                notificationBuilder.SetChannelId(CHANNEL_ID);
            }

            // The id is always 0, so each new notification replaces the previous one instead of
            // stacking.
            notificationManager.Notify(0, notificationBuilder.Build());
        }

        public class getimg : AsyncTask<string, string, string>
        {
            RemoteMessage message;
            /// <summary>
            /// Written by RunInBackground on the worker thread and read by OnPostExecute on the UI
            /// thread after the work ends.
            /// </summary>
            Bitmap bitmap;
            MyFirebaseMessagingService myFirebaseMessagingService;

            public getimg(MyFirebaseMessagingService myFirebaseMessagingService, RemoteMessage _message)
            {
                this.myFirebaseMessagingService = myFirebaseMessagingService;
                this.message = _message;
            }
            protected override void OnPreExecute()
            {
                base.OnPreExecute();
                
            }
            protected override void OnPostExecute(string result)
            {
                // Runs on the UI thread. It reads body and data from the stored message rather
                // than the static fields, so a newer message cannot change this notification.
                myFirebaseMessagingService.SendNotification(message.Data["body"],message.Data,bitmap);
                base.OnPostExecute(result);
            }
            protected override string RunInBackground(params string[] @params)
            {
                try
                {
                    Java.Net.URL url = new Java.Net.URL(@params[0]);
                    Java.Net.HttpURLConnection connection = (Java.Net.HttpURLConnection)url.OpenConnection();
                    connection.DoInput = true;
                    connection.Connect();
                    using Stream stream = connection.InputStream;
                    bitmap = BitmapFactory.DecodeStream(stream);
                }
                catch (Exception e)
                {

                }
                return null;
            }
        }
    }
}
