/*
 * Runs the id generation test, then waits for console input before exiting.
 */
using System;

namespace ConsoleApplication1
{
    class Program
    {
        static void Main(string[] args)
        {
            new Test().TestIdGenerator();
            Console.Read();
        }
    }
}
