/*
 * Runs the handlers once against Database.db and prints what each call returns: two images are
 * added, the first gets four rating attempts and an averaged rating, and the second image's path
 * is used to place a print order.
 */
using System;

namespace MvcApplication1.Models
{
    /// <summary>
    /// Does the part of the web application's controller: images, ratings and a print order.
    /// </summary>
    public class Program
    {
        public static void Main()
        {
            // EnsureCreated builds the tables only when the database is missing and never clears
            // it, so repeated runs keep adding rows.
            new DatabaseEntities().Database.EnsureCreated();
            ImageHandler images = new ImageHandler();
            int first = images.AddImage("u1");
            int second = images.AddImage("u2");
            Console.WriteLine("AddImage: " + first + ", " + second);

            Console.WriteLine("addRating u1 4: " + images.addRating(new rating { ImageId = first, UserName = "u1", Score = 4 }));
            Console.WriteLine("addRating u2 5: " + images.addRating(new rating { ImageId = first, UserName = "u2", Score = 5 }));
            Console.WriteLine("addRating u3 5: " + images.addRating(new rating { ImageId = first, UserName = "u3", Score = 5 }));
            // u3 has already rated this image, so this is the duplicate that addRating is tested
            // to refuse; the stored scores stay 4, 5 and 5, and updateRating averages them to
            // 14/3, printed as 4.67/5.
            Console.WriteLine("addRating u3 1 again: " + images.addRating(new rating { ImageId = first, UserName = "u3", Score = 1 }));
            images.updateRating(first, "u3");

            foreach (ModelObject obj in images.GetAllImageRatings())
            {
                Console.WriteLine("GetAllImageRatings: " + obj.Image + " " + obj.Rating);
            }
            ModelObject one = images.GetImageRatings(first);
            Console.WriteLine("GetImageRatings(" + first + "): " + one.Image + " " + one.Rating);
            Console.WriteLine("GetImageRatings(0): " + (images.GetImageRatings(0) == null ? "null" : "found"));

            string path = images.GetImageRatings(second).Image;
            Console.WriteLine("AddOrder(" + path + ", u1, 2): " + new OrderHandler().AddOrder(path, "u1", 2));
        }
    }
}
