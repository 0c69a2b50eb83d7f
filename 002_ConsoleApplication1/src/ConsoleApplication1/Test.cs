/*
 * Requests ids from the generator and prints each one on its own line.
 */
namespace ConsoleApplication1
{
    public class Test
    {
        public void TestIdGenerator()
        {
            // Runs 100 times, so 100 ids are printed.
            for (int i = 0; i < 100; i++)
            {
                var id=IdGenerateHelper.IdGenerator.GetId();
                System.Console.WriteLine(id);
            }
        }
    }
}
