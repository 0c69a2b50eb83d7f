/*
 * Hands out increasing long IDs shaped like a yyMMddHHmmssfff timestamp; the static constructor
 * seeds the counter from the larger of id.xml's stored value and the clock, and GetId increments
 * it under a lock.
 */
using System;
using System.Xml.Linq;

namespace IdGenerateHelper
{
    public class IdGenerator
    {
        private static string idXml = "id.xml";
        private static long current = 0;
        private static object syncRoot = new object();
        private static string format = "yyMMddHHmmssfff";
        static IdGenerator()
        {
            XDocument xDocument = XDocument.Load(idXml);
            long last = 0;
            // An unparsable stored value leaves last at 0, so seeding falls back to the clock.
            long.TryParse(xDocument.Root.Value, out last);
            long now = long.Parse(DateTime.Now.ToString(format));
            if (last > now)
            {
                current = last;
            }
            else
            {
                current = now;
            }
        }

        public static long GetId()
        {
            lock (syncRoot)
            {
                current++;

                // Only an ID that has outrun the clock (several per millisecond) is saved, so a
                // restart resumes above it.
                if (current > long.Parse(DateTime.Now.ToString(format)))
                {
                    XDocument xDocument = XDocument.Load(idXml);

                    xDocument.Root.Value = current.ToString();
                    xDocument.Save(idXml);
                }

                return current;
            }
        }
    }
}
