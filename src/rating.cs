/*
 * Database row for one user's integer score for one image; addRating refuses a second row for the
 * same pair.
 */
using System.Web;

namespace MvcApplication1.Models
{
    public class rating
    {
        public int Id { get; set; }
        public int ImageId { get; set; }
        public string UserName { get; set; }
        public int Score { get; set; }
    }
}
