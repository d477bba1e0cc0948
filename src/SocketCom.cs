/*
 * Speaks a small HTTP/1.1 client over a raw TcpClient to export and import a decoder's settings
 * file. ReadDecorder and WriteDecorder prepare the body, Request adds the request line, Host,
 * Basic authorization and Connection: close, connects with a timeout and sends, and Receive reads
 * the reply and maps its status code. Each failure is shown in a message box and becomes null
 * inside and false at the two public methods. One connection carries one request.
 */
namespace VN_D5_JapaneseInput
{
    using System;
    using System.IO;
    using System.Net.Sockets;
    using System.Text;
    using System.Windows.Forms;

    /// <summary>
    /// デコーダーとHTTPで設定ファイルをやり取りするクラス。失敗した時はここでメッセージを表示してfalseを返す。
    /// </summary>
    public class SocketCom
    {
        /// <summary>
        /// デコーダーから設定ファイルを読み出し、応答の本文をそのままfileNameに保存する
        /// </summary>
        public bool ReadDecorder(DecorderInf decorder, string fileName)
        {
            // An empty array rather than null is passed, because Request writes the body whether
            // or not a content type is given.
            byte[] body = this.Request(decorder, CommonClass.CgiReqExport, null, new byte[0]);
            if (body == null)
            {
                return false;
            }
            try
            {
                // The body is saved as received, without parsing; a write failure is logged and
                // reported with the file name.
                File.WriteAllBytes(fileName, body);
            }
            catch (Exception exception)
            {
                CommonClass.LogOutput(exception.ToString());
                MessageBox.Show(CommonClass.MsgSaveErr1 + Environment.NewLine + fileName + CommonClass.MsgSaveErr2, CommonClass.TitleSaveErr, MessageBoxButtons.OK);
                return false;
            }
            return true;
        }

        /// <summary>
        /// fileNameの内容をmultipart/form-dataの1つのパートにしてデコーダーに送信する
        /// </summary>
        public bool WriteDecorder(DecorderInf decorder, string fileName)
        {
            byte[] xml;
            try
            {
                // The whole file is read into memory; a missing or unreadable file ends here,
                // before any connection is made.
                xml = File.ReadAllBytes(fileName);
            }
            catch (Exception exception)
            {
                CommonClass.LogOutput(exception.ToString());
                MessageBox.Show(CommonClass.MsgWriteErr, CommonClass.TitleConnectErr, MessageBoxButtons.OK);
                return false;
            }
            // The current tick count in hex makes the boundary differ per call; for example, 255
            // ticks would give the suffix "ff".
            string boundary = CommonClass.HttpBoundaryPre + DateTime.Now.Ticks.ToString("x");
            // The head opens the single part: HttpBoundaryRear and the boundary as the delimiter
            // line, then the part's disposition and type headers and the blank line that ends
            // them.
            byte[] head = Encoding.ASCII.GetBytes(CommonClass.HttpBoundaryRear + boundary + "\r\n"
                + CommonClass.HttpContDispos + "\r\n"
                + CommonClass.HttpContType + CommonClass.HttpContXml + "\r\n\r\n");
            // The leading CRLF belongs to the closing delimiter, not to the file, so the file
            // bytes arrive unchanged; HttpBoundaryRear after the boundary marks the delimiter as
            // the last one.
            byte[] rear = Encoding.ASCII.GetBytes("\r\n" + CommonClass.HttpBoundaryRear + boundary + CommonClass.HttpBoundaryRear + "\r\n");
            MemoryStream body = new MemoryStream();
            body.Write(head, 0, head.Length);
            body.Write(xml, 0, xml.Length);
            body.Write(rear, 0, rear.Length);
            // The Content-Type value carries the same boundary the body uses, which is how the
            // receiver finds the part delimiters.
            return this.Request(decorder, CommonClass.CgiReqImport, CommonClass.HttpContMulti + boundary, body.ToArray()) != null;
        }

        /// <summary>
        /// 1つの要求を送信し、CgiResOkなら応答の本文を、それ以外はメッセージを表示してnullを返す
        /// </summary>
        private byte[] Request(DecorderInf decorder, string requestLine, string contentType, byte[] body)
        {
            // User name and password are joined with a colon, encoded as Shift_JIS and Base64'd;
            // for example "a:b" becomes "YTpi".
            string account = Convert.ToBase64String(Encoding.GetEncoding("Shift_JIS").GetBytes(decorder.UserName + ":" + decorder.Password));
            string header = requestLine + "\r\n"
                + CommonClass.HttpHost + decorder.DecIP + ":" + decorder.PortNo + "\r\n"
                + CommonClass.HttpAuthBasic + account + "\r\n"
                + "Connection: close\r\n";
            // Only an upload gets Content-Type and Content-Length; the export request goes out
            // with headers only.
            if (contentType != null)
            {
                header += CommonClass.HttpContType + contentType + "\r\n"
                    + CommonClass.HttpContLen + body.Length + "\r\n";
            }
            byte[] request = Encoding.ASCII.GetBytes(header + "\r\n");

            using (TcpClient client = new TcpClient())
            {
                try
                {
                    // TcpClient.Connect takes no timeout, so the connect is started asynchronously
                    // and waited on; a timeout goes through the same catch as a refused
                    // connection.
                    IAsyncResult result = client.BeginConnect(decorder.DecIP, decorder.PortNo, null, null);
                    if (!result.AsyncWaitHandle.WaitOne(CommonClass.ConnectTimeoutVal))
                    {
                        throw new SocketException((int)SocketError.TimedOut);
                    }
                    client.EndConnect(result);
                }
                catch (SocketException exception)
                {
                    CommonClass.LogOutput(exception.ToString());
                    MessageBox.Show(CommonClass.MsgConnectErr1 + Environment.NewLine + CommonClass.MsgConnectErr2, CommonClass.TitleConnectErr, MessageBoxButtons.OK);
                    return null;
                }
                // These timeouts govern the stream's blocking Write and Read; an expired read
                // surfaces as an IOException in Receive.
                client.SendTimeout = CommonClass.SendTimeoutVal;
                client.ReceiveTimeout = CommonClass.ReceiveTimeoutVal;
                client.ReceiveBufferSize = CommonClass.RcvBufSize;
                NetworkStream stream = client.GetStream();
                try
                {
                    stream.Write(request, 0, request.Length);
                    stream.Write(body, 0, body.Length);
                }
                catch (IOException exception)
                {
                    CommonClass.LogOutput(exception.ToString());
                    MessageBox.Show(CommonClass.MsgWriteErr, CommonClass.TitleConnectErr, MessageBoxButtons.OK);
                    return null;
                }
                // Receive runs inside the using block so the stream is read before the client is
                // disposed.
                return this.Receive(stream);
            }
        }

        /// <summary>
        /// 応答を受信してステータスコードを判定する。本文はContent-Lengthの分だけ、無ければ切断まで読む。
        /// </summary>
        private byte[] Receive(NetworkStream stream)
        {
            MemoryStream response = new MemoryStream();
            byte[] buffer = new byte[CommonClass.RcvBufSize];
            string header = null;
            int headerLength = 0;
            // -1 means not yet known or absent, in which case reading continues until the peer
            // closes.
            int contentLength = -1;
            try
            {
                int size;
                while ((size = stream.Read(buffer, 0, buffer.Length)) > 0)
                {
                    response.Write(buffer, 0, size);
                    if (header == null)
                    {
                        // ASCIIは1バイトを1文字にする為、文字位置がそのままバイト位置になる
                        string text = Encoding.ASCII.GetString(response.ToArray());
                        int end = text.IndexOf("\r\n\r\n");
                        if (end >= 0)
                        {
                            header = text.Substring(0, end);
                            // The four bytes of the blank line count toward the header; a header
                            // whose CRLFCRLF starts at index 38 puts the body at 42.
                            headerLength = end + 4;
                            contentLength = this.GetContentLength(header);
                        }
                    }
                    // With headerLength 42 and Content-Length 100, reading stops once 142 or more
                    // bytes have arrived; otherwise the loop ends when Read returns 0.
                    if (header != null && contentLength >= 0 && response.Length >= headerLength + contentLength)
                    {
                        break;
                    }
                }
            }
            catch (IOException exception)
            {
                // A read error or timeout is only logged; what did arrive still goes to the status
                // check, and a CgiResOk then returns those bytes.
                CommonClass.LogOutput(exception.ToString());
            }

            // Splitting the whole header on spaces leaves the status code second, as in "HTTP/1.1
            // 200 OK"; no header at all gives one empty element and the no-response message.
            string[] status = (header ?? string.Empty).Split(' ');
            int code;
            if (status.Length < 2 || !int.TryParse(status[1], out code))
            {
                CommonClass.LogOutput(CommonClass.NoresMsg);
                MessageBox.Show(CommonClass.MsgNoRes, CommonClass.TitleNoRes, MessageBoxButtons.OK);
                return null;
            }
            switch (code)
            {
                case CommonClass.CgiResOk:
                    byte[] all = response.ToArray();
                    // With 150 bytes received, headerLength 42 and Content-Length 100, length
                    // becomes 100 rather than 108.
                    int length = all.Length - headerLength;
                    if (contentLength >= 0 && contentLength < length)
                    {
                        length = contentLength;
                    }
                    byte[] body = new byte[length];
                    Array.Copy(all, headerLength, body, 0, length);
                    return body;
                // Status codes other than CgiResOk are shown but not logged.
                case CommonClass.CgiResAuthErr:
                    MessageBox.Show(CommonClass.MsgAuthErr1 + Environment.NewLine + CommonClass.MsgAuthErr2, CommonClass.TitleAuthErr, MessageBoxButtons.OK);
                    return null;
                case CommonClass.CgiResNotD5:
                    MessageBox.Show(CommonClass.MsgNotD5, CommonClass.TitleErrRes, MessageBoxButtons.OK);
                    return null;
                default:
                    MessageBox.Show(CommonClass.MsgOtherErr + code, CommonClass.TitleErrRes, MessageBoxButtons.OK);
                    return null;
            }
        }

        /// <summary>
        /// ヘッダーのContent-Lengthを返す。無い時は-1を返す。
        /// </summary>
        private int GetContentLength(string header)
        {
            // Lines are compared by case-insensitive prefix; a line whose remainder does not parse
            // as an integer is skipped and later lines are still tried.
            foreach (string line in header.Split(new string[] { "\r\n" }, StringSplitOptions.None))
            {
                int length;
                if (line.StartsWith(CommonClass.HttpContLen, StringComparison.OrdinalIgnoreCase)
                    && int.TryParse(line.Substring(CommonClass.HttpContLen.Length).Trim(), out length))
                {
                    return length;
                }
            }
            return -1;
        }
    }
}
