/*
 * Database row for an image, whose Rating holds the average score rounded to two places.
 */
using System.Web;

namespace MvcApplication1.Models
{
    public class image
    {
        public int Id { get; set; }
        public string UserName { get; set; }
        public double Rating { get; set; }
    }
}
