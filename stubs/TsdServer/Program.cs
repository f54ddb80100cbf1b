// Стенд-ин сервера ТСД: заменяет внешний сервер терминалов для проб и тестов эмулятора.
// Слушает только 127.0.0.1 и считает ответы из запроса и данных файла tsd.txt.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace TsdServer
{
    public static class Server
    {
        static readonly List<string> FormNames = new List<string>();
        static readonly Dictionary<string, List<string>> Forms = new Dictionary<string, List<string>>();
        static readonly Dictionary<string, List<string>> Lists = new Dictionary<string, List<string>>();
        static readonly Dictionary<string, string> Goods = new Dictionary<string, string>();
        static readonly Dictionary<string, int> Counts = new Dictionary<string, int>();
        static readonly Dictionary<string, string> Pending = new Dictionary<string, string>(); // ID терминала -> неизвестный штрихкод
        static readonly object Lock = new object();

        static void Main(string[] args)
        {
            int Port = args.Length > 0 ? Convert.ToInt32(args[0]) : 2001;
            Start(Port);
            Console.WriteLine("Стенд-ин сервера ТСД слушает 127.0.0.1:" + Port);
            Thread.Sleep(Timeout.Infinite);
        }

        /// <summary>
        /// Читает данные заново и начинает слушать порт (0 - любой свободный)
        /// </summary>
        public static TcpListener Start(int Port)
        {
            lock (Lock)
            {
                LoadData(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "tsd.txt"));
            }
            TcpListener Listener = new TcpListener(IPAddress.Loopback, Port);
            Listener.Start();
            new Thread(() =>
            {
                try
                {
                    while (true)
                    {
                        TcpClient Client = Listener.AcceptTcpClient();
                        new Thread(() => Serve(Client)) { IsBackground = true }.Start();
                    }
                }
                catch (SocketException) { } // слушатель остановлен
                catch (ObjectDisposedException) { }
            }) { IsBackground = true }.Start();
            return Listener;
        }

        static void LoadData(string DataFile)
        {
            FormNames.Clear(); Forms.Clear(); Lists.Clear(); Goods.Clear(); Counts.Clear(); Pending.Clear();
            List<string> Section = null; // строки текущего раздела, null - раздел [goods]
            foreach (string Raw in File.ReadAllLines(DataFile, Encoding.UTF8))
            {
                string Line = Raw.Trim();
                if (Line == "" || Line.StartsWith("#"))
                {
                    continue;
                }
                if (Line.StartsWith("[form "))
                {
                    string Name = Line.Substring(6, Line.Length - 7);
                    FormNames.Add(Name);
                    Forms[Name] = Section = new List<string>();
                }
                else if (Line.StartsWith("[list "))
                {
                    Lists[Line.Substring(6, Line.Length - 7)] = Section = new List<string>();
                }
                else if (Line == "[goods]")
                {
                    Section = null;
                }
                else if (Section != null)
                {
                    Section.Add(Line);
                }
                else
                {
                    string[] Parts = Line.Split(new[] { ';' }, 2);
                    Goods[Parts[0]] = Parts[1];
                }
            }
        }

        /// <summary>
        /// Один клиент: сообщения - строки, конец сообщения - пустая строка
        /// </summary>
        static void Serve(TcpClient Client)
        {
            using (Client)
            {
                NetworkStream Stream = Client.GetStream();
                StreamReader Reader = new StreamReader(Stream, new UTF8Encoding(false));
                while (true)
                {
                    List<string> Request = new List<string>();
                    string Line;
                    while ((Line = Reader.ReadLine()) != null && Line != "")
                    {
                        Request.Add(Line);
                    }
                    if (Line == null)
                    {
                        return;
                    }
                    List<string> Reply;
                    lock (Lock)
                    {
                        Reply = Answer(Request);
                    }
                    byte[] Bytes = Encoding.UTF8.GetBytes(string.Join("\n", Reply) + "\n\n");
                    Stream.Write(Bytes, 0, Bytes.Length);
                }
            }
        }

        static List<string> Ok(params string[] Lines)
        {
            List<string> Reply = new List<string> { "OK" };
            Reply.AddRange(Lines);
            return Reply;
        }

        static List<string> Answer(List<string> Request)
        {
            if (Request.Count < 4)
            {
                return new List<string> { "ERROR;Неполный запрос" };
            }
            string Event = Request[0], FormName = Request[1], Key = Request[2], ID = Request[3];
            Dictionary<string, string> Fields = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            for (int i = 4; i < Request.Count; i++)
            {
                string[] Parts = Request[i].Split(new[] { ';' }, 2);
                Fields[Parts[0]] = Parts.Length > 1 ? Parts[1] : "";
            }

            // ответ на вопрос о неизвестном штрихкоде приходит в любом запросе этого терминала
            string YesNo, Barcode, Name;
            if (Fields.TryGetValue("DoQueryBox", out YesNo) && Pending.TryGetValue(ID, out Barcode))
            {
                Pending.Remove(ID);
                if (YesNo != "1")
                {
                    return Ok("lblInfo;Товар " + Barcode + " не добавлен");
                }
                Fields.TryGetValue("txtName", out Name);
                Goods[Barcode] = Name ?? Barcode;
                return Count(Barcode);
            }

            switch (Event)
            {
                case "GetListOfForms":
                    return Ok(FormNames.ToArray());
                case "GetForm":
                    if (!Forms.ContainsKey(FormName))
                    {
                        return new List<string> { "ERROR;Форма не найдена:|" + FormName };
                    }
                    return Ok(Forms[FormName].ToArray());
                case "Load":
                    return Ok("dtpDate;" + DateTime.Today.ToString("dd.MM.yyyy"), "lblInfo;Терминал " + ID, "lstLog;", "chkActive;1");
                case "Scan":
                    if (Goods.ContainsKey(Key))
                    {
                        return Count(Key);
                    }
                    Pending[ID] = Key;
                    return Ok("DoQueryBox;Товар " + Key + " не найден. Добавить?");
                case "GetList":
                    if (!Lists.ContainsKey(Key))
                    {
                        return new List<string> { "ERROR;Нет списка " + Key };
                    }
                    return Ok(Lists[Key].ToArray());
                case "REPORT":
                    List<string> Report = Ok("Штрихкод;Наименование;Количество");
                    foreach (KeyValuePair<string, int> Row in Counts)
                    {
                        Report.Add(Row.Key + ";" + Goods[Row.Key] + ";" + Row.Value);
                    }
                    return Report;
                case "btnClear":
                    Counts.Clear();
                    return Ok("lstLog;", "txtCount;0");
                default:
                    return new List<string> { "ERROR;Неизвестное событие " + Event };
            }
        }

        static List<string> Count(string Barcode)
        {
            int N;
            Counts.TryGetValue(Barcode, out N);
            Counts[Barcode] = ++N;
            return Ok("lblInfo;" + Goods[Barcode], "txtCount;" + N, "lstLog;" + Goods[Barcode] + " - " + N);
        }
    }
}
