/*
 * Builds the ABP host, creates the SQLite schema if it is missing before serving, and maps the
 * controllers. The middleware turns an exception that carries IHasHttpStatusCode into that status
 * with an empty body and lets all other exceptions propagate.
 */
using IxvoLio.Abp.Todo;

var builder = WebApplication.CreateBuilder(args);
var application = await builder.Services.AddApplicationAsync<TodoHostModule>();
var app = builder.Build();
await application.InitializeAsync(app.Services);
using (var scope = app.Services.CreateScope())
{
    scope.ServiceProvider.GetRequiredService<DbContext>().Database.EnsureCreated();
}
app.Use(async (context, next) =>
{
    try
    {
        await next(context);
    }
    catch (Exception e) when (e is IHasHttpStatusCode error)
    {
        context.Response.StatusCode = error.HttpStatusCode;
    }
});
app.MapControllers();
await app.RunAsync();
