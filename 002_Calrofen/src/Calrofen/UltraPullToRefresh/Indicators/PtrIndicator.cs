/*
 * Managed peer for the Java PtrIndicator class: it binds no methods, only naming that class for
 * JNI and exposing its peer members. Its one constructor is protected and wraps an existing
 * handle.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Calrofen.UltraPullToRefresh.Indicators {
	// Metadata.xml XPath class reference: path="/api/package[@name='in.dormetra.cube.views.ptr.indicator']/class[@name='PtrIndicator']"
	[global::Android.Runtime.Register ("in/dormetra/cube/views/ptr/indicator/PtrIndicator", DoNotGenerateAcw=true)]
	public class PtrIndicator : global::Java.Lang.Object {

		/// <summary>
		/// Built once for the type from the JNI class name and shared by every instance.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("in/dormetra/cube/views/ptr/indicator/PtrIndicator", typeof (PtrIndicator));

		public override JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected PtrIndicator (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
