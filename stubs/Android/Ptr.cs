// Stand-in for the Java side of the pull-to-refresh library that 002_Calrofen binds: PtrFrameLayout, StoreHouseHeader and PtrUIHandlerHook keep their state plainly and draw nothing.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Views;

namespace Java.Interop
{
    public class PtrFrameLayout : JavaInstance
    {
        JavaInstance header;

        public override object Invoke(string name, string signature, object[] args)
        {
            switch (name)
            {
                case "<init>":
                    return null;
                case "setHeaderView":
                    var frame = (ViewGroup)Peer;
                    if (header?.Peer is View old)
                        frame.RemoveView(old);
                    header = (JavaInstance)args[0];
                    if (header?.Peer is View view)
                        frame.AddView(view, 0);
                    return null;
                case "getHeaderView":
                    return header;
            }
            // Any method name not handled here throws NoSuchMethodError in this stub, although the
            // library class has many more methods.
            throw new Java.Lang.Exception("NoSuchMethodError: " + ClassName + "." + name + signature);
        }
    }

    public class StoreHouseHeader : JavaInstance
    {
        const string Font = "0:abcdef 1:bc 2:abdeg 3:abcdg 4:bcfg 5:acdfg 6:acdefg 7:abc 8:abcdefg 9:abcdfg A:abcefg B:cdefg C:adef D:bcdeg E:adefg F:aefg G:acdef H:bcefg I:bc J:bcde K:bcefg L:def M:abcef N:abcef O:abcdef P:abefg Q:abcfg R:aef S:acdfg T:defg U:bcdef V:bcdef W:bcdef X:bcefg Y:bcdfg Z:abdeg -:g";
        static readonly Dictionary<char, float[]> segments = new Dictionary<char, float[]>
        {
            ['a'] = new float[] { 0, 0, 1, 0 }, ['b'] = new float[] { 1, 0, 1, 1 }, ['c'] = new float[] { 1, 1, 1, 2 }, ['d'] = new float[] { 0, 2, 1, 2 },
            ['e'] = new float[] { 0, 1, 0, 2 }, ['f'] = new float[] { 0, 0, 0, 1 }, ['g'] = new float[] { 0, 1, 1, 1 },
        };

        int duration = 1000, dropHeight, lineWidth = 1, textColor = -1;
        float scale = 1, progress;
        string state = "reset";

        List<object> Items => (List<object>)Fields["mItemList"];

        void Init(IEnumerable<float[]> points)
        {
            Items.Clear();
            foreach (var p in points)
            {
                var bar = Create("in/srain/cube/views/ptr/header/StoreHouseBarItem");
                bar.Fields["points"] = p.Select(v => v * scale).ToArray();
                Items.Add(bar);
            }
        }

        IEnumerable<float[]> Letters(string text, int fontSize)
        {
            float unit = fontSize / 2f;
            for (int i = 0; i < text.Length; i++)
            {
                int at = Font.IndexOf(char.ToUpperInvariant(text[i]) + ":");
                if (at < 0)
                    continue;
                foreach (char segment in Font.Substring(at + 2).Split(' ')[0])
                {
                    var s = segments[segment];
                    yield return new[] { (s[0] + 1.5f * i) * unit, s[1] * unit, (s[2] + 1.5f * i) * unit, s[3] * unit };
                }
            }
        }

        public override object Invoke(string name, string signature, object[] args)
        {
            switch (name)
            {
                case "<init>": Fields["mItemList"] = new List<object>(); return null;
                case "getLoadingAniDuration": return duration;
                case "setLoadingAniDuration": duration = (int)args[0]; return null;
                case "getScale": return scale;
                case "setScale": scale = (float)args[0]; return null;
                case "initWithString": Init(Letters((string)args[0], args.Length > 1 ? (int)args[1] : 25).ToList()); return null;
                case "initWithStringArray":
                    Init(new Android.Content.Res.Resources().GetStringArray((int)args[0]).Select(line => line.Split(',').Select(v => float.Parse(v, System.Globalization.CultureInfo.InvariantCulture)).ToArray()).ToList());
                    return null;
                case "initWithPointList": Init(((List<object>)args[0]).Cast<float[]>().ToList()); return null;
                case "setDropHeight": dropHeight = (int)args[0]; return this;
                case "setLineWidth": lineWidth = (int)args[0]; return this;
                case "setTextColor": textColor = (int)args[0]; return this;
                case "onUIReset": state = "reset"; progress = 0; return null;
                case "onUIRefreshPrepare": state = "prepare"; return null;
                case "onUIRefreshBegin": state = "loading"; return null;
                case "onUIRefreshComplete": state = "complete"; return null;
                // In this stub, onUIPositionChange stores the status byte (third argument) as
                // progress, whereas the library works out progress from the indicator's current
                // percent.
                case "onUIPositionChange": progress = (sbyte)args[2]; return null;
                // Instead of drawing the bars onto the canvas as the library does, this stub
                // appends one text line with the bar count and state to the canvas's Drawn list.
                case "onDraw":
                    if (args[0] is JavaInstance canvas && canvas.Peer is Android.Graphics.Canvas c)
                        c.Drawn.Add(Items.Count + " bars, " + state);
                    return null;
            }
            throw new Java.Lang.Exception("NoSuchMethodError: " + ClassName + "." + name + signature);
        }

        public override string ToString() => Items.Count + " bars, line width " + lineWidth + ", drop height " + dropHeight + ", colour " + textColor + ", " + state;
    }

    public class PtrUIHandlerHook : JavaInstance
    {
        JavaInstance resumeAction;
        bool taken;

        public override object Invoke(string name, string signature, object[] args)
        {
            switch (name)
            {
                case "<init>":
                    return null;
                case "takeOver":
                    if (args.Length > 0 && args[0] != null)
                        resumeAction = (JavaInstance)args[0];
                    if (!taken)
                    {
                        taken = true;
                        CallManaged("run", "()V");
                    }
                    return null;
                case "resume":
                    resumeAction?.CallManaged("run", "()V");
                    return null;
                case "setResumeAction":
                    resumeAction = (JavaInstance)args[0];
                    return null;
                case "reset":
                    taken = false;
                    return null;
            }
            throw new Java.Lang.Exception("NoSuchMethodError: " + ClassName + "." + name + signature);
        }
    }
}
