// Stand-in for namespaces of Mono.Android and the YouTube player binding that only using lines name; compiled into the app, as empty namespaces are not kept in an assembly.
namespace Android.Text { }
namespace Android.Text.Method { }
namespace Android.Webkit { }
namespace Java.Util { }
namespace Xamarin.YouTubePlayer { }
namespace YouTube.Player { }
