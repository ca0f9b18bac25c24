// Stand-in for the radio receivers (接收器) and the PDAs (点菜机) behind them (a device).
// Each receiver is a pseudo-terminal; the link COM{n} in Migrant's working folder points at its slave
// side, so Migrant opens it as its serial port "COMn" (start Migrant with LD_PRELOAD=stubs/ptyshim.so).
// Frames (the frame comment at the top of src/SerialPortAccessor.cs): [0] 'P'/'T'/'M' [1] system
// [2] PDA (0 = receiver) [3] receiver [4] flags (bit0 waiting, bit1 error) [5] code
// [6..7] data length big-endian [8..] data.
// Answers Configure 0x80 and Poll 0x00; keeps 1 MiB of memory per PDA for Erasure 0x90, Write 0x91,
// Update 0x93 and Read 0x92; prints every other 'P' frame (Migrant's reply to a PDA request).
// Usage:  mono Receiver.exe [Migrant's folder] [receiver ...]     (defaults: . 1 2)
//   a receiver is "n" (its PDAs are read from the folder's TXT/点菜机.TXT: "PDA receiver" per line)
//   or "n:p,p,..." (its PDA numbers given here), e.g.  mono Receiver.exe ~/migrant 1:1,2 2:3
// Standard input, one request per line: PDA-number command-code(hex) data(hex, may be empty),
//   e.g. "3 01 000000000300121234567830303030303030303031" (登录);
//   it is sent as a 'T' frame of that PDA at its receiver's next poll.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;

class 接收器
{
    [DllImport("libc", SetLastError = true)] static extern int posix_openpt(int flags);
    [DllImport("libc")] static extern int grantpt(int fd);
    [DllImport("libc")] static extern int unlockpt(int fd);
    [DllImport("libc")] static extern IntPtr ptsname(int fd);
    [DllImport("libc", SetLastError = true)] static extern int open(string path, int flags);
    [DllImport("libc")] static extern int tcgetattr(int fd, byte[] termios);
    [DllImport("libc")] static extern void cfmakeraw(byte[] termios);
    [DllImport("libc")] static extern int tcsetattr(int fd, int actions, byte[] termios);
    [DllImport("libc", SetLastError = true)] static extern IntPtr read(int fd, byte[] buffer, IntPtr count);
    [DllImport("libc", SetLastError = true)] static extern IntPtr write(int fd, byte[] buffer, IntPtr count);
    [DllImport("libc")] static extern int symlink(string target, string link);
    [DllImport("libc")] static extern int unlink(string path);
    const int O_RDWR = 2, O_NOCTTY = 0x100, MemorySize = 0x100000;

    static readonly Encoding GB2312 = Encoding.GetEncoding("gb2312");
    static readonly List<接收器> 接收器s = new List<接收器>();

    readonly byte 编号;
    readonly int _master, _slave;
    readonly Dictionary<byte, byte[]> 内存 = new Dictionary<byte, byte[]>();
    readonly Queue<byte[]> 请求 = new Queue<byte[]>();

    接收器(byte number, IEnumerable<byte> pdas, string folder)
    {
        编号 = number;
        foreach (var pda in pdas) 内存[pda] = Enumerable.Repeat((byte)0xFF, MemorySize).ToArray();
        _master = posix_openpt(O_RDWR | O_NOCTTY);
        if (_master < 0 || grantpt(_master) != 0 || unlockpt(_master) != 0) throw new IOException("posix_openpt failed");
        var slave = Marshal.PtrToStringAnsi(ptsname(_master));
        _slave = open(slave, O_RDWR | O_NOCTTY); // kept open: the master never sees a hang-up when Migrant closes
        var termios = new byte[256];
        tcgetattr(_slave, termios); cfmakeraw(termios); tcsetattr(_slave, 0, termios);
        var link = Path.Combine(folder, "COM" + number);
        unlink(link);
        if (symlink(slave, link) != 0) throw new IOException("cannot link " + link);
        Console.WriteLine($"接收器 {number}: {link} -> {slave}, 点菜机 {string.Join(",", 内存.Keys)}");
    }

    static void Main(string[] args)
    {
        var folder = Path.GetFullPath(args.Length > 0 ? args[0] : ".");
        var specs = args.Length > 1 ? args.Skip(1).ToArray() : new[] { "1", "2" };
        foreach (var spec in specs)
        {
            var parts = spec.Split(':');
            var number = byte.Parse(parts[0]);
            var pdas = parts.Length > 1 ? parts[1].Split(',').Select(byte.Parse) : PdasFromFile(folder, number);
            var r = new 接收器(number, pdas, folder);
            接收器s.Add(r);
            new Thread(r.Run) { IsBackground = true }.Start();
        }
        string line;
        while ((line = Console.ReadLine()) != null) Enqueue(line);
        Thread.Sleep(Timeout.Infinite); // no more input: keep answering
    }

    static IEnumerable<byte> PdasFromFile(string folder, byte receiver)
    {
        var file = new[] { "TXT/点菜机.TXT", "TXT\\点菜机.TXT" }.Select(f => Path.Combine(folder, f)).FirstOrDefault(File.Exists);
        if (file == null) { Console.WriteLine("没有 TXT/点菜机.TXT: 接收器 " + receiver + " 没有点菜机"); return new byte[0]; }
        return File.ReadAllLines(file, GB2312).Select(l => l.Split((char[])null, StringSplitOptions.RemoveEmptyEntries))
            .Where(f => f.Length >= 2 && int.Parse(f[1]) == receiver).Select(f => byte.Parse(f[0])).ToArray();
    }

    static void Enqueue(string line)
    {
        var f = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
        if (f.Length == 0) return;
        try
        {
            var pda = byte.Parse(f[0]);
            var code = Convert.ToByte(f[1], 16);
            var data = Hex(f.Length > 2 ? string.Concat(f.Skip(2)) : "");
            var r = 接收器s.FirstOrDefault(x => x.内存.ContainsKey(pda));
            if (r == null) { Console.WriteLine($"没有点菜机 {pda}"); return; }
            lock (r.请求) r.请求.Enqueue(Frame('T', 0, pda, r.编号, 0, code, data));
            Console.WriteLine($"点菜机 {pda} 的请求 {code:X2} 等待接收器 {r.编号} 的下一次轮询");
        }
        catch (Exception e) { Console.WriteLine("格式: PDA号 命令码(hex) 数据(hex)  例: 3 01 0000000312 (" + e.Message + ")"); }
    }

    static byte[] Hex(string s) => Enumerable.Range(0, s.Length / 2).Select(i => Convert.ToByte(s.Substring(i * 2, 2), 16)).ToArray();

    static byte[] Frame(char source, byte system, byte pda, byte receiver, byte flags, byte code, byte[] data)
    {
        var frame = new byte[8 + data.Length];
        frame[0] = (byte)source; frame[1] = system; frame[2] = pda; frame[3] = receiver; frame[4] = flags; frame[5] = code;
        frame[6] = (byte)(data.Length >> 8); frame[7] = (byte)data.Length;
        data.CopyTo(frame, 8);
        return frame;
    }

    void Run()
    {
        var header = new byte[8];
        while (true)
        {
            ReadExactly(header, 0, 1);
            if (header[0] != 'P') { Console.WriteLine($"接收器 {编号}: 跳过字节 {header[0]:X2}"); continue; }
            ReadExactly(header, 1, 7);
            var data = new byte[(header[6] << 8) | header[7]];
            ReadExactly(data, 0, data.Length);
            try { Handle(header[1], header[2], header[4], header[5], data); }
            catch (Exception e) { Console.WriteLine($"接收器 {编号}: {e.Message}"); }
        }
    }

    void Handle(byte system, byte pda, byte flags, byte code, byte[] data)
    {
        byte[] pdas = pda == 0 ? 内存.Keys.ToArray() : 内存.ContainsKey(pda) ? new[] { pda } : new byte[0];
        switch (code)
        {
            case 0x80:
                Console.WriteLine($"接收器 {编号}: 配置 信道 {data.ElementAtOrDefault(0)} 系统 {data.ElementAtOrDefault(1)} 功率 {data.ElementAtOrDefault(2)}");
                Send(Frame('M', system, 0, 编号, 0, 0x80, new byte[0]));
                break;
            case 0x00:
                byte[] request = null;
                lock (请求) if (请求.Count > 0) request = 请求.Dequeue();
                if (request != null) { request[1] = system; Console.WriteLine($"接收器 {编号}: 送出点菜机 {request[2]} 的请求 {request[5]:X2}"); }
                Send(request ?? Frame('M', system, 0, 编号, 0, 0x00, new byte[0]));
                break;
            case 0x90:
            case 0x91:
                int start = BigEndian(data, 0), last = code == 0x90 ? BigEndian(data, 4) : start + data.Length - 5; // inclusive
                foreach (var p in pdas)
                    for (int a = start, i = 4; a <= last && a < MemorySize; a++, i++) 内存[p][a] = code == 0x90 ? (byte)0xFF : data[i];
                Console.WriteLine($"接收器 {编号}: {(code == 0x90 ? "擦除" : "写入")} {start:X6}..{last:X6} 点菜机 {string.Join(",", pdas)}");
                Send(Frame('M', system, 0, 编号, 0, code, pdas));
                break;
            case 0x93:
                Console.WriteLine($"接收器 {编号}: 更新 点菜机 {string.Join(",", pdas)}");
                Send(Frame('M', system, 0, 编号, 0, code, pdas));
                break;
            case 0x92:
                int address = BigEndian(data, 0), length = (data[4] << 8) | data[5];
                if (pdas.Length != 1) { Console.WriteLine($"接收器 {编号}: 读取: 没有点菜机 {pda}"); break; }
                Console.WriteLine($"接收器 {编号}: 读取 点菜机 {pda} {address:X6} 长度 {length}");
                Send(Frame('T', system, pda, 编号, 0, code, 内存[pda].Skip(address).Take(length).ToArray()));
                break;
            default:
                var text = (flags & 2) != 0 ? " 错误: " + GB2312.GetString(data) : "";
                Console.WriteLine($"点菜机 {pda} 收到应答 {code:X2} 标志 {flags:X2} 数据 {BitConverter.ToString(data).Replace("-", "")}{text}");
                break;
        }
    }

    static int BigEndian(byte[] data, int index) => (data[index] << 24) | (data[index + 1] << 16) | (data[index + 2] << 8) | data[index + 3];

    void ReadExactly(byte[] buffer, int offset, int count)
    {
        var chunk = new byte[count];
        while (count > 0)
        {
            var n = (int)read(_master, chunk, (IntPtr)count);
            if (n <= 0) { Thread.Sleep(50); continue; } // EIO/EAGAIN: wait for Migrant
            Buffer.BlockCopy(chunk, 0, buffer, offset, n);
            offset += n; count -= n;
        }
    }

    void Send(byte[] frame)
    {
        for (int sent = 0; sent < frame.Length;)
        {
            var rest = frame.Skip(sent).ToArray();
            var n = (int)write(_master, rest, (IntPtr)rest.Length);
            if (n <= 0) { Thread.Sleep(50); continue; }
            sent += n;
        }
    }
}
