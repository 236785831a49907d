// Stand-in for the Java side of Mono.Android: Java.Lang, Java.IO, Java.Net, Org.Json, Android.Runtime and Java.Interop, with handles that name each peer.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Reflection;
using System.Text.Json.Nodes;
using Android.Runtime;
using Java.Interop;

namespace Java.Interop
{
    public interface IJavaPeerable { }

    public static class Handles
    {
        static long next = 0x1000;
        static readonly Dictionary<IntPtr, object> values = new Dictionary<IntPtr, object>();
        static readonly Dictionary<IntPtr, Java.Lang.Object> peers = new Dictionary<IntPtr, Java.Lang.Object>();

        public static IntPtr New(object value)
        {
            var handle = new IntPtr(++next);
            values[handle] = value;
            if (value is JavaInstance instance)
                instance.Handle = handle;
            return handle;
        }

        public static object Get(IntPtr handle) => handle != IntPtr.Zero && values.TryGetValue(handle, out var v) ? v : null;

        public static void Bind(IntPtr handle, Java.Lang.Object peer) => peers[handle] = peer;

        public static Java.Lang.Object Peer(IntPtr handle) => handle != IntPtr.Zero && peers.TryGetValue(handle, out var p) ? p : null;

        public static void Delete(IntPtr handle)
        {
            if (!peers.ContainsKey(handle))
                values.Remove(handle);
        }

        public static IntPtr ToHandle(object value)
        {
            if (value == null)
                return IntPtr.Zero;
            if (value is JavaInstance instance)
                return instance.Handle;
            return New(value);
        }

        public static int Count(string signature)
        {
            int count = 0;
            for (int i = signature.IndexOf('(') + 1; signature[i] != ')'; i++, count++)
            {
                while (signature[i] == '[')
                    i++;
                if (signature[i] == 'L')
                    i = signature.IndexOf(';', i);
            }
            return count;
        }

        public static char Kind(string signature, int index)
        {
            int count = 0;
            for (int i = signature.IndexOf('(') + 1; signature[i] != ')'; i++, count++)
            {
                char kind = signature[i];
                while (signature[i] == '[')
                    i++;
                if (signature[i] == 'L')
                    i = signature.IndexOf(';', i);
                if (count == index)
                    return kind == '[' ? 'L' : kind;
            }
            return 'V';
        }

        public static object Value(char kind, IntPtr l, int i, float f, bool z, sbyte b)
        {
            switch (kind)
            {
                case 'I': return i;
                case 'F': return f;
                case 'Z': return z;
                case 'B': return b;
                default: return Get(l);
            }
        }

        public static object Call(IntPtr self, string member, Func<int, char, object> arg)
        {
            var instance = (JavaInstance)Get(self);
            string name = member.Substring(0, member.IndexOf('.'));
            string signature = member.Substring(member.IndexOf('.') + 1);
            var args = new object[Count(signature)];
            for (int i = 0; i < args.Length; i++)
                args[i] = arg(i, Kind(signature, i));
            return instance.Invoke(name, signature, args);
        }
    }

    public class JavaInstance
    {
        public IntPtr Handle;
        public string ClassName;
        public readonly Dictionary<string, object> Fields = new Dictionary<string, object>();

        public Java.Lang.Object Peer => Handles.Peer(Handle);

        public virtual object Invoke(string name, string signature, object[] args)
        {
            // A constructor call does nothing here and returns null; in Java the constructor named
            // by the signature runs with the given arguments.
            if (name == "<init>")
                return null;
            return CallManaged(name, signature, args);
        }

        /// <summary>
        /// Calls are answered by reflection on the managed peer: the first method whose Register
        /// name and signature match is invoked, and no match throws NoSuchMethodError as a
        /// Java.Lang.Exception. With JNI the Java method itself runs instead.
        /// </summary>
        public object CallManaged(string name, string signature, params object[] args)
        {
            var peer = Peer;
            var methods = new List<MethodInfo>();
            for (var type = peer?.GetType(); type != null; type = type.BaseType)
                methods.AddRange(type.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly));
            if (peer != null)
                methods.AddRange(peer.GetType().GetInterfaces().SelectMany(i => i.GetMethods()));
            foreach (var method in methods)
            {
                var register = method.GetCustomAttribute<RegisterAttribute>();
                if (register != null && register.Name == name && register.Signature == signature)
                    return method.Invoke(peer, args);
            }
            throw new Java.Lang.Exception("NoSuchMethodError: " + ClassName + "." + name + signature);
        }

        static readonly Dictionary<string, Func<JavaInstance>> classes = new Dictionary<string, Func<JavaInstance>>
        {
            ["in/dormetra/cube/views/ptr/PtrFrameLayout"] = () => new PtrFrameLayout(),
            ["in/srain/cube/views/ptr/header/StoreHouseHeader"] = () => new StoreHouseHeader(),
            ["in/dormetra/cube/views/ptr/PtrUIHandlerHook"] = () => new PtrUIHandlerHook(),
        };

        public static JavaInstance Create(string className)
        {
            var instance = classes.TryGetValue(className, out var create) ? create() : new JavaInstance();
            instance.ClassName = className;
            return instance;
        }
    }

    public struct JniObjectReference
    {
        public IntPtr Handle { get; }
        public JniObjectReference(IntPtr handle) { Handle = handle; }
    }

    public struct JniArgumentValue
    {
        internal IntPtr l; internal int i; internal float f; internal bool z; internal sbyte b;
        public JniArgumentValue(IntPtr value) : this() { l = value; }
        public JniArgumentValue(int value) : this() { i = value; }
        public JniArgumentValue(float value) : this() { f = value; }
        public JniArgumentValue(bool value) : this() { z = value; }
        public JniArgumentValue(sbyte value) : this() { b = value; }
    }

    public class JniPeerType
    {
        public string Name { get; }
        public JniObjectReference PeerReference { get; }
        internal JniPeerType(string name) { Name = name; PeerReference = new JniObjectReference(Handles.New(new JavaClass(name))); }
    }

    public class JavaClass
    {
        public string Name;
        public JavaClass(string name) { Name = name; }
    }

    public class JniPeerMembers
    {
        public JniPeerType JniPeerType { get; }
        public Type ManagedPeerType { get; }
        public JniInstanceMethods InstanceMethods { get; }
        public JniInstanceFields InstanceFields { get; }

        public JniPeerMembers(string jniPeerTypeName, Type managedPeerType)
        {
            JniPeerType = new JniPeerType(jniPeerTypeName);
            ManagedPeerType = managedPeerType;
            InstanceMethods = new JniInstanceMethods(this);
            InstanceFields = new JniInstanceFields();
        }
    }

    public class XAPeerMembers : JniPeerMembers
    {
        public XAPeerMembers(string jniPeerTypeName, Type managedPeerType) : base(jniPeerTypeName, managedPeerType) { }
    }

    public unsafe class JniInstanceMethods
    {
        readonly JniPeerMembers members;
        internal JniInstanceMethods(JniPeerMembers members) { this.members = members; }

        static object Call(IJavaPeerable self, string member, JniArgumentValue* args)
        {
            return Handles.Call(((Java.Lang.Object)self).Handle, member, (n, kind) => Handles.Value(kind, args[n].l, args[n].i, args[n].f, args[n].z, args[n].b));
        }

        public JniObjectReference StartCreateInstance(string constructorSignature, Type declaringType, JniArgumentValue* parameters)
        {
            return new JniObjectReference(Handles.New(JavaInstance.Create(members.JniPeerType.Name)));
        }

        public void FinishCreateInstance(string constructorSignature, IJavaPeerable self, JniArgumentValue* parameters)
        {
            Call(self, "<init>." + constructorSignature, parameters);
        }

        public void InvokeVirtualVoidMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => Call(self, encodedMember, parameters);

        public void InvokeAbstractVoidMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => Call(self, encodedMember, parameters);

        public int InvokeVirtualInt32Method(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => (int)Call(self, encodedMember, parameters);

        public float InvokeVirtualSingleMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => (float)Call(self, encodedMember, parameters);

        public JniObjectReference InvokeVirtualObjectMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
        {
            return new JniObjectReference(Handles.ToHandle(Call(self, encodedMember, parameters)));
        }
    }

    public class JniInstanceFields
    {
        static JavaInstance Of(IJavaPeerable self) => (JavaInstance)Handles.Get(((Java.Lang.Object)self).Handle);

        static string Name(string encodedMember) => encodedMember.Substring(0, encodedMember.IndexOf('.'));

        public JniObjectReference GetObjectValue(string encodedMember, IJavaPeerable self)
        {
            Of(self).Fields.TryGetValue(Name(encodedMember), out var value);
            return new JniObjectReference(Handles.ToHandle(value));
        }

        public void SetValue(string encodedMember, IJavaPeerable self, JniObjectReference value)
        {
            Of(self).Fields[Name(encodedMember)] = Handles.Get(value.Handle);
        }
    }

    public static class TypeManager
    {
        static readonly List<KeyValuePair<string, Converter<string, Type>>> packages = new List<KeyValuePair<string, Converter<string, Type>>>();
        static bool registered;

        public static void RegisterPackages(string[] packages, Converter<string, Type>[] lookups)
        {
            for (int i = 0; i < packages.Length; i++)
                TypeManager.packages.Add(new KeyValuePair<string, Converter<string, Type>>(packages[i], lookups[i]));
        }

        public static string LookupTypeMapping(string[] mappings, string javaType)
        {
            foreach (var mapping in mappings)
                if (mapping.StartsWith(javaType + ":"))
                    return mapping.Substring(javaType.Length + 1).Replace('/', '+');
            return null;
        }

        public static void RegisterAll(Assembly app)
        {
            if (registered)
                return;
            registered = true;
            var seen = new HashSet<string>();
            var pending = new Stack<Assembly>();
            pending.Push(app);
            while (pending.Count > 0)
            {
                var assembly = pending.Pop();
                if (!seen.Add(assembly.FullName))
                    continue;
                assembly.GetType("Java.Interop.__TypeRegistrations")?.GetMethod("RegisterPackages", BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(null, null);
                foreach (var name in assembly.GetReferencedAssemblies())
                    pending.Push(Assembly.Load(name));
            }
        }

        public static Type Lookup(string javaType)
        {
            string package = javaType.Substring(0, javaType.LastIndexOf('/'));
            foreach (var entry in packages)
                if (entry.Key == package && entry.Value(javaType) is Type type)
                    return type;
            return null;
        }
    }
}

namespace Android.Runtime
{
    public enum JniHandleOwnership { DoNotTransfer = 0, TransferLocalRef = 1, TransferGlobalRef = 2 }

    public interface IJavaObject : IDisposable
    {
        IntPtr Handle { get; }
    }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = false)]
    public class RegisterAttribute : Attribute
    {
        public string Name { get; }
        public string Signature { get; }
        public string Connector { get; }
        public bool DoNotGenerateAcw { get; set; }
        public RegisterAttribute(string name) { Name = name; }
        public RegisterAttribute(string name, string signature, string connector) { Name = name; Signature = signature; Connector = connector; }
    }

    [AttributeUsage(AttributeTargets.Parameter | AttributeTargets.ReturnValue)]
    public class GeneratedEnumAttribute : Attribute { }

    public static class ResourceIdManager
    {
        /// <summary>
        /// Does nothing here; Mono.Android uses it to refresh the resource ids of referenced
        /// libraries.
        /// </summary>
        public static void UpdateIdValues() { }
    }

    public static class JNINativeWrapper
    {
        /// <summary>
        /// Returns the delegate unchanged; Mono.Android wraps it so that managed exceptions are
        /// passed on to Java.
        /// </summary>
        public static Delegate CreateDelegate(Delegate dlg) => dlg;
    }

    public struct JValue
    {
        internal IntPtr l; internal int i; internal float f; internal bool z; internal sbyte b;
        public JValue(IntPtr value) : this() { l = value; }
        public JValue(int value) : this() { i = value; }
        public JValue(bool value) : this() { z = value; }
        public JValue(sbyte value) : this() { b = value; }
    }

    public static unsafe class JNIEnv
    {
        public static IntPtr NewString(string text) => text == null ? IntPtr.Zero : Handles.New(text);

        public static string GetString(IntPtr handle, JniHandleOwnership transfer) => Handles.Get(handle) as string;

        public static void DeleteLocalRef(IntPtr handle) => Handles.Delete(handle);

        /// <summary>
        /// Returns the same handle, and DeleteGlobalRef does nothing, so global references are
        /// neither created nor released; JNI makes a distinct global reference that must be
        /// deleted.
        /// </summary>
        public static IntPtr NewGlobalRef(IntPtr handle) => handle;

        public static void DeleteGlobalRef(IntPtr handle) { }

        public static IntPtr GetObjectClass(IntPtr handle) => Handles.New(new Java.Interop.JavaClass(((JavaInstance)Handles.Get(handle)).ClassName));

        public static bool IsInstanceOf(IntPtr handle, IntPtr classRef) => Handles.Get(handle) is JavaInstance instance && instance.ClassName == ((Java.Interop.JavaClass)Handles.Get(classRef)).Name;

        public static string GetClassNameFromInstance(IntPtr handle) => ((JavaInstance)Handles.Get(handle)).ClassName.Replace('/', '.');

        public static IntPtr GetMethodID(IntPtr classRef, string name, string signature) => Handles.New(name + "." + signature);

        static object Call(IntPtr self, IntPtr method, JValue* args)
        {
            return Handles.Call(self, (string)Handles.Get(method), (n, kind) => Handles.Value(kind, args[n].l, args[n].i, args[n].f, args[n].z, args[n].b));
        }

        public static void CallVoidMethod(IntPtr self, IntPtr method, JValue* args) => Call(self, method, args);

        public static bool CallBooleanMethod(IntPtr self, IntPtr method, JValue* args) => (bool)Call(self, method, args);

        public static IntPtr ToLocalJniHandle(IJavaObject value) => value == null ? IntPtr.Zero : value.Handle;
    }

    public class JavaList : Java.Lang.Object
    {
        public static IList FromJniHandle(IntPtr handle, JniHandleOwnership transfer) => Handles.Get(handle) as IList;

        public static IntPtr ToLocalJniHandle(IList items) => items == null ? IntPtr.Zero : Handles.New(new List<object>(items.Cast<object>()));
    }

    public class JavaList<T> : JavaList
    {
        public static new IList<T> FromJniHandle(IntPtr handle, JniHandleOwnership transfer) => (Handles.Get(handle) as IList)?.Cast<T>().ToList();

        public static IntPtr ToLocalJniHandle(IList<T> items) => items == null ? IntPtr.Zero : Handles.New(new List<object>(items.Cast<object>()));
    }
}

namespace Java.Lang
{
    public interface ICharSequence : IJavaObject { }

    [Register("java/lang/Runnable", "", "Java.Lang.IRunnableInvoker")]
    public interface IRunnable : IJavaObject
    {
        [Register("run", "()V", "GetRunHandler")]
        void Run();
    }

    public class Object : IJavaObject, IJavaPeerable
    {
        IntPtr handle;

        public IntPtr Handle => handle;

        public Object()
        {
            SetHandle(Handles.New(JavaInstance.Create(GetType().FullName.Replace('.', '/'))), JniHandleOwnership.TransferLocalRef);
        }

        public Object(IntPtr handle, JniHandleOwnership transfer)
        {
            if (handle != IntPtr.Zero)
                SetHandle(handle, transfer);
        }

        protected void SetHandle(IntPtr value, JniHandleOwnership transfer)
        {
            handle = value;
            Handles.Bind(value, this);
        }

        public virtual JniPeerMembers JniPeerMembers => null;

        protected virtual IntPtr ThresholdClass => IntPtr.Zero;

        protected virtual Type ThresholdType => GetType();

        public static T GetObject<T>(IntPtr jnienv, IntPtr handle, JniHandleOwnership transfer) where T : class => GetObject<T>(handle, transfer);

        /// <summary>
        /// Only finds a peer already bound to the handle, else null; Mono.Android creates a new
        /// managed wrapper for an unbound Java object.
        /// </summary>
        public static T GetObject<T>(IntPtr handle, JniHandleOwnership transfer) where T : class => Handles.Peer(handle) as T;

        public void Dispose() => Dispose(true);

        /// <summary>
        /// Releases nothing here; in Mono.Android disposing drops the peer's reference to its Java
        /// object.
        /// </summary>
        protected virtual void Dispose(bool disposing) { }

        public static implicit operator Object(int value) => new Integer(value);

        public static implicit operator Object(string value) => value == null ? null : new String(value);
    }

    public class Integer : Object
    {
        public int Value { get; }
        public Integer(int value) { Value = value; }
        public override string ToString() => Value.ToString();
    }

    public class String : Object, ICharSequence
    {
        readonly string value;
        public String(string value) { this.value = value; }
        public override string ToString() => value;
    }

    public class Exception : System.Exception
    {
        public Exception() { }
        public Exception(string message) : base(message) { }
    }

    public class RuntimeException : Exception
    {
        public RuntimeException(string message) : base(message) { }
    }
}

namespace Java.IO
{
    public class IOException : Java.Lang.Exception
    {
        public IOException(string message) : base(message) { }
    }

    public class FileNotFoundException : IOException
    {
        public FileNotFoundException(string message) : base(message) { }
    }

    public class File : Java.Lang.Object
    {
        public static readonly string Separator = "/";
        public string Path { get; }
        public File(string path) { Path = path; }
        public string AbsolutePath => System.IO.Path.GetFullPath(Path);
        public override string ToString() => Path;
    }

    public class Reader : Java.Lang.Object
    {
        internal TextReader text;
    }

    public class InputStreamReader : Reader
    {
        public InputStreamReader(Stream stream, string charsetName)
        {
            text = new StreamReader(stream, System.Text.Encoding.GetEncoding(charsetName));
        }
    }

    public class BufferedReader : Reader
    {
        public BufferedReader(Reader reader) { text = reader.text; }
        public string ReadLine() => text.ReadLine();
    }
}

namespace Java.Net
{
    public class MalformedURLException : Java.IO.IOException
    {
        public MalformedURLException(string message) : base(message) { }
    }

    public class UnknownHostException : Java.IO.IOException
    {
        public UnknownHostException(string message) : base(message) { }
    }

    public class SocketException : Java.IO.IOException
    {
        public SocketException(string message) : base(message) { }
    }

    public class ConnectException : SocketException
    {
        public ConnectException(string message) : base(message) { }
    }

    public static class URLEncoder
    {
        /// <summary>
        /// enc is ignored, and WebUtility.UrlEncode always encodes as UTF-8 and leaves ! ( )
        /// unescaped, while Java encodes with the named charset and escapes those.
        /// </summary>
        public static string Encode(string s, string enc) => WebUtility.UrlEncode(s);
    }

    public class URL : Java.Lang.Object
    {
        internal readonly Uri uri;

        public URL(string spec)
        {
            // Accepts only absolute http and https URLs; java.net.URL also takes other protocols
            // such as file and ftp.
            if (!Uri.TryCreate(spec, UriKind.Absolute, out uri) || (uri.Scheme != "http" && uri.Scheme != "https"))
                throw new MalformedURLException("no protocol: " + spec);
        }

        public URLConnection OpenConnection() => new HttpURLConnection(this);

        public override string ToString() => uri.OriginalString;
    }

    public class URLConnection : Java.Lang.Object
    {
        public bool DoInput { get; set; } = true;
    }

    public class HttpURLConnection : URLConnection
    {
        static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(20) };
        readonly URL url;
        Stream body;

        internal HttpURLConnection(URL url) { this.url = url; }

        public static string Address(string host)
        {
            if (!Android.Net.ConnectivityManager.Offline)
                foreach (var entry in (System.Environment.GetEnvironmentVariable("STANDIN_HOSTS") ?? "").Split(' ', StringSplitOptions.RemoveEmptyEntries))
                    if (entry.StartsWith(host + "="))
                        return entry.Substring(host.Length + 1);
            throw new UnknownHostException("Unable to resolve host \"" + host + "\"");
        }

        public void Connect()
        {
            if (body != null)
                return;
            // Hosts resolve only through the STANDIN_HOSTS list of host=address pairs, and the
            // request always goes out as a plain http GET, even for an https URL; the real
            // connection uses DNS and TLS.
            var request = new HttpRequestMessage(HttpMethod.Get, "http://" + Address(url.uri.Host) + url.uri.PathAndQuery);
            HttpResponseMessage response;
            try
            {
                response = client.Send(request);
            }
            catch (HttpRequestException e)
            {
                throw new ConnectException("failed to connect to " + url.uri.Host + ": " + e.Message);
            }
            if ((int)response.StatusCode >= 400)
                throw new Java.IO.FileNotFoundException(url.ToString());
            body = new MemoryStream();
            response.Content.ReadAsStream().CopyTo(body);
            body.Position = 0;
        }

        public Stream InputStream
        {
            get
            {
                Connect();
                return body;
            }
        }
    }
}

namespace Org.Json
{
    public class JSONException : Java.Lang.Exception
    {
        public JSONException(string message) : base(message) { }
    }

    public class JSONArray : Java.Lang.Object
    {
        readonly JsonArray array;

        internal JSONArray(JsonArray array) { this.array = array; }

        public JSONArray(string json)
        {
            try
            {
                array = JsonNode.Parse(json) as JsonArray;
            }
            catch (System.Text.Json.JsonException e)
            {
                throw new JSONException(e.Message);
            }
            if (array == null)
                throw new JSONException("Value " + json + " cannot be converted to JSONArray");
        }

        public int Length() => array.Count;

        /// <summary>
        /// A JSON null element gives null here, and an out-of-range index raises JsonArray's
        /// ArgumentOutOfRangeException; Android returns JSONObject.NULL for null and throws
        /// JSONException for a bad index.
        /// </summary>
        public Java.Lang.Object Get(int index) => JSONObject.Wrap(array[index]);

        public JSONObject GetJSONObject(int index) => Get(index) as JSONObject ?? throw new JSONException("Value at " + index + " is not a JSONObject");
    }

    public class JSONObject : Java.Lang.Object
    {
        readonly JsonObject json;

        internal JSONObject(JsonObject json) { this.json = json; }

        internal static Java.Lang.Object Wrap(JsonNode node)
        {
            if (node is JsonObject o)
                return new JSONObject(o);
            if (node is JsonArray a)
                return new JSONArray(a);
            return node == null ? null : new Java.Lang.String(node.ToString());
        }

        /// <summary>
        /// A property holding JSON null counts as missing and throws, while Android's getString
        /// returns the text "null" for it.
        /// </summary>
        JsonNode Value(string name) => json.TryGetPropertyValue(name, out var node) && node != null ? node : throw new JSONException("No value for " + name);

        public string GetString(string name) => Value(name) is JsonValue v && v.TryGetValue(out string s) ? s : Value(name).ToJsonString();

        public JSONArray GetJSONArray(string name) => Value(name) is JsonArray a ? new JSONArray(a) : throw new JSONException("Value at " + name + " is not a JSONArray");
    }
}
