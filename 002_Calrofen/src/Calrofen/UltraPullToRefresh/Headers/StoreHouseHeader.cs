/*
 * Exposes a Java pull-to-refresh header view to managed code so it can be created, configured and
 * told about refresh events through JNI. Each Java member is bridged in both directions. A managed
 * wrapper packs its arguments into a stack-allocated JniArgumentValue array and invokes the Java
 * method by name and signature through the shared _members table. A static n_ callback, reached
 * through a lazily built delegate, resolves the managed peer and calls the matching virtual
 * member, so a managed override runs when Java calls in. Reference arguments become JNI local
 * references that are released in finally blocks, while returned objects take over their local
 * reference.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Android.Views;
using Android.Content;
using Android.Util;
using Java.Interop;
using Calrofen.UltraPullToRefresh;

using Calrofen.UltraPullToRefresh.Indicators;

namespace Calrofen.UltraPullToRefresh.Headers {
	// Metadata.xml XPath class reference: path="/api/package[@name='in.srain.cube.views.ptr.header']/class[@name='StoreHouseHeader']"
	[global::Android.Runtime.Register ("in/srain/cube/views/ptr/header/StoreHouseHeader", DoNotGenerateAcw=true)]
	public class StoreHouseHeader : global::Android.Views.View, global::Calrofen.UltraPullToRefresh.IPtrUIHandler {

		/// <summary>
		/// Bridges the Java instance field mItemList, declared as a java.util.ArrayList, rather
		/// than a Java method. Reads and writes go straight to the field through
		/// _members.InstanceFields with no getter or setter call on the Java side. Any Java logic
		/// tied to that list therefore does not run when the field is written from managed code.
		/// </summary>
		[global::Android.Runtime.Register ("mItemList")]
		public global::System.Collections.IList MItemList {
			get {
				// The key joins the field name and its JNI type descriptor with a dot, and the JNI
				// lookup needs both. The result is a local reference, and only its raw handle is
				// taken here.
				IntPtr __ret = _members.InstanceFields.GetObjectValue ("mItemList.Ljava/util/ArrayList;", this).Handle;
				// TransferLocalRef hands the local reference to the JavaList wrapper, which
				// becomes responsible for it. The wrapper works on the live Java list, so changes
				// made through it show up on the Java side.
				return global::Android.Runtime.JavaList.FromJniHandle (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				// The managed list is turned into a Java list as a local reference before it is
				// stored. The field keeps the object reachable on its own, which is why this
				// temporary reference can be released afterwards.
				IntPtr native_value = JavaList.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("mItemList.Ljava/util/ArrayList;", this, new JniObjectReference (native_value));
				} finally {
					// Runs even if SetValue throws, so repeated assignments do not pile up local
					// references in the current JNI frame.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// One static table per class, keyed by the Java class name. Every constructor, field
		/// access and method wrapper below resolves its Java member through this table by a
		/// "name.signature" string. It is not tied to any one instance.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("in/srain/cube/views/ptr/header/StoreHouseHeader", typeof (StoreHouseHeader));

		/// <summary>
		/// The new modifier hides the inherited View value, so code asking this type for its class
		/// reference gets the JNI handle of this header's Java class, not View's.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands the shared member table to the base peer machinery so inherited operations also
		/// resolve against this Java class.
		/// </summary>
		public override JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Together with ThresholdType this reports this class's Java class and managed type to the
		/// base peer machinery, which compares them against the runtime type of each instance.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when a managed wrapper must be made for a Java object that already exists. The
		/// handle and the ownership rule are passed to the base unchanged, and no Java constructor
		/// runs.
		/// </summary>
		protected StoreHouseHeader (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// The base is given a zero handle so no Java object exists yet when the body starts. The
		/// body then creates one with the single Context argument.
		/// </summary>
		[global::Android.Runtime.Register (".ctor", "(Landroid/content/Context;)V", "")]
		public unsafe StoreHouseHeader (global::Android.Content.Context context) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means the base already bound this peer to a Java object, so going
			// on would build a second one.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null context is passed to Java as a null reference, not rejected, so any null
				// handling is left to the Java constructor.
				__args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				// GetType() is passed rather than this class, so a managed subclass gets an
				// instance of its own Java counterpart rather than a plain header.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;)V", GetType (), __args);
				// The handle is attached before FinishCreateInstance, so the peer is already bound
				// when the Java constructor finishes. Callbacks raised during construction can
				// then find this managed object.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;)V", this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Same creation sequence as the Context-only constructor, for the two-argument Java
		/// constructor used when the view is inflated with attributes.
		/// </summary>
		[global::Android.Runtime.Register (".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;)V", "")]
		public unsafe StoreHouseHeader (global::Android.Content.Context context, global::Android.Util.IAttributeSet attrs) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				// A null attribute set becomes a null JNI reference in the same way as a null
				// context.
				__args [1] = new JniArgumentValue (attrs == null ? IntPtr.Zero : ((global::Java.Lang.Object) attrs).Handle);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;Landroid/util/AttributeSet;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;Landroid/util/AttributeSet;)V", this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Three-argument form. It adds a default style attribute, which is passed as a plain int
		/// with no check.
		/// </summary>
		[global::Android.Runtime.Register (".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;I)V", "")]
		public unsafe StoreHouseHeader (global::Android.Content.Context context, global::Android.Util.IAttributeSet attrs, int defStyleAttr) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue (attrs == null ? IntPtr.Zero : ((global::Java.Lang.Object) attrs).Handle);
				// The int is copied straight into the argument slot, since JNI primitives need no
				// reference handling.
				__args [2] = new JniArgumentValue (defStyleAttr);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;Landroid/util/AttributeSet;I)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;Landroid/util/AttributeSet;I)V", this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Cached callback delegate for the Java getter. It stays null until the runtime first asks
		/// for the handler, and is then reused for every later call.
		/// </summary>
		static Delegate cb_getLoadingAniDuration;
#pragma warning disable 0169
		/// <summary>
		/// The method name matches the handler named in the Register attribute on the
		/// LoadingAniDuration getter, which is how the runtime finds it when binding the Java
		/// native method to managed code.
		/// </summary>
		static Delegate GetGetLoadingAniDurationHandler ()
		{
			if (cb_getLoadingAniDuration == null)
				cb_getLoadingAniDuration = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetLoadingAniDuration);
			return cb_getLoadingAniDuration;
		}

		/// <summary>
		/// Entry point when Java calls getLoadingAniDuration on an object backed by a managed
		/// subclass. DoNotTransfer leaves the this-reference owned by the Java caller.
		/// </summary>
		static int n_GetLoadingAniDuration (IntPtr jnienv, IntPtr native__this)
		{
			global::Calrofen.UltraPullToRefresh.Headers.StoreHouseHeader __this = global::Java.Lang.Object.GetObject<global::Calrofen.UltraPullToRefresh.Headers.StoreHouseHeader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Goes through the virtual property, so a managed override supplies the value Java
			// receives.
			return __this.LoadingAniDuration;
		}
#pragma warning restore 0169

		static Delegate cb_setLoadingAniDuration_I;
#pragma warning disable 0169
		static Delegate GetSetLoadingAniDuration_IHandler ()
		{
			if (cb_setLoadingAniDuration_I == null)
				cb_setLoadingAniDuration_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetLoadingAniDuration_I);
			return cb_setLoadingAniDuration_I;
		}

		/// <summary>
		/// Receives the new duration from Java and assigns it through the virtual setter, so an
		/// override sees every value Java sets.
		/// </summary>
		static void n_SetLoadingAniDuration_I (IntPtr jnienv, IntPtr native__this, int duration)
		{
			global::Calrofen.UltraPullToRefresh.Headers.StoreHouseHeader __this = global::Java.Lang.Object.GetObject<global::Calrofen.UltraPullToRefresh.Headers.StoreHouseHeader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.LoadingAniDuration = duration;
		}
#pragma warning restore 0169

		/// <summary>
		/// The getter calls the Java method with a null argument array because it takes no
		/// parameters. The setter passes one int. No range is enforced here, so zero or negative
		/// durations reach Java as given.
		/// </summary>
		public virtual unsafe int LoadingAniDuration {
			[global::Android.Runtime.Register ("getLoadingAniDuration", "()I", "GetGetLoadingAniDurationHandler")]
			get {
				return _members.InstanceMethods.InvokeVirtualInt32Method ("getLoadingAniDuration.()I", this, null);
			}
			[global::Android.Runtime.Register ("setLoadingAniDuration", "(I)V", "GetSetLoadingAniDuration_IHandler")]
			set {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setLoadingAniDuration.(I)V", this, __args);
			}
		}

		static Delegate cb_getScale;
#pragma warning disable 0169
		static Delegate GetGetScaleHandler ()
		{
			if (cb_getScale == null)
				cb_getScale = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, float>) n_GetScale);
			return cb_getScale;
		}

		/// <summary>
		/// Java-to-managed path for getScale. The float returned by the managed property goes back
		/// to Java as a JNI float.
		/// </summary>
		static float n_GetScale (IntPtr jnienv, IntPtr native__this)
		{
			global::Calrofen.UltraPullToRefresh.Headers.StoreHouseHeader __this = global::Java.Lang.Object.GetObject<global::Calrofen.UltraPullToRefresh.Headers.StoreHouseHeader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Scale;
		}
#pragma warning restore 0169

		static Delegate cb_setScale_F;
#pragma warning disable 0169
		static Delegate GetSetScale_FHandler ()
		{
			if (cb_setScale_F == null)
				cb_setScale_F = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, float>) n_SetScale_F);
			return cb_setScale_F;
		}

		static void n_SetScale_F (IntPtr jnienv, IntPtr native__this, float scale)
		{
			global::Calrofen.UltraPullToRefresh.Headers.StoreHouseHeader __this = global::Java.Lang.Object.GetObject<global::Calrofen.UltraPullToRefresh.Headers.StoreHouseHeader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Scale = scale;
		}
#pragma warning restore 0169

		/// <summary>
		/// Float property bridged to Java's getScale and setScale. Values pass through unchanged in
		/// both directions, with no clamping on the managed side.
		/// </summary>
		public virtual unsafe float Scale {
			[global::Android.Runtime.Register ("getScale", "()F", "GetGetScaleHandler")]
			get {
				return _members.InstanceMethods.InvokeVirtualSingleMethod ("getScale.()F", this, null);
			}
			[global::Android.Runtime.Register ("setScale", "(F)V", "GetSetScale_FHandler")]
			set {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setScale.(F)V", this, __args);
			}
		}

		static Delegate cb_initWithPointList_Ljava_util_ArrayList_;
#pragma warning disable 0169
		static Delegate GetInitWithPointList_Ljava_util_ArrayList_Handler ()
		{
			if (cb_initWithPointList_Ljava_util_ArrayList_ == null)
				cb_initWithPointList_Ljava_util_ArrayList_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_InitWithPointList_Ljava_util_ArrayList_);
			return cb_initWithPointList_Ljava_util_ArrayList_;
		}

		/// <summary>
		/// Wraps the incoming Java ArrayList without taking ownership, so the list stays owned by
		/// the Java caller. Element reads go through JNI as float arrays.
		/// </summary>
		static void n_InitWithPointList_Ljava_util_ArrayList_ (IntPtr jnienv, IntPtr native__this, IntPtr native_pointList)
		{
			global::Calrofen.UltraPullToRefresh.Headers.StoreHouseHeader __this = global::Java.Lang.Object.GetObject<global::Calrofen.UltraPullToRefresh.Headers.StoreHouseHeader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::System.Collections.Generic.IList<float[]> pointList = global::Android.Runtime.JavaList<float[]>.FromJniHandle (native_pointList, JniHandleOwnership.DoNotTransfer);
			__this.InitWithPointList (pointList);
		}
#pragma warning restore 0169

		/// <summary>
		/// Converts the managed list of float arrays into a Java ArrayList held as a local
		/// reference. It then calls initWithPointList, whose Register signature declares a
		/// java.util.ArrayList parameter.
		/// </summary>
		[global::Android.Runtime.Register ("initWithPointList", "(Ljava/util/ArrayList;)V", "GetInitWithPointList_Ljava_util_ArrayList_Handler")]
		public virtual unsafe void InitWithPointList (global::System.Collections.Generic.IList<float[]> pointList)
		{
			IntPtr native_pointList = JavaList<float[]>.ToLocalJniHandle (pointList);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_pointList);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("initWithPointList.(Ljava/util/ArrayList;)V", this, __args);
			} finally {
				// Released in finally, so a Java exception during the call does not leak the
				// temporary list reference.
				JNIEnv.DeleteLocalRef (native_pointList);
			}
		}

		static Delegate cb_initWithString_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetInitWithString_Ljava_lang_String_Handler ()
		{
			if (cb_initWithString_Ljava_lang_String_ == null)
				cb_initWithString_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_InitWithString_Ljava_lang_String_);
			return cb_initWithString_Ljava_lang_String_;
		}

		static void n_InitWithString_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_str)
		{
			global::Calrofen.UltraPullToRefresh.Headers.StoreHouseHeader __this = global::Java.Lang.Object.GetObject<global::Calrofen.UltraPullToRefresh.Headers.StoreHouseHeader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Copies the Java string into a managed string. The reference itself stays with the
			// caller because of DoNotTransfer.
			string str = JNIEnv.GetString (native_str, JniHandleOwnership.DoNotTransfer);
			__this.InitWithString (str);
		}
#pragma warning restore 0169

		/// <summary>
		/// The string is copied into a new Java string, the call is made, and the temporary local
		/// reference is released afterwards.
		/// </summary>
		[global::Android.Runtime.Register ("initWithString", "(Ljava/lang/String;)V", "GetInitWithString_Ljava_lang_String_Handler")]
		public virtual unsafe void InitWithString (string str)
		{
			// NewString creates a fresh Java string as a local reference. That reference must be
			// deleted by this method, which the finally block does.
			IntPtr native_str = JNIEnv.NewString (str);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_str);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("initWithString.(Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_str);
			}
		}

		static Delegate cb_initWithString_Ljava_lang_String_I;
#pragma warning disable 0169
		static Delegate GetInitWithString_Ljava_lang_String_IHandler ()
		{
			if (cb_initWithString_Ljava_lang_String_I == null)
				cb_initWithString_Ljava_lang_String_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int>) n_InitWithString_Ljava_lang_String_I);
			return cb_initWithString_Ljava_lang_String_I;
		}

		/// <summary>
		/// Callback for the two-argument overload. The font size arrives as a plain int and is
		/// forwarded with the converted string.
		/// </summary>
		static void n_InitWithString_Ljava_lang_String_I (IntPtr jnienv, IntPtr native__this, IntPtr native_str, int fontSize)
		{
			global::Calrofen.UltraPullToRefresh.Headers.StoreHouseHeader __this = global::Java.Lang.Object.GetObject<global::Calrofen.UltraPullToRefresh.Headers.StoreHouseHeader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string str = JNIEnv.GetString (native_str, JniHandleOwnership.DoNotTransfer);
			__this.InitWithString (str, fontSize);
		}
#pragma warning restore 0169

		/// <summary>
		/// Same string marshalling as the single-argument overload, plus the fontSize int in the
		/// second slot. Java tells the two overloads apart by the (Ljava/lang/String;I)V signature.
		/// </summary>
		[global::Android.Runtime.Register ("initWithString", "(Ljava/lang/String;I)V", "GetInitWithString_Ljava_lang_String_IHandler")]
		public virtual unsafe void InitWithString (string str, int fontSize)
		{
			IntPtr native_str = JNIEnv.NewString (str);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_str);
				__args [1] = new JniArgumentValue (fontSize);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("initWithString.(Ljava/lang/String;I)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_str);
			}
		}

		static Delegate cb_initWithStringArray_I;
#pragma warning disable 0169
		static Delegate GetInitWithStringArray_IHandler ()
		{
			if (cb_initWithStringArray_I == null)
				cb_initWithStringArray_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_InitWithStringArray_I);
			return cb_initWithStringArray_I;
		}

		static void n_InitWithStringArray_I (IntPtr jnienv, IntPtr native__this, int id)
		{
			global::Calrofen.UltraPullToRefresh.Headers.StoreHouseHeader __this = global::Java.Lang.Object.GetObject<global::Calrofen.UltraPullToRefresh.Headers.StoreHouseHeader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.InitWithStringArray (id);
		}
#pragma warning restore 0169

		/// <summary>
		/// Takes only an int, so no references need to be created or released. The value is handed
		/// to Java's initWithStringArray unchanged.
		/// </summary>
		[global::Android.Runtime.Register ("initWithStringArray", "(I)V", "GetInitWithStringArray_IHandler")]
		public virtual unsafe void InitWithStringArray (int id)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (id);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("initWithStringArray.(I)V", this, __args);
		}

		static Delegate cb_onDraw_Landroid_graphics_Canvas_;
#pragma warning disable 0169
		static Delegate GetOnDraw_Landroid_graphics_Canvas_Handler ()
		{
			if (cb_onDraw_Landroid_graphics_Canvas_ == null)
				cb_onDraw_Landroid_graphics_Canvas_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnDraw_Landroid_graphics_Canvas_);
			return cb_onDraw_Landroid_graphics_Canvas_;
		}

		static void n_OnDraw_Landroid_graphics_Canvas_ (IntPtr jnienv, IntPtr native__this, IntPtr native_canvas)
		{
			global::Calrofen.UltraPullToRefresh.Headers.StoreHouseHeader __this = global::Java.Lang.Object.GetObject<global::Calrofen.UltraPullToRefresh.Headers.StoreHouseHeader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Canvas is wrapped without taking ownership because Java owns it for the length
			// of the draw pass.
			global::Android.Graphics.Canvas canvas = global::Java.Lang.Object.GetObject<global::Android.Graphics.Canvas> (native_canvas, JniHandleOwnership.DoNotTransfer);
			__this.OnDraw (canvas);
		}
#pragma warning restore 0169

		/// <summary>
		/// Forwards a draw request to Java's onDraw. A managed subclass that overrides this method
		/// is what the n_ callback reaches when Java draws the view.
		/// </summary>
		[global::Android.Runtime.Register ("onDraw", "(Landroid/graphics/Canvas;)V", "GetOnDraw_Landroid_graphics_Canvas_Handler")]
		public virtual unsafe void OnDraw (global::Android.Graphics.Canvas canvas)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (canvas == null ? IntPtr.Zero : ((global::Java.Lang.Object) canvas).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("onDraw.(Landroid/graphics/Canvas;)V", this, __args);
		}

		/// <summary>
		/// The long name spells out the full Java signature so this cache cannot clash with another
		/// overload of onUIPositionChange.
		/// </summary>
		static Delegate cb_onUIPositionChange_Lin_srain_cube_views_ptr_PtrFrameLayout_ZBLin_srain_cube_views_ptr_indicator_PtrIndicator_;
#pragma warning disable 0169
		static Delegate GetOnUIPositionChange_Lin_srain_cube_views_ptr_PtrFrameLayout_ZBLin_srain_cube_views_ptr_indicator_PtrIndicator_Handler ()
		{
			if (cb_onUIPositionChange_Lin_srain_cube_views_ptr_PtrFrameLayout_ZBLin_srain_cube_views_ptr_indicator_PtrIndicator_ == null)
				cb_onUIPositionChange_Lin_srain_cube_views_ptr_PtrFrameLayout_ZBLin_srain_cube_views_ptr_indicator_PtrIndicator_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, bool, sbyte, IntPtr>) n_OnUIPositionChange_Lin_srain_cube_views_ptr_PtrFrameLayout_ZBLin_srain_cube_views_ptr_indicator_PtrIndicator_);
			return cb_onUIPositionChange_Lin_srain_cube_views_ptr_PtrFrameLayout_ZBLin_srain_cube_views_ptr_indicator_PtrIndicator_;
		}

		/// <summary>
		/// The boolean and the sbyte status come in as JNI primitives matching the Z and B codes of
		/// the Java signature. Only the frame and the indicator need peer lookups.
		/// </summary>
		static void n_OnUIPositionChange_Lin_srain_cube_views_ptr_PtrFrameLayout_ZBLin_srain_cube_views_ptr_indicator_PtrIndicator_ (IntPtr jnienv, IntPtr native__this, IntPtr native_frame, bool isUnderTouch, sbyte status, IntPtr native_ptrIndicator)
		{
			global::Calrofen.UltraPullToRefresh.Headers.StoreHouseHeader __this = global::Java.Lang.Object.GetObject<global::Calrofen.UltraPullToRefresh.Headers.StoreHouseHeader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Calrofen.UltraPullToRefresh.PtrFrameLayout frame = global::Java.Lang.Object.GetObject<global::Calrofen.UltraPullToRefresh.PtrFrameLayout> (native_frame, JniHandleOwnership.DoNotTransfer);
			global::Calrofen.UltraPullToRefresh.Indicators.PtrIndicator ptrIndicator = global::Java.Lang.Object.GetObject<global::Calrofen.UltraPullToRefresh.Indicators.PtrIndicator> (native_ptrIndicator, JniHandleOwnership.DoNotTransfer);
			__this.OnUIPositionChange (frame, isUnderTouch, status, ptrIndicator);
		}
#pragma warning restore 0169

		/// <summary>
		/// In the signature, Z is the boolean touch flag and B is the byte status. The signed byte
		/// means status values span -128 to 127.
		/// </summary>
		[global::Android.Runtime.Register ("onUIPositionChange", "(Lin/srain/cube/views/ptr/PtrFrameLayout;ZBLin/srain/cube/views/ptr/indicator/PtrIndicator;)V", "GetOnUIPositionChange_Lin_srain_cube_views_ptr_PtrFrameLayout_ZBLin_srain_cube_views_ptr_indicator_PtrIndicator_Handler")]
		public virtual unsafe void OnUIPositionChange (global::Calrofen.UltraPullToRefresh.PtrFrameLayout frame, bool isUnderTouch, sbyte status, global::Calrofen.UltraPullToRefresh.Indicators.PtrIndicator ptrIndicator)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [4];
			__args [0] = new JniArgumentValue (frame == null ? IntPtr.Zero : ((global::Java.Lang.Object) frame).Handle);
			__args [1] = new JniArgumentValue (isUnderTouch);
			// Status goes through as a signed byte with no conversion, so negative values reach
			// Java unchanged.
			__args [2] = new JniArgumentValue (status);
			// A null indicator is sent as a null reference, like the frame in the first slot.
			__args [3] = new JniArgumentValue (ptrIndicator == null ? IntPtr.Zero : ((global::Java.Lang.Object) ptrIndicator).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("onUIPositionChange.(Lin/srain/cube/views/ptr/PtrFrameLayout;ZBLin/srain/cube/views/ptr/indicator/PtrIndicator;)V", this, __args);
		}

		static Delegate cb_onUIRefreshBegin_Lin_srain_cube_views_ptr_PtrFrameLayout_;
#pragma warning disable 0169
		static Delegate GetOnUIRefreshBegin_Lin_srain_cube_views_ptr_PtrFrameLayout_Handler ()
		{
			if (cb_onUIRefreshBegin_Lin_srain_cube_views_ptr_PtrFrameLayout_ == null)
				cb_onUIRefreshBegin_Lin_srain_cube_views_ptr_PtrFrameLayout_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnUIRefreshBegin_Lin_srain_cube_views_ptr_PtrFrameLayout_);
			return cb_onUIRefreshBegin_Lin_srain_cube_views_ptr_PtrFrameLayout_;
		}

		static void n_OnUIRefreshBegin_Lin_srain_cube_views_ptr_PtrFrameLayout_ (IntPtr jnienv, IntPtr native__this, IntPtr native_frame)
		{
			global::Calrofen.UltraPullToRefresh.Headers.StoreHouseHeader __this = global::Java.Lang.Object.GetObject<global::Calrofen.UltraPullToRefresh.Headers.StoreHouseHeader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Calrofen.UltraPullToRefresh.PtrFrameLayout frame = global::Java.Lang.Object.GetObject<global::Calrofen.UltraPullToRefresh.PtrFrameLayout> (native_frame, JniHandleOwnership.DoNotTransfer);
			__this.OnUIRefreshBegin (frame);
		}
#pragma warning restore 0169

		/// <summary>
		/// Refresh-begin notification from the IPtrUIHandler contract. It forwards the frame handle
		/// to Java, or a null reference when the frame is null.
		/// </summary>
		[global::Android.Runtime.Register ("onUIRefreshBegin", "(Lin/srain/cube/views/ptr/PtrFrameLayout;)V", "GetOnUIRefreshBegin_Lin_srain_cube_views_ptr_PtrFrameLayout_Handler")]
		public virtual unsafe void OnUIRefreshBegin (global::Calrofen.UltraPullToRefresh.PtrFrameLayout frame)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (frame == null ? IntPtr.Zero : ((global::Java.Lang.Object) frame).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("onUIRefreshBegin.(Lin/srain/cube/views/ptr/PtrFrameLayout;)V", this, __args);
		}

		static Delegate cb_onUIRefreshComplete_Lin_srain_cube_views_ptr_PtrFrameLayout_;
#pragma warning disable 0169
		static Delegate GetOnUIRefreshComplete_Lin_srain_cube_views_ptr_PtrFrameLayout_Handler ()
		{
			if (cb_onUIRefreshComplete_Lin_srain_cube_views_ptr_PtrFrameLayout_ == null)
				cb_onUIRefreshComplete_Lin_srain_cube_views_ptr_PtrFrameLayout_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnUIRefreshComplete_Lin_srain_cube_views_ptr_PtrFrameLayout_);
			return cb_onUIRefreshComplete_Lin_srain_cube_views_ptr_PtrFrameLayout_;
		}

		static void n_OnUIRefreshComplete_Lin_srain_cube_views_ptr_PtrFrameLayout_ (IntPtr jnienv, IntPtr native__this, IntPtr native_frame)
		{
			global::Calrofen.UltraPullToRefresh.Headers.StoreHouseHeader __this = global::Java.Lang.Object.GetObject<global::Calrofen.UltraPullToRefresh.Headers.StoreHouseHeader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Calrofen.UltraPullToRefresh.PtrFrameLayout frame = global::Java.Lang.Object.GetObject<global::Calrofen.UltraPullToRefresh.PtrFrameLayout> (native_frame, JniHandleOwnership.DoNotTransfer);
			__this.OnUIRefreshComplete (frame);
		}
#pragma warning restore 0169

		/// <summary>
		/// Refresh-complete notification. It uses the same single-frame marshalling as the other UI
		/// callbacks.
		/// </summary>
		[global::Android.Runtime.Register ("onUIRefreshComplete", "(Lin/srain/cube/views/ptr/PtrFrameLayout;)V", "GetOnUIRefreshComplete_Lin_srain_cube_views_ptr_PtrFrameLayout_Handler")]
		public virtual unsafe void OnUIRefreshComplete (global::Calrofen.UltraPullToRefresh.PtrFrameLayout frame)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (frame == null ? IntPtr.Zero : ((global::Java.Lang.Object) frame).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("onUIRefreshComplete.(Lin/srain/cube/views/ptr/PtrFrameLayout;)V", this, __args);
		}

		static Delegate cb_onUIRefreshPrepare_Lin_srain_cube_views_ptr_PtrFrameLayout_;
#pragma warning disable 0169
		static Delegate GetOnUIRefreshPrepare_Lin_srain_cube_views_ptr_PtrFrameLayout_Handler ()
		{
			if (cb_onUIRefreshPrepare_Lin_srain_cube_views_ptr_PtrFrameLayout_ == null)
				cb_onUIRefreshPrepare_Lin_srain_cube_views_ptr_PtrFrameLayout_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnUIRefreshPrepare_Lin_srain_cube_views_ptr_PtrFrameLayout_);
			return cb_onUIRefreshPrepare_Lin_srain_cube_views_ptr_PtrFrameLayout_;
		}

		static void n_OnUIRefreshPrepare_Lin_srain_cube_views_ptr_PtrFrameLayout_ (IntPtr jnienv, IntPtr native__this, IntPtr native_frame)
		{
			global::Calrofen.UltraPullToRefresh.Headers.StoreHouseHeader __this = global::Java.Lang.Object.GetObject<global::Calrofen.UltraPullToRefresh.Headers.StoreHouseHeader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Calrofen.UltraPullToRefresh.PtrFrameLayout frame = global::Java.Lang.Object.GetObject<global::Calrofen.UltraPullToRefresh.PtrFrameLayout> (native_frame, JniHandleOwnership.DoNotTransfer);
			__this.OnUIRefreshPrepare (frame);
		}
#pragma warning restore 0169

		/// <summary>
		/// Refresh-prepare notification, marshalled the same way as the other single-frame
		/// callbacks.
		/// </summary>
		[global::Android.Runtime.Register ("onUIRefreshPrepare", "(Lin/srain/cube/views/ptr/PtrFrameLayout;)V", "GetOnUIRefreshPrepare_Lin_srain_cube_views_ptr_PtrFrameLayout_Handler")]
		public virtual unsafe void OnUIRefreshPrepare (global::Calrofen.UltraPullToRefresh.PtrFrameLayout frame)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (frame == null ? IntPtr.Zero : ((global::Java.Lang.Object) frame).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("onUIRefreshPrepare.(Lin/srain/cube/views/ptr/PtrFrameLayout;)V", this, __args);
		}

		static Delegate cb_onUIReset_Lin_srain_cube_views_ptr_PtrFrameLayout_;
#pragma warning disable 0169
		static Delegate GetOnUIReset_Lin_srain_cube_views_ptr_PtrFrameLayout_Handler ()
		{
			if (cb_onUIReset_Lin_srain_cube_views_ptr_PtrFrameLayout_ == null)
				cb_onUIReset_Lin_srain_cube_views_ptr_PtrFrameLayout_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnUIReset_Lin_srain_cube_views_ptr_PtrFrameLayout_);
			return cb_onUIReset_Lin_srain_cube_views_ptr_PtrFrameLayout_;
		}

		static void n_OnUIReset_Lin_srain_cube_views_ptr_PtrFrameLayout_ (IntPtr jnienv, IntPtr native__this, IntPtr native_frame)
		{
			global::Calrofen.UltraPullToRefresh.Headers.StoreHouseHeader __this = global::Java.Lang.Object.GetObject<global::Calrofen.UltraPullToRefresh.Headers.StoreHouseHeader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Calrofen.UltraPullToRefresh.PtrFrameLayout frame = global::Java.Lang.Object.GetObject<global::Calrofen.UltraPullToRefresh.PtrFrameLayout> (native_frame, JniHandleOwnership.DoNotTransfer);
			__this.OnUIReset (frame);
		}
#pragma warning restore 0169

		/// <summary>
		/// Reset notification, which passes only the frame.
		/// </summary>
		[global::Android.Runtime.Register ("onUIReset", "(Lin/srain/cube/views/ptr/PtrFrameLayout;)V", "GetOnUIReset_Lin_srain_cube_views_ptr_PtrFrameLayout_Handler")]
		public virtual unsafe void OnUIReset (global::Calrofen.UltraPullToRefresh.PtrFrameLayout frame)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (frame == null ? IntPtr.Zero : ((global::Java.Lang.Object) frame).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("onUIReset.(Lin/srain/cube/views/ptr/PtrFrameLayout;)V", this, __args);
		}

		static Delegate cb_setDropHeight_I;
#pragma warning disable 0169
		static Delegate GetSetDropHeight_IHandler ()
		{
			if (cb_setDropHeight_I == null)
				cb_setDropHeight_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_SetDropHeight_I);
			return cb_setDropHeight_I;
		}

		/// <summary>
		/// Converts the header returned by the managed method back into a JNI local reference. This
		/// lets Java chain on whatever object the managed override returns.
		/// </summary>
		static IntPtr n_SetDropHeight_I (IntPtr jnienv, IntPtr native__this, int height)
		{
			global::Calrofen.UltraPullToRefresh.Headers.StoreHouseHeader __this = global::Java.Lang.Object.GetObject<global::Calrofen.UltraPullToRefresh.Headers.StoreHouseHeader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SetDropHeight (height));
		}
#pragma warning restore 0169

		/// <summary>
		/// Passes the height as an int and wraps the returned Java object as a header, taking over
		/// its local reference. Because a header comes back, calls can be chained, for example
		/// header.SetDropHeight(10).SetLineWidth(2), and each step acts on the object the previous
		/// Java call returned.
		/// </summary>
		[global::Android.Runtime.Register ("setDropHeight", "(I)Lin/srain/cube/views/ptr/header/StoreHouseHeader;", "GetSetDropHeight_IHandler")]
		public virtual unsafe global::Calrofen.UltraPullToRefresh.Headers.StoreHouseHeader SetDropHeight (int height)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (height);
			return global::Java.Lang.Object.GetObject<global::Calrofen.UltraPullToRefresh.Headers.StoreHouseHeader> (_members.InstanceMethods.InvokeVirtualObjectMethod ("setDropHeight.(I)Lin/srain/cube/views/ptr/header/StoreHouseHeader;", this, __args).Handle, JniHandleOwnership.TransferLocalRef);
		}

		static Delegate cb_setLineWidth_I;
#pragma warning disable 0169
		static Delegate GetSetLineWidth_IHandler ()
		{
			if (cb_setLineWidth_I == null)
				cb_setLineWidth_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_SetLineWidth_I);
			return cb_setLineWidth_I;
		}

		static IntPtr n_SetLineWidth_I (IntPtr jnienv, IntPtr native__this, int width)
		{
			global::Calrofen.UltraPullToRefresh.Headers.StoreHouseHeader __this = global::Java.Lang.Object.GetObject<global::Calrofen.UltraPullToRefresh.Headers.StoreHouseHeader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Same return path as SetDropHeight: the managed result is turned into a local
			// reference for the Java caller.
			return JNIEnv.ToLocalJniHandle (__this.SetLineWidth (width));
		}
#pragma warning restore 0169

		/// <summary>
		/// The width int is passed unchanged. The returned header allows calls to be chained, and
		/// its local reference is taken over by the wrapper.
		/// </summary>
		[global::Android.Runtime.Register ("setLineWidth", "(I)Lin/srain/cube/views/ptr/header/StoreHouseHeader;", "GetSetLineWidth_IHandler")]
		public virtual unsafe global::Calrofen.UltraPullToRefresh.Headers.StoreHouseHeader SetLineWidth (int width)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (width);
			return global::Java.Lang.Object.GetObject<global::Calrofen.UltraPullToRefresh.Headers.StoreHouseHeader> (_members.InstanceMethods.InvokeVirtualObjectMethod ("setLineWidth.(I)Lin/srain/cube/views/ptr/header/StoreHouseHeader;", this, __args).Handle, JniHandleOwnership.TransferLocalRef);
		}

		static Delegate cb_setTextColor_I;
#pragma warning disable 0169
		static Delegate GetSetTextColor_IHandler ()
		{
			if (cb_setTextColor_I == null)
				cb_setTextColor_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_SetTextColor_I);
			return cb_setTextColor_I;
		}

		static IntPtr n_SetTextColor_I (IntPtr jnienv, IntPtr native__this, int color)
		{
			global::Calrofen.UltraPullToRefresh.Headers.StoreHouseHeader __this = global::Java.Lang.Object.GetObject<global::Calrofen.UltraPullToRefresh.Headers.StoreHouseHeader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Java-to-managed path for setTextColor. It returns the header produced by the managed
			// method as a local reference.
			return JNIEnv.ToLocalJniHandle (__this.SetTextColor (color));
		}
#pragma warning restore 0169

		/// <summary>
		/// The color is passed unchanged as a packed int. A value above int.MaxValue, such as an
		/// opaque ARGB constant, has to be cast with unchecked on the managed side. The returned
		/// header supports chaining like the other setters.
		/// </summary>
		[global::Android.Runtime.Register ("setTextColor", "(I)Lin/srain/cube/views/ptr/header/StoreHouseHeader;", "GetSetTextColor_IHandler")]
		public virtual unsafe global::Calrofen.UltraPullToRefresh.Headers.StoreHouseHeader SetTextColor (int color)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (color);
			return global::Java.Lang.Object.GetObject<global::Calrofen.UltraPullToRefresh.Headers.StoreHouseHeader> (_members.InstanceMethods.InvokeVirtualObjectMethod ("setTextColor.(I)Lin/srain/cube/views/ptr/header/StoreHouseHeader;", this, __args).Handle, JniHandleOwnership.TransferLocalRef);
		}

	}
}
