// Stand-in for Wot_Skinsetter.exe, the program that the update starts.
using System;
namespace Wot_Skinsetter
{
    static class Program
    {
        static void Main()
        {
            Console.WriteLine("Wot_Skinsetter started");
        }
    }
}
