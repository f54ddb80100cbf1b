using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace Debbuger
{
    /// <summary>
    /// Обмен с сервером ТСД по TCP
    /// Запрос и ответ - строки UTF-8, сообщение заканчивается пустой строкой
    /// Запрос: событие, имя формы, ключ, ID терминала, затем строки "Имя;Значение"
    /// Ответ: "OK" или "ERROR;текст", затем строки ответа
    /// </summary>
    internal static class SocketC
    {
        internal static string IP = "";
        internal static string Port = "";

        /// <summary>
        /// Сколько ждать ответа, в микросекундах (как в Socket.Poll)
        /// </summary>
        internal static int TimeOut_Read = 0;

        /// <summary>
        /// Соединение остается открытым до CloseSocket или до ошибки
        /// </summary>
        private static Socket Sock;

        /// <summary>
        /// Отправка события на сервер и прием ответа
        /// </summary>
        internal static bool SendGetData(string Event, string FormName, ref string Key, ref string ErrInfo, string[] Send, ref string[] Receive)
        {
            try
            {
                if (Sock == null)
                {
                    Sock = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                    Sock.Connect(IPAddress.Parse(IP), Convert.ToInt32(Port));
                }

                StringBuilder Request = new StringBuilder();
                Request.Append(Event + "\n" + FormName + "\n" + Key + "\n" + main.IDDevice + "\n");
                if (Send != null)
                {
                    foreach (string Line in Send)
                    {
                        if (Line != null)
                        {
                            Request.Append(Line + "\n");
                        }
                    }
                }
                Request.Append("\n");
                Sock.Send(Encoding.UTF8.GetBytes(Request.ToString()));

                // читаем, пока ответ не закончится пустой строкой
                MemoryStream Answer = new MemoryStream();
                byte[] Part = new byte[4096];
                byte[] Bytes = new byte[0];
                while (Bytes.Length < 2 || Bytes[Bytes.Length - 1] != '\n' || Bytes[Bytes.Length - 2] != '\n')
                {
                    if (!Sock.Poll(TimeOut_Read, SelectMode.SelectRead))
                    {
                        throw new IOException("Сервер не ответил вовремя");
                    }
                    int Count = Sock.Receive(Part);
                    if (Count == 0)
                    {
                        throw new IOException("Сервер закрыл соединение");
                    }
                    Answer.Write(Part, 0, Count);
                    Bytes = Answer.ToArray();
                }

                string[] Lines = Encoding.UTF8.GetString(Bytes, 0, Bytes.Length - 2).Split('\n');
                if (Lines[0] != "OK")
                {
                    ErrInfo = Lines[0].StartsWith("ERROR;") ? Lines[0].Substring(6) : Lines[0];
                    CloseSocket();
                    return false;
                }
                Receive = new string[Lines.Length - 1];
                Array.Copy(Lines, 1, Receive, 0, Receive.Length);
                return true;
            }
            catch (Exception ex)
            {
                ErrInfo = ex.Message;
                CloseSocket();
                return false;
            }
        }

        /// <summary>
        /// Разрываем соединение с сервером
        /// </summary>
        internal static void CloseSocket()
        {
            if (Sock != null)
            {
                Sock.Close();
                Sock = null;
            }
        }

        /// <summary>
        /// Текст ошибки для сообщения: сервер передает перевод строки как '|'
        /// </summary>
        internal static string PrepareErrorText(string Text)
        {
            return Text.Replace("|", Environment.NewLine).Trim();
        }
    }
}
