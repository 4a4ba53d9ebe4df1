/*
 * Turns an image path, a user name and a quantity into a new order row, stamped with the current
 * time.
 */
using System;
using System.Web;

namespace MvcApplication1.Models
{
    public class OrderHandler
    {
        public Boolean AddOrder(string img, string username, int quantity)
        {
            order Order = new order();
            Order.NoOfItems = quantity;
            Order.OrderDate = System.DateTime.Now;
            Order.UserName = username;
            // The id is the last path segment up to its first dot, so /Images/UserImages/7.png
            // gives 7. A non-numeric name makes Convert throw.
            Order.ImageId = Convert.ToInt32((((img.Split('/')[img.Split('/').Length-1]).Split('.'))[0]));
            // A leading slash leaves an empty first piece, so index 2 of /Images/UserImages/7.png
            // is UserImages.
            Order.ImageFolder = (img.Split('/'))[2];
            DatabaseEntities database = new DatabaseEntities() { orders = {Order}};
            if (database.SaveChanges() > 0)
                return true;
            else
                return false;
        }
    }
}
