/*
 * Tests check ID generation three ways: the console output of a sample program, the static
 * generator seeded from id.xml in a fresh AppDomain, and a client fetching IDs from a hosted WCF
 * service. The second test overwrites id.xml and writes the saved text back in its finally block.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Xunit;

namespace Tests
{
    public class JobTests
    {
        [Fact]
        public void ConsoleApplication1PrintsHundredIncreasingIds()
        {
            var output = new StringWriter();
            var console = Console.Out;
            Console.SetOut(output);
            try
            {
                new ConsoleApplication1.Test().TestIdGenerator();
            }
            finally
            {
                // Restoring in finally keeps later output off the capture even if the call throws.
                Console.SetOut(console);
            }
            long[] ids = output.ToString().Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries).Select(long.Parse).ToArray();
            Assert.Equal(100, ids.Length);
            Assert.All(ids, id => Assert.Equal(15, id.ToString().Length));
            // Distinct-then-sorted equals the original sequence only when IDs strictly increase.
            Assert.Equal(ids.Distinct().OrderBy(id => id), ids);
        }

        [Fact]
        public void FreshGeneratorGoesOnAfterIdXmlAndStoresIdsAheadOfTheClock()
        {
            string saved = File.ReadAllText("id.xml");
            // One hour ahead in the 15-digit time format, so a clock-based value would fall below
            // it.
            long ahead = long.Parse(DateTime.Now.AddHours(1).ToString("yyMMddHHmmssfff"));
            try
            {
                new XDocument(new XElement("id", ahead)).Save("id.xml");
                // A new domain starts with empty static state, so the generator reads id.xml
                // afresh.
                AppDomain fresh = AppDomain.CreateDomain("fresh", null, AppDomain.CurrentDomain.SetupInformation);
                fresh.DoCallBack(GetTwoIds);
                // Two calls from ahead yield ahead+1, then ahead+2.
                Assert.Equal(ahead + 2, (long)fresh.GetData("id"));
                AppDomain.Unload(fresh);
                Assert.Equal(ahead + 2, long.Parse(XDocument.Load("id.xml").Root.Value));
            }
            finally
            {
                File.WriteAllText("id.xml", saved);
            }
        }

        static void GetTwoIds()
        {
            IdGenerateHelper.IdGenerator.GetId();
            AppDomain.CurrentDomain.SetData("id", IdGenerateHelper.IdGenerator.GetId());
        }

        [Fact]
        public void ClientGetsIncreasingIdsFromHostedService()
        {
            WCFServiceTest.HostServiceManager.Add(WCFServiceTest.IdGenService.Instance, typeof(WCFServiceTest.IdGenService));
            long first = new ConsoleApplication2.ClientIdService().GetIdByWCF();
            long second = new ConsoleApplication2.ClientIdService().GetIdByWCF();
            Assert.True(second > first);
        }
    }
}
