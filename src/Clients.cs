/*
 * Holds one pawnshop client's identity and passport fields, prints them to the console, and stores
 * them in Clients.txt as seven lines followed by an empty line, which is the layout
 * Program.AllClient reads back. Create either appends this single record, or takes a list and an
 * index, replaces one entry and rewrites the whole file. Either way it then opens the client menu.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Media;

namespace Ломбард_проект
{
    class Clients
    {
        public int ClientId;
        public string Surname;
        public string Name;
        public string Lastname;
        public string Telephone;
        public string SeriesPass;
        public int NumberPass;
        /// <summary>
        /// A player owned by this class and separate from Program.player. Create only passes it on
        /// to Program.ClientMenu.
        /// </summary>
        public static MediaPlayer player = new MediaPlayer();

        public Clients(int clientid, string name, string surname, string telephone, string lastname, string seriesPass, int numberPass)
        {
            ClientId = clientid;
            Name = name;
            Surname = surname;
            Lastname = lastname;
            Telephone = telephone;
            SeriesPass = seriesPass;
            NumberPass = numberPass;
        }

        public void ClientInfo()
        {
            Console.WriteLine("ID клиента: {0}", ClientId);
            Console.WriteLine("Имя клиента: {0}", Name);
            Console.WriteLine("Фамилия клиента: {0}", Surname);
            Console.WriteLine("Отчество клиента: {0}", Lastname);
            Console.WriteLine("Номер телефона клиента: {0}", Telephone);
            Console.WriteLine("Серия паспорта клиента: {0}", SeriesPass);
            Console.WriteLine("Номер паспорта клиента: {0}", NumberPass);
        }

        /// <summary>
        /// With no list, this record is appended. With a list, client is stored at index, which
        /// must lie within the list's range, and the file is rebuilt from the whole list in list
        /// order.
        /// </summary>
        public void Create(List<Clients> clients = null, Clients client = null, int index = 0)
        {
            if (clients != null)
            {
                clients[index] = client;
                // Opening with append set to false and closing at once empties the file, so the
                // loop below can append every record from scratch instead of adding duplicates.
                StreamWriter writer = new StreamWriter("Clients.txt", false);
                writer.Close();
                foreach (var item in clients)
                {
                    item.WriteInFile();
                }
            }
            else
            {
                WriteInFile();
            }

            Program.ClientMenu(player);
        }

        public void WriteInFile()
        {
            // Append mode creates the file when it is missing. The order of these seven lines must
            // match the positions AllClient reads them from.
            StreamWriter stream = new StreamWriter("Clients.txt", true);
            stream.WriteLine(ClientId);
            stream.WriteLine(Name);
            stream.WriteLine(Surname);
            stream.WriteLine(Lastname);
            stream.WriteLine(Telephone);
            stream.WriteLine(SeriesPass);
            stream.WriteLine(NumberPass);
            stream.WriteLine("");
            stream.Close();
        }
    }
}
