/*
 * Exercises the pull-to-refresh binding classes directly: header settings read back as set and
 * chain from their setters, a frame keeps only its latest header as child zero, and a UI hook runs
 * once until reset and resumes the runnable it was given. The last test builds the app's test
 * fragment and checks its view tree.
 */
using System.Collections.Generic;
using Android.App;
using Calrofen.UltraPullToRefresh;
using Calrofen.UltraPullToRefresh.Headers;
using Xunit;

public class BindingTests
{
    /// <summary>
    /// Counts how often the hook's Run is called.
    /// </summary>
    class hook : PtrUIHandlerHook
    {
        public int runs;
        public override void Run() => runs++;
    }

    /// <summary>
    /// Counts how often the resume action passed to TakeOver runs.
    /// </summary>
    class action : Java.Lang.Object, Java.Lang.IRunnable
    {
        public int runs;
        public void Run() => runs++;
    }

    [Fact]
    public void HeaderSettingsGoThroughTheBindingAndBack()
    {
        var header = new StoreHouseHeader(Application.Instance);
        header.Scale = 2f;
        header.LoadingAniDuration = 700;
        Assert.Equal(2f, header.Scale);
        Assert.Equal(700, header.LoadingAniDuration);
        // Each setter returns the header itself, so calls can be chained.
        Assert.Same(header, header.SetLineWidth(3).SetTextColor(-1).SetDropHeight(40));
        header.InitWithString("AB", 10);
        Assert.Equal(11, header.MItemList.Count);
        // Two point arrays give two items, so the earlier string items are replaced, not added to.
        header.InitWithPointList(new List<float[]> { new float[] { 0, 0, 5, 0 }, new float[] { 5, 0, 5, 5 } });
        Assert.Equal(2, header.MItemList.Count);
    }

    [Fact]
    public void FrameHeaderBecomesItsFirstChild()
    {
        var frame = new PtrFrameLayout(Application.Instance);
        var first = new StoreHouseHeader(Application.Instance);
        var second = new StoreHouseHeader(Application.Instance);
        // Setting a second header removes the first, leaving one child.
        frame.HeaderView = first;
        frame.HeaderView = second;
        Assert.Same(second, frame.HeaderView);
        Assert.Same(second, frame.GetChildAt(0));
        Assert.Equal(1, frame.ChildCount);
    }

    [Fact]
    public void HookRunsOnceUntilResetAndResumes()
    {
        var h = new hook();
        var resume = new action();
        h.TakeOver(resume);
        // The second TakeOver is ignored because the hook already ran.
        h.TakeOver();
        Assert.Equal(1, h.runs);
        // Resume runs the action given to the first TakeOver.
        h.Resume();
        Assert.Equal(1, resume.runs);
        // After Reset the hook can run again.
        h.Reset();
        h.TakeOver();
        Assert.Equal(2, h.runs);
    }

    [Fact]
    public void TestFragmentShowsItsTitleUnderAStoreHouseFrame()
    {
        // The Phone is built only for its constructor, which resets Host with the PriteRo assembly
        // so the fragment's resources resolve.
        new Phone(false);
        var fragment = PriteRo.test.newInstance(0, "शीर्षक");
        var view = fragment.OnCreateView(Android.Views.LayoutInflater.From(Application.Instance), null, null);
        var frame = view.FindViewById<PtrFrameLayout>(PriteRo.Resource.Id.store_house_ptr_frame);
        Assert.IsType<StoreHouseHeader>(frame.HeaderView);
        Assert.Same(frame.HeaderView, frame.GetChildAt(0));
        Assert.Equal("शीर्षक", ((Android.Widget.TextView)frame.GetChildAt(1)).Text);
    }
}
