// Stand-in for the back office (a host program): Migrant's other end over UDP and text files.
// Woken by Migrant with n (a receiver number, 1-8), it reads TXT/Request{n}.TXT in Migrant's folder
// (GB2312), prints it, writes TXT/Respond{n}.TXT = the request's header line, then the answer file
// Respond_{命令}.text of its own folder (命令 = the header's first two characters) as it stands, every
// line ended by "\r"; then wakes Migrant with n. It holds no per-command logic: whoever runs it writes
// the answer files (flags included). With no answer file it answers an error ("0", "0", a message).
// A wake-up is 12 bytes: "Migrant_" + Int32 n little-endian. Other numbers Migrant sends (e.g. the
// download messages 100, 101) are only printed. Typing "close" on standard input sends 255 (Migrant closes).
// Usage: mono BackOffice.exe [port] [Migrant host:port] [Migrant's folder] [answer files' folder]
//   defaults: 9000 127.0.0.1:9001 . and this project's folder (the one holding BackOffice.csproj).
// Its TXT/ folder holds a sample of the back office's tables to copy into Migrant's folder.
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

static class 后台
{
    static readonly Encoding GB2312 = Encoding.GetEncoding("gb2312");
    static readonly byte[] Header = GB2312.GetBytes("Migrant_");
    static UdpClient _udp;
    static IPEndPoint _migrant;

    static void Main(string[] args)
    {
        var port = args.Length > 0 ? int.Parse(args[0]) : 9000;
        var target = (args.Length > 1 ? args[1] : "127.0.0.1:9001").Split(':');
        _migrant = new IPEndPoint(IPAddress.Parse(target[0]), int.Parse(target[1]));
        var folder = Path.GetFullPath(args.Length > 2 ? args[2] : ".");
        var answers = args.Length > 3 ? Path.GetFullPath(args[3]) : OwnFolder();
        _udp = new UdpClient(new IPEndPoint(IPAddress.Loopback, port));
        Console.WriteLine($"后台 @127.0.0.1:{port} -> Migrant {_migrant}, 文件夹 {folder}, 应答文件 {answers}");

        new Thread(() =>
        {
            string line;
            while ((line = Console.ReadLine()) != null)
                if (line.Trim() == "close") { Wake(255); Console.WriteLine("已发送 255 (关闭)"); }
        }) { IsBackground = true }.Start();

        while (true)
        {
            var from = new IPEndPoint(IPAddress.Any, 0);
            var bytes = _udp.Receive(ref from);
            if (bytes.Length != 12 || !Header.SequenceEqual(bytes.Take(8))) { Console.WriteLine($"忽略来自 {from} 的 {bytes.Length} 字节"); continue; }
            var n = BitConverter.ToInt32(bytes, 8);
            if (n < 1 || n > 8) { Console.WriteLine($"Migrant 消息 {n}"); continue; }
            try { Answer(folder, answers, n); }
            catch (Exception e) { Console.WriteLine($"请求 {n}: {e.Message}"); }
        }
    }

    static void Answer(string folder, string answers, int n)
    {
        // Migrant writes "TXT\Request{n}.TXT": a TXT folder under MONO_IOMAP=all, else a name holding a backslash.
        var request = new[] { "TXT/Request{0}.TXT", "TXT\\Request{0}.TXT" }
            .Select(f => Path.Combine(folder, string.Format(f, n))).FirstOrDefault(File.Exists);
        if (request == null) throw new FileNotFoundException($"没有 TXT/Request{n}.TXT");
        var text = File.ReadAllText(request, GB2312);
        Console.WriteLine($"--- 请求 {n} ---\n{text.TrimEnd()}");

        var header = text.Split(new[] { "\r\n", "\n", "\r" }, StringSplitOptions.None)[0];
        var 命令 = header.Length >= 2 ? header.Substring(0, 2) : header;
        var file = Path.Combine(answers, $"Respond_{命令}.text");
        var lines = File.Exists(file) ? File.ReadAllLines(file, GB2312) : new[] { "0", "0", "无此命令的应答文件" };
        var respond = header + "\r" + string.Concat(lines.Select(l => l + "\r"));
        var path = Path.Combine(Path.GetDirectoryName(request), Path.GetFileName(request).Replace("Request", "Respond"));
        File.WriteAllText(path, respond, GB2312);
        Console.WriteLine($"--- 应答 {n} ({(File.Exists(file) ? Path.GetFileName(file) : "无应答文件")}) ---\n{respond.Replace("\r", "\n").TrimEnd()}");
        Wake(n);
    }

    static void Wake(int n) => _udp.Send(Header.Concat(BitConverter.GetBytes(n)).ToArray(), 12, _migrant);

    static string OwnFolder()
    {
        for (var d = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory); d != null; d = d.Parent)
            if (File.Exists(Path.Combine(d.FullName, "BackOffice.csproj"))) return d.FullName;
        return AppDomain.CurrentDomain.BaseDirectory;
    }
}
