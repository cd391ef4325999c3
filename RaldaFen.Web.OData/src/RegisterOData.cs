    /*
     * Maps the "Services" URL prefix to CategoriesService through ASP.NET routing, with
     * DataServiceHostFactory building the host; Register must receive the application's route
     * table before that prefix resolves.
     */
    using System.ServiceModel.Activation; 
    using System.Web.Routing; 
    using System.Data.Services; 
    
    namespace RaldaFen.Web.OData
    {
        public class RegisterOData 
        { 
            public static void Register(RouteCollection routes) 
            { 
                DataServiceHostFactory factory = new DataServiceHostFactory(); 
                routes.Add(new ServiceRoute("Services", factory, typeof(CategoriesService))); 
            } 
        }
    }
