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

			// aapt resource value: 0x7f020079
			public const int bann = 2130837625;

			// aapt resource value: 0x7f02007a
			public const int feathers = 2130837626;

			// aapt resource value: 0x7f02007b
			public const int home = 2130837627;

			// aapt resource value: 0x7f02007c
			public const int logo = 2130837628;

			// aapt resource value: 0x7f02007d
			public const int minus_blue = 2130837629;

			// aapt resource value: 0x7f02007e
			public const int plus_blue = 2130837630;

			// aapt resource value: 0x7f02007f
			public const int notificationjc = 2130837631;

			// aapt resource value: 0x7f020080
			public const int post_default = 2130837632;
			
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

			// aapt resource value: 0x7f0c0166
			public const int arrow_iv = 2131493222;

			// aapt resource value: 0x7f0c0167
			public const int category = 2131493223;

			// aapt resource value: 0x7f0c0168
			public const int catimage = 2131493224;

			// aapt resource value: 0x7f0c0169
			public const int catimg = 2131493225;

			// aapt resource value: 0x7f0c016a
			public const int close = 2131493226;

			// aapt resource value: 0x7f0c016b
			public const int desImage = 2131493227;

			// aapt resource value: 0x7f0c016c
			public const int developer = 2131493228;

			// aapt resource value: 0x7f0c016d
			public const int drawer = 2131493229;

			// aapt resource value: 0x7f0c016e
			public const int email = 2131493230;

			// aapt resource value: 0x7f0c016f
			public const int headerIcon = 2131493231;

			// aapt resource value: 0x7f0c0170
			public const int hscroll = 2131493232;

			// aapt resource value: 0x7f0c0171
			public const int imgdtl = 2131493233;

			// aapt resource value: 0x7f0c0172
			public const int imgupbck = 2131493234;

			// aapt resource value: 0x7f0c0173
			public const int imgurl = 2131493235;

			// aapt resource value: 0x7f0c0174
			public const int itemcate = 2131493236;

			// aapt resource value: 0x7f0c0175
			public const int itemdetails = 2131493237;

			// aapt resource value: 0x7f0c0176
			public const int itemname = 2131493238;

			// aapt resource value: 0x7f0c0177
			public const int itemproimageview = 2131493239;

			// aapt resource value: 0x7f0c0178
			public const int itemtime = 2131493240;

			// aapt resource value: 0x7f0c0179
			public const int lblListHeader = 2131493241;

			// aapt resource value: 0x7f0c017a
			public const int lblListItem = 2131493242;

			// aapt resource value: 0x7f0c017b
			public const int listitemimg = 2131493243;

			// aapt resource value: 0x7f0c017c
			public const int listitemtitle = 2131493244;

			// aapt resource value: 0x7f0c017d
			public const int lvExp = 2131493245;

			// aapt resource value: 0x7f0c017e
			public const int lvteam = 2131493246;

			// aapt resource value: 0x7f0c017f
			public const int mobile = 2131493247;

			// aapt resource value: 0x7f0c0180
			public const int myimage = 2131493248;

			// aapt resource value: 0x7f0c0181
			public const int nav_About = 2131493249;

			// aapt resource value: 0x7f0c0182
			public const int nav_Advertise = 2131493250;

			// aapt resource value: 0x7f0c0183
			public const int nav_Contact = 2131493251;

			// aapt resource value: 0x7f0c0184
			public const int nav_Matrimonial = 2131493252;

			// aapt resource value: 0x7f0c0185
			public const int nav_Society = 2131493253;

			// aapt resource value: 0x7f0c0186
			public const int nav_view = 2131493254;

			// aapt resource value: 0x7f0c0187
			public const int postcat = 2131493255;

			// aapt resource value: 0x7f0c0188
			public const int postid = 2131493256;

			// aapt resource value: 0x7f0c0189
			public const int pullToRefresh = 2131493257;

			// aapt resource value: 0x7f0c018a
			public const int recyclerView = 2131493258;

			// aapt resource value: 0x7f0c018b
			public const int shareall = 2131493259;

			// aapt resource value: 0x7f0c018c
			public const int shortdesc = 2131493260;

			// aapt resource value: 0x7f0c018d
			public const int slidingTabs = 2131493261;

			// aapt resource value: 0x7f0c018e
			public const int textView1 = 2131493262;

			// aapt resource value: 0x7f0c018f
			public const int time = 2131493263;

			// aapt resource value: 0x7f0c0190
			public const int toolbar = 2131493264;

			// aapt resource value: 0x7f0c0191
			public const int toplayout = 2131493265;

			// aapt resource value: 0x7f0c0192
			public const int txt = 2131493266;

			// aapt resource value: 0x7f0c0193
			public const int txtdetail = 2131493267;

			// aapt resource value: 0x7f0c0194
			public const int txthead = 2131493268;

			// aapt resource value: 0x7f0c0195
			public const int txtourmembrs = 2131493269;

			// aapt resource value: 0x7f0c0196
			public const int txtpritero = 2131493270;

			// aapt resource value: 0x7f0c0197
			public const int txttime = 2131493271;

			// aapt resource value: 0x7f0c0198
			public const int txttrk = 2131493272;

			// aapt resource value: 0x7f0c0199
			public const int viewPager = 2131493273;

			// aapt resource value: 0x7f0c019a
			public const int web = 2131493274;

			// aapt resource value: 0x7f0c019b
			public const int whatsappshare = 2131493275;

			// aapt resource value: 0x7f0c019c
			public const int www = 2131493276;

			// aapt resource value: 0x7f0c019d
			public const int postroot = 2131493277;

			// aapt resource value: 0x7f0c019e
			public const int postimage = 2131493278;

			// aapt resource value: 0x7f0c019f
			public const int posttitle = 2131493279;

			// aapt resource value: 0x7f0c01a0
			public const int postcategory = 2131493280;

			// aapt resource value: 0x7f0c01a1
			public const int postdata = 2131493281;
			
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

			// aapt resource value: 0x7f04004b
			public const int activity_main_parsing = 2130968651;

			// aapt resource value: 0x7f04004c
			public const int pager_item = 2130968652;

			// aapt resource value: 0x7f04004d
			public const int home2item = 2130968653;

			// aapt resource value: 0x7f04004e
			public const int child_item = 2130968654;

			// aapt resource value: 0x7f04004f
			public const int group_item = 2130968655;

			// aapt resource value: 0x7f040050
			public const int fragmentlayout = 2130968656;

			// aapt resource value: 0x7f040051
			public const int itemview = 2130968657;

			// aapt resource value: 0x7f040052
			public const int homefrag = 2130968658;

			// aapt resource value: 0x7f040053
			public const int itemlo = 2130968659;

			// aapt resource value: 0x7f040054
			public const int developer = 2130968660;

			// aapt resource value: 0x7f040055
			public const int ourteam = 2130968661;

			// aapt resource value: 0x7f040056
			public const int ourpanels = 2130968662;
			
			static Layout() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Layout() {
			}
		}
		
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks.ResourceGenerator", "1.0.0.0")]
		public partial class Menu {

			// aapt resource value: 0x7f0d0000
			public const int main = 2131558400;

			// aapt resource value: 0x7f0d0001
			public const int activity_main_drawer = 2131558401;
			
			static Menu() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Menu() {
			}
		}
		
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks.ResourceGenerator", "1.0.0.0")]
		public partial class String {

			// aapt resource value: 0x7f0a0000
			public const int app_name = 2131361792;

			// aapt resource value: 0x7f0a0001
			public const int navigation_drawer_open = 2131361793;

			// aapt resource value: 0x7f0a0002
			public const int navigation_drawer_close = 2131361794;
			
			static String() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private String() {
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
