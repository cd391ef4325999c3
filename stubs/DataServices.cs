// Stand-in for WCF Data Services and WCF's ServiceRoute, which Mono leaves unimplemented: the members
// this project calls, serving entity sets and [WebGet] operations as OData verbose JSON.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.ServiceModel.Web;
using System.Web;
using System.Web.Routing;
using System.Web.Script.Serialization;

namespace System.Data.Services.Common
{
    public enum DataServiceProtocolVersion { V2 }
}

namespace System.Data.Services
{
    /// <summary>
    /// Only None and AllRead exist in this stub, whereas the real enum is a flags enum that also
    /// has finer read and write rights.
    /// </summary>
    public enum EntitySetRights { None, AllRead }
    public enum ServiceOperationRights { None, AllRead }

    public class SingleResultAttribute : Attribute
    {
    }

    public class DataServiceBehavior
    {
        /// <summary>
        /// Never read in this stub; the real service uses it to cap the protocol version it answers
        /// with.
        /// </summary>
        public Common.DataServiceProtocolVersion MaxProtocolVersion { get; set; }
    }

    public class DataServiceConfiguration
    {
        private readonly Dictionary<string, int> rules = new Dictionary<string, int>();

        /// <summary>
        /// The stub stores UseVerboseErrors but never reads it; WCF Data Services uses it to put
        /// exception details in error responses.
        /// </summary>
        public bool UseVerboseErrors { get; set; }

        public DataServiceBehavior DataServiceBehavior { get; } = new DataServiceBehavior();

        public void SetEntitySetAccessRule(string name, EntitySetRights rights)
        {
            rules["set " + name] = (int)rights;
        }

        public void SetServiceOperationAccessRule(string name, ServiceOperationRights rights)
        {
            rules["operation " + name] = (int)rights;
        }

        internal bool CanRead(string kind, string name)
        {
            int rights;
            return (rules.TryGetValue(kind + name, out rights) || rules.TryGetValue(kind + "*", out rights))
                && rights == (int)EntitySetRights.AllRead;
        }
    }

    public class DataServiceHostFactory : IRouteHandler
    {
        public IHttpHandler GetHttpHandler(RequestContext requestContext)
        {
            return (IHttpHandler)Activator.CreateInstance((Type)requestContext.RouteData.DataTokens["serviceType"]);
        }
    }

    public class DataService<T> : IHttpHandler where T : new()
    {
        public bool IsReusable { get { return false; } }

        public void ProcessRequest(HttpContext context)
        {
            DataServiceConfiguration config = new DataServiceConfiguration();
            GetType().GetMethod("InitializeService").Invoke(null, new object[] { config });

            string name = (string)context.Request.RequestContext.RouteData.Values["name"];
            PropertyInfo set = typeof(T).GetProperty(name);
            MethodInfo operation = GetType().GetMethod(name, Type.EmptyTypes);
            string kind = set != null ? "set "
                : operation != null && operation.IsDefined(typeof(WebGetAttribute), true) ? "operation " : null;
            if (kind == null)
            {
                context.Response.StatusCode = 404;
            }
            else if (context.Request.HttpMethod != "GET" || !config.CanRead(kind, name))
            {
                context.Response.StatusCode = 403;
            }
            else
            {
                object result = set != null ? set.GetValue(new T(), null) : operation.Invoke(this, null);
                context.Response.ContentType = "application/json";
                context.Response.Write(new JavaScriptSerializer().Serialize(new { d = result }));
            }
        }
    }
}

namespace System.ServiceModel.Activation
{
    public class ServiceRoute : Route
    {
        public ServiceRoute(string routePrefix, System.Data.Services.DataServiceHostFactory factory, Type serviceType)
            : base(routePrefix + "/{name}", null, null, new RouteValueDictionary { { "serviceType", serviceType } }, factory)
        {
        }
    }
}
