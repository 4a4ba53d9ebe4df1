/*
 * Stores per-user image ratings and image rows in the database, and turns stored images into
 * display objects. Each method opens its own DatabaseEntities context, so no state is shared
 * between calls. addRating saves a user's first score for an image. updateRating then recomputes
 * that image's average into image.Rating. GetAllImageRatings and GetImageRatings format that value
 * as text beside a path built from the image id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;

namespace MvcApplication1.Models
{
    public class ImageHandler
    {
        public bool addRating(rating r)
        {
            DatabaseEntities db = new DatabaseEntities();

            IQueryable<rating> myRatings = from x in db.ratings
                                           where x.ImageId == r.ImageId
                                           && x.UserName.Equals(r.UserName)
                                           select x;

            // The loop body runs only if a matching row exists, so any earlier rating by this user
            // for this image rejects the new one before anything is added.
            foreach (rating x in myRatings)
            {
                return false;
            }
            db.ratings.Add(r);
            // SaveChanges returns the number of rows written, so zero means nothing was stored.
            if (db.SaveChanges() > 0)
                return true;
            else
                return false;
        }

        public void updateRating(int id, string username)
        {
            DatabaseEntities Database = new DatabaseEntities();
            IQueryable<rating> ratings = from x in Database.ratings
                                         where x.ImageId == id
                                         select x;
            double Sum = 0;
            int count = 0;
            // Sums every score for the image. For example, scores 4, 5 and 4 give 13/3, which
            // rounds to 4.33.
            foreach (rating rate in ratings)
            {
                Sum = Sum + rate.Score;
                count++;
            }
            // First throws if no image has this id, so the image row must exist before its rating
            // is updated.
            image img = Database.images.Where(x => x.Id == id).First();
            img.Rating = Math.Round((Sum / count), 2);
            Database.SaveChanges();
        }
        
        public List<ModelObject> GetAllImageRatings()
        {
            List<ModelObject> arr = new List<ModelObject>();
            DatabaseEntities Database = new DatabaseEntities();
            IQueryable<image> images = from x in Database.images
                                       select x;

            foreach(image img in images)
            {
                ModelObject obj = new ModelObject();
                // The path comes from the id alone, so id 7 gives /Images/UserImages/7.png, and a
                // rating of 4.33 becomes the text 4.33/5.
                obj.Image = "/Images/UserImages/" + img.Id + ".png";
                obj.Rating = img.Rating + "/5";
                arr.Add(obj);
            }
            return arr;
        }

        public ModelObject GetImageRatings(int id)
        {
            DatabaseEntities database = new DatabaseEntities();
            IQueryable<image> images = from x in database.images
                                       where x.Id == id
                                       select x;

            // Returns on the first match; null means no image has this id.
            foreach (image img in images)
            {
                ModelObject obj = new ModelObject();
                obj.Image = "/Images/UserImages/" + img.Id+".png";
                obj.Rating = img.Rating + "/5";
                return obj;
            }
            return null;
        }
        public int AddImage(string username)
        {
            DatabaseEntities db = new DatabaseEntities();
            image img = new image();
            img.UserName = username;
            db.images.Add(img);
            db.SaveChanges();
            // SaveChanges sets the id the database gave the new row.
            return img.Id;
        }
    }
}
