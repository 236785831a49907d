/*
 * A fragment that inflates a layout with a pull-to-refresh frame, gives the frame a
 * StoreHouseHeader, and shows the title passed when it was created.
 */
using System;

using Android.OS;
using Android.Support.V4.App;
using Android.Views;
using Android.Widget;
using Calrofen.UltraPullToRefresh;
using Calrofen.UltraPullToRefresh.Headers;

namespace PriteRo
{
    public class test : Android.Support.V4.App.Fragment
    {
        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }

        /// <summary>
        /// Only the title is stored, under the key TITLE, in the arguments bundle, which lets it be
        /// restored with the fragment.
        /// </summary>
        public static test newInstance(int position, String title)
        {

            test fragment = new test();
            Bundle bundle = new Bundle();
            bundle.PutString("TITLE", title);
            fragment.Arguments = bundle;

            return fragment;
        }


        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {


            View view =
            inflater.Inflate(Resource.Layout.try_fragment, container, false);

           var frame = view.FindViewById<PtrFrameLayout>(Resource.Id.store_house_ptr_frame);

            // The header draws the pull-to-refresh animation and needs the host activity as its
            // context.
            StoreHouseHeader header = new StoreHouseHeader(this.Activity);
            frame.HeaderView = header;

            var t= view.FindViewById<TextView>(Resource.Id.title);
            // Reads back the title stored by newInstance.
            t.Text = Arguments.GetString("TITLE");



            return view;
           

        }
    }
}
