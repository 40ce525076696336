/*
 * Integration tests that seed TreeMenu rows in the running site's database, fetch its pages over
 * HTTP and check the rendered tree. Each test instance first deletes, then inserts, rows with ids
 * from 900001 to 900099, and Dispose removes them again. The seeded rows hold a nested chain under
 * the root id 0, a null name, a name with HTML-special characters, an orphan whose parent 900099
 * is never inserted and a row that is its own parent.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Text.RegularExpressions;
using MySql.Data.MySqlClient;
using Xunit;

namespace Sql2Tree.Tests
{
    // Runs against the site that start.sh brings up (PORT and APP are its settings), with rows of its own.
    public class SiteTests : IDisposable
    {
        static readonly string App = Environment.GetEnvironmentVariable("APP");
        static readonly string Port = Environment.GetEnvironmentVariable("PORT");
        /// <summary>
        /// Expected markup for the seeded chain: the child's name is HTML-encoded, and the
        /// grandchild with a null name renders as an empty li.
        /// </summary>
        const string Subtree = "<li>Top<ul><li>Child &lt;b&gt;<ul><li></li></ul></li></ul></li>";

        public SiteTests()
        {
            // Deleting first clears rows left by an aborted run, which would otherwise make the
            // insert fail on duplicate ids.
            Dispose();
            Execute("INSERT INTO TreeMenu (Id, ParentId, Name) VALUES (900001, 0, 'Top'), (900002, 900001, 'Child <b>'),"
                + " (900003, 900002, NULL), (900004, 900099, 'Orphan'), (900005, 900005, 'Self')");
        }

        public void Dispose()
        {
            Execute("DELETE FROM TreeMenu WHERE Id BETWEEN 900001 AND 900099");
        }

        static void Execute(string sql)
        {
            string web = File.ReadAllText(Path.Combine(App, "Web.config"));
            // The MySQL connection string is cut out of the Entity Framework connection string in
            // Web.config, where its quotes are written as &quot;.
            using (var connection = new MySqlConnection(Regex.Match(web, "provider connection string=&quot;(.*?)&quot;").Groups[1].Value))
            {
                connection.Open();
                new MySqlCommand(sql, connection).ExecuteNonQuery();
            }
        }

        static string Get(string path)
        {
            string page = new WebClient().DownloadString("http://localhost:" + Port + path);
            // Whitespace before every tag is dropped so the string assertions do not depend on the
            // view's indentation.
            return Regex.Replace(page, @"\s*<", "<");
        }

        [Fact]
        public void WebServiceReturnsRootWithNestedChildren()
        {
            string json = Get("/Tree/WebService");
            Assert.StartsWith("{\"Id\":0,\"Name\":\"Root\",\"Children\":[", json);
            Assert.Contains("{\"Id\":900001,\"Name\":\"Top\",\"Children\":[{\"Id\":900002,\"Name\":\"Child \\u003cb\\u003e\","
                + "\"Children\":[{\"Id\":900003,\"Name\":null,\"Children\":[]}]}]}", json);
            Assert.DoesNotContain("Orphan", json);
            Assert.DoesNotContain("Self", json);
        }

        [Fact]
        public void IndexShowsTheTreeUnderRoot()
        {
            // The site root must serve the same page as /Tree/Index.
            Assert.Equal(Get("/"), Get("/Tree/Index"));
            string html = Get("/Tree/Index");
            Assert.Contains("<body><ul><li>Root<ul>", html);
            Assert.Contains(Subtree, html);
            Assert.DoesNotContain("Orphan", html);
            Assert.DoesNotContain("Self", html);
        }

        [Fact]
        public void NoRootNodeShowsTheTreeWithoutRoot()
        {
            string html = Get("/Tree/NoRootNode");
            Assert.Contains("<body><ul><li>", html);
            Assert.Contains(Subtree, html);
            Assert.DoesNotContain("Root", html);
        }

        [Fact]
        public void ErrorViewWhenTheDatabaseCannotBeReached()
        {
            // A second site is started on the next port so it does not clash with the one under
            // test.
            string port = (int.Parse(Port) + 1).ToString();
            var bash = Process.Start(new ProcessStartInfo("bash") { UseShellExecute = false, RedirectStandardInput = true, RedirectStandardOutput = true });
            // The script copies the app to a temporary folder, adds port=1 after server=localhost
            // so the database cannot be reached, turns customErrors on so the error view is shown,
            // starts that copy with start.sh on the shifted ports, fetches its root page with curl
            // and then deletes the copy.
            bash.StandardInput.Write("d=$(mktemp -d) && cp -r \"$APP\"/. $d && sed -i 's/server=localhost/&;port=1/; s|<system.web>|&<customErrors mode=\"On\" />|' $d/Web.config"
                + " && APP=$d PORT=" + port + " FASTCGI_PORT=$((FASTCGI_PORT + 1)) bash \"$APP\"/../../start.sh curl -s localhost:" + port + "; rm -rf $d");
            bash.StandardInput.Close();
            string html = bash.StandardOutput.ReadToEnd();
            Assert.Contains("<title>Error</title>", html);
            Assert.Contains("Sorry, an error occurred while processing your request.", html);
        }
    }
}
