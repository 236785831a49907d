// Stand-in for the servers newsportal.example and pritero.example: one HTTP server over a data folder.
class Program
{
    static void Main(string[] args) { }
}
