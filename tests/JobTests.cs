/*
 * Drives the built program through a Terminal, one test per job. Each test waits for a menu's
 * text, presses a single key, answers prompts line by line, and then checks either the screen or a
 * data file the program keeps in its working folder. Open, AddClient and ShowsList chain these
 * steps, and each one returns only after a menu is back on screen, so the next step can start.
 * Files are seeded through the Terminal constructor or Write before the screen that reads them.
 * They are read back with Read only after the program has shown its menu again.
 */
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

namespace Ломбард_проект
{
    /// <summary>
    /// One test for each job of the program, pressing the menu keys in a terminal.
    /// </summary>
    public class JobTests
    {
        /// <summary>
        /// The last item the main menu prints, so waiting for it means the whole menu is drawn
        /// before a key is sent.
        /// </summary>
        const string MainMenu = "ВЫЙТИ ИЗ ПРИЛОЖЕНИЯ (5)";
        /// <summary>
        /// A line each submenu prints, waited for as the sign that the submenu is drawn and takes a
        /// key.
        /// </summary>
        const string ClientMenu = "Просмотреть список клиентов (2)";
        const string ProductMenu = "Просмотреть список категорий (2)";
        const string SellMenu = "Просмотреть список записей (2)";
        /// <summary>
        /// The exact text the program appends to Clients.txt for the client that AddClient enters.
        /// The phone comes before the patronymic here, although AddClient is asked for the
        /// patronymic first.
        /// </summary>
        const string Client = "17\nИван\nПетров\n+79001234567\nСергеевич\n4510\n123456\n\n";
        /// <summary>
        /// Category, name and description of one category record, closed by a blank line.
        /// </summary>
        const string Product = "Золото\nКольца\nКольца из золота\n\n";

        /// <summary>
        /// The menus act on a single key with no Enter, so no "\r" is sent. Waiting for MainMenu
        /// first keeps the key from arriving while an earlier screen is still printing.
        /// </summary>
        static void Open(Terminal terminal, string key, string menu)
        {
            terminal.WaitFor(MainMenu);
            terminal.Send(key);
            terminal.WaitFor(menu);
        }

        /// <summary>
        /// Expects the add-client screen to be open already. Answers the seven prompts in the order
        /// the program asks them, with the values in Client.
        /// </summary>
        static void AddClient(Terminal terminal)
        {
            terminal.Answer("Введите ID клиента", "17");
            terminal.Answer("Введите имя клиента", "Иван");
            terminal.Answer("Введите фамилию клиента", "Петров");
            terminal.Answer("Введите отчество клиента", "Сергеевич");
            terminal.Answer("Введите телефон клиента", "+79001234567");
            terminal.Answer("Введите серию паспорта", "4510");
            terminal.Answer("Введите номер паспорта", "123456");
            terminal.WaitFor(ClientMenu);
        }

        /// <summary>
        /// WaitFor searches only after its last match, so the lines must appear on screen in the
        /// order given.
        /// </summary>
        static void ShowsList(Terminal terminal, string menu, params string[] lines)
        {
            terminal.Send("2");
            foreach (var line in lines)
            {
                terminal.WaitFor(line);
            }
            // The list stays on screen until Enter is pressed, and then the menu is drawn again.
            terminal.Send("\r");
            terminal.WaitFor(menu);
        }

        [Fact]
        public void Start_sets_the_title_and_shows_the_main_menu()
        {
            using (var terminal = new Terminal())
            {
                // ESC ] 0 ; text BEL is the xterm sequence that sets the window title, so this
                // checks that the title was set.
                terminal.WaitFor("\u001b]0;Ломбард\u0007");
                foreach (var item in new[] { "КЛИЕНТЫ (1)", "КАТЕГОРИЯ ТОВАРОВ (2)", "СДАЧА В ЛОМБАРД (3)", "НАСТРОЙКИ (4)", MainMenu })
                {
                    terminal.WaitFor(item);
                }
            }
        }

        [Fact]
        public void Adding_a_client_asks_again_for_letters_and_appends_the_client()
        {
            // Seeds one client record, so the assertion proves the new client is appended after it
            // and does not replace it.
            using (var terminal = new Terminal("Clients.txt", "1\nА\nБ\n1\nВ\n1\n1\n\n"))
            {
                Open(terminal, "1", ClientMenu);
                terminal.Send("1");
                // "abc" is not a number, so the program reports it and asks for the ID again.
                // AddClient then answers from that same ID prompt onward.
                terminal.Answer("Введите ID клиента", "abc");
                terminal.WaitFor("Введите число!");
                AddClient(terminal);
                Assert.Equal("1\nА\nБ\n1\nВ\n1\n1\n\n" + Client, terminal.Read("Clients.txt"));
            }
        }

        [Fact]
        public void Client_list_shows_each_value_under_its_label()
        {
            using (var terminal = new Terminal())
            {
                Open(terminal, "1", ClientMenu);
                ShowsList(terminal, ClientMenu, "У вас ещё нет клиентов!");
                terminal.Send("1");
                AddClient(terminal);
                ShowsList(terminal, ClientMenu, "ID клиента: 17", "Имя клиента: Иван", "Фамилия клиента: Петров", "Отчество клиента: Сергеевич",
                    "Номер телефона клиента: +79001234567", "Серия паспорта клиента: 4510", "Номер паспорта клиента: 123456");
                // The list reads the file again each time it is shown. This record leaves its
                // fifth line, the patronymic, empty.
                terminal.Write("Clients.txt", "18\nОлег\nИванов\n+79007654321\n\n4511\n654321\n\n");
                // The empty patronymic must print as a label with nothing after it. The terminal
                // shows each line end as "\r\n".
                ShowsList(terminal, ClientMenu, "Отчество клиента: \r\nНомер телефона клиента: +79007654321", "Номер паспорта клиента: 654321");
            }
        }

        [Fact]
        public void Adding_a_category_appends_it()
        {
            using (var terminal = new Terminal("Products.txt", "Серебро\nЛожки\nЛожки из серебра\n\n"))
            {
                Open(terminal, "2", ProductMenu);
                terminal.Send("1");
                terminal.Answer("Введите категорию товара", "Золото");
                terminal.Answer("Введите имя товара", "Кольца");
                terminal.Answer("Введите описание товара", "Кольца из золота");
                terminal.WaitFor(ProductMenu);
                Assert.Equal("Серебро\nЛожки\nЛожки из серебра\n\n" + Product, terminal.Read("Products.txt"));
            }
        }

        [Fact]
        public void Category_list_shows_each_category()
        {
            using (var terminal = new Terminal())
            {
                Open(terminal, "2", ProductMenu);
                ShowsList(terminal, ProductMenu, "У вас ещё нет категорий товаров!");
                terminal.Write("Products.txt", Product);
                ShowsList(terminal, ProductMenu, "Название категории: Золото", "Название товара: Кольца", "Описание товара: Кольца из золота");
                // A category with an empty name and description comes before Золото. This checks
                // that the blank lines do not shift the next record's fields.
                terminal.Write("Products.txt", "Серебро\n\n\n\n" + Product);
                ShowsList(terminal, ProductMenu, "Название категории: Серебро\r\nНазвание товара: \r\nОписание товара: \r\n", "Название категории: Золото");
            }
        }

        [Fact]
        public void Adding_a_record_asks_again_for_an_unknown_category_client_or_date_and_appends_the_record()
        {
            // Seeds category Золото and client 17, so that only other values count as unknown.
            using (var terminal = new Terminal("Products.txt", Product, "Clients.txt", Client))
            {
                Open(terminal, "3", SellMenu);
                terminal.Send("1");
                terminal.Answer("Введите категорию товара", "Серебро");
                terminal.WaitFor("Данной категории нет в списке категорий!");
                // After an unknown category or client, the program waits for any key and then
                // starts the record again from the category prompt.
                terminal.Send("x");
                terminal.Answer("Введите категорию товара", "Золото");
                terminal.Answer("Введите ID клиента", "99");
                terminal.WaitFor("Данный Id-клиента отсуствует в списке клиентов!");
                terminal.Send("x");
                terminal.Answer("Введите категорию товара", "Золото");
                terminal.Answer("Введите ID клиента", "17");
                terminal.Answer("Введите описание товара", "Кольцо");
                // "вчера" is not a date, so after "Введите дату!" the whole record is asked again
                // from the category.
                terminal.Answer("Введите дату сдачи", "вчера");
                terminal.WaitFor("Введите дату!");
                terminal.Answer("Введите категорию товара", "Золото");
                terminal.Answer("Введите ID клиента", "17");
                terminal.Answer("Введите описание товара", "Кольцо");
                terminal.Answer("Введите дату сдачи", "13.12.2026");
                terminal.Answer("Введите дату возврата", "");
                // Under ru_RU the comma is the decimal separator. The value is stored as 5000,5.
                terminal.Answer("Введите сумму", "5000,50");
                terminal.Answer("Введите комиссионные", "250");
                terminal.WaitFor(SellMenu);
                // The delivery date is saved with its time, "0:00:00". The empty return date
                // becomes an empty line.
                Assert.Equal("Золото\n17\nКольцо\n13.12.2026 0:00:00\n\n5000,5\n250\n\n", terminal.Read("Sells.txt"));
            }
        }

        [Fact]
        public void Record_list_shows_each_record()
        {
            using (var terminal = new Terminal())
            {
                Open(terminal, "3", SellMenu);
                ShowsList(terminal, SellMenu, "У вас ещё нет записей о сдаче товара в ломбард!");
                // A record whose return date is filled in, shown as it is stored.
                terminal.Write("Sells.txt", "Золото\n17\nКольцо\n13.12.2026 0:00:00\n13.01.2027\n5000,5\n250\n\n");
                // "ID  клиента" has two spaces, as the program prints it.
                ShowsList(terminal, SellMenu, "Категория: Золото", "ID  клиента: 17", "Описание: Кольцо", "Дата сдачи: 13.12.2026 0:00:00",
                    "Дата возврата: 13.01.2027", "Сумма полученная клиентом: 5000,5", "Комиссионные: 250");
            }
        }

        [Fact]
        public void Music_menu_opens_tracks_and_goes_back()
        {
            using (var terminal = new Terminal())
            {
                Open(terminal, "4", "Главное меню (4)");
                // Several keys go out in one write. The main menu must show again after them, with
                // 4 as the last key.
                terminal.Send("2354");
                terminal.WaitFor(MainMenu);
            }
        }

        [Fact]
        public void Leaving_counts_down_with_beeps_and_exits_with_code_0()
        {
            using (var terminal = new Terminal())
            {
                terminal.WaitFor(MainMenu);
                terminal.Send("5");
                terminal.WaitFor("ПРИЛОЖЕНИЕ  БУДЕТ ЗАКРЫТО ЧЕРЕЗ");
                // Waiting for exit first means the whole countdown is already in the captured
                // output.
                Assert.Equal(0, terminal.WaitForExit());
                // Takes what was printed up to the first pair of bells and removes colour codes
                // (ESC [ digits and ; then m). Keeping only digits and bells must then give 5, 4,
                // 3, 2, 1, 0 with one bell between each pair of numbers.
                string countdown = Regex.Replace(terminal.WaitFor("\u0007\u0007"), "\u001b\\[[\\d;]*m", "");
                Assert.Equal("5\u00074\u00073\u00072\u00071\u00070", new string(countdown.Where(c => char.IsDigit(c) || c == '\u0007').ToArray()));
            }
        }

        [Fact]
        public void Each_menu_goes_back_to_the_main_menu()
        {
            using (var terminal = new Terminal())
            {
                // In each submenu, key 3 returns to the main menu, and Open waits for that menu
                // before the next key.
                Open(terminal, "1", ClientMenu);
                terminal.Send("3");
                Open(terminal, "2", ProductMenu);
                terminal.Send("3");
                Open(terminal, "3", SellMenu);
                terminal.Send("3");
                terminal.WaitFor(MainMenu);
            }
        }
    }
}
