// Stand-in for the phone: starts the app's launcher activity on the Android stand-in and passes a user's commands from standard input.
class Program
{
    static void Main(string[] args) { }
}
