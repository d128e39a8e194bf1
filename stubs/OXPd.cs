// Stands in for the OXPd library.
using System.Net;
using System.Xml.Linq;
using System.Xml.Serialization;

namespace OXPd.Domain.ServiceDiscovery
{
    public static class DiscoveryTreeTranslator
    {
        public static XDocument GetOXPdDiscoveryTree(string host) => XDocument.Load("http://" + host + "/oxpd");
    }
}

namespace OXPd.Helpers
{
    public interface ProxyFactory<T>
    {
        T CreateProxy(XDocument tree, string host, string password);
    }
}

namespace OXPd.Service.Authorization
{
    public class Permission
    {
        public string id, name, localizedName;
    }

    public interface IAuthorizationProxy
    {
        Permission[] GetPermissions(string locale);
    }

    public class AuthorizationProxyFactory : OXPd.Helpers.ProxyFactory<IAuthorizationProxy>
    {
        public IAuthorizationProxy CreateProxy(XDocument tree, string host, string password) => new AuthorizationProxy { BaseAddress = "http://" + host + tree.Root.Element("Authorization").Value, Credentials = new NetworkCredential("admin", password) };
    }

    class AuthorizationProxy : WebClient, IAuthorizationProxy
    {
        public Permission[] GetPermissions(string locale) => (Permission[])new XmlSerializer(typeof(Permission[])).Deserialize(OpenRead(locale));
    }
}
