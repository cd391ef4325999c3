    /*
     * Exposes categories as a read-only OData feed: the data service reflects over the Categories
     * property of CategoriesContext to build its entity set, and GetFirst adds a single-result GET
     * operation.
     */
    using System.Linq; 
    using System.Data.Services; 
    using System.Data.Services.Common; 
    using System.ServiceModel; 
    using System.ServiceModel.Activation; 
    using System.ServiceModel.Web; 
    using System.ServiceModel.Configuration; 
    
    namespace RaldaFen.Web.OData
    {
        [ServiceBehavior(IncludeExceptionDetailInFaults = true)]
        public class CategoriesService : DataService<CategoriesContext>
        {
            public static void InitializeService(DataServiceConfiguration config)
            {
                config.UseVerboseErrors = true;
                // The "*" wildcard applies read rights to every entity set, so Categories can be
                // queried but not written.
                config.SetEntitySetAccessRule("*", EntitySetRights.AllRead);
                config.SetServiceOperationAccessRule("*", ServiceOperationRights.AllRead);
                config.DataServiceBehavior.MaxProtocolVersion = DataServiceProtocolVersion.V2;
            }
           
           [SingleResult]
           [WebGet]
            public Category GetFirst()
            {
                // First throws InvalidOperationException when GetAll yields no categories, and the
                // service returns that as an error response.
                return Category.GetAll().First();
            }
        }

        public class CategoriesContext
        {
            public IQueryable<Category> Categories
            {
                get
                {
                    return Category.GetAll().AsQueryable();
                }
            }
        }       
    }
