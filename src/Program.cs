/*
 * Reads a device's OXPd discovery tree, builds an authorization proxy from it with a password, and
 * prints each permission's id, name and localized name.
 */
using System;
using OXPd.Domain.ServiceDiscovery;
using OXPd.Helpers;
using OXPd.Service;
using OXPd.Service.Authorization;

namespace ConsoleApplication1
{
    class Program
    {
        static void Main(string[] args)
        {
            // A missing host or password argument falls back to the default here.
            var host = args.Length >= 1 ? args[0] : "203.0.113.10";
            var password = args.Length >= 2 ? args[1] : "PASSWORD";
            
            // Accepts a server certificate only when no SSL policy errors are reported.
            System.Net.ServicePointManager.ServerCertificateValidationCallback += (sender, certificate, chain, sslPolicyErrors) => sslPolicyErrors == System.Net.Security.SslPolicyErrors.None;
            // The |= keeps the protocols already enabled and adds TLS 1.1 and 1.2.
            System.Net.ServicePointManager.SecurityProtocol |= System.Net.SecurityProtocolType.Tls11 | System.Net.SecurityProtocolType.Tls12;
            System.Net.ServicePointManager.Expect100Continue = false;

            var tree = DiscoveryTreeTranslator.GetOXPdDiscoveryTree(host);
            ProxyFactory<IAuthorizationProxy> proxyFactory = new AuthorizationProxyFactory();
            // The proxy is built from the tree fetched above, so discovery must run first.
            var proxy = proxyFactory.CreateProxy(tree, host, password);

            foreach (Permission permission in proxy.GetPermissions("en-US"))
            {
                Console.WriteLine("{0} - {1} - {2}", permission.id, permission.name, permission.localizedName);
            }
        }
    }
}
