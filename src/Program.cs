/*
 * Runs the console pawnshop program. Main sizes the window, starts background music and opens the
 * main menu, where single key presses move the user between the client, product-category and
 * hand-over screens and the music settings. Each screen moves on by calling the next menu method
 * instead of returning, so navigation nests calls, and the program ends only through
 * Environment.Exit in the main menu. The All* methods load Clients.txt, Products.txt and Sells.txt
 * into lists. The *Add methods read console input, build a record and pass it to that record's
 * Create, which saves it and reopens the matching menu.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Windows.Media;

namespace Ломбард_проект
{
    class Program
    {
        /// <summary>
        /// The one player that the music settings control. MusicShow opens and plays tracks on it,
        /// and the exit path stops it.
        /// </summary>
        public static MediaPlayer player = new MediaPlayer();
        /// <summary>
        /// Track selector read by MusicShow. It starts as '\0', so the first call from Main plays
        /// the default track.
        /// </summary>
        public static char music;

        public static void Main()
        {
            Console.Title = "Ломбард";

            int width = 130;
            int height = 40;
            // Window and buffer sizing is only attempted on Windows NT platforms.
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
            {
                Console.SetWindowSize(width, height);
                Console.SetBufferSize(width, height);
            }

            // Music starts before the first menu and keeps playing while the menus wait for input.
            MusicShow();
            MainMenu(player);
        }

        public static void MainMenu(MediaPlayer player)
        {
            Console.Clear();
            Console.WriteLine("~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~"
                + "~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~\n" +
                "~                           Добро пожаловать! Это программа для учёта финансовой работы Ломбарда  "
                + "                         ~\n" +
                "~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~"
                + "~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~\n" +
                "~~~ КЛИЕНТЫ (1)  ♥♥♥  КАТЕГОРИЯ ТОВАРОВ (2)  ♥♥♥  СДАЧА В ЛОМБАРД (3)  ♥♥♥   НАСТРОЙКИ (4)  ♥♥♥  "
                + "ВЫЙТИ ИЗ ПРИЛОЖЕНИЯ (5) ~~~\n" +
                "~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~"
                + "~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~\n");

            Console.WriteLine("Введите код операции: ");

            // Keys are read without echo. Any key other than 1 to 5 is ignored, and the loop waits
            // again.
            while (true)
            {
                char key = Console.ReadKey(true).KeyChar;

                if (key == '1') //Переход в меню клиентов
                {
                    // Each choice calls into the next screen, and the return after it runs only if
                    // that call ever comes back.
                    ClientMenu(player);
                    return;
                }
                else if (key == '2') //Переход в меню категорий товаров
                {
                    ProductMenu(player);
                    return;
                }
                else if (key == '3')
                {
                    SellMenu(player);
                    return;
                }
                else if (key == '4') //Переход в меню настроек (музыки)
                {
                    Settings();
                    return;
                }
                else if (key == '5') //Выход из приложения
                {
                    player.Stop();
                    Console.Clear();
                    Console.BackgroundColor = ConsoleColor.DarkRed;
                    Console.ForegroundColor = ConsoleColor.White;
                    Console.WriteLine("\n                                             ПРИЛОЖЕНИЕ  БУДЕТ ЗАКРЫТО ЧЕРЕЗ                                                      \n");
                    Console.BackgroundColor = ConsoleColor.Black;
                    Console.ForegroundColor = ConsoleColor.White;
                    // Counts down from 5 to 0, showing six numbers. Each one gets a 290 Hz beep of
                    // 500 ms and a 500 ms pause, and at zero a one-second beep ends the process
                    // with exit code 0.
                    for (int i = 5; i >= 0; i--)
                    {
                        Console.WriteLine("                                                            {0}\n", i);
                        Console.Beep(290, 500);
                        Thread.Sleep(500);
                        if(i == 0)
                        {
                            Console.Beep(290, 1000);
                            Environment.Exit(0);
                        }
                    }
                    
                }
            }
        }

        public static void Settings() //Настройки музыки
        {
            Console.Clear();
            Console.WriteLine("~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~"
                + "~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~\n" +
                "~~~  Музыка по умолчанию (1)      ~~~         Музыка 1 (2)       ~~~       Музыка 2 (3)       ~~~  "
                + "     Главное меню (4)  ~~~\n" +
                "~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~"
                + "~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~\n");

            Console.WriteLine("Введите код операции: ");

            char key;
            // Unlike the other menus, this one stays in its loop after a track is chosen, so
            // several tracks can be tried before going back with 4.
            while (true)
            {
                key = Console.ReadKey(true).KeyChar;

                switch (key)
                {
                    case '1':
                        music = '\0';
                        MusicShow();
                        break;
                    case '2':
                        music = '1';
                        MusicShow();
                        break;
                    case '3':
                        music = '2';
                        MusicShow();
                        break;
                    case '4':
                        MainMenu(player);
                        return;
                    // Key 5 is not listed on this screen, yet it still sets music to '3'.
                    case '5':
                        music = '3';
                        MusicShow();
                        break;
                }
            }
        }

        public static void MusicShow()
        {
            // Any value other than '1', '2' or '3', including the initial '\0', falls through to
            // the default track.
            switch (music)
            {
                case '1':
                    player.Open(new Uri(@"Sounds\dog.mp3", UriKind.Relative));
                    break;
                case '2':
                    player.Open(new Uri(@"Sounds\main.mp3", UriKind.Relative));
                    break;
                case '3':
                    player.Open(new Uri(@"Sounds\never.mp3", UriKind.Relative));
                    break;
                default:
                    player.Open(new Uri(@"Sounds\default.mp3", UriKind.Relative));
                    break;
            }
            // Runs after every Open, so each selection starts playing at once.
            player.Play();
        }

        /// <summary>
        /// Builds each client from seven gathered lines and the empty line after them; an empty
        /// value among the seven is kept as a value. A non-numeric id or passport number throws
        /// here, and the file is closed all the same. Lines after the last empty line are not
        /// turned into a record.
        /// </summary>
        public static List<Clients> AllClient(MediaPlayer player)
        {
            List<Clients> clients = new List<Clients>();
            // A missing file yields an empty list, which ClientMenu reports as having no clients
            // yet.
            if(File.Exists("Clients.txt"))
            {
                StreamReader stream = new StreamReader("Clients.txt");
                List<string> list = new List<string>();

                try
                {
                    while (!stream.EndOfStream)
                    {
                        string str;
                        str = stream.ReadLine();
                        // Example: after seven value lines the count is 7, so the next empty line
                        // builds one client and clears the list. An empty sixth line, by contrast,
                        // arrives with the count at 5 and is stored as the passport series.
                        if (str == "" && list.Count == 7)
                        {
                            // Only list[0] and list[6] are parsed as numbers. The other five are
                            // passed as strings by position.
                            clients.Add(new Clients(int.Parse(list[0]), list[1], list[2], list[3], list[4], list[5], int.Parse(list[6])));
                            list.Clear();
                        }
                        else
                        {
                            list.Add(str);
                        }
                    }
                }
                finally
                {
                    stream.Close();
                }
            }
            return clients;
        }

        /// <summary>
        /// An empty line ends a category once three lines are gathered; before that it is a value.
        /// </summary>
        public static List<Products> AllProduct(MediaPlayer player)
        {
            List<Products> products = new List<Products>();
            // Returns an empty list when the file does not exist.
            if(File.Exists("Products.txt"))
            {
                StreamReader stream = new StreamReader("Products.txt");
                List<string> list = new List<string>();

                while (!stream.EndOfStream)
                {
                    string str;
                    str = stream.ReadLine();
                    // Example: a category and a name followed by an empty description line. The
                    // empty line comes with two values gathered, so it becomes the description,
                    // and the next empty line closes the record.
                    if (str == "" && list.Count == 3)
                    {
                        products.Add(new Products(list[0], list[1], list[2]));
                        list.Clear();
                    }
                    else
                    {
                        list.Add(str);
                    }
                }
                // Any lines still in the list at end of file are dropped.
                stream.Close();
            }
            return products;
        }

        /// <summary>
        /// Reads Sells.txt back into Sell records, using the seven-values-plus-empty-line layout
        /// that Sell.WriteInFile writes. A missing file gives an empty list.
        /// </summary>
        public static List<Sell> AllSell(MediaPlayer player)
        {
            List<Sell> sells = new List<Sell>();
            if(File.Exists("Sells.txt"))
            {
                StreamReader stream = new StreamReader("Sells.txt");
                List<string> list = new List<string>();

                while (!stream.EndOfStream)
                {
                    string str;
                    str = stream.ReadLine();
                    // An empty line closes a record only once seven values are gathered. Before
                    // that it is stored as a field value, as with an empty return date.
                    if (str == "" && list.Count == 7)
                    {
                        // list[1] must parse as an int, list[3] as a date, and list[5] and list[6]
                        // as doubles under the current culture. Any failure throws out of this
                        // method and out of SellMenu, which has no catch.
                        sells.Add(new Sell(list[0], int.Parse(list[1]), list[2], DateTime.Parse(list[3]), list[4], double.Parse(list[5]), double.Parse(list[6])));
                        list.Clear();
                    }
                    else
                    {
                        list.Add(str);
                    }
                }
                stream.Close();
            }
            return sells;
        }

        /// <summary>
        /// Shows the client screen. Key 1 opens the add form, 2 lists every stored client and then
        /// redraws this menu, and 3 goes back to the main menu.
        /// </summary>
        public static void ClientMenu(MediaPlayer player)
        {
            Console.Clear();
            Console.WriteLine("~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~"
                + "~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~\n" +
                "~~~  Добавить клиента (1)        ♥♥♥           Просмотреть список клиентов (2)           ♥♥♥  "
                + "           Главное меню (3) ~~~\n" +
                "~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~"
                + "~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~");

            Console.Write("Введите код операции: \n");

            while (true)
            {
                char key = Console.ReadKey(true).KeyChar;

                if (key == '1')
                {
                    ClientAdd(player);
                    break;
                }
                else if (key == '2')
                {
                    Console.Clear();
                    Console.WriteLine("~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~"
                        + "~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~\n" +
                        "~~~                                                 Список "
                        + "клиентов                                                       ~~~\n" +
                        "~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~"
                        + "~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~");

                    // The file is read again on every listing, so records added since the last
                    // visit appear.
                    List<Clients> clients = AllClient(player);

                    if (clients.Count == 0)
                    {
                        Console.WriteLine("У вас ещё нет клиентов!");
                    }
                    else
                    {
                        foreach (var client in clients)
                        {
                            client.ClientInfo();
                            Console.WriteLine("~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~");
                        }
                    }

                    Console.WriteLine("Для выхода в меню нажмите любую клавишу...");
                    // ReadLine returns only after Enter, not after any single key, before the menu
                    // is redrawn.
                    Console.ReadLine();
                    // Redraws by calling itself. The break after it runs only if that call
                    // returns.
                    ClientMenu(player);
                    break;
                }
                else if (key == '3')
                {
                    MainMenu(player);
                    break;
                }
            }
        }

        /// <summary>
        /// Follows the same three-key layout as ClientMenu, but over product categories loaded by
        /// AllProduct.
        /// </summary>
        public static void ProductMenu(MediaPlayer player)
        {
            Console.Clear();
            Console.WriteLine("~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~"
                + "~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~\n" +
                "~~~  Добавить категорию товаров (1)        ♥♥♥        Просмотреть список категорий (2)       ♥♥♥"
                + "         Главное меню (3) ~~~\n" +
                "~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~"
                + "~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~");

            Console.Write("Введите код операции: \n");

            while (true)
            {
                char key = Console.ReadKey(true).KeyChar;

                if (key == '1')
                {
                    ProductAdd(player);
                    break;
                }
                else if (key == '2')
                {
                    Console.Clear();
                    Console.WriteLine("~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~"
                        + "~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~\n" +
                        "~~~                                                 Список "
                        + "категорий                                                      ~~~\n" +
                        "~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~"
                        + "~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~");

                    // Categories with empty fields still appear, since AllProduct keeps empty
                    // lines as values.
                    List<Products> products = AllProduct(player);

                    if (products.Count == 0)
                    {
                        Console.WriteLine("У вас ещё нет категорий товаров!");
                    }
                    else
                    {
                        foreach (var product in products)
                        {
                            product.ProdInfo();
                            Console.WriteLine("~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~");
                        }
                    }

                    Console.WriteLine("Для выхода в меню нажмите любую клавишу...");
                    Console.ReadLine();
                    ProductMenu(player);
                    break;
                }
                else if (key == '3')
                {
                    MainMenu(player);
                    break;
                }
            }
        }

        /// <summary>
        /// Reads a new client's fields from the console and saves them through Clients.Create,
        /// which appends to Clients.txt and reopens the client menu.
        /// </summary>
        public static void ClientAdd(MediaPlayer player)
        {
            Console.Clear();
            Console.WriteLine("~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~"
                + "~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~\n" +
                "~~~                                                   Добавить клиента "
                + "                                                    ~~~\n" +
                "~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~"
                + "~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~");

             Console.Write("Введите ID клиента (Только числовое значение!): ");
             int id = 0;
            try
            {
                 // A non-number restarts the whole form after a two-second pause. This frame goes
                 // on, with id still 0, only if that restarted call returns.
                 id = int.Parse(Console.ReadLine());
            }
            catch
            {
                Console.WriteLine("Введите число!");
                Thread.Sleep(2000);
                ClientAdd(player);
            } 

             // The text fields are taken as typed, empty lines included.
             Console.Write("Введите имя клиента: ");
             string name = Console.ReadLine();

             Console.Write("Введите фамилию клиента: ");
             string surn = Console.ReadLine();

             Console.Write("Введите отчество клиента: ");
             string last = Console.ReadLine();

             Console.Write("Введите телефон клиента: ");
             string tel = Console.ReadLine();

             Console.Write("Введите серию паспорта: ");
             string ser = Console.ReadLine();

             Console.Write("Введите номер паспорта: ");
             int numb = 0;
            try
            {
                 // A bad passport number also restarts the form from the id prompt, so the values
                 // already typed are discarded.
                 numb = int.Parse(Console.ReadLine());
            }
            catch
            {
                Console.WriteLine("Введите числа!");
                Thread.Sleep(2000);
                ClientAdd(player);
            }

             // The id is not checked against stored clients. SellAdd's Find later takes the first
             // client whose id matches.
             Clients client = new Clients(id, name, surn, last, tel, ser, numb);
             // Create with no arguments appends only this record rather than rewriting the file.
             client.Create();   
            ClientMenu(player);

        }

        /// <summary>
        /// Reads a category, a name and a description with no validation and appends them through
        /// Products.Create.
        /// </summary>
        public static void ProductAdd(MediaPlayer player)
        {
            Console.Clear();
            Console.WriteLine("~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~" 
                + "~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~\n" +
                "~~~                                             Добавить категорию товаров "
                + "                                               ~~~\n" +
                "~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~"
                + "~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~");

            Console.Write("Введите категорию товара: ");
            string Categ = Console.ReadLine();

            Console.Write("Введите имя товара: ");
            string name = Console.ReadLine();

            Console.Write("Введите описание товара: ");
            string com = Console.ReadLine();

            Products product = new Products(Categ, name, com);
            product.Create();
            ProductMenu(player);

        }

        /// <summary>
        /// Builds a hand-over record only from a category and a client id that already exist in the
        /// files, then checks the date and the two amounts. Any rejected value restarts the form
        /// from the beginning.
        /// </summary>
        public static void SellAdd(MediaPlayer player)
        {
            Console.Clear();
            Console.WriteLine("~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~" 
                + "~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~\n" +
                "~~~                                      Добавить запись о сдаче товара в "
                + "ломбард                                         ~~~\n" +
                "~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~"
                + "~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~");

            Console.Write("Введите категорию товара: ");
            // Categories are loaded before the answer is read. The lookup compares whole strings
            // exactly, case included, and takes the first match.
            List<Products> products = AllProduct(player);
            string prod = Console.ReadLine();

            Products product = products.Find(item => item.Prod_category == prod);
            int index;

            //Поиск ложных записей
            if (product != null)
            {
                index = products.IndexOf(product);
            }
            else
            {
                // An unknown category waits for one key and restarts the form. This frame
                // continues only if that call returns.
                Console.WriteLine("Данной категории нет в списке категорий! Нажмите любую клавишу для возврата в меню...");
                Console.ReadKey();
                SellAdd(player);
            }



            Console.Write("Введите ID клиента (Только числовое значение!): ");
            int id = 0;
            try
            {
                // Because Clients.txt is read inside the try, a malformed client file produces the
                // same message and restart as a non-numeric id.
                List<Clients> clients = AllClient(player);
                id = int.Parse(Console.ReadLine());

                // Find returns the first client with this id, so when ids repeat, the earliest
                // record in the file is the one matched.
                Clients clie = clients.Find(item => item.ClientId == id);
                int clientIndex;
                
                //Поиск ложных записей
                if (clie != null)
                {
                    clientIndex = clients.IndexOf(clie);
                }
                else
                {
                    Console.WriteLine("Данный Id-клиента отсуствует в списке клиентов! Нажмите любую клавишу для возврата в меню...");
                    Console.ReadKey();
                    SellAdd(player);
                }

            }
            catch
            {
                Console.WriteLine("Введите число!");
                Thread.Sleep(2000);
                SellAdd(player);
            }




            Console.Write("Введите описание товара: ");
            string com = Console.ReadLine();

            Console.Write("Введите дату сдачи: ");
            DateTime dated = new DateTime();
            try
            {
                // The hand-over date is parsed with the current culture's rules, and an entry that
                // cannot be parsed restarts the form.
                dated = DateTime.Parse(Console.ReadLine());
            }
            catch
            {
                Console.WriteLine("Введите дату!");
                Thread.Sleep(2000);
                SellAdd(player);
            }

            //не обязательное поле поэтому не ремонтится при выставлении неправильного значения
            Console.Write("Введите дату возврата если таковая имеется: ");
            string dater = Console.ReadLine();

            Console.Write("Введите сумму, которую получил клиент (Только числовое значение!): ");
            double summ = 0;
            try
            {
                // Amounts are parsed under the current culture, so only its decimal separator is
                // accepted. The commission below follows the same rule.
                summ = double.Parse(Console.ReadLine());
            }
            catch
            {
                Console.WriteLine("Введите число!");
                Thread.Sleep(2000);
                SellAdd(player);
            }

            Console.Write("Введите комиссионные (Только числовое значение!): ");
            double comiss = 0;
            try
            {
                comiss = double.Parse(Console.ReadLine());
            }
            catch
            {
                Console.WriteLine("Введите число!");
                Thread.Sleep(2000);
                SellAdd(player);
            }


            // The typed category text is stored as is. It equals the matched category, since the
            // comparison was exact.
            Sell sell = new Sell(prod, id, com, dated, dater, summ, comiss);
            // Create appends to Sells.txt and opens SellMenu itself, so the call on the next line
            // runs only if that menu returns.
            sell.Create();
            SellMenu(player);
        }

        /// <summary>
        /// Follows the same three-key layout as ClientMenu, but lists the hand-over records read by
        /// AllSell.
        /// </summary>
        public static void SellMenu(MediaPlayer player)
        {
            Console.Clear();
            Console.WriteLine("~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~"
                + "~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~\n" +
                "~~~  Добавить запись о сдаче товара (1)       ~~~       Просмотреть список записей (2)       ~~~"
                + "        Главное меню (3)  ~~~\n" +
                "~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~"
                + "~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~");

            Console.Write("Введите код операции: \n");

            while (true)
            {
                char key = Console.ReadKey(true).KeyChar;

                if (key == '1')
                {
                    SellAdd(player);
                    break;
                }
                else if (key == '2')
                {
                    Console.Clear();
                    Console.WriteLine("~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~"
                        + "~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~\n" +
                        "~~~                                                   Список записей "
                        + "                                                      ~~~\n" +
                        "~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~"
                        + "~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~");

                    // A line in Sells.txt that fails to parse throws from AllSell here.
                    List<Sell> sells = AllSell(player);

                    if (sells.Count == 0)
                    {
                        Console.WriteLine("У вас ещё нет записей о сдаче товара в ломбард!");
                    }
                    else
                    {
                        foreach (var sell in sells)
                        {
                            sell.SellInfo();
                            Console.WriteLine("~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~");
                        }
                    }

                    Console.WriteLine("Для выхода в меню нажмите любую клавишу...");
                    Console.ReadLine();
                    SellMenu(player);
                    break;
                }
                else if (key == '3')
                {
                    MainMenu(player);
                    break;
                }
            }
        }
    }
}
