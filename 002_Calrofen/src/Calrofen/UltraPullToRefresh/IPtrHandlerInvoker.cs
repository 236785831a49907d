/*
 * Lets managed code call a Java object that implements PtrHandler, and lets Java call a managed
 * implementation of it. The constructor checks the handle and keeps the object's runtime class as
 * a global reference. Each outgoing method looks up its JNI method ID against that class on first
 * use, puts the arguments in a stack-allocated JValue array and calls through JNIEnv. Incoming
 * calls reach the static n_ methods through delegates that the Get...Handler methods build once
 * and cache; those methods wrap the raw handles and forward to the interface. Dispose releases the
 * class reference.
 */
using System;
using Android.Runtime;

namespace Calrofen.UltraPullToRefresh {
	/// <summary>
	/// Java interface PtrHandler.
	/// </summary>
	[global::Android.Runtime.Register ("in/srain/cube/views/ptr/PtrHandler", DoNotGenerateAcw=true)]
	internal class IPtrHandlerInvoker :
		global::Java.Lang.Object, global::Calrofen.UltraPullToRefresh.IPtrHandler {

		/// <summary>
		/// Class of the PtrHandler interface itself, taken from _members and used only by
		/// Validate's instance check; class_ref holds the wrapped object's own class instead.
		/// </summary>
		static IntPtr java_class_ref => _members.JniPeerType.PeerReference.Handle;
		public static new IPtrHandler GetObject (IntPtr handle, JniHandleOwnership transfer) => GetObject<IPtrHandler> (handle, transfer);


		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;


		/// <summary>
		/// Reports the object's runtime class captured in the constructor, not the interface class.
		/// </summary>
		protected override IntPtr ThresholdClass => class_ref;

		protected override global::System.Type ThresholdType => _members.ManagedPeerType;



		/// <summary>
		/// Global reference owned by this instance: set in the constructor, used for method ID
		/// lookups and ThresholdClass, released in Dispose and IntPtr.Zero afterwards.
		/// </summary>
		IntPtr class_ref;


		/// <summary>
		/// Runs as the base-constructor argument, so a handle whose object does not implement
		/// PtrHandler throws InvalidCastException before the wrapper adopts it.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "in.srain.cube.views.ptr.PtrHandler"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Zeroing after the delete makes a second Dispose skip the release, so the global
			// reference is freed at most once.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IPtrHandlerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass gives a local reference valid only in the current JNI frame;
			// promoting it to a global one keeps it usable on later calls, and the local copy is
			// freed at once.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}
		
		/// <summary>
		/// Resolved on the first call and cached per instance; zero means not yet looked up.
		/// </summary>
		IntPtr id_checkCanDoRefresh_Lin_srain_cube_views_ptr_PtrFrameLayout_Landroid_view_View_Landroid_view_View_;
		// Metadata.xml XPath method reference: path="/api/package[@name='in.srain.cube.views.ptr']/interface[@name='PtrHandler']/method[@name='checkCanDoRefresh' and count(parameter)=3 and parameter[1][@type='in.srain.cube.views.ptr.PtrFrameLayout'] and parameter[2][@type='android.view.View'] and parameter[3][@type='android.view.View']]"
		public unsafe bool CheckCanDoRefresh (global::Calrofen.UltraPullToRefresh.PtrFrameLayout frame, global::Android.Views.View content, global::Android.Views.View header)
		{
			if (id_checkCanDoRefresh_Lin_srain_cube_views_ptr_PtrFrameLayout_Landroid_view_View_Landroid_view_View_ == IntPtr.Zero)
				id_checkCanDoRefresh_Lin_srain_cube_views_ptr_PtrFrameLayout_Landroid_view_View_Landroid_view_View_ = JNIEnv.GetMethodID (class_ref, "checkCanDoRefresh", "(Lin/srain/cube/views/ptr/PtrFrameLayout;Landroid/view/View;Landroid/view/View;)Z");
			// The buffer lives on the stack until return; a null frame, content or header goes in
			// as IntPtr.Zero, which Java sees as null.
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (frame == null ? IntPtr.Zero : ((global::Java.Lang.Object) frame).Handle);
			__args [1] = new JValue (content == null ? IntPtr.Zero : ((global::Java.Lang.Object) content).Handle);
			__args [2] = new JValue (header == null ? IntPtr.Zero : ((global::Java.Lang.Object) header).Handle);
			// The Z return type in the signature calls for CallBooleanMethod, whose result is
			// returned as is.
			var __rm = JNIEnv.CallBooleanMethod  (((global::Java.Lang.Object) this).Handle, id_checkCanDoRefresh_Lin_srain_cube_views_ptr_PtrFrameLayout_Landroid_view_View_Landroid_view_View_, __args);
			return __rm;
		}

		static Delegate cb_checkCanDoRefresh_Lin_srain_cube_views_ptr_PtrFrameLayout_Landroid_view_View_Landroid_view_View_;
		/// <summary>
		/// Creates the Java-callable delegate for n_CheckCanDoRefresh once and keeps it in a static
		/// field for later requests.
		/// </summary>
		static Delegate GetCheckCanDoRefresh_Lin_srain_cube_views_ptr_PtrFrameLayout_Landroid_view_View_Landroid_view_View_Handler ()
		{
			if (cb_checkCanDoRefresh_Lin_srain_cube_views_ptr_PtrFrameLayout_Landroid_view_View_Landroid_view_View_ == null)
				cb_checkCanDoRefresh_Lin_srain_cube_views_ptr_PtrFrameLayout_Landroid_view_View_Landroid_view_View_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, bool>) n_CheckCanDoRefresh_Lin_srain_cube_views_ptr_PtrFrameLayout_Landroid_view_View_Landroid_view_View_);
			return cb_checkCanDoRefresh_Lin_srain_cube_views_ptr_PtrFrameLayout_Landroid_view_View_Landroid_view_View_;
		}

		static bool n_CheckCanDoRefresh_Lin_srain_cube_views_ptr_PtrFrameLayout_Landroid_view_View_Landroid_view_View_ (IntPtr jnienv, IntPtr native__this, IntPtr native_frame, IntPtr native_content, IntPtr native_header)
		{
			// The handles belong to the calling Java frame, so each wrapper is obtained with
			// DoNotTransfer and takes no ownership; the managed result goes straight back to Java.
			global::Calrofen.UltraPullToRefresh.IPtrHandler __this = global::Java.Lang.Object.GetObject<global::Calrofen.UltraPullToRefresh.IPtrHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Calrofen.UltraPullToRefresh.PtrFrameLayout frame = global::Java.Lang.Object.GetObject<global::Calrofen.UltraPullToRefresh.PtrFrameLayout> (native_frame, JniHandleOwnership.DoNotTransfer);
			global::Android.Views.View content = global::Java.Lang.Object.GetObject<global::Android.Views.View> (native_content, JniHandleOwnership.DoNotTransfer);
			global::Android.Views.View header = global::Java.Lang.Object.GetObject<global::Android.Views.View> (native_header, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.CheckCanDoRefresh (frame, content, header);
			return __ret;
		}

		IntPtr id_onRefreshBegin_Lin_srain_cube_views_ptr_PtrFrameLayout_;
		// Metadata.xml XPath method reference: path="/api/package[@name='in.srain.cube.views.ptr']/interface[@name='PtrHandler']/method[@name='onRefreshBegin' and count(parameter)=1 and parameter[1][@type='in.srain.cube.views.ptr.PtrFrameLayout']]"
		public unsafe void OnRefreshBegin (global::Calrofen.UltraPullToRefresh.PtrFrameLayout frame)
		{
			if (id_onRefreshBegin_Lin_srain_cube_views_ptr_PtrFrameLayout_ == IntPtr.Zero)
				id_onRefreshBegin_Lin_srain_cube_views_ptr_PtrFrameLayout_ = JNIEnv.GetMethodID (class_ref, "onRefreshBegin", "(Lin/srain/cube/views/ptr/PtrFrameLayout;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (frame == null ? IntPtr.Zero : ((global::Java.Lang.Object) frame).Handle);
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_onRefreshBegin_Lin_srain_cube_views_ptr_PtrFrameLayout_, __args);
		}

		static Delegate cb_onRefreshBegin_Lin_srain_cube_views_ptr_PtrFrameLayout_;
		static Delegate GetOnRefreshBegin_Lin_srain_cube_views_ptr_PtrFrameLayout_Handler ()
		{
			if (cb_onRefreshBegin_Lin_srain_cube_views_ptr_PtrFrameLayout_ == null)
				cb_onRefreshBegin_Lin_srain_cube_views_ptr_PtrFrameLayout_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnRefreshBegin_Lin_srain_cube_views_ptr_PtrFrameLayout_);
			return cb_onRefreshBegin_Lin_srain_cube_views_ptr_PtrFrameLayout_;
		}

		/// <summary>
		/// Java-side entry for onRefreshBegin: resolves this and frame to managed peers and
		/// forwards.
		/// </summary>
		static void n_OnRefreshBegin_Lin_srain_cube_views_ptr_PtrFrameLayout_ (IntPtr jnienv, IntPtr native__this, IntPtr native_frame)
		{
			global::Calrofen.UltraPullToRefresh.IPtrHandler __this = global::Java.Lang.Object.GetObject<global::Calrofen.UltraPullToRefresh.IPtrHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Calrofen.UltraPullToRefresh.PtrFrameLayout frame = global::Java.Lang.Object.GetObject<global::Calrofen.UltraPullToRefresh.PtrFrameLayout> (native_frame, JniHandleOwnership.DoNotTransfer);
			__this.OnRefreshBegin (frame);
		}

		/// <summary>
		/// Ties the JNI type name to this invoker; it feeds JniPeerMembers, ThresholdType and the
		/// interface class that Validate checks against.
		/// </summary>
		internal static readonly global::Java.Interop.JniPeerMembers _members = new global::Java.Interop.JniPeerMembers ("in/srain/cube/views/ptr/PtrHandler", typeof (IPtrHandlerInvoker));
	}

}
