/*
 * Reads the local IIS site list, finds the site named SyncfusionSamples and prints the port taken
 * from its first http binding; if no such binding exists, an empty line is printed.
 */
using System;
using Microsoft.Web.Administration;
namespace FindIISPortNo
{
    class Program
    {
        static void Main(string[] args)
        {
            try
            {
                string WebPortNo = string.Empty;
                using (ServerManager serverMgr = new ServerManager())
                {
                    SiteCollection oSiteColl = serverMgr.Sites;
                    // foreach site find the port for http
                    foreach (Site site in oSiteColl)
                    {
                        if(site.Name == "SyncfusionSamples")
                        {
                            BindingCollection oBinds = site.Bindings;
                            foreach (Binding b in oBinds)
                            {
                                if (b.Protocol == "http")
                                {
                                    WebPortNo = b.BindingInformation.ToString();
                                    int k = WebPortNo.Length - 1;
                                    // Drops the first two characters and the last one of the
                                    // binding string; for "*:80:" (length 5, k = 4) this is
                                    // Substring(2, 2), giving "80".
                                    WebPortNo = WebPortNo.Substring(2, k - 2);
                                    // Exits only the bindings loop, so the remaining sites are
                                    // still scanned.
                                    break;
                                }
                            }
                        }

                    }
                }
                Console.WriteLine(WebPortNo);
            }
            catch (Exception)
            {
                 // do nothing
            }
        }
    }
}
