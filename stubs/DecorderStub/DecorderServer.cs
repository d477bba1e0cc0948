// A stand-in for the VN-D5 decoder device, which this project does not have. It serves the
// settings export and import that SocketCom calls, over HTTP on 127.0.0.1 only.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Xml;

namespace VN_D5_JapaneseInput.Stub
{
    /// <summary>
    /// Keeps the decoder's settings in one file and answers one request per connection.
    /// </summary>
    public class DecorderServer
    {
        private static readonly string[] KeptTags = { "//" + CommonClass.TagNetwork + "/" + CommonClass.TagIP, "//" + CommonClass.TagMonitor + "/" + CommonClass.TagResolution };
        private readonly TcpListener listener;
        private readonly string authorization;
        private readonly string fileName;

        public DecorderServer(int port, string password, string fileName)
        {
            this.listener = new TcpListener(IPAddress.Loopback, port);
            this.authorization = "Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes(CommonClass.UserAdmin + ":" + password));
            this.fileName = fileName;
            if (!File.Exists(fileName))
            {
                SettingsFile.Create().Save(fileName);
            }
        }

        /// <summary>
        /// The port listened on; with port 0 the system picks a free one at Start.
        /// </summary>
        public int Port
        {
            get { return ((IPEndPoint)this.listener.LocalEndpoint).Port; }
        }

        public static int Main(string[] args)
        {
            int port;
            if (args.Length != 3 || !int.TryParse(args[0], out port))
            {
                Console.Error.WriteLine("usage: DecorderStub.exe <port> <password> <settings file>");
                return 2;
            }
            DecorderServer server = new DecorderServer(port, args[1], args[2]);
            server.Start();
            Console.WriteLine("decoder stand-in on 127.0.0.1:" + server.Port + ", settings in " + Path.GetFullPath(args[2]));
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }

        public void Start()
        {
            this.listener.Start();
            Thread thread = new Thread(this.Run);
            thread.IsBackground = true;
            thread.Start();
        }

        public void Stop()
        {
            this.listener.Stop();
        }

        private void Run()
        {
            while (true)
            {
                TcpClient client;
                try
                {
                    client = this.listener.AcceptTcpClient();
                }
                catch (SocketException)
                {
                    return;
                }
                try
                {
                    using (client)
                    {
                        this.Serve(client.GetStream());
                    }
                }
                catch (IOException exception)
                {
                    Console.Error.WriteLine(exception.Message);
                }
            }
        }

        private void Serve(NetworkStream stream)
        {
            // The header is read byte by byte up to the blank line; Latin-1 keeps one char a byte.
            StringBuilder header = new StringBuilder();
            while (!header.ToString().EndsWith("\r\n\r\n"))
            {
                int b = stream.ReadByte();
                if (b < 0)
                {
                    return;
                }
                header.Append((char)b);
            }
            string[] lines = header.ToString().Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
            string auth = HeaderValue(lines, "Authorization");
            string length = HeaderValue(lines, "Content-Length");
            byte[] body = new byte[length == null ? 0 : int.Parse(length)];
            for (int read = 0; read < body.Length;)
            {
                int size = stream.Read(body, read, body.Length - read);
                if (size <= 0)
                {
                    return;
                }
                read += size;
            }

            if (auth != this.authorization)
            {
                Answer(stream, "401 Unauthorized", null);
            }
            else if (lines[0] == CommonClass.CgiReqExport)
            {
                Answer(stream, "200 OK", File.ReadAllBytes(this.fileName));
            }
            else if (lines[0] == CommonClass.CgiReqImport)
            {
                Answer(stream, this.Import(HeaderValue(lines, "Content-Type"), body), null);
            }
            else
            {
                Answer(stream, "404 Not Found", null);
            }
        }

        /// <summary>
        /// Saves the uploaded settings part, keeping this decoder's own network and monitor values
        /// where the upload holds the escape string.
        /// </summary>
        private string Import(string contentType, byte[] body)
        {
            XmlDocument upload = new XmlDocument();
            try
            {
                upload.Load(new MemoryStream(UploadedPart(contentType, body)));
            }
            catch (Exception exception) when (exception is XmlException || exception is FormatException)
            {
                return "400 Bad Request";
            }
            XmlDocument own = new XmlDocument();
            own.Load(this.fileName);
            foreach (string path in KeptTags)
            {
                XmlNode node = upload.SelectSingleNode(path);
                if (node != null && node.InnerText == CommonClass.EscapeStr)
                {
                    node.InnerText = own.SelectSingleNode(path).InnerText;
                }
            }
            upload.Save(this.fileName);
            return "200 OK";
        }

        /// <summary>
        /// The content of the multipart part named as in CommonClass.HttpContDispos.
        /// </summary>
        private static byte[] UploadedPart(string contentType, byte[] body)
        {
            int at = contentType == null ? -1 : contentType.IndexOf("boundary=");
            if (at < 0)
            {
                throw new FormatException("no multipart boundary");
            }
            string delimiter = "--" + contentType.Substring(at + "boundary=".Length);
            string name = CommonClass.HttpContDispos.Substring(0, CommonClass.HttpContDispos.IndexOf("; filename"));
            string text = Encoding.GetEncoding("ISO-8859-1").GetString(body);
            int offset = 0;
            foreach (string part in text.Split(new[] { delimiter }, StringSplitOptions.None))
            {
                int headerEnd = part.IndexOf("\r\n\r\n");
                if (headerEnd >= 0 && part.Substring(0, headerEnd).Contains(name + ";") && part.EndsWith("\r\n"))
                {
                    // The part's content ends before the CRLF that precedes the next delimiter.
                    byte[] content = new byte[part.Length - headerEnd - 4 - 2];
                    Array.Copy(body, offset + headerEnd + 4, content, 0, content.Length);
                    return content;
                }
                offset += part.Length + delimiter.Length;
            }
            throw new FormatException("no settings part");
        }

        private static string HeaderValue(string[] lines, string name)
        {
            foreach (string line in lines)
            {
                if (line.StartsWith(name + ":", StringComparison.OrdinalIgnoreCase))
                {
                    return line.Substring(name.Length + 1).Trim();
                }
            }
            return null;
        }

        private static void Answer(NetworkStream stream, string status, byte[] xml)
        {
            byte[] body = xml ?? new byte[0];
            string header = "HTTP/1.1 " + status + "\r\n"
                + (xml != null ? "Content-Type: text/xml\r\n" : string.Empty)
                + (status.StartsWith("401") ? "WWW-Authenticate: Basic realm=\"VN-D5\"\r\n" : string.Empty)
                + "Content-Length: " + body.Length + "\r\nConnection: close\r\n\r\n";
            byte[] head = Encoding.ASCII.GetBytes(header);
            stream.Write(head, 0, head.Length);
            stream.Write(body, 0, body.Length);
        }
    }
}
