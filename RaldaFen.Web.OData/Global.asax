<%@ Application Language="C#" %>
<script runat="server">
    void Application_Start()
    {
        RaldaFen.Web.OData.RegisterOData.Register(System.Web.Routing.RouteTable.Routes);
    }
</script>
