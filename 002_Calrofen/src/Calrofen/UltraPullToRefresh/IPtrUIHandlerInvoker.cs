/*
 * Bridges the Java PtrUIHandler interface in both directions for five UI callbacks: position
 * change, refresh prepare, begin, complete and reset. When the object lives in Java, C# callers
 * use the public methods. Each resolves its JNI method ID once per instance against the class
 * captured in the constructor, fills a stack JValue array and calls the void Java method. When the
 * implementation is managed, Java reaches the static n_ methods through delegates that the
 * Get...Handler methods build once and cache; those methods wrap the handles and forward to the
 * interface. Dispose releases the global class reference taken in the constructor.
 */
using System;
using Android.Runtime;

namespace Calrofen.UltraPullToRefresh {
	// Metadata.xml XPath interface reference: path="/api/package[@name='in.srain.cube.views.ptr']/interface[@name='PtrUIHandler']"
	[global::Android.Runtime.Register ("in/srain/cube/views/ptr/PtrUIHandler", DoNotGenerateAcw=true)]
	internal class IPtrUIHandlerInvoker :
		global::Java.Lang.Object, global::Calrofen.UltraPullToRefresh.IPtrUIHandler {

		/// <summary>
		/// Class of the PtrUIHandler interface, taken from _members and used only for Validate's
		/// instance check; class_ref holds the concrete class of the wrapped object.
		/// </summary>
		static IntPtr java_class_ref => _members.JniPeerType.PeerReference.Handle;
		/// <summary>
		/// Hides the inherited GetObject so the peer comes back typed as IPtrUIHandler; transfer
		/// decides whether the wrapper takes over the handle.
		/// </summary>
		public static new IPtrUIHandler GetObject (IntPtr handle, JniHandleOwnership transfer) => GetObject<IPtrUIHandler> (handle, transfer);

		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

		/// <summary>
		/// Method lookups and this threshold both use the object's own class rather than the
		/// interface class.
		/// </summary>
		protected override IntPtr ThresholdClass => class_ref;

		protected override global::System.Type ThresholdType => _members.ManagedPeerType;

		/// <summary>
		/// Owned by this instance: created in the constructor, freed in Dispose, and IntPtr.Zero
		/// once freed.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Evaluated inside the base-constructor call, so a handle to an object that does not
		/// implement PtrUIHandler throws InvalidCastException before any wrapper state exists; a
		/// matching handle is returned unchanged.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "in.srain.cube.views.ptr.PtrUIHandler"));
			return handle;
		}

		/// <summary>
		/// Frees the global class reference before base disposal; resetting it to zero keeps a
		/// repeated Dispose from deleting it twice.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IPtrUIHandlerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference that dies with the current JNI frame, so it
			// is promoted to a global reference for the later method lookups. The local copy is
			// then deleted so it does not hold a slot in the local reference table.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Zero until the first OnUIPositionChange call resolves it; the cached ID is reused for
		/// every later call on this instance.
		/// </summary>
		IntPtr id_onUIPositionChange_Lin_srain_cube_views_ptr_PtrFrameLayout_ZBLin_srain_cube_views_ptr_indicator_PtrIndicator_;
		// Metadata.xml XPath method reference: path="/api/package[@name='in.srain.cube.views.ptr']/interface[@name='PtrUIHandler']/method[@name='onUIPositionChange' and count(parameter)=4 and parameter[1][@type='in.srain.cube.views.ptr.PtrFrameLayout'] and parameter[2][@type='boolean'] and parameter[3][@type='byte'] and parameter[4][@type='in.srain.cube.views.ptr.indicator.PtrIndicator']]"
		public unsafe void OnUIPositionChange (global::Calrofen.UltraPullToRefresh.PtrFrameLayout frame, bool isUnderTouch, sbyte status, global::Calrofen.UltraPullToRefresh.Indicators.PtrIndicator ptrIndicator)
		{
			if (id_onUIPositionChange_Lin_srain_cube_views_ptr_PtrFrameLayout_ZBLin_srain_cube_views_ptr_indicator_PtrIndicator_ == IntPtr.Zero)
				id_onUIPositionChange_Lin_srain_cube_views_ptr_PtrFrameLayout_ZBLin_srain_cube_views_ptr_indicator_PtrIndicator_ = JNIEnv.GetMethodID (class_ref, "onUIPositionChange", "(Lin/srain/cube/views/ptr/PtrFrameLayout;ZBLin/srain/cube/views/ptr/indicator/PtrIndicator;)V");
			// Four slots in Java parameter order, held on the stack until the method returns.
			JValue* __args = stackalloc JValue [4];
			__args [0] = new JValue (frame == null ? IntPtr.Zero : ((global::Java.Lang.Object) frame).Handle);
			__args [1] = new JValue (isUnderTouch);
			// Java byte is signed with range -128 to 127, the same as sbyte, so a status of -1
			// reaches Java as -1 with no conversion.
			__args [2] = new JValue (status);
			// A null indicator, like a null frame, is passed as IntPtr.Zero and arrives in Java as
			// null.
			__args [3] = new JValue (ptrIndicator == null ? IntPtr.Zero : ((global::Java.Lang.Object) ptrIndicator).Handle);
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_onUIPositionChange_Lin_srain_cube_views_ptr_PtrFrameLayout_ZBLin_srain_cube_views_ptr_indicator_PtrIndicator_, __args);
		}

		static Delegate cb_onUIPositionChange_Lin_srain_cube_views_ptr_PtrFrameLayout_ZBLin_srain_cube_views_ptr_indicator_PtrIndicator_;
		/// <summary>
		/// The delegate type lists the JNIEnv pointer and this before the four Java arguments,
		/// matching the parameters of n_OnUIPositionChange.
		/// </summary>
		static Delegate GetOnUIPositionChange_Lin_srain_cube_views_ptr_PtrFrameLayout_ZBLin_srain_cube_views_ptr_indicator_PtrIndicator_Handler ()
		{
			if (cb_onUIPositionChange_Lin_srain_cube_views_ptr_PtrFrameLayout_ZBLin_srain_cube_views_ptr_indicator_PtrIndicator_ == null)
				cb_onUIPositionChange_Lin_srain_cube_views_ptr_PtrFrameLayout_ZBLin_srain_cube_views_ptr_indicator_PtrIndicator_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, bool, sbyte, IntPtr>) n_OnUIPositionChange_Lin_srain_cube_views_ptr_PtrFrameLayout_ZBLin_srain_cube_views_ptr_indicator_PtrIndicator_);
			return cb_onUIPositionChange_Lin_srain_cube_views_ptr_PtrFrameLayout_ZBLin_srain_cube_views_ptr_indicator_PtrIndicator_;
		}

		/// <summary>
		/// Primitives arrive already converted, so only the three reference handles need wrapping,
		/// each borrowed with DoNotTransfer because the Java caller owns them.
		/// </summary>
		static void n_OnUIPositionChange_Lin_srain_cube_views_ptr_PtrFrameLayout_ZBLin_srain_cube_views_ptr_indicator_PtrIndicator_ (IntPtr jnienv, IntPtr native__this, IntPtr native_frame, bool isUnderTouch, sbyte status, IntPtr native_ptrIndicator)
		{
			global::Calrofen.UltraPullToRefresh.IPtrUIHandler __this = global::Java.Lang.Object.GetObject<global::Calrofen.UltraPullToRefresh.IPtrUIHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Calrofen.UltraPullToRefresh.PtrFrameLayout frame = global::Java.Lang.Object.GetObject<global::Calrofen.UltraPullToRefresh.PtrFrameLayout> (native_frame, JniHandleOwnership.DoNotTransfer);
			global::Calrofen.UltraPullToRefresh.Indicators.PtrIndicator ptrIndicator = global::Java.Lang.Object.GetObject<global::Calrofen.UltraPullToRefresh.Indicators.PtrIndicator> (native_ptrIndicator, JniHandleOwnership.DoNotTransfer);
			__this.OnUIPositionChange (frame, isUnderTouch, status, ptrIndicator);
		}

		/// <summary>
		/// Lazily resolved per instance, like the other method IDs in this class.
		/// </summary>
		IntPtr id_onUIRefreshBegin_Lin_srain_cube_views_ptr_PtrFrameLayout_;
		// Metadata.xml XPath method reference: path="/api/package[@name='in.srain.cube.views.ptr']/interface[@name='PtrUIHandler']/method[@name='onUIRefreshBegin' and count(parameter)=1 and parameter[1][@type='in.srain.cube.views.ptr.PtrFrameLayout']]"
		public unsafe void OnUIRefreshBegin (global::Calrofen.UltraPullToRefresh.PtrFrameLayout frame)
		{
			if (id_onUIRefreshBegin_Lin_srain_cube_views_ptr_PtrFrameLayout_ == IntPtr.Zero)
				id_onUIRefreshBegin_Lin_srain_cube_views_ptr_PtrFrameLayout_ = JNIEnv.GetMethodID (class_ref, "onUIRefreshBegin", "(Lin/srain/cube/views/ptr/PtrFrameLayout;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (frame == null ? IntPtr.Zero : ((global::Java.Lang.Object) frame).Handle);
			// Calls the void Java method with the single frame argument; null frame is sent as
			// IntPtr.Zero.
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_onUIRefreshBegin_Lin_srain_cube_views_ptr_PtrFrameLayout_, __args);
		}

		static Delegate cb_onUIRefreshBegin_Lin_srain_cube_views_ptr_PtrFrameLayout_;
		/// <summary>
		/// Builds the delegate for n_OnUIRefreshBegin on first request and returns the cached one
		/// afterwards.
		/// </summary>
		static Delegate GetOnUIRefreshBegin_Lin_srain_cube_views_ptr_PtrFrameLayout_Handler ()
		{
			if (cb_onUIRefreshBegin_Lin_srain_cube_views_ptr_PtrFrameLayout_ == null)
				cb_onUIRefreshBegin_Lin_srain_cube_views_ptr_PtrFrameLayout_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnUIRefreshBegin_Lin_srain_cube_views_ptr_PtrFrameLayout_);
			return cb_onUIRefreshBegin_Lin_srain_cube_views_ptr_PtrFrameLayout_;
		}

		/// <summary>
		/// Java-side entry for onUIRefreshBegin: resolves this and frame to managed peers and
		/// forwards.
		/// </summary>
		static void n_OnUIRefreshBegin_Lin_srain_cube_views_ptr_PtrFrameLayout_ (IntPtr jnienv, IntPtr native__this, IntPtr native_frame)
		{
			global::Calrofen.UltraPullToRefresh.IPtrUIHandler __this = global::Java.Lang.Object.GetObject<global::Calrofen.UltraPullToRefresh.IPtrUIHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Calrofen.UltraPullToRefresh.PtrFrameLayout frame = global::Java.Lang.Object.GetObject<global::Calrofen.UltraPullToRefresh.PtrFrameLayout> (native_frame, JniHandleOwnership.DoNotTransfer);
			__this.OnUIRefreshBegin (frame);
		}

		IntPtr id_onUIRefreshComplete_Lin_srain_cube_views_ptr_PtrFrameLayout_;
		// Metadata.xml XPath method reference: path="/api/package[@name='in.srain.cube.views.ptr']/interface[@name='PtrUIHandler']/method[@name='onUIRefreshComplete' and count(parameter)=1 and parameter[1][@type='in.srain.cube.views.ptr.PtrFrameLayout']]"
		public unsafe void OnUIRefreshComplete (global::Calrofen.UltraPullToRefresh.PtrFrameLayout frame)
		{
			// Same first-call lookup pattern, for the onUIRefreshComplete(PtrFrameLayout)
			// signature.
			if (id_onUIRefreshComplete_Lin_srain_cube_views_ptr_PtrFrameLayout_ == IntPtr.Zero)
				id_onUIRefreshComplete_Lin_srain_cube_views_ptr_PtrFrameLayout_ = JNIEnv.GetMethodID (class_ref, "onUIRefreshComplete", "(Lin/srain/cube/views/ptr/PtrFrameLayout;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (frame == null ? IntPtr.Zero : ((global::Java.Lang.Object) frame).Handle);
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_onUIRefreshComplete_Lin_srain_cube_views_ptr_PtrFrameLayout_, __args);
		}

		static Delegate cb_onUIRefreshComplete_Lin_srain_cube_views_ptr_PtrFrameLayout_;
		static Delegate GetOnUIRefreshComplete_Lin_srain_cube_views_ptr_PtrFrameLayout_Handler ()
		{
			if (cb_onUIRefreshComplete_Lin_srain_cube_views_ptr_PtrFrameLayout_ == null)
				cb_onUIRefreshComplete_Lin_srain_cube_views_ptr_PtrFrameLayout_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnUIRefreshComplete_Lin_srain_cube_views_ptr_PtrFrameLayout_);
			return cb_onUIRefreshComplete_Lin_srain_cube_views_ptr_PtrFrameLayout_;
		}

		/// <summary>
		/// Forwards a Java onUIRefreshComplete call to the managed implementation, borrowing both
		/// handles.
		/// </summary>
		static void n_OnUIRefreshComplete_Lin_srain_cube_views_ptr_PtrFrameLayout_ (IntPtr jnienv, IntPtr native__this, IntPtr native_frame)
		{
			global::Calrofen.UltraPullToRefresh.IPtrUIHandler __this = global::Java.Lang.Object.GetObject<global::Calrofen.UltraPullToRefresh.IPtrUIHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Calrofen.UltraPullToRefresh.PtrFrameLayout frame = global::Java.Lang.Object.GetObject<global::Calrofen.UltraPullToRefresh.PtrFrameLayout> (native_frame, JniHandleOwnership.DoNotTransfer);
			__this.OnUIRefreshComplete (frame);
		}

		IntPtr id_onUIRefreshPrepare_Lin_srain_cube_views_ptr_PtrFrameLayout_;
		// Metadata.xml XPath method reference: path="/api/package[@name='in.srain.cube.views.ptr']/interface[@name='PtrUIHandler']/method[@name='onUIRefreshPrepare' and count(parameter)=1 and parameter[1][@type='in.srain.cube.views.ptr.PtrFrameLayout']]"
		public unsafe void OnUIRefreshPrepare (global::Calrofen.UltraPullToRefresh.PtrFrameLayout frame)
		{
			// Resolves onUIRefreshPrepare on first use and keeps the ID for this instance.
			if (id_onUIRefreshPrepare_Lin_srain_cube_views_ptr_PtrFrameLayout_ == IntPtr.Zero)
				id_onUIRefreshPrepare_Lin_srain_cube_views_ptr_PtrFrameLayout_ = JNIEnv.GetMethodID (class_ref, "onUIRefreshPrepare", "(Lin/srain/cube/views/ptr/PtrFrameLayout;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (frame == null ? IntPtr.Zero : ((global::Java.Lang.Object) frame).Handle);
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_onUIRefreshPrepare_Lin_srain_cube_views_ptr_PtrFrameLayout_, __args);
		}

		static Delegate cb_onUIRefreshPrepare_Lin_srain_cube_views_ptr_PtrFrameLayout_;
		static Delegate GetOnUIRefreshPrepare_Lin_srain_cube_views_ptr_PtrFrameLayout_Handler ()
		{
			if (cb_onUIRefreshPrepare_Lin_srain_cube_views_ptr_PtrFrameLayout_ == null)
				cb_onUIRefreshPrepare_Lin_srain_cube_views_ptr_PtrFrameLayout_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnUIRefreshPrepare_Lin_srain_cube_views_ptr_PtrFrameLayout_);
			return cb_onUIRefreshPrepare_Lin_srain_cube_views_ptr_PtrFrameLayout_;
		}

		/// <summary>
		/// Forwards a Java onUIRefreshPrepare call to the managed implementation with the wrapped
		/// frame.
		/// </summary>
		static void n_OnUIRefreshPrepare_Lin_srain_cube_views_ptr_PtrFrameLayout_ (IntPtr jnienv, IntPtr native__this, IntPtr native_frame)
		{
			global::Calrofen.UltraPullToRefresh.IPtrUIHandler __this = global::Java.Lang.Object.GetObject<global::Calrofen.UltraPullToRefresh.IPtrUIHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Calrofen.UltraPullToRefresh.PtrFrameLayout frame = global::Java.Lang.Object.GetObject<global::Calrofen.UltraPullToRefresh.PtrFrameLayout> (native_frame, JniHandleOwnership.DoNotTransfer);
			__this.OnUIRefreshPrepare (frame);
		}

		IntPtr id_onUIReset_Lin_srain_cube_views_ptr_PtrFrameLayout_;
		// Metadata.xml XPath method reference: path="/api/package[@name='in.srain.cube.views.ptr']/interface[@name='PtrUIHandler']/method[@name='onUIReset' and count(parameter)=1 and parameter[1][@type='in.srain.cube.views.ptr.PtrFrameLayout']]"
		public unsafe void OnUIReset (global::Calrofen.UltraPullToRefresh.PtrFrameLayout frame)
		{
			// Resolves onUIReset on first use; later calls reuse the cached ID.
			if (id_onUIReset_Lin_srain_cube_views_ptr_PtrFrameLayout_ == IntPtr.Zero)
				id_onUIReset_Lin_srain_cube_views_ptr_PtrFrameLayout_ = JNIEnv.GetMethodID (class_ref, "onUIReset", "(Lin/srain/cube/views/ptr/PtrFrameLayout;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (frame == null ? IntPtr.Zero : ((global::Java.Lang.Object) frame).Handle);
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_onUIReset_Lin_srain_cube_views_ptr_PtrFrameLayout_, __args);
		}

		static Delegate cb_onUIReset_Lin_srain_cube_views_ptr_PtrFrameLayout_;
		static Delegate GetOnUIReset_Lin_srain_cube_views_ptr_PtrFrameLayout_Handler ()
		{
			if (cb_onUIReset_Lin_srain_cube_views_ptr_PtrFrameLayout_ == null)
				cb_onUIReset_Lin_srain_cube_views_ptr_PtrFrameLayout_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnUIReset_Lin_srain_cube_views_ptr_PtrFrameLayout_);
			return cb_onUIReset_Lin_srain_cube_views_ptr_PtrFrameLayout_;
		}

		/// <summary>
		/// Forwards a Java onUIReset call to the managed implementation; neither handle changes
		/// ownership.
		/// </summary>
		static void n_OnUIReset_Lin_srain_cube_views_ptr_PtrFrameLayout_ (IntPtr jnienv, IntPtr native__this, IntPtr native_frame)
		{
			global::Calrofen.UltraPullToRefresh.IPtrUIHandler __this = global::Java.Lang.Object.GetObject<global::Calrofen.UltraPullToRefresh.IPtrUIHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Calrofen.UltraPullToRefresh.PtrFrameLayout frame = global::Java.Lang.Object.GetObject<global::Calrofen.UltraPullToRefresh.PtrFrameLayout> (native_frame, JniHandleOwnership.DoNotTransfer);
			__this.OnUIReset (frame);
		}

		/// <summary>
		/// Binds the JNI name of the interface to this invoker; it supplies JniPeerMembers,
		/// ThresholdType and the class that Validate checks against.
		/// </summary>
		internal static readonly global::Java.Interop.JniPeerMembers _members = new global::Java.Interop.JniPeerMembers ("in/srain/cube/views/ptr/PtrUIHandler", typeof (IPtrUIHandlerInvoker));
	}
}
