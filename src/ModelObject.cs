/*
 * Carries an image path and its rating as plain display strings; the parameterless constructor
 * starts both as empty strings rather than null.
 */
using System.Web;

namespace MvcApplication1.Models
{
    public class ModelObject
    {
        public string Image;
        public string Rating;

        public ModelObject()
        {
            this.Image = "";
            this.Rating = "";
        }

        public ModelObject(string img, string rate)
        {
            this.Image = img;
            this.Rating = rate;
        }
    }
}
