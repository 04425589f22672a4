/*
 * Hosts the reporting module as a minimal API. It registers the report manager, the app services
 * and the permission providers, and builds the permission tree at startup. Each route maps to one
 * app-service call, and a token endpoint signs users in for the routes that require authorization.
 */
using System.Security.Claims;
using Ixtetor.Vcp.Application.Dtos;
using Ixtetor.Vcp.Authorization.Permissions;
using Ixtetor.Vcp.Content;
using Ixtetor.Vcp.Reporting;
using Ixtetor.Vcp.Reporting.Permissions;
using Ixtetor.Vcp.Reporting.Reports;
using Ixtetor.Vcp.Reporting.Samples;
using Microsoft.AspNetCore.Authentication.BearerToken;

var builder = WebApplication.CreateBuilder(args);

// Singleton, so the report contents it holds in memory are shared by every request and last as
// long as the app.
builder.Services.AddSingleton<IVcpReportManager, VcpReportManager>();
builder.Services.AddTransient<IVcpReportsAppService, VcpReportsAppService>();
// Both interfaces resolve to the same class, and each resolution is a new transient instance.
builder.Services.AddTransient<IVcpReportsIntegrationService, VcpReportsAppService>();
builder.Services.AddTransient<ISampleAppService, SampleAppService>();
builder.Services.AddSingleton<PermissionDefinitionProvider, ReportingPermissionDefinitionProvider>();
builder.Services.AddSingleton<PermissionDefinitionProvider, VcpReportingPermissionDefinitionProvider>();
builder.Services.AddSingleton<PermissionDefinitionContext>();
builder.Services.AddAuthentication(BearerTokenDefaults.AuthenticationScheme).AddBearerToken();
builder.Services.AddAuthorization();

var app = builder.Build();

// Resolving the context here builds it at startup. Its constructor runs Define on every provider
// and then PostDefine on every provider, so the permission tree is complete before the first
// request.
app.Services.GetRequiredService<PermissionDefinitionContext>();

app.Use(async (context, next) =>
{
    try
    {
        await next();
    }
    catch (KeyNotFoundException)
    {
        // Only KeyNotFoundException is caught. The status is set with no body written, and any
        // other exception passes on.
        context.Response.StatusCode = StatusCodes.Status404NotFound;
    }
});

var api = app.MapGroup("/api/" + VcpReportingRemoteServiceConsts.ModuleName);

api.MapGet("reports/groups", (IVcpReportsAppService service) => service.GetGroupsAsync());
// When the query omits them, the defaults give the first ten reports.
api.MapGet("reports", (IVcpReportsAppService service, int skipCount = 0, int maxResultCount = 10) =>
    service.GetReportsAsync(new PagedResultRequestDto { SkipCount = skipCount, MaxResultCount = maxResultCount }));
api.MapGet("reports/{name}", (IVcpReportsAppService service, string name) => service.GetReportAsync(new GetReportInput { Name = name }));
api.MapGet("reports/{name}/content", (IVcpReportsAppService service, string name) => service.GetReportContentAsync(name));
api.MapGet("reports/find/{name}", (IVcpReportsAppService service, string name) => service.FindReportByNameAsync(name));
api.MapPost("reports/{name}", (IVcpReportsAppService service, string name, HttpRequest request) => service.CreateOrUpdateAsync(name, new RemoteStreamContent(request.Body))).RequireAuthorization();
api.MapGet("reports/permissions/{reportProviderTypeName}", (IVcpReportsAppService service, string reportProviderTypeName) => service.GetPermissionsAsync(reportProviderTypeName));
api.MapGet("sample", (ISampleAppService service) => service.GetAsync());
api.MapGet("sample/authorized", (ISampleAppService service) => service.GetAuthorizedAsync()).RequireAuthorization();

// A stand-in for the sign-in server: signs the named user in with ASP.NET Core's own bearer tokens.
app.MapPost("/connect/token", (string userName) => TypedResults.SignIn(
    new ClaimsPrincipal(new ClaimsIdentity(new[] { new Claim(ClaimTypes.Name, userName) }, BearerTokenDefaults.AuthenticationScheme))));

app.Run();

public partial class Program
{
}
