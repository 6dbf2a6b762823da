/*
 * Static helpers with no shared state: one returns fresh header values in a new dictionary, the
 * other the current Unix time in milliseconds.
 */
using System;
using System.Collections.Generic;

namespace MiriRia
{
    public class Kits
    {
        public static Dictionary<string, string> getHeader()
        {
            Dictionary<string, string> headers = new Dictionary<string, string>();
            headers["compress"] = "";
            headers["signMethod"] = "AES";
            headers["dataType"] = "JSON";
            headers["appRate"] = "10";
            return headers;
        }

        public static long currentTimeMillis()
        {
            // Elapsed time since the Unix epoch in UTC; the cast drops any fractional millisecond.
            DateTime dt = new DateTime(1970,1,1,0,0,0,DateTimeKind.Utc);
            return (long)(DateTime.UtcNow - dt).TotalMilliseconds;
        }
    }
}
