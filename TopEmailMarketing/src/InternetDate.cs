/*
 * Gets the current time from the Date header of a web response and falls back to the local clock
 * when the request fails. It also holds static registration fields, which any code in the process
 * can read or overwrite.
 */
using System;
using System.Net;
using Microsoft.Win32;
using System.Security.Cryptography;
using System.IO;
using System.Windows.Forms;

using System.Management;
using System.Net.Sockets;
using System.Management.Instrumentation;


public class InternetDate
{
   
    public static string messDisconnect { get; set; }

    public static DateTime GetNow()
    {

        try
        {

            var httpReq = WebRequest.Create("http://www.google.com");
            using (var response = httpReq.GetResponse())
            {
                var googleDateString = response.Headers["date"];
                // The header is in RFC 1123 form, for example "Tue, 05 Mar 2024 08:00:00 GMT".
                // AssumeUniversal without AdjustToUniversal turns it into local time. Any error
                // other than a WebException reaches the caller, including one from a missing or
                // malformed header.
                return DateTime.ParseExact(googleDateString, "ddd, dd MMM yyyy HH:mm:ss 'GMT'", System.Globalization.CultureInfo.InvariantCulture.DateTimeFormat, System.Globalization.DateTimeStyles.AssumeUniversal);
            }
        }
        catch (WebException) { }

        // DateTime.Now is local too, so both paths return a time of the same kind.
        return DateTime.Now;
    }
}    

public class DangKyThongTin {
    public static string inHoTen { get; set; }
    public static string inEmail { get; set; }
    public static string inPhone { get; set; }

    public static string activeForm { get; set; }
}
