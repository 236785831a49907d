/*
 * Plays a bundled intro video full-screen while a background task downloads the category list that
 * MainActivity's drawer menu uses, then opens MainActivity. The activity and its nested fetchdata
 * task share state through static fields: play stores the views and player, RunInBackground fills
 * heading2, and OnPostExecute reads them on the UI thread. The order is OnCreate, then play, which
 * starts the video and, only if a network is present, runs fetchdata. When fetchdata succeeds,
 * MainActivity opens when the video finishes, or at once if it has already stopped.
 */
using Android.App;
using Android.OS;
using Android.Support.V7.App;
using Android.Content;
using Android.Content.PM;
using Android.Media;
using Android.Widget;
using Android.Views;
using Android.Net;
using Android.Graphics;
using Java.Net;
using Java.IO;
using Org.Json;
using System;
using System.IO;
using Android;
using Android.Support.V4.App;
using Android.Support.V4.Content;
using System.Collections.Generic;
using static Android.Support.V4.App.ActivityCompat;
using Android.Content.Res;
using Firebase.Messaging;
using Android.Support.Design.Widget;
using Java.Lang;

namespace PriteRo
{
    /// <summary>
    /// MainLauncher makes this activity the app's entry point.
    /// </summary>
    [Activity(Label = "PRITERO", Theme = "@style/AppTheme.NoActionBar", MainLauncher = true , Name = "pritero.pritero.splash" )]
    public class splash : Activity, MediaPlayer.IOnPreparedListener, ISurfaceHolderCallback
    {
        /// <summary>
        /// Sent with the permission request so the result can be matched to it.
        /// </summary>
        private readonly int PERMISSION_REQUEST_CODE = 1240;
        private string[] appPermissions = {
            Manifest.Permission.ReadExternalStorage,
            Manifest.Permission.WriteExternalStorage
        };

        /// <summary>
        /// These are static because the static nested fetchdata class has no reference to this
        /// instance and reaches the views and player through them.
        /// </summary>
        public static VideoView videoView;
        public static MediaPlayer mediaPlayer;
        public static LinearLayout erroroc;
        public static ProgressBar pbar;
        public static LinearLayout rroot;

        /// <summary>
        /// Category entries for the first drawer group; the background task adds to it and
        /// OnPostExecute hands the same list object to MainActivity.
        /// </summary>
        public static List<MainActivity.childemodel> heading2 = new List<MainActivity.childemodel> { };
        public static bool go_on = false;
        public static bool vcomp = false;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.fragment_webview_main);
            // The list is static and outlives the activity, so a second launch would otherwise
            // append a duplicate set of categories.
            heading2.Clear();
            FirebaseMessaging.Instance.SubscribeToTopic("abc");

            Window.AddFlags(WindowManagerFlags.Fullscreen);

            // videoView must be assigned before play, which reads its Holder.
            videoView = FindViewById<VideoView>(Resource.Id.videoView);
            play("video_M/finalvideo.mp4");

            checkAndRequestPermissions();
        }

        /// <summary>
        /// Collects only the permissions not yet granted and asks for them in one request; returns
        /// true only when nothing needs to be asked.
        /// </summary>
        private bool checkAndRequestPermissions()
        {
            List<string> permissionNeeded = new List<string>();

            foreach (var permissione in appPermissions)
            {
                if (ContextCompat.CheckSelfPermission(this, permissione) != Permission.Granted)
                {
                    permissionNeeded.Add(permissione);
                };
            };
            if (permissionNeeded.Count > 0)
            {
                ActivityCompat.RequestPermissions(this, permissionNeeded.ToArray(), PERMISSION_REQUEST_CODE);
                return false;
            }
            else
            {
                return true;
            };
        }

        private bool isNetworkConnected()
        {
            var cm = (ConnectivityManager)GetSystemService(ConnectivityService);

            // A null ActiveNetworkInfo means no network is active, so the result is false.
            return (cm.ActiveNetworkInfo != null);
        }

        private void play(string fullPath)
        {
            // Stored statically for OnPostExecute, which toggles these views after the download.
            erroroc = FindViewById<LinearLayout>(Resource.Id.layerror);
            pbar = FindViewById<ProgressBar>(Resource.Id.progressBar);
            rroot = FindViewById<LinearLayout>(Resource.Id.root2);

            ISurfaceHolder holderr = videoView.Holder;
            holderr.SetType(SurfaceType.PushBuffers);
            // This activity receives the surface callbacks; SurfaceCreated attaches the player to
            // the surface once it exists.
            holderr.AddCallback(this);

            // Assigned here in the same UI-thread call, before any surface callback can be
            // delivered.
            mediaPlayer = new MediaPlayer();

            AssetFileDescriptor afd = Assets.OpenFd(fullPath);
            if (afd != null)
            {
                mediaPlayer.SetDataSource(afd.FileDescriptor, afd.StartOffset, afd.Length);
                afd.Close();
                // Prepare blocks until the asset is ready, so Start can follow directly without
                // waiting for OnPrepared.
                mediaPlayer.Prepare();
                mediaPlayer.Start();
              
            }

            // Without a network the download never starts, so nothing here leads on to
            // MainActivity; only the Snackbar remains.
            if (this.isNetworkConnected() == true)
            {
                new fetchdata(this).Execute();

            }
            else
            {

                // The Snackbar stays until acted on; its action opens the Wi-Fi settings screen
                // and closes the splash.
                Snackbar sn = Snackbar.Make(rroot, "Check Internet Connection", Snackbar.LengthIndefinite).SetAction
                    ("SETTINGS",
                    (v)=> {
                        StartActivity(new Intent("android.settings.WIFI_SETTINGS"));
                       

                        Finish();
                    }
                    );

                sn.Show();
            }




        }

        /// <summary>
        /// Background download of the category list; act is used to decode resources and to finish
        /// and start activities.
        /// </summary>
        public class fetchdata : AsyncTask<string, string, string>
        {
            Activity act;
            public ProgressDialog pDialog;

            /// <summary>
            /// Set to 1 by any exception in RunInBackground; OnPostExecute uses it to choose
            /// between the error view and moving on.
            /// </summary>
            int eror01 = 0;
            public fetchdata(Activity activity)
            {
                act = activity;
            }



            protected override void OnPreExecute()
            {


                base.OnPreExecute();

            }





            protected override void OnPostExecute(string result)
            {
                // On failure the error layout replaces the spinner and video, and the app stays on
                // this screen.
                if (eror01 == 1)
                {

                    erroroc.Visibility = ViewStates.Visible;
                    pbar.Visibility = ViewStates.Gone;
                    videoView.Visibility = ViewStates.Gone;


                }
                
                else
                {
                    // Builds three fixed headers; only the first gets children, the downloaded
                    // categories, and the other two map to empty lists.
                    MainActivity.listDataHeader = new List<MainActivity.ExpandedMenuModel>();
                    MainActivity.listDataChild = new Dictionary<MainActivity.ExpandedMenuModel, List<MainActivity.childemodel>>();




                    MainActivity.listDataHeader.Clear();
                    MainActivity.listDataChild.Clear();


                    MainActivity.ExpandedMenuModel item1 = new MainActivity.ExpandedMenuModel();
                    item1.Name = "कैटेगरिज़";

                    MainActivity.listDataHeader.Add(item1);


                    MainActivity.ExpandedMenuModel item21 = new MainActivity.ExpandedMenuModel();
                    item21.Name = "हमारे बारे में";

                    MainActivity.listDataHeader.Add(item21);


                    MainActivity.ExpandedMenuModel item3 = new MainActivity.ExpandedMenuModel();
                    item3.Name = "डेवलपर";

                    MainActivity.listDataHeader.Add(item3);




                    MainActivity.listDataChild.Add(MainActivity.listDataHeader[0], heading2);
                    MainActivity.listDataChild.Add(MainActivity.listDataHeader[1], new List<MainActivity.childemodel>());

                    MainActivity.listDataChild.Add(MainActivity.listDataHeader[2], new List<MainActivity.childemodel>());

                    // The adapter is built here, on the UI thread, from the static data just
                    // assembled.
                    MainActivity.menuAdapter = new MainActivity.ExpandableListAdapter(act, MainActivity.listDataHeader, MainActivity.listDataChild, MainActivity.expandableList);



                    // If the video is still playing, MainActivity opens when it ends.
                    mediaPlayer.Completion += delegate
            {
                act.Finish();
                act.StartActivity(typeof(MainActivity));


            };
                    // If the video has already stopped, waiting for Completion would leave the app
                    // here, so MainActivity opens now.
                    if (!mediaPlayer.IsPlaying)
                    {
                        act.Finish();
                        act.StartActivity(typeof(MainActivity));
                    }



                   
                }

                base.OnPostExecute(result);
            }




            /// <summary>
            /// Runs off the UI thread and always returns null; results go into splash.heading2 and
            /// failure into eror01.
            /// </summary>
            protected override string RunInBackground(params string[] @params)
            {

                    try
                    {
                        // A fixed first entry with a local drawable, added before the download, so
                        // it stays even if the request fails.
                        MainActivity.childemodel cm5 = new MainActivity.childemodel();

                        cm5.Name = "टॉप ख़बरे";
                        cm5.Image = BitmapFactory.DecodeResource(act.Resources, Resource.Drawable.settingstop);
                        splash.heading2.Add(cm5);





                        URL url2 = new URL("https://newsportal.example/ListAllCategory.asmx/ListCat");

                        HttpURLConnection conn2 = (HttpURLConnection)url2.OpenConnection();
                        using Stream iss2 = conn2.InputStream;

                        BufferedReader br2 = new BufferedReader(new InputStreamReader(iss2, "utf-8"));
                        string line2 = "";
                        string jsontext02 = "";

                        // ReadLine returns null at end of stream; appending null adds nothing in
                        // C#, and lines are joined with no separator, for example "[{" and "}]"
                        // become "[{}]".
                        while (line2 != null)
                        {
                            line2 = br2.ReadLine();
                            jsontext02 = jsontext02 + line2;
                        }

                        // The response must be a JSON array of objects that each have posttitle
                        // and catid, or the exception path sets eror01.
                        JSONArray ja2 = new JSONArray(jsontext02);



                        for (int i = 0; i < ja2.Length(); i++)
                        {
                            JSONObject jo2 = (JSONObject)ja2.Get(i);



                            MainActivity.childemodel cm = new MainActivity.childemodel();
                            cm.Name = jo2.GetString("posttitle");

                            string catid = jo2.GetString("catid");

                            // The icon address is built from catid alone, so catid 7 gives a path
                            // ending in 7.png.
                            string url_i = "https://newsportal.example/blogimages/catimages/icon/" + catid + ".png";


                            // Each icon is fetched in turn; a failed fetch gives a null Image but
                            // the entry is still added.
                            cm.Image = LoadImageFromWebOperations(url_i);
                            splash.heading2.Add(cm);







                        }
                    }
                    catch (System.Exception)
                    {
                        // Entries added before the failure stay in heading2.
                        eror01 = 1;


                    }



                return null;
            }

            /// <summary>
            /// Returns the decoded bitmap, or null if the connection or read throws, or if the data
            /// cannot be decoded.
            /// </summary>
            public static Bitmap LoadImageFromWebOperations(string url)
            {
                try
                {
                    HttpURLConnection conn2 = (HttpURLConnection)new URL(url).OpenConnection();
                    using Stream iss2 = conn2.InputStream;


                    return BitmapFactory.DecodeStream(iss2);
                }
                catch (System.Exception e)
                {
                    return null;
                }
            }


        }



        /// <summary>
        /// Gives the player the surface once it exists; until then the video has nowhere to render.
        /// </summary>
        public void SurfaceCreated(ISurfaceHolder holder)
        {
            mediaPlayer.SetDisplay(holder);
        }

        public void SurfaceDestroyed(ISurfaceHolder holder)
        {
        }

        public void SurfaceChanged(ISurfaceHolder holder, Android.Graphics.Format format, int w, int h)
        {
        }



        /// <summary>
        /// Playback is started directly in play after the blocking Prepare, so nothing is done
        /// here.
        /// </summary>
        public void OnPrepared(MediaPlayer player)
        {


        }
    }
}
