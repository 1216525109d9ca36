// Stand-in for IIS's Microsoft.Web.Administration: ServerManager reads the sites of the
// applicationHost.config that APPHOST_CONFIG names, and throws, as without IIS, where it can't.
using System;
using System.Collections.Generic;
using System.Xml.Linq;
namespace Microsoft.Web.Administration
{
    public class ServerManager : IDisposable
    {
        public SiteCollection Sites { get; } = new SiteCollection();

        public ServerManager()
        {
            // Keeps only site names and binding protocol and information, far less than the real
            // class reads.
            XDocument config = XDocument.Load(Environment.GetEnvironmentVariable("APPHOST_CONFIG"));
            foreach (XElement siteElement in config.Descendants("sites").Elements("site"))
            {
                Site site = new Site { Name = (string)siteElement.Attribute("name") };
                foreach (XElement bindingElement in siteElement.Elements("bindings").Elements("binding"))
                {
                    site.Bindings.Add(new Binding
                    {
                        Protocol = (string)bindingElement.Attribute("protocol"),
                        BindingInformation = (string)bindingElement.Attribute("bindingInformation")
                    });
                }
                Sites.Add(site);
            }
        }

        /// <summary>
        /// Empty, unlike the real Dispose, which releases its configuration.
        /// </summary>
        public void Dispose()
        {
        }
    }

    public class SiteCollection : List<Site>
    {
    }

    public class Site
    {
        public string Name { get; set; }
        public BindingCollection Bindings { get; } = new BindingCollection();
    }

    public class BindingCollection : List<Binding>
    {
    }

    public class Binding
    {
        public string Protocol { get; set; }
        public string BindingInformation { get; set; }
    }
}
