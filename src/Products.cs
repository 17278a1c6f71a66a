/*
 * Describes one product category by its category, name and description, prints it, and keeps it in
 * Products.txt as three lines and an empty line, which is the layout Program.AllProduct reads.
 * Create either appends this single record, or replaces one list entry and rewrites the file, and
 * then reopens the product menu.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Media;

namespace Ломбард_проект
{
    class Products
    {
        public string Prod_category;
        public string NameProd;
        public string Comments;
        public static MediaPlayer player = new MediaPlayer();

        public Products(string prod_category, string nameProd, string comments)
        {
            Prod_category = prod_category;
            NameProd = nameProd;
            Comments = comments;
        }

        public void ProdInfo()
        {
            Console.WriteLine("Название категории: {0}", Prod_category);
            Console.WriteLine("Название товара: {0}", NameProd);
            Console.WriteLine("Описание товара: {0}", Comments);
        }

        /// <summary>
        /// The index must lie within the list. The changed list is then written out in its own
        /// order, so the file ends up matching the list exactly.
        /// </summary>
        public void Create(List<Products> products = null, Products product = null, int index = 0)
        {
            if(products != null)
            {
                products[index] = product;
                // Truncates Products.txt so that the appends in the loop rebuild it rather than
                // add to the old contents.
                StreamWriter writer = new StreamWriter("Products.txt", false);
                writer.Close();
                foreach(var item in products)
                {
                    item.WriteInFile();
                }
            }
            else
            {
                WriteInFile();
            }

            Program.ProductMenu(player);
        }

        /// <summary>
        /// A category, name or comment typed as an empty line writes a blank line here, which
        /// AllProduct reads as a value, as it ends a record only after three lines.
        /// </summary>
        public void WriteInFile()
        {
            StreamWriter stream = new StreamWriter("Products.txt", true);
            stream.WriteLine(Prod_category);
            stream.WriteLine(NameProd);
            stream.WriteLine(Comments);
            stream.WriteLine("");
            stream.Close();
        }
    }
}
