// Stand-in for explorer.exe, the Windows shell that the logo link starts to open a web page: no shell
// window opens here, one line on standard output says what would open.
namespace Explorer
{
    static class Program
    {
        static void Main(string[] args)
        {
            System.Console.WriteLine("Shell: would open " + string.Join(" ", args));
        }
    }
}
