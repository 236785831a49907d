/*
 * Exercises the pull-to-refresh bindings from one Main. It builds a frame and a StoreHouseHeader,
 * fills the header's bars first from a word and then from a point list, and sets its look through
 * chained setters. It then attaches the header to the frame and drives the four refresh callbacks
 * in order. Last, it counts how often a PtrUIHandlerHook subclass runs as it is taken over,
 * resumed and reset, printing each result rather than checking it.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Calrofen.UltraPullToRefresh;
using Calrofen.UltraPullToRefresh.Headers;

namespace Calrofen.Example
{
    class hook : PtrUIHandlerHook
    {
        /// <summary>
        /// Raised by every Run call, so each printed total shows how many of the TakeOver calls so
        /// far led to Run.
        /// </summary>
        public int runs;

        public override void Run()
        {
            runs++;
        }
    }

    /// <summary>
    /// Resume action for the hook; its printed line marks when, if ever, the hook calls it.
    /// </summary>
    class resumed : Java.Lang.Object, Java.Lang.IRunnable
    {
        public void Run()
        {
            Console.WriteLine("resume action ran");
        }
    }

    class Program
    {
        static void Main(string[] args)
        {
            var context = Application.Instance;
            var frame = new PtrFrameLayout(context);
            var header = new StoreHouseHeader(context);

            header.InitWithString("PRITERO", 20);
            Console.WriteLine("bars from \"PRITERO\": " + header.MItemList.Count);
            header.InitWithPointList(new List<float[]> { new float[] { 0, 0, 10, 0 }, new float[] { 10, 0, 10, 10 } });
            Console.WriteLine("bars from the point list: " + header.MItemList.Count);

            header.Scale = 1.5f;
            header.LoadingAniDuration = 800;
            // chained is true only if every setter in the chain returns the same header object.
            bool chained = header.SetLineWidth(3).SetTextColor(-16777216).SetDropHeight(60) == header;
            Console.WriteLine("scale: " + header.Scale);
            Console.WriteLine("loading duration: " + header.LoadingAniDuration);
            Console.WriteLine("setters return the header: " + chained);

            frame.HeaderView = header;
            Console.WriteLine("frame's header is the header: " + (frame.HeaderView == header) + ", first child: " + (frame.GetChildAt(0) == header));

            header.OnUIReset(frame);
            header.OnUIRefreshPrepare(frame);
            header.OnUIRefreshBegin(frame);
            header.OnUIRefreshComplete(frame);
            Console.WriteLine("refresh callbacks done");

            var h = new hook();
            h.SetResumeAction(new resumed());
            h.TakeOver();
            // A second TakeOver with no Resume in between.
            h.TakeOver();
            Console.WriteLine("hook runs after two take-overs: " + h.runs);
            h.Resume();
            h.Reset();
            h.TakeOver();
            Console.WriteLine("hook runs after reset and take-over: " + h.runs);
        }
    }
}
