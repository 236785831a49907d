/*
 * Binds a Java abstract class that also implements Runnable, so managed code can call its Java
 * methods and Java can call back into managed overrides. Calls from managed code go out through
 * the shared _members table, which finds each Java method by name and JNI signature. Calls from
 * Java come in through the static n_ methods. Each of these is handed to the runtime by a
 * Get…Handler method named in a Register attribute. The n_ method maps the raw JNI handle back to
 * its managed peer and runs the virtual method on it. PtrUIHandlerHookInvoker wraps Java instances
 * that have no managed subclass, supplying a concrete Run.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Calrofen.UltraPullToRefresh {

	[global::Android.Runtime.Register ("in/dormetra/cube/views/ptr/PtrUIHandlerHook", DoNotGenerateAcw=true)]
	public abstract class PtrUIHandlerHook : global::Java.Lang.Object, global::Java.Lang.IRunnable {
		/// <summary>
		/// Cached delegates for the Java-to-managed callbacks. Each one is built on the first
		/// request for its handler and reused after that.
		/// </summary>
		static Delegate cb_reset;
		static Delegate cb_resume;
		static Delegate cb_setResumeAction_Ljava_lang_Runnable_;
		static Delegate cb_takeOver;
		static Delegate cb_takeOver_Ljava_lang_Runnable_;
		static Delegate cb_run;

		[global::Android.Runtime.Register ("run", "()V", "GetRunHandler")]
		public abstract void Run ();

		/// <summary>
		/// JNI class handle of the bound Java type, taken from the shared member table.
		/// </summary>
		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object instead of creating one. The transfer value decides
		/// whether this peer takes over the given reference.
		/// </summary>
		protected PtrUIHandlerHook (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[Register (".ctor", "()V", "")]
		public unsafe PtrUIHandlerHook () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creating a Java object when this peer already has a handle.
			if (Handle != IntPtr.Zero)
				return;

			// Passing GetType() lets a managed subclass get an instance of its own Java
			// counterpart type rather than the abstract base. The three steps must run in order:
			// start, take ownership of the local reference, then run the Java constructor.
			var __o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

#pragma warning disable 0169
		static Delegate GetResetHandler ()
		{
			// The delegate is built lazily once, so repeated lookups by the runtime return the
			// same object.
			if (cb_reset == null)
				cb_reset = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Reset);
			return cb_reset;
		}

		static void n_Reset (IntPtr jnienv, IntPtr native__this)
		{
			// Called from Java. The peer is looked up without taking the JNI reference, because
			// Java still owns it. The call then goes to Reset, which may be overridden in managed
			// code.
			global::Java.Lang.Object.GetObject<global::Calrofen.UltraPullToRefresh.PtrUIHandlerHook> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).Reset ();
		}
#pragma warning restore 0169

		[Register ("reset", "()V", "GetResetHandler")]
		public virtual unsafe void Reset ()
		{
			// Calls the Java method found by the name and signature in the key string; no
			// arguments are passed.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("reset.()V", this, null);
		}

#pragma warning disable 0169
		static Delegate GetResumeHandler ()
		{
			if (cb_resume == null)
				cb_resume = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Resume);
			return cb_resume;
		}

		static void n_Resume (IntPtr jnienv, IntPtr native__this)
		{
			global::Java.Lang.Object.GetObject<global::Calrofen.UltraPullToRefresh.PtrUIHandlerHook> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).Resume ();
		}
#pragma warning restore 0169

		[Register ("resume", "()V", "GetResumeHandler")]
		public virtual unsafe void Resume ()
		{
			_members.InstanceMethods.InvokeVirtualVoidMethod ("resume.()V", this, null);
		}

#pragma warning disable 0169
		static Delegate GetSetResumeAction_Ljava_lang_Runnable_Handler ()
		{
			if (cb_setResumeAction_Ljava_lang_Runnable_ == null)
				cb_setResumeAction_Ljava_lang_Runnable_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetResumeAction_Ljava_lang_Runnable_);
			return cb_setResumeAction_Ljava_lang_Runnable_;
		}

		static void n_SetResumeAction_Ljava_lang_Runnable_ (IntPtr jnienv, IntPtr native__this, IntPtr native_runnable)
		{
			// Both handles are resolved to managed objects before the override is called. A null
			// Java argument reaches SetResumeAction as null.
			global::Calrofen.UltraPullToRefresh.PtrUIHandlerHook __this = global::Java.Lang.Object.GetObject<global::Calrofen.UltraPullToRefresh.PtrUIHandlerHook> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.IRunnable runnable = global::Java.Lang.Object.GetObject<global::Java.Lang.IRunnable> (native_runnable, JniHandleOwnership.DoNotTransfer);
			__this.SetResumeAction (runnable);
		}
#pragma warning restore 0169

		[Register ("setResumeAction", "(Ljava/lang/Runnable;)V", "GetSetResumeAction_Ljava_lang_Runnable_Handler")]
		public virtual unsafe void SetResumeAction (global::Java.Lang.IRunnable runnable)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null runnable becomes IntPtr.Zero, so Java receives null. A non-null runnable must
			// derive from Java.Lang.Object, or the cast throws InvalidCastException.
			__args [0] = new JniArgumentValue ((runnable == null) ? IntPtr.Zero : ((global::Java.Lang.Object) runnable).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("setResumeAction.(Ljava/lang/Runnable;)V", this, __args);
		}

#pragma warning disable 0169
		static Delegate GetTakeOverHandler ()
		{
			if (cb_takeOver == null)
				cb_takeOver = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_TakeOver);
			return cb_takeOver;
		}

		static void n_TakeOver (IntPtr jnienv, IntPtr native__this)
		{
			global::Java.Lang.Object.GetObject<global::Calrofen.UltraPullToRefresh.PtrUIHandlerHook> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).TakeOver ();
		}
#pragma warning restore 0169

		[Register ("takeOver", "()V", "GetTakeOverHandler")]
		public virtual unsafe void TakeOver ()
		{
			_members.InstanceMethods.InvokeVirtualVoidMethod ("takeOver.()V", this, null);
		}

#pragma warning disable 0169
		static Delegate GetTakeOver_Ljava_lang_Runnable_Handler ()
		{
			if (cb_takeOver_Ljava_lang_Runnable_ == null)
				cb_takeOver_Ljava_lang_Runnable_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_TakeOver_Ljava_lang_Runnable_);
			return cb_takeOver_Ljava_lang_Runnable_;
		}

		static void n_TakeOver_Ljava_lang_Runnable_ (IntPtr jnienv, IntPtr native__this, IntPtr native_resumeAction)
		{
			global::Calrofen.UltraPullToRefresh.PtrUIHandlerHook __this = global::Java.Lang.Object.GetObject<global::Calrofen.UltraPullToRefresh.PtrUIHandlerHook> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Same mapping as the SetResumeAction callback, but routed to the one-argument
			// TakeOver overload.
			global::Java.Lang.IRunnable resumeAction = global::Java.Lang.Object.GetObject<global::Java.Lang.IRunnable> (native_resumeAction, JniHandleOwnership.DoNotTransfer);
			__this.TakeOver (resumeAction);
		}
#pragma warning restore 0169

		[Register ("takeOver", "(Ljava/lang/Runnable;)V", "GetTakeOver_Ljava_lang_Runnable_Handler")]
		public virtual unsafe void TakeOver (global::Java.Lang.IRunnable resumeAction)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// Same null handling and cast rule as SetResumeAction.
			__args [0] = new JniArgumentValue ((resumeAction == null) ? IntPtr.Zero : ((global::Java.Lang.Object) resumeAction).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("takeOver.(Ljava/lang/Runnable;)V", this, __args);
		}

#pragma warning disable 0169
		/// <summary>
		/// Named by the Register attribute on the abstract Run. Java calls to run() therefore reach
		/// whichever managed class implements it.
		/// </summary>
		static Delegate GetRunHandler ()
		{
			if (cb_run == null)
				cb_run = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Run);
			return cb_run;
		}

		static void n_Run (IntPtr jnienv, IntPtr native__this)
		{
			global::Java.Lang.Object.GetObject<global::Calrofen.UltraPullToRefresh.PtrUIHandlerHook> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).Run ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Shared by every method above. It keys Java method lookups to the given class name and to
		/// the managed type, which the Threshold properties report.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("in/dormetra/cube/views/ptr/PtrUIHandlerHook", typeof (PtrUIHandlerHook));
	}

	/// <summary>
	/// Used when a Java instance of this abstract type reaches managed code with no matching
	/// managed subclass. Run is the only abstract member, so it is the only one it has to supply.
	/// </summary>
	[global::Android.Runtime.Register ("in/dormetra/cube/views/ptr/PtrUIHandlerHook", DoNotGenerateAcw=true)]
	internal class PtrUIHandlerHookInvoker : PtrUIHandlerHook {

		public PtrUIHandlerHookInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		[Register ("run", "()V", "GetRunHandler")]
		public override unsafe void Run ()
		{
			// Run has no Java body in the abstract base, so it is called with abstract dispatch on
			// the Java object.
			_members.InstanceMethods.InvokeAbstractVoidMethod ("run.()V", this, null);
		}

		/// <summary>
		/// A separate table tied to the invoker type, so ThresholdType and method lookups report
		/// the invoker rather than the abstract base.
		/// </summary>
		internal static readonly JniPeerMembers _members = new JniPeerMembers ("in/dormetra/cube/views/ptr/PtrUIHandlerHook", typeof (PtrUIHandlerHookInvoker));
	}
}
