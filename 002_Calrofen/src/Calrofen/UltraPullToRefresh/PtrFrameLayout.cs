/*
 * Binds the Java PtrFrameLayout view group to C#. Each public constructor has the peer members
 * create the Java object and takes over its handle. The HeaderView property forwards get and set
 * to Java's getHeaderView and setHeaderView by their JNI signatures. The static _members holds the
 * JNI class and the method lookup shared by all instances, and the Register attributes tie each
 * member to its Java name and signature.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Calrofen.UltraPullToRefresh {
	// Metadata.xml XPath class reference: path="/api/package[@name='in.dormetra.cube.views.ptr']/class[@name='PtrFrameLayout']"
	[global::Android.Runtime.Register ("in/dormetra/cube/views/ptr/PtrFrameLayout", DoNotGenerateAcw=true)]
	public class PtrFrameLayout : global::Android.Views.ViewGroup {

		internal static readonly JniPeerMembers _members = new XAPeerMembers ("in/dormetra/cube/views/ptr/PtrFrameLayout", typeof (PtrFrameLayout));

		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected PtrFrameLayout (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[global::Android.Runtime.Register (".ctor", "(Landroid/content/Context;)V", "")]
		public unsafe PtrFrameLayout (global::Android.Content.Context context) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when a handle is already set, so the Java object is not made twice.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null context reaches Java as a null reference (IntPtr.Zero).
				__args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				// Creation takes two steps: StartCreateInstance returns a reference for the
				// runtime type, SetHandle binds it to this peer, and FinishCreateInstance then
				// runs the constructor with the same arguments. The handle has to be set before
				// the finishing call, since that call acts on this.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;)V", this, __args);
			} finally {
			}
		}

		[global::Android.Runtime.Register (".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;)V", "")]
		public unsafe PtrFrameLayout (global::Android.Content.Context context, global::Android.Util.IAttributeSet attrs) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue (attrs == null ? IntPtr.Zero : ((global::Java.Lang.Object) attrs).Handle);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;Landroid/util/AttributeSet;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;Landroid/util/AttributeSet;)V", this, __args);
			} finally {
			}
		}

		public virtual unsafe global::Android.Views.View HeaderView {
			[global::Android.Runtime.Register ("getHeaderView", "()Landroid/view/View;", "GetGetHeaderViewHandler")]
			get {
				// The returned local reference goes to GetObject, which takes ownership of it and
				// yields the managed View peer.
				return global::Java.Lang.Object.GetObject<global::Android.Views.View> (_members.InstanceMethods.InvokeVirtualObjectMethod ("getHeaderView.()Landroid/view/View;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
			[global::Android.Runtime.Register ("setHeaderView", "(Landroid/view/View;)V", "GetSetHeaderView_Landroid_view_View_Handler")]
			set {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setHeaderView.(Landroid/view/View;)V", this, __args);
			}
		}
	}
}
