// Stand-in for the game's mail server: SMTP on loopback with STARTTLS (a self-signed certificate made at start), any login accepted, every mail kept.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Hosting;

namespace LevelHub
{
    public class MailServer : IHostedService
    {
        private class Mail
        {
            public List<string> To = new List<string>();
            public string Data;
        }

        private readonly int requestedPort;
        private readonly List<Mail> mails = new List<Mail>();
        private TcpListener listener;
        private X509Certificate2 certificate;

        public MailServer(int port, string certificatePath)
        {
            requestedPort = port;
            CertificatePath = Path.GetFullPath(certificatePath);
        }

        // The port it listens on once started, and the PEM file of its certificate (for SSL_CERT_FILE).
        public int Port { get; private set; }
        public string CertificatePath { get; private set; }

        public Task StartAsync(CancellationToken cancellationToken)
        {
            certificate = MakeCertificate();
            File.WriteAllText(CertificatePath, certificate.ExportCertificatePem() + "\n");
            listener = new TcpListener(IPAddress.Loopback, requestedPort);
            listener.Start();
            Port = ((IPEndPoint)listener.LocalEndpoint).Port;
            Console.WriteLine("LevelHub mail: smtp://127.0.0.1:{0}, certificate {1}", Port, CertificatePath);
            Task.Run(Accept);
            return Task.CompletedTask;
        }

        public Task StopAsync(CancellationToken cancellationToken)
        {
            listener.Stop();
            return Task.CompletedTask;
        }

        // The body of the last mail sent to the address, transfer encoding undone; null when there is none.
        public string LastBody(string to)
        {
            return Bodies(to).LastOrDefault();
        }

        // The bodies of every mail sent to the address, oldest first, transfer encoding undone.
        public List<string> Bodies(string to)
        {
            lock (mails)
            {
                return mails.Where(m => m.To.Any(t => string.Equals(t, to.Trim(), StringComparison.OrdinalIgnoreCase))).Select(m => Body(m.Data).TrimEnd()).ToList();
            }
        }

        private static X509Certificate2 MakeCertificate()
        {
            using (RSA key = RSA.Create(2048))
            {
                CertificateRequest request = new CertificateRequest("CN=localhost", key, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
                SubjectAlternativeNameBuilder names = new SubjectAlternativeNameBuilder();
                names.AddDnsName("localhost");
                names.AddIpAddress(IPAddress.Loopback);
                request.CertificateExtensions.Add(names.Build());
                request.CertificateExtensions.Add(new X509BasicConstraintsExtension(true, false, 0, true));
                request.CertificateExtensions.Add(new X509KeyUsageExtension(X509KeyUsageFlags.DigitalSignature | X509KeyUsageFlags.KeyEncipherment | X509KeyUsageFlags.KeyCertSign, true));
                request.CertificateExtensions.Add(new X509EnhancedKeyUsageExtension(new OidCollection { new Oid("1.3.6.1.5.5.7.3.1") }, false));
                using (X509Certificate2 made = request.CreateSelfSigned(DateTimeOffset.UtcNow.AddDays(-1), DateTimeOffset.UtcNow.AddYears(1)))
                {
                    return X509CertificateLoader.LoadPkcs12(made.Export(X509ContentType.Pfx), null);
                }
            }
        }

        private async Task Accept()
        {
            while (true)
            {
                TcpClient client;
                try
                {
                    client = await listener.AcceptTcpClientAsync();
                }
                catch (Exception)
                {
                    return;
                }
                _ = Task.Run(() => Serve(client));
            }
        }

        private async Task Serve(TcpClient client)
        {
            using (client)
            {
                Stream stream = client.GetStream();
                bool secure = false;
                Mail mail = null;
                try
                {
                    await Reply(stream, "220 localhost LevelHub mail stand-in ready");
                    while (true)
                    {
                        string line = await ReadLine(stream);
                        if (line == null)
                        {
                            return;
                        }
                        string command = line.Split(' ')[0].ToUpperInvariant();
                        string argument = line.Length > command.Length ? line.Substring(command.Length + 1).Trim() : string.Empty;
                        switch (command)
                        {
                            case "EHLO":
                                await Reply(stream, secure ? "250-localhost\r\n250 AUTH LOGIN PLAIN" : "250-localhost\r\n250-STARTTLS\r\n250 AUTH LOGIN PLAIN");
                                break;
                            case "HELO":
                                await Reply(stream, "250 localhost");
                                break;
                            case "STARTTLS":
                                await Reply(stream, "220 Ready to start TLS");
                                SslStream ssl = new SslStream(stream);
                                await ssl.AuthenticateAsServerAsync(certificate);
                                stream = ssl;
                                secure = true;
                                break;
                            case "AUTH":
                                await Authenticate(stream, argument.Split(' '));
                                break;
                            case "MAIL":
                                mail = new Mail();
                                await Reply(stream, "250 OK");
                                break;
                            case "RCPT":
                                mail?.To.Add(argument.Substring(argument.IndexOf(':') + 1).Trim().Trim('<', '>'));
                                await Reply(stream, mail == null ? "503 MAIL first" : "250 OK");
                                break;
                            case "DATA":
                                if (mail == null)
                                {
                                    await Reply(stream, "503 MAIL first");
                                    break;
                                }
                                await Reply(stream, "354 End data with <CR><LF>.<CR><LF>");
                                StringBuilder data = new StringBuilder();
                                for (line = await ReadLine(stream); line != null && line != "."; line = await ReadLine(stream))
                                {
                                    data.Append(line.StartsWith("..") ? line.Substring(1) : line).Append("\r\n");
                                }
                                mail.Data = data.ToString();
                                lock (mails)
                                {
                                    mails.Add(mail);
                                }
                                mail = null;
                                await Reply(stream, "250 OK kept");
                                break;
                            case "RSET":
                                mail = null;
                                await Reply(stream, "250 OK");
                                break;
                            case "NOOP":
                                await Reply(stream, "250 OK");
                                break;
                            case "QUIT":
                                await Reply(stream, "221 Bye");
                                return;
                            default:
                                await Reply(stream, "502 Command not implemented");
                                break;
                        }
                    }
                }
                catch (Exception e) when (e is IOException || e is System.Security.Authentication.AuthenticationException || e is ObjectDisposedException)
                {
                    Console.WriteLine("LevelHub mail: session ended: " + e.Message);
                }
            }
        }

        // AUTH LOGIN [user] then the missing parts; AUTH PLAIN [credentials]. Any login is accepted.
        private async Task Authenticate(Stream stream, string[] parts)
        {
            string mechanism = parts[0].ToUpperInvariant();
            int answers = mechanism == "LOGIN" ? 2 : 1;
            for (int given = parts.Length - 1; given < answers; given++)
            {
                await Reply(stream, mechanism == "LOGIN" ? (given == 0 ? "334 VXNlcm5hbWU6" : "334 UGFzc3dvcmQ6") : "334 ");
                await ReadLine(stream);
            }
            await Reply(stream, "235 Authentication successful");
        }

        private static async Task Reply(Stream stream, string text)
        {
            byte[] bytes = Encoding.ASCII.GetBytes(text + "\r\n");
            await stream.WriteAsync(bytes, 0, bytes.Length);
            await stream.FlushAsync();
        }

        // One line without its CR LF; null at the end of the stream.
        private static async Task<string> ReadLine(Stream stream)
        {
            List<byte> line = new List<byte>();
            byte[] one = new byte[1];
            while (true)
            {
                if (await stream.ReadAsync(one, 0, 1) == 0)
                {
                    return line.Count == 0 ? null : Encoding.UTF8.GetString(line.ToArray());
                }
                if (one[0] == '\n')
                {
                    return Encoding.UTF8.GetString(line.ToArray()).TrimEnd('\r');
                }
                line.Add(one[0]);
            }
        }

        // The part after the headers, quoted-printable or base64 undone.
        private static string Body(string data)
        {
            int split = data.IndexOf("\r\n\r\n", StringComparison.Ordinal);
            string headers = split < 0 ? string.Empty : data.Substring(0, split);
            string body = split < 0 ? data : data.Substring(split + 4);
            string encoding = headers.Split("\r\n").Where(h => h.StartsWith("Content-Transfer-Encoding:", StringComparison.OrdinalIgnoreCase))
                .Select(h => h.Substring(h.IndexOf(':') + 1).Trim().ToLowerInvariant()).FirstOrDefault();
            if (encoding == "base64")
            {
                return Encoding.UTF8.GetString(Convert.FromBase64String(string.Concat(body.Where(c => !char.IsWhiteSpace(c)))));
            }
            if (encoding == "quoted-printable")
            {
                body = body.Replace("=\r\n", string.Empty);
                List<byte> bytes = new List<byte>();
                for (int i = 0; i < body.Length; i++)
                {
                    if (body[i] == '=' && i + 2 < body.Length && Uri.IsHexDigit(body[i + 1]) && Uri.IsHexDigit(body[i + 2]))
                    {
                        bytes.Add(Convert.ToByte(body.Substring(i + 1, 2), 16));
                        i += 2;
                    }
                    else
                    {
                        bytes.AddRange(Encoding.UTF8.GetBytes(body[i].ToString()));
                    }
                }
                return Encoding.UTF8.GetString(bytes.ToArray());
            }
            return body;
        }
    }
}
