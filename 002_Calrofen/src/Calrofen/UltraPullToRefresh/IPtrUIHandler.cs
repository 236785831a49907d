using System;
using Android.Runtime;


namespace Calrofen.UltraPullToRefresh
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='in.dormetra.cube.views.ptr']/interface[@name='PtrUIHandler']"
	[Register("in/dormetra/cube/views/ptr/PtrUIHandler", "", "Calrofen.UltraPullToRefresh.IPtrUIHandlerInvoker")]
	public interface IPtrUIHandler : IJavaObject, IDisposable
	{

		// Metadata.xml XPath method reference: path="/api/package[@name='in.dormetra.cube.views.ptr']/interface[@name='PtrUIHandler']/method[@name='onUIPositionChange' and count(parameter)=4 and parameter[1][@type='in.dormetra.cube.views.ptr.PtrFrameLayout'] and parameter[2][@type='boolean'] and parameter[3][@type='byte'] and parameter[4][@type='in.dormetra.cube.views.ptr.indicator.PtrIndicator']]"
		[Register ("onUIPositionChange", "(Lin/dormetra/cube/views/ptr/PtrFrameLayout;ZBLin/dormetra/cube/views/ptr/indicator/PtrIndicator;)V", "GetOnUIPositionChange_Lin_dormetra_cube_views_ptr_PtrFrameLayout_ZBLin_dormetra_cube_views_ptr_indicator_PtrIndicator_Handler:Calrofen.UltraPullToRefresh.IPtrUIHandlerInvoker, UltraPullToRefresh")]
		void OnUIPositionChange (PtrFrameLayout frame, bool isUnderTouch, sbyte status, global::Calrofen.UltraPullToRefresh.Indicators.PtrIndicator ptrIndicator);

		// Metadata.xml XPath method reference: path="/api/package[@name='in.dormetra.cube.views.ptr']/interface[@name='PtrUIHandler']/method[@name='onUIRefreshBegin' and count(parameter)=1 and parameter[1][@type='in.dormetra.cube.views.ptr.PtrFrameLayout']]"
		[Register ("onUIRefreshBegin", "(Lin/dormetra/cube/views/ptr/PtrFrameLayout;)V", "GetOnUIRefreshBegin_Lin_dormetra_cube_views_ptr_PtrFrameLayout_Handler:Calrofen.UltraPullToRefresh.IPtrUIHandlerInvoker, UltraPullToRefresh")]
		void OnUIRefreshBegin (PtrFrameLayout frame);

		// Metadata.xml XPath method reference: path="/api/package[@name='in.dormetra.cube.views.ptr']/interface[@name='PtrUIHandler']/method[@name='onUIRefreshComplete' and count(parameter)=1 and parameter[1][@type='in.dormetra.cube.views.ptr.PtrFrameLayout']]"
		[Register ("onUIRefreshComplete", "(Lin/dormetra/cube/views/ptr/PtrFrameLayout;)V", "GetOnUIRefreshComplete_Lin_dormetra_cube_views_ptr_PtrFrameLayout_Handler:Calrofen.UltraPullToRefresh.IPtrUIHandlerInvoker, UltraPullToRefresh")]
		void OnUIRefreshComplete (PtrFrameLayout frame);

		// Metadata.xml XPath method reference: path="/api/package[@name='in.dormetra.cube.views.ptr']/interface[@name='PtrUIHandler']/method[@name='onUIRefreshPrepare' and count(parameter)=1 and parameter[1][@type='in.dormetra.cube.views.ptr.PtrFrameLayout']]"
		[Register ("onUIRefreshPrepare", "(Lin/dormetra/cube/views/ptr/PtrFrameLayout;)V", "GetOnUIRefreshPrepare_Lin_dormetra_cube_views_ptr_PtrFrameLayout_Handler:Calrofen.UltraPullToRefresh.IPtrUIHandlerInvoker, UltraPullToRefresh")]
		void OnUIRefreshPrepare (PtrFrameLayout frame);

		// Metadata.xml XPath method reference: path="/api/package[@name='in.dormetra.cube.views.ptr']/interface[@name='PtrUIHandler']/method[@name='onUIReset' and count(parameter)=1 and parameter[1][@type='in.dormetra.cube.views.ptr.PtrFrameLayout']]"
		[Register ("onUIReset", "(Lin/dormetra/cube/views/ptr/PtrFrameLayout;)V", "GetOnUIReset_Lin_dormetra_cube_views_ptr_PtrFrameLayout_Handler:Calrofen.UltraPullToRefresh.IPtrUIHandlerInvoker, UltraPullToRefresh")]
		void OnUIReset (PtrFrameLayout frame);
	}
}
