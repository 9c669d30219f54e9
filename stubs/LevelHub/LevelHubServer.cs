// Stand-in for the game's web server (the PHP pages that ServerManager and AS_MySQLFieldMethods post to, the song list, the activation link): routes by path, state in memory.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;

namespace LevelHub
{
    public static class LevelHubServer
    {
        // Settings: --urls (Kestrel), --smtp-port (default 2525, 0 = any free port),
        // --cert-file (default levelhub-smtp.pem in the temp folder): the mail server's certificate as PEM.
        public static WebApplication Build(string[] args)
        {
            WebApplicationBuilder builder = WebApplication.CreateBuilder(args);
            builder.Logging.AddFilter("Microsoft.AspNetCore", LogLevel.Warning);
            int smtpPort = builder.Configuration.GetValue("smtp-port", 2525);
            string certFile = builder.Configuration["cert-file"] ?? Path.Combine(Path.GetTempPath(), "levelhub-smtp.pem");
            MailServer mail = new MailServer(smtpPort, certFile);
            Accounts accounts = new Accounts(mail);
            Levels levels = new Levels(accounts);
            Songs songs = new Songs();
            builder.Services.AddSingleton(accounts);
            builder.Services.AddSingleton(levels);
            builder.Services.AddSingleton(songs);
            builder.Services.AddSingleton(mail);
            builder.Services.AddHostedService(services => services.GetRequiredService<MailServer>());
            WebApplication app = builder.Build();

            Page(app, "/register.php", accounts.Register);
            Page(app, "/login.php", accounts.Login);
            Page(app, "/downloadaccount.php", accounts.Download);
            Page(app, "/uploadaccount.php", accounts.Upload);
            Page(app, "/znpuhuiugetsimilaraccounts.php", accounts.Similar);
            Page(app, "/prryvnewresendverifyemail.php", accounts.ResendVerify);
            Page(app, "/irbarriusearchforuser.php", accounts.Search);
            Page(app, "/verify.php", accounts.Verify);

            Page(app, "/pgrssabcaddlevel.php", levels.Add);
            Page(app, "/rgkoiwjoupdatelevel.php", levels.Update);
            Page(app, "/uudgapilnewdownloadlevel.php", levels.Download);
            Page(app, "/rzpzounelikelevel.php", levels.Love);
            Page(app, "/tbtlwjcgnewgetlevels.php", levels.Get);
            Page(app, "/abthyabtgetfeaturedids.php", levels.FeaturedIDs);
            Page(app, "/operator/feature", levels.Feature);

            Page(app, "/gfimntwjsubmitchar.php", levels.SubmitCharacter);
            Page(app, "/characters", levels.ListCharacters);

            app.MapGet(Songs.SongListPath, () => songs.List());
            app.MapGet("/songs/{file}", (string file) =>
            {
                byte[] bundle = songs.Bundle(file);
                return bundle == null ? Results.NotFound() : Results.Bytes(bundle, "application/octet-stream");
            });

            app.MapGet("/mail/last", (string to) =>
            {
                string body = mail.LastBody(to ?? string.Empty);
                return body == null ? Results.Text("no mail for " + to, statusCode: 404) : Results.Text(body);
            });
            return app;
        }

        // A page answers GET and POST; its fields are the query's and the form's.
        private static void Page(WebApplication app, string path, Func<Dictionary<string, string>, string> page)
        {
            app.MapMethods(path, new[] { "GET", "POST" }, async (HttpRequest request) => Results.Text(page(await Fields(request))));
        }

        private static async Task<Dictionary<string, string>> Fields(HttpRequest request)
        {
            Dictionary<string, string> fields = new Dictionary<string, string>();
            foreach (KeyValuePair<string, Microsoft.Extensions.Primitives.StringValues> pair in request.Query)
            {
                fields[pair.Key] = pair.Value.ToString();
            }
            if (request.HasFormContentType)
            {
                IFormCollection form = await request.ReadFormAsync();
                foreach (KeyValuePair<string, Microsoft.Extensions.Primitives.StringValues> pair in form)
                {
                    fields[pair.Key] = pair.Value.ToString();
                }
                foreach (IFormFile file in form.Files)
                {
                    using (MemoryStream memory = new MemoryStream())
                    {
                        await file.CopyToAsync(memory);
                        fields[file.Name] = Convert.ToBase64String(memory.ToArray());
                    }
                }
            }
            return fields;
        }

        public static string Field(this Dictionary<string, string> fields, string name)
        {
            string value;
            return fields.TryGetValue(name, out value) ? value : string.Empty;
        }
    }
}
