// Stand-in for the il2cpp.exe that the launcher starts: prints each argument on a line.
namespace il2cpp
{
    public class Program
    {
        public static void Main(string[] args)
        {
            foreach (var arg in args)
            {
                System.Console.WriteLine(arg);
            }
        }
    }
}
