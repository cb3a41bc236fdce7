// Stand-in for the hosting part of WCF RIA Services (System.ServiceModel.DomainServices.Hosting),
// written from this project's callers. DomainServiceHttpModule, registered in the site's Web.config,
// serves each [EnableClientAccess] DomainService of the site at
// Services/<its full type name, '.' as '-'>.svc/soap as a SOAP 1.1 endpoint (namespace http://tempuri.org/).
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.ServiceModel.DomainServices.Server;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.Compilation;
using System.Xml;
using System.Xml.Linq;

namespace System.ServiceModel.DomainServices.Hosting
{
    // Marks a DomainService that DomainServiceHttpModule serves.
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class EnableClientAccessAttribute : Attribute
    {
    }

    public class DomainServiceHttpModule : IHttpModule
    {
        private const string SoapNamespace = "http://schemas.xmlsoap.org/soap/envelope/";
        private const string OperationNamespace = "http://tempuri.org/";
        private static readonly Regex EndpointPath = new Regex(@"^~/Services/(.+)\.svc/soap$", RegexOptions.IgnoreCase);

        public void Init(HttpApplication context)
        {
            context.BeginRequest += (sender, e) => Serve(((HttpApplication)sender).Context);
        }

        public void Dispose()
        {
        }

        // Calls the operation named by the request's body element on a new instance of the domain service,
        // on the request's thread, and writes its answer as <operation>Response.
        private static void Serve(HttpContext context)
        {
            Match match = EndpointPath.Match(VirtualPathUtility.ToAppRelative(context.Request.Path));
            Type serviceType = match.Success ? FindDomainService(match.Groups[1].Value.Replace('-', '.')) : null;
            if (serviceType == null)
            {
                return;
            }
            XElement call = XDocument.Load(context.Request.InputStream).Root.Element(XName.Get("Body", SoapNamespace)).Elements().First();
            MethodInfo operation = serviceType.GetMethod(call.Name.LocalName, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
            object[] arguments = operation.GetParameters()
                .Select(p => new DataContractSerializer(p.ParameterType, p.Name, OperationNamespace).ReadObject(call.Element(XName.Get(p.Name, OperationNamespace)).CreateReader()))
                .ToArray();
            object result = operation.Invoke(Activator.CreateInstance(serviceType), arguments);

            context.Response.ContentType = "text/xml; charset=utf-8";
            using (XmlWriter writer = XmlWriter.Create(context.Response.Output))
            {
                writer.WriteStartElement("s", "Envelope", SoapNamespace);
                writer.WriteStartElement("Body", SoapNamespace);
                writer.WriteStartElement(operation.Name + "Response", OperationNamespace);
                if (operation.IsDefined(typeof(QueryAttribute), false))
                {
                    Type resultType = typeof(QueryResult<>).MakeGenericType(operation.ReturnType.GetGenericArguments());
                    new DataContractSerializer(resultType, operation.Name + "Result", OperationNamespace)
                        .WriteObject(writer, Activator.CreateInstance(resultType, result));
                }
                writer.WriteEndElement();
                writer.WriteEndElement();
                writer.WriteEndElement();
            }
            context.ApplicationInstance.CompleteRequest();
        }

        private static Type FindDomainService(string fullName)
        {
            return BuildManager.GetReferencedAssemblies().Cast<Assembly>()
                .Select(assembly => assembly.GetType(fullName))
                .FirstOrDefault(type => type != null && type.IsSubclassOf(typeof(DomainService))
                    && type.IsDefined(typeof(EnableClientAccessAttribute), false));
        }
    }

    // The answer of a [Query] operation: its entities in RootResults, none when it returned null.
    [DataContract(Name = "QueryResultOf{0}", Namespace = "DomainServices")]
    internal class QueryResult<T>
    {
        public QueryResult(IEnumerable<T> rootResults)
        {
            RootResults = (rootResults ?? Enumerable.Empty<T>()).ToArray();
        }

        [DataMember]
        public T[] RootResults { get; set; }
    }
}
