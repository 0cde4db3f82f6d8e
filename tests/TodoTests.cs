using System.Net.Http.Json;
using System.Text.Json.Nodes;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Mvc.Testing;
using Xunit;

namespace IxvoLio.Abp.Todo.Tests
{
    public sealed class TodoTests : IDisposable
    {
        /// <summary>
        /// Used as From and To on the created records; the assertions expect it to resolve to the
        /// name Reader.
        /// </summary>
        private const string Reader = "22222222-2222-2222-2222-222222222222";

        /// <summary>
        /// Each test gets its own factory and database file, and Program creates the schema in that
        /// file at start-up.
        /// </summary>
        private readonly WebApplicationFactory<Program> factory = new WebApplicationFactory<Program>()
            .WithWebHostBuilder(b => b.UseSetting("ConnectionStrings:Default", "Data Source=" + Path.GetTempFileName()));

        // Sends "user METHOD path"; answers the JSON, or a page's codes.
        private async Task<JsonNode> CallAsync(string call, object body = null, int status = 200)
        {
            var parts = call.Split(' ');
            var client = factory.CreateClient();
            // The first word picks the user, and a name that matches no configured user makes the
            // call anonymous.
            client.DefaultRequestHeaders.Add("X-User", parts[0]);
            var response = await client.SendAsync(new(new(parts[1]), "api/app/" + parts[2]) { Content = JsonContent.Create(body) });
            Assert.Equal(status, (int)response.StatusCode);
            // Error answers from the middleware, and deletes, come back with empty bodies, which
            // are parsed as JSON null.
            var json = JsonNode.Parse(await response.Content.ReadAsStringAsync() is { Length: > 0 } text ? text : "null");
            // A paged answer becomes its codes joined by commas, such as T1,T2, and an empty page
            // becomes an empty string; arrays and single objects pass through unchanged.
            return (json as JsonObject)?["items"] is JsonArray items ? string.Join(",", items.Select(i => i["code"])) : json;
        }

        private async Task<JsonNode> InstanceAsync()
            => (await CallAsync("admin POST instance", new { code = "LV", title = "Leave", category = 2, from = Reader }))["id"];

        [Fact]
        public async Task Serves_instances()
        {
            var id = await InstanceAsync();
            await CallAsync($"admin PUT instance/{id}", new { flag = 1 });
            Assert.Equal("Reader", $"{(await CallAsync($"reader GET instance/{id}"))["fromName"]}");
            // The query matches through the title Leave, category 2, the flag set just above, and
            // a start date before the creation time.
            Assert.Equal("LV", $"{await CallAsync("reader GET instance?Filter=Lea&Category=2&Flag=1&StartOn=2000-01-01")}");
        }

        [Fact]
        public async Task Answers_401_anonymous_403_not_granted_404_deleted()
        {
            var id = await InstanceAsync();
            await CallAsync("- GET instance", status: 401);
            // A user who is found but not granted gets 403, while an unknown one gets 401.
            await CallAsync($"guest GET instance/{id}", status: 403);
            await CallAsync($"admin DELETE instance/{id}");
            // After the soft delete, the lookup sees IsDeleted and answers 404.
            await CallAsync($"admin GET instance/{id}", status: 404);
        }

        [Theory]
        [InlineData("to-task")]
        [InlineData("to-read")]
        public async Task Serves_tasks_and_notices(string service)
        {
            var id = await InstanceAsync();
            var items = await CallAsync($"admin POST {service}/many", new[] { new { instanceId = id, code = "T1", to = Reader }, new { instanceId = id, code = "T2", to = Reader } });
            // items[1] is T2 because the batch keeps input order, and its instance is nested after
            // reference loading.
            Assert.Equal("Reader LV", $"{items[1]["toName"]} {items[1]["instance"]["code"]}");
            await CallAsync($"admin PUT {service}/many", new Dictionary<string, object> { [$"{items[1]["id"]}"] = new { flag = 1 } });
            // Only T2 carries flag 1, so the filters return it alone.
            Assert.Equal("T2", $"{await CallAsync($"reader GET {service}?Filter=Lea&Category=2&Flag=1&Submitter=Reader")}");
            // The by-instance list applies no flag, so both items come back.
            Assert.Equal(2, (await CallAsync($"reader GET {service}/list-by-instance-id?instanceId={id}")).AsArray().Count);
        }

        [Fact]
        public async Task Serves_my_lists()
        {
            await CallAsync("admin POST to-read", new { instanceId = await InstanceAsync(), code = "R1", to = Reader });
            Assert.Equal("LV R1", $"{await CallAsync("reader GET my-todo/my-instance-list")} {await CallAsync("reader GET my-todo/my-to-read-list")}");
            // admin sent no instance, so the joined codes are empty.
            Assert.Equal("", $"{await CallAsync("admin GET my-todo/my-instance-list")}");
        }

        public void Dispose() => factory.Dispose();
    }
}
