using System;
using Android.Runtime;


namespace Calrofen.UltraPullToRefresh
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='in.dormetra.cube.views.ptr']/interface[@name='PtrHandler']"
	[Register("in/dormetra/cube/views/ptr/PtrHandler", "", "Calrofen.UltraPullToRefresh.IPtrHandlerInvoker")]
	public interface IPtrHandler : IJavaObject, IDisposable
	{

		// Metadata.xml XPath method reference: path="/api/package[@name='in.dormetra.cube.views.ptr']/interface[@name='PtrHandler']/method[@name='checkCanDoRefresh' and count(parameter)=3 and parameter[1][@type='in.dormetra.cube.views.ptr.PtrFrameLayout'] and parameter[2][@type='android.view.View'] and parameter[3][@type='android.view.View']]"
		[Register ("checkCanDoRefresh", "(Lin/dormetra/cube/views/ptr/PtrFrameLayout;Landroid/view/View;Landroid/view/View;)Z", "GetCheckCanDoRefresh_Lin_dormetra_cube_views_ptr_PtrFrameLayout_Landroid_view_View_Landroid_view_View_Handler:Calrofen.UltraPullToRefresh.IPtrHandlerInvoker, UltraPullToRefresh")]
		bool CheckCanDoRefresh (PtrFrameLayout frame, global::Android.Views.View content, global::Android.Views.View header);

		// Metadata.xml XPath method reference: path="/api/package[@name='in.dormetra.cube.views.ptr']/interface[@name='PtrHandler']/method[@name='onRefreshBegin' and count(parameter)=1 and parameter[1][@type='in.dormetra.cube.views.ptr.PtrFrameLayout']]"
		[Register ("onRefreshBegin", "(Lin/dormetra/cube/views/ptr/PtrFrameLayout;)V", "GetOnRefreshBegin_Lin_dormetra_cube_views_ptr_PtrFrameLayout_Handler:Calrofen.UltraPullToRefresh.IPtrHandlerInvoker, UltraPullToRefresh")]
		void OnRefreshBegin (PtrFrameLayout frame);
	}
}
