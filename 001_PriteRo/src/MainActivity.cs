/*
 * Builds the main screen: a ViewPager with one fragment page per category in splash.heading2, a
 * TabLayout bound to it, and a side drawer that holds an ExpandableListView menu. Posts are loaded
 * by fetchdata, an AsyncTask that downloads a category's JSON list and every thumbnail on a worker
 * thread, then fills a list it shares with an itemadapter and tells that adapter to redraw. The
 * nested adapters, listeners and tasks reach the drawer, pager, progress bar and list view through
 * static fields that OnCreate assigns, so they work only after OnCreate has run. Clicks in the
 * drawer either switch the pager page or start the team and developer activities.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Support.Design.Widget;
using Android.Support.V4.View;
using Android.Support.V4.Widget;
using Android.Support.V7.App;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using Android.Graphics;
using Android.Runtime;
using Square.Picasso;
using System;
using System.Collections.Generic;
using System.Collections;
using Android.Webkit;
using Android.Text;
using Java.Net;
using Java.IO;
using Java.Lang;
using Org.Json;
using Xamarin.YouTubePlayer;
using Android.Support.V4.App;

namespace PriteRo
{
	[Activity(Label = "@string/app_name", Theme = "@style/AppTheme.NoActionBar")]
	public class MainActivity : AppCompatActivity, NavigationView.IOnNavigationItemSelectedListener
	{
		/// <summary>
		/// fetchdata sets this back to false when a fetch finishes.
		/// </summary>
		public static bool flag_loading = false;

		public static List<Listpostroot> LISTMAIN = new List<Listpostroot>();

		public class sub_cat
		{
			public string catid;
			public string catname;
		}
		/// <summary>
		/// One post as read from the service. Each string is copied from the JSON key of the same
		/// name, and hours is parsed as a number only when the row is drawn. imgft holds the
		/// thumbnail bitmap downloaded during parsing, or null if that download failed.
		/// </summary>
		public class Listpostroot
		{
			public string postid { get; set; }
			public string posttitle { get; set; }
			public string postcatname { get; set; }
			public string posttime { get; set; }
			public string posturl { get; set; }

			public string postdata { get; set; }
			public string imagename { get; set; }
			public string videourl { get; set; }

			public string postShortDesc { get; set; }
			public string username { get; set; }
			public string userimg { get; set; }
			public string hours { get; set; }

			public Android.Graphics.Bitmap imgft { get; set; }
		}

		/// <summary>
		/// Mirrors one element of the top-level JSON array: a post count plus its posts.
		/// </summary>
		public class RootObject
		{
			public string postcount { get; set; }
			public IList<Listpostroot> listpostroot { get; set; }
		}

		/// <summary>
		/// Page titles are the Name of each splash.heading2 entry, copied once in the constructor,
		/// so later changes to heading2 do not reach this adapter.
		/// </summary>
		public class SamplePagerAdapter : PagerAdapter
		{
			private Activity _act;
			private List<string> items = new List<string>();

			public SamplePagerAdapter(Activity act)
			{
				_act = act;
				foreach (var x in splash.heading2)
				{
					items.Add(x.Name);
				}
			}

			public override int Count
			{
				get
				{
					return items.Count;
				}
			}

			/// <summary>
			/// InstantiateItem returns the inflated view itself as the page key, so comparing by
			/// identity is enough.
			/// </summary>
			public override bool IsViewFromObject(View view, Java.Lang.Object obj)
			{
				return view == obj;
			}

			/// <summary>
			/// Every page creation makes a new empty list and adapter, attaches the adapter to the
			/// shared LV while the list is still empty, and starts a fetch. Rows appear only after
			/// that fetch's OnPostExecute notifies the adapter.
			/// </summary>
			public override Java.Lang.Object InstantiateItem(ViewGroup container, int position)
			{
				var view = LayoutInflater.From(container.Context)
					 .Inflate(Resource.Layout.pager_item, container, false);
				container.AddView(view);
				List<MainActivity.Listpostroot> my_list = new List<Listpostroot>();
				my_list.Clear();

				itemadapter my_adap = new itemadapter(_act, my_list);
				LV.Adapter = my_adap;

				string posthead = GetHeaderTitle(position);
				fetchdata _Task = new fetchdata(_act, posthead, my_list, my_adap);
				// "1111111" becomes @params[0]; only the featured-posts URL uses it as the page
				// id.
				_Task.Execute(new string[] { "1111111"});
				return view;
			}


			public string GetHeaderTitle(int position)
			{
				return items[position];
			}

			public override Java.Lang.ICharSequence GetPageTitleFormatted(int position)
			{
				return new Java.Lang.String(items[position]);
			}


			public override void DestroyItem(ViewGroup container, int position, Java.Lang.Object obj)
			{
				container.RemoveView((View)obj);
			}

		}
		/// <summary>
		/// AsyncTask: OnPreExecute and OnPostExecute run on the UI thread, and RunInBackground runs
		/// on a worker thread. The worker collects the rows in new_list; OnPostExecute adds them to
		/// the list passed in and then tells its adapter.
		/// </summary>
		public class fetchdata : AsyncTask<string, string, string>
		{
			private Activity act;
			public ProgressDialog pDialog;
			private List<Listpostroot> my_list;
			private List<Listpostroot> new_list = new List<Listpostroot>();
			private itemadapter my_adap;
			private string post_head;

			public fetchdata(Activity activity, string posthead, List<Listpostroot> mylist, itemadapter myadap)
			{
				my_adap = myadap;
				my_list = mylist;
				post_head = posthead;
				act = activity;
			}

			protected override void OnPreExecute()
			{
				// NotTouchable blocks touches on the whole window for the length of the fetch;
				// OnPostExecute clears it again.
				act.Window.SetFlags(WindowManagerFlags.NotTouchable, WindowManagerFlags.NotTouchable);
				progressBar.Visibility = ViewStates.Visible;
				base.OnPreExecute();
			}
			protected override void OnPostExecute(string result)
			{
				act.Window.ClearFlags(WindowManagerFlags.NotTouchable);

				// The rows the worker parsed join my_list here, on the UI thread, and the list view
				// is told at once.
				my_list.AddRange(new_list);
				my_adap.NotifyDataSetChanged();
				flag_loading = false;
				progressBar.Visibility = ViewStates.Gone;

				base.OnPostExecute(result);
			}
			/// <summary>
			/// Opens the connection and decodes the stream in one pass. Any exception, such as a
			/// network or decoding failure, returns null, and GetView then shows no image.
			/// </summary>
			public static Android.Graphics.Bitmap LoadImageFromWebOperations(string url)
			{
				try
				{
					Java.Net.HttpURLConnection connection = (Java.Net.HttpURLConnection)new URL(url).OpenConnection();
					using System.IO.Stream input = connection.InputStream;
					return Android.Graphics.BitmapFactory.DecodeStream(input);
				}
				catch (System.Exception)
				{
					return null;
				}
			}


			protected override string RunInBackground(params string[] @params)
			{
				try
				{
					Java.Net.URL url;
					// An exact match on this one category title selects the featured endpoint,
					// which is paged by @params[0]. Every other title goes to the by-category
					// endpoint with a fixed page id of 1111 and the title appended as catname.
					if (post_head == "टॉप ख़बरे")
					{
						url = new Java.Net.URL("https://newsportal.example/ListFeaturedPost.asmx/ListFeatured?pageid=" + @params[0] + "&noofpost=10");

					}
					else
					{
						url = new Java.Net.URL("https://newsportal.example/listpostbyid.asmx/ListTutorial?pageid=1111&noofpost=10&catname=" + post_head);
					}
					HttpURLConnection conn = (HttpURLConnection)url.OpenConnection();
					using System.IO.Stream res = conn.InputStream;


					InputStreamReader ins = new InputStreamReader(res, "UTF-8");
					BufferedReader bufr = new BufferedReader(ins);
					string line = "";
					string str = "";
					// Lines are joined without separators. JSON does not need line breaks between
					// tokens, so dropping them does not change how it parses.
					while ((line = bufr.ReadLine()) != null)
					{
						str += line;
					}

					string postcount = "";
					// The response must be an array of objects, each with postcount and a
					// listpostroot array. GetString and GetJSONArray throw JSONException when a
					// key is missing.
					JSONArray ja = new JSONArray(str);
					for (int i = 0; i < ja.Length(); i++)
					{
						JSONObject jObject = (JSONObject)ja.Get(i);

						// If there are several top-level elements, postcount ends up holding the
						// last element's value.
						postcount = jObject.GetString("postcount");
						JSONArray jArray = jObject.GetJSONArray("listpostroot");

						for (int j = 0; j < jArray.Length(); j++)
						{
							JSONObject explrObject = jArray.GetJSONObject(j);
							Listpostroot post = new Listpostroot();
							post.imagename = explrObject.GetString("imagename");
							post.posttitle = explrObject.GetString("posttitle");
							post.postdata = explrObject.GetString("postdata");
							post.videourl = explrObject.GetString("videourl");
							post.postid = explrObject.GetString("postid");
							post.postcatname = explrObject.GetString("postcatname");
							post.posttime = explrObject.GetString("posttime");
							post.posturl = explrObject.GetString("posturl");
							post.postShortDesc = explrObject.GetString("postShortDesc");
							post.hours = explrObject.GetString("hours");
							// The first two characters of imagename are dropped and the rest is
							// appended to the host, so imagename needs at least two characters.
							// For example, a 10-character name contributes its last 8 characters.
							string imag1 = "https://newsportal.example" + post.imagename.Substring(2, post.imagename.Length - 2);
							// Thumbnails are downloaded one after another inside the loop, so ten
							// posts mean ten sequential image requests before any row appears.
							post.imgft = LoadImageFromWebOperations(imag1);
							// When the loop ends, postidnext holds the id of the last post parsed.
							postidnext = post.postid;
							new_list.Add(post);
						}
					}

					RootObject root = new RootObject();
					root.postcount = postcount;
					rowcountotal = Convert.ToInt32(postcount);
					root.listpostroot = my_list;
				}
				catch (System.Exception)
				{
					// Any failure, such as a network or JSON error, ends the fetch with a short toast
					// on the UI thread; posts parsed before it are still added.
					act.RunOnUiThread(() => Android.Widget.Toast.MakeText(act, "Oops,An Error Occured", ToastLength.Short).Show());

				}
				// The result is always null, and OnPostExecute does not read it.
				return null;
			}
		}
		/// <summary>
		/// Each itemadapter reads the list it was constructed with.
		/// </summary>
		public class itemadapter : BaseAdapter<Listpostroot>
		{

			public List<Listpostroot> items;
			Activity scontext;
			public itemadapter(Activity context, List<Listpostroot> itema)
			{
				scontext = context;
				items = itema;
			}


			public override Listpostroot this[int position]
			{
				get { return items[position]; }
			}
			public override Java.Lang.Object GetItem(int position)
			{
				// Returns the position boxed as a Java object, not the post; use the indexer to
				// get the post.
				return position;
			}
			public override long GetItemId(int position)
			{
				return position;
			}

			public override View GetView(int position, View convertView, ViewGroup parent)
			{
				Listpostroot item = items[position];
				DataViewHolder holder = null;
				Android.Graphics.Typeface font = Android.Graphics.Typeface.CreateFromAsset(scontext.Assets, "fonts/mangalb.ttf");
				Android.Graphics.Typeface fontd = Android.Graphics.Typeface.CreateFromAsset(scontext.Assets, "fonts/nakula.ttf");
				// A row view is inflated and searched only once; its holder rides in Tag so that
				// recycled rows skip FindViewById.
				if (convertView == null)
				{
					holder = new DataViewHolder();

					convertView = scontext.LayoutInflater.Inflate(Resource.Layout.home2item, parent, false);
					holder.nametext = convertView.FindViewById<TextView>(Resource.Id.txthead);
					holder.details = convertView.FindViewById<TextView>(Resource.Id.txtdetail);
					holder.time = convertView.FindViewById<TextView>(Resource.Id.txttime);
					holder.cate = convertView.FindViewById<TextView>(Resource.Id.category);
					holder.img = convertView.FindViewById<ImageView>(Resource.Id.desImage);
					holder.catimage = convertView.FindViewById<ImageView>(Resource.Id.catimage);
					convertView.Tag = holder;
				}
				else
				{
					holder = convertView.Tag as DataViewHolder;
				}


				// Times from 24 to 48 hours (both ends excluded) become days, rounded to the
				// nearest whole day: 30 h gives 1.25, which prints 1, and 40 h gives 1.67, which
				// prints 2. Under 24 hours prints rounded hours, for example 5.6 gives 6. Exactly
				// 24 hours, or 48 and above, falls back to the raw posttime string.
				if (Convert.ToDouble(item.hours) > 24 && Convert.ToDouble(item.hours) < 48)
				{
					holder.time.Text = Convert.ToInt64(Convert.ToDouble(item.hours) / 24).ToString() + " दिन पहले";

				}
				else
				if (Convert.ToDouble(item.hours) < 24)
				{
					holder.time.Text = Convert.ToInt64(Convert.ToDouble(item.hours)).ToString() + " घंटे पहले";
				}
				else
				{
					holder.time.Text = item.posttime;
				}
				// The category icon is the first heading2 entry whose Name equals postcatname; if
				// no entry matches, the default post drawable is used.
				childemodel rd = splash.heading2.Find(x => x.Name == item.postcatname);
				holder.nametext.Text = item.posttitle;
				holder.details.Text = item.postShortDesc;
				holder.cate.Text = item.postcatname;
				if (rd != null)
				{
					holder.catimage.SetImageBitmap(rd.Image);
				}
				else
				{
					holder.catimage.SetImageResource(Resource.Drawable.post_default);
				}
				// A null imgft, from a failed download, clears the image view.
				holder.img.SetImageBitmap(item.imgft);
				return convertView;
			}


			public override int Count
			{
				get { return items.Count; }
			}

			/// <summary>
			/// Derives from Java.Lang.Object so that it can be stored in View.Tag.
			/// </summary>
			public class DataViewHolder : Java.Lang.Object
			{
				public ImageView img { get; set; }
				public ImageView catimage { get; set; }
				public LinearLayout animlayout { get; set; }
				public TextView nametext { get; set; }
				public TextView details { get; set; }
				public LinearLayout header { get; set; }
				public TextView videoid { get; set; }
				public TextView cate { get; set; }
				public TextView time { get; set; }

			}

		}
		public class ExpandedMenuModel
		{
			public string Name { get; set; }
			public int Image { get; set; }
		}

		public class childemodel
		{
			public string Name { get; set; }
			public Bitmap Image { get; set; }
		}

		/// <summary>
		/// Group rows come from _listDataHeader. Children are looked up in _listDataChild using the
		/// header object itself as the key. ExpandedMenuModel does not override equality, so the
		/// lookup compares references, and the dictionary keys must be the same instances that
		/// appear in the header list.
		/// </summary>
		public class ExpandableListAdapter : BaseExpandableListAdapter
		{
			private Activity _context;
			private List<ExpandedMenuModel> _listDataHeader; // header titles
																											 // child data in format of header title, child title
			private Dictionary<ExpandedMenuModel, List<childemodel>> _listDataChild;
			private ExpandableListView expandList;


			/// <summary>
			/// Lets GetGroup hand a managed header across as the Java.Lang.Object the base class
			/// requires.
			/// </summary>
			public class JavaObjectWrapper<T> : Java.Lang.Object
			{
				public T Obj { get; set; }
			}

			public ExpandableListAdapter(Activity context, List<ExpandedMenuModel> listDataHeader, Dictionary<ExpandedMenuModel, List<childemodel>> listChildData, ExpandableListView mView)
			{
				_context = context;
				_listDataHeader = listDataHeader;
				_listDataChild = listChildData;
				expandList = mView;
			}
			private class ViewHolderItem : Java.Lang.Object
			{
				public ImageView arrow_iv { get; set; }
				public ImageView headerIcon { get; set; }
				public LinearLayout animlayout { get; set; }
				public TextView nametext { get; set; }
				public TextView details { get; set; }
				public LinearLayout header { get; set; }
				public TextView videoid { get; set; }

				public TextView lblListHeader { get; set; }
				public TextView htmltext { get; set; }
				public TextView textsalerate { get; set; }

				Dictionary<int, View> storedViews = new Dictionary<int, View>();

				/// <summary>
				/// Views are keyed by their id. Dictionary.Add throws on a repeated id, and getView
				/// throws KeyNotFoundException for an id that was never added.
				/// </summary>
				public ViewHolderItem addView(View view)
				{
					int id = view.Id;
					storedViews.Add(id, view);
					return this;
				}
				public View getView(int id)
				{
					return storedViews[id];
				}
			}

			public override int GroupCount
			{
				get
				{
					return _listDataHeader.Count;
				}
			}

			public override bool HasStableIds
			{
				get { return false; }
			}

			public override Java.Lang.Object GetChild(int groupPosition, int childPosition)
			{
				return null;
			}
			public override long GetChildId(int groupPosition, int childPosition)
			{
				return childPosition;
			}
			public override int GetChildrenCount(int groupPosition)
			{
				// Throws KeyNotFoundException if the header has no entry in the child dictionary.
				return _listDataChild[_listDataHeader[groupPosition]].Count;
			}

			public override View GetChildView(int groupPosition, int childPosition, bool isLastChild, View convertView, ViewGroup parent)
			{
				string childText = _listDataChild[_listDataHeader[groupPosition]][childPosition].Name;
				Bitmap img = _listDataChild[_listDataHeader[groupPosition]][childPosition].Image;

				if (convertView == null)
				{
					convertView = _context.LayoutInflater.Inflate(Resource.Layout.child_item, null);
				}
				TextView txtListChild = (TextView)convertView.FindViewById(Resource.Id.lblListItem);
				ImageView childimage = convertView.FindViewById<ImageView>(Resource.Id.desImage);
				Typeface font = Typeface.CreateFromAsset(_context.Assets, "fonts/Karma-Regular.ttf");
				childimage.SetImageBitmap(img);
				txtListChild.Text = childText;
				// Tapping a child closes the drawer if it is open, then moves the pager to the
				// page whose index equals the child's position.
				convertView.Click += (s, e) =>
				{
					if (drawer.IsDrawerOpen(GravityCompat.Start))
					{
						drawer.CloseDrawer(GravityCompat.Start);
					}
					viewPager.CurrentItem = childPosition;
				};
				return convertView;
			}

			public override Java.Lang.Object GetGroup(int groupPosition)
			{
				return new JavaObjectWrapper<ExpandedMenuModel> { Obj = _listDataHeader[groupPosition] };
			}

			public override long GetGroupId(int groupPosition)
			{
				return groupPosition;
			}

			/// <summary>
			/// Group rows reuse a ViewHolderItem kept in Tag, the same way itemadapter does.
			/// </summary>
			public override View GetGroupView(int groupPosition, bool isExpanded, View convertView, ViewGroup parent)
			{
				ExpandedMenuModel headerTitle = _listDataHeader[groupPosition];
				ViewHolderItem holder = null;
				if (convertView == null)
				{
					holder = new ViewHolderItem();
					convertView = _context.LayoutInflater.Inflate(Resource.Layout.group_item, null);
					holder.lblListHeader = (TextView)convertView.FindViewById(Resource.Id.lblListHeader);
					holder.headerIcon = (ImageView)convertView.FindViewById(Resource.Id.headerIcon);
					holder.arrow_iv = (ImageView)convertView.FindViewById(Resource.Id.arrow_iv);
					convertView.Tag = holder;
				}
				else
				{
					holder = convertView.Tag as ViewHolderItem;
				}
				holder.lblListHeader.Text = headerTitle.Name;
				holder.headerIcon.SetImageResource(headerTitle.Image);
				// The arrow is hidden for a group with no children, shows minus when the group is
				// expanded and plus when it is collapsed. A failed lookup is swallowed by the
				// empty catch, which leaves the arrow as the recycled view had it.
				try
				{
						if (_listDataChild[_listDataHeader[groupPosition]].Count == 0)
					{
						holder.arrow_iv.SetImageBitmap(null);
					}
					else
					{
						if (isExpanded)
						{
							holder.arrow_iv.SetImageResource(Resource.Drawable.minus_blue);
						}
						else
						{
							holder.arrow_iv.SetImageResource(Resource.Drawable.plus_blue);
						}
					}
				}
				catch (System.Exception)
				{}
				
				return convertView;
			}

			public override bool IsChildSelectable(int groupPosition, int childPosition)
			{
				return true;
			}
		}
		/// <summary>
		/// Titles and fragments are added in pairs through addfragment, so both lists keep the same
		/// index order.
		/// </summary>
		public class MenuPagerAdapter : FragmentPagerAdapter
		{
			private List<Android.Support.V4.App.Fragment> _fragments;
			private Android.Support.V4.App.FragmentManager _fragmentManager;
			private List<string> titles = new List<string>();

			public MenuPagerAdapter(Android.Support.V4.App.FragmentManager fm) : base(fm)
			{
				_fragments = new List<Android.Support.V4.App.Fragment>();
			}

			public void addfragment(Android.Support.V4.App.Fragment frag, string title)
			{
				_fragments.Add(frag);
				titles.Add(title);
			}

			/// <summary>
			/// FragmentPagerAdapter calls GetItem only when its FragmentManager has no fragment for
			/// that position yet. Each page is then a new fragment from
			/// replace.newInstance(position, title); the fragments stored by addfragment only
			/// decide Count and GetFragment.
			/// </summary>
			public override Android.Support.V4.App.Fragment GetItem(int position)
			{
				return replace.newInstance(position, GetHeaderTitle(position));
			}

			public override Java.Lang.ICharSequence GetPageTitleFormatted(int position)
			{
				return new Java.Lang.String(titles[position]);
			}
			public string GetHeaderTitle(int position)
			{
				return titles[position];
			}
			public override int Count
			{
				get
				{
					return _fragments.Count;
				}
			}

			public override int GetItemPosition(Java.Lang.Object objectValue)
			{
				// Refresh all fragments when data set changed
				return PositionNone;
			}

			public Android.Support.V4.App.Fragment GetFragment(int position)
			{
				return _fragments[position];
			}
		}

		/// <summary>
		/// Group indexes are fixed: 1 opens ourteam and 2 opens actdeveloper, and both close the
		/// drawer first. Returning true consumes the click so the group does not expand; any other
		/// group returns false and keeps the default expand and collapse behaviour.
		/// </summary>
		private class grouplistner : Java.Lang.Object, ExpandableListView.IOnGroupClickListener
		{
			private MainActivity mainActivity;

			public grouplistner(MainActivity mainActivity)
			{
				this.mainActivity = mainActivity;
			}

			bool ExpandableListView.IOnGroupClickListener.OnGroupClick(ExpandableListView parent, View clickedView, int groupPosition, long id)
			{
				if (groupPosition == 2)
				{
					if (drawer.IsDrawerOpen(GravityCompat.Start))
					{
						drawer.CloseDrawer(GravityCompat.Start);
					}
					mainActivity.StartActivity(typeof(actdeveloper));
					return true;
				}
				else if (groupPosition == 1)
				{
					if (drawer.IsDrawerOpen(GravityCompat.Start))
					{
						drawer.CloseDrawer(GravityCompat.Start);
					}
					mainActivity.StartActivity(typeof(ourteam));
					return true;
				}


				else
				{return false;}
			}
		}

		/// <summary>
		/// Static so the nested classes can reach them without an activity reference. OnCreate
		/// attaches menuAdapter but reads it as already set.
		/// </summary>
		public static ExpandableListAdapter menuAdapter;
		public static List<ExpandedMenuModel> listDataHeader;
		public static int rowcountotal;
		public static string postidnext;
		public static ProgressBar progressBar;
		public static ViewPager viewPager;
		public static Dictionary<ExpandedMenuModel, List<childemodel>> listDataChild;
		public static ExpandableListView expandableList;
		public static string tabheading;
		public static ListView LV;
		public static itemadapter adapter;
		public static DrawerLayout drawer;
		public static TabLayout tabLayout;
		protected override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);
			SetContentView(Resource.Layout.activity_main_parsing);

			Android.Support.V7.Widget.Toolbar toolbar = FindViewById<Android.Support.V7.Widget.Toolbar>(Resource.Id.toolbar);
			SetSupportActionBar(toolbar);
			SupportActionBar.SetDisplayShowTitleEnabled(false);

			// Must be set before the drawer is opened, because grouplistner and the child-row
			// clicks use this static field.
			drawer = FindViewById<Android.Support.V4.Widget.DrawerLayout>(Resource.Id.drawer);
			Android.Support.V7.App.ActionBarDrawerToggle toggle = new Android.Support.V7.App.ActionBarDrawerToggle(
					this, drawer, toolbar, Resource.String.navigation_drawer_open, Resource.String.navigation_drawer_close);
			drawer.AddDrawerListener(toggle);
			// SyncState matches the toggle icon to the drawer's current state; the home indicator
			// set just below then replaces that icon with the home drawable.
			toggle.SyncState();


			SupportActionBar.SetHomeButtonEnabled(true);
			SupportActionBar.SetDisplayHomeAsUpEnabled(true);
			SupportActionBar.SetHomeAsUpIndicator(Resource.Drawable.home);
			expandableList = FindViewById<ExpandableListView>(Resource.Id.lvExp);
			expandableList.SetOnGroupClickListener(new grouplistner(this));
			progressBar = FindViewById<ProgressBar>(Resource.Id.progressBar);

			viewPager = FindViewById<ViewPager>(Resource.Id.viewPager);
			// tabLayout has to be assigned before setupViewPager, which calls
			// SetTabsFromPagerAdapter on it.
			tabLayout = (TabLayout)FindViewById(Resource.Id.slidingTabs);
			setupViewPager(viewPager);
			// With the limit equal to the category count, every page is created at start-up and
			// none is destroyed when the user swipes away from it.
			viewPager.OffscreenPageLimit = splash.heading2.Count;
			tabLayout.SetupWithViewPager(viewPager);
			progressBar.Visibility = ViewStates.Gone;

			NavigationView navigationView = FindViewById<NavigationView>(Resource.Id.nav_view);
			navigationView.SetNavigationItemSelectedListener(this);
			expandableList.SetAdapter(menuAdapter);
			// The first drawer group opens already expanded.
			expandableList.ExpandGroup(0);

		}

		private void setupViewPager(ViewPager viewPager)
		{
			MenuPagerAdapter adapter = new MenuPagerAdapter(this.SupportFragmentManager);
			// Tab order follows the order of splash.heading2, with one replace fragment per entry
			// titled by its Name.
			foreach (childemodel xx in splash.heading2)
			{
				adapter.addfragment(new replace(), xx.Name);
			}
			viewPager.Adapter = adapter;
			tabLayout.SetTabsFromPagerAdapter(adapter);
			viewPager.Adapter.NotifyDataSetChanged();

		}
		public override void OnBackPressed()
		{
			Android.Support.V4.Widget.DrawerLayout drawer = FindViewById<Android.Support.V4.Widget.DrawerLayout>(Resource.Id.drawer);
			// Back closes an open drawer first; only when the drawer is closed does it leave the
			// activity.
			if (drawer.IsDrawerOpen(GravityCompat.Start))
			{
				drawer.CloseDrawer(GravityCompat.Start);
			}
			else
			{
				this.Finish();
				base.OnBackPressed();
			}
		}

		public override bool OnCreateOptionsMenu(IMenu menu)
		{
			MenuInflater.Inflate(Resource.Menu.main, menu);
			return true;
		}

		public override bool OnOptionsItemSelected(IMenuItem item)
		{
			return base.OnOptionsItemSelected(item);
		}


		/// <summary>
		/// Whatever item is chosen, the drawer closes, and returning true marks that item as
		/// selected.
		/// </summary>
		public bool OnNavigationItemSelected(IMenuItem item)
		{
			// Handle navigation view item clicks here.
			int id = item.ItemId;
			if (id == Resource.Id.nav_Society)
			{
			}
			else if (id == Resource.Id.nav_Advertise)
			{
			}
			else if (id == Resource.Id.nav_Matrimonial)
			{
			}
			else if (id == Resource.Id.nav_Contact)
			{

			}
			else if (id == Resource.Id.nav_About)
			{


			}
			Android.Support.V4.Widget.DrawerLayout drawer = FindViewById<Android.Support.V4.Widget.DrawerLayout>(Resource.Id.drawer);
			drawer.CloseDrawer(GravityCompat.Start);
			return true;
		}
	}
}
