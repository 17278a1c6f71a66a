/*
 * Records one item handed over to the pawnshop: its category, the client's id, a description, the
 * hand-over date, an optional return date kept as free text, the sum paid and the commission.
 * Records go to Sells.txt as seven lines plus an empty line, and Program.AllSell reads them back.
 * Create appends one record or rewrites the file from a list, as the other record classes do, and
 * then reopens the hand-over menu.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Media;

namespace Ломбард_проект
{
    class Sell
    {
        public string Prod_category;
        public int ClientId;
        public string Comments;
        public DateTime DateD;
        public string DateR;
        public double Summ;
        public double Comiss;
        public static MediaPlayer player = new MediaPlayer();

        public Sell(string prod_category, int clientid, string comments, DateTime dateD, string dateR, double summ, double comiss)
        {
            Prod_category = prod_category;
            ClientId = clientid;
            Comments = comments;
            DateD = dateD;
            DateR = dateR;
            Summ = summ;
            Comiss = comiss;
        }

        public void SellInfo()
        {
            Console.WriteLine("Категория: {0}", Prod_category);
            Console.WriteLine("ID  клиента: {0}", ClientId);
            Console.WriteLine("Описание: {0}", Comments);
            Console.WriteLine("Дата сдачи: {0}", DateD);
            Console.WriteLine("Дата возврата: {0}", DateR);
            Console.WriteLine("Сумма полученная клиентом: {0}", Summ);
            Console.WriteLine("Комиссионные: {0}", Comiss);
        }

        public void Create(List<Sell> sells = null, Sell sell = null, int index = 0)
        {
            if (sells != null)
            {
                sells[index] = sell;
                // Emptying the file first lets the loop rewrite every record once sells[index] has
                // been replaced.
                StreamWriter writer = new StreamWriter("Sells.txt", false);
                writer.Close();
                foreach (var item in sells)
                {
                    item.WriteInFile();
                }
            }
            else
            {
                WriteInFile();
            }

            Program.SellMenu(player);
        }

        public void WriteInFile()
        {
            StreamWriter stream = new StreamWriter("Sells.txt", true);
            stream.WriteLine(Prod_category);
            stream.WriteLine(ClientId);
            stream.WriteLine(Comments);
            // The date and the two amounts are written with the current culture's formatting, and
            // AllSell parses them the same way. A file written under one culture may not read back
            // correctly under another.
            stream.WriteLine(DateD);
            // An empty return date writes an empty line. AllSell keeps it as a value, because only
            // four values are gathered at that point.
            stream.WriteLine(DateR);
            stream.WriteLine(Summ);
            stream.WriteLine(Comiss);
            stream.WriteLine("");
            stream.Close();
        }
    }
}
