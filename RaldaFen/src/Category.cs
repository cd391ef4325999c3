/*
 * Holds a category's ID and name, and builds a fixed two-item category list in memory.
 */
using System.Collections.Generic;

namespace RaldaFen
{
    public class Category
    {
        public int ID { get; set; }
        public string Name { get; set; }

        /// <summary>
        /// Builds a fresh list on every call, so changes a caller makes never reach later calls.
        /// </summary>
        public static IList<Category> GetAll()
        {
            List<Category> Categories = new List<Category>();

            Categories.Add(new Category { ID = 1, Name = "Category 1" });
            Categories.Add(new Category { ID = 2, Name = "Category 2" });

            return Categories;
        }
    }
}
