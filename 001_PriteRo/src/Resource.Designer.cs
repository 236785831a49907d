#pragma warning disable 1591

namespace PriteRo {
	
	
	/// <summary>
	///  Auto-generated class. Do not edit manually.
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks.ResourceGenerator", "1.0.0.0")]
	public partial class Resource {
		
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks.ResourceGenerator", "1.0.0.0")]
		public partial class Drawable {
			
			// aapt resource value: 0x7f020078
			public const int settingstop = 2130837624;
			
			static Drawable() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Drawable() {
			}
		}
		
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks.ResourceGenerator", "1.0.0.0")]
		public partial class Id {
			
			// aapt resource value: 0x7f0c011d
			public const int action_settings = 2131493149;

			// aapt resource value: 0x7f0c0096
			public const int layerror = 2131493014;

			// aapt resource value: 0x7f0c00f0
			public const int progressBar = 2131493104;

			// aapt resource value: 0x7f0c0165
			public const int @public = 2131493221;

			// aapt resource value: 0x7f0c00ef
			public const int root2 = 2131493103;

			// aapt resource value: 0x7f0c0164
			public const int show_super_top = 2131493220;

			// aapt resource value: 0x7f0c00f3
			public const int store_house_ptr_frame = 2131493107;

			// aapt resource value: 0x7f0c0162
			public const int tagmedia = 2131493218;

			// aapt resource value: 0x7f0c0160
			public const int tagsupertop = 2131493216;

			// aapt resource value: 0x7f0c0161
			public const int tagtopnews = 2131493217;

			// aapt resource value: 0x7f0c00e9
			public const int title = 2131493097;

			// aapt resource value: 0x7f0c0153
			public const int txtclose01 = 2131493203;

			// aapt resource value: 0x7f0c0154
			public const int txtrefresh01 = 2131493204;

			// aapt resource value: 0x7f0c0155
			public const int txtserach01 = 2131493205;

			// aapt resource value: 0x7f0c0156
			public const int txttitle01 = 2131493206;

			// aapt resource value: 0x7f0c00f1
			public const int videoView = 2131493105;

			// aapt resource value: 0x7f0c0130
			public const int web_view = 2131493168;
			
			static Id() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Id() {
			}
		}
		
		
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks.ResourceGenerator", "1.0.0.0")]
		public partial class Layout {
			
			// aapt resource value: 0x7f040035
			public const int activity_fullscreen = 2130968629;

			// aapt resource value: 0x7f040036
			public const int activity_main = 2130968630;

			// aapt resource value: 0x7f040037
			public const int activity_page = 2130968631;

			// aapt resource value: 0x7f040038
			public const int activity_post = 2130968632;

			// aapt resource value: 0x7f040039
			public const int activity_post2 = 2130968633;

			// aapt resource value: 0x7f04003a
			public const int activity_post3 = 2130968634;

			// aapt resource value: 0x7f04003b
			public const int activity_post4 = 2130968635;

			// aapt resource value: 0x7f04003c
			public const int activity_post5 = 2130968636;

			// aapt resource value: 0x7f04003d
			public const int activity_post6 = 2130968637;

			// aapt resource value: 0x7f04003e
			public const int activity_post_actual = 2130968638;

			// aapt resource value: 0x7f04003f
			public const int activity_post_youtube = 2130968639;

			// aapt resource value: 0x7f040040
			public const int activity_profile = 2130968640;

			// aapt resource value: 0x7f040041
			public const int activity_retail = 2130968641;

			// aapt resource value: 0x7f040042
			public const int activity_setting = 2130968642;

			// aapt resource value: 0x7f040043
			public const int activity_splash = 2130968643;

			// aapt resource value: 0x7f040044
			public const int activity_webview_just = 2130968644;

			// aapt resource value: 0x7f040045
			public const int card_post_viewall_normal = 2130968645;

			// aapt resource value: 0x7f040046
			public const int card_post_viewall_top = 2130968646;

			// aapt resource value: 0x7f040047
			public const int fragment_webview_main = 2130968647;

			// aapt resource value: 0x7f040048
			public const int layout_header = 2130968648;

			// aapt resource value: 0x7f040049
			public const int nav_header_main = 2130968649;

			// aapt resource value: 0x7f04004a
			public const int try_fragment = 2130968650;
			
			static Layout() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Layout() {
			}
		}
		
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks.ResourceGenerator", "1.0.0.0")]
		public partial class Xml {
			
			// aapt resource value: 0x7f080000
			public const int network_security_config = 2131230720;

			// aapt resource value: 0x7f080001
			public const int xmlSendData = 2131230721;
			
			static Xml() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Xml() {
			}
		}
	}
}
#pragma warning restore 1591
