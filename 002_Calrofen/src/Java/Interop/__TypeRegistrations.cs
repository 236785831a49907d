/*
 * Connects four Java package names to the managed types that stand for their classes, so the
 * runtime can find a .NET type for a Java class name. RegisterPackages hands TypeManager the
 * package names together with one converter per package. When a class from one of those packages
 * is looked up, its converter builds that package's mapping table on first use, keeps it in a
 * static field, and passes it to Lookup. Lookup asks TypeManager for the managed name paired with
 * the Java name and turns that name into a Type.
 */
using System;
using System.Runtime.CompilerServices;
using JNI = Java.Interop;
namespace Java.Interop {
	internal class __TypeRegistrations {

		/// <summary>
		/// The two arrays are matched by position: the converter at index i answers for the package
		/// at index i, so adding a package means adding both its name and its converter in the same
		/// slot.
		/// </summary>
		public static void RegisterPackages ()
		{
			{
				TypeManager.RegisterPackages(
						new string[]{"in/dormetra/cube/views/ptr", "in/dormetra/cube/views/ptr/header", "in/dormetra/cube/views/ptr/indicator", "in/dormetra/cube/views/ptr/util"},
						new Converter<string, Type>[]{
							new Converter<string, Type>(lookup_in_dormetra_cube_views_ptr_package),
							new Converter<string, Type>(lookup_in_dormetra_cube_views_ptr_header_package),
							new Converter<string, Type>(lookup_in_dormetra_cube_views_ptr_indicator_package),
							new Converter<string, Type>(lookup_in_dormetra_cube_views_ptr_util_package),
						});
			}
		}
		
		/// <summary>
		/// Returns null when the Java name has no entry; otherwise resolves the paired managed name
		/// with Type.GetType, which also yields null if that name cannot be resolved, e.g.
		/// "in/dormetra/cube/views/ptr/indicator/PtrIndicator" leads to
		/// Calrofen.UltraPullToRefresh.Indicators.PtrIndicator.
		/// </summary>
		static Type Lookup (string[] mappings, string javaType)
		{
			var value = TypeManager.LookupTypeMapping (mappings, javaType);
			return value == null ? null : Type.GetType (value);
		}

		/// <summary>
		/// Stays null until the first lookup in this package; each entry pairs a JNI class name
		/// with a managed type name, separated by a colon.
		/// </summary>
		static string[] package_in_dormetra_cube_views_ptr_mappings;
		static Type lookup_in_dormetra_cube_views_ptr_package (string klass)
		{
			// The table is built once on the first call and the same array is reused on every
			// later lookup.
			if (package_in_dormetra_cube_views_ptr_mappings == null) {
				package_in_dormetra_cube_views_ptr_mappings = new string [] {
					// in/dormetra/cube/views/ptr
					"in/dormetra/cube/views/ptr/BuildConfig:Calrofen.UltraPullToRefresh.BuildConfig",
					"in/dormetra/cube/views/ptr/PtrClassicDefaultHeader:Calrofen.UltraPullToRefresh.PtrClassicDefaultHeader",
					"in/dormetra/cube/views/ptr/PtrClassicFrameLayout:Calrofen.UltraPullToRefresh.PtrClassicFrameLayout",
					"in/dormetra/cube/views/ptr/PtrDefaultHandler:Calrofen.UltraPullToRefresh.PtrDefaultHandler",
					"in/dormetra/cube/views/ptr/PtrFrameLayout:Calrofen.UltraPullToRefresh.PtrFrameLayout",
					"in/dormetra/cube/views/ptr/PtrFrameLayout$LayoutParams:Calrofen.UltraPullToRefresh.PtrFrameLayout/LayoutParams",
					"in/dormetra/cube/views/ptr/PtrFrameLayout$ScrollChecker:Calrofen.UltraPullToRefresh.PtrFrameLayout/ScrollChecker",
					"in/dormetra/cube/views/ptr/PtrUIHandlerHook:Calrofen.UltraPullToRefresh.PtrUIHandlerHook",
				};
			}
			return Lookup (package_in_dormetra_cube_views_ptr_mappings, klass);
		}

		static string[] package_in_dormetra_cube_views_ptr_header_mappings;
		/// <summary>
		/// Same lazy pattern as the root package, for the header classes.
		/// </summary>
		static Type lookup_in_dormetra_cube_views_ptr_header_package (string klass)
		{
			if (package_in_dormetra_cube_views_ptr_header_mappings == null) {
				package_in_dormetra_cube_views_ptr_header_mappings = new string [] {
					// in/dormetra/cube/views/ptr/header
					"in/dormetra/cube/views/ptr/header/MaterialHeader:Calrofen.UltraPullToRefresh.Headers.MaterialHeader",
					"in/dormetra/cube/views/ptr/header/MaterialProgressDrawable:Calrofen.UltraPullToRefresh.Headers.MaterialProgressDrawable",
					"in/dormetra/cube/views/ptr/header/StoreHouseBarItem:Calrofen.UltraPullToRefresh.Headers.StoreHouseBarItem",
					"in/dormetra/cube/views/ptr/header/StoreHouseHeader:Calrofen.UltraPullToRefresh.Headers.StoreHouseHeader",
					"in/dormetra/cube/views/ptr/header/StoreHousePath:Calrofen.UltraPullToRefresh.Headers.StoreHousePath",
				};
			}
			return Lookup (package_in_dormetra_cube_views_ptr_header_mappings, klass);
		}

		static string[] package_in_dormetra_cube_views_ptr_indicator_mappings;
		/// <summary>
		/// Same lazy pattern, for the indicator classes.
		/// </summary>
		static Type lookup_in_dormetra_cube_views_ptr_indicator_package (string klass)
		{
			if (package_in_dormetra_cube_views_ptr_indicator_mappings == null) {
				package_in_dormetra_cube_views_ptr_indicator_mappings = new string [] {
					// in/dormetra/cube/views/ptr/indicator
					"in/dormetra/cube/views/ptr/indicator/PtrIndicator:Calrofen.UltraPullToRefresh.Indicators.PtrIndicator",
					"in/dormetra/cube/views/ptr/indicator/PtrTensionIndicator:Calrofen.UltraPullToRefresh.Indicators.PtrTensionIndicator",
				};
			}
			return Lookup (package_in_dormetra_cube_views_ptr_indicator_mappings, klass);
		}

		static string[] package_in_dormetra_cube_views_ptr_util_mappings;
		/// <summary>
		/// Same lazy pattern, for the utility classes.
		/// </summary>
		static Type lookup_in_dormetra_cube_views_ptr_util_package (string klass)
		{
			if (package_in_dormetra_cube_views_ptr_util_mappings == null) {
				package_in_dormetra_cube_views_ptr_util_mappings = new string [] {
					// in/dormetra/cube/views/ptr/util
					"in/dormetra/cube/views/ptr/util/PtrCLog:Calrofen.UltraPullToRefresh.Utils.PtrCLog",
					"in/dormetra/cube/views/ptr/util/PtrLocalDisplay:Calrofen.UltraPullToRefresh.Utils.PtrLocalDisplay",
				};
			}
			return Lookup (package_in_dormetra_cube_views_ptr_util_mappings, klass);
		}
	}
}
