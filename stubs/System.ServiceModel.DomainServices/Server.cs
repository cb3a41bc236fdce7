// Stand-in for the server part of WCF RIA Services (System.ServiceModel.DomainServices.Server),
// written from this project's callers: only what WallyDomainService uses.
namespace System.ServiceModel.DomainServices.Server
{
    // A service whose public methods DomainServiceHttpModule serves as operations.
    public abstract class DomainService
    {
    }

    // Marks a method that returns entities; its answer is a QueryResultOf<entity>.
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class QueryAttribute : Attribute
    {
    }
}
