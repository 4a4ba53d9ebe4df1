/*
 * Database row for a user account, with an integer Id and every other field stored as a string.
 */
using System;

namespace MvcApplication1.Models
{
    public class user
    {
        public int Id { get; set; }
        public string UserName { get; set; }
        public string Name { get; set; }
        public string Type { get; set; }
        public string Password { get; set; }
        public string CellNo { get; set; }
        public string Address { get; set; }
    }
}
