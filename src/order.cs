/*
 * Database row for one order, recording who ordered which image from which folder, how many, and
 * when. ShipmentDate is nullable, so it can stay unset.
 */
using System;
using System.Web;

namespace MvcApplication1.Models
{
    public class order
    {
        public int Id { get; set; }
        public string UserName { get; set; }
        public int ImageId { get; set; }
        public string ImageFolder { get; set; }
        public int NoOfItems { get; set; }
        public DateTime OrderDate { get; set; }
        public Nullable<DateTime> ShipmentDate { get; set; }
    }
}
